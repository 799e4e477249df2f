using System.Data;

namespace Elredor.SolsatixUtils.Data
{
    /// <summary>
    /// One exercise's accounts, entities and their links, as getAccountingData reads them.
    /// </summary>
    public class InvoiceContextData : DataSet
    {
        public InvoiceContextData() : base("InvoiceContextData")
        {
            foreach (string tabla in new string[] { "SUBCTA", "ENTIDAD", "SUBCTA_SUBCTA", "SUBCTA_ENTIDAD", "SUBCTAIMPUESTO" })
                Tables.Add(tabla);
        }

        public DataTable SUBCTA { get { return Tables["SUBCTA"]; } }
        public DataTable ENTIDAD { get { return Tables["ENTIDAD"]; } }
        public DataTable SUBCTA_SUBCTA { get { return Tables["SUBCTA_SUBCTA"]; } }
        public DataTable SUBCTA_ENTIDAD { get { return Tables["SUBCTA_ENTIDAD"]; } }
        public DataTable SUBCTAIMPUESTO { get { return Tables["SUBCTAIMPUESTO"]; } }
    }

    /// <summary>
    /// The entry of one invoice as its XML brings it: the entry's flags, the tax bases' dates and
    /// the subaccount of each posting.
    /// </summary>
    public class InvoiceEntries : DataSet
    {
        public InvoiceEntries() : base("InvoiceEntries")
        {
            AddTable("ASIENTO", "TIPOBIEN", "INCL_347_349", "INCL_340", "TIPOOPERACION");
            AddTable("BI", "FECHA_EX", "FECHA_OP");
            foreach (string tabla in new string[] { "SUBCUENTAIVA", "SUBCUENTATOTAL", "SUBCUENTABASEIMPONIBLE", "SUBCUENTARETENCION" })
                AddTable(tabla, "COD_SUBCTA");
        }

        public DataTable ASIENTO { get { return Tables["ASIENTO"]; } }
        public DataTable SUBCUENTAIVA { get { return Tables["SUBCUENTAIVA"]; } }
        public DataTable SUBCUENTATOTAL { get { return Tables["SUBCUENTATOTAL"]; } }
        public DataTable SUBCUENTABASEIMPONIBLE { get { return Tables["SUBCUENTABASEIMPONIBLE"]; } }
        public DataTable SUBCUENTARETENCION { get { return Tables["SUBCUENTARETENCION"]; } }

        private void AddTable(string nombre, params string[] columnas)
        {
            DataTable tabla = Tables.Add(nombre);
            foreach (string columna in columnas) tabla.Columns.Add(columna, typeof(string));
        }
    }

    /// <summary>
    /// The accounts and entities that the export writes as XML.
    /// </summary>
    public class BookAccountDS : DataSet
    {
        public class SUBCTADataTable : DataTable
        {
            public SUBCTADataTable() : base("SUBCTA") { }
        }

        public class ENTIDADDataTable : DataTable
        {
            public ENTIDADDataTable() : base("ENTIDAD") { }
        }
    }
}
