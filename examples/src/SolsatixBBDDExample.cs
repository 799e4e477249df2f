/*
 * On a new local database, loads exercise "2026" from validacion.xml and looks up its local id. It
 * then builds one account row with contact columns and inserts it along with the entity row that
 * insertion leaves in entidades. It records an entry from asiento.xml and metadatos.xml as
 * "factura-0001". Finally, for entries, accounts and entities, it prints each export helper's
 * result and the XML it wrote.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using Elredor.SolsatixBBDD;
using static Interfaces_Publicas.Estructuras;

namespace Examples
{
    /// <summary>
    /// contabilidad: on a new local database, sets exercise 2026's accounts and entities from a
    /// validation file, records an invoice and prints what the export gives back.
    /// </summary>
    static class SolsatixBBDDExample
    {
        public static void Run(string[] args)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES");
            ParametrosConexion local = Firebird.NewDatabase("Elredor.SolsatixBBDD/schema.sql");

            using (Stream validacion = File.OpenRead("examples/data/validacion.xml"))
                Console.WriteLine("setAccountingData: " + AccountingSynchronizer.setAccountingData("2026", local, validacion));
            string idEjercicio = AccountingSynchronizer.getIdExecise("2026", local).ToString();
            Console.WriteLine("local exercise: " + idEjercicio);

            // Columns shared by both tables; nuevas then adds CODIGO and TITULO, and entidades
            // adds IDESTADOREGISTRO and ESTITULAR. Columns.Add(name) makes string columns.
            string[] contacto = { "IDEJERCICIO", "NIF", "NOMBRE", "DIRECCION_1", "DIRECCION_2", "POBLACION", "PROVINCIA", "CODPOSTAL", "PAIS", "TELEFONO_1", "TELEFONO_2", "FAX", "WWW", "EMAIL" };
            DataTable nuevas = new DataTable(), entidades = new DataTable();
            foreach (string columna in contacto) { nuevas.Columns.Add(columna); entidades.Columns.Add(columna); }
            nuevas.Columns.Add("CODIGO"); nuevas.Columns.Add("TITULO");
            entidades.Columns.Add("IDESTADOREGISTRO"); entidades.Columns.Add("ESTITULAR");
            // NewRow gives a row with the table's schema without adding it to nuevas; the row is
            // only handed to InsertBookAccount.
            DataRow cuenta = nuevas.NewRow();
            cuenta["IDEJERCICIO"] = idEjercicio; cuenta["CODIGO"] = "4000000002"; cuenta["TITULO"] = cuenta["NOMBRE"] = "Transportes Sur SL";
            cuenta["NIF"] = "B87654329"; cuenta["POBLACION"] = "Sevilla"; cuenta["CODPOSTAL"] = "41001";
            Console.WriteLine("InsertBookAccount (added): " + AccountingSynchronizer.InsertBookAccount(local, cuenta, idEjercicio, AccountingSynchronizer.EstadoRegistro.added, ref entidades));
            // Rows[0] needs InsertBookAccount to have added a row to entidades through ref.
            Console.WriteLine("InsertEntity (added): " + AccountingSynchronizer.InsertEntity(local, entidades.Rows[0], idEjercicio, AccountingSynchronizer.EstadoRegistro.added));

            using (Stream asiento = File.OpenRead("examples/data/asiento.xml"))
            using (Stream metadatos = File.OpenRead("examples/data/metadatos.xml"))
                Console.WriteLine("InsertEntry: " + AccountingSynchronizer.InsertEntry(local, asiento, metadatos, idEjercicio, "factura-0001"));

            Print("entries", s => SolsatixBBDD_Helper.getEntriesToExport(local, s, idEjercicio, string.Empty));
            Print("accounts", s => SolsatixBBDD_Helper.getBookAccountsToExport(local, s, idEjercicio, string.Empty));
            Print("entities", s => SolsatixBBDD_Helper.getEntitiesToExport(local, s, idEjercicio, string.Empty));
        }

        /// <summary>
        /// Prints the export's bool result, then the stream's bytes decoded as UTF-8; ToArray
        /// copies the whole content whatever the stream's Position.
        /// </summary>
        private static void Print(string titulo, Func<Stream, bool> exportar)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                Console.WriteLine(titulo + ": " + exportar(stream));
                Console.WriteLine(System.Text.Encoding.UTF8.GetString(stream.ToArray()));
            }
        }
    }
}
