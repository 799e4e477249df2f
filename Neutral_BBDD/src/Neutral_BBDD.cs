/*
 * Wraps one Firebird connection and at most one open transaction behind the neutral interface, so
 * callers can connect, run queries, commands and scripts, and push DataSet changes back. Every
 * command is built by CrearComando on the current connection and transaction, so work done between
 * startTransaction and commitTransaction or rollbackTransaction joins that transaction. Connection
 * and transaction calls catch failures and return false, while consulta and ejecutaCommando record
 * the message and rethrow.
 */
using System;
using System.Collections.Generic;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;
using Interfaces_Internas;
using Interfaces_Publicas;
using static Interfaces_Publicas.Estructuras;

namespace Neutral_BBDD
{
    /// <summary>
    /// Engine-neutral database access, here on Firebird. A failed statement is recorded for
    /// getLastError and thrown; connection and transaction calls answer by their result.
    /// </summary>
    public class Neutral_BBDD : INeutral_BBDD
    {
        /// <summary>
        /// Set by connectDataBase and left null after a failed connect; a later startTransaction on
        /// it fails and returns false.
        /// </summary>
        private FbConnection conexion;
        /// <summary>
        /// Null means commands run outside an explicit transaction; CrearComando passes whatever is
        /// held here to each new command.
        /// </summary>
        private FbTransaction transaccion;
        /// <summary>
        /// Holds the message of the most recent failure and is never cleared by a success, so it
        /// may describe an earlier call.
        /// </summary>
        private string lastError = string.Empty;

        public bool connectDataBase(ParametrosConexion parametrosConexion)
        {
            try
            {
                FbConnectionStringBuilder cadena = new FbConnectionStringBuilder();
                cadena.DataSource = parametrosConexion.servidor;
                cadena.Database = parametrosConexion.baseDatos;
                cadena.UserID = parametrosConexion.usuario;
                cadena.Password = parametrosConexion.clave;
                cadena.Charset = "UTF8";
                conexion = new FbConnection(cadena.ToString());
                conexion.Open();
                return true;
            }
            catch (Exception ex)
            {
                lastError = ex.Message;
                // Dropping the half-built connection lets disconnectDataBase and Dispose skip it
                // through their null checks.
                conexion = null;
                return false;
            }
        }

        public bool connectDataBase(List<ParametrosConexion> parametrosConexion)
        {
            if (parametrosConexion == null || parametrosConexion.Count == 0)
            {
                lastError = "No connection parameters";
                return false;
            }
            // Only the first entry is used: with three parameter sets, the connection is made with
            // index 0 and the other two are ignored.
            return connectDataBase(parametrosConexion[0]);
        }

        public bool disconnectDataBase()
        {
            try
            {
                // Rolling back first discards uncommitted work rather than leaving it to the
                // engine on close; its false result is not passed on.
                rollbackTransaction();
                if (conexion != null) conexion.Close();
                return true;
            }
            catch (Exception ex)
            {
                lastError = ex.Message;
                return false;
            }
        }

        public bool startTransaction()
        {
            try
            {
                // Replaces any transaction already held without ending it.
                transaccion = conexion.BeginTransaction();
                return true;
            }
            catch (Exception ex)
            {
                lastError = ex.Message;
                return false;
            }
        }

        public bool commitTransaction()
        {
            try
            {
                // Without a prior startTransaction this dereferences null, which the catch turns
                // into false with the exception message.
                transaccion.Commit();
                transaccion = null;
                return true;
            }
            catch (Exception ex)
            {
                lastError = ex.Message;
                return false;
            }
        }

        public bool rollbackTransaction()
        {
            try
            {
                if (transaccion != null) transaccion.Rollback();
                // Cleared on both paths so that commands created afterwards no longer join the
                // finished transaction.
                transaccion = null;
                return true;
            }
            catch (Exception ex)
            {
                lastError = ex.Message;
                transaccion = null;
                return false;
            }
        }

        public bool consulta(string sqlQuery, DataTable dataResult)
        {
            return consulta(sqlQuery, dataResult, null);
        }

        /// <summary>
        /// The bridging table names the table that the rows are read into.
        /// </summary>
        public bool consulta(string sqlQuery, string tabla_puente, DataTable dataResult)
        {
            // The name is set before filling, so the rows land in a table carrying the bridging
            // name.
            dataResult.TableName = tabla_puente;
            return consulta(sqlQuery, dataResult, null);
        }

        public bool consulta(string sqlQuery, DataTable dataResult, List<object> parameters)
        {
            try
            {
                using (FbCommand comando = CrearComando(sqlQuery, parameters))
                using (FbDataAdapter adaptador = new FbDataAdapter(comando))
                {
                    // Fill runs the command and adds its rows to the caller's table, creating
                    // columns when the table has none.
                    adaptador.Fill(dataResult);
                }
                return true;
            }
            catch (Exception ex)
            {
                lastError = ex.Message;
                // Rethrowing after recording keeps the original stack trace, so callers get the
                // exception and getLastError reports the same message.
                throw;
            }
        }

        public bool ejecutaCommando(string sqlCommand)
        {
            return ejecutaCommando(sqlCommand, null);
        }

        public bool ejecutaCommando(string sqlCommand, List<object> parameters)
        {
            try
            {
                using (FbCommand comando = CrearComando(sqlCommand, parameters))
                {
                    comando.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                lastError = ex.Message;
                throw;
            }
        }

        /// <summary>
        /// Runs each statement of the script in order and hands back the scalar value of the last
        /// one.
        /// </summary>
        public object ejecutaScript(string sqlScript)
        {
            FbScript script = new FbScript(sqlScript);
            // Parse splits the script text into separate statements, which are then run in order
            // on the current transaction.
            script.Parse();
            object resultado = null;
            foreach (FbStatement sentencia in script.Results)
            {
                using (FbCommand comando = CrearComando(sentencia.Text, (List<object>)null))
                {
                    // Each statement overwrites the result, so only the last one's scalar
                    // survives; an empty script returns null.
                    resultado = comando.ExecuteScalar();
                }
            }
            return resultado;
        }

        /// <summary>
        /// One more than the highest value of the field, or 1 for an empty table.
        /// </summary>
        public int getNewId(string nombreTabla, string nombreCampo)
        {
            // MAX is null for an empty table, and COALESCE turns it into 0, giving 1; with a
            // highest value of 41 the result is 42. Table and field names are joined into the SQL
            // text exactly as given.
            using (FbCommand comando = CrearComando("SELECT COALESCE(MAX(" + nombreCampo + "), 0) + 1 FROM " + nombreTabla, (List<object>)null))
            {
                return Convert.ToInt32(comando.ExecuteScalar());
            }
        }

        public string getLastError()
        {
            return lastError;
        }

        public bool ActualizarDataSet(DataSet ds, string strInsert, string strUpdate, string strDelete,
            List<ParametroBBDD> paramsInsert, List<ParametroBBDD> paramsUpdate, List<ParametroBBDD> paramsDelete, string nombreTabla)
        {
            try
            {
                using (FbDataAdapter adaptador = new FbDataAdapter())
                {
                    adaptador.InsertCommand = CrearComando(strInsert, paramsInsert);
                    adaptador.UpdateCommand = CrearComando(strUpdate, paramsUpdate);
                    adaptador.DeleteCommand = CrearComando(strDelete, paramsDelete);
                    // Update sends added rows through the insert command, modified rows through
                    // the update command and deleted rows through the delete command, for the
                    // table of that name in the DataSet.
                    adaptador.Update(ds, nombreTabla);
                }
                return true;
            }
            catch (Exception ex)
            {
                lastError = ex.Message;
                // Unlike consulta, a failed save answers false and leaves the reason in lastError.
                return false;
            }
        }

        /// <summary>
        /// Only describes a parameter for ActualizarDataSet; the database is not touched until
        /// CrearComando turns it into a Firebird parameter.
        /// </summary>
        public ParametroBBDD CrearParametro(string nombreParametro, Enumerados.DbType tipoDato, int tamanyo, string columnaFuente)
        {
            ParametroBBDD parametro = new ParametroBBDD();
            parametro.nombreParametro = nombreParametro;
            parametro.tipoDato = tipoDato;
            parametro.tamanyo = tamanyo;
            parametro.columnaFuente = columnaFuente;
            return parametro;
        }

        public void Dispose()
        {
            // Disconnecting first rolls back any open transaction and closes the connection before
            // it is disposed.
            disconnectDataBase();
            if (conexion != null) conexion.Dispose();
            conexion = null;
        }

        private FbCommand CrearComando(string sql, List<object> parameters)
        {
            FbCommand comando = new FbCommand(sql, conexion, transaccion);
            if (parameters != null)
            {
                foreach (object valor in parameters)
                {
                    // Parameters are added without names, in list order, and a null value is sent
                    // as DBNull.
                    comando.Parameters.Add(new FbParameter { Value = valor ?? DBNull.Value });
                }
            }
            return comando;
        }

        private FbCommand CrearComando(string sql, List<ParametroBBDD> parameters)
        {
            FbCommand comando = new FbCommand(sql, conexion, transaccion);
            if (parameters != null)
            {
                foreach (ParametroBBDD parametro in parameters)
                {
                    // The source column ties each parameter to a DataTable column, so the adapter
                    // fills it from the row being saved; a type missing from TiposFirebird throws
                    // KeyNotFoundException.
                    comando.Parameters.Add(parametro.nombreParametro, TiposFirebird[parametro.tipoDato], parametro.tamanyo, parametro.columnaFuente);
                }
            }
            return comando;
        }

        /// <summary>
        /// Maps the five neutral types to Firebird types; any other neutral type cannot be used in
        /// ActualizarDataSet parameters.
        /// </summary>
        private static readonly Dictionary<Enumerados.DbType, FbDbType> TiposFirebird = new Dictionary<Enumerados.DbType, FbDbType>
        {
            { Enumerados.DbType.Integer, FbDbType.Integer },
            { Enumerados.DbType.Numeric, FbDbType.Numeric },
            { Enumerados.DbType.Varchar, FbDbType.VarChar },
            { Enumerados.DbType.Date, FbDbType.Date },
            { Enumerados.DbType.Timestamp, FbDbType.TimeStamp },
        };
    }
}
