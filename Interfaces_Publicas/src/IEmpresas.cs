/*
 * Contract for company operations: filling a Tabla_Empresa, marking it against a DataTable of
 * companies already imported, checking access to a company path, and refreshing or checking sync
 * state by UniqueIdEmpresa. It also covers an integrity check and the steps after an import, both
 * over a connection list.
 */
using System.Collections.Generic;
using System.Data;

namespace Interfaces_Publicas
{
    public interface IEmpresas
    {
        /// <summary>
        /// Fills the caller's table through ref and reports success separately.
        /// </summary>
        bool ObtenerEmpresas(Estructuras.ParametrosConexion parametrosConexion, ref Tabla_Empresa tablaEmpresa);
        bool PonerMarcaEmpresas(Tabla_Empresa empresasLeidasPluggins, DataTable empresasYaImportadasContaescan);
        bool ExisteAccesoAEmpresa(string rutaEmpresa);
        void actualizarCache(int UniqueIdEmpresa, Estructuras.ParametrosConexion parametrosConexion);
        bool necesitaSincronizarse(int UniqueIdEmpresa, Estructuras.ParametrosConexion parametrosConexion);
        string comprobarIntegridadDatos(List<Estructuras.ParametrosConexion> listaParametrosConexion, bool esPrimeraSincronizacion, int idEjer, string GUID_BBDD);
        void operacionesAlFinalizarImportacion(List<Estructuras.ParametrosConexion> listaParametrosConexion, bool esPrimeraSincronizacion, int idEjer, string GUID_BBDD);
    }
}
