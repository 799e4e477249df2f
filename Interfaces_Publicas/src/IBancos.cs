/*
 * Contract returning a Tabla_Banco for the given connection parameters.
 */
namespace Interfaces_Publicas
{
    public interface IBancos
    {
        Tabla_Banco ObtenerBancos(Estructuras.ParametrosConexion parametrosConexion);
    }
}
