/*
 * Fetches saldo data, the movement history and a product price list from a web service for a
 * session, and exposes the results in public fields. Saldo and movement requests carry the session
 * token, a timestamp and a signature of both. Asynchronous replies return through the WebWrapper
 * progress event, and the synchronous saldo path builds the same progress argument itself, so one
 * handler parses every reply. That handler dispatches on the XML root element, updates
 * saldoActual, the two price fields or movementsList, and reports each finished or failed request
 * through StatusUpdater. The product list is fetched once and then cached.
 */
using System;
using System.IO;
using System.Xml;
using System.Data;
using Elredor.WebHelper;

namespace Elredor.JalveZo
{
    public class Saldo
    {
        /// <summary>
        /// Subscribers get the raw XML, an error message, or an empty string after a movements
        /// update.
        /// </summary>
        public delegate void StatusUpdaterEvent(Saldo sender, string extraInfo);

        public event StatusUpdaterEvent StatusUpdater;
        public decimal saldoActual = 0;
        /// <summary>
        /// Cache filled by the first GetProductsList call and returned as is afterwards.
        /// </summary>
        private DataTable productList;
        public DataTable movementsList;
        private WebWrapper webservice;
        private Session session;

        public decimal SolsatixStandardPrice = 0;
        public decimal SolsatixWithValidationPrice = 0;

        /// <summary>
        /// The progress handler must be attached here, before any asynchronous call, or replies
        /// would go unprocessed.
        /// </summary>
        public Saldo(Session ActiveSession)
        {
            webservice = new WebWrapper(Common.Site);
            webservice.OnCambioPeticion += new EventHandler<ArgumentoProgresoPeticionWebService>(ww_OnCambioPeticion);
            session = ActiveSession;
        }

        public void UpdateMovements()
        {
            // An empty token makes this throw; the handler clears the token when the server
            // reports an expired session.
            if (string.IsNullOrEmpty(session.token)) throw new Exception("You must logged");

            string timeStamp, sign, urlParams;

            // Formatted with the current culture; the same text is both signed and sent, so the
            // server can recompute the signature.
            timeStamp = DateTime.Now.ToString();
            // Common.getSignature hashes the text with a secret appended using SHA-1 and keeps
            // part of the hex digest.
            sign = Common.getSignature(session.token.Trim() + timeStamp);
            urlParams = "token=" + session.token.Trim() + "&timeStamp=" + timeStamp + "&signature=" + sign;

            // The reply arrives later through ww_OnCambioPeticion and fills movementsList.
            webservice.InvocarAsincrono(Acciones.GETSYNC, "Operaciones", urlParams, null, ContentType.TextXml, null);
        }

        public void UpdateSaldo(bool Synchronous)
        {
            if (!Synchronous)
                UpdateSaldoAsynchronous();
            else
                UpdateSaldoSynchronous();
        }

        /// <summary>
        /// This path does not check the token first; a null token makes Trim throw before any
        /// request is sent.
        /// </summary>
        private void UpdateSaldoSynchronous()
        {
            String URI;
            ArgumentoProgresoPeticionWebService ArgParam = new ArgumentoProgresoPeticionWebService();

            ArgParam.Estado = EstadoPeticion.Finalizado;
            ArgParam.IsAllDone = true;

            string timeStamp, sign;
            timeStamp = DateTime.Now.ToString();

            ArgParam.Resultado = new MemoryStream();
            sign = Common.getSignature(session.token.Trim() + timeStamp);
            URI = Common.Site + @"/Saldo/?token=" + session.token.Trim() + "&timeStamp=" + timeStamp + "&signature=" + sign;

            // Failures are stored in the argument rather than thrown, so the handler reports them
            // through StatusUpdater with the ConError state.
            try
            {
                webservice.InvocarSincrono(new Uri(URI), Acciones.GETSYNC, ArgParam.Resultado);
            }
            catch (Exception ex)
            {
                ArgParam.ErrorInf = ex;
                ArgParam.Estado = EstadoPeticion.ConError;
            }

            // Rewind so the handler reads the response from the start.
            ArgParam.Resultado.Position = 0;

            // Runs on the caller's thread; the stream is disposed right after, so the handler must
            // finish reading before it returns.
            ww_OnCambioPeticion(webservice, ArgParam);
            ArgParam.Resultado.Close();
            ArgParam.Resultado.Dispose();
            ArgParam.Resultado = null;
        }

        private void UpdateSaldoAsynchronous()
        {
            if (string.IsNullOrEmpty(session.token)) throw new Exception("You must logged");
            
            string timeStamp, sign, urlParams;

            timeStamp = DateTime.Now.ToString();
            sign = Common.getSignature(session.token.Trim() + timeStamp);
            urlParams = "token=" + session.token.Trim() + "&timeStamp=" + timeStamp + "&signature=" + sign;

            webservice.InvocarAsincrono(Acciones.GETSYNC, "Saldo", urlParams, null, ContentType.TextXml, null);
        }

        public DataTable GetProductsList()
        {
            if (productList != null) return productList;

            MemoryStream productosStream = new MemoryStream();
            Uri GetProductosURI = new Uri(Common.Site + "/precios.xml");


            webservice.InvocarSincrono(GetProductosURI, Acciones.GETSYNC, productosStream);

            productList = new DataTable();

            System.Data.DataSet ds = new System.Data.DataSet();
            productosStream.Position = 0;
            ds.ReadXml(productosStream);

            productosStream.Close();
            productosStream.Dispose();
            productosStream = null;

            // Copy detaches the table from the temporary DataSet; a reply without a PRODUCTO table
            // makes this throw.
            productList = ds.Tables["PRODUCTO"].Copy();
            return productList;
        }

        public string getBuyURL(int NumeroCreditosAComprar)
        {
            string baseURL = "http://store-host.example/main/Store.php?movimientoSaldo=" + NumeroCreditosAComprar + "&token=" + session.token;
            // The URL is handed, with the count, to session.signUrl, and its result is returned.
            return session.signUrl(baseURL, NumeroCreditosAComprar);
        }

        private void ww_OnCambioPeticion(object sender, ArgumentoProgresoPeticionWebService e)
        {
            string strXML = string.Empty;
            try
            {
                // Intermediate progress states are ignored; only a completed request or an error
                // is processed.
                if (e.Estado == EstadoPeticion.Finalizado && e.IsAllDone)
                {
                    StreamReader lector = new StreamReader(e.Resultado);
                    strXML = lector.ReadToEnd().Trim();

                    XmlDocument xmlDoc = new XmlDocument();
                    // With no resolver, external references in the reply are not fetched.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.LoadXml(strXML);
                    string saldoStr;

                    switch (xmlDoc.DocumentElement.Name)
                    {
                        case "SALDOS":
                            xmlDoc.DocumentElement.GetAttribute("Operacion");
                            xmlDoc.DocumentElement.GetAttribute("Resultado");
                            saldoStr = xmlDoc.DocumentElement.GetAttribute("SaldoActual");
                            string SolsatixStandardPriceStr = xmlDoc.DocumentElement.GetAttribute("SolsatixStandardPrice");
                            string SolsatixWithValidationPriceStr = xmlDoc.DocumentElement.GetAttribute("SolsatixWithValidationPrice");

                            // Prices reset first, so a missing attribute leaves 0. saldoActual is
                            // not reset: a missing attribute keeps its old value, while an
                            // unparsable one is set to 0 by TryParse.
                            SolsatixStandardPrice = 0;
                            SolsatixWithValidationPrice = 0;

                            // Parsing uses the current culture's number format.
                            if (!string.IsNullOrEmpty(saldoStr)) decimal.TryParse(saldoStr, out saldoActual);
                            if (!string.IsNullOrEmpty(SolsatixStandardPriceStr)) decimal.TryParse(SolsatixStandardPriceStr, out SolsatixStandardPrice);
                            if (!string.IsNullOrEmpty(SolsatixWithValidationPriceStr)) decimal.TryParse(SolsatixWithValidationPriceStr, out SolsatixWithValidationPrice);

                            if (StatusUpdater != null) StatusUpdater(this, xmlDoc.InnerXml);
                            break;

                        case "OPERACIONES":
                            System.Data.DataSet ds = new System.Data.DataSet();

                            movementsList = new DataTable();
                            // ReadToEnd consumed the stream, so it is rewound for DataSet to read
                            // the same XML again.
                            lector.BaseStream.Position = 0;
                            ds.ReadXml(lector);

                            // A reply without an OPERACION table throws here and is reported via
                            // the catch block.
                            movementsList = ds.Tables["OPERACION"].Copy();
                            ds.Clear();
                            ds = null;

                            if (StatusUpdater != null) StatusUpdater(this, string.Empty);
                            break;

                        // Other root elements are passed on unchanged as raw XML.
                        default:
                            if (StatusUpdater != null) StatusUpdater(this, xmlDoc.InnerXml);
                            break;
                    }
                }
                else if (e.Estado == EstadoPeticion.ConError)
                {
                    if (StatusUpdater != null) StatusUpdater(this, e.ErrorInf.Message);
                }
            }
            catch (Exception exp)
            {
                // A reply that is not valid XML is treated as a server message; the text "Session
                // Expired" clears the token, so later UpdateMovements and asynchronous saldo calls
                // throw until a new token is set.
                if (exp.Source == "System.Xml")
                {
                    if (strXML.Contains("Session Expired")) session.token = string.Empty;
                    if (StatusUpdater != null) StatusUpdater(this, strXML);
                }
                else if (StatusUpdater != null) StatusUpdater(this, exp.Message);
            }
        }
    }
}
