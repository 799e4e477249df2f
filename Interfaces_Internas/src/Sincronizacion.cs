namespace Interfaces_Internas
{
    /// <summary>
    /// Definición la operación que sufre un recurso sincronizado (añadido,borrado o actualizado)
    /// </summary>

    #region Sincronizacion

    public enum OperacionSincronizacion
    {
        /// <summary>
        /// La operación realizada consiste en la obtención del hash del recurso en cada repositorio
        /// </summary>
        comparacion,

        /// <summary>
        /// El recurso ha sido eliminado
        /// </summary>
        borrado,

        /// <summary>
        /// El recurso ha sido cambiado
        /// </summary>
        actualizacion
    };


    /// <summary>
    /// Definición el origen y destino de un recurso sincronizado
    /// </summary>
    public enum DestinoOperacionSincronizacion
    {
        /// <summary>
        /// El origen del recurso o el destino de los cambios efectuados sobre el recurso está en la ubicación local a la máquina que ejecuta el proceso de sincronización
        /// </summary>
        local,

        /// <summary>
        /// El origen del recurso o el destino de los cambios efectuados sobre el recurso está en la ubicación remota a la máquina que ejecuta el proceso de sincronización
        /// </summary>
        remoto,

        /// <summary>
        /// Se actualizan o borran los recursos tanto en el repositorio local como el remoto
        /// </summary>
        ambos
    };
    #endregion
}
