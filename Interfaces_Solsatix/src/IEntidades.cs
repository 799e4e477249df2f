/*
 * Contract to read entidades into a DataTable and write them back per idEjercicio.
 */
using System.Data;
using Interfaces_Publicas;

namespace Interfaces_Solsatix
{
    public interface IEntidades
    {
        #region Entidades

        DataTable getEntidades(Estructuras.ParametrosConexion connectionParameters, int idEjercicio);
        /// <summary>
        /// The write takes subcuenta tables alongside the entidades table and returns bool.
        /// </summary>
        bool setEntidades(DataTable tableEntidades, DataTable tableSubctaEntidades, DataTable tableSubcta, Estructuras.ParametrosConexion connectionParameters, int idEjercicio);

        #endregion
    }
}
