/*
 * Checks that the file integrity hash table and the backup index survive being saved to a
 * temporary folder and opened into a new instance. It also checks that two table types expose
 * expected columns. Each round-trip test writes with one object and reads with another, so only
 * data that passed through the folder's files is compared.
 */
using System.IO;
using System.Linq;
using Interfaces_Publicas;
using Xunit;

namespace Tests
{
    public class UtilidadesPublicasTests
    {
        /// <summary>
        /// Gives each call its own empty directory with a random name under the system temp path,
        /// so tests never read each other's saved files.
        /// </summary>
        private static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void HashTableRoundTripsThroughItsFile()
        {
            string folder = NewFolder();
            UtilidadesPublicas.TablaIntegridadFicheros tabla = new UtilidadesPublicas.TablaIntegridadFicheros();
            tabla.addFichero(new UtilidadesPublicas.TablaIntegridadFicheros.HashFichero { Ruta = "a.fdb", Codigo = "AA" });
            tabla.addFichero(new UtilidadesPublicas.TablaIntegridadFicheros.HashFichero { Ruta = "b.fdb", Codigo = "BB" });
            Assert.True(tabla.guardar(folder, null));

            UtilidadesPublicas.TablaIntegridadFicheros leida = new UtilidadesPublicas.TablaIntegridadFicheros();
            // The table is saved with null and opened with an empty string as the second argument,
            // and both calls are expected to succeed.
            Assert.True(leida.abrir(folder, ""));

            Assert.Equal(2, leida.numeroFicheros());
            // RellenarDiccionario maps each Ruta to its Codigo, so the key b.fdb yields BB.
            Assert.Equal("BB", leida.RellenarDiccionario()["b.fdb"]);
            // A fresh empty folder holds no saved table, so abrir must return false rather than an
            // empty table.
            Assert.False(new UtilidadesPublicas.TablaIntegridadFicheros().abrir(NewFolder(), null));
        }

        [Fact]
        public void BackupIndexRoundTripsItsEntitiesAndType()
        {
            string folder = NewFolder();
            UtilidadesPublicas.TablaIndiceBackup indice = new UtilidadesPublicas.TablaIndiceBackup();
            indice.tipoBackup = UtilidadesPublicas.TablaIndiceBackup.TipoBackup.automatico;
            indice.version = "2.1";
            indice.addEntidad(new UtilidadesPublicas.TablaIndiceBackup.informacionEntidad { Codigo = "001", Nombre = "Uno", AnoEjer = 2026, idEjercicio = 3 });
            indice.addEntidad(new UtilidadesPublicas.TablaIndiceBackup.informacionEntidad { Codigo = "002", Nombre = "Dos", AnoEjer = 2025, idEjercicio = 4 });
            Assert.True(indice.guardar(folder, null));

            UtilidadesPublicas.TablaIndiceBackup leido = new UtilidadesPublicas.TablaIndiceBackup();
            Assert.True(leido.abrir(folder, null));

            Assert.Equal(UtilidadesPublicas.TablaIndiceBackup.TipoBackup.automatico, leido.tipoBackup);
            Assert.Equal("2.1", leido.version);
            Assert.Equal(2, leido.numeroEntidades());
            // The indexer is positional in insertion order, so index 1 is the second entity added,
            // with Dos, 2025 and 4.
            Assert.Equal("Dos", leido[1].Nombre);
            Assert.Equal(2025, leido[1].AnoEjer);
            Assert.Equal(4, leido[1].idEjercicio);
        }

        [Fact]
        public void CompanyAndSubaccountTablesTakeTheirDataSetsColumns()
        {
            // The column name is matched exactly, including its case.
            Assert.Contains("idEjercicio", new Tabla_Empresa().Columns.Cast<System.Data.DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(typeof(int), new Tabla_Subcuenta().Columns["IDESTADOREGISTRO"].DataType);
        }
    }
}
