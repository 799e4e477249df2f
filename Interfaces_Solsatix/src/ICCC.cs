/*
 * Contract exposing one read-only call that returns CCC rows as a DataTable per idEjercicio.
 */
using System.Data;
using Interfaces_Publicas;

namespace Interfaces_Solsatix
{
    public interface ICCC
    {

        #region CCC

        DataTable getCCC(Estructuras.ParametrosConexion connectionParameters, int idEjercicio);

        #endregion
    }
}
