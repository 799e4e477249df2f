/*
 * Exercises AccountingSynchronizer against the local database that Repo.LocalDatabase describes,
 * and checks its effects with plain SQL through Query. Most tests start with SetExercise, which
 * loads examples/data/validacion.xml as exercise 2026 and returns its id. The invoice test then
 * posts examples/data/asiento.xml with metadatos.xml through RecordInvoice under a guid. Variants
 * of those files are built in memory by Edited, so no example file is changed. Expectations such
 * as an exercise id of 1 or an empty EJERCICIO table hold only when each test starts from an empty
 * database.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using Elredor.SolsatixBBDD;
using static Interfaces_Publicas.Estructuras;
using Xunit;

namespace Tests
{
    public class AccountingSynchronizerTests
    {
        private readonly ParametrosConexion local = Repo.LocalDatabase();

        public AccountingSynchronizerTests()
        {
            // xUnit builds a new instance for each test, so this runs before every test. Under
            // es-ES the decimal separator is the comma, which is how the edited 5,2 rate at the
            // end of the first test is written.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES");
        }

        /// <summary>
        /// A second call on the same database is expected to return the same id rather than make a
        /// new exercise. On an empty database the first call gives "1".
        /// </summary>
        internal static string SetExercise(ParametrosConexion local)
        {
            using (Stream validacion = File.OpenRead(Repo.File("examples/data/validacion.xml")))
                Assert.True(AccountingSynchronizer.setAccountingData("2026", local, validacion));
            return AccountingSynchronizer.getIdExecise("2026", local).ToString();
        }

        /// <summary>
        /// Both streams are disposed once InsertEntry returns. Recording the same guid twice is
        /// expected to leave a single ASIENTO row.
        /// </summary>
        internal static bool RecordInvoice(ParametrosConexion local, string idEjercicio, string guid)
        {
            using (Stream asiento = File.OpenRead(Repo.File("examples/data/asiento.xml")))
            using (Stream metadatos = File.OpenRead(Repo.File("examples/data/metadatos.xml")))
                return AccountingSynchronizer.InsertEntry(local, asiento, metadatos, idEjercicio, guid);
        }

        /// <summary>An example data file with one piece of text replaced.</summary>
        private static Stream Edited(string file, string text, string replacement)
        {
            // String.Replace changes every occurrence, and where the text is not found the stream
            // holds the file unchanged. A MemoryStream built on the bytes starts at position 0,
            // ready to read.
            return new MemoryStream(System.Text.Encoding.UTF8.GetBytes(File.ReadAllText(Repo.File(file)).Replace(text, replacement)));
        }

        private DataTable Query(string sql)
        {
            return Examples.Firebird.Query(local, sql);
        }

        [Fact]
        public void SetsGetsAndClearsAnExercisesAccountsEntitiesAndLinks()
        {
            string idEjercicio = SetExercise(local);
            Assert.Equal("1", idEjercicio);
            Assert.Equal(idEjercicio, SetExercise(local));
            Assert.Equal(1, Query("SELECT * FROM SUBCTA_ENTIDAD").Rows.Count);

            DataSet leido = new DataSet();
            using (MemoryStream stream = new MemoryStream())
            {
                Assert.True(AccountingSynchronizer.getAccountingData(idEjercicio, local, stream));
                // Writing leaves the stream at its end; without rewinding, ReadXml would start at
                // the end and find no XML.
                stream.Position = 0;
                leido.ReadXml(stream);
            }
            Assert.Equal(3, leido.Tables["SUBCTA"].Rows.Count);
            Assert.Equal(2, leido.Tables["ENTIDAD"].Rows.Count);
            Assert.Equal("1", leido.Tables["ENTIDAD"].Select("NIF = 'A87654321'")[0]["ESTITULAR"]);
            Assert.Equal("6000000000", leido.Tables["SUBCTA_SUBCTA"].Rows[0]["CODIGOSUBCTA_1"]);
            Assert.Equal("B12345678", leido.Tables["SUBCTA_ENTIDAD"].Rows[0]["CODIGOENTIDAD"]);
            Assert.Equal("21", leido.Tables["SUBCTAIMPUESTO"].Rows[0]["PORCENTAJE"]);

            // This entity is added outside the file before clearing. Clearing then empties SUBCTA
            // and the exercise's three link tables, while this entity is expected as the first row
            // still in ENTIDAD.
            AccountingSynchronizer.InsertEntityShort(local, Entity("B99999999", "Nueva SL"), idEjercicio, AccountingSynchronizer.EstadoRegistro.added);
            Assert.True(AccountingSynchronizer.clearAccountingData(idEjercicio, local));
            Assert.Equal(0, Query("SELECT * FROM SUBCTA").Rows.Count);
            Assert.Equal("B99999999", Query("SELECT NIF FROM ENTIDAD").Rows[0]["NIF"]);
            foreach (string enlaces in new[] { "SUBCTA_SUBCTA", "SUBCTAIMPUESTO", "SUBCTA_ENTIDAD" })
                Assert.Equal(0, Query("SELECT * FROM " + enlaces + " WHERE IDEJERCICIO = " + idEjercicio).Rows.Count);

            // A fractional rate, written as this culture writes it, finds its tax percentage.
            using (Stream validacion = Edited("examples/data/validacion.xml", "<TIPOIVA>1</TIPOIVA><POR_IMPUESTO>21<", "<TIPOIVA>3</TIPOIVA><POR_IMPUESTO>5,2<"))
                Assert.True(AccountingSynchronizer.setAccountingData("2026", local, validacion));
            // Only the edited file was loaded after the clear, so the rate reached through the
            // first link is the fractional one, read back as the decimal 5.2.
            Assert.Equal(5.2m, Query("SELECT P.PORCENTAJE FROM SUBCTAIMPUESTO S JOIN PORCENTAJETIPOIMPUESTO P ON S.IDPORCENTAJETI = P.IDPORCENTAJETI").Rows[0][0]);
        }

        [Fact]
        public void RefusesAMissingStreamOrANonNumericExercise()
        {
            // A null stream makes both calls return false rather than throw, and the non-numeric
            // year "dos mil" is refused too. None of these calls leaves an exercise row behind, an
            // exercise never stored gives id 0, and a non-numeric id makes getAccountingData fail
            // even with a stream.
            Assert.False(AccountingSynchronizer.setAccountingData("2026", local, null));
            Assert.False(AccountingSynchronizer.getAccountingData("2026", local, null));
            using (Stream validacion = File.OpenRead(Repo.File("examples/data/validacion.xml")))
                Assert.False(AccountingSynchronizer.setAccountingData("dos mil", local, validacion));
            Assert.Equal(0, Query("SELECT * FROM EJERCICIO").Rows.Count);
            Assert.Equal(0, AccountingSynchronizer.getIdExecise("2026", local));
            Assert.False(AccountingSynchronizer.getAccountingData("x", local, new MemoryStream()));
        }

        /// <summary>
        /// Builds a one-row table of string columns that carries the NIF and the name under two
        /// column names each, so code reading either pair finds the same values. Rows.Add returns
        /// the row it adds.
        /// </summary>
        private static DataRow Entity(string nif, string nombre)
        {
            DataTable tabla = new DataTable();
            foreach (string columna in new[] { "VATID", "COMPANYNAME", "NIF", "NOMBRE", "POBLACION", "IDTENT" }) tabla.Columns.Add(columna);
            return tabla.Rows.Add(nif, nombre, nif, nombre, "Vigo", "1");
        }

        [Fact]
        public void KeepsEntitiesAndSubaccountsUpToDate()
        {
            string idEjercicio = SetExercise(local);
            // The same NIF sent again as modified replaces the name in place. ENTIDAD keeps one
            // row for it, and that row's IDESTADOREGISTRO is expected to be 3.
            Assert.True(AccountingSynchronizer.InsertEntity(local, Entity("B11111111", "Uno SL"), idEjercicio, AccountingSynchronizer.EstadoRegistro.added));
            Assert.True(AccountingSynchronizer.InsertEntityShort(local, Entity("B11111111", "Uno Renombrada SL"), idEjercicio, AccountingSynchronizer.EstadoRegistro.modified));
            DataTable uno = Query("SELECT * FROM ENTIDAD WHERE NIF = 'B11111111'");
            Assert.Equal(1, uno.Rows.Count);
            Assert.Equal("Uno Renombrada SL", uno.Rows[0]["NOMBRE"]);
            Assert.Equal(3, uno.Rows[0]["IDESTADOREGISTRO"]);

            DataTable cambio = Query("SELECT * FROM ENTIDAD WHERE NIF = 'B12345678'");
            cambio.Rows[0]["POBLACION"] = "Getxo";
            Assert.True(AccountingSynchronizer.ModifyEntity(local, cambio.Rows[0]));
            Assert.Equal("Getxo", Query("SELECT POBLACION FROM ENTIDAD WHERE NIF = 'B12345678'").Rows[0]["POBLACION"]);

            // The file's subaccount 4000000001 is copied under the new code 4100000009. WHERE 1 =
            // 0 gives an ENTIDAD-shaped table with no rows, which InsertBookAccount fills through
            // ref with the entity B12345678 tied to the account.
            DataTable cuentas = Query("SELECT * FROM SUBCTA WHERE CODIGO = '4000000001'");
            cuentas.Rows[0]["CODIGO"] = "4100000009";
            DataTable entidades = Query("SELECT * FROM ENTIDAD WHERE 1 = 0");
            Assert.True(AccountingSynchronizer.InsertBookAccount(local, cuentas.Rows[0], idEjercicio, AccountingSynchronizer.EstadoRegistro.added, ref entidades));
            Assert.Equal("B12345678", entidades.Rows[0]["NIF"]);
            Assert.True(AccountingSynchronizer.BookAccountEntityProcess(local, new[] { cuentas.Rows[0] }, idEjercicio));
            Assert.True(AccountingSynchronizer.InsertBookAccountBookAccount(local, "6000000000", "4100000009", idEjercicio));
            // B12345678 now has two subaccount links, the file's and the new one, and
            // SUBCTA_SUBCTA has two rows once 6000000000 is linked to 4100000009.
            Assert.Equal(2, Query("SELECT * FROM SUBCTA_ENTIDAD WHERE CODIGOENTIDAD = 'B12345678'").Rows.Count);
            Assert.Equal(2, Query("SELECT * FROM SUBCTA_SUBCTA").Rows.Count);

            // DeleteEntity works on a connected Neutral_BBDD, which the using block disposes,
            // rather than on connection parameters. A non-numeric exercise id makes it return
            // false.
            using (Neutral_BBDD.Neutral_BBDD bbdd = new Neutral_BBDD.Neutral_BBDD())
            {
                bbdd.connectDataBase(local);
                Assert.True(AccountingSynchronizer.DeleteEntity("B11111111", idEjercicio, bbdd));
                Assert.False(AccountingSynchronizer.DeleteEntity("B11111111", "uno", bbdd));
            }
            Assert.Equal(0, Query("SELECT * FROM ENTIDAD WHERE NIF = 'B11111111'").Rows.Count);
            Assert.Equal(0, AccountingSynchronizer.getIdExecise("1999", local));
        }

        [Fact]
        public void RecordsAnInvoiceOnceAndDeletesItsEntry()
        {
            string idEjercicio = SetExercise(local);
            Assert.True(RecordInvoice(local, idEjercicio, "guid-1"));
            Assert.True(RecordInvoice(local, idEjercicio, "guid-1"));
            Assert.Equal(1, Query("SELECT * FROM ASIENTO").Rows.Count);
            // Postings come back in insertion order, and the LEFT JOIN keeps postings that have no
            // group. The first posting's 121 is the 100 base plus 21 at the 21 percent rate the
            // exercise file loads. The second carries that 21 with 4000000001 as the counter
            // account, and the third holds the 100 base.
            DataTable apuntes = Query("SELECT AP.COD_SUBCTA, AP.IMPORTE, AP.DEBE_HABER, AP.COD_CONTRA, GB.BASEIMPONIBLE FROM APUNTE AP LEFT JOIN GRUPO_BI GB ON AP.IDGRUPOBI = GB.IDGRUPOBI ORDER BY AP.IDAPUNTE");
            Assert.Equal(3, apuntes.Rows.Count);
            Assert.Equal(121m, apuntes.Rows[0]["IMPORTE"]);
            Assert.Equal(1, apuntes.Rows[0]["DEBE_HABER"]);
            Assert.Equal("4000000001", apuntes.Rows[1]["COD_CONTRA"]);
            Assert.Equal(21m, apuntes.Rows[1]["IMPORTE"]);
            Assert.Equal(100m, apuntes.Rows[2]["BASEIMPONIBLE"]);
            Assert.Equal(1, Query("SELECT * FROM GRUPO_BI").Rows.Count);

            // Deleting by guid removes the entry's postings and its base group, and an unknown
            // guid returns false.
            Assert.False(AccountingSynchronizer.DeleteEntry(local, "no-such-guid", idEjercicio));
            Assert.True(AccountingSynchronizer.DeleteEntry(local, "guid-1", idEjercicio));
            Assert.Equal(0, Query("SELECT * FROM APUNTE").Rows.Count);
            Assert.Equal(0, Query("SELECT * FROM GRUPO_BI").Rows.Count);

            Assert.True(RecordInvoice(local, idEjercicio, "guid-2"));
            string numero = Query("SELECT NUMASIENTO FROM ASIENTO").Rows[0]["NUMASIENTO"].ToString();
            // This overload finds the entry by its NUMASIENTO and takes the connection last;
            // afterwards no ASIENTO row is left.
            Assert.True(AccountingSynchronizer.DeleteEntry(numero, idEjercicio, local));
            Assert.Equal(0, Query("SELECT * FROM ASIENTO").Rows.Count);
            Assert.False(AccountingSynchronizer.InsertEntry(local, null, new MemoryStream(), idEjercicio, "guid-3"));

            // A 15% withholding gives its group's rate and a posting on its account.
            using (Stream asiento = Edited("examples/data/asiento.xml", "</InvoiceEntries>", "<SUBCUENTARETENCION><COD_SUBCTA>4751000000</COD_SUBCTA></SUBCUENTARETENCION></InvoiceEntries>"))
            using (Stream metadatos = Edited("examples/data/metadatos.xml", "</TaxesOutputs>", "</TaxesOutputs><TaxesWithheld><TAX><TaxRate>15</TaxRate><TaxAmount>15</TaxAmount></TAX></TaxesWithheld>"))
                Assert.True(AccountingSynchronizer.InsertEntry(local, asiento, metadatos, idEjercicio, "guid-4"));
            // The edits add the withholding subaccount 4751000000 to the entry and, to the
            // metadata, a withheld tax of 15 at 15 percent, which is 15 percent of the 100 base.
            // The group keeps the rate, and a posting on that subaccount carries the amount.
            Assert.Equal(15m, Query("SELECT PORCENTAJE_RETENCION FROM GRUPO_BI").Rows[0][0]);
            Assert.Equal(15m, Query("SELECT IMPORTE FROM APUNTE WHERE COD_SUBCTA = '4751000000'").Rows[0][0]);
        }
    }
}
