// Stand-in for SQL Server Compact 4.0's command and parameters, handing the work on to
// System.Data.SQLite (see SqlCeSql.cs for the dialect).
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// A TableDirect command becomes an ordered SELECT over the table, and SetRange becomes a WHERE
    /// on the SQLite index's columns. Other commands go through SqlCeSql.Translate and have their
    /// parameters copied across. Readers and result sets fill themselves by calling Load with this
    /// command.
    /// </summary>
    [Flags]
    public enum ResultSetOptions { None = 0, Updatable = 1, Scrollable = 2, Sensitive = 4, Insensitive = 8 }
    public enum DbSeekOptions { FirstEqual, LastEqual, AfterEqual, After, BeforeEqual, Before }
    [Flags]
    public enum DbRangeOptions { InclusiveStart = 0, InclusiveEnd = 0, Default = 0, ExclusiveStart = 1, ExclusiveEnd = 2, ExcludeNulls = 4, Prefix = 8, Match = 16 }
    [Flags]
    public enum DbInsertOptions { KeepCurrentPosition = 0, PositionOnInsertedRow = 1 }

    public sealed class SqlCeCommand : DbCommand
    {
        readonly SqlCeParameterCollection parameters = new SqlCeParameterCollection();
        DbRangeOptions rangeOptions;
        object[] rangeStart, rangeEnd;

        public SqlCeCommand() { CommandText = ""; CommandType = CommandType.Text; }
        public SqlCeCommand(string commandText) : this() { CommandText = commandText; }
        public SqlCeCommand(string commandText, SqlCeConnection connection) : this(commandText) { Connection = connection; }
        public SqlCeCommand(string commandText, SqlCeConnection connection, SqlCeTransaction transaction) : this(commandText, connection) { Transaction = transaction; }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public string IndexName { get; set; }
        public new SqlCeConnection Connection { get; set; }
        public new SqlCeTransaction Transaction { get; set; }
        public new SqlCeParameterCollection Parameters { get { return parameters; } }

        protected override DbConnection DbConnection { get { return Connection; } set { Connection = (SqlCeConnection)value; } }
        protected override DbTransaction DbTransaction { get { return Transaction; } set { Transaction = (SqlCeTransaction)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return new SqlCeParameter(); }
        public new SqlCeParameter CreateParameter() { return new SqlCeParameter(); }

        /// <summary>Limits a TableDirect command to the index's key range; the arrays are read when the command runs.</summary>
        public void SetRange(DbRangeOptions dbRangeOptions, object[] startData, object[] endData)
        {
            rangeOptions = dbRangeOptions;
            rangeStart = startData;
            rangeEnd = endData;
        }

        SQLiteConnection Open()
        {
            if (Connection == null || Connection.Inner == null)
                throw new InvalidOperationException("ExecuteReader requires an open and available Connection.");
            return Connection.Inner;
        }

        internal string TableName { get { return CommandText.Trim().Trim('[', ']'); } }

        internal string[] IndexColumns()
        {
            if (string.IsNullOrEmpty(IndexName)) return new string[0];
            var names = new List<string>();
            string found = null;
            using (var c = new SQLiteCommand("PRAGMA index_list([" + TableName + "])", Open()))
            using (var r = c.ExecuteReader())
                while (r.Read())
                {
                    string n = Convert.ToString(r["name"]);
                    if (n.Equals(IndexName, StringComparison.OrdinalIgnoreCase) || n.EndsWith("__" + IndexName, StringComparison.OrdinalIgnoreCase)
                        || (n.StartsWith("sqlite_autoindex_") && IndexName.StartsWith("PK", StringComparison.OrdinalIgnoreCase) && Convert.ToString(r["origin"]) == "pk"))
                        found = n;
                }
            if (found == null) throw new SqlCeException(string.Format("The specified index does not exist. [ {0} ]", IndexName), 25060, null);
            using (var c = new SQLiteCommand("PRAGMA index_info([" + found + "])", Open()))
            using (var r = c.ExecuteReader())
                while (r.Read()) names.Add(Convert.ToString(r["name"]));
            return names.ToArray();
        }

        // Builds the SQLite command that this command stands for; withRowId adds the row's key first.
        SQLiteCommand Build(bool withRowId, out string table, out string[] keyColumns)
        {
            var conn = Open();
            var cmd = new SQLiteCommand(conn);
            // The command's own Transaction property is not read; the command runs in whatever
            // transaction the connection has open, unlike SQL Server Compact, which uses the
            // transaction set on the command.
            if (Connection.CurrentTransaction != null) cmd.Transaction = Connection.CurrentTransaction.Inner;
            keyColumns = new string[0];
            table = null;
            if (CommandType == CommandType.TableDirect)
            {
                table = TableName;
                keyColumns = IndexColumns();
                string where = "";
                if (rangeStart != null && keyColumns.Length > 0)
                {
                    var conds = new List<string>();
                    // Prefix and ExcludeNulls are never tested here, whereas SQL Server Compact
                    // applies both flags to the index range.
                    bool match = (rangeOptions & DbRangeOptions.Match) != 0 || rangeEnd == null;
                    for (int i = 0; i < rangeStart.Length && i < keyColumns.Length; i++)
                    {
                        object v = rangeStart[i];
                        string p = "@__s" + i;
                        if (match && (v == null || v is DBNull)) { conds.Add("[" + keyColumns[i] + "] IS NULL"); continue; }
                        // Each key column is bounded on its own and the bounds are joined with
                        // AND, not compared as one composite key the way an index seek in SQL
                        // Server Compact is: with a start of (1, 5), the row (2, 3) is left out
                        // here because 3 < 5.
                        conds.Add("[" + keyColumns[i] + "] " + (match ? "=" : (rangeOptions & DbRangeOptions.ExclusiveStart) != 0 ? ">" : ">=") + " " + p);
                        cmd.Parameters.AddWithValue(p, v);
                    }
                    if (!match && rangeEnd != null)
                        for (int i = 0; i < rangeEnd.Length && i < keyColumns.Length; i++)
                        {
                            string p = "@__e" + i;
                            conds.Add("[" + keyColumns[i] + "] " + ((rangeOptions & DbRangeOptions.ExclusiveEnd) != 0 ? "<" : "<=") + " " + p);
                            cmd.Parameters.AddWithValue(p, rangeEnd[i] ?? DBNull.Value);
                        }
                    if (conds.Count > 0) where = " WHERE " + string.Join(" AND ", conds);
                }
                string order = keyColumns.Length > 0 ? string.Join(", ", keyColumns.Select(k => "[" + k + "]")) : "rowid";
                cmd.CommandText = "SELECT " + (withRowId ? "rowid AS __rid, " : "") + "* FROM [" + table + "]" + where + " ORDER BY " + order;
                return cmd;
            }
            string sql = SqlCeSql.Translate(CommandText);
            if (withRowId)
            {
                var m = Regex.Match(sql, @"\bFROM\s+\[?(\w+)\]?(\s+(AS\s+)?(\w+))?", RegexOptions.IgnoreCase);
                var sel = Regex.Match(sql, @"^\s*SELECT\s+", RegexOptions.IgnoreCase);
                if (m.Success && sel.Success)
                {
                    table = m.Groups[1].Value;
                    string alias = m.Groups[4].Value;
                    if (alias == "" || Regex.IsMatch(alias, "^(WHERE|ORDER|GROUP|LEFT|RIGHT|INNER|JOIN|ON|UNION|LIMIT|HAVING)$", RegexOptions.IgnoreCase)) alias = table;
                    sql = sql.Substring(0, sel.Length) + "[" + alias + "].rowid AS __rid, " + sql.Substring(sel.Length);
                    // SQL Server Compact reads a table without ORDER BY in its stored order; SQLite may answer from an index.
                    if (!Regex.IsMatch(sql, @"\b(ORDER\s+BY|GROUP\s+BY|UNION|JOIN|LIMIT)\b", RegexOptions.IgnoreCase)) sql += " ORDER BY [" + alias + "].rowid";
                }
            }
            cmd.CommandText = sql;
            foreach (SqlCeParameter p in parameters)
            {
                // Only the name and value are passed on; SqlDbType, DbType and Size are ignored,
                // so SQLite keeps the value with its own typing rather than converting it as SQL
                // Server Compact does.
                string name = p.ParameterName.StartsWith("@") ? p.ParameterName : "@" + p.ParameterName;
                cmd.Parameters.AddWithValue(name, p.Value ?? DBNull.Value);
            }
            return cmd;
        }

        internal SQLiteCommand BuildPlain(out string table, out string[] keyColumns, bool withRowId)
        {
            return Build(withRowId, out table, out keyColumns);
        }

        public override int ExecuteNonQuery()
        {
            string table; string[] keys;
            using (var cmd = Build(false, out table, out keys))
            {
                try { return cmd.ExecuteNonQuery(); }
                catch (SQLiteException e) { throw SqlCeSql.Wrap(e); }
            }
        }

        public override object ExecuteScalar()
        {
            string table; string[] keys;
            using (var cmd = Build(false, out table, out keys))
            {
                try
                {
                    using (var r = cmd.ExecuteReader())
                    {
                        if (!r.Read()) return null;
                        var t = SqlCeSql.TypeOf(r.GetDataTypeName(0), r.IsDBNull(0) ? null : r.GetValue(0).GetType());
                        return SqlCeSql.Convert(r.GetValue(0), t);
                    }
                }
                catch (SQLiteException e) { throw SqlCeSql.Wrap(e); }
            }
        }

        public new SqlCeDataReader ExecuteReader() { return ExecuteReader(CommandBehavior.Default); }
        public new SqlCeDataReader ExecuteReader(CommandBehavior behavior)
        {
            var r = new SqlCeDataReader();
            r.Load(this, false, behavior);
            return r;
        }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return ExecuteReader(behavior); }

        public SqlCeResultSet ExecuteResultSet(ResultSetOptions options)
        {
            var r = new SqlCeResultSet(options);
            r.Load(this, (options & ResultSetOptions.Updatable) != 0, CommandBehavior.Default);
            return r;
        }
        /// <summary>
        /// The resultSet argument is ignored and a new result set is returned, whereas SQL Server
        /// Compact fills and returns the one passed in.
        /// </summary>
        public SqlCeResultSet ExecuteResultSet(ResultSetOptions options, SqlCeResultSet resultSet) { return ExecuteResultSet(options); }
    }

    public sealed class SqlCeParameter : DbParameter
    {
        SqlDbType sqlDbType = SqlDbType.NVarChar;
        string name = "";

        public SqlCeParameter() { Direction = ParameterDirection.Input; SourceVersion = DataRowVersion.Current; }
        public SqlCeParameter(string name, object value) : this() { ParameterName = name; Value = value; }
        public SqlCeParameter(string name, SqlDbType dataType) : this() { ParameterName = name; SqlDbType = dataType; }
        public SqlCeParameter(string name, SqlDbType dataType, int size) : this(name, dataType) { Size = size; }
        public SqlCeParameter(string name, SqlDbType dataType, int size, string sourceColumn) : this(name, dataType, size) { SourceColumn = sourceColumn; }

        public SqlDbType SqlDbType { get { return sqlDbType; } set { sqlDbType = value; } }
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; }
        public override bool IsNullable { get; set; }
        public override string ParameterName { get { return name; } set { name = value ?? ""; } }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; }
        public override object Value { get; set; }
        public override void ResetDbType() { DbType = DbType.String; }
    }

    public sealed class SqlCeParameterCollection : DbParameterCollection
    {
        readonly List<SqlCeParameter> items = new List<SqlCeParameter>();

        public SqlCeParameter Add(SqlCeParameter value) { items.Add(value); return value; }
        public SqlCeParameter Add(string parameterName, object value) { return Add(new SqlCeParameter(parameterName, value)); }
        public SqlCeParameter Add(string parameterName, SqlDbType type) { return Add(new SqlCeParameter(parameterName, type)); }
        public SqlCeParameter Add(string parameterName, SqlDbType type, int size) { return Add(new SqlCeParameter(parameterName, type, size)); }
        public SqlCeParameter Add(string parameterName, SqlDbType type, int size, string sourceColumn) { return Add(new SqlCeParameter(parameterName, type, size, sourceColumn)); }
        public SqlCeParameter AddWithValue(string parameterName, object value) { return Add(new SqlCeParameter(parameterName, value)); }
        public override int Add(object value) { items.Add((SqlCeParameter)value); return items.Count - 1; }

        public new SqlCeParameter this[int index] { get { return items[index]; } set { items[index] = value; } }
        public new SqlCeParameter this[string name] { get { return items[IndexOf(name)]; } set { items[IndexOf(name)] = value; } }

        public override int Count { get { return items.Count; } }
        public override object SyncRoot { get { return items; } }
        public override void AddRange(Array values) { foreach (object v in values) Add(v); }
        public override void Clear() { items.Clear(); }
        public override bool Contains(object value) { return items.Contains(value as SqlCeParameter); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public override int IndexOf(object value) { return items.IndexOf(value as SqlCeParameter); }
        public override int IndexOf(string parameterName)
        {
            string n = (parameterName ?? "").TrimStart('@');
            return items.FindIndex(p => p.ParameterName.TrimStart('@').Equals(n, StringComparison.OrdinalIgnoreCase));
        }
        public override void Insert(int index, object value) { items.Insert(index, (SqlCeParameter)value); }
        public override void Remove(object value) { items.Remove(value as SqlCeParameter); }
        public override void RemoveAt(int index) { items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { items.RemoveAt(IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) { return items[index]; }
        protected override DbParameter GetParameter(string parameterName) { return items[IndexOf(parameterName)]; }
        protected override void SetParameter(int index, DbParameter value) { items[index] = (SqlCeParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { items[IndexOf(parameterName)] = (SqlCeParameter)value; }
    }
}
