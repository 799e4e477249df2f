/*
 * Declares metadata types, with one member so far, an entry point that shows metadata in a viewer,
 * and the viewer contract.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Interfaces_Internas
{
    public enum TipoMetadatos{
        Contabilidad = 0
    }

    public interface IMetadatos
    {
        /// <summary>
        /// The viewer is typed object, so nothing at compile time ties it to IVisorEntidades.
        /// </summary>
        void Show(object elVisor);
    }

    public interface IVisorEntidades
    {
        System.Data.DataView ObtenerDatosMaestro();

        System.Data.DataView ObtenerDatosDetalle();

        List<eDoc.eDoc> ObtenerEdocAsociados();

        /// <summary>
        /// Takes the chosen master rows, detail rows and eDocs as three separate lists.
        /// </summary>
        Boolean EstablecerSeleccion(List<DataRow> seleccionMaster,List<DataRow> seleccionDetalle,List<eDoc.eDoc> seleccionEdocs);

        System.Data.DataSet ObtenerFiltros();

        Boolean PoblarFiltro(string tableName);
    }
}
