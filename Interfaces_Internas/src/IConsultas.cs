/*
 * Query object that pairs a TipoConsulta with an IFiltros set and keeps a DataTable of results
 * that callers can read, replace or refresh. It also loads related auxiliary tables and eDoc
 * objects by id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using eDoc;

namespace Interfaces_Internas
{
    public interface IConsultas
    {
        /// <summary>
        /// Returns object, so callers must cast the copy back to IConsultas.
        /// </summary>
        object Clone();

        System.Data.DataTable getResults();

        void setResults(System.Data.DataTable results);

        System.Data.DataTable refreshResults();

        /// <summary>
        /// The table is passed by ref, so an implementation may replace the caller's table
        /// reference, not just fill its rows.
        /// </summary>
        void getSuperAsiento(List<String> aIdAsientos, List<int> aIdApuntes, List<int> aIdIndexDoc, ref System.Data.DataTable dataTable);

        TipoConsulta getTipoConsulta();

        void setTipoConsulta(TipoConsulta _tipoConsulta);

        IFiltros getIFiltros();

        void setIFiltros(IFiltros filtros);

        void reset();

        void getAuxiliarData(string nombreTabla, ref DataSet dataSet);

        List<eDoc.eDoc> getEDoc(string rutaEDocs, List<string> listaIdEDoc);

        /// <summary>
        /// Same lookup as the two-argument overload, with a flag controlling whether an eDoc is
        /// built when it has no images.
        /// </summary>
        List<eDoc.eDoc> getEDoc(string rutaEDocs, List<string> listaIdEDoc, Boolean crear_eDoc_sinImagenes);

        eDoc.eDoc getEDoc(string rutaEDoc, string idEDoc);

        eDoc.eDoc getEDoc(string rutaEDoc, string idEDoc, Boolean crear_eDoc_sinImagenes);
    }
}
