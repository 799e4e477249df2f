/*
 * Contract for reading asientos into a DataTable and writing a DataTable back, both scoped by
 * connection parameters and idEjercicio.
 */
using System.Data;
using Interfaces_Publicas;

namespace Interfaces_Solsatix
{
    public interface IAsientos
    {
        #region Asientos
        DataTable getAsientos(Estructuras.ParametrosConexion connectionParameters, int idEjercicio);
        bool setAsientos(DataTable tableAsientos, Estructuras.ParametrosConexion connectionParameters, int idEjercicio);
        #endregion
    }
}
