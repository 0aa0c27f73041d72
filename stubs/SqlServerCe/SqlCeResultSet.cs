// Stand-in for SQL Server Compact 4.0's data reader and its updatable, scrollable cursor
// (SqlCeResultSet). The rows are read from SQLite when the command runs, so a reader or result
// set left open holds no lock; changes are written back through the row's rowid.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Data.SqlTypes;
using System.Linq;

namespace System.Data.SqlServerCe
{
    public class SqlCeDataReader : DbDataReader
    {
        internal string[] names = new string[0];
        internal Type[] types = new Type[0];
        internal string[] declared = new string[0];
        internal List<object[]> rows = new List<object[]>();
        internal List<long> rowIds = new List<long>();
        internal int pos = -1;
        internal string table;
        internal string[] keyColumns = new string[0];
        internal SqlCeConnection connection;
        DataTable schema;
        bool closed;

        internal SqlCeDataReader() { }

        internal void Load(SqlCeCommand command, bool withRowId, CommandBehavior behavior)
        {
            connection = command.Connection;
            using (var cmd = command.BuildPlain(out table, out keyColumns, withRowId))
            {
                try
                {
                    using (var r = cmd.ExecuteReader((behavior & CommandBehavior.KeyInfo) != 0 ? CommandBehavior.KeyInfo : CommandBehavior.Default))
                    {
                        int first = withRowId && r.FieldCount > 0 && r.GetName(0) == "__rid" ? 1 : 0;
                        int n = r.FieldCount - first;
                        names = new string[n]; types = new Type[n]; declared = new string[n];
                        for (int i = 0; i < n; i++)
                        {
                            names[i] = r.GetName(i + first);
                            declared[i] = r.GetDataTypeName(i + first);
                        }
                        if ((behavior & (CommandBehavior.KeyInfo | CommandBehavior.SchemaOnly)) != 0)
                            schema = r.GetSchemaTable();
                        var raw = new List<object[]>();
                        if ((behavior & CommandBehavior.SchemaOnly) == 0)
                            while (r.Read())
                            {
                                var vals = new object[r.FieldCount];
                                for (int i = 0; i < vals.Length; i++)
                                {
                                    try { vals[i] = r.GetValue(i); }
                                    catch (Exception) { vals[i] = r.GetString(i); }
                                }
                                raw.Add(vals);
                                if ((behavior & CommandBehavior.SingleRow) != 0) break;
                            }
                        for (int i = 0; i < n; i++)
                        {
                            Type seen = null;
                            foreach (var v in raw) if (!(v[i + first] is DBNull)) { seen = v[i + first].GetType(); break; }
                            types[i] = SqlCeSql.TypeOf(declared[i], seen);
                        }
                        foreach (var v in raw)
                        {
                            var row = new object[n];
                            for (int i = 0; i < n; i++) row[i] = SqlCeSql.Scale(SqlCeSql.Convert(v[i + first], types[i]), declared[i]);
                            rows.Add(row);
                            rowIds.Add(first == 1 ? Convert.ToInt64(v[0]) : -1);
                        }
                    }
                }
                catch (SQLiteException e) { throw SqlCeSql.Wrap(e); }
            }
            if (schema != null)
            {
                var fixedSchema = schema.Clone();
                fixedSchema.Columns["DataType"].DataType = typeof(object);
                foreach (DataRow row in schema.Rows)
                {
                    string name = Convert.ToString(row["ColumnName"]);
                    int ord = Array.FindIndex(names, x => x.Equals(name, StringComparison.OrdinalIgnoreCase));
                    if (ord < 0) continue;
                    var nr = fixedSchema.Rows.Add(row.ItemArray);
                    nr["DataType"] = types[ord];
                    // SQL Server Compact has no catalogs or schemas: a command builder names the table alone.
                    if (fixedSchema.Columns.Contains("BaseCatalogName")) nr["BaseCatalogName"] = DBNull.Value;
                    if (fixedSchema.Columns.Contains("BaseSchemaName")) nr["BaseSchemaName"] = DBNull.Value;
                }
                schema = fixedSchema;
            }
        }

        /// <summary>
        /// Gives null unless the command ran with KeyInfo or SchemaOnly, while the SQL Server
        /// Compact reader builds a schema table on any call.
        /// </summary>
        public override DataTable GetSchemaTable() { return schema; }

        internal object[] Current
        {
            get
            {
                if (pos < 0 || pos >= rows.Count) throw new InvalidOperationException("No data exists for the row/column.");
                return rows[pos];
            }
        }

        public override bool Read()
        {
            if (pos < rows.Count) pos++;
            return pos < rows.Count;
        }

        /// <summary>Positions the reader on the first row of the index's order that equals the keys; the next Read returns it.</summary>
        public bool Seek(DbSeekOptions dbSeekOptions, params object[] index)
        {
            // With no key columns this falls back to the leading columns of the select list,
            // whereas SQL Server Compact seeks on the index named by the command's IndexName.
            int[] ords = (keyColumns.Length > 0 ? keyColumns : names.Take(index.Length).ToArray()).Select(GetOrdinal).ToArray();
            Func<object[], int> cmp = row =>
            {
                for (int i = 0; i < index.Length && i < ords.Length; i++)
                {
                    int c = Compare(row[ords[i]], index[i]);
                    if (c != 0) return c;
                }
                return 0;
            };
            int found = -1;
            // The rows are scanned in the order they were read, not sorted by any index, so the
            // Before and After options give the same row as SQL Server Compact only when the rows
            // came back in index order.
            switch (dbSeekOptions)
            {
                case DbSeekOptions.FirstEqual: found = rows.FindIndex(r => cmp(r) == 0); break;
                case DbSeekOptions.LastEqual: found = rows.FindLastIndex(r => cmp(r) == 0); break;
                case DbSeekOptions.AfterEqual: found = rows.FindIndex(r => cmp(r) >= 0); break;
                case DbSeekOptions.After: found = rows.FindIndex(r => cmp(r) > 0); break;
                case DbSeekOptions.BeforeEqual: found = rows.FindLastIndex(r => cmp(r) <= 0); break;
                case DbSeekOptions.Before: found = rows.FindLastIndex(r => cmp(r) < 0); break;
            }
            if (found < 0) return false;
            SeekTo(found);
            return true;
        }

        internal virtual void SeekTo(int found) { pos = found - 1; }

        static int Compare(object a, object b)
        {
            if (a == null || a is DBNull) return (b == null || b is DBNull) ? 0 : -1;
            if (b == null || b is DBNull) return 1;
            if (a is string || b is string)
                return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.OrdinalIgnoreCase);
            try { return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b)); }
            catch (Exception) { return string.CompareOrdinal(a.ToString(), b.ToString()); }
        }

        public override int FieldCount { get { return names.Length; } }
        public override bool HasRows { get { return rows.Count > 0; } }
        public override bool IsClosed { get { return closed; } }
        public override int RecordsAffected { get { return -1; } }
        public override int Depth { get { return 0; } }
        public override bool NextResult() { return false; }
        /// <summary>
        /// Only marks the reader closed: it ignores CommandBehavior.CloseConnection, and Read and
        /// the getters keep working afterwards, whereas an ADO.NET reader closes the connection
        /// under that flag and throws on reads after Close.
        /// </summary>
        public override void Close() { closed = true; }

        public override string GetName(int ordinal) { return names[ordinal]; }
        public override int GetOrdinal(string name)
        {
            int i = Array.FindIndex(names, x => x.Equals(name, StringComparison.OrdinalIgnoreCase));
            if (i < 0) throw new IndexOutOfRangeException(name);
            return i;
        }
        public override Type GetFieldType(int ordinal) { return types[ordinal]; }
        public override string GetDataTypeName(int ordinal) { return declared[ordinal]; }

        public override object GetValue(int ordinal) { return Current[ordinal]; }
        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            Array.Copy(Current, values, n);
            return n;
        }
        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        public override bool IsDBNull(int ordinal) { return GetValue(ordinal) is DBNull; }

        public override bool GetBoolean(int ordinal) { return Convert.ToBoolean(GetValue(ordinal)); }
        public override byte GetByte(int ordinal) { return Convert.ToByte(GetValue(ordinal)); }
        public override char GetChar(int ordinal) { return Convert.ToChar(GetValue(ordinal)); }
        public override DateTime GetDateTime(int ordinal) { return Convert.ToDateTime(GetValue(ordinal)); }
        public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(GetValue(ordinal)); }
        public override double GetDouble(int ordinal) { return Convert.ToDouble(GetValue(ordinal)); }
        public override float GetFloat(int ordinal) { return Convert.ToSingle(GetValue(ordinal)); }
        public override Guid GetGuid(int ordinal) { return (Guid)GetValue(ordinal); }
        public override short GetInt16(int ordinal) { return Convert.ToInt16(GetValue(ordinal)); }
        public override int GetInt32(int ordinal) { return Convert.ToInt32(GetValue(ordinal)); }
        public override long GetInt64(int ordinal) { return Convert.ToInt64(GetValue(ordinal)); }
        public override string GetString(int ordinal)
        {
            object v = GetValue(ordinal);
            if (v is DBNull) throw new SqlNullValueException();
            return (string)v;
        }
        public SqlString GetSqlString(int ordinal) { return IsDBNull(ordinal) ? SqlString.Null : new SqlString(Convert.ToString(GetValue(ordinal))); }
        public SqlInt32 GetSqlInt32(int ordinal) { return IsDBNull(ordinal) ? SqlInt32.Null : new SqlInt32(GetInt32(ordinal)); }
        public SqlInt16 GetSqlInt16(int ordinal) { return IsDBNull(ordinal) ? SqlInt16.Null : new SqlInt16(GetInt16(ordinal)); }
        public SqlDecimal GetSqlDecimal(int ordinal) { return IsDBNull(ordinal) ? SqlDecimal.Null : new SqlDecimal(GetDecimal(ordinal)); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            var b = (byte[])GetValue(ordinal);
            if (buffer == null) return b.Length;
            int n = (int)Math.Min(length, b.Length - dataOffset);
            Array.Copy(b, dataOffset, buffer, bufferOffset, n);
            return n;
        }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            string s = GetString(ordinal);
            if (buffer == null) return s.Length;
            int n = (int)Math.Min(length, s.Length - dataOffset);
            s.CopyTo((int)dataOffset, buffer, bufferOffset, n);
            return n;
        }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
    }

    /// <summary>The updatable, scrollable cursor.</summary>
    public sealed class SqlCeResultSet : SqlCeDataReader, IEnumerable
    {
        readonly ResultSetOptions options;
        HashSet<int> dirty = new HashSet<int>();

        internal SqlCeResultSet(ResultSetOptions options) { this.options = options; }

        public bool Scrollable { get { return (options & ResultSetOptions.Scrollable) != 0; } }
        public bool Updatable { get { return (options & ResultSetOptions.Updatable) != 0; } }

        public override bool Read() { dirty.Clear(); return base.Read(); }
        public bool ReadFirst() { dirty.Clear(); pos = rows.Count > 0 ? 0 : -1; return pos == 0; }
        public bool ReadLast() { dirty.Clear(); pos = rows.Count - 1; return pos >= 0; }
        public bool ReadPrevious()
        {
            dirty.Clear();
            if (pos >= 0) pos--;
            return pos >= 0;
        }
        public bool ReadAbsolute(int position) { dirty.Clear(); pos = position; return pos >= 0 && pos < rows.Count; }
        public bool ReadRelative(int position) { return ReadAbsolute(pos + position); }

        // SqlCeResultSet.Seek places the cursor on the found row itself.
        internal override void SeekTo(int found) { dirty.Clear(); pos = found; }

        public SqlCeUpdatableRecord CreateRecord() { return new SqlCeUpdatableRecord(names, types); }

        public void SetValue(int ordinal, object value) { Current[ordinal] = SqlCeSql.Convert(value is INullable && ((INullable)value).IsNull ? DBNull.Value : Unwrap(value), types[ordinal]); dirty.Add(ordinal); }
        public int SetValues(params object[] values)
        {
            for (int i = 0; i < values.Length && i < FieldCount; i++) SetValue(i, values[i]);
            return Math.Min(values.Length, FieldCount);
        }
        public void SetString(int ordinal, string value) { SetValue(ordinal, value); }
        public void SetInt32(int ordinal, int value) { SetValue(ordinal, value); }
        public void SetInt16(int ordinal, short value) { SetValue(ordinal, value); }
        public void SetInt64(int ordinal, long value) { SetValue(ordinal, value); }
        public void SetByte(int ordinal, byte value) { SetValue(ordinal, value); }
        public void SetBoolean(int ordinal, bool value) { SetValue(ordinal, value); }
        public void SetDecimal(int ordinal, decimal value) { SetValue(ordinal, value); }
        public void SetDouble(int ordinal, double value) { SetValue(ordinal, value); }
        public void SetDateTime(int ordinal, DateTime value) { SetValue(ordinal, value); }
        public void SetSqlInt32(int ordinal, SqlInt32 value) { SetValue(ordinal, value); }
        public void SetSqlString(int ordinal, SqlString value) { SetValue(ordinal, value); }
        public void SetDefault(int ordinal) { SetValue(ordinal, DBNull.Value); }

        internal static object Unwrap(object v)
        {
            if (v is SqlInt32) return ((SqlInt32)v).Value;
            if (v is SqlString) return ((SqlString)v).Value;
            if (v is SqlInt16) return ((SqlInt16)v).Value;
            if (v is SqlDecimal) return ((SqlDecimal)v).Value;
            return v ?? DBNull.Value;
        }

        SQLiteCommand NewCommand(string sql)
        {
            if (!Updatable || table == null) throw new InvalidOperationException("The result set is not updatable.");
            var c = new SQLiteCommand(sql, connection.Inner);
            if (connection.CurrentTransaction != null) c.Transaction = connection.CurrentTransaction.Inner;
            return c;
        }

        HashSet<string> TableColumns()
        {
            var set = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            using (var c = new SQLiteCommand("PRAGMA table_info([" + table + "])", connection.Inner))
            using (var r = c.ExecuteReader())
                while (r.Read()) set.Add(Convert.ToString(r["name"]));
            return set;
        }

        /// <summary>Writes the changed values of the current row.</summary>
        public void Update()
        {
            var row = Current;
            var cols = TableColumns();
            var changed = dirty.Where(i => cols.Contains(names[i])).ToList();
            if (changed.Count == 0) return;
            using (var c = NewCommand("UPDATE [" + table + "] SET " + string.Join(", ", changed.Select(i => "[" + names[i] + "] = @v" + i)) + " WHERE rowid = @__rid"))
            {
                foreach (int i in changed) c.Parameters.AddWithValue("@v" + i, row[i]);
                c.Parameters.AddWithValue("@__rid", rowIds[pos]);
                try { c.ExecuteNonQuery(); }
                catch (SQLiteException e) { throw SqlCeSql.Wrap(e); }
            }
            dirty.Clear();
        }

        public void Insert(SqlCeUpdatableRecord record) { Insert(record, DbInsertOptions.KeepCurrentPosition); }
        public void Insert(SqlCeUpdatableRecord record, DbInsertOptions options)
        {
            var cols = TableColumns();
            var set = record.Assigned.Where(i => cols.Contains(names[i])).ToList();
            string sql = set.Count == 0 ? "INSERT INTO [" + table + "] DEFAULT VALUES"
                : "INSERT INTO [" + table + "] (" + string.Join(", ", set.Select(i => "[" + names[i] + "]")) + ") VALUES (" + string.Join(", ", set.Select(i => "@v" + i)) + ")";
            long id;
            using (var c = NewCommand(sql))
            {
                foreach (int i in set) c.Parameters.AddWithValue("@v" + i, record.Values[i]);
                try { c.ExecuteNonQuery(); }
                catch (SQLiteException e) { throw SqlCeSql.Wrap(e); }
                id = connection.Inner.LastInsertRowId;
            }
            var vals = (object[])record.Values.Clone();
            using (var c = NewCommand("SELECT * FROM [" + table + "] WHERE rowid = @id"))
            {
                c.Parameters.AddWithValue("@id", id);
                using (var r = c.ExecuteReader())
                    if (r.Read())
                        for (int i = 0; i < names.Length; i++)
                        {
                            int o = -1;
                            for (int j = 0; j < r.FieldCount; j++) if (r.GetName(j).Equals(names[i], StringComparison.OrdinalIgnoreCase)) o = j;
                            if (o >= 0) vals[i] = SqlCeSql.Convert(r.GetValue(o), types[i]);
                        }
            }
            rows.Add(vals);
            rowIds.Add(id);
            if ((options & DbInsertOptions.PositionOnInsertedRow) != 0) { pos = rows.Count - 1; dirty.Clear(); }
        }

        public void Delete()
        {
            var row = Current;
            using (var c = NewCommand("DELETE FROM [" + table + "] WHERE rowid = @__rid"))
            {
                c.Parameters.AddWithValue("@__rid", rowIds[pos]);
                try { c.ExecuteNonQuery(); }
                catch (SQLiteException e) { throw SqlCeSql.Wrap(e); }
            }
            rows.RemoveAt(pos);
            rowIds.RemoveAt(pos);
            pos--;
            dirty.Clear();
        }
    }

    /// <summary>A row to insert through SqlCeResultSet.Insert.</summary>
    public sealed class SqlCeUpdatableRecord : IDataRecord
    {
        readonly string[] names;
        readonly Type[] types;
        internal readonly object[] Values;
        internal readonly SortedSet<int> Assigned = new SortedSet<int>();

        internal SqlCeUpdatableRecord(string[] names, Type[] types)
        {
            this.names = names;
            this.types = types;
            Values = Enumerable.Repeat((object)DBNull.Value, names.Length).ToArray();
        }

        public int FieldCount { get { return names.Length; } }
        public object this[int ordinal] { get { return Values[ordinal]; } set { SetValue(ordinal, value); } }
        public object this[string name] { get { return Values[GetOrdinal(name)]; } set { SetValue(GetOrdinal(name), value); } }

        public void SetValue(int ordinal, object value)
        {
            Values[ordinal] = SqlCeSql.Convert(value is INullable && ((INullable)value).IsNull ? DBNull.Value : SqlCeResultSet.Unwrap(value), types[ordinal]);
            Assigned.Add(ordinal);
        }
        public int SetValues(params object[] values)
        {
            for (int i = 0; i < values.Length && i < FieldCount; i++) SetValue(i, values[i]);
            return Math.Min(values.Length, FieldCount);
        }
        public void SetString(int ordinal, string value) { SetValue(ordinal, value); }
        public void SetInt32(int ordinal, int value) { SetValue(ordinal, value); }
        public void SetInt16(int ordinal, short value) { SetValue(ordinal, value); }
        public void SetByte(int ordinal, byte value) { SetValue(ordinal, value); }
        public void SetBoolean(int ordinal, bool value) { SetValue(ordinal, value); }
        public void SetDecimal(int ordinal, decimal value) { SetValue(ordinal, value); }
        public void SetDouble(int ordinal, double value) { SetValue(ordinal, value); }
        public void SetDateTime(int ordinal, DateTime value) { SetValue(ordinal, value); }
        public void SetSqlInt32(int ordinal, SqlInt32 value) { SetValue(ordinal, value); }
        /// <summary>Leaves the column to its declared default.</summary>
        public void SetDefault(int ordinal) { Values[ordinal] = DBNull.Value; Assigned.Remove(ordinal); }

        public string GetName(int i) { return names[i]; }
        public int GetOrdinal(string name)
        {
            int i = Array.FindIndex(names, x => x.Equals(name, StringComparison.OrdinalIgnoreCase));
            if (i < 0) throw new IndexOutOfRangeException(name);
            return i;
        }
        public Type GetFieldType(int i) { return types[i]; }
        /// <summary>
        /// Gives the CLR type's name, such as Int32, where the SQL Server Compact record reports
        /// the column's SQL type name.
        /// </summary>
        public string GetDataTypeName(int i) { return types[i].Name; }
        public object GetValue(int i) { return Values[i]; }
        public int GetValues(object[] values) { int n = Math.Min(values.Length, FieldCount); Array.Copy(Values, values, n); return n; }
        public bool IsDBNull(int i) { return Values[i] is DBNull; }
        public bool GetBoolean(int i) { return Convert.ToBoolean(Values[i]); }
        public byte GetByte(int i) { return Convert.ToByte(Values[i]); }
        public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length) { throw new NotSupportedException(); }
        public char GetChar(int i) { return Convert.ToChar(Values[i]); }
        public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length) { throw new NotSupportedException(); }
        public IDataReader GetData(int i) { throw new NotSupportedException(); }
        public DateTime GetDateTime(int i) { return Convert.ToDateTime(Values[i]); }
        public decimal GetDecimal(int i) { return Convert.ToDecimal(Values[i]); }
        public double GetDouble(int i) { return Convert.ToDouble(Values[i]); }
        public float GetFloat(int i) { return Convert.ToSingle(Values[i]); }
        public Guid GetGuid(int i) { return (Guid)Values[i]; }
        public short GetInt16(int i) { return Convert.ToInt16(Values[i]); }
        public int GetInt32(int i) { return Convert.ToInt32(Values[i]); }
        public long GetInt64(int i) { return Convert.ToInt64(Values[i]); }
        public string GetString(int i) { return Convert.ToString(Values[i]); }
    }
}
