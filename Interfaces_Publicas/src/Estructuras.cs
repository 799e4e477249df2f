namespace Interfaces_Publicas
{
    public class Estructuras
    {
        /// <summary>
        /// Where and as whom a database is reached: the server, the database file on it, the user
        /// and the password.
        /// </summary>
        public struct ParametrosConexion
        {
            public string servidor;
            public string baseDatos;
            public string usuario;
            public string clave;
        }

        /// <summary>
        /// A statement parameter tied to the source column whose value it takes.
        /// </summary>
        public struct ParametroBBDD
        {
            public string nombreParametro;
            public Enumerados.DbType tipoDato;
            public int tamanyo;
            public string columnaFuente;
        }
    }
}
