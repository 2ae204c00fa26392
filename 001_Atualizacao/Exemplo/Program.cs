using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Atualizacao;

namespace Exemplo
{
    /// <summary>
    /// Exemplo do MLWebService contra o substituto local da API do Mercado Livre (stubs/MLServidor)
    /// </summary>
    static class Program
    {
        static void Main()
        {
            // The server gets the whole text of dados.json as its constructor argument, read from
            // the application base directory rather than the current directory.
            using (var servidor = new MLServidor.Servidor(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dados.json"))))
            {
                // Parte do programa anfitrião: os endereços fixos da API chegam ao servidor local
                WebRequest.RegisterPrefix("https://api.mercadolibre.com", servidor);
                // Prints the server's own address, so a run shows where the redirected requests
                // actually go.
                Console.WriteLine("Servidor substituto: " + servidor.Endereco);

                //Login
                Dictionary<string, string> credenciais = null;
                // The callback stores the returned parameters in credenciais, which starts out
                // null.
                MLWebService.LoginRapido("TG-exemplo", (s, parametros) => credenciais = parametros);
                // This read assumes the callback has already run by the time LoginRapido returns.
                string token = credenciais["access_token"];
                Console.WriteLine("LoginRapido: access_token=" + token + " refresh_token=" + credenciais["refresh_token"]);

                //Pedidos
                string pedidos = MLWebService.PedidosListar(token, "111", "https://api.mercadolibre.com/orders/search", "created", new DateTime(2026, 11, 1), new DateTime(2026, 11, 30),
                    "paid", null, null, Busca: "azul", DadosFaturamentoCompletar: true, EntregaCompletar: true, NotasCompletar: true,
                    Atualizacao: p => Console.WriteLine("Progresso: " + p.Item1 + "/" + p.Item2));
                // The Atualizacao callback above prints each (current, total) pair while the list
                // is built.
                Console.WriteLine("PedidosListar: " + pedidos);

                //Entrega e nota fiscal
                Console.WriteLine("EntregaConsultar: " + MLWebService.EntregaProcessar(token, "4001", MLWebService.EntregaAcao.EntregaConsultar));
                // A minimal nfeProc document whose only varying content is the invoice number
                // inside nNF.
                string nfe = "<nfeProc versao=\"4.00\"><NFe><infNFe><ide><nNF>1300</nNF></ide></infNFe></NFe></nfeProc>";
                // Both calls use shipment 4001 and the same action, so the second one hits an
                // invoice that already exists there.
                Console.WriteLine("NFeInserirOuAtualizar (1ª, insere): " + MLWebService.EntregaProcessar(token, "4001", MLWebService.EntregaAcao.NFeInserirOuAtualizar, nfe));
                // The second payload differs from the first only in the number, 1300 becoming
                // 1301.
                Console.WriteLine("NFeInserirOuAtualizar (2ª, atualiza): " + MLWebService.EntregaProcessar(token, "4001", MLWebService.EntregaAcao.NFeInserirOuAtualizar, nfe.Replace("1300", "1301")));
                // The invoice XML is looked up once by order id and once by shipment id with the
                // order argument left null.
                Console.WriteLine("MLNFeXMLObter (pedido 2001): " + MLWebService.MLNFeXMLObter(token, "2001"));
                Console.WriteLine("MLNFeXMLObter (envio 4002): " + MLWebService.MLNFeXMLObter(token, null, "4002"));
            }
        }
    }
}
