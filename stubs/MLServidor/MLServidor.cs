// SUBSTITUTO: servidor HTTP local (127.0.0.1) que faz o papel da API do Mercado Livre, que não é
// alcançável aqui. Guarda os pedidos, packs, envios, dados de faturamento, notas, usuários, notas
// fiscais e tokens que o chamador lhe dá e responde às chamadas que o MLWebService faz. O programa
// que o usa (exemplo, testes) registra o prefixo https://api.mercadolibre.com com
// WebRequest.RegisterPrefix(..., servidor), assim os endereços fixos do código chegam aqui.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Script.Serialization;

namespace MLServidor
{
    public class Servidor : IWebRequestCreate, IDisposable
    {
        private readonly JavaScriptSerializer _Json = new JavaScriptSerializer() { MaxJsonLength = int.MaxValue };
        private readonly HttpListener _Ouvinte = new HttpListener();
        private readonly Dictionary<string, object> _Dados;
        private int _ProximoId = 1000;

        /// <summary>
        /// Endereço local do servidor (ex.: http://127.0.0.1:40123)
        /// </summary>
        public string Endereco { get; }

        /// <param name="DadosJson">
        /// Objeto JSON com: "app" {client_id, client_secret}, "users" [], "tokens" [{access_token, refresh_token, user_id}],
        /// "orders" [], "shipments" [], "billing_info" {pedido: {}}, "notes" {pedido: []}, "invoices" [{id, shipment_id, xml}]
        /// </param>
        public Servidor(string DadosJson)
        {
            _Dados = (Dictionary<string, object>)_Json.DeserializeObject(DadosJson);
            foreach (string _Chave in new[] { "users", "tokens", "orders", "shipments", "invoices" })
                _Dados[_Chave] = _Dados.ContainsKey(_Chave) ? ((object[])_Dados[_Chave]).Cast<Dictionary<string, object>>().ToList() : new List<Dictionary<string, object>>();

            var _Porta = new TcpListener(IPAddress.Loopback, 0);
            _Porta.Start();
            Endereco = "http://127.0.0.1:" + ((IPEndPoint)_Porta.LocalEndpoint).Port;
            _Porta.Stop();

            _Ouvinte.Prefixes.Add(Endereco + "/");
            _Ouvinte.Start();
            new Thread(atender) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Para o WebRequest.RegisterPrefix: leva o caminho e a consulta do endereço fixo a este servidor
        /// </summary>
        public WebRequest Create(Uri Endereco)
        {
            return WebRequest.Create(this.Endereco + Endereco.PathAndQuery);
        }

        public void Dispose()
        {
            _Ouvinte.Close();
        }

        private List<Dictionary<string, object>> lista(string Nome) => (List<Dictionary<string, object>>)_Dados[Nome];

        private Dictionary<string, object> item(string Nome, string Id, string Campo = "id") => lista(Nome).FirstOrDefault(i => Convert.ToString(i[Campo]) == Id);

        private object valor(Dictionary<string, object> Objeto, string Caminho)
        {
            object _Valor = Objeto;
            foreach (string _Parte in Caminho.Split('.'))
                _Valor = _Valor is Dictionary<string, object> _D && _D.ContainsKey(_Parte) ? _D[_Parte] : null;
            return _Valor;
        }

        private void atender()
        {
            while (_Ouvinte.IsListening) {
                HttpListenerContext _Contexto;
                try {
                    _Contexto = _Ouvinte.GetContext();
                }
                catch (Exception) {
                    return;
                }
                int _Situacao = 200;
                object _Resposta;
                try {
                    lock (_Dados)
                        _Resposta = responder(_Contexto.Request, ref _Situacao);
                }
                catch (Exception ex) {
                    _Situacao = 500;
                    _Resposta = new { message = ex.Message, status = 500 };
                }
                byte[] _Bytes = Encoding.UTF8.GetBytes(_Resposta as string ?? _Json.Serialize(_Resposta));
                _Contexto.Response.StatusCode = _Situacao;
                _Contexto.Response.ContentType = _Resposta is string ? "application/xml; charset=utf-8" : "application/json; charset=utf-8";
                _Contexto.Response.OutputStream.Write(_Bytes, 0, _Bytes.Length);
                _Contexto.Response.Close();
            }
        }

        private object erro(ref int Situacao, int Codigo, string Mensagem)
        {
            Situacao = Codigo;
            return new { message = Mensagem, error = Mensagem, status = Codigo };
        }

        private object responder(HttpListenerRequest Pedido, ref int Situacao)
        {
            string _Corpo = new StreamReader(Pedido.InputStream, Encoding.UTF8).ReadToEnd();
            string[] _P = Pedido.Url.AbsolutePath.Trim('/').Split('/');
            var _Consulta = Pedido.QueryString;

            if (Pedido.Url.AbsolutePath == "/oauth/token")
                return tokenRenovar(HttpUtility.ParseQueryString(_Corpo), ref Situacao);

            string _Token = (Pedido.Headers["Authorization"] ?? "").Replace("Bearer ", "");
            var _Acesso = item("tokens", _Token, "access_token");
            if (_Acesso == null)
                return erro(ref Situacao, 401, "invalid access token");
            string _Usuario = Convert.ToString(_Acesso["user_id"]);

            if (_P[0] == "orders" && _P.Length > 1 && _P[1] == "search")
                return pedidosBuscar(_Consulta);
            if (_P[0] == "orders" && _P.Length == 2)
                return item("orders", _P[1]) ?? erro(ref Situacao, 404, "order not found");
            if (_P[0] == "orders" && _P.Length == 3 && _P[2] == "billing_info") {
                var _Faturamento = (Dictionary<string, object>)_Dados["billing_info"];
                return _Faturamento.ContainsKey(_P[1]) ? _Faturamento[_P[1]] : erro(ref Situacao, 404, "billing info not found");
            }
            if (_P[0] == "orders" && _P.Length == 3 && _P[2] == "notes") {
                var _Notas = (Dictionary<string, object>)_Dados["notes"];
                return new[] { new { order_id = _P[1], results = _Notas.ContainsKey(_P[1]) ? _Notas[_P[1]] : new object[0] } };
            }
            if (_P[0] == "packs" && _P.Length == 2) {
                var _Pedidos = lista("orders").Where(o => Convert.ToString(o["pack_id"]) == _P[1]).ToList();
                if (_Pedidos.Count == 0)
                    return erro(ref Situacao, 404, "pack not found");
                return new { id = _P[1], orders = _Pedidos.Select(o => new { id = o["id"] }), shipment = _Pedidos[0]["shipping"] };
            }
            if (_P[0] == "shipments" && _P.Length == 2)
                return item("shipments", _P[1]) ?? erro(ref Situacao, 404, "shipment not found");
            if (_P[0] == "shipments" && _P.Length == 3 && _P[2] == "invoice_data") {
                var _Nota = item("invoices", _P[1], "shipment_id");
                if (Pedido.HttpMethod == "GET")
                    return _Nota != null ? notaDados(_Nota) : erro(ref Situacao, 404, "invoice not found");
                if (_Nota != null)
                    return erro(ref Situacao, 400, "invoice already exists");
                _Nota = new Dictionary<string, object>() { { "id", (_ProximoId++).ToString() }, { "shipment_id", _P[1] }, { "xml", _Corpo } };
                lista("invoices").Add(_Nota);
                return notaDados(_Nota);
            }
            if (_P[0] == "shipment_invoice" && _P.Length == 2 && Pedido.HttpMethod == "PUT") {
                var _Nota = item("invoices", _P[1]);
                if (_Nota == null)
                    return erro(ref Situacao, 404, "invoice not found");
                _Nota["xml"] = _Corpo;
                return notaDados(_Nota);
            }
            if (_P[0] == "users" && _P.Length == 2 && _P[1] == "me")
                return item("users", _Usuario) ?? erro(ref Situacao, 404, "user not found");
            if (_P[0] == "users" && _P.Length >= 5 && _P[2] == "invoices") {
                if (_P[1] != _Usuario)
                    return erro(ref Situacao, 403, "forbidden");
                Dictionary<string, object> _Nota;
                if (_P[3] == "documents")
                    _Nota = item("invoices", _P[_P.Length - 1]);
                else {
                    string _Envio = _P[3] == "orders" ? Convert.ToString(valor(item("orders", _P[4]), "shipping.id")) : _P[4];
                    _Nota = item("invoices", _Envio, "shipment_id");
                }
                if (_Nota == null)
                    return erro(ref Situacao, 404, "invoice not found");
                if (_P[3] == "documents")
                    return (string)_Nota["xml"];
                return new { id = _Nota["id"], attributes = new { xml_location = "/users/" + _Usuario + "/invoices/documents/xml/" + _Nota["id"] } };
            }
            return erro(ref Situacao, 404, "resource not found");
        }

        private object notaDados(Dictionary<string, object> Nota)
        {
            return new { id = Nota["id"], shipment_id = Nota["shipment_id"], status = "authorized" };
        }

        private object pedidosBuscar(System.Collections.Specialized.NameValueCollection Consulta)
        {
            IEnumerable<Dictionary<string, object>> _Pedidos = lista("orders");
            foreach (string _Chave in Consulta.AllKeys) {
                string _Valor = Consulta[_Chave];
                if (_Chave == "seller")
                    _Pedidos = _Pedidos.Where(o => Convert.ToString(valor(o, "seller.id")) == _Valor);
                else if (_Chave == "buyer")
                    _Pedidos = _Pedidos.Where(o => Convert.ToString(valor(o, "buyer.id")) == _Valor);
                else if (_Chave == "order.status")
                    _Pedidos = _Pedidos.Where(o => Convert.ToString(o["status"]) == _Valor);
                else if (_Chave == "shipping.status")
                    _Pedidos = _Pedidos.Where(o => Convert.ToString(valor(item("shipments", Convert.ToString(valor(o, "shipping.id"))), "status")) == _Valor);
                else if (_Chave == "tags")
                    _Pedidos = _Pedidos.Where(o => o.ContainsKey("tags") && ((object[])o["tags"]).Contains(_Valor));
                else if (_Chave == "q")
                    _Pedidos = _Pedidos.Where(o => _Json.Serialize(o).IndexOf(_Valor, StringComparison.OrdinalIgnoreCase) >= 0);
                else if (_Chave.StartsWith("order.date_") && (_Chave.EndsWith(".from") || _Chave.EndsWith(".to"))) {
                    string _Campo = _Chave.Substring(6, _Chave.LastIndexOf('.') - 6);
                    var _Data = DateTimeOffset.Parse(_Valor);
                    bool _De = _Chave.EndsWith(".from");
                    _Pedidos = _Pedidos.Where(o => o.ContainsKey(_Campo) && (DateTimeOffset.Parse((string)o[_Campo]) >= _Data) == _De);
                }
            }
            _Pedidos = Consulta["sort"] == "date_desc" ? _Pedidos.OrderByDescending(o => DateTimeOffset.Parse((string)o["date_created"])) : _Pedidos.OrderBy(o => DateTimeOffset.Parse((string)o["date_created"]));

            var _Todos = _Pedidos.ToList();
            int _Inicio = Convert.ToInt32(Consulta["offset"] ?? "0");
            int _Limite = Convert.ToInt32(Consulta["limit"] ?? "50");
            return new Dictionary<string, object>() {
                { "query", Consulta["q"] ?? "" },
                { "results", _Todos.Skip(_Inicio).Take(_Limite).ToList() },
                { "paging", new { total = _Todos.Count, offset = _Inicio, limit = _Limite } }
            };
        }

        private object tokenRenovar(System.Collections.Specialized.NameValueCollection Formulario, ref int Situacao)
        {
            var _App = (Dictionary<string, object>)_Dados["app"];
            if (Formulario["client_id"] != Convert.ToString(_App["client_id"]) || Formulario["client_secret"] != Convert.ToString(_App["client_secret"]))
                return erro(ref Situacao, 401, "invalid_client");
            // Only the refresh_token grant is handled in this stub; any other grant_type,
            // including authorization_code, which the public Mercado Livre token endpoint accepts,
            // gets 400 invalid_grant.
            var _Token = Formulario["grant_type"] == "refresh_token" ? item("tokens", Formulario["refresh_token"], "refresh_token") : null;
            if (_Token == null)
                return erro(ref Situacao, 400, "invalid_grant");
            _Token["access_token"] = "APP_USR-" + Guid.NewGuid().ToString("N");
            _Token["refresh_token"] = "TG-" + Guid.NewGuid().ToString("N");
            // expires_in is reported but never enforced here, so an issued access token keeps
            // working until it is refreshed, whereas the public API rejects tokens once they
            // expire.
            return new { access_token = _Token["access_token"], token_type = "bearer", expires_in = 21600, scope = "offline_access read write", user_id = _Token["user_id"], refresh_token = _Token["refresh_token"] };
        }
    }
}
