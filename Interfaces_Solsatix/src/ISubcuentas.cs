/*
 * Contract for subcuenta data per connection and idEjercicio: one write call plus reads of
 * subcuentas, subcuentas-entidades, contrapartidas, subcuentas-subcuentas and subcuentas-impuesto
 * rows, each as a DataTable.
 */
using System.Data;
using Interfaces_Publicas;

namespace Interfaces_Solsatix
{
    public interface ISubcuentas
    {
        #region Subcuentas

        DataTable getSubcuentas(Estructuras.ParametrosConexion connectionParameters, int idEjercicio);
        /// <summary>
        /// Parameter set mirrors setEntidades, with the subcuenta and entidades tables swapped in
        /// order.
        /// </summary>
        bool setSubcuentas(DataTable tableSubcuentas, DataTable tableSubctaEntidades, DataTable tableEntidades, Estructuras.ParametrosConexion connectionParameters, int idEjercicio);

        #endregion

        #region Subcuentas Entidades

        /// <summary>
        /// Only the subcuentas table has a write call here; every group below is read-only through
        /// this contract.
        /// </summary>
        DataTable getSubcuentasEntidades(Estructuras.ParametrosConexion connectionParameters, int idEjercicio);

        #endregion

        #region Contrapartidas

        DataTable getContrapartidas(Estructuras.ParametrosConexion connectionParameters, int idEjercicio);

        #endregion
        #region Subcuentas  -- --> Subcuentas

        DataTable getSubcuentasSubcuentas(Estructuras.ParametrosConexion connectionParameters, int idEjercicio);


        #endregion
        #region Subcuentas Impuestos

        DataTable getSubcuentasImpuesto(Estructuras.ParametrosConexion connectionParameters, int idEjercicio);

        #endregion
    }
}
