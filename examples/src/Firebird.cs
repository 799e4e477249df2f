/*
 * Creates a fresh Firebird database file for the examples and reads query results from such files.
 * NewDatabase fills the connection parameters, creates the file through
 * FbConnection.CreateDatabase with UTF8 charset, then runs each script on a Neutral_BBDD
 * connection. Query opens its own connection on every call, and each connection is disposed by its
 * using block.
 */
using System;
using System.Data;
using System.IO;
using FirebirdSql.Data.FirebirdClient;
using static Interfaces_Publicas.Estructuras;

namespace Examples
{
    /// <summary>Creates a new Firebird database in the temporary folder from a schema script and any data scripts, as SYSDBA (ISC_USER, ISC_PASSWORD).</summary>
    public static class Firebird
    {
        public static ParametrosConexion NewDatabase(params string[] scripts)
        {
            ParametrosConexion conexion = new ParametrosConexion();
            conexion.servidor = "localhost";
            // The "N" format gives 32 hex digits without hyphens, so each call names a new file in
            // the temp folder.
            conexion.baseDatos = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".fdb");
            conexion.usuario = Environment.GetEnvironmentVariable("ISC_USER") ?? "SYSDBA";
            // Null when ISC_PASSWORD is not set.
            conexion.clave = Environment.GetEnvironmentVariable("ISC_PASSWORD");
            FbConnection.CreateDatabase(new FbConnectionStringBuilder { DataSource = conexion.servidor, Database = conexion.baseDatos, UserID = conexion.usuario, Password = conexion.clave, Charset = "UTF8" }.ToString());
            using (Neutral_BBDD.Neutral_BBDD bbdd = new Neutral_BBDD.Neutral_BBDD())
            {
                bbdd.connectDataBase(conexion);
                // Scripts run in the order given, so the schema must come before data. A missing
                // script path throws only after the database file already exists.
                foreach (string script in scripts) bbdd.ejecutaScript(File.ReadAllText(script));
            }
            return conexion;
        }

        /// <summary>The rows a query gives, on a connection of its own.</summary>
        public static DataTable Query(ParametrosConexion conexion, string sql)
        {
            DataTable filas = new DataTable();
            using (Neutral_BBDD.Neutral_BBDD bbdd = new Neutral_BBDD.Neutral_BBDD())
            {
                bbdd.connectDataBase(conexion);
                bbdd.consulta(sql, filas);
            }
            return filas;
        }
    }
}
