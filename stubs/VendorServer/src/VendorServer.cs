// STAND-IN: a small HTTP program standing in for the vendor's servers (its update server and its
// account web service), which cannot be had here.
// It listens on 127.0.0.1 at the port given at start and hands each request to the service that
// answers its resource.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace VendorServer
{
    public class VendorServer
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly UpdateServer updates;
        public readonly AccountService Accounts;

        /// <summary>
        /// VendorServer.exe &lt;port&gt; &lt;installers folder&gt; [user:password ...]: serves until the
        /// process ends.
        /// </summary>
        public static void Main(string[] args)
        {
            new VendorServer(int.Parse(args[0]), args[1], args.Skip(2).Select(u => u.Split(new[] { ':' }, 2)).ToDictionary(u => u[0], u => u[1]));
            Console.WriteLine("Stand-in vendor server listening on http://127.0.0.1:" + args[0] + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        public VendorServer(int port, string installersFolder, IDictionary<string, string> users)
        {
            Accounts = new AccountService(users);
            updates = new UpdateServer(installersFolder, "http://127.0.0.1:" + port + "/descargas/");
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                new Thread(() => Answer(context)) { IsBackground = true }.Start();
            }
        }

        private void Answer(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                string resource = context.Request.Url.AbsolutePath.Trim('/');
                NameValueCollection form = context.Request.QueryString;
                if (context.Request.HasEntityBody)
                    using (StreamReader body = new StreamReader(context.Request.InputStream)) form = HttpUtility.ParseQueryString(body.ReadToEnd());

                string account = Accounts.Answer(context.Request.HttpMethod, resource, form);
                if (account != null) Send(response, "text/xml", Encoding.UTF8.GetBytes(account));
                else if (resource == "checkversion") Send(response, "text/xml", Encoding.UTF8.GetBytes(updates.CheckVersion(form["producto"], form["version"])));
                else if (resource.StartsWith("descargas/")) Send(response, "application/octet-stream", updates.Installer(resource.Substring("descargas/".Length)));
                else response.StatusCode = 404;
            }
            catch (FileNotFoundException)
            {
                response.StatusCode = 404;
            }
            response.Close();
        }

        private static void Send(HttpListenerResponse response, string contentType, byte[] body)
        {
            response.ContentType = contentType;
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
        }
    }
}
