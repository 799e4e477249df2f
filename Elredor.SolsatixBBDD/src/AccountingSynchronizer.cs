/*
 * Moves accounting master data and journal entries between XML streams and a relational database
 * reached through Neutral_BBDD. setAccountingData maps the caller's exercise id to a local
 * EJERCICIO row, creating that row if needed, and rebuilds SUBCTA, ENTIDAD and their link tables
 * for it. getAccountingData writes those tables back as XML, and clearAccountingData empties them.
 * InsertEntry turns an invoice into an ASIENTO header, APUNTE lines and GRUPO_BI tax groups, and
 * the DeleteEntry overloads remove them child-first. Several operations exist both as a wrapper
 * that owns its connection and as an overload on a caller's Neutral_BBDD, so steps can share one
 * transaction.
 */
namespace Elredor.SolsatixBBDD
{
    using System.Data;
    using System.IO;
    using Neutral_BBDD;
    using static Interfaces_Publicas.Estructuras;
    using Elredor.SolsatixUtils.Data;
    using System.Collections.Generic;
    using System;

    /// <summary>
    /// The class holds no fields. All state lives in the Neutral_BBDD connection and the DataSets
    /// passed to each method, so each call works only through its parameters.
    /// </summary>
    public static class AccountingSynchronizer
    {
        #region Datos_Globales
        /// <summary>
        /// Written to IDESTADOREGISTRO as its integer value. setAccountingData stores rows as
        /// synchronized (1), while the public InsertBookAccount marks the entity row it builds as
        /// added (2).
        /// </summary>
        public enum EstadoRegistro
        {
            synchronized = 1,
            added = 2,
            modified = 3,
            deleted = 4
        }

        /// <summary>
        /// Direction of an invoice as decided in InsertEntry: recibida when the first VAT
        /// sub-account code starts with 472, emitida otherwise. It selects the 0/1 debit/credit
        /// flag of each posting line.
        /// </summary>
        public enum TipoFactura {emitida, recibida}

        public enum TipoImpuesto { iva = 1, irpf = 2, re = 3}

        /// <summary>
        /// exerciseStruct
        /// </summary>
        public struct ExerciseStruct
        {
            /// <summary>
            /// Local IDEJERCICIO in the EJERCICIO table. 0 means no local exercise has been found
            /// or created yet.
            /// </summary>
            public int idEjercicioSolsatix;
            /// <summary>
            /// Exercise id supplied by the caller. It is stored as IDEJERCICIO_ORIGEN and used to
            /// look up the local id.
            /// </summary>
            public int idEjercicioOrigen;
        }
        #endregion



        #region Funciones_de_negocio
        /// <summary>
        /// Deletes the master data of one exercise inside a single transaction. Returns true only
        /// when all five deletes and the commit succeed; any exception rolls everything back and
        /// yields false.
        /// </summary>
        public static bool clearAccountingData(string idEjercicio, ParametrosConexion connectingParameters)
        {
            bool result = false;

            Neutral_BBDD objNeutral = new Neutral_BBDD();
            try
            {
                // Connecting inside the try means a connection failure also lands in the catch and
                // its rollback call.
                objNeutral.connectDataBase(connectingParameters);

                objNeutral.startTransaction();

                // Link tables are cleared before ENTIDAD and SUBCTA, so no link row is left
                // pointing at an account or entity that is already gone.
                objNeutral.ejecutaCommando(Solsatix_Querys.DeleteSubctaSubcta(idEjercicio));

                objNeutral.ejecutaCommando(Solsatix_Querys.DeleteSubctaImpuesto(idEjercicio));

                objNeutral.ejecutaCommando(Solsatix_Querys.DeleteSubctaEntidad(idEjercicio));

                objNeutral.ejecutaCommando(Solsatix_Querys.DeleteEntidad(idEjercicio));

                objNeutral.ejecutaCommando(Solsatix_Querys.DeleteSubcta(idEjercicio));

                objNeutral.commitTransaction();

                result = true;
            }
            catch
            {
                objNeutral.rollbackTransaction();

                result = false;
            }

            // Runs after both the success and the failure path, so the connection is released
            // whatever the outcome.
            objNeutral.disconnectDataBase();
            objNeutral.Dispose();

            return result;
        }

        /// <summary>
        /// Replaces the master data of one exercise with the contents of an XML stream, all in one
        /// transaction. The id is the caller's external exercise id; it is mapped to a local
        /// EJERCICIO row, which is created on first use. A null stream returns false before any
        /// connection is opened.
        /// </summary>
        public static bool setAccountingData(string idEjercicio, ParametrosConexion connectingParameters, Stream validationStream)
        {
            bool result = false;

            if (validationStream == null)
            {
                return false;
            }

            Neutral_BBDD objNeutral = new Neutral_BBDD();

            // Connection and transaction start outside the try, so a failure here propagates as an
            // exception instead of a false return.
            objNeutral.connectDataBase(connectingParameters);

            objNeutral.startTransaction();

            DataSet WSDataset = new DataSet();

            // Rewinds a seekable stream so content the caller has just written is read from its
            // start. A non-seekable stream is read from its current position.
            if (validationStream.CanSeek)
                validationStream.Seek(0L, SeekOrigin.Begin);

            try
            {
                // ReadXml infers the tables from the XML. SUBCTA and ENTIDADES must be present,
                // because their Rows are read directly below; a missing table raises an exception,
                // which leads to rollback.
                WSDataset.ReadXml(validationStream);

                ExerciseStruct exerciseStruct = new ExerciseStruct();

                // A non-numeric id throws here and is caught, giving a rollback and false.
                exerciseStruct.idEjercicioOrigen = Convert.ToInt32(idEjercicio);

                exerciseStruct.idEjercicioSolsatix = exerciseExists(exerciseStruct, objNeutral);

                // 0 from exerciseExists means no row matches the external id, so a row is inserted
                // and its new local id is used from here on.
                if (exerciseStruct.idEjercicioSolsatix == 0)
                {
                    exerciseStruct.idEjercicioSolsatix = AccountingSynchronizer.InsertExercise(exerciseStruct, objNeutral);
                }


                //Construyo las wheres para los delete posteriores
                System.Text.StringBuilder queryWhereSubcta = new System.Text.StringBuilder();
                // The list starts with the literal '0' so the IN clause is never empty, even with
                // no incoming rows. For example, codes A1 and B'2 give ('0','A1','B''2').
                queryWhereSubcta.Append("('0'");

                foreach (DataRow subcta in WSDataset.Tables["SUBCTA"].Rows)
                    queryWhereSubcta.Append(",'" + escapeSqlLiteral(subcta["CODIGO"].ToString()) + "'");

                queryWhereSubcta.Append(")");

                
                System.Text.StringBuilder queryWhereEntidad = new System.Text.StringBuilder();
                // Built the same way as the account list, from each entity's NIF, quoted and
                // escaped.
                queryWhereEntidad.Append("('0'");

                foreach (DataRow entidad in WSDataset.Tables["ENTIDADES"].Rows)
                    queryWhereEntidad.Append(",'" + escapeSqlLiteral(entidad["NIF"].ToString()) + "'");

                queryWhereEntidad.Append(")");

                //Borro las tablas rescatadas del servidor, para limpiarlas
                objNeutral.ejecutaCommando("DELETE FROM SUBCTA_SUBCTA WHERE IDEJERCICIO = " + exerciseStruct.idEjercicioSolsatix.ToString());
                // Together with the statement above, this empties the three link tables for the
                // whole exercise, because the stream supplies all of their rows again below.
                objNeutral.ejecutaCommando("DELETE FROM SUBCTAIMPUESTO WHERE IDEJERCICIO = " + exerciseStruct.idEjercicioSolsatix.ToString());
                objNeutral.ejecutaCommando("DELETE FROM SUBCTA_ENTIDAD WHERE IDEJERCICIO = " + exerciseStruct.idEjercicioSolsatix.ToString());
                // Accounts and entities are deleted only where their code or NIF appears in the
                // incoming data. Rows of the exercise that the stream does not mention are kept.
                objNeutral.ejecutaCommando("DELETE FROM SUBCTA WHERE CODIGO IN " + queryWhereSubcta.ToString() + " AND IDEJERCICIO = " + exerciseStruct.idEjercicioSolsatix.ToString());
                objNeutral.ejecutaCommando("DELETE FROM ENTIDAD WHERE NIF IN " + queryWhereEntidad.ToString() + " AND IDEJERCICIO = " + exerciseStruct.idEjercicioSolsatix.ToString());

                // Each account and entity is inserted with state synchronized. The insert helpers
                // catch their own database errors and return a bool, which is not inspected here.
                foreach (DataRow subcuenta in WSDataset.Tables["SUBCTA"].Rows)
                {
                    InsertBookAccount(objNeutral, subcuenta, exerciseStruct.idEjercicioSolsatix.ToString(), EstadoRegistro.synchronized);
                }

                foreach (DataRow entidad in WSDataset.Tables["ENTIDADES"].Rows)
                {
                    InsertEntity(objNeutral, entidad, exerciseStruct.idEjercicioSolsatix.ToString(), EstadoRegistro.synchronized);
                }

                // These tables are optional. Each is processed only when the XML contains it, so a
                // stream without links still synchronizes accounts and entities.
                if (WSDataset.Tables.Contains("SUBCTA_SUBCTA"))
                {
                    foreach (DataRow scHijas in WSDataset.Tables["SUBCTA_SUBCTA"].Rows)
                    {
                        // SUBCTA_REF is stored as CODIGOSUBCTA_1 and SUBCTA_LOC as CODIGOSUBCTA_2,
                        // both trimmed.
                        InsertBookAccountBookAccount(objNeutral, scHijas["SUBCTA_REF"].ToString().Trim(), scHijas["SUBCTA_LOC"].ToString().Trim(), exerciseStruct.idEjercicioSolsatix.ToString());
                    }
                }

                DataTable tablePorcentajeTipoImpuesto = new DataTable();

                // The whole rate table is loaded once. findPorcentajeTipoImpuesto then filters it
                // in memory for each tax row instead of querying the database per row.
                objNeutral.consulta("SELECT * FROM PORCENTAJETIPOIMPUESTO", tablePorcentajeTipoImpuesto);

                if (WSDataset.Tables.Contains("SUBCTA_IMPUESTO"))
                {
                    foreach (DataRow scImpuesto in WSDataset.Tables["SUBCTA_IMPUESTO"].Rows)
                    {
                        InsertTaxBookAccount(objNeutral, scImpuesto, exerciseStruct.idEjercicioSolsatix.ToString(), tablePorcentajeTipoImpuesto);
                    }
                }

                if (WSDataset.Tables.Contains("SUBCTA_ENTI"))
                {
                    foreach (DataRow scEntidad in WSDataset.Tables["SUBCTA_ENTI"].Rows)
                    {
                        // Account and entity codes are passed without trimming, unlike the
                        // SUBCTA_SUBCTA pairs above.
                        InsertBookAccountEntity(objNeutral, scEntidad["CODIGOSUBCTA"].ToString(), scEntidad["CODIGOENTIDAD"].ToString(), exerciseStruct.idEjercicioSolsatix.ToString());
                    }
                }

                // The commit is reached only after every step; an exception anywhere above skips
                // it and goes to the rollback.
                objNeutral.commitTransaction();
                result = true;
            }
            catch
            {
                objNeutral.rollbackTransaction();
                result = false;
            }

            // Runs after either branch. The DataSet is cleared and disposed along with the
            // connection.
            objNeutral.disconnectDataBase();
            objNeutral.Dispose();
            WSDataset.Clear();
            WSDataset.Dispose();
            return result;
        }

        /// <summary>
        /// Rescatar todos los datos de una sincronización
        /// </summary>
        /// <param name="idEjercicio"></param>
        /// <param name="connectingParameters"></param>
        /// <param name="validationStream"></param>
        /// <returns></returns>
        public static bool getAccountingData(string idEjercicio, ParametrosConexion connectingParameters, Stream validationStream)
        {
            // Reads the master-data tables of one exercise into the typed InvoiceContextData and
            // serializes them as XML into the caller's stream. Here the id is matched directly
            // against IDEJERCICIO, with no mapping through EJERCICIO. A null stream returns false
            // before connecting.
            bool result = false;

            if (validationStream == null)
            {
                return false;
            }

            InvoiceContextData WSDataset = new InvoiceContextData();

            Neutral_BBDD objNeutral = new Neutral_BBDD();

            objNeutral.connectDataBase(connectingParameters);

            objNeutral.startTransaction();

            // Rewinding makes the XML start at the beginning of a seekable stream.
            if (validationStream.CanSeek)
                validationStream.Seek(0L, SeekOrigin.Begin);

            try
            {
                // Normalizes the id to an invariant integer string once for all five queries. A
                // non-numeric id throws a FormatException, which the catch turns into a rollback
                // and false.
                string idEjercicioSql = formatSqlInteger(idEjercicio);
                objNeutral.consulta("SELECT * FROM SUBCTA WHERE IDEJERCICIO = " + idEjercicioSql, WSDataset.SUBCTA);
                objNeutral.consulta("SELECT * FROM ENTIDAD WHERE IDEJERCICIO = " + idEjercicioSql, WSDataset.ENTIDAD);
                objNeutral.consulta("SELECT * FROM SUBCTA_SUBCTA WHERE IDEJERCICIO = " + idEjercicioSql, WSDataset.SUBCTA_SUBCTA);
                objNeutral.consulta("SELECT * FROM SUBCTA_ENTIDAD WHERE IDEJERCICIO = " + idEjercicioSql, WSDataset.SUBCTA_ENTIDAD);
                // The left join adds PORCENTAJE and IDTIPOIMPUESTO to each tax link, so the XML
                // carries the rate itself and not only its IDPORCENTAJETI. Links whose
                // IDPORCENTAJETI matches no rate keep nulls in those two columns.
                objNeutral.consulta("SELECT SI.*, PTI.PORCENTAJE, PTI.IDTIPOIMPUESTO FROM SUBCTAIMPUESTO SI " + 
                                        "LEFT JOIN PORCENTAJETIPOIMPUESTO PTI ON SI.IDPORCENTAJETI = PTI.IDPORCENTAJETI " +
                                        "WHERE IDEJERCICIO = " + idEjercicioSql, WSDataset.SUBCTAIMPUESTO);

                // Writing happens before the commit, so a write error still reaches the catch and
                // the rollback.
                WSDataset.WriteXml(validationStream);

                objNeutral.commitTransaction();
                result = true;
            }
            catch
            {
                objNeutral.rollbackTransaction();
                result = false;
            }

            objNeutral.disconnectDataBase();
            objNeutral.Dispose();
            WSDataset.Clear();
            WSDataset.Dispose();
            return result;
        }
        /// <summary>
        /// Opens its own connection and delegates to the overload below. Connection errors are
        /// caught and reported as false.
        /// </summary>
        public static bool InsertEntity(ParametrosConexion connectingParameters, DataRow entidad, string idEjercicio, EstadoRegistro estadoRegistro) 
        {
            bool result = false;

            Neutral_BBDD objNeutral = new Neutral_BBDD();

            try
            {
                objNeutral.connectDataBase(connectingParameters);

                result = InsertEntity(objNeutral, entidad, idEjercicio, estadoRegistro);
            }
            catch
            {
                result = false;
            }

            objNeutral.disconnectDataBase();
            objNeutral.Dispose();

            return result;
        }

        /// <summary>
        /// Inserts one ENTIDAD row through 16 positional parameters built by
        /// EntidadTableInsertParameters. Any database error yields false instead of an exception.
        /// </summary>
        public static bool InsertEntity(Neutral_BBDD objNeutral, DataRow entidad, string idEjercicio, EstadoRegistro estadoRegistro)
        {
            bool result = false;

            string strInsert = "INSERT INTO ENTIDAD (IDEJERCICIO,NIF,NOMBRE,DIRECCION_1,DIRECCION_2,POBLACION,PROVINCIA,CODPOSTAL,PAIS,TELEFONO_1,TELEFONO_2,FAX,WWW,EMAIL,IDESTADOREGISTRO,ESTITULAR) "
                    + " VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

            try
            {
                objNeutral.ejecutaCommando(strInsert, EntidadTableInsertParameters(idEjercicio, entidad, estadoRegistro));

                result = true;
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Replaces the entity identified by VATID: it deletes any row with that NIF in the
        /// exercise, then inserts only NIF, name and state. If the delete fails, nothing is
        /// inserted and false is returned.
        /// </summary>
        public static bool InsertEntityShort(ParametrosConexion connectingParameters, DataRow entidad, string idEjercicio, EstadoRegistro estadoRegistro)
        {
            bool result = true;

            // The row must have VATID and COMPANYNAME columns. A missing column throws before the
            // connection is opened.
            string vatId = entidad["VATID"].ToString().Trim();

            string companyName = entidad["COMPANYNAME"].ToString().Trim();

            Neutral_BBDD objNeutral = new Neutral_BBDD();

            // Connect is outside any try, so connection errors propagate to the caller.
            objNeutral.connectDataBase(connectingParameters);

            if (DeleteEntity(vatId, idEjercicio, objNeutral))
            {
                string strInsert = "INSERT INTO ENTIDAD (IDEJERCICIO,NIF,NOMBRE,IDESTADOREGISTRO) "
                                + " VALUES (?,?,?,?)";

                List<Object> paramList = new List<Object>();
                paramList.Add(idEjercicio);
                paramList.Add(vatId);
                paramList.Add(companyName);
                // Stores the enum's numeric value, for example 1 for synchronized.
                paramList.Add(Convert.ToInt32(estadoRegistro));

                try
                {
                    objNeutral.ejecutaCommando(strInsert, paramList);

                    result = true;
                }
                catch
                {
                    result = false;
                }

                objNeutral.disconnectDataBase();
                objNeutral.Dispose();
            }
            else
            {
                result = false;
                objNeutral.disconnectDataBase();
                objNeutral.Dispose();
            }

            return result;
        }

        /// <summary>
        /// Deletes by NIF within one exercise. The NIF is quoted through escapeSqlLiteral and the
        /// exercise id is normalized by formatSqlInteger, whose FormatException is also caught
        /// here. Deleting zero rows still returns true.
        /// </summary>
        public static bool DeleteEntity(string NIF, string idEjercicio, Neutral_BBDD objNeutral)
        {
            try
            {
                string strDelete = "DELETE FROM ENTIDAD WHERE NIF = '" + escapeSqlLiteral(NIF) + "' AND IDEJERCICIO = " + formatSqlInteger(idEjercicio);

                objNeutral.ejecutaCommando(strDelete);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Updates the address, contact and name columns of the ENTIDAD row selected by IDENTIDAD.
        /// The 13 values come from EntidadTableModifyParameters in placeholder order.
        /// </summary>
        public static bool ModifyEntity(ParametrosConexion connectingParameters, DataRow entidad)
        {
            bool result = false;

            Neutral_BBDD objNeutral = new Neutral_BBDD();

            objNeutral.connectDataBase(connectingParameters);

            string strUpdate = "UPDATE ENTIDAD SET DIRECCION_1 = ?, DIRECCION_2 = ?, POBLACION = ?, PROVINCIA = ?, CODPOSTAL = ?, PAIS = ?, "
                             + " TELEFONO_1 = ?, TELEFONO_2 = ?, FAX = ?, WWW = ?, EMAIL = ?, NOMBRE = ? WHERE IDENTIDAD = ?";

            try
            {
                objNeutral.ejecutaCommando(strUpdate, EntidadTableModifyParameters(entidad));

                result = true;
            }
            catch
            {
                result = false;
            }

            objNeutral.disconnectDataBase();
            objNeutral.Dispose();

            return result;
        }

        /// <summary>
        /// Builds the 16 values for the ENTIDAD insert in exactly the column order of its INSERT
        /// statement. addLocalParam keeps the positions aligned by supplying an empty string
        /// wherever the row lacks a column.
        /// </summary>
        private static List<Object> EntidadTableInsertParameters(string idEjercicio, DataRow entidad, EstadoRegistro estadoRegistro)
        {
            List<Object> paramsList = new List<object>();

            DataColumnCollection listaCampos = entidad.Table.Columns;

            paramsList.Add(idEjercicio);

            // The NIF is read directly and trimmed, so a row without a NIF column throws instead
            // of getting a default.
            paramsList.Add(entidad["NIF"].ToString().Trim());

            AccountingSynchronizer.addLocalParam(listaCampos, "NOMBRE", entidad, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "DIRECCION_1", entidad, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "DIRECCION_2", entidad, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "POBLACION", entidad, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "PROVINCIA", entidad, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "CODPOSTAL", entidad, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "PAIS", entidad, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "TELEFONO_1", entidad, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "TELEFONO_2", entidad, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "FAX", entidad, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "WWW", entidad, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "EMAIL", entidad, paramsList);

            paramsList.Add(Convert.ToInt32(estadoRegistro));

            // ESTITULAR is 1 only when an IDTENT column exists and its text is exactly "1". Any
            // other value, a DBNull or a missing column gives 0.
            if (entidad.Table.Columns.IndexOf("IDTENT") != -1)
            {
                if (entidad["IDTENT"].ToString() == "1")
                {
                    paramsList.Add(1);
                }
                else
                {
                    paramsList.Add(0);
                }
            }
            else
            {
                paramsList.Add(0);
            }

            return paramsList;
        }

        /// <summary>
        /// Returns the 13 UPDATE values, ending with IDENTIDAD for the WHERE clause. Without an
        /// IDENTIDAD column, that last value becomes an empty string.
        /// </summary>
        private static List<Object> EntidadTableModifyParameters(DataRow entidad)
        {
            List<Object> paramsList = new List<object>();

            DataColumnCollection listaCampos = entidad.Table.Columns;

            AccountingSynchronizer.addLocalParam(listaCampos, "DIRECCION_1", entidad, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "DIRECCION_2", entidad, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "POBLACION", entidad, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "PROVINCIA", entidad, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "CODPOSTAL", entidad, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "PAIS", entidad, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "TELEFONO_1", entidad, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "TELEFONO_2", entidad, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "FAX", entidad, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "WWW", entidad, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "EMAIL", entidad, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "NOMBRE", entidad, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "IDENTIDAD", entidad, paramsList);
            
            return paramsList;
        }

        /// <summary>
        /// Inserts one SUBCTA row with 17 positional values. Returns false on a database error and
        /// true otherwise.
        /// </summary>
        private static bool InsertBookAccount(Neutral_BBDD objNeutral, DataRow cuenta, string idEjercicio, EstadoRegistro estadoRegistro)
        {
            bool result = true;

            string strInsert = "INSERT INTO SUBCTA (IDEJERCICIO,CODIGO,TITULO,NIF,NOMBRE,DIRECCION_1,DIRECCION_2,POBLACION,PROVINCIA,CODPOSTAL,PAIS,TELEFONO_1,TELEFONO_2,FAX,WWW,EMAIL,IDESTADOREGISTRO) "
                             + " VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

            try
            {
                objNeutral.ejecutaCommando(strInsert, BookAccountTableInsertParameters(idEjercicio, cuenta, estadoRegistro));
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Inserts an account and, only when that succeeds, appends a matching entity row to the
        /// caller's tableEntidades in memory; nothing is written to ENTIDAD here. The account row
        /// must carry IDEJERCICIO and all address columns, and tableEntidades must have those
        /// columns plus IDESTADOREGISTRO and ESTITULAR, or the indexer throws.
        /// </summary>
        public static bool InsertBookAccount(ParametrosConexion connectingParameters, DataRow cuenta, string idEjercicio, EstadoRegistro estadoRegistro, ref DataTable tableEntidades)
        {
            bool result = true;

            Neutral_BBDD objNeutral = new Neutral_BBDD();

            // There is no try around the connect or the row copy, so exceptions from either
            // propagate to the caller.
            objNeutral.connectDataBase(connectingParameters);

            result = InsertBookAccount(objNeutral, cuenta, idEjercicio, estadoRegistro);

            if (result)
            {
                DataRow row = tableEntidades.NewRow();
                // IDEJERCICIO is taken from the account row, not from the idEjercicio argument
                // used for the SUBCTA insert.
                row["IDEJERCICIO"] = cuenta["IDEJERCICIO"];
                row["NIF"] = cuenta["NIF"];
                row["NOMBRE"] = cuenta["NOMBRE"];
                row["DIRECCION_1"] = cuenta["DIRECCION_1"];
                row["DIRECCION_2"] = cuenta["DIRECCION_2"];
                row["POBLACION"] = cuenta["POBLACION"];
                row["PROVINCIA"] = cuenta["PROVINCIA"];
                row["CODPOSTAL"] = cuenta["CODPOSTAL"];
                row["PAIS"] = cuenta["PAIS"];
                row["TELEFONO_1"] = cuenta["TELEFONO_1"];
                row["TELEFONO_2"] = cuenta["TELEFONO_2"];
                row["FAX"] = cuenta["FAX"];
                row["WWW"] = cuenta["WWW"];
                row["EMAIL"] = cuenta["EMAIL"];
                // ESTITULAR 0 marks the entity as not the holder.
                row["IDESTADOREGISTRO"] = (int)EstadoRegistro.added;
                row["ESTITULAR"] = 0;

                
                tableEntidades.Rows.Add(row);
            }

            objNeutral.disconnectDataBase();

            objNeutral.Dispose();

            return result;
        }

        /// <summary>
        /// Updates an account's address, contact and TITULO columns by IDSUBCTA, using the 13
        /// values from BookAccountTableModifyParameters.
        /// </summary>
        private static bool ModifyBookAccount(ParametrosConexion connectingParameters, DataRow cuenta)
        {
            bool result = false;

            Neutral_BBDD objNeutral = new Neutral_BBDD();

            objNeutral.connectDataBase(connectingParameters);

            string strUpdate = "UPDATE SUBCTA SET DIRECCION_1 = ?, DIRECCION_2 = ?, POBLACION = ?, PROVINCIA = ?, CODPOSTAL = ?, PAIS = ?, "
                             + " TELEFONO_1 = ?, TELEFONO_2 = ?, FAX = ?, WWW = ?, EMAIL = ?, TITULO = ? WHERE IDSUBCTA = ?";

            try
            {
                objNeutral.ejecutaCommando(strUpdate, BookAccountTableModifyParameters(cuenta));

                result = true;
            }
            catch
            {
                result = false;
            }

            objNeutral.disconnectDataBase();
            objNeutral.Dispose();

            return result;
        }

        /// <summary>
        /// Deletes an account by trimmed code within one exercise. When no row matches, the call
        /// still counts as a success.
        /// </summary>
        private static bool DeleteBookAccount(string code, string idEjercicio, Neutral_BBDD objNeutral)
        {
            bool result = false;

            try
            {
                string strDelete = "DELETE FROM SUBCTA WHERE CODIGO = '" + escapeSqlLiteral(code.Trim()) + "' AND IDEJERCICIO = " + formatSqlInteger(idEjercicio);

                objNeutral.ejecutaCommando(strDelete);
                result = true;
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Deletes by the key IDSUBCTA; the integer is formatted straight into the statement.
        /// </summary>
        private static bool DeleteBookAccount(int idSubcta, Neutral_BBDD objNeutral)
        {
            bool result = false;

            string strDelete = "DELETE FROM SUBCTA WHERE IDSUBCTA = " + idSubcta.ToString();

            try
            {
                objNeutral.ejecutaCommando(strDelete);
                result = true;
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Wrapper that owns its connection, around the IDSUBCTA overload.
        /// </summary>
        private static bool DeleteBookAccount(int idSubcta, ParametrosConexion connectingParameters)
        {
            bool result = false;

            Neutral_BBDD objNeutral = new Neutral_BBDD();

            objNeutral.connectDataBase(connectingParameters);

            try
            {
                result = DeleteBookAccount(idSubcta, objNeutral);
            }
            catch
            {
                result = false;
            }

            objNeutral.disconnectDataBase();
            objNeutral.Dispose();

            return result;
        }

        /// <summary>
        /// Wrapper that owns its connection, around the code-based overload. Its parameters come in
        /// a different order from that overload's.
        /// </summary>
        private static bool DeleteBookAccount(string code, ParametrosConexion connectingParameters, string idEjercicio)
        {
            bool result = false;

            Neutral_BBDD objNeutral = new Neutral_BBDD();

            objNeutral.connectDataBase(connectingParameters);

            try
            {
                result = DeleteBookAccount(code, idEjercicio, objNeutral);
            }
            catch
            {
                result = false;
            }

            objNeutral.disconnectDataBase();
            objNeutral.Dispose();

            return result;
        }

        /// <summary>
        /// Opens a connection, inserts one SUBCTA_SUBCTA link and disconnects. The connect call is
        /// outside any try.
        /// </summary>
        public static bool  InsertBookAccountBookAccount(ParametrosConexion connectingParameters, string codAccount1, string codAccount2, string idEjercicio)
        {
            bool result = true;

            Neutral_BBDD objNeutral = new Neutral_BBDD();

            objNeutral.connectDataBase(connectingParameters);

            result = InsertBookAccountBookAccount(objNeutral, codAccount1, codAccount2, idEjercicio);

            objNeutral.disconnectDataBase();
            objNeutral.Dispose();

            return result;
        }

        /// <summary>
        /// Links two account codes within one exercise, inserting the codes exactly as given. A
        /// database error returns false.
        /// </summary>
        public static bool InsertBookAccountBookAccount(Neutral_BBDD objNeutral, string codAccount1, string codAccount2, string idEjercicio)
        {
            string strInsert = "INSERT INTO SUBCTA_SUBCTA (CODIGOSUBCTA_1, CODIGOSUBCTA_2, IDEJERCICIO) VALUES (?,?,?)";
            
            List<object> paramList = new List<object>();
            paramList.Add(codAccount1);
            paramList.Add(codAccount2);
            paramList.Add(idEjercicio);

            try
            {
                objNeutral.ejecutaCommando(strInsert, paramList);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Maps the row's TIPOIVA and POR_IMPUESTO to an IDPORCENTAJETI using the preloaded rate
        /// table, then inserts the link for account CODIGO. For example, TIPOIVA 1 with
        /// POR_IMPUESTO 21 selects the rate row with IDTIPOIMPUESTO 1 and PORCENTAJE 21. With no
        /// matching rate it returns false and inserts nothing.
        /// </summary>
        public static bool InsertTaxBookAccount(Neutral_BBDD objNeutral, DataRow taxAccount, string idEjercicio, DataTable tablePorcentajeTipoImpuesto)
        {
            string strInsert = "INSERT INTO SUBCTAIMPUESTO (IDPORCENTAJETI, IDEJERCICIO, CODSUBCTA) VALUES (?,?,?)";

            // The conversions run outside the try, so a DBNull in TIPOIVA or POR_IMPUESTO throws
            // to the caller.
            int idPorcentajeTipoImpuesto = findPorcentajeTipoImpuesto(Convert.ToInt32(taxAccount["TIPOIVA"]), Convert.ToDecimal(taxAccount["POR_IMPUESTO"]), tablePorcentajeTipoImpuesto);

            if (idPorcentajeTipoImpuesto == 0)
            {
                return false;
            }

            List<object> paramList = new List<object>();
            paramList.Add(idPorcentajeTipoImpuesto);
            paramList.Add(idEjercicio);
            paramList.Add(taxAccount["CODIGO"]);

            try
            {
                objNeutral.ejecutaCommando(strInsert, paramList);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Links an account code to an entity code within one exercise. A database error returns
        /// false.
        /// </summary>
        public static bool InsertBookAccountEntity(Neutral_BBDD objNeutral, string accountCode, string entityCode, string idEjercicio)
        {
            string strInsert = "INSERT INTO SUBCTA_ENTIDAD (CODIGOSUBCTA, CODIGOENTIDAD, IDEJERCICIO) VALUES (?,?,?)";

            List<object> paramList = new List<object>();
            paramList.Add(accountCode);
            paramList.Add(entityCode);
            paramList.Add(idEjercicio);

            try
            {
                objNeutral.ejecutaCommando(strInsert, paramList);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// InsertBookAccountEntityProcess
        /// </summary>
        /// <param name="connectingParameters"></param>
        /// <param name="bookAccounts"></param>
        public static bool BookAccountEntityProcess(ParametrosConexion connectingParameters, DataRow[] bookAccounts, string idEjercicio)
        {
            // Creates SUBCTA_ENTIDAD links for a batch of accounts over one shared connection.
            // Each account with a non-blank NIF is linked to the entity that has that NIF in the
            // same exercise; accounts whose NIF matches no entity are skipped.
            bool result = true;

            Neutral_BBDD objNeutral = new Neutral_BBDD();

            objNeutral.connectDataBase(connectingParameters);

            DataTable tableEntidad;

            foreach (DataRow subcuenta in bookAccounts)
            {
                tableEntidad = new DataTable();

                // An account with a blank or whitespace-only NIF is skipped without affecting the
                // result.
                if (!string.IsNullOrEmpty(subcuenta["NIF"].ToString().Trim()))
                {
                    try
                    {
                        objNeutral.consulta("SELECT IDENTIDAD, NIF FROM ENTIDAD WHERE NIF = '" + escapeSqlLiteral(subcuenta["NIF"].ToString().Trim()) + "' AND IDEJERCICIO = " + formatSqlInteger(idEjercicio), tableEntidad);

                        if (tableEntidad.Rows.Count > 0)
                        {
                            getId("SUBCTA", "IDSUBCTA", " WHERE CODIGO = '" + escapeSqlLiteral(subcuenta["CODIGO"].ToString().Trim()) + "' AND IDEJERCICIO = " + formatSqlInteger(idEjercicio), objNeutral);
                            // The insert call sits on the left of &&, so it runs even after an
                            // earlier failure. The result stays false once any account fails, yet
                            // the remaining accounts are still processed. The link stores the NIF
                            // as read back from ENTIDAD, trimmed.
                            result = InsertBookAccountEntity(objNeutral, subcuenta["CODIGO"].ToString().Trim(), tableEntidad.Rows[0]["NIF"].ToString().Trim(), idEjercicio) && result;
                        }
                    }
                    catch
                    {
                        // A query or conversion error for one account marks the batch as failed,
                        // but the loop continues with the next account.
                        result = false;
                    }
                }

                tableEntidad.Clear();
            }


            objNeutral.disconnectDataBase();
            objNeutral.Dispose();

            return result;
        }

        /// <summary>
        /// Builds the 17 SUBCTA insert values in the statement's column order. Missing columns
        /// become empty strings through addLocalParam, and the state is stored as its integer
        /// value.
        /// </summary>
        private static List<Object> BookAccountTableInsertParameters(string idEjercicio, DataRow cuenta, EstadoRegistro estadoRegistro)
        {
            List<Object> paramsList = new List<object>();

            DataColumnCollection listaCampos = cuenta.Table.Columns;

            paramsList.Add(idEjercicio);

            AccountingSynchronizer.addLocalParam(listaCampos, "CODIGO", cuenta, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "TITULO", cuenta, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "NIF", cuenta, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "NOMBRE", cuenta, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "DIRECCION_1", cuenta, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "DIRECCION_2", cuenta, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "POBLACION", cuenta, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "PROVINCIA", cuenta, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "CODPOSTAL", cuenta, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "PAIS", cuenta, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "TELEFONO_1", cuenta, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "TELEFONO_2", cuenta, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "FAX", cuenta, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "WWW", cuenta, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "EMAIL", cuenta, paramsList);

            paramsList.Add(Convert.ToInt32(estadoRegistro));

            return paramsList;
        }

        /// <summary>
        /// Returns the 13 UPDATE values, with IDSUBCTA last for the WHERE clause.
        /// </summary>
        private static List<Object> BookAccountTableModifyParameters(DataRow cuenta)
        {
            List<Object> paramsList = new List<object>();

            DataColumnCollection listaCampos = cuenta.Table.Columns;

            AccountingSynchronizer.addLocalParam(listaCampos, "DIRECCION_1", cuenta, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "DIRECCION_2", cuenta, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "POBLACION", cuenta, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "PROVINCIA", cuenta, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "CODPOSTAL", cuenta, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "PAIS", cuenta, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "TELEFONO_1", cuenta, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "TELEFONO_2", cuenta, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "FAX", cuenta, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "WWW", cuenta, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "EMAIL", cuenta, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "TITULO", cuenta, paramsList);

            AccountingSynchronizer.addLocalParam(listaCampos, "IDSUBCTA", cuenta, paramsList);


            return paramsList;
        }

        /// <summary>
        /// Writes one invoice as a journal entry: an ASIENTO header, a total APUNTE line, and for
        /// each taxed base a GRUPO_BI row with its tax, withholding and base lines. Posting
        /// accounts come from entryStream, read into the typed InvoiceEntries; amounts, rates and
        /// header fields come from the metadata XML. Any existing entry with the same guidEff2 is
        /// deleted first, so re-sending an invoice replaces it.
        /// </summary>
        public static bool InsertEntry(ParametrosConexion connectingParameters, Stream entryStream, Stream metadataStream, string idEjercicio, string guidEff2)
        {
            bool result = true;

            // The default is recibida, which stays in force when SUBCUENTAIVA has no rows.
            TipoFactura tipoFactura = TipoFactura.recibida;

            int i = 0;

            if (entryStream == null || metadataStream == null)
            {
                return false;
            }

            if (entryStream.CanSeek)
                entryStream.Seek(0L, SeekOrigin.Begin);
            if (metadataStream.CanSeek)
                metadataStream.Seek(0L, SeekOrigin.Begin);

            Neutral_BBDD objNeutral = new Neutral_BBDD();

            objNeutral.connectDataBase(connectingParameters);

            InvoiceEntries WSDataset = new InvoiceEntries();

            DataSet metadataDataset = new DataSet();

            int taxIndex = 0;

            try
            {
                metadataDataset.ReadXml(metadataStream);

                WSDataset.ReadXml(entryStream);

                if (WSDataset.SUBCUENTAIVA.Rows.Count > 0)
                {
                    // The first three characters of the first VAT account decide the direction. A
                    // code shorter than three characters throws, and the call returns false.
                    if (WSDataset.SUBCUENTAIVA.Rows[0]["COD_SUBCTA"].ToString().Trim().Substring(0, 3) == "472")
                    {
                        tipoFactura = TipoFactura.recibida;
                    }
                    else
                    {
                        tipoFactura = TipoFactura.emitida;
                    }
                }

                // Eliminar posible duplicado: "No se permite duplicar el campo: Guid_eff2"
                DataTable tablaDuplicados = new DataTable();
                objNeutral.consulta("SELECT IDASIENTO FROM ASIENTO WHERE GUID_EFF2 = '" + escapeSqlLiteral(guidEff2) + "'", tablaDuplicados);
                // The earlier entry's lines are deleted first, then its GRUPO_BI rows, then the
                // header, the same order DeleteEntry_Aux uses.
                if (tablaDuplicados.Rows.Count > 0)
                {
                    int idAsientoDuplicado = Convert.ToInt32(tablaDuplicados.Rows[0]["IDASIENTO"]);
                    DataTable tablaGrupoBIDupli = new DataTable();
                    objNeutral.consulta("SELECT IDGRUPOBI FROM APUNTE WHERE IDASIENTO = " + idAsientoDuplicado.ToString(), tablaGrupoBIDupli);

                    // Starts with 0 so the IN list is valid even without groups. Groups 7 and 9
                    // give (0,7,9), and null IDGRUPOBI values are skipped.
                    string listaGrupoBI = "(0";
                    foreach (DataRow grupoBIDuplicado in tablaGrupoBIDupli.Rows)
                    {
                        if (!string.IsNullOrEmpty(grupoBIDuplicado["IDGRUPOBI"].ToString()))
                        {
                            listaGrupoBI = listaGrupoBI + "," + grupoBIDuplicado["IDGRUPOBI"].ToString();
                        }
                    }
                    listaGrupoBI = listaGrupoBI + ")";

                    objNeutral.ejecutaCommando("DELETE FROM APUNTE WHERE IDASIENTO = " + idAsientoDuplicado.ToString());
                    objNeutral.ejecutaCommando("DELETE FROM GRUPO_BI WHERE IDGRUPOBI IN " + listaGrupoBI);
                    objNeutral.ejecutaCommando("DELETE FROM ASIENTO WHERE IDASIENTO = " + idAsientoDuplicado.ToString());

                }

                string strInsertAsiento = "INSERT INTO ASIENTO (IDEJERCICIO,NUMASIENTO,FECHA,CONCEPTO,NUMFACTURA,SERIE,TIPOBIEN,INCL_347_349,INCL_340,TIPOOPERACION,GUID_EFF2) "
                          + " VALUES (?,?,?,?,?,?,?,?,?,?,?)";

                // Only the first ASIENTO row of the stream is used. The 11 values come from
                // AsientoTableInsertParameters.
                objNeutral.ejecutaCommando(strInsertAsiento, AsientoTableInsertParameters(WSDataset.ASIENTO.Rows[0], Convert.ToInt32(idEjercicio), metadataDataset, guidEff2));

                // The new header id is read back as the highest IDASIENTO. This requires that no
                // other insert into ASIENTO happened in between.
                int lastIdAsiento = getLastId("ASIENTO", "IDASIENTO", objNeutral);

                string strInsertApunte = "INSERT INTO APUNTE (IDASIENTO,IDGRUPOBI,IMPORTE,DEBE_HABER,COD_SUBCTA,COD_CONTRA) "
                                       + " VALUES (?,?,?,?,?,?)";

                // The first SUBCUENTATOTAL row is the total line. Its account is reused below as
                // the counterpart of each VAT line.
                DataRow asientoApuntePagar = WSDataset.SUBCUENTATOTAL.Rows[0];

                // Flag for the total line: 1 for a received invoice and 0 for an issued one. The
                // withholding lines below use the same value, while the VAT and base lines use the
                // opposite one.
                if (tipoFactura == TipoFactura.recibida)
                {
                    i = 1;
                }
                else
                {
                    i = 0;
                }

                // The total line has no tax group (0 becomes NULL). Its amount is InvoiceTotal
                // from the first InvoiceTotals row.
                objNeutral.ejecutaCommando(strInsertApunte, ApunteTableInsertParameters(asientoApuntePagar, 0, lastIdAsiento, FormatToDecimal(metadataDataset.Tables["InvoiceTotals"].Rows[0]["InvoiceTotal"].ToString()), i, string.Empty));

                
                // Only TAX rows with a TaxesOutputs_Id are treated as taxed bases. Withheld taxes
                // are handled inside the loop.
                DataRow[] taxList = metadataDataset.Tables["TAX"].Select("TaxesOutputs_Id is not null");

                string strInsertGroupBI = "INSERT INTO GRUPO_BI (PORCENTAJE_IVA,PORCENTAJE_RETENCION,PORCENTAJE_RECEQUIV,BASEIMPONIBLE,FECHA_EX,FECHA_OP) "
                                              + " VALUES (?,?,?,?,?,?)";

                foreach (DataRow tax in taxList)
                {
                    // A TAX row whose TAXABLEBASE is empty or "0" gets no group or lines, but
                    // taxIndex still advances below, so entry rows stay matched by position in
                    // taxList. With bases 100, 0 and 50, the third TAX row uses row 2 of BI,
                    // SUBCUENTAIVA and SUBCUENTABASEIMPONIBLE.
                    if ((!string.IsNullOrEmpty(tax["TAXABLEBASE"].ToString())) && tax["TAXABLEBASE"].ToString() != "0")
                    {
                        DataRow baseImponible = WSDataset.Tables["BI"].Rows[taxIndex];
                        objNeutral.ejecutaCommando(strInsertGroupBI, GrupoBITableInsertParameters(tax, Convert.ToInt32(idEjercicio), baseImponible));
                        // The new group id is read back the same way as the header id.
                        int lastIdGrupoBI = getLastId("GRUPO_BI", "IDGRUPOBI", objNeutral);

                        // The TaxesWithheld_Id column exists only when the metadata has withheld
                        // taxes, so IndexOf guards the Select, which would fail on a missing
                        // column.
                        if (metadataDataset.Tables["TAX"].Columns.IndexOf("TaxesWithheld_Id") != -1)
                        {
                            // Every withheld row is applied to the group just inserted. Each one
                            // updates PORCENTAJE_RETENCION and adds a withholding line whose
                            // account is taken from SUBCUENTARETENCION at the current taxIndex.
                            DataRow[] taxWithheldList = metadataDataset.Tables["TAX"].Select(" TaxesWithheld_Id is not null ");

                            foreach (var taxWithheld in taxWithheldList)
                            {
                                string strUpdateGroupBI = "UPDATE GRUPO_BI SET PORCENTAJE_RETENCION = ? WHERE IDGRUPOBI = ?";

                                objNeutral.ejecutaCommando(strUpdateGroupBI, GrupoBITableUpdateParameters(taxWithheld, lastIdGrupoBI));

                                DataRow asientoApunteIRPF = WSDataset.SUBCUENTARETENCION.Rows[taxIndex];

                                if (tipoFactura == TipoFactura.recibida)
                                {
                                    i = 1;
                                }
                                else
                                {
                                    i = 0;
                                }

                                objNeutral.ejecutaCommando(strInsertApunte, ApunteTableInsertParameters(asientoApunteIRPF, lastIdGrupoBI, lastIdAsiento, FormatToDecimal(taxWithheld["TAXAMOUNT"].ToString()), i, string.Empty));

                            }
                        }

                        // VAT line: flag 0 for received invoices and 1 for issued ones, with the
                        // total line's account as counterpart.
                        DataRow asientoApunteIVA = WSDataset.SUBCUENTAIVA.Rows[taxIndex];
                        if (tipoFactura == TipoFactura.recibida)
                        {
                            i = 0;
                        }
                        else
                        {
                            i = 1;
                        }
                        objNeutral.ejecutaCommando(strInsertApunte, ApunteTableInsertParameters(asientoApunteIVA, lastIdGrupoBI, lastIdAsiento, FormatToDecimal(tax["TAXAMOUNT"].ToString()), i, asientoApuntePagar["COD_SUBCTA"].ToString().Trim()));

                        DataRow asientoApunteBaseImponible = WSDataset.SUBCUENTABASEIMPONIBLE.Rows[taxIndex];
                        // The base line reuses the flag just set for the VAT line and carries
                        // TAXABLEBASE as its amount, with no counterpart.
                        objNeutral.ejecutaCommando(strInsertApunte, ApunteTableInsertParameters(asientoApunteBaseImponible, lastIdGrupoBI, lastIdAsiento, FormatToDecimal(tax["TAXABLEBASE"].ToString()), i, string.Empty));

                    }
                    taxIndex++;
                }

                result = true;
            }
            catch
            {
                // Any exception, including a missing table or row in either dataset, ends the call
                // with false.
                result = false;
            }

            objNeutral.disconnectDataBase();
            objNeutral.Dispose();

            return result;
        }

        /// <summary>
        /// Deletes one entry by IDASIENTO. It reads the entry's lines to collect their tax groups,
        /// then deletes the lines, the groups and the header in that order, so no line refers to a
        /// deleted group or header. The initial SELECT is outside the try, so its errors propagate.
        /// </summary>
        private static bool DeleteEntry_Aux(int idAsiento, Neutral_BBDD objNeutral)
        {
            bool result = false;

            DataTable tableApuntes = new DataTable();
            objNeutral.consulta("SELECT IDAPUNTE, IDGRUPOBI FROM APUNTE WHERE IDASIENTO = " + idAsiento.ToString(), tableApuntes);

            // Same (0,…) list as in InsertEntry. An entry without groups gives (0).
            string listaGrupoBI = "(0";
            foreach (DataRow apunte in tableApuntes.Rows)
            {
                if (!string.IsNullOrEmpty(apunte["IDGRUPOBI"].ToString()))
                {
                    listaGrupoBI = listaGrupoBI + "," + apunte["IDGRUPOBI"].ToString();
                }
            }
            listaGrupoBI = listaGrupoBI + ")";


            try
            {
                objNeutral.ejecutaCommando("DELETE FROM APUNTE WHERE IDASIENTO = " + idAsiento.ToString());

                objNeutral.ejecutaCommando("DELETE FROM GRUPO_BI WHERE IDGRUPOBI IN " + listaGrupoBI);

                objNeutral.ejecutaCommando("DELETE FROM ASIENTO WHERE IDASIENTO = " + idAsiento.ToString());

                result = true;
            }
            catch
            {
                result = false;
            }

            tableApuntes.Clear();
            tableApuntes.Dispose();

            return result;
        }
        
        /// <summary>
        /// Finds an entry by NUMASIENTO within one exercise on the caller's connection and deletes
        /// it. At least one matching row is required, since Rows[0] is read without checking the
        /// count.
        /// </summary>
        public static bool DeleteEntry(string entryNumber, string idEjercicio, Neutral_BBDD objNeutral)
        {
            bool result = true;

            DataTable tableEntry = new DataTable();

            objNeutral.consulta("SELECT IDASIENTO FROM ASIENTO WHERE NUMASIENTO = '" + escapeSqlLiteral(entryNumber) + "' AND IDEJERCICIO = " + formatSqlInteger(idEjercicio), tableEntry);
            int idAsiento = Convert.ToInt32(tableEntry.Rows[0]["IDASIENTO"]);
            result =  DeleteEntry_Aux(idAsiento, objNeutral);

            tableEntry.Clear();
            tableEntry.Dispose();

            return result;
        }

        /// <summary>
        /// Opens a connection and delegates to the overload above; no transaction is started.
        /// </summary>
        public static bool DeleteEntry(string entryNumber, string idEjercicio, ParametrosConexion connectingParameters)
        {
            Neutral_BBDD objNeutral = new Neutral_BBDD();

            objNeutral.connectDataBase(connectingParameters);

            bool result = AccountingSynchronizer.DeleteEntry(entryNumber, idEjercicio, objNeutral);

            objNeutral.disconnectDataBase();
            objNeutral.Dispose();

            return result;
        }

        /// <summary>
        /// Deletes the entry carrying a given GUID_EFF2 within one exercise, inside a transaction.
        /// It commits when the delete succeeded and rolls back otherwise, including when no entry
        /// matches, in which case it returns false.
        /// </summary>
        public static bool DeleteEntry(ParametrosConexion connectingParameters, string guidEff2, string idEjercicio)
        {
            Neutral_BBDD objNeutral = new Neutral_BBDD();

            objNeutral.connectDataBase(connectingParameters);

            objNeutral.startTransaction();

         
            bool result = false;

            DataTable tableApuntes = new DataTable();
            // A non-numeric exercise id makes formatSqlInteger throw here, and the exception
            // propagates to the caller.
            objNeutral.consulta("SELECT IDASIENTO FROM ASIENTO WHERE GUID_EFF2 = '" + escapeSqlLiteral(guidEff2) + "' AND IDEJERCICIO = " + formatSqlInteger(idEjercicio), tableApuntes);

            if (tableApuntes.Rows.Count > 0)
            {
                int idAsiento = Convert.ToInt32(tableApuntes.Rows[0]["IDASIENTO"]);
                result = DeleteEntry_Aux(idAsiento, objNeutral);
            }

            if (result)
            {
                objNeutral.commitTransaction();
            }
            else
            {
                objNeutral.rollbackTransaction();
            }

            objNeutral.disconnectDataBase();
            objNeutral.Dispose();

            tableApuntes.Clear();
            tableApuntes.Dispose();

            return result;
        }

        /// <summary>
        /// Builds the 11 ASIENTO values in column order. Header fields come from the first
        /// INVOICEHEADER row of the metadata. TIPOBIEN and TIPOOPERACION come from the entry row
        /// when those columns exist; otherwise the defaults are 1 and 18.
        /// </summary>
        private static List<Object> AsientoTableInsertParameters(DataRow asiento, int idEjercicio, DataSet metadataDataset, string guidEff2)
        {
            List<Object> paramsList = new List<object>();

            paramsList.Add(idEjercicio);

            // NUMASIENTO is the first 11 characters of a fresh GUID in its default hyphenated
            // form: 8 hex digits, a hyphen and 2 more hex digits.
            paramsList.Add(System.Guid.NewGuid().ToString().Substring(0, 11));

            paramsList.Add(metadataDataset.Tables["INVOICEHEADER"].Rows[0]["InvoiceDate"].ToString().Trim());

            string invoiceConcepto = metadataDataset.Tables["INVOICEHEADER"].Rows[0]["InvoiceConcepto"].ToString().Trim();
            // A trimmed concept longer than 50 characters is cut to 50; a 60-character concept
            // keeps only its first 50.
            if (invoiceConcepto.Length > 50)
            {
                invoiceConcepto = invoiceConcepto.Substring(0, 50);
            }
            paramsList.Add(invoiceConcepto);
                
            string invoiceNumber = metadataDataset.Tables["INVOICEHEADER"].Rows[0]["InvoiceNumber"].ToString().Trim();
            // The invoice number is cut to 30 characters the same way.
            if (invoiceNumber.Length > 30)
            {
                invoiceNumber = invoiceNumber.Substring(0, 30);
            }
            paramsList.Add(invoiceNumber);

            paramsList.Add(metadataDataset.Tables["INVOICEHEADER"].Rows[0]["InvoiceSerie"].ToString().Trim());

            if (asiento.Table.Columns.IndexOf("TIPOBIEN") != -1)
            {
                paramsList.Add(asiento["TIPOBIEN"]);
            }
            else
            {
                paramsList.Add(1);
            }


            // INCL_347_349 and INCL_340 are read directly, so the entry row must have both
            // columns.
            paramsList.Add(asiento["INCL_347_349"]);

            paramsList.Add(asiento["INCL_340"]);

            if (asiento.Table.Columns.IndexOf("TIPOOPERACION") != -1)
            {
                paramsList.Add(asiento["TIPOOPERACION"]);
            }
            else
            {
                paramsList.Add(18);
            }

            paramsList.Add(guidEff2);

            return paramsList;
        }

        /// <summary>
        /// Builds the 6 GRUPO_BI values. The IVA and REC rates are stored only for a non-null,
        /// non-zero base. Retention always starts as NULL and is filled by the later UPDATE in
        /// InsertEntry when withheld taxes exist. Empty dates from the BI row become NULL.
        /// </summary>
        private static List<Object> GrupoBITableInsertParameters(DataRow tax, int idEjercicio, DataRow bi)
        {
            List<Object> paramsList = new List<object>();

            if (tax["TaxableBase"] != DBNull.Value && FormatToDecimal(tax["TaxableBase"].ToString()) != 0)
            {
                paramsList.Add(tax["TaxRate"]);
            }
            else
            {
                paramsList.Add(DBNull.Value);
            }
            paramsList.Add(DBNull.Value);
            if (tax["TaxableBase"] != DBNull.Value && FormatToDecimal(tax["TaxableBase"].ToString()) != 0)
            {
                paramsList.Add(tax["RecRate"]);
            }
            else
            {
                paramsList.Add(DBNull.Value);
            }
            // TaxableBase is stored as read, without FormatToDecimal, unlike the amounts of the
            // APUNTE lines.
            paramsList.Add(tax["TaxableBase"]);

            if (!string.IsNullOrEmpty(bi["FECHA_EX"].ToString()))
            {
                paramsList.Add(bi["FECHA_EX"]);
            }
            else
            {
                paramsList.Add(DBNull.Value);
            }

            if (!string.IsNullOrEmpty(bi["FECHA_OP"].ToString()))
            {
                paramsList.Add(bi["FECHA_OP"]);
            }
            else
            {
                paramsList.Add(DBNull.Value);
            }

            return paramsList;
        }

        /// <summary>
        /// Two values for the retention UPDATE: the withheld rate and the target group id.
        /// </summary>
        private static List<Object> GrupoBITableUpdateParameters(DataRow tax, int idGrupoBI)
        {
            List<Object> paramsList = new List<object>();

            paramsList.Add(tax["TaxRate"]);

            paramsList.Add(idGrupoBI);

            return paramsList;
        }

        /// <summary>
        /// Builds the 6 APUNTE values. An idGrupoBI of 0, as used by the total line, and an empty
        /// counterpart are both stored as NULL. debehaber is the 0/1 flag chosen by InsertEntry.
        /// </summary>
        private static List<Object> ApunteTableInsertParameters(DataRow apunte, int idGrupoBI, int idAsiento, decimal importe, int debehaber, string codContrapartida)
        {
            List<Object> paramsList = new List<object>();

            paramsList.Add(idAsiento);

            if (idGrupoBI != 0)
            {
                paramsList.Add(idGrupoBI);
            }
            else
            {
                paramsList.Add(DBNull.Value);
            }

            paramsList.Add(importe);

            paramsList.Add(debehaber);

            paramsList.Add(apunte["COD_SUBCTA"]);

            if (string.IsNullOrEmpty(codContrapartida))
            {
                paramsList.Add(DBNull.Value);
            }
            else
            {
                paramsList.Add(codContrapartida);
            }
        
            return paramsList;
        }

        /// <summary>
        /// Creates a local EJERCICIO row for the external id and returns its IDEJERCICIO, read back
        /// as the highest id in the table. Any error returns 0.
        /// </summary>
        public static int InsertExercise(ExerciseStruct exerciseStruct, Neutral_BBDD objNeutral)
        {
            string strInsert = "INSERT INTO EJERCICIO (IDEJERCICIO_ORIGEN) VALUES (?)";

            DataTable tableLast = new DataTable();
            int idEjercicio = 0;

            List<object> paramList = new List<object>();
            paramList.Add(exerciseStruct.idEjercicioOrigen);

            try
            {
                objNeutral.ejecutaCommando(strInsert, paramList);

                objNeutral.consulta("SELECT FIRST 1 IDEJERCICIO FROM EJERCICIO ORDER BY IDEJERCICIO DESC", tableLast);
                idEjercicio = Convert.ToInt32(tableLast.Rows[0]["IDEJERCICIO"]);
                tableLast.Dispose();

                return idEjercicio;
            }
            catch
            {

                tableLast.Dispose();
                return 0;
            }

        }

        

        /// <summary>
        /// Appends row[fieldName] when the column exists and an empty string otherwise. Every call
        /// therefore adds exactly one value, which keeps parameter positions aligned with the
        /// placeholders. A present column holding DBNull is passed on as DBNull.
        /// </summary>
        public static void addLocalParam(DataColumnCollection colCollection, String fieldName, DataRow row, List<Object> paramsList)
        {
            if (colCollection.IndexOf(fieldName) != -1)
            {
                paramsList.Add(row[fieldName]);
            }
            else
            {
                paramsList.Add(String.Empty);
            }
        }

        /// <summary>
        /// Returns the local IDEJERCICIO of the first EJERCICIO row with the given
        /// IDEJERCICIO_ORIGEN, or 0 when none exists; callers treat 0 as absent.
        /// </summary>
        private static int exerciseExists(ExerciseStruct exerciseStruct, Neutral_BBDD objNeutral)
        {
            DataTable tableEjercicio = new DataTable();

            objNeutral.consulta("SELECT * FROM EJERCICIO WHERE IDEJERCICIO_ORIGEN = " + exerciseStruct.idEjercicioOrigen.ToString(), tableEjercicio);

            if (tableEjercicio.Rows.Count > 0)
            {
                return Convert.ToInt32(tableEjercicio.Rows[0]["IDEJERCICIO"]);
            }

            return 0;
        }

        /// <summary>
        /// Returns the IDPORCENTAJETI for a tax type and percentage, or 0 if there is none. The
        /// percentage goes into the filter text in the invariant culture that the filter reads.
        /// </summary>
        private static int findPorcentajeTipoImpuesto(int tipoImpuesto, decimal porcentaje, DataTable tablePorcentajeTipoImpuesto)
        {
            // Tax type 1 with rate 21.5 yields the filter IDTIPOIMPUESTO = 1 AND PORCENTAJE = 21.5
            // whatever the thread culture. If several rows qualify, the first match wins.
            DataRow[] listaPorcentajeTipoImpuesto = tablePorcentajeTipoImpuesto.Select("IDTIPOIMPUESTO = " + tipoImpuesto.ToString() + " AND PORCENTAJE = " + porcentaje.ToString(System.Globalization.CultureInfo.InvariantCulture));

            if (listaPorcentajeTipoImpuesto.Length > 0)
            {
                return Convert.ToInt32(listaPorcentajeTipoImpuesto[0]["IDPORCENTAJETI"]);
            }

            return 0;
        }

        /// <summary>
        /// Maps an external exercise id to the local one over a short-lived connection. Returns 0
        /// when the id is unknown, and throws for a non-numeric id before connecting.
        /// </summary>
        public static int getIdExecise(string idExternalExercise, ParametrosConexion connectingParameters)
        {
            ExerciseStruct exerciseStruct = new ExerciseStruct();

            exerciseStruct.idEjercicioOrigen = Convert.ToInt32(idExternalExercise);

            Neutral_BBDD objNeutral = new Neutral_BBDD();

            objNeutral.connectDataBase(connectingParameters);

            int result = exerciseExists(exerciseStruct, objNeutral);

            objNeutral.disconnectDataBase();
            objNeutral.Dispose();

            return result;
        }

        /// <summary>
        /// Returns the largest value of fieldName in tableName, or 0 for an empty table. Callers
        /// use it right after an insert to fetch the new row's id.
        /// </summary>
        private static int getLastId(string tableName, string fieldName, Neutral_BBDD objNeutral)
        {
            DataTable tableLast = new DataTable();
            int lastId = 0;
            objNeutral.consulta("SELECT FIRST 1 " + fieldName + " FROM " + tableName + " ORDER BY " + fieldName + " DESC", tableLast);
            if (tableLast.Rows.Count > 0)
            {
                lastId = Convert.ToInt32(tableLast.Rows[0][fieldName]);
            }
            tableLast.Clear();
            tableLast.Dispose();

            return lastId;
        }

        /// <summary>
        /// Returns the first value of fieldOutputName that matches filter, or 0. The filter is
        /// appended verbatim, so it must start with a space and WHERE.
        /// </summary>
        private static int getId(string tableName, string fieldOutputName, string filter, Neutral_BBDD objNeutral)
        {
            DataTable table = new DataTable();
            int id = 0;

            objNeutral.consulta("SELECT " + fieldOutputName + " FROM " + tableName + filter, table);
            if (table.Rows.Count > 0)
            {
                id = Convert.ToInt32(table.Rows[0][fieldOutputName]);
            }
            table.Clear();
            table.Dispose();

            return id;
        }

        /// <summary>
        /// Turns a text amount into a decimal: dots become commas, then the text is parsed with the
        /// current culture, and empty or unparsable text gives 0. For example, "21.50" becomes
        /// "21,50", which reads as 21.50 where the comma is the decimal separator.
        /// </summary>
        private static decimal FormatToDecimal(string amount)
        {
            // amount must not be null, because Replace runs before the emptiness check. Callers
            // pass ToString() results.
            amount = amount.Replace(".", ",");
            if (string.IsNullOrEmpty(amount))
            {
                return 0;
            }
            decimal result = 0;
            if (!decimal.TryParse(amount, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.CurrentCulture, out result))
            {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Doubles each single quote for use inside a quoted SQL literal, so a'b becomes a''b. Null
        /// gives an empty string.
        /// </summary>
        private static string escapeSqlLiteral(string value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Parses the text as an Int32 and prints it back in invariant form, so only a plain
        /// integer reaches the SQL text. " 42 " becomes "42" and null becomes "0", while
        /// non-numeric or out-of-range text throws.
        /// </summary>
        private static string formatSqlInteger(string value)
        {
            return Convert.ToInt32(value).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
