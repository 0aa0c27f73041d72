// Stand-in for SQL Server Compact 4.0's connection, transaction, engine and error classes,
// handing the work on to System.Data.SQLite. The database file named by Data Source is an SQLite
// file under the name the settings give (e.g. GPdata.sdf).
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Open requires the file to exist and opens an unpooled SQLite connection that commands reach
    /// through Inner, joining the transaction in CurrentTransaction. The engine's Shrink, Compact,
    /// Repair and Verify all end in VACUUM.
    /// </summary>
    public sealed class SqlCeConnection : DbConnection
    {
        string connectionString = "";
        internal SQLiteConnection Inner;
        internal SqlCeTransaction CurrentTransaction;

        public SqlCeConnection() { }
        public SqlCeConnection(string connectionString) { ConnectionString = connectionString; }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value ?? ""; }
        }

        /// <summary>The database file that the connection string's Data Source names.</summary>
        public static string FileOf(string connectionString)
        {
            var b = new DbConnectionStringBuilder();
            b.ConnectionString = connectionString ?? "";
            object ds = null;
            foreach (var key in new[] { "Data Source", "DataSource", "data source" })
                if (b.TryGetValue(key, out ds)) break;
            string path = Convert.ToString(ds ?? "");
            if (path.IndexOf("|DataDirectory|", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                string dir = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
                path = path.Replace("|DataDirectory|", dir.TrimEnd('\\', '/') + Path.DirectorySeparatorChar);
            }
            return Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/').Replace("//", "/") : path;
        }

        public override string Database { get { return ""; } }
        public override string DataSource { get { return FileOf(connectionString); } }
        public override string ServerVersion { get { return "4.0.0.0"; } }
        public override ConnectionState State
        {
            get { return Inner != null && Inner.State == ConnectionState.Open ? ConnectionState.Open : ConnectionState.Closed; }
        }

        public override void Open()
        {
            if (State == ConnectionState.Open) throw new InvalidOperationException("The connection is already open.");
            string file = DataSource;
            if (!File.Exists(file))
                throw new SqlCeException(string.Format("The database file cannot be found. Check the path to the database. [ Data Source = {0} ]", file), 25046, null);
            SqlCeSql.Init();
            // Only Data Source is read from the connection string; a Password or other keyword is
            // ignored, unlike SQL Server Compact, which applies them.
            Inner = new SQLiteConnection("Data Source=" + file + ";Pooling=False;FailIfMissing=True;BusyTimeout=10000");
            try { Inner.Open(); }
            catch (SQLiteException e) { Inner = null; throw SqlCeSql.Wrap(e); }
        }

        public override void Close()
        {
            if (Inner != null) { Inner.Close(); Inner.Dispose(); Inner = null; }
            CurrentTransaction = null;
        }

        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }

        public new SqlCeCommand CreateCommand() { return new SqlCeCommand { Connection = this }; }
        protected override DbCommand CreateDbCommand() { return CreateCommand(); }

        public new SqlCeTransaction BeginTransaction() { return BeginTransaction(IsolationLevel.ReadCommitted); }
        /// <summary>
        /// The isolation level is ignored and the transaction always reports ReadCommitted, whereas
        /// SQL Server Compact honours the level asked for.
        /// </summary>
        public new SqlCeTransaction BeginTransaction(IsolationLevel level)
        {
            if (Inner == null) throw new InvalidOperationException("The connection is not open.");
            CurrentTransaction = new SqlCeTransaction(this, Inner.BeginTransaction());
            return CurrentTransaction;
        }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return BeginTransaction(isolationLevel); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }
    }

    public sealed class SqlCeTransaction : DbTransaction
    {
        readonly SqlCeConnection connection;
        internal SQLiteTransaction Inner;

        internal SqlCeTransaction(SqlCeConnection connection, SQLiteTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        protected override DbConnection DbConnection { get { return connection; } }
        public override IsolationLevel IsolationLevel { get { return IsolationLevel.ReadCommitted; } }

        public override void Commit() { Inner.Commit(); End(); }
        public override void Rollback() { Inner.Rollback(); End(); }

        void End()
        {
            if (connection.CurrentTransaction == this) connection.CurrentTransaction = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Inner != null) { Inner.Dispose(); End(); }
            base.Dispose(disposing);
        }
    }

    public enum RepairOption { DeleteCorruptedRows, RecoverCorruptedRows, RecoverAllPossibleRows, RecoverAllOrFail }

    /// <summary>Creates and maintains a database file, doing the nearest SQLite work.</summary>
    public sealed class SqlCeEngine : IDisposable
    {
        public SqlCeEngine() { }
        public SqlCeEngine(string connectionString) { LocalConnectionString = connectionString; }

        public string LocalConnectionString { get; set; }

        public void CreateDatabase()
        {
            string file = SqlCeConnection.FileOf(LocalConnectionString);
            if (File.Exists(file))
                throw new SqlCeException(string.Format("The database file already exists. [ {0} ]", file), 25114, null);
            SQLiteConnection.CreateFile(file);
        }

        void Vacuum(string connectionString)
        {
            using (var c = new SqlCeConnection(connectionString ?? LocalConnectionString))
            {
                c.Open();
                using (var cmd = new SQLiteCommand("VACUUM", c.Inner)) cmd.ExecuteNonQuery();
            }
        }

        public void Shrink() { Vacuum(null); }
        /// <summary>
        /// destConnectionString is ignored and the source file is vacuumed in place, whereas SQL
        /// Server Compact writes the compacted copy to the destination.
        /// </summary>
        public void Compact(string destConnectionString) { Vacuum(null); }

        /// <summary>Checks the file and rebuilds it; a damaged file is refused with the check's text.</summary>
        public void Repair(string connectionString, RepairOption options)
        {
            using (var c = new SqlCeConnection(connectionString ?? LocalConnectionString))
            {
                c.Open();
                using (var cmd = new SQLiteCommand("PRAGMA integrity_check", c.Inner))
                {
                    string r = Convert.ToString(cmd.ExecuteScalar());
                    // The options are ignored and nothing is repaired: a failed check throws,
                    // unlike SQL Server Compact, which recovers rows as the RepairOption asks.
                    if (r != "ok") throw new SqlCeException(r, 25017, null);
                }
            }
            Vacuum(connectionString);
        }

        public bool Verify()
        {
            try { Repair(null, RepairOption.RecoverAllOrFail); return true; }
            catch (SqlCeException) { return false; }
        }

        public void Dispose() { }
    }

    public sealed class SqlCeError
    {
        internal SqlCeError(string message, int nativeError) { Message = message; NativeError = nativeError; }
        public string Message { get; private set; }
        public int NativeError { get; private set; }
        public override string ToString() { return Message; }
    }

    public sealed class SqlCeErrorCollection
    {
        readonly List<SqlCeError> errors = new List<SqlCeError>();
        internal void Add(SqlCeError e) { errors.Add(e); }
        public int Count { get { return errors.Count; } }
        public SqlCeError this[int index] { get { return errors[index]; } }
    }

    [Serializable]
    public class SqlCeException : DbException
    {
        readonly SqlCeErrorCollection errors = new SqlCeErrorCollection();

        public SqlCeException(string message, int nativeError, Exception inner) : base(message, inner)
        {
            errors.Add(new SqlCeError(message, nativeError));
        }

        public SqlCeErrorCollection Errors { get { return errors; } }
        public int NativeError { get { return errors[0].NativeError; } }
    }
}
