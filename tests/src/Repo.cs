using System.IO;
using Examples;
using static Interfaces_Publicas.Estructuras;

namespace Tests
{
    /// <summary>Files of this repository, found upwards from the test assembly, and new databases made from its schemas.</summary>
    static class Repo
    {
        public static string File(string relative)
        {
            DirectoryInfo folder = new DirectoryInfo(Path.GetDirectoryName(typeof(Repo).Assembly.Location));
            while (!System.IO.File.Exists(Path.Combine(folder.FullName, "Elredor.sln"))) folder = folder.Parent;
            return Path.Combine(folder.FullName, relative);
        }

        public static ParametrosConexion LocalDatabase()
        {
            return Firebird.NewDatabase(File("Elredor.SolsatixBBDD/schema.sql"));
        }

        /// <summary>The external accounting program's database holding the example's small company (exercise 1).</summary>
        public static ParametrosConexion ExternalDatabase()
        {
            return Firebird.NewDatabase(File("MelroLin/schema.sql"), File("examples/data/externa.sql"));
        }
    }
}
