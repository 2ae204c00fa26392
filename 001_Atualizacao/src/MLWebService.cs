/*
 * Wraps a marketplace order API and a second signed shop API behind static helpers that return
 * JSON strings. PedidosListar builds the order list from one of three sources (pack, single order
 * or filtered search), then walks it, pulling in sibling orders of the same pack and filling
 * billing, shipping and notes data through pedidoFaturamentoEntregaNotasCompletar, which reuses
 * data already fetched for a pack sibling where it can. EntregaProcessar reads or sends shipment
 * invoices, and MLNFeXMLObter fetches invoice XML. The SHOPEE region signs each request with
 * HMAC-SHA256 over the partner id, path and a Unix timestamp, and completes a login by trading the
 * returned code for tokens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Web;
using System.Net;
using System.ServiceProcess;
using System.Security.Cryptography;
using System.Web.Script.Serialization;

namespace Atualizacao
{
    public partial class MLWebService
    {
        #region Pedidos

        /// <summary>
        /// Returns a JSON object shaped like a search response, with "results" and "paging.total",
        /// whatever the source. PackId wins over SaleId, and SaleId wins over the filtered search.
        /// Atualizacao gets (done, total) progress pairs. The total can grow while the loop runs,
        /// because pack siblings are appended to the list.
        /// </summary>
        public static string PedidosListar(string AccessToken, string SellerId, string Tipo, string DataTipo, DateTime? Inicio, DateTime? Fim, string Situacao, string SaleId, string BuyerId, bool OrdenacaoDecrescente = true, string EnvioSituacao = null, int PartirDe = 0, string Busca = null, bool MShops = false, bool DadosFaturamentoCompletar = false, bool EntregaCompletar = false, bool NotasCompletar = false, bool PedidosNaoCompletar = false, PedidosListagemAtualizacao Atualizacao = null, string PackId = null)
        {
            // Reports (0,0) before any network call, so a listener can reset before the first
            // download.
            Atualizacao?.Invoke(new Tuple<int, int>(0, 0));

            string pedidosJson = null;
            if (!string.IsNullOrWhiteSpace(PackId))
            {
                pedidosJson = pedidosPackListar(AccessToken, PackId);
            }
            else if (!string.IsNullOrWhiteSpace(SaleId))
            {
                pedidosJson = pedidoObter(AccessToken, SaleId);
                // Wraps the single order in the same envelope as a search result, so the parsing
                // below does not need to know which branch ran.
                pedidosJson = "{\"query\":\"\",\"results\":[" + pedidosJson + "],\"paging\":{\"total\":1}}";
            }
            else
            {
                // Tipo is used as the base address, and every filter below is appended only when
                // it is set.
                string link = Tipo + "?seller=" + SellerId;
                // Dates are converted to UTC first, so the fixed zero-offset suffix matches the
                // value written.
                string dtFormat = "yyyy-MM-ddTHH:mm:ss.000-00:00";
                if (Inicio != null)
                {
                    string i = ((DateTime)Inicio).ToUniversalTime().ToString(dtFormat);
                    link += "&order.date_" + DataTipo + ".from=" + i;
                }
                if (Fim != null)
                {
                    // Adds one day to Fim so the whole end day is included. An end of midnight on
                    // day D becomes an upper bound of midnight on D+1 local time, then converted
                    // to UTC.
                    string f = ((DateTime)Fim).AddDays(1).ToUniversalTime().ToString(dtFormat);
                    link += "&order.date_" + DataTipo + ".to=" + f;
                }
                if (!string.IsNullOrWhiteSpace(Situacao))
                    link += "&order.status=" + Situacao;
                if (OrdenacaoDecrescente)
                    link += "&sort=date_desc";
                if (!string.IsNullOrWhiteSpace(EnvioSituacao))
                    link += "&shipping.status=" + EnvioSituacao;
                if (!string.IsNullOrWhiteSpace(BuyerId))
                    link += "&buyer=" + BuyerId;
                if (!string.IsNullOrWhiteSpace(Busca))
                    link += "&q=" + HttpUtility.UrlEncode(Busca);
                if (MShops)
                    link += "&tags=mshops";
                if (PartirDe > 0)
                    link += "&offset=" + PartirDe.ToString();
                using (var cliente = MLClienteObter(AccessToken))
                {
                    pedidosJson = cliente.DownloadString(link);
                }
            }

            var r = ObjDicStrObj(JSONParaObjeto(pedidosJson));

            var pedidosDicArray = ObjArrDicStrObj(r["results"]);
            var pedidos = pedidosDicArray.ToList();
            var paging = ObjDicStrObj(r["paging"]);

            // QUANDO NÃO FOR POR ID INICIA DE ZERO
            var start_i = string.IsNullOrWhiteSpace(SaleId) && string.IsNullOrWhiteSpace(PackId) ? PartirDe : 0;
            // For a paged search starting at offset 50 with 20 orders, this reports (50,70). Later
            // steps report (51,70) and so on.
            Atualizacao?.Invoke(new Tuple<int, int>(start_i, pedidos.Count + start_i));
            if (pedidos.Count > 0)
            {
                // Each order is fetched in full only for a plain search. Pack and single-order
                // results are already full orders, and PedidosNaoCompletar turns the fetch off.
                var habilitarCompletarPedidoComum = !PedidosNaoCompletar && string.IsNullOrWhiteSpace(SaleId) && string.IsNullOrEmpty(PackId);
                // The condition reads pedidos.Count on every pass, so siblings appended during the
                // loop are also processed in later passes.
                for (var i = 1; i <= pedidos.Count; i++)
                {
                    var pedido = pedidos[i - 1];
                    string pedidoId = pedido["id"].ToString();
                    string packId = pedido["pack_id"] != null ? pedido["pack_id"].ToString() : null;
                    if (packId != null)
                    {
                        // Asks for the raw pack JSON (CompletarNao true), because only the ids in
                        // "orders" are needed here.
                        var pedidosDoPackJson = pedidosPackListar(AccessToken, packId, true);
                        var pedidosPackDic = ObjDicStrObj(JSONParaObjeto(pedidosDoPackJson));
                        {
                            var pedidosPackOrders = (object[])pedidosPackDic["orders"];
                            // A pack with a single order has no siblings to add.
                            if (pedidosPackOrders.Length > 1)
                            {
                                foreach (Dictionary<string, object> pedidoPackDic in pedidosPackOrders)
                                {
                                    string pedidoJ = pedidoPackDic["id"].ToString();
                                    var pedidoJexists = false;
                                    // Linear scan that checks whether this pack order is already
                                    // in the list, so no order is added twice.
                                    foreach (var item in pedidos)
                                    {
                                        pedidoJexists |= item["id"].ToString() == pedidoJ;
                                    }
                                    if (!pedidoJexists)
                                        if (!habilitarCompletarPedidoComum)
                                            pedidos.Add(ObjDicStrObj(JSONParaObjeto(pedidoObter(AccessToken, pedidoJ))));
                                        else
                                            pedidos.Add(new Dictionary<string, object>() { { "id", pedidoJ }, { "pack_id", packId } });
                                }
                            }
                        }
                    }
                    Dictionary<string, object> pedidoDic;
                    if (habilitarCompletarPedidoComum)
                    {
                        var pedidoJson = pedidoObter(AccessToken, pedidoId);
                        pedidoDic = ObjDicStrObj(JSONParaObjeto(pedidoJson));
                    }
                    else
                        pedidoDic = pedido;
                    var existeOutroPedidoDoMesmoPack = false;
                    // Looks for an order in the same pack that already carries billing, expanded
                    // shipping (more than three keys) or notes. That data is copied rather than
                    // requested again.
                    for (var x = 0; x < pedidos.Count; x++)
                    {
                        if (pedidos[x]["pack_id"] != null && pedidos[x]["pack_id"].Equals(pedidoDic["pack_id"]) && (pedidos[x].ContainsKey("billing_info") || ObjDicStrObj(pedidos[x]["shipping"]).Count > 3 || pedidos[x].ContainsKey("notes")))
                        {
                            Dictionary<string, object> Faturamento = null;
                            Dictionary<string, object> Notas = null;
                            if (pedidos[x].ContainsKey("billing_info"))
                                Faturamento = ObjDicStrObj(pedidos[x]["billing_info"]);
                            if (pedidos[x].ContainsKey("notes"))
                                Notas = ObjDicStrObj(pedidos[x]["notes"]);

                            // Passes a null token because the cached billing, shipping and notes
                            // stand in for the downloads.
                            pedidoFaturamentoEntregaNotasCompletar(null, DadosFaturamentoCompletar, EntregaCompletar, NotasCompletar, ref pedidoDic, Faturamento, ObjDicStrObj(pedidos[x]["shipping"]), Notas);

                            existeOutroPedidoDoMesmoPack = true;
                            break;
                        }
                    }
                    if (!existeOutroPedidoDoMesmoPack)
                        pedidoFaturamentoEntregaNotasCompletar(AccessToken, DadosFaturamentoCompletar, EntregaCompletar, NotasCompletar, ref pedidoDic);

                    // Writes the filled order back in place, so later siblings in the same pack
                    // can reuse its data through the scan above.
                    pedidos[i - 1] = pedidoDic;
                    Atualizacao?.Invoke(new Tuple<int, int>(i + start_i, pedidos.Count + start_i));
                }
            }
            r["results"] = pedidos;
            // Replaces the API's total with the number of orders actually returned, including
            // added pack siblings.
            ObjDicStrObj(r["paging"])["total"] = pedidos.Count;
            pedidosJson = ObjetoParaJSON(r);
            return pedidosJson;
        }

        /// <summary>
        /// Downloads one order's JSON by id, with no parsing.
        /// </summary>
        private static string pedidoObter(string AccessToken, string SaleId)
        {
            using (var cliente = MLClienteObter(AccessToken))
            {
                string pedidosLink = "https://api.mercadolibre.com/orders/" + SaleId;
                var pedidosJson = cliente.DownloadString(pedidosLink);

                return pedidosJson;
            }
        }

        /// <summary>
        /// With CompletarNao the raw pack document is returned. Otherwise each order in "orders" is
        /// downloaded and the results are wrapped in the search-style envelope that PedidosListar
        /// expects. A response without "orders" is returned unchanged.
        /// </summary>
        private static string pedidosPackListar(string AccessToken, string PackId, bool CompletarNao = false)
        {
            string pedidosJson;
            string pedidosLink = "https://api.mercadolibre.com/packs/" + PackId;
            using (var cliente = MLClienteObter(AccessToken))
            {
                pedidosJson = cliente.DownloadString(pedidosLink);
                if (CompletarNao)
                {
                    // Returning inside the using block still disposes the client.
                    return pedidosJson;
                }
            }
            var r = (Dictionary<string, object>)JSONParaObjeto(pedidosJson);
            if(r.ContainsKey("orders"))
            {
                var pedidosDicArray = ObjArrDicStrObj(r["orders"]);
                var result = new Dictionary<string, object>();
                result["query"] = "";
                var results = new List<Dictionary<string, object>>();
                result["results"] = results;
                foreach (var pedidoPackDic in pedidosDicArray)
                {
                    string pedidoId = pedidoPackDic["id"].ToString();
                    var pedidoJson = pedidoObter(AccessToken, pedidoId);
                    var pedidoDic = ObjDicStrObj(JSONParaObjeto(pedidoJson));
                    results.Add(pedidoDic);
                }
                // The total is the number of order ids in the pack, which equals the number of
                // orders added to results.
                result["paging"] = new { total = pedidosDicArray.Length };
                pedidosJson = ObjetoParaJSON(result);
            }
            return pedidosJson;
        }

        /// <summary>
        /// Adds "billing_info", "shipping" and "notes" to pedidoDic in place, one for each flag.
        /// Each optional dictionary, when given, is serialized and parsed again instead of
        /// downloaded. AccessToken is only used for the parts whose dictionary is null.
        /// </summary>
        private static void pedidoFaturamentoEntregaNotasCompletar(string AccessToken, bool DadosFaturamentoCompletar, bool EntregaCompletar, bool NotasCompletar, ref Dictionary<string, object> pedidoDic, Dictionary<string, object> Faturamento = null, Dictionary<string, object> Entrega = null, Dictionary<string, object> Notas = null)
        {
            string pedidoId = pedidoDic["id"].ToString();
            if (DadosFaturamentoCompletar)
            {
                string pedidoFaturamentoJson = Faturamento != null ? ObjetoParaJSON(Faturamento) : PedidoFaturamentoObter(AccessToken, pedidoId);
                var billingInfoDic = (Dictionary<string, object>)JSONParaObjeto(pedidoFaturamentoJson);
                // Keeps the whole billing response under the order. The nested "billing_info"
                // found inside it is then also copied to the buyer.
                pedidoDic["billing_info"] = billingInfoDic;

                // Copies the document type and number onto buyer.billing_info. Each
                // additional_info entry becomes a buyer key named by its lower-cased type. If two
                // entries share a type, the later one overwrites the earlier.
                if (billingInfoDic.ContainsKey("billing_info"))
                {
                    var billingDic = (Dictionary<string, object>)billingInfoDic["billing_info"];
                    var buyerDic = (Dictionary<string, object>)pedidoDic["buyer"];
                    var billingInfoBuyer = new Dictionary<string, object>();
                    if (billingDic.ContainsKey("doc_type"))
                        billingInfoBuyer["doc_type"] = billingDic["doc_type"];
                    if (billingDic.ContainsKey("doc_number"))
                        billingInfoBuyer["doc_number"] = billingDic["doc_number"];
                    buyerDic["billing_info"] = billingInfoBuyer;

                    if (billingDic.ContainsKey("additional_info"))
                    {
                        var billingInfoArray = (object[])billingDic["additional_info"];
                        foreach (var infoDic in billingInfoArray)
                        {
                            var info = (Dictionary<string, object>)infoDic;
                            var infoType = info["type"].ToString().ToLower();
                            object infoValue = info["value"];
                            buyerDic[infoType] = infoValue;
                        }
                    }
                }
            }
            if (EntregaCompletar)
            {
                // A null shipping id becomes an empty string, and an empty id skips the shipping
                // step.
                var entregaId = (((Dictionary<string, object>)pedidoDic["shipping"])["id"] ?? "").ToString();
                if (!string.IsNullOrWhiteSpace(entregaId))
                {
                    string entregaJson = Entrega != null ? ObjetoParaJSON(Entrega) : EntregaProcessar(AccessToken, entregaId, EntregaAcao.EntregaConsultar);
                    var entregaDic = (Dictionary<string, object>)JSONParaObjeto(entregaJson);
                    {
                        // Replaces the short shipping stub on the order with the full shipment
                        // document.
                        pedidoDic["shipping"] = entregaDic;
                    }
                }
            }
            if (NotasCompletar)
            {
                string pedidoNotasJson = Notas != null ? ObjetoParaJSON(Notas) : NotasObter(AccessToken, pedidoId);
                var notesObj = JSONParaObjeto(pedidoNotasJson);
                pedidoDic["notes"] = notesObj;
            }
        }

        /// <summary>
        /// Looks up the user id from the token, then asks for invoice metadata by order when
        /// PedidoId is non-empty, and by shipment otherwise. Finally it downloads the XML at the
        /// returned xml_location.
        /// </summary>
        public static string MLNFeXMLObter(string AccessToken, string PedidoId, string EntregaId = null)
        {
            var usuario = usuarioObter(AccessToken);

            var userId = usuario["id"];

            string link;

            if (!string.IsNullOrEmpty(PedidoId))
                link = $"https://api.mercadolibre.com/users/{userId}/invoices/orders/{PedidoId}";
            else
                link = $"https://api.mercadolibre.com/users/{userId}/invoices/shipments/{EntregaId}";

            using (var cliente = MLClienteObter(AccessToken))
            {
                string invoiceJson = cliente.DownloadString(link);
                dynamic invoiceDic = JSONParaObjeto(invoiceJson);

                // xml_location is a path relative to the API host, so the host is prepended.
                string xmlSource = "https://api.mercadolibre.com" + invoiceDic["attributes"]["xml_location"];

                // Switches the client to the system default encoding before the second download,
                // so only the XML body is decoded with it.
                cliente.Encoding = Encoding.Default;
                return cliente.DownloadString(xmlSource);
            }
        }

        /// <summary>
        /// EntregaConsultar and NFeConsultar use GET. NFeInserir uses POST and NFeAtualizar uses
        /// PUT, both with NFeConteudo as the XML body. Any other action first looks up the existing
        /// invoice and updates it by id. If anything in that path throws, it inserts instead.
        /// </summary>
        public static string EntregaProcessar(string AccessToken, string ShipmentId, EntregaAcao Acao = EntregaAcao.NFeConsultar, string NFeConteudo = null, string InvoiceId = null)
        {
            string invoiceId = InvoiceId;

            string link = null;
            if (Acao == EntregaAcao.EntregaConsultar)
                link = "https://api.mercadolibre.com/shipments/" + ShipmentId;
            else if (Acao == EntregaAcao.NFeConsultar || Acao == EntregaAcao.NFeInserir)
                link = "https://api.mercadolibre.com/shipments/" + ShipmentId + "/invoice_data?siteId=MLB";
            else if (Acao == EntregaAcao.NFeAtualizar)
                link = "https://api.mercadolibre.com/shipment_invoice/" + invoiceId + "?siteId=MLB";
            else
            {
                // The catch also covers a failed update, not just a missing invoice. Either
                // failure leads to a POST of the same content.
                try
                {
                    string nfeDadosJson = EntregaProcessar(AccessToken, ShipmentId, EntregaAcao.NFeConsultar);
                    dynamic nfeDados = JSONParaObjeto(nfeDadosJson);
                    invoiceId = nfeDados["id"].ToString();
                    return EntregaProcessar(AccessToken, ShipmentId, EntregaAcao.NFeAtualizar, NFeConteudo, invoiceId);
                }
                catch (Exception)
                {
                    return EntregaProcessar(AccessToken, ShipmentId, EntregaAcao.NFeInserir, NFeConteudo);
                }
            }

            string json = null;
            using (var cliente = MLClienteObter(AccessToken))
            {
                if (Acao == EntregaAcao.NFeConsultar || Acao == EntregaAcao.EntregaConsultar)
                    json = cliente.DownloadString(link);
                else
                {
                    // The invoice body is sent as XML, but the response is returned as a string,
                    // like the GET branches.
                    cliente.Headers.Add(HttpRequestHeader.ContentType, "application/xml");
                    try
                    {
                        json = cliente.UploadString(link, Acao == EntregaAcao.NFeAtualizar ? "PUT" : "POST", NFeConteudo);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
            }
            return json;
        }

        #endregion

        #region Login

        /// <summary>
        /// Trades a refresh token for new login parameters through MLLoginEfetivar, which fills
        /// result by reference. It then hands them to the callback with a null sender.
        /// </summary>
        public static void LoginRapido(string RefreshToken, EventHandler<Dictionary<string, string>> ParametrosRetornou)
        {
            var result = new Dictionary<string, string>();
            MLLoginEfetivar(_appId, _appSecret, "refresh_token", RefreshToken, ref result);
            ParametrosRetornou?.Invoke(null, result);
        }

        #endregion

        #region SHOPEE

        private static long shopeeTimeStampObter(DateTime? momento = null)
        {
            // DateTimeOffset built from a local DateTime carries the local offset, so the Unix
            // seconds are correct UTC seconds.
            return new DateTimeOffset(momento ?? DateTime.Now).ToUnixTimeSeconds();
        }

        /// <summary>
        /// Signs partnerId + path + timestamp and returns the signature together with the
        /// timestamp, which the caller must put in the URL unchanged.
        /// </summary>
        private static Tuple<string, long> shopeeAssinaturaTimeStampObter(string path)
        {
            var timestamp = shopeeTimeStampObter();
            var tmp_string = $"{shopeePartnerId}{path}{timestamp}";
            var sign = shopeeAssinaturaObter(tmp_string);
            return new Tuple<string, long>(sign, timestamp);
        }

        /// <summary>
        /// HMAC-SHA256 keyed with the partner key over the UTF-8 bytes. The 32-byte hash is written
        /// as 64 lower-case hex characters.
        /// </summary>
        private static string shopeeAssinaturaObter(string tmp_base_string)
        {
            var base_bytes = Encoding.UTF8.GetBytes(tmp_base_string);
            var key = Encoding.UTF8.GetBytes(shopeePartnerKey);
            string sign = null;
            using (var hmac = new HMACSHA256(key))
            {            // the 'using' will call Dispose on your object
                var hash = hmac.ComputeHash(base_bytes);
                sign = string.Join("", Array.ConvertAll(hash, x => x.ToString("x2")));
            }
            return sign;
        }

        /// <summary>
        /// Same signing with the access token and shop id appended in that order. The
        /// shopeePartnerId parameter shadows the class member of the same name.
        /// </summary>
        private static string shopeeAssinaturaPadraoObter(long shopeePartnerId, string path, string access_token, string shop_id, long timestamp)
        {
            string tmp_base_string = String.Format("{0}{1}{2}{3}{4}", shopeePartnerId, path, timestamp, access_token, shop_id);
            var sign = shopeeAssinaturaObter(tmp_base_string);
            return sign;
        }

        private static string shopeeUrlPadraoObter(string shopeeHost, string path, long shopeePartnerId, string access_token, string shop_id, string sign, long timestamp)
        {
            // The timestamp is the one that was signed (shopeeAssinaturaPadraoObter), so the URL
            // carries exactly the signed value.
            var fullLink = String.Format("{0}{1}?partner_id={2}&timestamp={3}&access_token={4}&shop_id={5}&sign={6}",
                    shopeeHost, path, shopeePartnerId, timestamp, access_token, shop_id, sign);
            return fullLink;
        }

        /// <summary>
        /// Builds the authorization page address, signed over the auth path only. The signature is
        /// also returned to the caller.
        /// </summary>
        private static Tuple<string, string> shopeeLoginURLObter()
        {
            string path = "/api/v2/shop/auth_partner";
            var temp = shopeeAssinaturaTimeStampObter(path);
            string sign = temp.Item1;
            long timestamp = temp.Item2;
            string loginUrl = shopeeHost + path + "?partner_id=" + shopeePartnerId + "&timestamp=" + timestamp + "&sign=" + sign + "&redirect=" + shopeeRedirectUrl;
            return new Tuple<string, string>(loginUrl, sign);
        }

        /// <summary>
        /// Shows the authorization page. When it returns code and shop_id, the callback signs the
        /// token path with a fresh timestamp and POSTs them to get tokens.
        /// </summary>
        public static void ShopeeLoginExibir(EventHandler<Dictionary<string, string>> ParametrosRetornou)
        {
            var temp = shopeeLoginURLObter();
            var loginUrl = temp.Item1;
            var sign = temp.Item2;
            loginExibir(loginUrl, (e, parametros) =>
            {
                var code = parametros["code"];
                var shop_id = parametros["shop_id"];

                string path = "/api/v2/auth/token/get";
                var temp2 = shopeeAssinaturaTimeStampObter(path);
                string sign2 = temp2.Item1;
                long timestamp = temp2.Item2;

                var linkObterAccessToken = shopeeHost + path + "?partner_id=" + shopeePartnerId + "&timestamp=" + timestamp + "&sign=" + sign2;
                // shop_id is written as a bare JSON number and code as a quoted string.
                string parm = "{\"shop_id\":" + shop_id + ",\"code\":\"" + code + "\",\"partner_id\": " + shopeePartnerId.ToString() + "}";
                using (var cliente = new WebClient() { Encoding = Encoding.UTF8 })
                {
                    parm = cliente.UploadString(linkObterAccessToken, "POST", parm);
                }
                // Every response value is turned into a string for the string-to-string result
                // dictionary.
                var resultado = ObjDicStrObj(JSONParaObjeto(parm)).ToDictionary(a => a.Key, a => a.Value.ToString());
                // The redirect parameters are copied over the token response, so a key present in
                // both keeps the redirect's value.
                parametros.ToList().ForEach(ite => resultado[ite.Key] = ite.Value);
                ParametrosRetornou?.Invoke(e, resultado);
            }
            );
        }
        #endregion
    }
}
