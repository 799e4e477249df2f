/*
 * Builds an empty DataTable whose columns mirror the table named by
 * Enumerados.NOMBRE_TABLA_EMPRESA in a fresh EmpresasDS dataset.
 */
using System.Data;
using Interfaces_Publicas.DataSets;

namespace Interfaces_Publicas
{
    public class Tabla_Empresa: DataTable
    {
        private EmpresasDS _datasetEmpresa = new EmpresasDS();

        public Tabla_Empresa()
        {
            foreach (DataColumn item in _datasetEmpresa.Tables[Enumerados.NOMBRE_TABLA_EMPRESA].Columns)
            {
                // Only name, type and expression are copied; other column settings, keys and rows
                // stay behind.
                this.Columns.Add(item.ColumnName, item.DataType, item.Expression);
            }
        }
    }
}
