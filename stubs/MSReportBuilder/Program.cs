// SUBSTITUTO: o Report Builder 2.0 não existe aqui. Este programa recebe o arquivo do relatório,
// lê o documento RDL, grava-o de volta sem mudanças (como o construtor ao salvar) e sai.
using System;
using System.Xml.Linq;

namespace MSReportBuilder
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length == 0)
                return 1;
            XDocument relatorio = XDocument.Load(args[0]);
            relatorio.Save(args[0]);
            Console.WriteLine("Relatório aberto e salvo: " + args[0]);
            return 0;
        }
    }
}
