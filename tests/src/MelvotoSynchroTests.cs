/*
 * Tests the Melvoto_Synchro plugin reading from and writing to an external accounting database
 * that Repo builds afresh, from a schema and example data, for each test instance. Reads are
 * checked by the counts and values they return for exercise 1. Writes take DataTables of string
 * columns made by Table and Entries, and are checked by querying the database back through Query.
 * Several tests insert rows first, so the counts they assert hold only on the fresh database each
 * instance gets.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using ElraNia;
using MelroLin.Dataset;
using static Interfaces_Publicas.Estructuras;
using Xunit;

namespace Tests
{
    public class MelvotoSynchroTests
    {
        /// <summary>
        /// This is a field initializer, so every test gets its own newly built database and no test
        /// sees another's writes.
        /// </summary>
        private readonly ParametrosConexion externa = Repo.ExternalDatabase();
        private readonly Melvoto_Synchro plugin = new Melvoto_Synchro();

        public MelvotoSynchroTests()
        {
            // Fixes the thread culture to es-ES so that conversions of decimals and dates do not
            // depend on the machine running the tests.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES");
        }

        private DataTable Query(string sql)
        {
            return Examples.Firebird.Query(externa, sql);
        }

        [Fact]
        public void ReadsTheExercisesEntitiesSubaccountsLinksEntriesAndBankAccounts()
        {
            DataTable entidades = plugin.getEntidades(externa, 1);
            Assert.Equal(2, entidades.Rows.Count);
            Assert.Equal("48001", entidades.Select("NIF = 'B22222222'")[0]["CODPOSTAL"]);
            DataTable subcuentas = plugin.getSubcuentas(externa, 1);
            Assert.Equal(8, subcuentas.Rows.Count);
            Assert.Equal("Madrid", subcuentas.Select("CODIGO = '4300000001'")[0]["POBLACION"]);
            // Each VAT subaccount row names its surcharge account: 4720000021 points at
            // 4720000052.
            Assert.Equal("4720000052", subcuentas.Select("CODIGO = '4720000021'")[0]["CODIGO_RECEQUIV"]);
            Assert.Equal("B22222222", plugin.getSubcuentasEntidades(externa, 1).Select("CODIGOSUBCTA = '4000000001'")[0]["CODIGOENTIDAD"]);
            Assert.Equal(2, plugin.getContrapartidas(externa, 1).Rows.Count);
            Assert.Equal(4, plugin.getAsientos(externa, 1).Rows.Count);
            Assert.Equal(2, plugin.getCCC(externa, 1).Rows.Count);
            // Exercise 2 holds no data, and reading the companies is not supported.
            Assert.Empty(plugin.getEntidades(externa, 2).Rows);
            Assert.Throws<NotSupportedException>(() => plugin.getEmpresas());
        }

        [Fact]
        public void PairsSubaccountsFromTheSubEntriesAndTheSurcharges()
        {
            // An issued invoice (sub-entry 2) whose client withholds on a 473 account.
            using (Neutral_BBDD.Neutral_BBDD bbdd = new Neutral_BBDD.Neutral_BBDD())
            {
                // The new postings make a balanced entry: 100 + 21 on the credit side against 15 +
                // 106 on the debit side, 121 each.
                bbdd.connectDataBase(externa);
                bbdd.ejecutaScript("INSERT INTO SUBCTA (IDEJER, COD, TITULO) VALUES (1, '4730000000', 'HP retenciones');\n" +
                    "INSERT INTO APUNTES (IDEJER, ASIEN, IDSUBCTA, IDSUBASI, EURODEBE, EUROHABER) VALUES (1, '2', 8, 2, 0, 100);\n" +
                    "INSERT INTO APUNTES (IDEJER, ASIEN, IDSUBCTA, IDSUBASI, EURODEBE, EUROHABER) VALUES (1, '2', 4, 2, 0, 21);\n" +
                    "INSERT INTO APUNTES (IDEJER, ASIEN, IDSUBCTA, IDSUBASI, EURODEBE, EUROHABER) VALUES (1, '2', 9, 2, 15, 0);\n" +
                    "INSERT INTO APUNTES (IDEJER, ASIEN, IDSUBCTA, IDSUBASI, EURODEBE, EUROHABER) VALUES (1, '2', 1, 2, 106, 0);\n" +
                    "INSERT INTO SUBASIENTO (IDCSUBAS, IDTSUBAS, IDEJER, IDSUBCTAREF, IDAPUNTEREF) VALUES (1, 24, 1, 1, 8);");
            }
            DataTable pares = plugin.getSubcuentasSubcuentas(externa, 1);

            // ItemArray equality shows that each row holds exactly three codes. The row for
            // 4300000001 takes the new 473 account as its third code.
            Assert.Equal(3, pares.Rows.Count);
            Assert.Equal(new object[] { "4000000001", "6000000000", "4751000000" }, pares.Rows[0].ItemArray);
            Assert.Equal(new object[] { "4300000001", "7000000000", "4730000000" }, pares.Rows[1].ItemArray);
            Assert.Equal("4720000052", pares.Rows[2]["Subcta_Loc"]);
        }

        [Fact]
        public void ExpandsEach4751AccountOnceForEveryWithholdingRate()
        {
            DataTable impuestos = plugin.getSubcuentasImpuesto(externa, 1);

            // The 4751 account gives one row of its own plus one for each rate in taxesList. The
            // sixth of these rows, index 5, carries 9.5.
            Assert.Equal(1 + plugin.taxesList.Count, impuestos.Select("CODIGO = '4751000000'").Length);
            Assert.Equal(9.5m, Convert.ToDecimal(impuestos.Select("CODIGO = '4751000000'").Select(r => r["POR_IMPUESTO"]).ElementAt(5)));
            Assert.Equal("3", impuestos.Select("CODIGO = '4720000052'")[0]["TIPOIVA"].ToString());
            Assert.Equal(12, impuestos.Rows.Count);

            using (MemoryStream validacion = new MemoryStream())
            {
                // The validation data is a DataSet written as XML, holding SUBCTA_IMPUESTO with
                // the same 12 rows as the direct read, and ENTIDADES.
                Assert.True(plugin.getValidationData(externa, 1, validacion));
                validacion.Position = 0;
                DataSet leido = new DataSet();
                leido.ReadXml(validacion);
                Assert.Equal(12, leido.Tables["SUBCTA_IMPUESTO"].Rows.Count);
                Assert.Equal(2, leido.Tables["ENTIDADES"].Rows.Count);
            }
            // With no stream to write to, the call returns false rather than throwing.
            Assert.False(plugin.getValidationData(externa, 1, null));
        }

        /// <summary>
        /// Columns added by name alone are of type string, so every value reaches the plugin as
        /// text.
        /// </summary>
        private static DataTable Table(params string[] columnas)
        {
            DataTable tabla = new DataTable();
            foreach (string columna in columnas) tabla.Columns.Add(columna);
            return tabla;
        }

        [Fact]
        public void WritesNewEntitiesWithTheirSubaccountAndRefusesAKnownNif()
        {
            DataTable entidades = Table("NIF", "NOMBRE", "DIRECCION_1", "CODPOSTAL", "POBLACION", "PROVINCIA", "TELEFONO_1", "EMAIL", "IDESTADOREGISTRO");
            // The first row is in state 2 and the second in state 1, and only the first is
            // expected in the database afterwards.
            entidades.Rows.Add("B87654329", "Transportes Sur SL", "Avenida 3", "41001", "Sevilla", "Sevilla", "950", "sur@example.com", "2");
            entidades.Rows.Add("B55555555", "Borrador SL", "", "", "", "", "", "", "1");
            DataTable enlaces = Table("CODIGOSUBCTA", "CODIGOENTIDAD");
            enlaces.Rows.Add("4000000002", "B87654329");
            DataTable cuentas = Table("CODIGO", "TITULO", "IDESTADOREGISTRO");
            cuentas.Rows.Add("4000000002", "Transportes Sur SL", "2");

            Assert.True(plugin.setEntidades(entidades, enlaces, cuentas, externa, 1));
            // The stored row uses other column names than the input, with CODPOSTAL becoming
            // CODPOST, and it is linked to its subaccount through SUBCTA_ENTI.
            DataTable nueva = Query("SELECT E.NIF, E.CODPOST, E.IDESTADOREGISTRO, S.COD FROM ENTIDADES E JOIN SUBCTA_ENTI SE ON SE.IDENT = E.IDENT JOIN SUBCTA S ON S.IDSUBCTA = SE.IDSUBCTA WHERE E.NIF = 'B87654329'");
            Assert.Equal("4000000002", nueva.Rows[0]["COD"]);
            Assert.Equal("41001", nueva.Rows[0]["CODPOST"]);
            // The written entity is stored in state 5, not the 2 it came in with.
            Assert.Equal(5, nueva.Rows[0]["IDESTADOREGISTRO"]);
            Assert.Empty(Query("SELECT * FROM ENTIDADES WHERE NIF = 'B55555555'").Rows);

            // Once marked for writing again, the same NIF in the same exercise is refused, and the
            // database still holds a single row for it.
            entidades.Rows[0]["IDESTADOREGISTRO"] = "2";
            Assert.False(plugin.setEntidades(entidades, enlaces, cuentas, externa, 1));
            Assert.Single(Query("SELECT * FROM ENTIDADES WHERE NIF = 'B87654329'").Rows);
            // A null entity table is refused as well.
            Assert.False(plugin.setEntidades(null, enlaces, cuentas, externa, 1));

            // A party of the year before is new in this one.
            entidades.Rows[0]["IDESTADOREGISTRO"] = "2";
            // The same NIF is accepted for exercise 2, giving a row with IDEJER 2 beside the row
            // of exercise 1.
            Assert.True(plugin.setEntidades(entidades, enlaces, cuentas, externa, 2));
            Assert.Single(Query("SELECT * FROM ENTIDADES WHERE NIF = 'B87654329' AND IDEJER = 2").Rows);
        }

        [Fact]
        public void WritesSubaccountsWithTheirLinkedEntity()
        {
            DataTable cuentas = Table("CODIGO", "TITULO");
            cuentas.Rows.Add("4000000003", "Talleres Este SL");
            cuentas.Rows.Add("6290000001", "Otros servicios");
            cuentas.Rows.Add("4000000004", "Proveedor Norte SL");
            cuentas.Rows.Add("4000000005", "Sin NIF");
            DataTable enlaces = Table("CODIGOSUBCTA", "CODIGOENTIDAD");
            enlaces.Rows.Add("4000000003", "B44444444");
            enlaces.Rows.Add("4000000004", "B22222222");
            enlaces.Rows.Add("4000000005", "Sin NIF");
            DataTable entidades = Table("NIF", "NOMBRE", "DIRECCION_1", "CODPOSTAL", "POBLACION", "PROVINCIA", "TELEFONO_1", "EMAIL", "IDESTADOREGISTRO");
            entidades.Rows.Add("B44444444", "Talleres Este SL", "", "46001", "Valencia", "", "", "", "2");
            entidades.Rows.Add("B22222222", "Proveedor Norte SL", "", "48001", "Bilbao", "", "", "", "2");

            // A party already there is linked once more, not doubled; a code of no party links nothing.
            Assert.True(plugin.setSubcuentas(cuentas, enlaces, entidades, externa, 1));
            Assert.Single(Query("SELECT * FROM ENTIDADES WHERE NIF = 'B22222222'").Rows);
            Assert.Equal("B22222222", plugin.getSubcuentasEntidades(externa, 1).Select("CODIGOSUBCTA = '4000000004'")[0]["CODIGOENTIDAD"]);
            // All four subaccounts are written in state 2, including the one with no entity and
            // the one whose link names no entity row.
            Assert.Equal(4, Query("SELECT * FROM SUBCTA WHERE COD IN ('4000000003', '6290000001', '4000000004', '4000000005') AND IDESTADOREGISTRO = 2").Rows.Count);
            Assert.Equal("B44444444", plugin.getSubcuentasEntidades(externa, 1).Select("CODIGOSUBCTA = '4000000003'")[0]["CODIGOENTIDAD"]);
            // The call sets the input row of the entity it wrote to state 1.
            Assert.Equal("1", entidades.Rows[0]["IDESTADOREGISTRO"]);
        }

        /// <summary>
        /// Builds an input table for one document. Each line gives the entry number, subaccount,
        /// contra account, debit/credit flag and amount. Every line shares the document guid and
        /// fixed invoice fields, among them 21 % VAT on a base of 100.
        /// </summary>
        private static DataTable Entries(string guid, params string[][] lineas)
        {
            DataTable apuntes = Table("NUMASIENTO", "GUID_EFF2", "COD_SUBCTA", "COD_CONTRA", "TIPOBIEN", "TIPOOPERACION", "CONCEPTO", "DEBE_HABER", "IMPORTE",
                "NUMFACTURA", "PORCENTAJE_IVA", "PORCENTAJE_RECEQUIV", "BASEIMPONIBLE", "FECHA", "FECHA_EX", "INCL_347_349", "INCL_340", "TERNIF", "TERNOM");
            foreach (string[] linea in lineas)
                apuntes.Rows.Add(linea[0], guid, linea[1], linea[2], "1", "17", "Factura " + guid, linea[3], linea[4], "F-1", "21", "", "100", "2026-03-01", "", "1", "1", "", "");
            return apuntes;
        }

        [Fact]
        public void NumbersImportedEntriesAndReplacesARepeatedDocument()
        {
            // Entry A is the invoice total of 121, with its VAT line of 21 against 4000000001 (100
            // × 21 % = 21). Entry B is the base of 100.
            Assert.True(plugin.setAsientos(Entries("doc-1", new[] { "A", "4000000001", "", "1", "121" }, new[] { "A", "4720000021", "4000000001", "0", "21" }, new[] { "B", "6000000000", "", "0", "100" }), externa, 1));
            DataTable lineas = Query("SELECT ASIEN, IDSUBCTA, EURODEBE, EUROHABER, IDCONTRA, TERNIF, TERNOM, IDTBIEN, IDTOP FROM APUNTES_TMP ORDER BY EURODEBE");
            // Entries get numbers of their own: both lines of A become Q-1 and B becomes Q-2.
            Assert.Equal(new[] { "Q-1", "Q-1", "Q-2" }, lineas.Select("", "ASIEN").Select(r => r["ASIEN"].ToString()));
            // The line flagged 1 goes to the credit column.
            Assert.Equal(121m, lineas.Rows[0]["EUROHABER"]);
            // The VAT line takes its third party's NIF and name from the entity linked to its
            // contra account. Its goods and operation codes are stored as 3 and 18 for the 1 and
            // 17 given.
            DataRow iva = lineas.Select("IDCONTRA = 2")[0];
            Assert.Equal("B22222222", iva["TERNIF"]);
            Assert.Equal("Proveedor Norte SL", iva["TERNOM"]);
            Assert.Equal(3, iva["IDTBIEN"]);
            Assert.Equal(18, iva["IDTOP"]);

            // Imported again, its two entries keep two numbers, one of them an earlier one.
            Assert.True(plugin.setAsientos(Entries("doc-1", new[] { "A", "4000000001", "", "1", "242" }, new[] { "B", "6000000000", "", "0", "200" }), externa, 1));
            // APUNTES_TMP holds only two lines in all, so the three lines of the first import are
            // gone.
            string[] otraVez = Query("SELECT ASIEN FROM APUNTES_TMP ORDER BY EURODEBE").Select().Select(r => r["ASIEN"].ToString()).ToArray();
            Assert.Equal(2, otraVez.Length);
            Assert.NotEqual(otraVez[0], otraVez[1]);
            Assert.Contains(otraVez[0], new[] { "Q-1", "Q-2" });
            Assert.True(plugin.setAsientos(Entries("doc-2", new[] { "C", "4000000001", "", "1", "50" }), externa, 1));
            // doc-1 now holds two of Q-1 to Q-3, so one of those is free, yet doc-2 gets Q-4:
            // numbering does not fill the gap.
            Assert.Equal("Q-4", Query("SELECT ASIEN FROM APUNTES_TMP WHERE GUID_EDOC = 'doc-2'").Rows[0]["ASIEN"]);

            // A bad line, or no line, imports nothing and says so.
            DataTable mala = Entries("doc-3", new[] { "D", "4000000001", "", "1", "10" }, new[] { "D", "6000000000", "", "0", "10" });
            // One line with an unusable goods type makes the whole document fail, its valid line
            // included.
            mala.Rows[1]["TIPOBIEN"] = "x";
            Assert.False(plugin.setAsientos(mala, externa, 1));
            Assert.Empty(Query("SELECT * FROM APUNTES_TMP WHERE GUID_EDOC = 'doc-3'").Rows);
            // A document with no lines is refused.
            Assert.False(plugin.setAsientos(Entries("doc-4"), externa, 1));
        }

        [Fact]
        public void TheTypedDataSetFillsFromTheDatabaseAndRaisesRowEvents()
        {
            AccountingDataSet ds = new AccountingDataSet();
            using (Neutral_BBDD.Neutral_BBDD bbdd = new Neutral_BBDD.Neutral_BBDD())
            {
                bbdd.connectDataBase(externa);
                // Fills the typed tables straight from the database. Their typed properties
                // convert each column, and reading a null column through one throws, hence the
                // IsTPCNull check.
                bbdd.consulta("SELECT * FROM SUBCTA", ds.SUBCTA);
                bbdd.consulta("SELECT * FROM ENTIDADES", ds.ENTIDADES);
                bbdd.consulta("SELECT * FROM APUNTES", ds.APUNTES);
            }
            Assert.Equal(8, ds.SUBCTA.Count);
            Assert.Equal("4720000021", ds.SUBCTA[2].COD);
            Assert.Equal(21m, ds.SUBCTA[2].TPC);
            Assert.True(ds.SUBCTA[0].IsTPCNull());
            Assert.Equal("B22222222", ds.ENTIDADES[1].NIF);
            Assert.Equal(106m, ds.APUNTES[3].EUROHABER);
            Assert.Equal(new DateTime(2026, 2, 10), ds.APUNTES[0].FECHA);

            string cambiada = null;
            // The typed RowChanged event hands over the typed row, so the handler reads COD and
            // the action directly.
            ds.SUBCTA.SUBCTARowChanged += (sender, e) => cambiada = e.Row.COD + " " + e.Action;
            AccountingDataSet.SUBCTARow nueva = ds.SUBCTA.NewSUBCTARow();
            nueva.COD = "5720000001";
            ds.SUBCTA.AddSUBCTARow(nueva);
            Assert.Equal("5720000001 Add", cambiada);
            // SetCODNull stores DBNull, which IsCODNull then reports.
            nueva.SetCODNull();
            Assert.True(nueva.IsCODNull());
        }
    }
}
