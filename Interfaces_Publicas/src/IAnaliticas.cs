/*
 * Contract for reading master and detail analytic tables, each from one set of connection
 * parameters.
 */
namespace Interfaces_Publicas
{
    public interface IAnaliticas
    {
        Tabla_Analiticas_Master ObtenerAnaliticas_Master(Estructuras.ParametrosConexion parametrosConexion);
        Tabla_Analiticas_Detail ObtenerAnaliticas_Detail(Estructuras.ParametrosConexion parametrosConexion);
    }
}
