/*
 * Table-name constants that the DataSets create their tables under, and the type enum of statement
 * parameters.
 */
namespace Interfaces_Publicas
{
    public class Enumerados
    {
        public const string NOMBRE_TABLA_EMPRESA = "EMPRESA";
        public const string NOMBRE_TABLA_SUBCUENTA = "SUBCTA";

        public enum DbType
        {
            Integer, Numeric, Varchar, Date, Timestamp
        }
    }
}
