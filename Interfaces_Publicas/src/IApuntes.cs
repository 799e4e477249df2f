/*
 * Contract for reading entries into a Tabla_Apunte, from one connection or from a list of them,
 * with an optional conBorrados flag. It also covers counting entries, writing a table back, and
 * checking for or inserting a guard entry. Its three events let callers follow each row update
 * through the actualizar delegate and receive failures through ErrorActualizar.
 */
using System.Collections.Generic;
namespace Interfaces_Publicas
{
    public interface IApuntes
    {
        Tabla_Apunte ObtenerApuntes(Estructuras.ParametrosConexion parametrosConexion);
        Tabla_Apunte ObtenerApuntes(List<Estructuras.ParametrosConexion> listaParametrosConexion);
        Tabla_Apunte ObtenerApuntes(Estructuras.ParametrosConexion parametrosConexion, bool conBorrados);
        Tabla_Apunte ObtenerApuntes(List<Estructuras.ParametrosConexion> parametrosConexion, bool conBorrados);
        int numeroAsientos(Estructuras.ParametrosConexion parametrosConexion);
        bool ActualizarApuntes(Tabla_Apunte tablaApuntes, Estructuras.ParametrosConexion parametrosConexion);
        bool InsertarApunteGuarda(List<Estructuras.ParametrosConexion> listaParametrosConexion);
        bool ExisteApunteGuarda(List<Estructuras.ParametrosConexion> listaParametrosConexion);
        event actualizar ActualizandoRegistro;
        event actualizar RegistroActualizado;
        event ErrorActualizar ErrorActualizandoRegistro;
    }
}
