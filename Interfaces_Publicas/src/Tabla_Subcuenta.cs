/*
 * Builds an empty DataTable whose columns mirror the table named by
 * Enumerados.NOMBRE_TABLA_SUBCUENTA in a fresh SubcuentasDS dataset.
 */
using System.Data;
using Interfaces_Publicas.DataSets;

namespace Interfaces_Publicas
{
    public class Tabla_Subcuenta: DataTable
    {
        private SubcuentasDS _datasetSubcuentas = new SubcuentasDS();

        public Tabla_Subcuenta()
        {
            foreach (DataColumn item in _datasetSubcuentas.Tables[Enumerados.NOMBRE_TABLA_SUBCUENTA].Columns)
            {
                // Each added column keeps just name, type and expression, so other column
                // settings, keys and rows are not carried over.
                this.Columns.Add(item.ColumnName, item.DataType, item.Expression);
            }
        }
    }
}
