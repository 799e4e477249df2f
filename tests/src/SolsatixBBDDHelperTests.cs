/*
 * Tests the static export helpers of SolsatixBBDD_Helper on a fresh local database holding one
 * recorded invoice. Each export writes XML into a stream, which Export reads back as a table.
 * Setting a state is checked by exporting again afterwards, so the order of the steps matters.
 */
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml;
using Elredor.SolsatixBBDD;
using static Interfaces_Publicas.Estructuras;
using Xunit;

namespace Tests
{
    public class SolsatixBBDDHelperTests
    {
        private readonly ParametrosConexion local = Repo.LocalDatabase();
        private readonly string idEjercicio;

        public SolsatixBBDDHelperTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES");
            // Each fresh database gets an exercise and one recorded invoice, guid-1, which every
            // test reads.
            idEjercicio = AccountingSynchronizerTests.SetExercise(local);
            Assert.True(AccountingSynchronizerTests.RecordInvoice(local, idEjercicio, "guid-1"));
        }

        /// <summary>
        /// Runs an export into memory, rewinds the stream and reads the XML back. If the XML holds
        /// no table, an empty one stands in so that counts come out as 0.
        /// </summary>
        private static DataTable Export(System.Func<Stream, bool> exportar)
        {
            DataSet leido = new DataSet();
            using (MemoryStream stream = new MemoryStream())
            {
                Assert.True(exportar(stream));
                stream.Position = 0;
                leido.ReadXml(stream);
            }
            return leido.Tables.Count > 0 ? leido.Tables[0] : new DataTable();
        }

        [Fact]
        public void ExportsEntriesAccountsEntitiesAndLinksAndSetsTheirState()
        {
            Assert.Equal(3, Export(s => SolsatixBBDD_Helper.getEntriesToExport(local, s, idEjercicio, string.Empty)).Rows.Count);
            Assert.Equal(1, Export(s => SolsatixBBDD_Helper.getEntities_BookAccountsToExport(local, s, idEjercicio, string.Empty)).Rows.Count);
            // The last argument is an extra SQL condition and starts with AND.
            DataTable entidades = Export(s => SolsatixBBDD_Helper.getEntitiesToExport(local, s, idEjercicio, " AND NIF = 'B12345678'"));
            Assert.Equal(1, entidades.Rows.Count);
            Assert.Equal(0, Export(s => SolsatixBBDD_Helper.getBookAccountsToExport(local, s, idEjercicio, string.Empty)).Rows.Count);

            DataTable cuentas = Export(s => SolsatixBBDD_Helper.getEntriesToExport(local, s, idEjercicio, string.Empty));
            // The entries' account column is renamed to the name from which setBookAccountState
            // reads the code.
            cuentas.Columns["COD_SUBCTA"].ColumnName = "CODIGO";
            Assert.True(SolsatixBBDD_Helper.setBookAccountState(cuentas.Select(), local, idEjercicio, 2));
            // After their state is set to 2, the three accounts are listed for export, where none
            // were before.
            Assert.Equal(3, Export(s => SolsatixBBDD_Helper.getBookAccountsToExport(local, s, idEjercicio, string.Empty)).Rows.Count);
            Assert.True(SolsatixBBDD_Helper.setEntityState(entidades.Select(), local, idEjercicio, 2));
            Assert.Equal("2", Export(s => SolsatixBBDD_Helper.getEntitiesToExport(local, s, idEjercicio, " AND NIF = 'B12345678'")).Rows[0]["IDESTADOREGISTRO"]);

            Assert.False(SolsatixBBDD_Helper.getEntriesToExport(local, null, idEjercicio, string.Empty));
            // A null stream, or a filter naming an unknown column, makes the export return false.
            Assert.False(SolsatixBBDD_Helper.getEntitiesToExport(local, new MemoryStream(), idEjercicio, " AND NO_SUCH = 1"));
        }

        [Fact]
        public void DescribesARecordedEntryAndTellsEachPostingsType()
        {
            XmlDocument asiento = new XmlDocument();
            using (MemoryStream stream = new MemoryStream())
            {
                Assert.True(SolsatixBBDD_Helper.getEntries(local, "guid-1", stream));
                stream.Position = 0;
                asiento.Load(stream);
            }
            Assert.Equal("18", asiento.DocumentElement.GetAttribute("TIPOOPERACION"));

            XmlDocument apuntes = new XmlDocument();
            using (MemoryStream stream = new MemoryStream())
            {
                Assert.True(SolsatixBBDD_Helper.getEntryBookAccounts(local, "guid-1", stream));
                stream.Position = 0;
                apuntes.Load(stream);
            }
            XmlNodeList lista = apuntes.DocumentElement.ChildNodes;
            // The first posting is typed TOTAL; the others are told apart by their account.
            Assert.Equal("TOTAL", ((XmlElement)lista[0]).GetAttribute("TIPO"));
            Assert.Equal("IVA", ((XmlElement)apuntes.SelectSingleNode("//APUNTE[@COD_SUBCTA='4720000021']")).GetAttribute("TIPO"));
            Assert.Equal("BI", ((XmlElement)apuntes.SelectSingleNode("//APUNTE[@COD_SUBCTA='6000000000']")).GetAttribute("TIPO"));

            using (MemoryStream stream = new MemoryStream())
            {
                // An unknown guid still writes an entry, with operation type 17 instead of the
                // recorded 18.
                Assert.True(SolsatixBBDD_Helper.getEntries(local, "unknown", stream));
                stream.Position = 0;
                asiento.Load(stream);
            }
            Assert.Equal("17", asiento.DocumentElement.GetAttribute("TIPOOPERACION"));
            Assert.False(SolsatixBBDD_Helper.getEntryBookAccounts(local, "guid-1", null));
        }
    }
}
