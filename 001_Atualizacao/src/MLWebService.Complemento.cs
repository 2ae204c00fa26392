using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace Atualizacao
{
    public partial class MLWebService
    {
        #region Tipos

        /// <summary>
        /// Progresso da listagem de pedidos: (pedido atual, total de pedidos)
        /// </summary>
        public delegate void PedidosListagemAtualizacao(Tuple<int, int> Progresso);

        /// <summary>
        /// Ação do EntregaProcessar
        /// </summary>
        public enum EntregaAcao
        {
            EntregaConsultar,
            NFeConsultar,
            NFeInserir,
            NFeAtualizar,
            NFeInserirOuAtualizar
        }

        #endregion
        #region Configurações

        // Lidas do .config do programa que usa a biblioteca (appSettings)
        private static readonly string _appId;
        private static readonly string _appSecret;
        private static readonly long shopeePartnerId;
        private static readonly string shopeePartnerKey;
        private static readonly string shopeeHost;
        private static readonly string shopeeRedirectUrl;

        static MLWebService()
        {
            // Lidas uma vez, antes do primeiro uso do System.Web (HttpUtility): no Mono ele troca o
            // sistema de configuração do processo, e depois disso o appSettings do programa vem vazio
            var configuracoes = ConfigurationManager.AppSettings;
            _appId = configuracoes["MLAppId"];
            _appSecret = configuracoes["MLAppSecret"];
            shopeePartnerId = Convert.ToInt64(configuracoes["ShopeePartnerId"] ?? "0");
            shopeePartnerKey = configuracoes["ShopeePartnerKey"] ?? "";
            shopeeHost = configuracoes["ShopeeHost"];
            shopeeRedirectUrl = configuracoes["ShopeeRedirectUrl"];
        }

        #endregion
        #region JSON

        public static object JSONParaObjeto(string Json)
        {
            return new JavaScriptSerializer() { MaxJsonLength = int.MaxValue }.DeserializeObject(Json);
        }

        public static string ObjetoParaJSON(object Objeto)
        {
            return new JavaScriptSerializer() { MaxJsonLength = int.MaxValue }.Serialize(Objeto);
        }

        public static Dictionary<string, object> ObjDicStrObj(object Objeto)
        {
            return (Dictionary<string, object>)Objeto;
        }

        public static Dictionary<string, object>[] ObjArrDicStrObj(object Objeto)
        {
            return ((IEnumerable<object>)Objeto).Cast<Dictionary<string, object>>().ToArray();
        }

        #endregion
        #region Cliente

        /// <summary>
        /// Cliente da API em UTF-8 que envia o token de acesso
        /// </summary>
        public static WebClient MLClienteObter(string AccessToken)
        {
            var cliente = new WebClient();
            cliente.Encoding = Encoding.UTF8;
            if (!string.IsNullOrEmpty(AccessToken))
                cliente.Headers[HttpRequestHeader.Authorization] = "Bearer " + AccessToken;
            return cliente;
        }

        public static string PedidoFaturamentoObter(string AccessToken, string PedidoId)
        {
            using (var cliente = MLClienteObter(AccessToken))
                return cliente.DownloadString("https://api.mercadolibre.com/orders/" + PedidoId + "/billing_info");
        }

        /// <summary>
        /// Notas do pedido como um objeto JSON (a API devolve uma lista com um item por pedido)
        /// </summary>
        public static string NotasObter(string AccessToken, string PedidoId)
        {
            string notasJson;
            using (var cliente = MLClienteObter(AccessToken))
                notasJson = cliente.DownloadString("https://api.mercadolibre.com/orders/" + PedidoId + "/notes");
            if (JSONParaObjeto(notasJson) is object[] notas)
                notasJson = ObjetoParaJSON(notas.Length > 0 ? notas[0] : new Dictionary<string, object>());
            return notasJson;
        }

        private static Dictionary<string, object> usuarioObter(string AccessToken)
        {
            using (var cliente = MLClienteObter(AccessToken))
                return ObjDicStrObj(JSONParaObjeto(cliente.DownloadString("https://api.mercadolibre.com/users/me")));
        }

        #endregion
        #region Login

        /// <summary>
        /// Obter as credenciais (POST /oauth/token) e preencher o resultado com os valores devolvidos
        /// </summary>
        /// <param name="GrantType">"refresh_token" ou "authorization_code"</param>
        /// <param name="Valor">Refresh token ou código de autorização, conforme GrantType</param>
        public static void MLLoginEfetivar(string AppId, string AppSecret, string GrantType, string Valor, ref Dictionary<string, string> Resultado)
        {
            string parametros = "grant_type=" + GrantType + "&client_id=" + Uri.EscapeDataString(AppId ?? "") + "&client_secret=" + Uri.EscapeDataString(AppSecret ?? "")
                + "&" + (GrantType == "refresh_token" ? "refresh_token" : "code") + "=" + Uri.EscapeDataString(Valor);
            string json;
            using (var cliente = MLClienteObter(null))
            {
                cliente.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                json = cliente.UploadString("https://api.mercadolibre.com/oauth/token", "POST", parametros);
            }
            foreach (var item in ObjDicStrObj(JSONParaObjeto(json)))
                Resultado[item.Key] = item.Value?.ToString();
        }

        /// <summary>
        /// Tela de acesso: o navegador abre o endereço e, quando é enviado ao endereço de retorno,
        /// entrega os parâmetros desse endereço e fecha a tela
        /// </summary>
        private static void loginExibir(string Url, EventHandler<Dictionary<string, string>> ParametrosRetornou)
        {
            using (var tela = new Form() { Text = "Login", Width = 1000, Height = 700, StartPosition = FormStartPosition.CenterScreen })
            {
                var navegador = new WebBrowser() { Dock = DockStyle.Fill, ScriptErrorsSuppressed = true };
                navegador.Navigating += (s, e) =>
                {
                    if (string.IsNullOrEmpty(shopeeRedirectUrl) || !e.Url.AbsoluteUri.StartsWith(shopeeRedirectUrl, StringComparison.OrdinalIgnoreCase))
                        return;
                    e.Cancel = true;
                    var consulta = HttpUtility.ParseQueryString(e.Url.Query);
                    var parametros = consulta.AllKeys.Where(k => k != null).ToDictionary(k => k, k => consulta[k]);
                    tela.Close();
                    ParametrosRetornou?.Invoke(tela, parametros);
                };
                tela.Controls.Add(navegador);
                tela.Shown += (s, e) => navegador.Navigate(Url);
                tela.ShowDialog();
            }
        }

        #endregion
    }
}
