/*
 * Manages a user session against a remote login service and reports every outcome through the
 * StatusUpdater event. Login, Logout and ResetPassword send signed asynchronous requests, while
 * checkSession sends a synchronous one. All responses reach ww_OnCambioPeticion, which parses the
 * XML and hands SESSION documents to ProcessLoginRequest, where token and logginOffLine are set.
 * When a request fails, the site's host name cannot be resolved and Login has stored a user, the
 * credentials are checked against an encrypted local users cache instead. Each successful online
 * login refreshes that cache, and a static mutex shared by all instances in the process serializes
 * access to the cache file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Net;
using Elredor.WebHelper;
using System.Threading;



namespace Elredor.JalveZo
{
    public class Session
    {
        

        #region Variables y Constantes
        /// <summary>
        /// Created in the constructor; its OnCambioPeticion event is routed to ww_OnCambioPeticion,
        /// so every asynchronous reply is handled there.
        /// </summary>
        private WebWrapper webservice;
        /// <summary>
        /// Static, so every Session in the process shares one lock; it has no name, so it does not
        /// coordinate with other processes.
        /// </summary>
        private static System.Threading.Mutex usersCacheMutex = new Mutex();
        /// <summary>
        /// Empty means no online session. ProcessLoginRequest sets it only on ResultadoLogin "1"
        /// with a non-empty Token, and it is cleared on each login result, on an inactive session
        /// and on a "Session Expired" reply.
        /// </summary>
        public string token;
        private XmlDocument xml_session = null;
        /// <summary>
        /// Stored untrimmed by Login; LoginOffLine and UpdateUsersCache read user and password back
        /// from these fields.
        /// </summary>
        public string user;
        public string password;
        /// <summary>
        /// True when a login succeeded without a token: an offline cache match, or a server reply
        /// with ResultadoLogin "1" and an empty Token.
        /// </summary>
        public bool logginOffLine = false;

        /// <summary>
        /// Serial number para el modo DEMO en modo offline...
        /// </summary>
        private string SerialNumber = string.Empty;

        #endregion
        #region Delegados y eventos
        /// <summary>
        /// Define los tipos de eventos asociados al function del StatusUpdaterEvent
        /// </summary>
        public enum EventType { Loging, Session, Logout, PasswordReset, Desconocido };
        /// <summary>
        /// Especifica el function que debe atender el delegado notificador de eventos.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="type"></param>
        /// <param name="extraInfo"></param>
        public delegate void StatusUpdaterEvent(Session sender, EventType type, string extraInfo);
        /// <summary>
        /// El delegados que ejecutara el Function encargado de procesar los mensaje emitidos.
        /// </summary>
        public event StatusUpdaterEvent StatusUpdater;

        /// <summary>
        /// El Event handler cuando se pierde en Session..
        /// </summary>
        public event EventHandler<EventArgs> LoseSession;

        #endregion
        #region Propiedades
        /// <summary>
        /// Counts offline logins as logged in, so checkSession does not raise LoseSession for them.
        /// </summary>
        public bool isLogged
        {
            get
            {
                return !string.IsNullOrEmpty(token) || logginOffLine;
            }
        }
        #endregion


        /// <summary>
        /// Constructor de la clase de sessiones del Service..
        /// Instancia la Ws que reliza Login y Logout...
        /// </summary>
        public Session()
        {
            //Instanciamos el canal de peticiones.
            webservice= new WebWrapper(Common.Site);
            // The handler also receives the synthetic argument object that checkSession builds, so
            // both paths share one parser.
            webservice.OnCambioPeticion += new EventHandler<ArgumentoProgresoPeticionWebService>(ww_OnCambioPeticion);
            this.token = string.Empty;
            this.SerialNumber = string.Empty;
            this.xml_session = null;
        }
        /// <summary>
        /// The serial number is sent as NumeroSerie by Login and is part of its signature.
        /// </summary>
        public Session(string SerialNumber) : this()
        {
            this.SerialNumber = SerialNumber;
        }


        /// <summary>
        /// Concatena token, timeStamp y signature a una url.
        /// </summary>
        /// <param name="url">Url a la que se le concatenara la signature</param>
        /// <returns></returns>
        internal string signUrl(string url)
        {
            // The timestamp is local time in the current culture's format; the same string goes
            // into the signature input and the query, so the two always match.
            string timeStamp = DateTime.Now.ToString();
            string signature = Common.getSignature(token.Trim() + timeStamp);
            string securityParts = string.Format("&token={0}&timeStamp={1}&signature={2}", token, timeStamp, signature);
            return url + securityParts;
        }

        /// <summary>
        /// Credential variant with no token: the signature covers user + password + serial +
        /// timestamp, e.g. "ana" + "pw" + "S1" + ts.
        /// </summary>
        internal string signUrl(string url, string user, string password, string SerialNumber)
        {
            string timeStamp = DateTime.Now.ToString();
            string signature = Common.getSignature(user + password + SerialNumber + timeStamp);
            string securityParts = string.Format("&timeStamp={0}&signature={1}", timeStamp, signature);
            return url + securityParts;
        }

        /// <summary>
        /// Variant whose signature covers only the serial number and the timestamp.
        /// </summary>
        internal string signUrl(string url, string SerialNumber)
        {
            string timeStamp = DateTime.Now.ToString();
            string signature = Common.getSignature(SerialNumber + timeStamp);
            string securityParts = string.Format("&timeStamp={0}&signature={1}", timeStamp, signature);
            return url + securityParts;
        }

        /// <summary>
        /// The amount comes first in the signed string, e.g. "25" + token + ts, followed by the
        /// same token query fields as the first overload.
        /// </summary>
        internal string signUrl(string url, int MovimientoSaldo)
        {
            string timeStamp = DateTime.Now.ToString();
            string signature = Common.getSignature(MovimientoSaldo.ToString() + token.Trim() + timeStamp);
            string securityParts = string.Format("&token={0}&timeStamp={1}&signature={2}", token, timeStamp, signature);

            return url + securityParts;
        }



        /// <summary>
        /// Comprueba si la sessión es valida...
        /// </summary>
        public bool checkSession()
        {
            // Only a non-empty token triggers a server round trip; an offline session goes
            // straight to the isLogged check below.
            if (string.IsNullOrEmpty(token) == false)
            {

                string url;
                // Builds a completed-request argument by hand so the synchronous reply follows the
                // same parsing path as asynchronous ones.
                ArgumentoProgresoPeticionWebService arg = new ArgumentoProgresoPeticionWebService();
                arg.Estado = EstadoPeticion.Finalizada;
                arg.IsAllDone = true;

                string timeStamp = DateTime.Now.ToString();
                arg.Resultado = new MemoryStream();
                string signature = Common.getSignature(token.Trim() + timeStamp);
                url = Common.Site + "/Login/?token=" + token.Trim() + "&timeStamp=" + timeStamp + "&signature=" + signature;
             
                try
                {
                    // The reply body is written into arg.Resultado. An exception switches the
                    // state to Error, which sends the handler down its error branch and may fall
                    // back to LoginOffLine.
                    webservice.InvocarSincrono(new Uri(url), Acciones.get, arg.Resultado);
                }
                catch (Exception err)
                {
                    arg.Estado = EstadoPeticion.Error;
                    arg.ErrorInf = err;
                }
                // The handler may clear token or set logginOffLine, which changes the isLogged
                // value tested below.
                ww_OnCambioPeticion(webservice, arg);
                // The stream is closed only after the handler has read it.
                arg.Resultado.Close();
                arg.Resultado.Dispose();
                arg.Resultado = null;
            }
            // LoseSession is raised whenever neither a token nor an offline login remains,
            // including when no check was made because token was empty.
            if (!isLogged)
            {
                OnLoseSession(new EventArgs());
            }


            return isLogged;
        }




        /// <summary>
        /// Returns true as soon as the request is queued, not when it succeeds; the reply is parsed
        /// by ww_OnCambioPeticion. An empty or null address sends nothing.
        /// </summary>
        public bool ResetPassword(string eMail)
        {
            if (string.IsNullOrEmpty(eMail))
            {
                return false;
            }

            string timeStamp = DateTime.Now.ToString();
            string signature = Common.getSignature(eMail+ timeStamp);
            webservice.InvocarAsincrono(Acciones.head, "Login", "user=" + Uri.EscapeDataString(eMail.Trim()) + "&timeStamp=" + timeStamp + "&signature=" + signature, null, ContentType.Any, null);
            return true;
        }


        /// <summary>
        /// Inicia la Sessión... de forma Asincrona... 
        /// El resultado se notifica con el evento StatusUpdater
        /// </summary>
        /// <param name="user"></param>
        /// <param name="password"></param>
        public void Login(string user, string password)
        {
            string url;




            // Builds the POST body with the user and password trimmed and escaped. A null user or
            // password throws here before anything is sent.
            url = "user=" + Uri.EscapeDataString(user.Trim()) + "&password=" + Uri.EscapeDataString(password.Trim()) + "&NumeroSerie=" + this.SerialNumber.Trim();
            url = signUrl(url, user.Trim(), password.Trim(), this.SerialNumber);
            webservice.InvocarAsincrono(Acciones.post, "Login", url, null, ContentType.Any, null);

            // Stored after the request is queued. The offline fallback and the cache update rely
            // on these values.
            this.user = user;
            this.password = password;
        }


        /// <summary>
        /// Rebuilds a SESSION document locally and feeds it to ProcessLoginRequest. On a match the
        /// Token is empty, so that method sets logginOffLine instead of a token.
        /// </summary>
        private void LoginOffLine()
        {

            Dictionary<string, string> currentUsers = ReadUsersCache();
            string data = string.Empty;
            // A user never cached yields existUser false and the failure document below.
            bool existUser = currentUsers.TryGetValue(this.user, out data);
            if (existUser)
            {
                // Cache values have the form hash&salt, as written by UpdateUsersCache; the stored
                // password plus salt is hashed again and compared.
                string hash = data.Split('&')[0];
                string salt = data.Split('&')[1];
                string calculatedHash = Common.getHash(this.password + salt);
                existUser = (hash == calculatedHash);
            }
            string xml = string.Empty;
            if (existUser)
            {
                xml = "<SESSION Token=\"\" SessionActive=\"1\" ResultadoLogin=\"1\" />";
            }
            else
            {
                xml = "<SESSION Token=\"\" SessionActive=\"0\" ResultadoLogin=\"0\" Mensaje=\"Usuario o password incorrectos\" />";
            }

            XmlDocument login_result = new XmlDocument();
            login_result.LoadXml(xml);
            ProcessLoginRequest(login_result);

        }


        /// <summary>
        /// Returns an empty dictionary when the file cannot be read, for example before the first
        /// successful online login.
        /// </summary>
        private Dictionary<string, string> ReadUsersCache()
        {
            Dictionary<string, string> users = new Dictionary<string, string>();
            string data = string.Empty;

            try
            {
                usersCacheMutex.WaitOne();
                data = System.IO.File.ReadAllText(Common.fileUsersCache);
                usersCacheMutex.ReleaseMutex();
            }
            catch 
            {
                usersCacheMutex.ReleaseMutex();
                return users;
            }

            string key = "USERS_CACHE_KEY_PLACEHOLDER";
            string saltValue = "USERS_CACHE_IV_PLACEHOLDER";
            string hashName = "SHA1";
            int keySize = 256;

            // The decryption parameters must be exactly those used by Encrypt in UpdateUsersCache,
            // or the cache cannot be read back.
            string decryptedData = Common.Decrypt(data, key, saltValue, hashName, 5, "USERS_CACHE_IV16", keySize);



            // Layout: entries are separated by '#' and user from value by '$'. For example,
            // "ana$H1&S1#bob$H2&S2#" gives two entries, and the trailing '#' is dropped as an
            // empty entry.
            string[] elements = decryptedData.Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string item in elements)
            {
                string[] element = item.Split(new char[] { '$' }, StringSplitOptions.RemoveEmptyEntries);
                // Entries that do not split into exactly two parts are skipped.
                if (element.Length == 2)
                {
                    users.Add(element[0],element[1]);
                }
            }

            return users;
        }

        /// <summary>
        /// Called only after a successful online login. It stores a freshly salted hash of the
        /// current password and rewrites the whole file.
        /// </summary>
        private void UpdateUsersCache()
        {

            Dictionary<string, string> currentUsers = ReadUsersCache();
            string value;
            // A new GUID without hyphens gives a 32-character hex salt for each write, so the
            // stored hash changes on every login.
            string salt = System.Guid.NewGuid().ToString().Replace("-","");
            string data = Common.getHash(this.password + salt ) + "&" + salt;
            // Replacing an existing key keeps one record per user, so the latest online password
            // wins.
            if (currentUsers.TryGetValue(this.user, out value))
            {
                currentUsers[this.user] = data;
            }
            else
            {
                currentUsers.Add(this.user, data);
            }


            string stringData = string.Empty;
            foreach (var item in currentUsers)
            {
                // Writes the same user$value# layout that ReadUsersCache splits.
                stringData = stringData + item.Key + "$" + item.Value + "#";
            }

            string key = "USERS_CACHE_KEY_PLACEHOLDER";
            string saltValue = "USERS_CACHE_IV_PLACEHOLDER";
            string hashName = "SHA1";
            int keySize = 256;
            stringData = Common.Encrypt(stringData, key, saltValue, hashName, 5, "USERS_CACHE_IV16", keySize);


            try
            {
                usersCacheMutex.WaitOne();
                // Creates the folder first, so the first write succeeds on a new machine; write
                // errors are swallowed.
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(Common.fileUsersCache));
                System.IO.File.WriteAllText(Common.fileUsersCache, stringData);
                usersCacheMutex.ReleaseMutex();
            }
            catch 
            {
                usersCacheMutex.ReleaseMutex();
            }
            


        }



        /// <summary>
        /// Finlaiza la sessión actual...
        /// </summary>
        public void Logout()
        {
            // The token is not cleared here; it changes only when the server's reply is processed
            // by ProcessLoginRequest.
            string url;
            string timeStamp = DateTime.Now.ToString();
            string signature = Common.getSignature(token.Trim() + timeStamp);
            url = "token=" + token.Trim() + "&timeStamp=" + timeStamp + "&signature=" + signature;
            webservice.InvocarAsincrono(Acciones.delete, "Login", url, null, ContentType.Any, null);
        }


        protected virtual void OnLoseSession(EventArgs e)
        {
            // Copies the delegate first, so a handler removed on another thread between the check
            // and the call does not cause a null call.
            EventHandler<EventArgs> handler = LoseSession;
            if (handler != null)
                handler(this, e);
        }

        #region delegados para procesar peticiones...

        /// <summary>
        /// Checks run in a fixed order: PasswordReset "1" returns early; otherwise a present
        /// ResultadoLogin is treated as a login result, then SessionActive "0" as a lost session,
        /// and anything else as a valid session.
        /// </summary>
        private void ProcessLoginRequest(XmlDocument login_result)
        {
            this.xml_session = login_result;

            //Obtenemos los atributos...
            string tk = login_result.DocumentElement.GetAttribute("Token");
            string activa = login_result.DocumentElement.GetAttribute("SessionActive");
            string loging = login_result.DocumentElement.GetAttribute("ResultadoLogin");
            string reset = login_result.DocumentElement.GetAttribute("PasswordReset");
            if (reset == "1")
            {
                if (StatusUpdater != null)
                    StatusUpdater(this, EventType.PasswordReset, string.Empty);
                return;
            }
            if (string.IsNullOrEmpty(loging) == false)
            {
                // Clears the previous state first, so a failed login leaves the session logged
                // out.
                this.token = string.Empty;
                this.logginOffLine = false;

                if (loging == "1")
                {
                    if (!string.IsNullOrEmpty(tk))
                    {
                        this.logginOffLine = false;
                        token = tk;
                        // The cache is refreshed only on an online success, so an offline login
                        // accepts the password from the last online login.
                        this.UpdateUsersCache();
                    }
                    else
                    {
                        // A successful result without a token is treated as an offline login;
                        // LoginOffLine produces exactly this case.
                        this.logginOffLine = true;
                    }
                }
                if (StatusUpdater != null)
                {

                    string info = string.Empty;
                    // Mensaje is passed only when there is no token, which covers failed logins
                    // and offline successes.
                    if (string.IsNullOrEmpty(token))
                        info = login_result.DocumentElement.GetAttribute("Mensaje");

                    this.StatusUpdater(this, EventType.Loging, info);
                }

            }
            else if (activa == "0")
            {
                // An inactive session clears the token but does not change logginOffLine.
                this.token = string.Empty;
                if (StatusUpdater != null)
                {
                    string info = login_result.DocumentElement.GetAttribute("Mensaje");
                    this.StatusUpdater(this, EventType.Loging, info);
                }

            }
            else
            {
                // For example, checkSession on a still-active token reaches this branch and raises
                // EventType.Session.
                if (StatusUpdater != null)
                    StatusUpdater(this, EventType.Session, string.Empty);
            }


        }


        /// <summary>
        /// Maneja el evento del cambio de progreso de la asiónima
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ww_OnCambioPeticion(object sender, ArgumentoProgresoPeticionWebService e)
        {
            string info = string.Empty;
            try
            {
                // Only finished, fully done replies are parsed; intermediate progress states are
                // ignored, and Error is handled in the else branch.
                if (e.Estado == EstadoPeticion.Finalizada && e.IsAllDone)
                {

                    // Rewinds so reading starts at the first byte wherever writing left the
                    // position.
                    e.Resultado.Seek(0, System.IO.SeekOrigin.Begin);
                    StreamReader sr = new StreamReader(e.Resultado);

                    info = sr.ReadToEnd().Trim();

                    XmlDocument xml = new XmlDocument();


                    xml.LoadXml(info);

                    // Dispatches on the root element; any root other than SESSION is passed on raw
                    // as Desconocido.
                    switch (xml.DocumentElement.Name)
                    {
                        case "SESSION":
                            ProcessLoginRequest(xml);
                            break;

                        default:
                            if (StatusUpdater != null)
                                StatusUpdater(this, EventType.Desconocido, xml.InnerXml);
                            break;

                    }


                }
                else
                {
                    if (e.Estado == EstadoPeticion.Error)
                    {
                        // If the host resolves, or no user has been stored by Login, the error is
                        // reported; otherwise the offline cache check runs.
                        if (ComputerIsConnected() || this.user == null)
                        {
                            StatusUpdater(this, EventType.Desconocido, e.ErrorInf.Message);
                        }
                        else {
                            //aqui debemos leer de la cache el file....
                            //verificar el hash login y password si coinciden
                            //notificar al login con el xml login
                            LoginOffLine();
                        }
                        
                    }
                }

            }
            catch (Exception err)
            {
                // A Source of "System.Xml" marks a reply body that is not valid XML; text
                // containing "Session Expired" also drops the token.
                if (err.Source == "System.Xml")
                {
                    if (info.Contains("Session Expired"))
                    {
                        this.token = string.Empty;
                    }
                    if (StatusUpdater != null)
                        StatusUpdater(this, EventType.Desconocido, info);
                }
                else if (StatusUpdater != null)
                    StatusUpdater(this, EventType.Desconocido, err.Message);
            }
        }

        #endregion

        /// <summary>
        /// Tests connectivity only by resolving the site's host name through DNS: it returns true
        /// on success and false on any exception.
        /// </summary>
        private bool ComputerIsConnected()
        {
            try
            {
                Dns.GetHostEntry(new Uri(Common.Site).Host);
                return true;
            }
            catch
            {
                return false;
            }
        }
 

    }
}
