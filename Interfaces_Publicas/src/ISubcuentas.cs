/*
 * Contract for reading a Tabla_Subcuenta and writing it back, with the same row-progress and error
 * events as IApuntes.
 */
namespace Interfaces_Publicas
{
    public interface ISubcuentas
    {
        Tabla_Subcuenta ObtenerSubcuentas(Estructuras.ParametrosConexion parametrosConexion);
        bool ActualizarSubcuentas(Tabla_Subcuenta tablaSubcuentas, Estructuras.ParametrosConexion parametrosConexion);
        event actualizar ActualizandoRegistro;
        event actualizar RegistroActualizado;
        event ErrorActualizar ErrorActualizandoRegistro;
    }
}
