/*
 * Copies one accounting year's data (idEjercicio) between a database reached through Neutral_BBDD
 * and in-memory DataTables. The get methods build SQL for the year and run it through localSelect,
 * which opens and closes its own connection for each query. The set methods open one connection,
 * insert rows, then read new keys back with getLastId, so each insert has to come before the id
 * lookup that follows it. getValidationData gathers seven get results into a DataSet and writes it
 * as XML. setAsientos imports journal lines into APUNTES_TMP in one transaction, giving each group
 * of lines a "Q-" number from getNextEntryNumber and resolving subaccount ids and party NIF and
 * name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Interfaces_Solsatix;
using static Interfaces_Publicas.Estructuras;
using Interfaces_Publicas;
using Neutral_BBDD;

namespace ElraNia
{
    /// <summary>
    /// getEmpresas always throws NotSupportedException; every other member works through SQL text
    /// run on a Neutral_BBDD connection.
    /// </summary>
    public class Melvoto_Synchro : IAsientos, IEntidades, Interfaces_Solsatix.ISubcuentas, ICCC, IValidation, IEmpresa
    {
        #region  Miembros

        /// <summary>
        /// Used as a DataTable.Select expression over the in-memory lines in
        /// getSubcuentasSubcuentas, where SUBCTA is the alias of SUBCTA.COD. A line matches when
        /// the code starts with 7, with 20 to 23 or with 778, does not start with 706, 708, 709 or
        /// 769, and has a credit balance: EURODEBE 0 and EUROHABER 100 give -100 &lt; 0, so it
        /// matches.
        /// </summary>
        private static String filtroLocalizadorFacturaEstandarRecapitulativaEmitida = " (( (SUBSTRING(SUBCTA,1,1) IN ('7') OR  " +
                                                                                        "SUBSTRING(SUBCTA,1,2) IN ('20','21','22','23') OR " +
                                                                                        "SUBSTRING(SUBCTA,1,3) IN ('778')) AND NOT SUBSTRING(SUBCTA,1,3) IN " +
                                                                                        "('706','708','709', '769'))  AND (EURODEBE - EUROHABER < 0))";

        /// <summary>
        /// Matches codes starting with 60, 62, 65 or 20 to 23, or with 678, but not 606, 608 or
        /// 609, and only with a debit balance. For example, a 600 line with EURODEBE 50 and
        /// EUROHABER 0 matches, while a 606 line never does.
        /// </summary>
        public static String filtroLocalizadorFacturaEstandarRecapitulativaRecibida = " (((SUBSTRING(SUBCTA,1,2) IN ('60','62','65','20','21','22','23') " +
                                                                                        "OR SUBSTRING(SUBCTA,1,3) IN ('678')) AND NOT SUBSTRING(SUBCTA,1,3) IN " +
                                                                                        "('606','608','609') )  AND (EURODEBE - EUROHABER > 0))";

        /// <summary>
        /// Same prefixes as the issued standard filter except 778, excludes only 769, and needs a
        /// debit balance (EURODEBE - EUROHABER &gt; 0), the opposite sign to the standard issued
        /// case.
        /// </summary>
        public static String filtroLocalizadorFacturaRectificativaEmitida = " (((SUBSTRING(SUBCTA,1,1) IN ('7') OR  SUBSTRING(SUBCTA,1,2) IN ('20','21','22','23')) AND NOT " +
                                                                              "SUBSTRING(SUBCTA,1,3) IN ('769') )  AND (EURODEBE - EUROHABER > 0))";

        /// <summary>
        /// Has no exclusions, and needs a credit balance (EURODEBE - EUROHABER &lt; 0), the
        /// opposite sign to the standard received case.
        /// </summary>
        public static String filtroLocalizadorFacturaRectificativaRecibida = " ((SUBSTRING(SUBCTA,1,2) IN ('60','62','65','20','21','22','23'))  " +
                                                                             "AND (EURODEBE - EUROHABER < 0))";

        /// <summary>
        /// getSubcuentasImpuesto adds one extra row for each of these eight percentages to every
        /// 4751 subaccount. The list is public and can be changed, which changes how many rows that
        /// method returns.
        /// </summary>
        public List<decimal> taxesList = new List<decimal> { 1, 2, 7, 9, 9.5M, 15, 18, 19 };
        #endregion

        #region Interfaz IEntidades

        /// <summary>
        /// Returns parties of type 1 or 2 for the year. The column aliases match the names
        /// EntityInsertParameters reads back.
        /// </summary>
        public DataTable getEntidades(ParametrosConexion connectionParameters, int idEjercicio)
        {
            // Only parties with IDTENT 1 or 2 are selected. The year is appended to the SQL as
            // integer text.
            string strComandoEntidades = "SELECT ENT.NIF, ENT.NOMBRE, ENT.DIRECC AS DIRECCION_1, ENT.CIUDAD AS POBLACION, " +
                                         "ENT.PROVIN AS PROVINCIA,  ENT.CODPOST AS CODPOSTAL, ENT.TELEFONO AS TELEFONO_1, " +
                                         "ENT.EMAIL, ENT.IDTENT FROM ENTIDADES ENT WHERE ENT.IDTENT IN (1,2) AND ENT.IDEJER = " + idEjercicio.ToString();

            // localSelect swallows query errors, so a failed query gives an empty table instead of
            // an exception.
            DataTable tablaEntidades = localSelect(connectionParameters, strComandoEntidades);

            return tablaEntidades;
        }

        /// <summary>
        /// Inserts only rows in the definitivo state whose NIF is not already in ENTIDADES. Returns
        /// false if any such NIF already exists in the year, but keeps processing the remaining
        /// rows.
        /// </summary>
        public bool setEntidades(DataTable tableEntidades, DataTable tableSubctaEntidades, DataTable tableSubcta, ParametrosConexion connectionParameters, int idEjercicio)
        {
            bool blnRetorno = true;
            // A null table returns false before any connection is opened.
            if (tableEntidades == null) {  return false;  }

            DataTable dataTmp = new DataTable();
            // This one connection carries every insert in the loop. The NIF lookups go through
            // localSelect on separate connections.
            Neutral_BBDD.Neutral_BBDD baseDatos = new Neutral_BBDD.Neutral_BBDD();
            baseDatos.connectDataBase(connectionParameters);

            // Rows in any other state are skipped completely and do not affect the return value.
            DataRow[] rows = tableEntidades.Select("IDESTADOREGISTRO = " + Convert.ToInt32(estadosRegistro.definitivo).ToString());

            foreach (DataRow entityRow in rows)
            {
                string entityCode = entityRow["NIF"].ToString().Trim();
                // The NIF is trimmed, and its quotes are doubled before it goes into the SQL
                // literal.
                dataTmp = localSelect(connectionParameters, "SELECT IDENT FROM ENTIDADES WHERE NIF = '" + entityCode.Replace("'", "''") + "' AND IDEJER = " + idEjercicio.ToString());
                if (dataTmp.Rows.Count == 0)
                {
                    // Inserts the party with IDTENT 2 and the pending state, whatever those
                    // columns hold in the row.
                    baseDatos.ejecutaCommando(EntityInsertCommand(), EntityInsertParameters(entityRow, idEjercicio));
                    // The link table is searched by the trimmed NIF, so a CODIGOENTIDAD that
                    // getSubcuentasEntidades filled from NOMBRE will not match here.
                    DataRow[] subrows = tableSubctaEntidades.Select("CODIGOENTIDAD = '" + entityCode + "'");
                    if (subrows.Length > 0) 
                    {
                        // CODIGO is placed unquoted, so it is compared as a number. Codes
                        // with leading zeros or non-digits will not match as text would.
                        DataRow[] subcuentaToSynchroRow = tableSubcta.Select("CODIGO = " + subrows[0]["CODIGOSUBCTA"].ToString() + " AND IDESTADOREGISTRO = " + Convert.ToInt32(estadosRegistro.definitivo).ToString());
                        // The subaccount is inserted only when tableSubcta has a definitivo row
                        // with that code. Otherwise the link step below depends on the code
                        // already being in SUBCTA.
                        if (subcuentaToSynchroRow.Length > 0)
                        {
                            // This insert must happen before the SUBCTA lookup below, which
                            // expects to find the code for the year.
                            baseDatos.ejecutaCommando(BookAccountInsertCommand(), BookAccountInsertParameters(subcuentaToSynchroRow[0], idEjercicio));
                        }
                    }

                    // The new party's key is taken as the highest IDENT in the year. That holds
                    // only while keys grow and no other insert comes in between.
                    int ultimoIdInsertado = getLastId("ENTIDADES", "IDENT", baseDatos, " IDEJER = " + idEjercicio.ToString());
                    DataRow[] entiSubctaRow = tableSubctaEntidades.Select("CODIGOENTIDAD = '" + entityCode + "'");
                    if (entiSubctaRow.Length > 0)
                    {
                        string strSubcodigo = entiSubctaRow[0]["CODIGOSUBCTA"].ToString().Trim();
                        // If no SUBCTA row has this code for the year, Rows[0] throws
                        // IndexOutOfRangeException. It is not caught here, so the loop stops
                        // before disconnectDataBase runs.
                        DataTable tablaSubcuenta = localSelect(connectionParameters, "SELECT IDSUBCTA FROM SUBCTA WHERE COD = '" + strSubcodigo.Replace("'", "''") + "' AND IDEJER = " + idEjercicio);
                        int idsubcuenta = Convert.ToInt32(tablaSubcuenta.Rows[0]["IDSUBCTA"]);
                        // Both ids are integers built into the SQL text, which links the new party
                        // to its subaccount.
                        baseDatos.ejecutaCommando("INSERT INTO SUBCTA_ENTI (IDSUBCTA,IDENT) VALUES (" + idsubcuenta.ToString() + "," + ultimoIdInsertado.ToString() + ")");
                    }
                    
                    // Writes into the caller's table, so after the call the processed rows carry
                    // state 1.
                    entityRow["IDESTADOREGISTRO"] = 1;
                }
                else
                {
                    blnRetorno = false;
                }
            }

            // Reached only when no exception was thrown inside the loop.
            baseDatos.disconnectDataBase();
            baseDatos.Dispose();

            return blnRetorno;
        }

        /// <summary>
        /// The 16 columns and placeholders must stay in the same order as the list
        /// EntityInsertParameters builds.
        /// </summary>
        private static string EntityInsertCommand()
        {
            string cmd = "INSERT INTO ENTIDADES (IDEJER,NOMBRE,NIF,IDPAIS,IDTPERS,IDTRESID,NIF_OK,DIRECC,CODPOST,CIUDAD,PROVIN,TELEFONO,EMAIL,IDTENT,IDESTADOREGISTRO,IDTDOCID) " +
                        " VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
            return cmd;
        }

        /// <summary>
        /// The row must have the columns getEntidades returns: NOMBRE, NIF, DIRECCION_1, CODPOSTAL,
        /// POBLACION, PROVINCIA, TELEFONO_1 and EMAIL. The values follow the column order of
        /// EntityInsertCommand.
        /// </summary>
        private static List<object> EntityInsertParameters(DataRow entityRow, int idEjercicio)
        {
            List<object> lstParam = new List<object>();

            // IDEJER is passed as a string here, while BookAccountInsertParameters passes the year
            // as an int.
            lstParam.Add(idEjercicio.ToString());

            // A name that is blank or only spaces is stored as an empty string, not as null.
            if (!String.IsNullOrEmpty(entityRow["NOMBRE"].ToString().Trim()))
            {
                lstParam.Add(entityRow["NOMBRE"].ToString().Trim());
            }
            else
            {
                lstParam.Add(String.Empty);
            }

            // The NIF is passed as the raw cell value, untrimmed, while setEntidades trims it for
            // its existence check.
            lstParam.Add(entityRow["NIF"]);           
            
            // The four fixed 1 values fill IDPAIS, IDTPERS, IDTRESID and NIF_OK, in that order.
            lstParam.Add(1);    //pais
            lstParam.Add(1);    //tipo de persona
            lstParam.Add(1);    //tipo de residente
            lstParam.Add(1);    //NIFOK
            lstParam.Add(entityRow["DIRECCION_1"].ToString().Trim());
            // The row must have a CODPOSTAL column, as getEntidades returns it.
            lstParam.Add(entityRow["CODPOSTAL"].ToString().Trim());
            lstParam.Add(entityRow["POBLACION"].ToString().Trim());
            lstParam.Add(entityRow["PROVINCIA"].ToString().Trim());
            lstParam.Add(entityRow["TELEFONO_1"].ToString().Trim());
            lstParam.Add(entityRow["EMAIL"].ToString().Trim());

            // IDTENT is always 2, even when the source row has another IDTENT.
            lstParam.Add(2);

            lstParam.Add(Convert.ToInt32(estadosRegistro.pendiente));
            lstParam.Add(1);    // Tipo de documento id
            return lstParam;
        }

        #endregion

        #region Interfaz ISubcuentas

        /// <summary>
        /// Each subaccount comes back with the address data of its linked party and the code of its
        /// surcharge subaccount. When there is no link or no surcharge subaccount, those columns
        /// are null.
        /// </summary>
        public DataTable getSubcuentas(ParametrosConexion connectionParameters, int idEjercicio)
        {
            string strComandoSubcuentas = "SELECT " +
            "SUC.IDSUBCTA, SUC.COD AS CODIGO, SUC.TITULO, SUC.TPC, SUC.TIPOIVA, SUC.RECEQUIV, SUC.IDSUBEQ, " +

            // Contacto
            "ENT.NOMBRE, ENT.DIRECC AS DIRECCION_1, ENT.CODPOST AS CODPOSTAL, ENT.CIUDAD AS POBLACION, ENT.PROVIN AS PROVINCIA, " +
            "ENT.NIF, ENT.EMAIL, ENT.TELEFONO AS TELEFONO_1, " +

            // Recargo de Equivalencia
            "SUC_REC.COD AS CODIGO_RECEQUIV " +

            "FROM SUBCTA SUC  " +
            "LEFT JOIN SUBCTA_ENTI SEN ON SUC.IDSUBCTA = SEN.IDSUBCTA " +
            "LEFT JOIN ENTIDADES ENT ON SEN.IDENT = ENT.IDENT  " +
            "LEFT JOIN SUBCTA SUC_REC ON SUC.IDSUBEQ = SUC_REC.IDSUBCTA  " +
            
            // Solo subcuentas con como máximo una entidad asociada
            "WHERE  " +
            "SUC.IDSUBCTA IN  " +
            "(SELECT  " +
            "SU.IDSUBCTA " +
            "FROM SUBCTA SU  " +
            "LEFT JOIN SUBCTA_ENTI SE ON SU.IDSUBCTA = SE.IDSUBCTA " +
            "GROUP BY SU.IDSUBCTA " +
            "HAVING COUNT(SU.IDSUBCTA) = 1 " +
            ") " +
            "AND SUC.IDEJER = " + idEjercicio.ToString();

            // The subquery keeps subaccounts with at most one link. An unlinked subaccount still
            // gives one LEFT JOIN row, so COUNT = 1, while one with two links gives 2 and is
            // dropped. The subquery itself is not limited to the year; the outer IDEJER condition
            // is.
            DataTable tablaSubcuentas = localSelect(connectionParameters, strComandoSubcuentas);

            return tablaSubcuentas;
        }

        public bool setSubcuentas(DataTable tableSubcuentas, DataTable tableSubctaEntidades, DataTable tableEntidades, ParametrosConexion connectionParameters, int idEjercicio)
        {
            bool blnRetorno = true;
            // A null table returns false. Otherwise the method returns true, because nothing below
            // sets blnRetorno to false.
            if (tableSubcuentas == null) { return false; }
            
            Neutral_BBDD.Neutral_BBDD baseDatos = new Neutral_BBDD.Neutral_BBDD();
            baseDatos.connectDataBase(connectionParameters);

            // Every row is inserted whatever its IDESTADOREGISTRO, unlike setEntidades, which only
            // takes definitivo rows.
            foreach (DataRow subcuentaRow in tableSubcuentas.Rows)
            {
                string strSubcodigo = subcuentaRow["CODIGO"].ToString();
                baseDatos.ejecutaCommando(BookAccountInsertCommand(), BookAccountInsertParameters(subcuentaRow, idEjercicio));
                // The new subaccount's key is read as the highest IDSUBCTA for the year, right
                // after the insert on the same connection.
                int idsubcuenta = getLastId("SUBCTA", "IDSUBCTA", baseDatos, " IDEJER = " + idEjercicio.ToString());
                // Only the first link found for the code is used.
                DataRow[] subctaEnti = tableSubctaEntidades.Select("CODIGOSUBCTA = '" + strSubcodigo + "'");
                if (subctaEnti.Length > 0)
                {
                    string strCodEntidad = subctaEnti[0]["CODIGOENTIDAD"].ToString().Trim();
                    DataRow[] entityRow = tableEntidades.Select("NIF = '" + strCodEntidad + "'");
                    // A linked code that is not in tableEntidades leaves the subaccount unlinked.
                    if (entityRow.Length > 0)
                    {
                        DataRow rowEntidad = entityRow[0];
                        // A party already in the year is linked, not inserted again.
                        DataTable existente = new DataTable();
                        // This lookup runs on the shared connection with parameters, and the NIF
                        // is passed untrimmed of quotes because parameters need no escaping.
                        baseDatos.consulta("SELECT IDENT FROM ENTIDADES WHERE NIF = ? AND IDEJER = ?", existente, new List<object> { strCodEntidad, idEjercicio });
                        if (existente.Rows.Count == 0)
                            baseDatos.ejecutaCommando(EntityInsertCommand(), EntityInsertParameters(rowEntidad, idEjercicio));
                        // An existing party keeps its IDENT. A new one gets the highest IDENT for
                        // the year, which is read after the insert just above.
                        int ultimoIdInsertado = existente.Rows.Count > 0 ? Convert.ToInt32(existente.Rows[0]["IDENT"]) : getLastId("ENTIDADES", "IDENT", baseDatos, " IDEJER = " + idEjercicio.ToString());
                        baseDatos.ejecutaCommando("INSERT INTO SUBCTA_ENTI (IDSUBCTA,IDENT) VALUES (" + idsubcuenta.ToString() + "," + ultimoIdInsertado.ToString() + ")");
                        // The party row in the caller's tableEntidades is marked as synchronised,
                        // even when it was only linked and not inserted.
                        rowEntidad["IDESTADOREGISTRO"] = 1;
                    }
                }
            }

            baseDatos.disconnectDataBase();
            baseDatos.Dispose();
            
            return blnRetorno;
        }

        public DataTable getSubcuentasEntidades(ParametrosConexion connectionParameters, int idEjercicio)
        {
            // NULLIF turns an empty NIF into null, so COALESCE falls back to the name. For
            // example, NIF '' with NOMBRE 'ACME' gives CODIGOENTIDAD 'ACME', and a null NIF gives
            // the name too.
            string strComandoSubctaEntidades = "SELECT " +
            "SB.COD AS CODIGOSUBCTA, COALESCE(NULLIF(EN.NIF,''), EN.NOMBRE) AS CODIGOENTIDAD " +
            "FROM SUBCTA_ENTI  " +
            "SE  LEFT JOIN SUBCTA SB ON SE.IDSUBCTA = SB.IDSUBCTA " +
            "LEFT JOIN ENTIDADES EN ON SE.IDENT = EN.IDENT " +
            "WHERE SB.IDEJER = " + idEjercicio.ToString();
            
            DataTable tablaSubctaEntidades = localSelect(connectionParameters, strComandoSubctaEntidades);

            return tablaSubctaEntidades;
        }

        public DataTable getContrapartidas(ParametrosConexion connectionParameters, int idEjercicio)
        {
            // There is no DISTINCT, so a counterpart used by several lines appears once for each
            // line.
            string strComandoContrapartidas = "SELECT AP.IDCONTRA, AP.IDTBIEN, AP.IDTOP " +
                                              "FROM APUNTES AP WHERE AP.IDCONTRA IS NOT NULL AND AP.IDEJER = " + idEjercicio.ToString();

            DataTable tablaContrapartidas = localSelect(connectionParameters, strComandoContrapartidas);
            
            return tablaContrapartidas;
        }

        // Aqui vendran "introducidos" los diferentes pares obligatorios de subcuentas del plan contable.
        public DataTable getSubcuentasSubcuentas(ParametrosConexion connectionParameters, int idEjercicio)
        {
                   
            // These ids persist across loop iterations and are reset once a sub-entry's pair is made.
            int idSubctaRef = 0;
            // Ref, Loc and Ret hold the reference, local and withholding subaccount ids of the
            // sub-entry being read.
            int idSubctaLoc = 0;
            int idSubctaRet = 0;

            int idApunteRefExample = 0;

            string codSubctaRef = string.Empty;
            string codSubctaLoc = string.Empty;
            string codSubctaRet = string.Empty;

            int idSubasientoExample = 0;
            string examplesEntryNumber = string.Empty;

            // Primera condición es subcta ref, 2 es la subcta local, 3 la subcta ret
            DataTable tablaRelaciones = new DataTable();

            // The three columns are untyped, so they hold string codes. The duplicate check below
            // compares them as text.
            DataColumn colSubctaRef = new DataColumn("Subcta_Ref");
            DataColumn colSubctaLoc = new DataColumn("Subcta_Loc");
            DataColumn colSubctaRet = new DataColumn("Subcta_Ret");

            tablaRelaciones.Columns.Add(colSubctaRef);
            tablaRelaciones.Columns.Add(colSubctaLoc);
            tablaRelaciones.Columns.Add(colSubctaRet);
            tablaRelaciones.TableName = "SUBCTA-SUBCTA";

            // Obtener los distintos subasientos que son leyendo de los ejemplo sobre los que se sínteza
            string strSQLSubasientos = "SELECT * FROM SUBASIENTO WHERE IDCSUBAS <> 5 AND IDTSUBAS IN (24, 25) AND IDEJER = " + idEjercicio.ToString();
            DataTable tablaSubasientos = localSelect(connectionParameters, strSQLSubasientos);

            // All lines of the year are loaded once and searched in memory. The SUBCTA alias is
            // the column the filter strings test.
            string strSQLApuntes = "SELECT APUNTES.ASIEN, APUNTES.IDAPUNTE, APUNTES.IDSUBCTA, APUNTES.EURODEBE, APUNTES.EUROHABER, APUNTES.IDSUBASI, " + 
                                   " SUBCTA.COD AS SUBCTA FROM APUNTES LEFT JOIN SUBCTA ON APUNTES.IDSUBCTA = SUBCTA.IDSUBCTA " +
                                   " WHERE APUNTES.IDEJER = " + idEjercicio.ToString();
            DataTable tablaApuntesEjemplo = localSelect(connectionParameters,  strSQLApuntes);

            foreach (DataRow subasientosRow in tablaSubasientos.Rows)
            {
                try
                {                    
                    // The new row is only added after the duplicate check further down.
                    DataRow rRelacion = tablaRelaciones.NewRow();
                                       
                    // pillo los identificadores de las cuentas de referencia
                    if (!string.IsNullOrEmpty(subasientosRow["IDSUBCTAREF"].ToString()))
                    {
                        idSubctaRef = Convert.ToInt32(subasientosRow["IDSUBCTAREF"]);
                    }

                    if (!string.IsNullOrEmpty(subasientosRow["IDAPUNTEREF"].ToString()))
                    {
                        idApunteRefExample = Convert.ToInt32(subasientosRow["IDAPUNTEREF"]);
                    }

                    if (!string.IsNullOrEmpty(subasientosRow["IDSUBASI"].ToString()))
                    {
                        idSubasientoExample = Convert.ToInt32(subasientosRow["IDSUBASI"]);
                    }

                    // If the reference line is missing, apunteRef[0] throws. The catch below then
                    // skips this sub-entry before the ids are reset.
                    DataRow[] apunteRef = tablaApuntesEjemplo.Select("IDAPUNTE = " + idApunteRefExample.ToString());
                    examplesEntryNumber = apunteRef[0]["ASIEN"].ToString();

                    // The first filter that has a match for this entry number and sub-entry
                    // decides the local subaccount, and the match is run again to read IDSUBCTA
                    // from its first row. For example, a sub-entry with both a credit 700 line and
                    // a debit 600 line takes the 700 line's subaccount.
                    DataRow[] row;
                    // Tries the filters in fixed order: issued standard, received standard, issued
                    // corrective, received corrective.
                    if (tablaApuntesEjemplo.Select(filtroLocalizadorFacturaEstandarRecapitulativaEmitida + " AND ASIEN = '" + examplesEntryNumber + "' AND IDSUBASI = " + idSubasientoExample).Length == 0)
                    {
                        if (tablaApuntesEjemplo.Select(filtroLocalizadorFacturaEstandarRecapitulativaRecibida + " AND ASIEN = '" + examplesEntryNumber + "' AND IDSUBASI = " + idSubasientoExample).Length == 0)
                        {
                            if (tablaApuntesEjemplo.Select(filtroLocalizadorFacturaRectificativaEmitida + " AND ASIEN = '" + examplesEntryNumber + "' AND IDSUBASI = " + idSubasientoExample).Length == 0)
                            {
                                // This is the only branch that can leave idSubctaLoc at 0, which
                                // happens when none of the four filters match.
                                row = tablaApuntesEjemplo.Select(filtroLocalizadorFacturaRectificativaRecibida + " AND ASIEN = '" + examplesEntryNumber + "' AND IDSUBASI = " + idSubasientoExample);
                                idSubctaLoc = row.Length == 0 ? 0 : Convert.ToInt32(row[0]["IDSUBCTA"]);

                            }
                            else
                            {
                                idSubctaLoc = Convert.ToInt32(tablaApuntesEjemplo.Select(filtroLocalizadorFacturaRectificativaEmitida + " AND ASIEN = '" + examplesEntryNumber + "' AND IDSUBASI = " + idSubasientoExample)[0]["IDSUBCTA"]);
                            }
                        }
                        else
                        {
                            idSubctaLoc = Convert.ToInt32(tablaApuntesEjemplo.Select(filtroLocalizadorFacturaEstandarRecapitulativaRecibida + " AND ASIEN = '" + examplesEntryNumber + "' AND IDSUBASI = "  + idSubasientoExample)[0]["IDSUBCTA"]);
                        }
                    }
                    else
                    {
                        idSubctaLoc = Convert.ToInt32(tablaApuntesEjemplo.Select(filtroLocalizadorFacturaEstandarRecapitulativaEmitida + " AND ASIEN = '" + examplesEntryNumber + "' AND IDSUBASI = " + idSubasientoExample)[0]["IDSUBCTA"]);
                    }

                    // Withholding lines are on 4751 or 473 accounts. idSubctaRet stays 0 when
                    // nothing matches.
                    row = tablaApuntesEjemplo.Select("(SUBSTRING(SUBCTA,1,4) = '4751' OR SUBSTRING(SUBCTA,1,3) = '473') AND ASIEN = '" + examplesEntryNumber + "' AND IDSUBASI = " + idSubasientoExample);

                    if (row.Length > 0)
                    {
                        idSubctaRet = Convert.ToInt32(row[0]["IDSUBCTA"]);
                    }

                    // When idSubctaRef is 0 or has no row for the year, Rows[0] throws and the
                    // sub-entry is skipped by the catch.
                    DataTable tablaCodigos = localSelect(connectionParameters, "SELECT COD FROM SUBCTA WHERE IDSUBCTA =" + idSubctaRef.ToString() + " AND IDEJER = " + idEjercicio.ToString());
                    codSubctaRef = tablaCodigos.Rows[0]["COD"].ToString().Trim();

                    tablaCodigos.Clear();
                    // A local id of 0 with no matching SUBCTA row also throws here, so sub-entries
                    // without a local subaccount produce no row.
                    tablaCodigos = localSelect(connectionParameters, "SELECT COD FROM SUBCTA WHERE IDSUBCTA =" + idSubctaLoc.ToString() + " AND IDEJER = " + idEjercicio.ToString());
                    codSubctaLoc = tablaCodigos.Rows[0]["COD"].ToString().Trim();

                    tablaCodigos.Clear();
                    // Withholding is optional. When no code is found, codSubctaRet keeps its
                    // current value, which is empty after a completed iteration.
                    tablaCodigos = localSelect(connectionParameters, "SELECT COD FROM SUBCTA WHERE IDSUBCTA =" + idSubctaRet.ToString() + " AND IDEJER = " + idEjercicio.ToString());
                    if (tablaCodigos.Rows.Count > 0)
                    {
                        codSubctaRet = tablaCodigos.Rows[0]["COD"].ToString().Trim();
                    }

                    // Creo la nueva fila con esta información
                    rRelacion["Subcta_Ref"] = codSubctaRef;
                    rRelacion["Subcta_Loc"] = codSubctaLoc;
                    rRelacion["Subcta_Ret"] = codSubctaRet;

                    // The same reference, local and withholding triple is stored only once,
                    // however many sub-entries produce it.
                    DataRow[] relacionesRow = tablaRelaciones.Select("Subcta_Ref = '" + codSubctaRef + "' AND Subcta_Loc = '" + codSubctaLoc + "' AND Subcta_Ret = '" + codSubctaRet + "'  ");
                    if (relacionesRow.Length == 0)
                    {
                        tablaRelaciones.Rows.Add(rRelacion);
                    }

                    // These resets run only at the end of a completed iteration. An exception
                    // earlier in the loop skips them, so the next sub-entry starts with the values
                    // left from the previous one wherever its own columns are empty.
                    idSubctaRef = 0;
                    idSubctaLoc = 0;
                    idSubctaRet = 0;
                    idApunteRefExample = 0;
                    idSubasientoExample = 0;
                    codSubctaRef = string.Empty;
                    codSubctaLoc = string.Empty;
                    codSubctaRet = string.Empty;
                }
                catch
                {
                }
            }

            // En estos dos casos si que dependen del Plan Contable y ahí si que hay todo un modelo de subcuentas

            // Impuestos Refencia = Impuestos Locales
            // Subcuena y Subcuenta Recargo de Equivalencia

            string strComandoRequivReferencia = "SELECT SU.COD, SUB_REC.COD AS COD_REC " +
                                                " FROM SUBCTA SU " +
                                                " LEFT JOIN SUBCTA SUB_REC ON SU.IDSUBEQ = SUB_REC.IDSUBCTA  " +
                                                " WHERE SU.IDSUBEQ IS NOT NULL AND SU.IDEJER = " + idEjercicio.ToString();

            // The query lists each subaccount that has a surcharge subaccount, together with that
            // surcharge subaccount's code.
            DataTable tablaSubctaRequivReferencia = localSelect(connectionParameters, strComandoRequivReferencia);

            // These pairs are added without the duplicate check, and Subcta_Ret is left null. The
            // rows from the loop above have an empty string there instead.
            foreach (DataRow equivalenceRecargoRow in tablaSubctaRequivReferencia.Rows)
            {
                DataRow nRow = tablaRelaciones.NewRow();
                nRow["Subcta_Ref"] = equivalenceRecargoRow["COD"].ToString();
                nRow["Subcta_Loc"] = equivalenceRecargoRow["COD_REC"].ToString();
                tablaRelaciones.Rows.Add(nRow);
            }
            tablaSubctaRequivReferencia.Dispose();

            return tablaRelaciones;
        }
        
        public DataTable getSubcuentasImpuesto(ParametrosConexion connectionParameters, int idEjercicio)
        {
            // The CASE checks TIPOIVA first, so a 473 or 4751 account with TIPOIVA '1' or '7' gets
            // type 1, not 2. The second SELECT returns each surcharge subaccount as type 3, with
            // the parent's RECEQUIV as its percentage. UNION removes rows that are exact
            // duplicates, and the column names come from the first SELECT.
            string strComando = "SELECT SU.COD AS CODIGO, SU.TITULO, SU.TPC AS POR_IMPUESTO, " +
                                "CASE WHEN (SU.TIPOIVA =  '1' OR SU.TIPOIVA = '7') THEN 1 " +
                                "WHEN (SUBSTRING(SU.COD FROM 1 FOR 3) = '473' OR SUBSTRING(SU.COD FROM 1 FOR 4) = '4751') " +
                                "THEN 2 END AS TIPOIVA, SU.RECEQUIV AS POR_RECEQUIV, SUBR.COD AS CODIGO_RECEQ FROM SUBCTA SU  " +
                                "LEFT JOIN SUBCTA SUBR ON SU.IDSUBEQ = SUBR.IDSUBCTA " +
                                "WHERE (SU.IDEJER = " + idEjercicio.ToString() + ") AND (SU.TIPOIVA IN ('1','7') OR " +
	                            "(SUBSTRING(SU.COD FROM 1 FOR 3) IN ('473') OR SUBSTRING(SU.COD FROM 1 FOR 4) IN ('4751'))) " +

                                "UNION " +
                                "SELECT SUB_RE.COD AS CODIGO, SUB_RE.TITULO, SU.RECEQUIV AS POR_IMPUESTO, 3 AS TIPOIVA, " +
                                "0 AS RECEQUIV, '' AS CODIGO_RECEQ " +
                                "FROM SUBCTA SU " +
                                "LEFT JOIN SUBCTA SUB_RE ON SU.IDSUBEQ = SUB_RE.IDSUBCTA " +
                                "WHERE SU.IDSUBEQ IS NOT NULL AND SU.IDEJER = " + idEjercicio.ToString();

            DataTable tablaSubctasImpuesto = localSelect(connectionParameters, strComando);
            
            // Select returns a fixed array before the loop starts, so the rows added below are not
            // iterated again.
            DataRow[] rows = tablaSubctasImpuesto.Select("SUBSTRING(CODIGO, 1, 4) = '4751'");
            foreach(DataRow impRow in rows)
            {
                // The original 4751 row stays in the table. One 4751 subaccount therefore ends
                // with nine rows: the one from the query plus one for each percentage in
                // taxesList.
                for(int i = 0; i < taxesList.Count; i++)
                {
                    DataRow nRow = tablaSubctasImpuesto.NewRow();
                    nRow["CODIGO"] = impRow["CODIGO"];
                    nRow["TITULO"] = impRow["TITULO"];
                    nRow["POR_IMPUESTO"] = taxesList[i];
                    nRow["TIPOIVA"] = impRow["TIPOIVA"];
                    nRow["POR_RECEQUIV"] = impRow["POR_RECEQUIV"];
                    nRow["CODIGO_RECEQ"] = impRow["CODIGO_RECEQ"];
                    tablaSubctasImpuesto.Rows.Add(nRow);
                }
            }

            return tablaSubctasImpuesto;
        }

        private static string BookAccountInsertCommand()
        {
            // The four placeholders take the values from BookAccountInsertParameters in this
            // order.
            string cmd = "INSERT INTO SUBCTA " +
                         " (COD, TITULO, IDEJER, IDESTADOREGISTRO)" +
                         "VALUES (?,?,?,?)";
            return cmd;
        }

        /// <summary>
        /// The row needs CODIGO and TITULO columns, as getSubcuentas returns them. New subaccounts
        /// are always stored in the definitivo state.
        /// </summary>
        private static List<object> BookAccountInsertParameters(DataRow sbcta , int idEjercicio)
        {
            List<object> lstParam = new List<object>();
            lstParam.Add(sbcta["CODIGO"].ToString().Trim());
            lstParam.Add(sbcta["TITULO"].ToString().Trim());
            lstParam.Add(idEjercicio);
            lstParam.Add(Convert.ToInt32(estadosRegistro.definitivo));
            return lstParam;
        }
        #endregion

        #region ICCC
        public DataTable getCCC(ParametrosConexion connectionParameters, int idEjercicio)
        {
            // The account parts and the owning party id are returned exactly as stored, for the
            // year.
            string strComandoCCC = "SELECT CCC.IDCCC, CCC.CODBANCO, CCC.CODSUC, CCC.DC, CCC.CUENTA, CCC.IDENT FROM CCC " +
                                   " WHERE CCC.IDEJER = " + idEjercicio.ToString();
            DataTable tablaCCC = localSelect(connectionParameters, strComandoCCC);
            
            return tablaCCC;
        }
        #endregion

        #region Interfaz IValidation
        public bool getValidationData(ParametrosConexion connectionParameters, int idEjercicio, Stream streamValidation)
        {
            // A null stream returns false before any query is run.
            if(streamValidation == null) { return false; }

            // Rewinds seekable streams so the XML is written from the start. A stream that cannot
            // seek is written from its current position.
            if (streamValidation.CanSeek) { streamValidation.Seek(0, SeekOrigin.Begin); }

            try
            {
                // Each get call opens its own connections, and their query errors already give
                // empty tables. Exceptions here come mainly from DataSet or stream handling.
                DataTable tablaSubCta = getSubcuentas(connectionParameters, idEjercicio);
                // The names set here become the element names in the XML, and they replace the
                // name getSubcuentasSubcuentas gave its table.
                tablaSubCta.TableName = "SUBCTA";

                DataTable tablaSubCtaEnti = getSubcuentasEntidades(connectionParameters, idEjercicio);
                tablaSubCtaEnti.TableName = "SUBCTA_ENTI";

                DataTable tableContrapartidas = getContrapartidas(connectionParameters, idEjercicio);
                tableContrapartidas.TableName = "CONTRA_TIPOOP_TIPOBIEN";

                DataTable tableCCC = getCCC(connectionParameters, idEjercicio);
                tableCCC.TableName = "CCC";

                DataTable tableEntidades = getEntidades(connectionParameters, idEjercicio);
                tableEntidades.TableName = "ENTIDADES";

                DataTable tableSubctaSubcta = getSubcuentasSubcuentas(connectionParameters, idEjercicio);
                tableSubctaSubcta.TableName = "SUBCTA_SUBCTA";

                DataTable tableSubctaImpuesto = getSubcuentasImpuesto(connectionParameters, idEjercicio);
                tableSubctaImpuesto.TableName = "SUBCTA_IMPUESTO";

                DataSet ds = new DataSet();
                ds.Tables.AddRange(new DataTable[] { tablaSubCta, tablaSubCtaEnti, tableContrapartidas, tableCCC, tableEntidades, tableSubctaSubcta, tableSubctaImpuesto });
                // WriteXml without a mode writes the data only, with no schema. Any exception
                // before this point returns false.
                ds.WriteXml(streamValidation);
                return true;
            }
            catch { return false; }
        }
        #endregion

        #region Interfaz IAsientos
        public DataTable getAsientos(ParametrosConexion connectionParameters, int idEjercicio)
        {
            // Only these thirteen columns are read, and the method runs no import logic itself.
            // setAsientos expects a different set of columns, such as NUMASIENTO and COD_SUBCTA.
            string strComandoAsientos = "SELECT ASIEN," + 
                                        "CONCEPTO," +
                                        "DOCUMENTO," + 
                                        "EURODEBE," +
                                        "EUROHABER,"  +
                                        "FACTURA," +
                                        "SERIE," +
                                        "IVA," +
                                        "RECEQUIV," +
                                        "BASEEURO," +
                                        "FECHA," +
                                        "FECHA_OP," +
                                        "FECHA_EX " +
                                        "FROM APUNTES WHERE IDEJER = " + idEjercicio.ToString();

            DataTable tablaAsientos = localSelect(connectionParameters, strComandoAsientos);

            return tablaAsientos;
        }

        /// <summary>
        /// Imports the rows into APUNTES_TMP in a single transaction. All rows are assumed to share
        /// the GUID_EFF2 of the first row. Any failure, an empty table among them, rolls the
        /// import back and returns false.
        /// </summary>
        public bool setAsientos(DataTable tableAsientos, ParametrosConexion connectionParameters, int idEjercicio)
        {
            bool blnRetorno = true;
            string guid_lote = string.Empty;
            // "00" marks that no group has been seen yet. A first row whose NUMASIENTO is "00"
            // therefore does not start a group, and nextEntryNumber stays empty for it.
            string ultimoNumeroAsiento = "00";
            string entryNumber = string.Empty;

            Neutral_BBDD.Neutral_BBDD baseDatos = new Neutral_BBDD.Neutral_BBDD();
            baseDatos.connectDataBase(connectionParameters);
            // The transaction starts before the lookup, so the deletion of an earlier import is
            // undone if any later step fails.
            baseDatos.startTransaction();
            try
            {

                // Eliminar la transferencia en caso de que ya este procesada anteriormente
                DataTable dataGUID = new DataTable();
                // Earlier imports are found by the first row's GUID_EFF2, which is stored as
                // GUID_EDOC. An empty table throws on Rows[0] and rolls back.
                baseDatos.consulta("SELECT ASIEN, GUID_LOTE FROM APUNTES_TMP WHERE GUID_EDOC = '" +  tableAsientos.Rows[0]["GUID_EFF2"].ToString().Trim().Replace("'", "''") + "'" , dataGUID);

                if (dataGUID.Rows.Count > 0)
                {
                    // On re-import the earlier batch GUID and entry number are kept, so the
                    // replacement lines carry the same identifiers.
                    guid_lote = dataGUID.Rows[0]["GUID_LOTE"].ToString();
                    entryNumber = dataGUID.Rows[0]["ASIEN"].ToString();
                    baseDatos.ejecutaCommando("DELETE FROM APUNTES_TMP WHERE GUID_EDOC = ?", new List<object> { tableAsientos.Rows[0]["GUID_EFF2"].ToString().Trim() });
                }
                dataGUID.Dispose();

                string nextEntryNumber = string.Empty;
                foreach (DataRow entry in tableAsientos.Rows)
                {
                    // Groups are detected only by comparing each row with the one before it, so
                    // lines of one entry must be next to each other. For example, NUMASIENTO 1, 1,
                    // 2, 1 gives Q-n, Q-n, Q-n+1 and Q-n+2.
                    if (ultimoNumeroAsiento != entry["NUMASIENTO"].ToString())
                    {
                        // On re-import the first group reuses the existing number and the others take
                        // new ones.
                        if (string.IsNullOrEmpty(entryNumber))
                        {
                            // al ser un nuevo número de asiento saco un nuevo entry number
                            nextEntryNumber = getNextEntryNumber(baseDatos, idEjercicio, 1);
                        }
                        else
                        {
                            // Utilizo el existente
                            nextEntryNumber = entryNumber;
                            // Clearing the number means only the first group reuses the earlier
                            // entry number.
                            entryNumber = string.Empty;
                        }                 
                    }

                    // An unknown code gives 0. For the counterpart, 0 means the IDCONTRA column is
                    // stored as null.
                    int idSubcta = getBookAccountId( entry["COD_SUBCTA"].ToString().Trim(), idEjercicio, baseDatos);
                    int idContra = getBookAccountId(entry["COD_CONTRA"].ToString().Trim(), idEjercicio, baseDatos);
                    // The input type codes are shifted to stored ids: TIPOBIEN 0 becomes 2 and
                    // TIPOOPERACION 0 becomes 1.
                    int idTipoBien = Convert.ToInt32(entry["TIPOBIEN"]) + 2;
                    int idTipoOperacion = Convert.ToInt32(entry["TIPOOPERACION"]) + 1;

                    if (idContra != 0)
                    {
                        // The counterpart's party NIF and name overwrite TERNIF and TERNOM in the
                        // caller's row. A counterpart with no linked party still returns two empty
                        // strings, which blank those cells.
                        List<string> rowEntity = getNIFBySubcta(idContra, baseDatos);
                        if (rowEntity.Count == 2)
                        {
                            entry["TERNIF"] = rowEntity[0];
                            entry["TERNOM"] = rowEntity[1];
                        }
                    }

                    // The 22 columns must match the order of the list built by
                    // generateEntryInsertParameters.
                    string command = "INSERT INTO APUNTES_TMP " +
                                    "(ASIEN,IDEJER,IDSUBCTA,CONCEPTO,EURODEBE,EUROHABER,IDCONTRA,FACTURA,IVA,RECEQUIV,BASEEURO,FECHA,FECHA_EX,FECHA_OP,IDTOP,IDTBIEN,GUID_EDOC,GUID_LOTE,INCLUIR_347_349,INCLUIR_340,TERNIF,TERNOM) VALUES " +
                                    "(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                    baseDatos.ejecutaCommando(command, generateEntryInsertParameters(entry, idSubcta, idContra, idTipoBien, idTipoOperacion, idEjercicio, nextEntryNumber, guid_lote, baseDatos));

                    ultimoNumeroAsiento = entry["NUMASIENTO"].ToString();
                }

                baseDatos.commitTransaction();
            }
            catch
            {
                // Any exception, including an empty table or a missing input column, undoes the
                // work done on this connection and makes the method return false.
                baseDatos.rollbackTransaction();
                blnRetorno = false;
            }
            baseDatos.disconnectDataBase();
            baseDatos.Dispose();
            return blnRetorno;
        }

        /// <summary>
        /// Reads the highest NUMERACION for the year, adds 1 and forms "Q-" plus that number. Every
        /// try is written to NUMERACION_TMP, even when the number is already taken, so the next try
        /// reads a higher value. For example, a maximum of 41 gives Q-42; if APUNTES already has
        /// Q-42, 42 is written and the next pass returns Q-43.
        /// </summary>
        private static string getNextEntryNumber(Neutral_BBDD.Neutral_BBDD objNeutral, int idEjercicio, int idUsuario)
        {
            string newEntryNumber = string.Empty;
            bool repeat = true;
            int intRetorno = 0;

            DataTable dataTmp = new DataTable();
            while (repeat)
            {
                // Cojo el último o seguiente número de sistema
                objNeutral.consulta("SELECT FIRST 1 NUMERACION FROM NUMERACION_TMP WHERE IDEJER = " + idEjercicio.ToString() + " ORDER BY NUMERACION DESC", dataTmp);
                // With no reservations yet, intRetorno starts from 0, so the first number is Q-1.
                if (dataTmp.Rows.Count > 0)
                {
                    intRetorno = Convert.ToInt32(dataTmp.Rows[0]["NUMERACION"]);
                }
                intRetorno += 1;

                // Como enumero los asientos
                newEntryNumber = "Q-" + intRetorno;

                if (!EntryExists(newEntryNumber, objNeutral, idEjercicio))
                {
                    repeat = false;
                }

                // The reservation runs on the caller's connection, and the user id is stored in
                // IDUSER.
                objNeutral.ejecutaCommando("INSERT INTO NUMERACION_TMP (IDEJER, ASIEN, NUMERACION, IDUSER) VALUES (" + idEjercicio.ToString() + ",'" + newEntryNumber + "'," + intRetorno + "," + idUsuario.ToString() + ")");
                // The table is emptied so one attempt's rows are not read by the next one.
                dataTmp.Clear();
            }
            dataTmp.Clear();
            dataTmp.Dispose();
            return newEntryNumber;
        }

        /// <summary>
        /// Only posted lines in APUNTES are checked, not APUNTES_TMP. A null number is searched as
        /// an empty string.
        /// </summary>
        public static bool EntryExists(string numeroAsiento,  Neutral_BBDD.Neutral_BBDD objNeutral, int idEjercicio)
        {
            bool blnRetorno = true;
            DataTable dataTmp = new DataTable();
            string sql = "SELECT IDAPUNTE FROM APUNTES WHERE IDEJER = " + idEjercicio.ToString() + " AND ASIEN = '" + (numeroAsiento ?? string.Empty).Replace("'", "''") + "'";
            objNeutral.consulta(sql, dataTmp);

            blnRetorno = dataTmp.Rows.Count > 0;

            dataTmp.Clear();
            dataTmp.Dispose();
            return blnRetorno;
        }

        /// <summary>
        /// Returns the IDSUBCTA for a code in the year, or 0 when there is none. Callers treat 0 as
        /// no subaccount.
        /// </summary>
        private static int getBookAccountId(string code, int idEjercicio, Neutral_BBDD.Neutral_BBDD objNeutral)
        {
            string strSQL = "SELECT IDSUBCTA FROM SUBCTA WHERE COD = '" + code.Trim().Replace("'", "''") + "' AND IDEJER = " + idEjercicio.ToString();
            int subctaReturn = 0;
            DataTable objDataTable = new DataTable();
            objNeutral.consulta(strSQL, objDataTable);
            if (objDataTable.Rows.Count > 0)
            {
                subctaReturn = Convert.ToInt32(objDataTable.Rows[0]["IDSUBCTA"]);
            }
            objDataTable.Clear();
            objDataTable.Dispose();
            return subctaReturn;
        }

        /// <summary>
        /// Builds the 22 values in the column order of the APUNTES_TMP insert in setAsientos. The
        /// entry row must have every column read below, and FECHA_OP is the only optional one.
        /// </summary>
        private static List<object> generateEntryInsertParameters(DataRow entry, int idSubcta, int idContra , int idTipoBien , int idTipoOperacion, int idEjercicio, string entryNumber, string guid_lote, Neutral_BBDD.Neutral_BBDD objNeutral)
        {
            List<object> lstParam = new List<object>();
            lstParam.Add(entryNumber);
            lstParam.Add(idEjercicio);
            lstParam.Add(idSubcta);
            lstParam.Add(entry["CONCEPTO"]);

            // DEBE_HABER 0 puts IMPORTE on the debit side, and any other value puts it on the
            // credit side. For example, IMPORTE 100 with DEBE_HABER 1 gives EURODEBE 0 and
            // EUROHABER 100.
            if (Convert.ToInt32(entry["DEBE_HABER"]) == 0)
            {
                lstParam.Add(entry["IMPORTE"]);
                lstParam.Add(0);
            }
            else
            {
                lstParam.Add(0);
                lstParam.Add(entry["IMPORTE"]);
            }
            
            // A counterpart id of 0 from getBookAccountId is stored as null.
            if (idContra != 0)
            {
                lstParam.Add(idContra);
            }
            else
            {
                lstParam.Add(DBNull.Value);
            }

            lstParam.Add(entry["NUMFACTURA"]);

            // A null or empty VAT percentage is stored as null rather than 0. The surcharge, base
            // and FECHA_EX values below follow the same rule.
            if (entry["PORCENTAJE_IVA"] != DBNull.Value && !String.IsNullOrEmpty(entry["PORCENTAJE_IVA"].ToString()))
            {
                lstParam.Add(entry["PORCENTAJE_IVA"]);
            }
            else
            {
                lstParam.Add(DBNull.Value);
            }
            
            if (entry["PORCENTAJE_RECEQUIV"] != DBNull.Value && !String.IsNullOrEmpty(entry["PORCENTAJE_RECEQUIV"].ToString()))
            {
                lstParam.Add(entry["PORCENTAJE_RECEQUIV"]);
            }
            else
            {
                lstParam.Add(DBNull.Value);
            }
            
            if (entry["BASEIMPONIBLE"] != DBNull.Value && !String.IsNullOrEmpty(entry["BASEIMPONIBLE"].ToString()))
            {
                lstParam.Add(entry["BASEIMPONIBLE"]);
            }
            else
            {
                lstParam.Add(DBNull.Value);
            }

            // FECHA is passed through unchecked, so a null here stays null.
            lstParam.Add(entry["FECHA"]);

            if (entry["FECHA_EX"] != DBNull.Value && !String.IsNullOrEmpty(entry["FECHA_EX"].ToString()))
            {
                lstParam.Add(entry["FECHA_EX"]);
            }
            else
            {
                lstParam.Add(DBNull.Value);
            }
            
            // A table without a FECHA_OP column gets a null operation date instead of throwing.
            if (entry.Table.Columns.IndexOf("FECHA_OP") != -1)
            {
                if (entry["FECHA_OP"] != DBNull.Value && !String.IsNullOrEmpty(entry["FECHA_OP"].ToString()))
                {
                    lstParam.Add(entry["FECHA_OP"]);
                }
                else
                {
                    lstParam.Add(DBNull.Value);
                }
            }
            else
            {
                lstParam.Add(DBNull.Value);
            }

            lstParam.Add(idTipoOperacion);
            lstParam.Add(idTipoBien);

            // GUID_EFF2 is stored as GUID_EDOC, the key setAsientos uses to find and delete an
            // earlier import of the same document.
            lstParam.Add(entry["GUID_EFF2"]);
            // On a first import this is an empty string, not null.
            lstParam.Add(guid_lote);
            lstParam.Add(entry["INCL_347_349"]);
            lstParam.Add(entry["INCL_340"]);
            lstParam.Add(entry["TERNIF"]);
            lstParam.Add(entry["TERNOM"]);
            return lstParam;
        }
        #endregion

        #region Interfaz IEmpresa
        /// <summary>
        /// Always throws, so IEmpresa callers get no data from this class.
        /// </summary>
        public DataTable getEmpresas()
        {
            throw new NotSupportedException();
        }
        #endregion 

        #region Métodos Internos
        /// <summary>
        /// Opens a connection for this one query and closes it again. Query errors are swallowed
        /// and give an empty or partly filled table, but errors from connectDataBase are not
        /// caught.
        /// </summary>
        private static DataTable localSelect(ParametrosConexion connectionParameters, string sql)
        {
            Neutral_BBDD.Neutral_BBDD baseDatos = new Neutral_BBDD.Neutral_BBDD();
            baseDatos.connectDataBase(connectionParameters);
            
            DataTable tableRes = new DataTable();
            try
            {
                baseDatos.consulta(sql, tableRes);
            }
            catch { }

            baseDatos.disconnectDataBase();
            baseDatos.Dispose();

            return tableRes;
        }

        /// <summary>
        /// Returns the highest value of fieldName in the table, optionally filtered, or 0 when
        /// there are no rows. The set methods use it to read the key of the row they just inserted.
        /// </summary>
        private static int getLastId(string tableName, string fieldName, Neutral_BBDD.Neutral_BBDD objNeutral, string filter)
        {
            DataTable dataTmp = new DataTable();
            int intRetorno = 0;

            // Table, field and filter are built into the SQL as text, so callers must pass valid
            // identifiers and a valid condition.
            string sql = "SELECT FIRST 1 " + fieldName + " FROM " + tableName;
            if (!string.IsNullOrEmpty(filter))
            {
                sql += " WHERE " + filter;
            }
            sql += " ORDER BY " + fieldName + " DESC ";
            objNeutral.consulta(sql, dataTmp);

            if (dataTmp.Rows.Count > 0)
            {
                intRetorno = Convert.ToInt32(dataTmp.Rows[0][fieldName]);
            }
            dataTmp.Dispose();

            return intRetorno;
        }

        /// <summary>
        /// Returns the NIF and name of a party linked to the subaccount, or an empty list when the
        /// subaccount id does not exist.
        /// </summary>
        public static List<string> getNIFBySubcta(int idSubcta, Neutral_BBDD.Neutral_BBDD objNeutral)
        {
            List<string> lstRetorno = new List<string>();
            string sql = "SELECT SU.IDSUBCTA, ENT.NIF, ENT.NOMBRE " +
                         " FROM SUBCTA SU  " +
                         " LEFT JOIN SUBCTA_ENTI SUE ON SU.IDSUBCTA = SUE.IDSUBCTA  " +
                         " LEFT JOIN ENTIDADES ENT ON SUE.IDENT = ENT.IDENT  " +
                         " WHERE SU.IDSUBCTA = " + idSubcta;
            
            DataTable tabla = new DataTable();
            objNeutral.consulta(sql, tabla);

            // With no linked party, the LEFT JOINs still return one row. DBNull.ToString gives "",
            // so the list holds two empty strings. With several links, the first row returned is
            // used.
            if (tabla.Rows.Count > 0)
            {
                lstRetorno.Add(tabla.Rows[0]["NIF"].ToString().Trim());
                lstRetorno.Add(tabla.Rows[0]["NOMBRE"].ToString().Trim());
            }

            tabla.Dispose();

            return lstRetorno;
        }
        #endregion
    }
}
