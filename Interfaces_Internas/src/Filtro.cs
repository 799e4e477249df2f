/*
 * A plain value record for one filter criterion: a TipoFiltro kind plus public slots for dates,
 * codes, names and identifiers, with no logic or validation. Because Filtro is a struct, changing
 * an element read from a List<Filtro> changes only a copy, so the edited value must be written
 * back into the list.
 */
using System;
using eDoc;

namespace Interfaces_Internas
{
    public struct Filtro
    {
        public int id;
        public TipoFiltro tipoFiltro;
        public DateTime fechaInicio;
        public DateTime fechaFin;
        public int tipoEDoc;
        public int tipoAnalitica;
        public string departamentoSegAct;
        public string proyectoSegGeo;
        public string descripcionProyectoSegGeo;
        public string codigoSubcuenta;
        public string descripcionSubCuenta;
        public string NIFSubCuenta;
        public string ccc;
        public string nombreBanco;
        public string nombreRazonSocialTercero;
        public int uniqueID;
        public string idEDoc;
        public string idAsiento;
        /// <summary>
        /// In a default Filtro this is SinDocumento (0), and tipoFiltro is 0, which matches no
        /// TipoFiltro member because that enum starts at 1.
        /// </summary>
        public enmDocumentado documentado;
    }
}
