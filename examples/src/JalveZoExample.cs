using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading;
using Elredor.JalveZo;

namespace Examples
{
    /// <summary>
    /// cuenta &lt;port&gt;: starts the stand-in account service there (user demo, password secreto),
    /// logs in with a wrong and a right password, checks the session, reads the balance, the
    /// movements and the price list, prints the buy URL and logs out; then stops the stand-in (a
    /// login reports the error) and, with no network, logs in offline from the cache.
    /// </summary>
    static class JalveZoExample
    {
        private static readonly AutoResetEvent aviso = new AutoResetEvent(false);

        public static void Run(string[] args)
        {
            Common.Site = "http://127.0.0.1:" + args[0] + "/";
            VendorServer.VendorServer servidor = new VendorServer.VendorServer(int.Parse(args[0]), Path.GetTempPath(), new Dictionary<string, string> { { "demo", "secreto" } });

            Session session = NewSession();
            Step("login demo/mal", () => session.Login("demo", "mal"));
            Step("login demo/secreto", () => session.Login("demo", "secreto"));
            Console.WriteLine("token: " + session.token);
            Console.WriteLine("checkSession: " + session.checkSession());

            Saldo saldo = new Saldo(session);
            saldo.StatusUpdater += (sender, info) => { Console.WriteLine("  saldo: " + info); aviso.Set(); };
            saldo.UpdateSaldo(true);
            Console.WriteLine("balance (sync): " + saldo.saldoActual);
            Step("balance (async)", () => saldo.UpdateSaldo(false));
            Step("movements", saldo.UpdateMovements);
            Console.WriteLine("movements: " + (saldo.movementsList == null ? 0 : saldo.movementsList.Rows.Count));
            foreach (DataRow producto in saldo.GetProductsList().Rows)
                Console.WriteLine("price: " + producto["CODIGO"] + " " + producto["DESCRIPCION"] + " " + producto["PRECIO"]);
            Console.WriteLine("buy URL: " + saldo.getBuyURL(100));
            Step("logout", session.Logout);
            Console.WriteLine("checkSession after logout: " + session.checkSession());

            servidor.Stop();
            Console.WriteLine("stand-in stopped");
            Step("login demo/secreto (service down)", () => NewSession().Login("demo", "secreto"));
            Common.Site = "http://sin-red.invalid/";  // no network: the service's host is not found
            Step("offline login demo/secreto", () => NewSession().Login("demo", "secreto"));
            Step("offline login demo/otra", () => NewSession().Login("demo", "otra"));
        }

        private static Session NewSession()
        {
            Session session = new Session("SERIE-0001");
            session.StatusUpdater += (sender, tipo, info) => { Console.WriteLine("  session: " + tipo + " " + info + " (logged in: " + sender.isLogged + ")"); aviso.Set(); };
            return session;
        }

        /// <summary>Starts an asynchronous call and waits a few seconds for its answer.</summary>
        private static void Step(string titulo, Action llamada)
        {
            Console.WriteLine(titulo);
            aviso.Reset();
            llamada();
            if (!aviso.WaitOne(5000)) Console.WriteLine("  (no answer)");
        }
    }
}
