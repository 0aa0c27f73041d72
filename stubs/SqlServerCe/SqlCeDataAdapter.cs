// Stand-in for SQL Server Compact 4.0's data adapter and command builder over the SQLite-backed
// command and reader of this folder.
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeDataAdapter : DbDataAdapter
    {
        public SqlCeDataAdapter() { }
        public SqlCeDataAdapter(SqlCeCommand selectCommand) { SelectCommand = selectCommand; }
        public SqlCeDataAdapter(string selectCommandText, SqlCeConnection selectConnection) : this(new SqlCeCommand(selectCommandText, selectConnection)) { }
        public SqlCeDataAdapter(string selectCommandText, string selectConnectionString) : this(selectCommandText, new SqlCeConnection(selectConnectionString)) { }

        public new SqlCeCommand SelectCommand { get { return (SqlCeCommand)base.SelectCommand; } set { base.SelectCommand = value; } }
        public new SqlCeCommand InsertCommand { get { return (SqlCeCommand)base.InsertCommand; } set { base.InsertCommand = value; } }
        public new SqlCeCommand UpdateCommand { get { return (SqlCeCommand)base.UpdateCommand; } set { base.UpdateCommand = value; } }
        public new SqlCeCommand DeleteCommand { get { return (SqlCeCommand)base.DeleteCommand; } set { base.DeleteCommand = value; } }

        public event EventHandler<RowUpdatingEventArgs> RowUpdating;
        public event EventHandler<RowUpdatedEventArgs> RowUpdated;

        protected override void OnRowUpdated(RowUpdatedEventArgs value)
        {
            var h = RowUpdated;
            if (h != null) h(this, value);
        }

        protected override void OnRowUpdating(RowUpdatingEventArgs value)
        {
            var h = RowUpdating;
            if (h != null) h(this, value);
        }
    }

    public sealed class SqlCeCommandBuilder : DbCommandBuilder
    {
        public SqlCeCommandBuilder() { QuotePrefix = "["; QuoteSuffix = "]"; }
        public SqlCeCommandBuilder(SqlCeDataAdapter adapter) : this() { DataAdapter = adapter; }

        public new SqlCeDataAdapter DataAdapter { get { return (SqlCeDataAdapter)base.DataAdapter; } set { base.DataAdapter = value; } }
        public new SqlCeCommand GetInsertCommand() { return (SqlCeCommand)base.GetInsertCommand(); }
        public new SqlCeCommand GetUpdateCommand() { return (SqlCeCommand)base.GetUpdateCommand(); }
        public new SqlCeCommand GetDeleteCommand() { return (SqlCeCommand)base.GetDeleteCommand(); }

        /// <summary>
        /// Sets no type, size or precision on the parameter, so the parameter's type comes from the
        /// row value alone; the SQL Server Compact builder copies these from the adapter's schema
        /// table.
        /// </summary>
        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause) { }
        protected override string GetParameterName(int parameterOrdinal) { return "@p" + parameterOrdinal; }
        protected override string GetParameterName(string parameterName) { return "@" + parameterName; }
        protected override string GetParameterPlaceholder(int parameterOrdinal) { return "@p" + parameterOrdinal; }

        protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
        {
            var a = (SqlCeDataAdapter)adapter;
            // Called with the old adapter to unhook it, then with the new one before it is stored.
            if (adapter == base.DataAdapter) a.RowUpdating -= Handler;
            else a.RowUpdating += Handler;
        }

        void Handler(object sender, RowUpdatingEventArgs e) { RowUpdatingHandler(e); }
    }
}
