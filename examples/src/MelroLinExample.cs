/*
 * Carries accounting data both ways between an external database and a local one. The plug-in
 * writes exercise 1's validation data into a memory stream, and setAccountingData loads it
 * locally. Two accounts, an entity and an entry are then recorded locally. Each local export
 * helper writes XML that Export reads back into a DataTable. Those tables go through the plug-in's
 * setEntidades, setSubcuentas and setAsientos in that order, and both databases are printed.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using ElraNia;
using Elredor.SolsatixBBDD;
using static Interfaces_Publicas.Estructuras;

namespace Examples
{
    /// <summary>
    /// plugin: the host's part between the external accounting program's plug-in and the local
    /// database. Its exercise 1 arrives locally; then a new supplier, its account and an invoice
    /// recorded locally go back through the plug-in.
    /// </summary>
    static class MelroLinExample
    {
        public static void Run(string[] args)
        {
            // The es-ES culture governs number and date parsing and formatting on this thread,
            // including the text that Print writes.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES");
            ParametrosConexion externa = Firebird.NewDatabase("MelroLin/schema.sql", "examples/data/externa.sql");
            ParametrosConexion local = Firebird.NewDatabase("Elredor.SolsatixBBDD/schema.sql");
            Melvoto_Synchro plugin = new Melvoto_Synchro();

            using (MemoryStream validacion = new MemoryStream())
            {
                Console.WriteLine("getValidationData: " + plugin.getValidationData(externa, 1, validacion));
                Console.WriteLine("setAccountingData: " + AccountingSynchronizer.setAccountingData("1", local, validacion));
            }
            // The local id of exercise "1", as a string, because the later calls take it as a
            // string.
            string idEjercicio = AccountingSynchronizer.getIdExecise("1", local).ToString();
            Print("local SUBCTA", Firebird.Query(local, "SELECT CODIGO, TITULO, NIF FROM SUBCTA ORDER BY CODIGO"));
            Print("local ENTIDAD", Firebird.Query(local, "SELECT NIF, NOMBRE, CODPOSTAL, POBLACION FROM ENTIDAD ORDER BY NIF"));

            // "WHERE 1 = 0" returns no rows but every column, giving empty tables shaped like the
            // local SUBCTA and ENTIDAD.
            DataTable nuevas = Firebird.Query(local, "SELECT * FROM SUBCTA WHERE 1 = 0"), entidades = Firebird.Query(local, "SELECT * FROM ENTIDAD WHERE 1 = 0");
            DataRow proveedor = nuevas.Rows.Add();
            // Chained assignment: NOMBRE receives the string first, and TITULO receives the same
            // value.
            proveedor["IDEJERCICIO"] = idEjercicio; proveedor["CODIGO"] = "4000000002"; proveedor["TITULO"] = proveedor["NOMBRE"] = "Transportes Sur SL";
            proveedor["NIF"] = "B87654329"; proveedor["POBLACION"] = "Sevilla"; proveedor["CODPOSTAL"] = "41001";
            DataRow servicios = nuevas.Rows.Add();
            servicios["IDEJERCICIO"] = idEjercicio; servicios["CODIGO"] = "6290000001"; servicios["TITULO"] = "Otros servicios"; servicios["NIF"] = "";
            foreach (DataRow cuenta in nuevas.Rows)
                AccountingSynchronizer.InsertBookAccount(local, cuenta, idEjercicio, AccountingSynchronizer.EstadoRegistro.added, ref entidades);
            AccountingSynchronizer.InsertEntity(local, entidades.Rows[0], idEjercicio, AccountingSynchronizer.EstadoRegistro.added);
            // Select() with no filter returns every row of nuevas as an array.
            AccountingSynchronizer.BookAccountEntityProcess(local, nuevas.Select(), idEjercicio);
            using (Stream asiento = File.OpenRead("examples/data/asiento.xml"))
            using (Stream metadatos = File.OpenRead("examples/data/metadatos.xml"))
                Console.WriteLine("InsertEntry: " + AccountingSynchronizer.InsertEntry(local, asiento, metadatos, idEjercicio, "factura-0001"));

            DataTable exportEntidades = Export(s => SolsatixBBDD_Helper.getEntitiesToExport(local, s, idEjercicio, string.Empty));
            DataTable exportEnlaces = Export(s => SolsatixBBDD_Helper.getEntities_BookAccountsToExport(local, s, idEjercicio, string.Empty));
            DataTable exportCuentas = Export(s => SolsatixBBDD_Helper.getBookAccountsToExport(local, s, idEjercicio, string.Empty));
            DataTable exportApuntes = Export(s => SolsatixBBDD_Helper.getEntriesToExport(local, s, idEjercicio, string.Empty));

            Console.WriteLine("setEntidades: " + plugin.setEntidades(exportEntidades, exportEnlaces, exportCuentas, externa, 1));
            // The accounts linked to an entity went with it; the rest go on their own.
            DataTable sinEntidad = exportCuentas.Clone();
            // Keeps only accounts with no link row. The code is quoted because it is a string,
            // e.g. CODIGOSUBCTA = '4000000002'; Clone copied the schema only, so ImportRow adds
            // rows of that schema.
            foreach (DataRow cuenta in exportCuentas.Rows)
                if (exportEnlaces.Select("CODIGOSUBCTA = '" + cuenta["CODIGO"] + "'").Length == 0) sinEntidad.ImportRow(cuenta);
            Console.WriteLine("setSubcuentas: " + plugin.setSubcuentas(sinEntidad, exportEnlaces, exportEntidades, externa, 1));
            // TERNIF and TERNOM are added as empty columns before the call; the final query reads
            // columns of the same names from APUNTES_TMP.
            exportApuntes.Columns.Add("TERNIF");
            exportApuntes.Columns.Add("TERNOM");
            Console.WriteLine("setAsientos: " + plugin.setAsientos(exportApuntes, externa, 1));

            Print("external SUBCTA", Firebird.Query(externa, "SELECT COD, TITULO, IDESTADOREGISTRO FROM SUBCTA ORDER BY IDSUBCTA"));
            Print("external ENTIDADES", Firebird.Query(externa, "SELECT NIF, NOMBRE, CODPOST, CIUDAD FROM ENTIDADES ORDER BY IDENT"));
            Print("external APUNTES_TMP", Firebird.Query(externa, "SELECT ASIEN, IDSUBCTA, CONCEPTO, EURODEBE, EUROHABER, IDCONTRA, FACTURA, IVA, BASEEURO, FECHA, TERNIF, TERNOM FROM APUNTES_TMP"));
        }

        /// <summary>
        /// Runs an export writer into a memory stream and rewinds to 0 so that ReadXml starts at
        /// the beginning. It returns the first table read, and Tables[0] throws if the XML yielded
        /// no table.
        /// </summary>
        private static DataTable Export(Func<Stream, bool> exportar)
        {
            DataSet leido = new DataSet();
            using (MemoryStream stream = new MemoryStream())
            {
                exportar(stream);
                stream.Position = 0;
                leido.ReadXml(stream);
            }
            return leido.Tables[0];
        }

        /// <summary>
        /// Writes one line per row with values joined by " | "; Convert.ToString turns DBNull into
        /// an empty string.
        /// </summary>
        private static void Print(string titulo, DataTable filas)
        {
            Console.WriteLine(titulo + ":");
            foreach (DataRow fila in filas.Rows)
                Console.WriteLine("  " + string.Join(" | ", fila.ItemArray.Select(v => Convert.ToString(v))));
        }
    }
}
