/*
 * Tests MLWebService against a local server built from dados.json. The test class itself
 * implements IWebRequestCreate: the static constructor registers one instance for the API prefix,
 * and its Create forwards each request to the static _Servidor. Each test's constructor replaces
 * that server, since xUnit creates a new instance per test, and Dispose closes it and rebuilds the
 * configuration system. Calls to the API host therefore stay in the process, and results are
 * checked by parsing the returned JSON into dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using Atualizacao;
using Xunit;

namespace Testes
{
    /// <summary>
    /// MLWebService contra o substituto local da API (stubs/MLServidor), com os dados do exemplo
    /// </summary>
    public class MLWebServiceTestes : IDisposable, IWebRequestCreate
    {
        /// <summary>
        /// The only access token the server accepts; any other token gets 401, as the last test
        /// shows.
        /// </summary>
        private const string Token = "APP_USR-exemplo";
        /// <summary>
        /// Search endpoint handed to PedidosListar; the prefix registration routes it to the local
        /// server.
        /// </summary>
        private const string Busca = "https://api.mercadolibre.com/orders/search";

        /// <summary>
        /// Static so that the single registered creator reaches the server of the test now running.
        /// </summary>
        private static MLServidor.Servidor _Servidor;

        static MLWebServiceTestes()
        {
            // O prefixo é registrado uma vez; cada teste leva as chamadas ao seu próprio servidor
            WebRequest.RegisterPrefix("https://api.mercadolibre.com", new MLWebServiceTestes());
        }

        public MLWebServiceTestes()
        {
            // Reloading dados.json per test gives each test fresh data, so invoices inserted by
            // one test do not carry into another.
            _Servidor = new MLServidor.Servidor(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dados.json")));
        }

        /// <summary>
        /// WebRequest.Create calls this for every URI under the registered prefix.
        /// </summary>
        public WebRequest Create(Uri Endereco) => _Servidor.Create(Endereco);

        public void Dispose()
        {
            // Runs after every test, so both the server shutdown and the configuration reset
            // happen per test.
            _Servidor.Dispose();
            // No Mono, o System.Web (HttpUtility) troca o sistema de configuração do processo; os
            // demais testes voltam a ler o .config
            typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, Activator.CreateInstance(typeof(ConfigurationManager).Assembly.GetType("System.Configuration.ClientConfigurationSystem"), true));
        }

        /// <summary>
        /// Walks the response from the JSON object to its "results" array to one dictionary per
        /// order; a response without "results" makes this throw.
        /// </summary>
        private static List<Dictionary<string, object>> resultados(string Json) => MLWebService.ObjArrDicStrObj(MLWebService.ObjDicStrObj(MLWebService.JSONParaObjeto(Json))["results"]).ToList();

        [Fact]
        public void PedidosListar_busca_junta_o_pack_e_completa_faturamento_entrega_e_notas()
        {
            var _Progresso = new List<Tuple<int, int>>();
            // Asks for seller "111" by "created" date over the month range, with status "paid" and
            // text search "azul", plus three flags that complete billing, shipping and notes;
            // Atualizacao collects the progress pairs.
            var _Pedidos = resultados(MLWebService.PedidosListar(Token, "111", Busca, "created", new DateTime(2026, 11, 1), new DateTime(2026, 11, 30), "paid", null, null,
                Busca: "azul", DadosFaturamentoCompletar: true, EntregaCompletar: true, NotasCompletar: true, Atualizacao: _Progresso.Add));

            Assert.Equal(new[] { "2001", "2002" }, _Pedidos.Select(p => p["id"].ToString()));
            foreach (var _Pedido in _Pedidos) {
                Assert.Equal("52998224725", ((Dictionary<string, object>)((Dictionary<string, object>)_Pedido["buyer"])["billing_info"])["doc_number"]);
                Assert.Equal("ready_to_ship", ((Dictionary<string, object>)_Pedido["shipping"])["status"]);
                Assert.Contains("Embalar para presente", MLWebService.ObjetoParaJSON(_Pedido["notes"]));
            }
            Assert.Equal("Maria", ((Dictionary<string, object>)_Pedidos[0]["buyer"])["first_name"]);
            // The last progress report is (2, 2), matching the two orders found.
            Assert.Equal(Tuple.Create(2, 2), _Progresso.Last());
        }

        [Fact]
        public void PedidosListar_por_venda_por_pack_e_com_filtros()
        {
            // The eighth argument asks for a single sale by id, and its billing data carries a
            // business name.
            var _Venda = resultados(MLWebService.PedidosListar(Token, "111", Busca, "created", null, null, null, "2003", null, DadosFaturamentoCompletar: true));
            Assert.Equal("Loja Dois Ltda", ((Dictionary<string, object>)_Venda.Single()["buyer"])["business_name"]);

            var _Pack = resultados(MLWebService.PedidosListar(Token, "111", Busca, "created", null, null, null, null, null, PackId: "3001"));
            // Sorted because the order of the pack lookup is not part of what is asserted.
            Assert.Equal(new[] { "2001", "2002" }, _Pack.Select(p => p["id"].ToString()).OrderBy(i => i));

            // O fim do período inclui o dia inteiro; os pedidos vêm do mais recente ao mais antigo
            var _Periodo = resultados(MLWebService.PedidosListar(Token, "111", Busca, "created", new DateTime(2026, 11, 10), new DateTime(2026, 11, 12), null, null, null, PedidosNaoCompletar: true));
            Assert.Equal(new[] { "2003", "2002", "2001" }, _Periodo.Select(p => p["id"].ToString()));
            var _Cancelados = resultados(MLWebService.PedidosListar(Token, "111", Busca, "created", null, null, "cancelled", null, null));
            // Status "cancelled" with no dates returns only order 2004.
            Assert.Equal("2004", _Cancelados.Single()["id"].ToString());
        }

        [Fact]
        public void EntregaProcessar_consulta_e_insere_ou_atualiza_a_nota()
        {
            // EntregaConsultar reads the shipment itself, which is still waiting for its invoice.
            var _Entrega = MLWebService.ObjDicStrObj(MLWebService.JSONParaObjeto(MLWebService.EntregaProcessar(Token, "4001", MLWebService.EntregaAcao.EntregaConsultar)));
            Assert.Equal("invoice_pending", _Entrega["substatus"]);

            // Sem nota no envio, a consulta falha e a nota é inserida; na segunda vez ela é atualizada
            Assert.Throws<WebException>(() => MLWebService.EntregaProcessar(Token, "4001"));
            // Insert and update go through the same action; the equal ids show the second call
            // updated the first invoice instead of adding another.
            string _Primeira = MLWebService.EntregaProcessar(Token, "4001", MLWebService.EntregaAcao.NFeInserirOuAtualizar, "<nfe>1</nfe>");
            string _Segunda = MLWebService.EntregaProcessar(Token, "4001", MLWebService.EntregaAcao.NFeInserirOuAtualizar, "<nfe>2</nfe>");
            Assert.Equal(MLWebService.ObjDicStrObj(MLWebService.JSONParaObjeto(_Primeira))["id"], MLWebService.ObjDicStrObj(MLWebService.JSONParaObjeto(_Segunda))["id"]);
            // Reading by order 2001 returns the updated XML, so in the data that order is linked
            // to shipment 4001.
            Assert.Equal("<nfe>2</nfe>", MLWebService.MLNFeXMLObter(Token, "2001"));
        }

        [Fact]
        public void MLNFeXMLObter_pelo_envio()
        {
            // With no order id, the invoice is read directly through shipment 4002.
            Assert.Contains("<nNF>1234</nNF>", MLWebService.MLNFeXMLObter(Token, null, "4002"));
        }

        [Fact]
        public void LoginRapido_troca_o_refresh_token_e_recusa_o_usado()
        {
            Dictionary<string, string> _Credenciais = null;
            // The callback's second parameter receives the credentials, holding at least
            // access_token and user_id.
            MLWebService.LoginRapido("TG-exemplo", (s, c) => _Credenciais = c);

            Assert.NotEqual(Token, _Credenciais["access_token"]);
            Assert.Equal("111", _Credenciais["user_id"]);
            Assert.Contains("<nNF>1234</nNF>", MLWebService.MLNFeXMLObter(_Credenciais["access_token"], null, "4002"));
            // Reusing the same code fails with 400, so the server accepts each code only once.
            var _Erro = Assert.Throws<WebException>(() => MLWebService.LoginRapido("TG-exemplo", null));
            // The HTTP status is read from the response attached to the WebException.
            Assert.Equal(HttpStatusCode.BadRequest, ((HttpWebResponse)_Erro.Response).StatusCode);
        }

        [Fact]
        public void Token_desconhecido_recebe_401()
        {
            // Same call shape as the other searches, but with an unknown token.
            var _Erro = Assert.Throws<WebException>(() => MLWebService.PedidosListar("APP_USR-outro", "111", Busca, "created", null, null, null, null, null));
            Assert.Equal(HttpStatusCode.Unauthorized, ((HttpWebResponse)_Erro.Response).StatusCode);
        }
    }
}
