using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using eDoc;

namespace Interfaces_Internas
{
    /// <summary>
    /// Engine-neutral database access; callers check the boolean results and read getLastError for
    /// the cause of a false.
    /// </summary>
    public interface INeutral_BBDD: IDisposable
    {
        bool connectDataBase(Interfaces_Publicas.Estructuras.ParametrosConexion parametrosConexion);

        /// <summary>
        /// Takes a list of connection parameter sets; an empty list gives the implementation
        /// nothing to connect with.
        /// </summary>
        bool connectDataBase(List<Interfaces_Publicas.Estructuras.ParametrosConexion> parametrosConexion);

        bool disconnectDataBase();

        /// <summary>
        /// Transactions span the calls made between start and commit or rollback on the same
        /// connection.
        /// </summary>
        bool startTransaction();

        bool commitTransaction();

        bool rollbackTransaction();

        bool consulta(string sqlQuery, DataTable dataResult);

        /// <summary>
        /// Variant that also names a bridging table for the query.
        /// </summary>
        bool consulta(string sqlQuery, string tabla_puente, DataTable dataResult);

        /// <summary>
        /// Parameters are passed positionally, in the order of the list.
        /// </summary>
        bool consulta(string sqlQuery, DataTable dataResult, List<object> parameters);

        bool ejecutaCommando(string sqlCommand);

        bool ejecutaCommando(string sqlCommand, List<object> parameters);

        /// <summary>
        /// Returns an object rather than a flag, so a script can hand back a scalar value.
        /// </summary>
        object ejecutaScript(string sqlScript);

        /// <summary>
        /// Asks for a new identifier for the given table and field.
        /// </summary>
        int getNewId(string nombreTabla, string nombreCampo);

        String getLastError();

        /// <summary>
        /// Pushes the changes of a DataSet table back through separate insert, update and delete
        /// statements, each with its own parameter list bound to source columns.
        /// </summary>
        bool ActualizarDataSet(DataSet ds,
                string strInsert, string strUpdate, string strDelete,
                List<Interfaces_Publicas.Estructuras.ParametroBBDD> paramsInsert, 
                List<Interfaces_Publicas.Estructuras.ParametroBBDD> paramsUpdate,
                List<Interfaces_Publicas.Estructuras.ParametroBBDD> paramsDelete,
                String nombreTabla);

        /// <summary>
        /// Builds a parameter tied to a source column, for use with ActualizarDataSet.
        /// </summary>
        Interfaces_Publicas.Estructuras.ParametroBBDD CrearParametro(String nombreParametro, Interfaces_Publicas.Enumerados.DbType tipoDato, int tamanyo, String columnaFuente);
    }

    /// <summary>
    /// Numbered from 1, so a default value of zero matches no query type.
    /// </summary>
    public enum TipoConsulta {
        Apuntes = 1, Asientos = 2, Documentos = 3, Documentos_Compartidos = 4, Cuentas = 5, Terceros = 6, CCC = 7, Grapas = 8
    };

    /// <summary>
    /// Explicit numbers starting at 1; a zero-initialised Filtro therefore has no valid filter
    /// type.
    /// </summary>
    public enum TipoFiltro {
        Fecha = 1,
        TipoEDoc = 2,
        AnaliticaSegmento = 3,
        AnaliticaSegmentoRango = 4,
        DescripcionAnaliticaSegmentoRango = 5,
        SubCuenta = 6,
	    SubCuentaRango = 7,
        Tercero = 8,
        TerceroRango = 9,
        CuentaBancaria = 10,
        CuentaBancariaRango = 11,
        idAsiento = 12,
        idApunte = 13,
        idIndexEDoc = 14,
        idEDoc = 15,
        idSubAsiento = 16,
        Documentado = 17
    }

    /// <summary>
    /// SinDocumento is zero, so a default Filtro asks for entries without a document.
    /// </summary>
    public enum enmDocumentado
    {
        SinDocumento = 0,
        ConDocumento = 1
    }

    #region Sincronizacion
    /// <summary>
    /// Interface que debe implementar la clase que determina qué recursos deben ser incluidos en el proceso de sincronización
    /// </summary>
    public interface IProveedorRecursosSincronizacion
    {
        /// <summary>
        /// Obtiene un listado de identificadores de recursos
        /// </summary>
        /// <returns>Devuelve una lista de identificadores de recursos</returns>
        FicherosHASH ObtenerRecursosParaSincronizar(String grupo_recursos);

        /// <summary>
        /// Obtiene el contenido del fichero referido por el parámetro resource_id
        /// </summary>
        /// <param name="resource_id">Identificador del recurso</param>
        /// <returns>Un stream con el contenido del fichero o null si el proceso no ha podido ejecutarse satisfatoriamente</returns>
        System.IO.Stream ObtenerContenidoRecurso(String resource_id);

        /// <summary>
        /// Almacena el contenido de un fichero recibido como stream
        /// </summary>
        /// <param name="resource_id">Identificador del recurso</param>
        /// <param name="contenido">Un stream con el contenido del fichero a almacenar</param>
        /// <param name="hash">El hash del recurso</param>
        /// <returns>True si el proceso de almacenado se realiza satisfatoriamente</returns>
        Boolean AlmacenarContenidoRecurso(String resource_id, System.IO.Stream contenido, String hash);

        /// <summary>
        /// Elimina el recurso referido por el parámetro resource_id
        /// </summary>
        /// <param name="resource_id">Identificador del recurso</param>
        /// <returns>True si el proceso de eliminado se realiza satisfatoriamente</returns>
        Boolean EliminarRecurso(String resource_id);

        /// <summary>
        /// Obtiene el hash asociado a un recurso
        /// </summary>
        /// <param name="resource_id">Identificador del recurso</param>
        /// <returns>El hash del recurso</returns>
        String ObtenerHASHRecurso(String resource_id);
    }

    
    /// <summary>
    /// Eventos generados en el proceso de sincronización (cálculo de HASH)
    /// </summary>
    public enum EstadoSincronizacion
    {
        /// <summary>
        /// El proceso de sincronización se ha inicicado y se está generando el listado de HASH para cada recurso a sincronizar.
        /// </summary>
        Obteniendo_recursos,

        /// <summary>
        /// El proceso de sincronización se ha iniciado y el listado de HASH para cada recurso ya se ha generado y se está evaluando las acciones a realizar.
        /// </summary>
        Generando_trabajo_sincronizacion,

        /// <summary>
        /// Last stage, after the work list has been generated.
        /// </summary>
        Ejecutando_sincronizacion
    }
    #endregion
}
