/*
 * Builds and manages a list of Filtro records for a query type, through overloaded addFiltro calls
 * that each report success as a bool. The list can also be read or replaced whole.
 */
using System;
using System.Collections.Generic;

namespace Interfaces_Internas
{
    public interface IFiltros
    {
        void setTipoConsulta(TipoConsulta _tipoConsulta);

        TipoConsulta getTipoConsulta();

        bool addFiltro(string proyectoSegGeo, TipoFiltro tipoFiltro, int tipoAnalitica);

        /// <summary>
        /// Overload resolution separates the string-based overloads only by argument count and the
        /// position of TipoFiltro, so argument order picks which one runs.
        /// </summary>
        bool addFiltro(string valorCampoPrincipalFiltro, string valorCampoSecundarioFiltro, TipoFiltro tipoFiltro, int tipoAnalitica);

        bool addFiltro(TipoFiltro tipoFiltro, string strFiltro);

        bool addFiltro(enmDocumentado documentado);

        /// <summary>
        /// A call with one int binds to addFiltro(int tipoEDoc), not to this overload, which needs
        /// the TipoFiltro first.
        /// </summary>
        bool addFiltro(TipoFiltro tipoFiltro, int uniqueID);

        bool addFiltro(string criterioCodigoSubcuenta, string criterioDescripcionSubcuenta, string criterioNIFSubcuenta);

        bool addFiltro(System.DateTime fechaInicio, System.DateTime fechaFin);

        bool addFiltro(string valorCampoPrincipalFiltro, string valorCampoSecundarioFiltro, TipoFiltro tipoFiltro);

        bool addFiltro(int tipoEDoc);

        bool addFiltro(string valorCampoPrincipalFiltro, TipoFiltro tipoFiltro);

        /// <summary>
        /// Takes an int id, the same type as the id field of Filtro.
        /// </summary>
        void deleteFiltro(int id);

        int getCount(TipoFiltro _tipoFiltro);

        List<Filtro> getListaFiltros();

        void setListaFiltros(List<Filtro> filtros);
    }
}
