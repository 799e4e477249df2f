/*
 * Drives login, logout and balance reads of Session and Saldo against a local VendorServer that
 * knows two users. Those calls answer through events, so each goes through Answer, which resets a
 * shared AutoResetEvent, makes the call and waits for a handler to set it. The login handler
 * stores the last event type and text in fields that the tests then check. Common.Site is static,
 * and xUnit builds a new instance for each test, so the constructor points it back at this
 * instance's server after a test has changed it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Elredor.JalveZo;
using Xunit;

namespace Tests
{
    public class JalveZoTests : IDisposable
    {
        private readonly VendorServer.VendorServer server;
        /// <summary>
        /// Every event handler sets this and Answer resets it before each call, so a signal left
        /// over from an earlier event cannot satisfy the next wait.
        /// </summary>
        private readonly AutoResetEvent answered = new AutoResetEvent(false);
        private Session.EventType lastType;
        private string lastInfo;

        public JalveZoTests()
        {
            int port = UpdaterTests.FreePort();
            Common.Site = "http://127.0.0.1:" + port + "/";
            // The second user's password holds '&', '=' and '+', and the test expects it to log in
            // like the first.
            server = new VendorServer.VendorServer(port, Path.GetTempPath(), new Dictionary<string, string> { { "ana", "clave1" }, { "luis", "p&s=1+2" } });
        }

        public void Dispose()
        {
            server.Stop();
        }

        private Session LogIn(string user, string password)
        {
            Session session = new Session("SERIE");
            session.StatusUpdater += (sender, type, info) => { lastType = type; lastInfo = info; answered.Set(); };
            Answer(() => session.Login(user, password));
            return session;
        }

        /// <summary>Makes an asynchronous call and waits for its answer.</summary>
        private void Answer(Action call)
        {
            answered.Reset();
            call();
            // Fails the test after 30 seconds with no answer instead of hanging.
            Assert.True(answered.WaitOne(30000));
        }

        [Fact]
        public void LogsInOnlineAndThenOfflineOnlyWithTheSamePassword()
        {
            Session refused = LogIn("ana", "mala");
            Assert.Equal(Session.EventType.Loging, lastType);
            Assert.Equal("Usuario o password incorrectos", lastInfo);
            Assert.False(refused.isLogged);

            Session session = LogIn("ana", "clave1");
            Assert.Equal(Session.EventType.Loging, lastType);
            Assert.Equal(32, session.token.Length);
            Assert.True(session.checkSession());
            string cache = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "conf", "elredor.dat");
            // The login cache file must not hold the user name as plain text.
            Assert.DoesNotContain("ana", File.ReadAllText(cache));

            Assert.Equal(32, LogIn("luis", "p&s=1+2").token.Length);

            // With the service down but its host found, the error is reported: no offline login.
            server.Stop();
            Assert.False(LogIn("ana", "clave1").isLogged);
            Assert.Equal(Session.EventType.Desconocido, lastType);

            // With no network (the host is not found), the cache answers.
            Common.Site = "http://sin-red.invalid/";
            Session offline = LogIn("ana", "clave1");
            Assert.True(offline.logginOffLine);
            // The offline session checks the cached credentials: another password is refused with
            // the same text as online.
            Answer(() => offline.Login("ana", "clave2"));
            Assert.False(offline.isLogged);
            Assert.Equal("Usuario o password incorrectos", lastInfo);
        }

        [Fact]
        public void AnEndedSessionIsLostAndRefusesTheBalance()
        {
            Session session = LogIn("ana", "clave1");
            bool lost = false;
            session.LoseSession += (sender, e) => lost = true;

            Answer(session.Logout);
            Assert.Equal("Session Expired", lastInfo);
            Assert.False(session.checkSession());
            Assert.True(lost);
            // After logout, reading the balance throws instead of reporting through its event, and
            // resetting the password fails.
            Assert.Throws<Exception>(() => new Saldo(session).UpdateSaldo(false));
            Assert.False(session.ResetPassword(""));
        }

        [Fact]
        public void ReadsTheBalanceBothWaysTheMovementsAndThePriceList()
        {
            Session session = LogIn("ana", "clave1");
            Saldo saldo = new Saldo(session);
            saldo.StatusUpdater += (sender, info) => answered.Set();
            // This call is not waited for: the balance is asserted straight after it and is still
            // 0.
            saldo.UpdateSaldo(true);
            Assert.Equal(0m, saldo.saldoActual);

            // A balance of 250 with two movements, 300 in and 50 out. The movements come back in
            // the order given, so row 1 is Validacion.
            server.Accounts.SetBalance("ana", 250, new KeyValuePair<string, decimal>("Compra", 300), new KeyValuePair<string, decimal>("Validacion", -50));
            Answer(() => saldo.UpdateSaldo(false));
            Assert.Equal(250m, saldo.saldoActual);
            Answer(saldo.UpdateMovements);
            Assert.Equal(2, saldo.movementsList.Rows.Count);
            Assert.Equal("Validacion", saldo.movementsList.Rows[1]["CONCEPTO"]);
            // With no movements the reply holds no table: the caller is told all the same.
            server.Accounts.SetBalance("ana", 250);
            Answer(saldo.UpdateMovements);
            Assert.Equal(2, saldo.GetProductsList().Rows.Count);
            // The buy link carries the amount and the session's token as query parameters.
            Assert.Contains("movimientoSaldo=100&token=" + session.token, saldo.getBuyURL(100));
        }
    }
}
