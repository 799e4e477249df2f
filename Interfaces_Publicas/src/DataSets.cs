/*
 * Two DataSets that each create one table in their constructor, named by a constant from
 * Enumerados and given a fixed set of typed columns; callers find the table under that name.
 */
using System.Data;

namespace Interfaces_Publicas.DataSets
{
    public class EmpresasDS : DataSet
    {
        public EmpresasDS()
        {
            // AnoEjer and idEjercicio are int; the other five columns are string.
            DataTable tabla = Tables.Add(Enumerados.NOMBRE_TABLA_EMPRESA);
            tabla.Columns.Add("Ruta", typeof(string));
            tabla.Columns.Add("Servidor", typeof(string));
            tabla.Columns.Add("Codigo", typeof(string));
            tabla.Columns.Add("Nombre", typeof(string));
            tabla.Columns.Add("AnoEjer", typeof(int));
            tabla.Columns.Add("Aplicacion", typeof(string));
            tabla.Columns.Add("idEjercicio", typeof(int));
        }
    }

    public class SubcuentasDS : DataSet
    {
        public SubcuentasDS()
        {
            DataTable tabla = Tables.Add(Enumerados.NOMBRE_TABLA_SUBCUENTA);
            tabla.Columns.Add("IDSUBCTA", typeof(int));
            tabla.Columns.Add("IDEJERCICIO", typeof(int));
            // Fifteen string columns go in array order between IDEJERCICIO and IDESTADOREGISTRO,
            // so column positions follow this list.
            foreach (string columna in new string[] { "CODIGO", "TITULO", "NIF", "NOMBRE", "DIRECCION_1", "DIRECCION_2", "POBLACION",
                "PROVINCIA", "CODPOSTAL", "PAIS", "TELEFONO_1", "TELEFONO_2", "FAX", "WWW", "EMAIL" })
            {
                tabla.Columns.Add(columna, typeof(string));
            }
            tabla.Columns.Add("IDESTADOREGISTRO", typeof(int));
        }
    }
}
