/*
 * Pins the SQL Server Compact behaviour that the application relies on: parameter naming, the
 * duplicate key error, case-insensitive comparison, the .NET types of column values, updatable
 * scrollable result sets, table-direct access by index with ranges and seeks, and the schema
 * views. NewDb creates a throwaway database file and is shared with other tests.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using Xunit;

namespace GeoTab5.Tests
{
    public class SqlCeTests
    {
        /// <summary>
        /// Creates an empty database under a GUID name in the temp folder, runs each DDL statement
        /// as its own command, and returns the connection string, not the connection.
        /// </summary>
        internal static string NewDb(params string[] ddl)
        {
            string file = Path.Combine(Path.GetTempPath(), "gt5test_" + Guid.NewGuid().ToString("N") + ".sdf");
            string cs = "Data Source=" + file;
            new SqlCeEngine(cs).CreateDatabase();
            using (var c = new SqlCeConnection(cs))
            {
                c.Open();
                foreach (string s in ddl) new SqlCeCommand(s, c).ExecuteNonQuery();
            }
            return cs;
        }

        [Fact]
        public void TSqlAndTypesAndResultSet()
        {
            string cs = NewDb("CREATE TABLE t (cpan nvarchar(12) PRIMARY KEY, drn tinyint, vym int, ok bit)",
                              "CREATE INDEX t__Cpan ON t (cpan)");
            using (var c = new SqlCeConnection(cs))
            {
                c.Open();
                var ins = new SqlCeCommand("INSERT INTO t (cpan, drn, vym, ok) VALUES (@cpan, @drn, @vym, 1)", c);
                // The parameter is added without "@" and still binds to @cpan in the statement.
                ins.Parameters.AddWithValue("cpan", "ABC");
                ins.Parameters.AddWithValue("@drn", 1);
                ins.Parameters.AddWithValue("@vym", 120);
                ins.ExecuteNonQuery();
                // If the second insert succeeded, Assert.True(false) would fail the test; its
                // exception is not a SqlCeException, so the catch lets it through.
                try { ins.ExecuteNonQuery(); Assert.True(false); }
                catch (SqlCeException e) { Assert.Equal(25016, e.Errors[0].NativeError); }

                // 'abc' matches the stored 'ABC' because comparison ignores case; Substring gives
                // "AB", Lower gives "ab", and appending '1' gives "ab1".
                Assert.Equal("ab1", new SqlCeCommand("SELECT TOP 1 Lower(Substring(cpan,1,2))+'1' FROM t WHERE cpan = 'abc'", c).ExecuteScalar());
                Assert.IsType<int>(new SqlCeCommand("SELECT COUNT(*) FROM t", c).ExecuteScalar());
                // A query with no rows gives null, not DBNull.
                Assert.Null(new SqlCeCommand("SELECT vym FROM t WHERE 1=0", c).ExecuteScalar());

                var rs = new SqlCeCommand("SELECT * FROM t", c).ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);
                Assert.True(rs.Read());
                Assert.IsType<byte>(rs["drn"]);
                // The column is looked up as "OK", although it was created as ok.
                Assert.IsType<bool>(rs["OK"]);
                rs.SetInt32(rs.GetOrdinal("vym"), 99);
                rs.Update();
                var rec = rs.CreateRecord();
                rec.SetValue(0, "X2");
                rec.SetByte(1, 2);
                // The new row leaves vym unset, and PositionOnInsertedRow leaves the cursor on it,
                // so GetString(0) reads its key.
                rs.Insert(rec, DbInsertOptions.PositionOnInsertedRow);
                Assert.Equal("X2", rs.GetString(0));
                rs.Close();

                var td = new SqlCeCommand("t", c) { CommandType = CommandType.TableDirect, IndexName = "Cpan" };
                var key = new object[1];
                // A Match range narrows the table-direct command to rows whose index key equals
                // key[0].
                td.SetRange(DbRangeOptions.Match, key, null);
                key[0] = "X2";
                Assert.Equal("X2", td.ExecuteScalar());
                // Clearing the range again lets the reader seek over the whole table.
                td.SetRange(DbRangeOptions.Default, null, null);
                var rdr = td.ExecuteReader();
                // Finds ABC by "abc", showing the updated vym of 99.
                Assert.True(rdr.Seek(DbSeekOptions.FirstEqual, "abc") && rdr.Read());
                Assert.Equal(99, rdr["vym"]);

                // DELETE works without FROM.
                new SqlCeCommand("Delete t", c).ExecuteNonQuery();
                Assert.Equal(0, new SqlCeCommand("SELECT COUNT(*) FROM t", c).ExecuteScalar());
                Assert.Equal(1, new SqlCeCommand("Select 1 From Information_Schema.Columns Where TABLE_NAME = 't' And COLUMN_NAME = 'vym'", c).ExecuteScalar());
            }
        }
    }
}
