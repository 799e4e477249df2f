/*
 * Holds the row-state enum and the delegates that report a DataRow change or a log message.
 */
using System.Data;

namespace Interfaces_Publicas
{
    public enum estadosRegistro { swc = 1, Add, Upd, Del, definitivo = 2, pendiente = 5 };
    public delegate void actualizar(object sender, DataRow fila, estadosRegistro estado);
    public delegate void ActualizarLOG(string men);
}
