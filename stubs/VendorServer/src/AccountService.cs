// STAND-IN for the vendor's account web service (sign-in and credit balance), which cannot be had
// here. Sign-in is a plain stand-in: the users given at start, a new token per login that
// "Login/?token=" checks and a delete ends. The balance answers unpaid (0, no movements) unless a
// test's own call sets it. The price list is the data file precios.xml beside this program.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace VendorServer
{
    public class AccountService
    {
        private readonly IDictionary<string, string> users;
        private readonly ConcurrentDictionary<string, string> tokens = new ConcurrentDictionary<string, string>();
        private readonly ConcurrentDictionary<string, decimal> balances = new ConcurrentDictionary<string, decimal>();
        private readonly ConcurrentDictionary<string, XElement[]> movements = new ConcurrentDictionary<string, XElement[]>();

        /// <param name="users">user name to password</param>
        public AccountService(IDictionary<string, string> users)
        {
            this.users = users;
        }

        /// <summary>
        /// For tests only: gives a user a balance and movements (each a description and an amount).
        /// </summary>
        public void SetBalance(string user, decimal balance, params KeyValuePair<string, decimal>[] userMovements)
        {
            balances[user] = balance;
            movements[user] = userMovements.Select(m => new XElement("OPERACION", new XElement("CONCEPTO", m.Key), new XElement("IMPORTE", m.Value))).ToArray();
        }

        /// <summary>
        /// The answer to one request of a resource of the service, or null where the resource is not
        /// one of its own.
        /// </summary>
        public string Answer(string method, string resource, NameValueCollection form)
        {
            string user;
            switch (resource)
            {
                case "Login":
                    if (method == "POST") return Login(form["user"], form["password"]);
                    if (method == "HEAD") return string.Empty;
                    if (method == "DELETE") tokens.TryRemove(form["token"] ?? string.Empty, out user);
                    if (!tokens.ContainsKey(form["token"] ?? string.Empty)) return Session(null, "0", null, "Session Expired");
                    return Session(form["token"], "1", null, null);
                case "Saldo":
                    if (!tokens.TryGetValue(form["token"] ?? string.Empty, out user)) return "Session Expired";
                    return new XElement("SALDOS", new XAttribute("Operacion", "Saldo"), new XAttribute("Resultado", "1"),
                        new XAttribute("SaldoActual", balances.TryGetValue(user, out decimal balance) ? balance : 0)).ToString();
                case "Operaciones":
                    if (!tokens.TryGetValue(form["token"] ?? string.Empty, out user)) return "Session Expired";
                    return new XElement("OPERACIONES", movements.TryGetValue(user, out XElement[] list) ? list : new XElement[0]).ToString();
                case "precios.xml":
                    return File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(AccountService).Assembly.Location), "precios.xml"));
                default:
                    return null;
            }
        }

        private string Login(string user, string password)
        {
            if (user == null || !users.TryGetValue(user, out string expected) || expected != password)
                return Session(string.Empty, "0", "0", "Usuario o password incorrectos");
            string token = Guid.NewGuid().ToString("N");
            tokens[token] = user;
            return Session(token, "1", "1", null);
        }

        private static string Session(string token, string active, string result, string message)
        {
            return new XElement("SESSION", new XAttribute("Token", token ?? string.Empty), new XAttribute("SessionActive", active),
                result == null ? null : new XAttribute("ResultadoLogin", result),
                message == null ? null : new XAttribute("Mensaje", message)).ToString();
        }
    }
}
