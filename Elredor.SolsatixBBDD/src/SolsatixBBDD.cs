/*
 * Builds SQL text against the accounting tables (ASIENTO, APUNTE, GRUPO_BI, SUBCTA, ENTIDAD) and
 * runs it through Neutral_BBDD, writing the results as XML into streams the caller supplies, or
 * updating the state column of chosen rows. Each helper method opens its own connection from
 * ParametrosConexion, runs one query or command, then disconnects and disposes it, so calls share
 * no state. Solsatix_Querys only returns DELETE strings keyed by exercise id and runs nothing
 * itself. The idEjercicio and filter arguments are concatenated into the SQL as given, so the
 * exercise id must already be numeric text and the filter must be valid SQL.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Data;
using static Interfaces_Publicas.Estructuras;
using Neutral_BBDD;
using Elredor.SolsatixUtils;
using Elredor.SolsatixUtils.Data;

namespace Elredor.SolsatixBBDD
{
    /// <summary>
    /// Returns DELETE statements for one exercise. The three link-table deletes find their rows
    /// through a subquery on SUBCTA, so they must run before DeleteSubcta, or the subquery no
    /// longer finds the removed subaccounts. The link deletes cover every subaccount of the
    /// exercise, while DeleteSubcta and DeleteEntidad keep rows whose IDESTADOREGISTRO is 2.
    /// </summary>
    public static class Solsatix_Querys
    {
        
        /// <summary>
        /// Matches only on IDSUBCTA_1; rows that refer to an exercise subaccount through another
        /// column are left alone.
        /// </summary>
        public static string DeleteSubctaSubcta(string idEjercicio)
        {
            return "DELETE FROM SUBCTA_SUBCTA SUSU WHERE SUSU.IDSUBCTA_1 IN "
                   + "(SELECT SU.IDSUBCTA FROM SUBCTA SU WHERE SU.IDEJERCICIO = " + idEjercicio + ")";
        }
        public static string DeleteSubctaImpuesto(string idEjercicio)
        {
            return "DELETE FROM SUBCTAIMPUESTO SUI WHERE SUI.IDSUBCTA IN "
                   + "(SELECT SU.IDSUBCTA FROM SUBCTA SU WHERE SU.IDEJERCICIO = " + idEjercicio + ")";
        }
        public static string DeleteSubctaEntidad(string idEjercicio)
        {
            return "DELETE FROM SUBCTA_ENTIDAD SUE WHERE SUE.IDSUBCTA IN "
                   + "(SELECT SU.IDSUBCTA FROM SUBCTA SU WHERE SU.IDEJERCICIO = " + idEjercicio + ")";
        }
        public static string DeleteEntidad(string idEjercicio)
        {
            return "DELETE FROM ENTIDAD ENTI WHERE ENTI.IDESTADOREGISTRO <> 2 AND ENTI.IDEJERCICIO = " + idEjercicio;
        }
        public static string DeleteSubcta(string idEjercicio)
        {
            return "DELETE FROM SUBCTA SU WHERE SU.IDESTADOREGISTRO <> 2 AND SU.IDEJERCICIO = " + idEjercicio;
        }
    }
    
    public static class SolsatixBBDD_Helper
    {
      

        /// <summary>
        /// Writes an ASIENTO root with one APUNTE element per line of the entry with the given
        /// GUID, each tagged with a TIPO worked out from its amounts. Returns false for a null
        /// stream or when the try block throws, and true otherwise. The connection is opened before
        /// the try, so a connection failure propagates to the caller.
        /// </summary>
        public static bool getEntryBookAccounts(ParametrosConexion conParam, string guidEff2, Stream streamEntryAccounts)
        {
            if (streamEntryAccounts == null)
                return false;

            // Despite its name, this flag is the success result: it stays true unless the catch
            // runs.
            bool error = true;

            Neutral_BBDD.Neutral_BBDD conexionBBDD = new Neutral_BBDD.Neutral_BBDD();
            conexionBBDD.connectDataBase(conParam);

            // The writer is flushed but never closed, so the caller's stream stays open and
            // positioned after the XML.
            XmlTextWriter _writerAccounts = new XmlTextWriter(streamEntryAccounts, Encoding.UTF8);
            _writerAccounts.Formatting = System.Xml.Formatting.Indented;
          

            try
            {
                // Because of the LEFT JOINs, an entry with no lines still yields one row of nulls,
                // which FormatToDecimal turns into 0 and ToString turns into empty codes.
                string sSQL =  "SELECT AP.COD_SUBCTA, AP.COD_CONTRA, AP.IMPORTE, GB.BASEIMPONIBLE,  GB.PORCENTAJE_IVA, GB.PORCENTAJE_RECEQUIV, GB.PORCENTAJE_RETENCION    FROM ASIENTO ASI " +  
                               " LEFT JOIN APUNTE AP ON ASI.IDASIENTO = AP.IDASIENTO  LEFT JOIN GRUPO_BI GB ON AP.IDGRUPOBI = GB.IDGRUPOBI  WHERE ASI.GUID_EFF2 = '" + EscapeSqlLiteral(guidEff2) + "'";

                DataTable dataEntries = new DataTable();
                conexionBBDD.consulta(sSQL, dataEntries);
              
                _writerAccounts.WriteStartDocument();
                _writerAccounts.WriteStartElement("ASIENTO");

                decimal bi, importe, porc_iva, porc_rq, porc_reten, rom_iva, rom_rq, rom_reten;
                string type;

                foreach(DataRow row in dataEntries.Rows)
                {
                  bi = FormatToDecimal(row["BASEIMPONIBLE"]);
                  importe = FormatToDecimal(row["IMPORTE"]);
                  porc_iva = FormatToDecimal(row["PORCENTAJE_IVA"]);
                  porc_rq = FormatToDecimal(row["PORCENTAJE_RECEQUIV"]);
                  porc_reten = FormatToDecimal(row["PORCENTAJE_RETENCION"]);
                  // Math.Round defaults to banker's rounding, so 0.125 becomes 0.12. Example: BI
                  // 100 and 21 % VAT give rom_iva 21.00.
                  rom_iva=Math.Round(bi * porc_iva/100,2);
                  rom_rq=Math.Round(bi*porc_rq/100,2);
                  rom_reten=Math.Round(bi*porc_reten/100,2);

                  _writerAccounts.WriteStartElement("APUNTE");
                  type=string.Empty;
                  // The first match wins, in this order. With BI 100, VAT 21 and no retention,
                  // IMPORTE 21 gives IVA, IMPORTE 100 gives BI and IMPORTE 121 matches nothing and
                  // gives TOTAL. When the retention percentage is 0, rom_reten is 0 and only
                  // matches a zero amount.
                  if (rom_iva==importe) type="IVA"; else 
                    if (rom_rq==importe) type="RECEQUIV"; else 
                      if (rom_reten==importe) type="RETENCION"; else
                        if (bi==importe) type="BI"; else 
                          type="TOTAL";

                  // decimal.ToString uses the current culture, so the decimal separator follows
                  // the machine's locale, the same culture FormatToDecimal parses with.
                  _writerAccounts.WriteAttributeString("BI", bi.ToString());
                  _writerAccounts.WriteAttributeString("COD_SUBCTA",row["COD_SUBCTA"].ToString().Trim());
                  _writerAccounts.WriteAttributeString("COD_CONTRA",row["COD_CONTRA"].ToString().Trim());
                  _writerAccounts.WriteAttributeString("TIPO",type);
                  _writerAccounts.WriteEndElement();
                }

                _writerAccounts.WriteEndElement();
            }
            catch 
            { 
                error = false; 
            }

            // Runs after a caught exception too. WriteEndDocument closes any elements still open,
            // so a partial document is still ended.
            _writerAccounts.WriteEndDocument();
            _writerAccounts.Flush();
            conexionBBDD.disconnectDataBase();
            conexionBBDD.Dispose();


            return error;
        }

        /// <summary>
        /// Writes one ASIENTO element carrying four attributes from the entry with the given GUID,
        /// or fixed values when no entry matches. It has the same return and cleanup pattern as
        /// getEntryBookAccounts.
        /// </summary>
        public static bool getEntries(ParametrosConexion conParam, string guidEff2, Stream streamEntry)
        {
            if (streamEntry == null)
                return false;

            bool error = true;

            Neutral_BBDD.Neutral_BBDD conexionBBDD = new Neutral_BBDD.Neutral_BBDD();
            conexionBBDD.connectDataBase(conParam);

            XmlTextWriter _writerEntry = new XmlTextWriter(streamEntry, Encoding.UTF8);
            _writerEntry.Formatting = System.Xml.Formatting.Indented;
            _writerEntry.WriteStartDocument();

            try
            {
                string sSQL = "SELECT * FROM ASIENTO  WHERE GUID_EFF2 = '" + EscapeSqlLiteral(guidEff2) +  "'";
               
                DataTable dataEntries = new DataTable();
                conexionBBDD.consulta(sSQL, dataEntries);
              
                _writerEntry.WriteStartElement("ASIENTO");

                if (dataEntries.Rows.Count>0)
                {
                    // Only the first row is read; any further rows with the same GUID are ignored.
                    System.Data.DataRow row = dataEntries.Rows[0];

                    _writerEntry.WriteAttributeString("TIPOBIEN",row["TIPOBIEN"].ToString());
                    _writerEntry.WriteAttributeString("INCL_347_349",row["INCL_347_349"].ToString());
                    _writerEntry.WriteAttributeString("INCL_340",row["INCL_340"].ToString());
                    _writerEntry.WriteAttributeString("TIPOOPERACION",row["TIPOOPERACION"].ToString());

                }
                else
                {
                    // Fixed values written when no entry has this GUID.
                    _writerEntry.WriteAttributeString("TIPOBIEN","0");
                    _writerEntry.WriteAttributeString("INCL_347_349","1");
                    _writerEntry.WriteAttributeString("INCL_340","1");
                    _writerEntry.WriteAttributeString("TIPOOPERACION","17");
                }

                _writerEntry.WriteEndElement();
            }
            catch 
            { 
                error = false; 
            }


            _writerEntry.WriteEndDocument();
            _writerEntry.Flush();
            conexionBBDD.disconnectDataBase();
            conexionBBDD.Dispose();

            return error;
        }

       
        /// <summary>
        /// Exports every line of the exercise's entries, joined with its entry and tax group, as a
        /// DataTable serialized by WriteXml. Each row becomes an element named after TableName,
        /// APUNTE. The filter is appended directly after the exercise id, so it must be empty or
        /// start with a space, as in " AND ...".
        /// </summary>
        public static bool getEntriesToExport(ParametrosConexion conParam, Stream streamEntry, string idEjercicio, string filter)
        {
            bool retValue = false;
            
            if (streamEntry == null) 
                return false;

            Neutral_BBDD.Neutral_BBDD conexionBBDD = new Neutral_BBDD.Neutral_BBDD();
            conexionBBDD.connectDataBase(conParam);
            DataTable dataEntries = new DataTable();
            dataEntries.TableName = "APUNTE";

            // INCL_347_349 is copied from the entry only for lines whose subaccount code starts
            // with 472 or 477; all other lines get 0.
            string consulta = "SELECT ASS.NUMASIENTO, ASS.FECHA, ASS.CONCEPTO, ASS.NUMFACTURA, " +
                " ASS.SERIE, ASS.TIPOBIEN, ASS.TIPOOPERACION, ASS.INCL_340, CASE WHEN SUBSTRING(AP.COD_SUBCTA FROM 1 FOR 3) IN ('472','477') THEN ASS.INCL_347_349 " +
                " ELSE 0  END AS INCL_347_349, " +
                " AP.COD_SUBCTA, AP.COD_CONTRA, AP.IMPORTE, " +
                " AP.DEBE_HABER, GB.BASEIMPONIBLE, GB.PORCENTAJE_IVA, " +
                " GB.PORCENTAJE_RECEQUIV, GB.PORCENTAJE_RETENCION, GB.FECHA_EX, " +
                " GB.FECHA_OP, ASS.GUID_EFF2 " +
                " FROM ASIENTO ASS" +
                " LEFT JOIN APUNTE AP ON ASS.IDASIENTO = AP.IDASIENTO " +
                " LEFT JOIN GRUPO_BI GB ON AP.IDGRUPOBI = GB.IDGRUPOBI" +
                " WHERE ASS.IDEJERCICIO = " + idEjercicio + filter;
    
            try
            {
                conexionBBDD.consulta(consulta, dataEntries);
                // WriteXml writes only the data, without a schema, at the stream's current
                // position.
                dataEntries.WriteXml(streamEntry);
                retValue = true;
            }
            catch 
            { 
                retValue = false;
            }
            finally 
            { 
                // Runs on success and on failure, releasing the table and the connection but not
                // the caller's stream.
                dataEntries.Clear();
                dataEntries.Dispose();                
                
                conexionBBDD.disconnectDataBase();
                conexionBBDD.Dispose();
            }

            return retValue;
        }
    
        /// <summary>
        /// Exports the exercise's SUBCTA rows whose IDESTADOREGISTRO is 2. Here the filter follows
        /// a space, so a bare "AND ..." also works.
        /// </summary>
        public static bool getBookAccountsToExport(ParametrosConexion conParam, Stream streamBookAccount, string idEjercicio, string filter)
        {
            bool retValue = false;
            if (streamBookAccount == null) 
                return false;            

            Neutral_BBDD.Neutral_BBDD conexionBBDD = new Neutral_BBDD.Neutral_BBDD();
            conexionBBDD.connectDataBase(conParam);                 
            // The typed table from BookAccountDS supplies the column set and the element names
            // used by WriteXml.
            BookAccountDS.SUBCTADataTable dataBookAccounts = new BookAccountDS.SUBCTADataTable();

            string consulta = "SELECT * FROM SUBCTA SU WHERE SU.IDEJERCICIO = " 
                            + idEjercicio + " AND SU.IDESTADOREGISTRO = 2 " + filter;    

            try
            {
                conexionBBDD.consulta(consulta, dataBookAccounts);
                dataBookAccounts.WriteXml(streamBookAccount);
                retValue = true;
            }
            catch 
            { 
                retValue = false;
            }
            finally 
            { 
                dataBookAccounts.Clear();
                dataBookAccounts.Dispose();
                conexionBBDD.disconnectDataBase();
                conexionBBDD.Dispose();
            }
            
            return retValue;
        }

        /// <summary>
        /// Exports the exercise's SUBCTA_ENTIDAD rows with no state condition. As in
        /// getEntriesToExport, the filter is joined with no separating space.
        /// </summary>
        public static bool getEntities_BookAccountsToExport(ParametrosConexion conParam, Stream streamEntities_BookAccounts, string idEjercicio, string filter)
        {
            bool retValue = false;
            if (streamEntities_BookAccounts == null)
                return false; 

            Neutral_BBDD.Neutral_BBDD conexionBBDD = new Neutral_BBDD.Neutral_BBDD();
            conexionBBDD.connectDataBase(conParam);
            DataTable dataSubctaEntidad = new DataTable();
            dataSubctaEntidad.TableName = "SUBCTA_ENTIDAD";
            string consulta = "SELECT * FROM SUBCTA_ENTIDAD SU WHERE IDEJERCICIO = " + idEjercicio + filter; 
    
            try
            {
                conexionBBDD.consulta(consulta, dataSubctaEntidad);
                dataSubctaEntidad.WriteXml(streamEntities_BookAccounts);
                retValue = true;
            }
            catch 
            { 
                retValue = false;
            }
            finally 
            { 
                dataSubctaEntidad.Clear();
                dataSubctaEntidad.Dispose();
                conexionBBDD.disconnectDataBase();
                conexionBBDD.Dispose();
            }

            return retValue;
        }

        /// <summary>
        /// Exports all of the exercise's ENTIDAD rows, whatever their state. The filter is joined
        /// with no separating space.
        /// </summary>
        public static bool getEntitiesToExport(ParametrosConexion conParam, Stream streamEntities, string idEjercicio, string filter)
        {
            bool retValue = false;
            if (streamEntities == null) {return false;} 

            Neutral_BBDD.Neutral_BBDD conexionBBDD = new Neutral_BBDD.Neutral_BBDD();
            conexionBBDD.connectDataBase(conParam);                      
            BookAccountDS.ENTIDADDataTable dataEntities = new BookAccountDS.ENTIDADDataTable();

            string consulta = "SELECT * FROM ENTIDAD SU WHERE IDEJERCICIO = " + idEjercicio + filter; 
    
            try
            {
                conexionBBDD.consulta(consulta, dataEntities);
                dataEntities.WriteXml(streamEntities);
                retValue = true;
            }
            catch 
            { 
                retValue = false;
            }
            finally 
            { 
                dataEntities.Clear();
                dataEntities.Dispose();
                conexionBBDD.disconnectDataBase();
                conexionBBDD.Dispose();
            }

            return retValue;
        }

        
        /// <summary>
        /// Sets IDESTADOREGISTRO on the exercise's ENTIDAD rows whose NIF appears in the given
        /// rows. It returns true whenever it finishes; exceptions from the connection or the
        /// command are not caught here.
        /// </summary>
        public static bool setEntityState(DataRow[] entities, ParametrosConexion conParam, string idEjercicio, int idEstadoRegistro)
        {
            Neutral_BBDD.Neutral_BBDD conexionBBDD = new Neutral_BBDD.Neutral_BBDD();
            conexionBBDD.connectDataBase(conParam);  
            
            // The seed '0' keeps the IN list non-empty. With no rows the statement is still valid
            // SQL, "IN ('0')", and touches only a NIF of '0'.
            string sNIFs = "('0'";
            // Each NIF is quoted after its quotes are doubled; for example A'B becomes 'A''B'.
            foreach (DataRow entity in entities) { sNIFs = sNIFs + ",'" + EscapeSqlLiteral(entity["NIF"].ToString()) + "'"; }
            sNIFs = sNIFs + ")";

            conexionBBDD.ejecutaCommando("UPDATE ENTIDAD SET IDESTADOREGISTRO = " + idEstadoRegistro + 
                                         " WHERE NIF IN " + sNIFs + " AND IDEJERCICIO = " + idEjercicio);
            conexionBBDD.disconnectDataBase();
            conexionBBDD.Dispose();

            return true;
        }

        /// <summary>
        /// Works like setEntityState, but on SUBCTA rows matched by CODIGO, again seeded with '0'
        /// so an empty array still gives valid SQL.
        /// </summary>
        public static bool setBookAccountState(DataRow[] bookAccounts, ParametrosConexion conParam, string idEjercicio, int idEstadoRegistro)
        {
            Neutral_BBDD.Neutral_BBDD conexionBBDD = new Neutral_BBDD.Neutral_BBDD();
            conexionBBDD.connectDataBase(conParam);  
            
            string sCodigos = "('0'";
            foreach (DataRow bookAccount in bookAccounts) { sCodigos = sCodigos + ",'" + EscapeSqlLiteral(bookAccount["CODIGO"].ToString()) + "'"; }
            sCodigos = sCodigos + ")";

            conexionBBDD.ejecutaCommando("UPDATE SUBCTA SET IDESTADOREGISTRO = " + idEstadoRegistro + 
                                         " WHERE CODIGO IN " + sCodigos + " AND IDEJERCICIO = " + idEjercicio);
            conexionBBDD.disconnectDataBase();
            conexionBBDD.Dispose();

            return true;
        }

        /// <summary>
        /// Encodes the string as UTF-8 with no byte-order mark and writes it at the target stream's
        /// current position through CopyStream.
        /// </summary>
        internal static void String2Stream(Stream streamLocal, string str)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            Byte[] buffer = encoding.GetBytes(str);

            MemoryStream memoryStreamLocal = new MemoryStream(buffer);
            memoryStreamLocal.Seek(0, SeekOrigin.Begin);

            CopyStream(memoryStreamLocal, streamLocal);
            memoryStreamLocal.Dispose();
        }

        /// <summary>
        /// Copies in 1024-byte chunks until Read returns 0; the last pass writes zero bytes. The
        /// output is neither flushed nor rewound.
        /// </summary>
        internal static void CopyStream(Stream input, Stream output)
        {
            byte[] buffer = new byte[1024];
            int len;
            do
            {
                len = input.Read(buffer, 0, buffer.Length);
                output.Write(buffer, 0, len);
            }
            while (len != 0);
            buffer = null;
        }
        /// <summary>
        /// DBNull, empty text or text that does not parse all give 0, so a bad value counts as zero
        /// rather than raising an error. The value is formatted and parsed with the current
        /// culture, so a boxed decimal from the database round-trips. NumberStyles.Number accepts
        /// signs and group separators, but not currency symbols or exponents.
        /// </summary>
        internal static decimal FormatToDecimal(object amount)
        {
            if (amount == System.DBNull.Value) { return 0; }
            string amountString = amount.ToString();

            if (string.IsNullOrEmpty(amountString)) { return 0; }
            decimal retValue=0;
            if (!decimal.TryParse(amountString, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.CurrentCulture, out retValue))
              retValue = 0;
            return retValue;
        }

        /// <summary>
        /// Doubling single quotes lets the value sit inside a '...' literal. A null input stays
        /// null, and concatenating it gives the empty literal ''.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
