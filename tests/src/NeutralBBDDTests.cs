/*
 * Tests Neutral_BBDD on a fresh local database: positional parameters, rollback, new ids,
 * multi-statement scripts, failing statements and failed connections.
 */
using System;
using System.Collections.Generic;
using System.Data;
using static Interfaces_Publicas.Estructuras;
using Xunit;

namespace Tests
{
    public class NeutralBBDDTests
    {
        [Fact]
        public void BindsPlaceholdersByPositionAndRollsBackWhatATransactionWrote()
        {
            using (Neutral_BBDD.Neutral_BBDD bbdd = new Neutral_BBDD.Neutral_BBDD())
            {
                Assert.True(bbdd.connectDataBase(Repo.LocalDatabase()));
                // The '?' placeholders take the list's values in order. DBNull stores a null, and
                // the string "7" is read back as the number 7.
                bbdd.ejecutaCommando("INSERT INTO SUBCTA (IDEJERCICIO, CODIGO, NIF) VALUES (?,?,?)", new List<object> { "7", "4300000001", DBNull.Value });

                Assert.True(bbdd.startTransaction());
                bbdd.ejecutaCommando("DELETE FROM SUBCTA");
                Assert.True(bbdd.rollbackTransaction());

                DataTable filas = new DataTable();
                bbdd.consulta("SELECT * FROM SUBCTA WHERE CODIGO = ?", filas, new List<object> { "4300000001" });
                Assert.Equal(1, filas.Rows.Count);
                Assert.Equal(7, filas.Rows[0]["IDEJERCICIO"]);
                Assert.Equal(DBNull.Value, filas.Rows[0]["NIF"]);
                // With one row in the table, the next id is 2.
                Assert.Equal(2, bbdd.getNewId("SUBCTA", "IDSUBCTA"));
                // ejecutaScript runs both statements and returns the value of the last one: the
                // count of the single updated row.
                Assert.Equal(1, Convert.ToInt32(bbdd.ejecutaScript("UPDATE SUBCTA SET TITULO = 'x'; SELECT COUNT(*) FROM SUBCTA WHERE TITULO = 'x';")));
            }
        }

        [Fact]
        public void AFailedStatementThrowsAndIsKeptAsTheLastError()
        {
            using (Neutral_BBDD.Neutral_BBDD bbdd = new Neutral_BBDD.Neutral_BBDD())
            {
                Assert.True(bbdd.connectDataBase(new List<ParametrosConexion> { Repo.LocalDatabase() }));

                Assert.ThrowsAny<Exception>(() => bbdd.ejecutaCommando("INSERT INTO NO_SUCH_TABLE VALUES (1)"));
                Assert.Contains("NO_SUCH_TABLE", bbdd.getLastError());
                Assert.ThrowsAny<Exception>(() => bbdd.consulta("SELECT NOPE FROM SUBCTA", new DataTable()));
                // Rolling back after failed statements still returns true.
                Assert.True(bbdd.rollbackTransaction());
            }
            ParametrosConexion ausente = Repo.LocalDatabase();
            ausente.baseDatos += ".missing";
            Neutral_BBDD.Neutral_BBDD sinBase = new Neutral_BBDD.Neutral_BBDD();
            // A missing database file, or an empty list of connections, gives false rather than an
            // exception.
            Assert.False(sinBase.connectDataBase(ausente));
            Assert.False(sinBase.connectDataBase(new List<ParametrosConexion>()));
        }
    }
}
