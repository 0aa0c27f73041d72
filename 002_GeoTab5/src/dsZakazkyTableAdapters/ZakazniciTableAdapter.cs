/*
 * Moves rows of the Zakaznici table between a SQLite database and the typed
 * dsZakazky.ZakazniciDataTable. One SQLiteDataAdapter, built on first use, holds the INSERT,
 * UPDATE and DELETE commands. A separate command collection holds one SELECT. All of these share
 * one connection and, when set, one transaction. Fill and GetData run the SELECT. The Update
 * overloads that take tables, data sets or rows let the adapter pick a command per row state.
 * Insert, Delete and the column-wise Update write the command parameters by position and run them
 * directly.
 */
namespace GeoTab5.dsZakazkyTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public class ZakazniciTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Built on the first read of Adapter by InitAdapter and then kept for the life of this
        /// instance. It owns the INSERT, UPDATE and DELETE commands. Fill and GetData point its
        /// SelectCommand at entry 0 of the command collection before each read.
        /// </summary>
        private global::System.Data.SQLite.SQLiteDataAdapter _adapter;
        
        /// <summary>
        /// The one connection every command uses. It is created from application settings on the
        /// first read of Connection, unless a caller has already assigned one through the setter.
        /// </summary>
        private global::System.Data.SQLite.SQLiteConnection _connection;
        
        /// <summary>
        /// Only stored and pushed onto the commands by the Transaction setter. No method here
        /// commits it or rolls it back, so whoever created the transaction has to finish it.
        /// </summary>
        private global::System.Data.SQLite.SQLiteTransaction _transaction;
        
        /// <summary>
        /// Query commands that run through the adapter's SelectCommand. InitCommandCollection fills
        /// it with exactly one SELECT, and Fill and GetData always use index 0.
        /// </summary>
        private global::System.Data.SQLite.SQLiteCommand[] _commandCollection;

        /// <summary>
        /// Decides whether Fill empties the target table before loading. The constructor sets it to
        /// true.
        /// </summary>
        private bool _clearBeforeFill;

        /// <summary>
        /// Starts with ClearBeforeFill on, so a plain Fill replaces the table's rows instead of
        /// adding to them. The connection, adapter and commands are not built here; each is created
        /// the first time its property is read.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public ZakazniciTableAdapter()
        {
            this.ClearBeforeFill = true;
        }
        
        /// <summary>
        /// Adapter built on demand. The first read runs InitAdapter, which reads Connection, so the
        /// first access to either property can also create the connection. Every method that
        /// touches a command goes through this getter, so none of them needs an explicit setup
        /// call.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected internal global::System.Data.SQLite.SQLiteDataAdapter Adapter
        {
            get
            {
                // A null field means the adapter is not built yet. Once built, it is reused, and
                // its parameter objects are shared by all later Delete, Insert, Update and
                // Adapter.Update calls.
                if ((this._adapter == null))
                {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        /// <summary>
        /// The shared connection for all commands. Reading it creates a connection from settings if
        /// none is set. Assigning one repoints the adapter's write commands and the SELECT in the
        /// command collection, so every statement keeps running on the same connection.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal global::System.Data.SQLite.SQLiteConnection Connection
        {
            get
            {
                // The first read with nothing assigned creates the default connection. Later reads
                // return the same object, whether it was created here or assigned.
                if ((this._connection == null))
                {
                    this.InitConnection();
                }
                return this._connection;
            }
            // Assigning a connection neither opens nor closes it, and it does not dispose the
            // connection it replaces.
            set
            {
                // The field is set before the adapter is touched. If the adapter does not exist
                // yet, reading Adapter below runs InitAdapter, which reads Connection and so picks
                // up the newly assigned value instead of building a default one.
                this._connection = value;
                // Each command is checked for null before it is repointed, so the setter works
                // with whatever commands the adapter currently holds.
                if ((this.Adapter.InsertCommand != null))
                {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null))
                {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null))
                {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                // Reading CommandCollection here creates the SELECT if needed. A freshly built
                // SELECT already gets the new connection from InitCommandCollection, and the loop
                // also repoints a collection built earlier against the old connection.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1))
                {
                    if ((this.CommandCollection[i] != null))
                    {
                        ((global::System.Data.SQLite.SQLiteCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }
        
        /// <summary>
        /// Attaches one transaction to every command. The setter walks the command collection and
        /// the adapter's DELETE, INSERT and UPDATE commands and sets the same value on each, so
        /// both direct calls and Adapter.Update run inside it. Assigning null detaches all of them.
        /// The getter only returns the stored value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal global::System.Data.SQLite.SQLiteTransaction Transaction
        {
            get
            {
                return this._transaction;
            }
            set
            {
                this._transaction = value;
                // The loop reads CommandCollection, which builds the SELECT if it is missing, so
                // the query joins the transaction as well.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1))
                {
                    this.CommandCollection[i].Transaction = this._transaction;
                }
                // Reading Adapter builds the adapter and its three commands if needed. A
                // transaction assigned before any other call therefore still reaches the DELETE,
                // INSERT and UPDATE statements.
                if (((this.Adapter != null) 
                            && (this.Adapter.DeleteCommand != null)))
                {
                    this.Adapter.DeleteCommand.Transaction = this._transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.InsertCommand != null)))
                {
                    this.Adapter.InsertCommand.Transaction = this._transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.UpdateCommand != null)))
                {
                    this.Adapter.UpdateCommand.Transaction = this._transaction;
                }
            }
        }
        
        /// <summary>
        /// Array of query commands that run through Adapter.SelectCommand, built on first read. It
        /// is protected so a derived class can reach it. It has one entry, so index 0 is its only
        /// valid index.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected global::System.Data.SQLite.SQLiteCommand[] CommandCollection
        {
            get
            {
                // Built on the first read. Later reads return the same array, so the SELECT
                // command keeps any connection or transaction assigned to it.
                if ((this._commandCollection == null))
                {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }

        /// <summary>
        /// When true, Fill calls Clear on the target table before loading. When false, loaded rows
        /// join the rows already there. If the table has a primary key, DbDataAdapter.Fill
        /// refreshes rows with a matching key instead of adding them; without a key, repeated fills
        /// add duplicates. GetData ignores this setting because it always fills a new table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public bool ClearBeforeFill
        {
            get
            {
                return this._clearBeforeFill;
            }
            set
            {
                this._clearBeforeFill = value;
            }
        }
        
        /// <summary>
        /// Builds the adapter with a table mapping and the three write commands. The order of the
        /// Parameters.Add calls fixes the index that Delete, Insert and Update later write to.
        /// DELETE gets 23 parameters, INSERT 12 and UPDATE 35, so adding, removing or reordering a
        /// parameter here shifts every index those methods use. No SelectCommand is set; Fill and
        /// GetData assign it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitAdapter() {
            // Runs only when the field is null, so each instance builds its adapter once.
            this._adapter = new global::System.Data.SQLite.SQLiteDataAdapter();
            // The adapter receives result sets under the default source name Table. This mapping
            // sends them to the DataSet table Zakaznici and maps each of the twelve columns to a
            // column of the same name.
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "Zakaznici";
            tableMapping.ColumnMappings.Add("Id", "Id");
            tableMapping.ColumnMappings.Add("meno", "meno");
            tableMapping.ColumnMappings.Add("ulica", "ulica");
            tableMapping.ColumnMappings.Add("cislo", "cislo");
            tableMapping.ColumnMappings.Add("mesto", "mesto");
            tableMapping.ColumnMappings.Add("psc", "psc");
            tableMapping.ColumnMappings.Add("tel", "tel");
            tableMapping.ColumnMappings.Add("email", "email");
            tableMapping.ColumnMappings.Add("ucet", "ucet");
            tableMapping.ColumnMappings.Add("dic", "dic");
            tableMapping.ColumnMappings.Add("pozn", "pozn");
            tableMapping.ColumnMappings.Add("menokrst", "menokrst");
            this._adapter.TableMappings.Add(tableMapping);
            // DELETE command. Its WHERE clause names every column, so a row is removed only if
            // none of its values changed since it was read. If any column differs, the command
            // matches zero rows, and Adapter.Update reports that as a concurrency failure.
            this._adapter.DeleteCommand = new global::System.Data.SQLite.SQLiteCommand();
            // Reading Connection here creates the default connection when none was assigned. That
            // is how the first access to Adapter also sets up the connection.
            this._adapter.DeleteCommand.Connection = this.Connection;
            // Each nullable column gets the form ((@IsNull_x = 1 AND x IS NULL) OR (x =
            // @Original_x)). In SQL, a comparison with NULL is never true, so the first branch is
            // the only way to match a column whose original value was NULL. Id is compared
            // directly, with no null branch.
            this._adapter.DeleteCommand.CommandText = "DELETE FROM [main].[sqlite_default_schema].[Zakaznici] WHERE (([Id] = @Original_Id" +
                ") AND ((@IsNull_meno = 1 AND [meno] IS NULL) OR ([meno] = @Original_meno)) AND ((" +
                "@IsNull_ulica = 1 AND [ulica] IS NULL) OR ([ulica] = @Original_ulica)) AND ((@Is" +
                "Null_cislo = 1 AND [cislo] IS NULL) OR ([cislo] = @Original_cislo)) AND ((@IsNul" +
                "l_mesto = 1 AND [mesto] IS NULL) OR ([mesto] = @Original_mesto)) AND ((@IsNull_p" +
                "sc = 1 AND [psc] IS NULL) OR ([psc] = @Original_psc)) AND ((@IsNull_tel = 1 AND " +
                "[tel] IS NULL) OR ([tel] = @Original_tel)) AND ((@IsNull_email = 1 AND [email] I" +
                "S NULL) OR ([email] = @Original_email)) AND ((@IsNull_ucet = 1 AND [ucet] IS NUL" +
                "L) OR ([ucet] = @Original_ucet)) AND ((@IsNull_dic = 1 AND [dic] IS NULL) OR ([d" +
                "ic] = @Original_dic)) AND ((@IsNull_pozn = 1 AND [pozn] IS NULL) OR ([pozn] = @O" +
                "riginal_pozn)) AND ((@IsNull_menokrst = 1 AND [menokrst] IS NULL) OR ([menokrst]" +
                " = @Original_menokrst)))";
            this._adapter.DeleteCommand.CommandType = global::System.Data.CommandType.Text;
            // One variable is reused for every parameter. Each block creates a fresh object, sets
            // it up and adds it, so no parameter object is shared between commands or positions.
            global::System.Data.SQLite.SQLiteParameter sqliteParameter;
            // Parameter 0 of DELETE is the key the row had when it was read. SourceVersion
            // Original makes Adapter.Update take it from the row's original values, not its edited
            // ones.
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@Original_Id";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SourceColumn = "Id";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(sqliteParameter);
            // Parameters 1 and 2 are the null flag and the original value for meno. With
            // SourceColumnNullMapping set, Adapter.Update puts 1 in the flag when the original
            // value is null and 0 otherwise. Original meno null gives flag 1, so only a NULL meno
            // matches. Original meno "abc" gives flag 0, so only meno = 'abc' matches.
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@IsNull_meno";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SourceColumn = "meno";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqliteParameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@Original_meno";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "meno";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(sqliteParameter);
            // The same flag and value pattern repeats for ulica, cislo, mesto, psc, tel, email,
            // ucet, dic, pozn and menokrst. Their pairs sit at indexes 3-4, 5-6 and so on up to
            // 21-22, which are the exact indexes the Delete method writes.
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@IsNull_ulica";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SourceColumn = "ulica";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqliteParameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@Original_ulica";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "ulica";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@IsNull_cislo";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SourceColumn = "cislo";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqliteParameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@Original_cislo";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "cislo";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@IsNull_mesto";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SourceColumn = "mesto";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqliteParameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@Original_mesto";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "mesto";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@IsNull_psc";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SourceColumn = "psc";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqliteParameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(sqliteParameter);
            // Apart from Id, psc is the only value sent as Int32. This matches the Nullable<int>
            // psc arguments of Delete, Insert and Update; every other data column is sent as a
            // string.
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@Original_psc";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SourceColumn = "psc";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@IsNull_tel";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SourceColumn = "tel";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqliteParameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@Original_tel";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "tel";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@IsNull_email";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SourceColumn = "email";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqliteParameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@Original_email";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "email";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@IsNull_ucet";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SourceColumn = "ucet";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqliteParameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@Original_ucet";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "ucet";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@IsNull_dic";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SourceColumn = "dic";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqliteParameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@Original_dic";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "dic";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@IsNull_pozn";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SourceColumn = "pozn";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqliteParameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@Original_pozn";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "pozn";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@IsNull_menokrst";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SourceColumn = "menokrst";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqliteParameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@Original_menokrst";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "menokrst";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(sqliteParameter);
            // INSERT command. Id is in the column list, so the caller or the row supplies the key,
            // and nothing here reads back a key chosen by the database. Its twelve parameters take
            // the row's current values, the default SourceVersion, at indexes 0 (Id) through 11
            // (menokrst), in column-list order.
            this._adapter.InsertCommand = new global::System.Data.SQLite.SQLiteCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            // The placeholders are bound by the ParameterName values below. The order of the Add
            // calls still matters, because Insert writes the values by index.
            this._adapter.InsertCommand.CommandText = "INSERT INTO [main].[sqlite_default_schema].[Zakaznici] ([Id], [meno], [ulica], [" +
                "cislo], [mesto], [psc], [tel], [email], [ucet], [dic], [pozn], [menokrst]) VALUES" +
                " (@Id, @meno, @ulica, @cislo, @mesto, @psc, @tel, @email, @ucet, @dic, @pozn, @me" +
                "nokrst)";
            this._adapter.InsertCommand.CommandType = global::System.Data.CommandType.Text;
            // Parameter 0 of INSERT is the Id written to the new row. Insert sets it from its int
            // argument, so there is no null branch.
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@Id";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SourceColumn = "Id";
            this._adapter.InsertCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@meno";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "meno";
            this._adapter.InsertCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@ulica";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "ulica";
            this._adapter.InsertCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@cislo";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "cislo";
            this._adapter.InsertCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@mesto";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "mesto";
            this._adapter.InsertCommand.Parameters.Add(sqliteParameter);
            // Index 5. Insert and the column-wise Update write DBNull here when their
            // Nullable<int> psc has no value.
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@psc";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SourceColumn = "psc";
            this._adapter.InsertCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@tel";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "tel";
            this._adapter.InsertCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@email";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "email";
            this._adapter.InsertCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@ucet";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "ucet";
            this._adapter.InsertCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@dic";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "dic";
            this._adapter.InsertCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@pozn";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "pozn";
            this._adapter.InsertCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@menokrst";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "menokrst";
            this._adapter.InsertCommand.Parameters.Add(sqliteParameter);
            // UPDATE command. SET takes the current row values and WHERE takes the original ones,
            // so a row changes only if it still holds exactly what was read; otherwise zero rows
            // are affected. Because SET includes Id, a new key value replaces the old one whenever
            // the original key still matches.
            this._adapter.UpdateCommand = new global::System.Data.SQLite.SQLiteCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            // The WHERE clause matches the DELETE clause. The same IsNull flags decide, column by
            // column, whether the value must be NULL or equal to its original value.
            this._adapter.UpdateCommand.CommandText = "UPDATE [main].[sqlite_default_schema].[Zakaznici] SET [Id] = @Id, [meno] = @meno," +
                " [ulica] = @ulica, [cislo] = @cislo, [mesto] = @mesto, [psc] = @psc, [tel] = @te" +
                "l, [email] = @email, [ucet] = @ucet, [dic] = @dic, [pozn] = @pozn, [menokrst] = " +
                "@menokrst WHERE (([Id] = @Original_Id) AND ((@IsNull_meno = 1 AND [meno] IS NULL" +
                ") OR ([meno] = @Original_meno)) AND ((@IsNull_ulica = 1 AND [ulica] IS NULL) OR " +
                "([ulica] = @Original_ulica)) AND ((@IsNull_cislo = 1 AND [cislo] IS NULL) OR ([c" +
                "islo] = @Original_cislo)) AND ((@IsNull_mesto = 1 AND [mesto] IS NULL) OR ([mesto" +
                "] = @Original_mesto)) AND ((@IsNull_psc = 1 AND [psc] IS NULL) OR ([psc] = @Origi" +
                "nal_psc)) AND ((@IsNull_tel = 1 AND [tel] IS NULL) OR ([tel] = @Original_tel)) AN" +
                "D ((@IsNull_email = 1 AND [email] IS NULL) OR ([email] = @Original_email)) AND ((" +
                "@IsNull_ucet = 1 AND [ucet] IS NULL) OR ([ucet] = @Original_ucet)) AND ((@IsNull_" +
                "dic = 1 AND [dic] IS NULL) OR ([dic] = @Original_dic)) AND ((@IsNull_pozn = 1 AND" +
                " [pozn] IS NULL) OR ([pozn] = @Original_pozn)) AND ((@IsNull_menokrst = 1 AND [me" +
                "nokrst] IS NULL) OR ([menokrst] = @Original_menokrst)))";
            this._adapter.UpdateCommand.CommandType = global::System.Data.CommandType.Text;
            // Parameters 0 to 11 are the new values in SET order. They are built like the INSERT
            // parameters and take current row values.
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@Id";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SourceColumn = "Id";
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@meno";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "meno";
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@ulica";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "ulica";
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@cislo";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "cislo";
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@mesto";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "mesto";
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@psc";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SourceColumn = "psc";
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@tel";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "tel";
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@email";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "email";
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@ucet";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "ucet";
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@dic";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "dic";
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@pozn";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "pozn";
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@menokrst";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "menokrst";
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            // From index 12 on come the WHERE parameters: 12 is the original Id, then flag and
            // value pairs from 13-14 for meno up to 33-34 for menokrst. All of them read original
            // row values, and the column-wise Update method writes exactly these indexes.
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@Original_Id";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SourceColumn = "Id";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@IsNull_meno";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SourceColumn = "meno";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqliteParameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@Original_meno";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "meno";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@IsNull_ulica";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SourceColumn = "ulica";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqliteParameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@Original_ulica";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "ulica";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@IsNull_cislo";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SourceColumn = "cislo";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqliteParameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@Original_cislo";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "cislo";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@IsNull_mesto";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SourceColumn = "mesto";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqliteParameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@Original_mesto";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "mesto";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            // Indexes 21 and 22 hold the psc flag and its original Int32 value. The Update method
            // fills them from Original_psc.HasValue.
            sqliteParameter.ParameterName = "@IsNull_psc";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SourceColumn = "psc";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqliteParameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@Original_psc";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SourceColumn = "psc";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@IsNull_tel";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SourceColumn = "tel";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqliteParameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@Original_tel";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "tel";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@IsNull_email";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SourceColumn = "email";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqliteParameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@Original_email";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "email";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@IsNull_ucet";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SourceColumn = "ucet";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqliteParameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@Original_ucet";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "ucet";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@IsNull_dic";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SourceColumn = "dic";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqliteParameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@Original_dic";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "dic";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@IsNull_pozn";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SourceColumn = "pozn";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqliteParameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@Original_pozn";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "pozn";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@IsNull_menokrst";
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.DbType = global::System.Data.DbType.Int32;
            sqliteParameter.SourceColumn = "menokrst";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqliteParameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
            sqliteParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqliteParameter.ParameterName = "@Original_menokrst";
            sqliteParameter.DbType = global::System.Data.DbType.String;
            sqliteParameter.SourceColumn = "menokrst";
            sqliteParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(sqliteParameter);
        }
        
        /// <summary>
        /// Creates the shared connection from the ZakazkyConnectionString1 application setting. It
        /// is not opened here; the methods that run commands open it when needed. If a connection
        /// was assigned through the Connection setter before first use, this never runs.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitConnection() {
            // The new connection starts closed. Fill, Update and the direct command methods open
            // it later.
            this._connection = new global::System.Data.SQLite.SQLiteConnection();
            // The setting's string is copied into the connection at this point. Changing the
            // setting afterwards does not affect a connection that already exists.
            this._connection.ConnectionString = global::GeoTab5.Properties.Settings.Default.ZakazkyConnectionString1;
        }
        

        /// <summary>
        /// Builds the single query command: a SELECT of all twelve Zakaznici columns with no
        /// filter, so every Fill or GetData loads the whole table. The Connection and Transaction
        /// setters also reach this command through the collection.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitCommandCollection() {
            // An array size of 1 fixes the number of query commands. Fill and GetData index it
            // with 0.
            this._commandCollection = new global::System.Data.SQLite.SQLiteCommand[1];
            this._commandCollection[0] = new global::System.Data.SQLite.SQLiteCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SELECT [Id], [meno], [ulica], [cislo], [mesto], [psc], [tel], [email], [ucet], [" +
                "dic], [pozn], [menokrst] FROM [Zakaznici]";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
        }

        /// <summary>
        /// Loads the whole table into a table the caller supplies and returns the number of rows
        /// DbDataAdapter.Fill added or refreshed. Passing null throws, at Clear when
        /// ClearBeforeFill is true and otherwise inside the adapter.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(dsZakazky.ZakazniciDataTable dataTable) {
            // The SELECT is assigned on every call because the adapter has no SelectCommand until
            // one of the read methods sets it.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                // Example: the table holds 5 rows and the database holds 8. With ClearBeforeFill
                // true, the table ends with 8 rows and 8 is returned. With false and no primary
                // key, it ends with 13 rows, and 8 is still returned.
                dataTable.Clear();
            }
            // DbDataAdapter.Fill opens the connection if it is closed and closes it again
            // afterwards. So no explicit open is needed here, unlike in Delete, Insert and Update.
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        /// <summary>
        /// Returns a new table loaded with all rows. ClearBeforeFill plays no part because the
        /// table starts empty.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual dsZakazky.ZakazniciDataTable GetData() {
            // Same SELECT assignment as in Fill. Both methods share the adapter and point it at
            // the same command, so their order of calls makes no difference.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            dsZakazky.ZakazniciDataTable dataTable = new dsZakazky.ZakazniciDataTable();
            // The row count Fill returns is discarded; callers read the count from the table's
            // Rows.
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        /// <summary>
        /// Sends every pending change in the table to the database. DbDataAdapter.Update runs
        /// INSERT for Added rows, UPDATE for Modified rows and DELETE for Deleted rows, filling
        /// parameters from each row's current or original values, and returns the total rows
        /// affected. If an UPDATE or DELETE affects zero rows because its WHERE clause no longer
        /// matches, DBConcurrencyException is thrown by default.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(dsZakazky.ZakazniciDataTable dataTable) {
            // The adapter opens the connection if it is closed and closes it again when done.
            // Successfully written rows are accepted, so their original values become the current
            // ones for the next update.
            return this.Adapter.Update(dataTable);
        }
        
        /// <summary>
        /// Works like the table overload but finds the table in the data set by the name Zakaznici.
        /// Only that table's changes are sent.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(dsZakazky dataSet) {
            // If the data set holds no table with this name, the adapter throws instead of writing
            // nothing.
            return this.Adapter.Update(dataSet, "Zakaznici");
        }
        
        /// <summary>
        /// Wraps the single row in an array and sends it through the array overload. An Unchanged
        /// row runs no command and returns 0.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.Adapter.Update(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        /// <summary>
        /// Sends only the given rows, in array order, choosing a command per row state the same way
        /// as the table overloads. Each row is written with the Zakaznici commands and their column
        /// names, whichever table it comes from.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.Adapter.Update(dataRows);
        }
        
        /// <summary>
        /// Deletes by explicit original values instead of by a DataRow. It writes all 23 DELETE
        /// parameters by index, runs the command once and returns the rows removed. The result is 0
        /// when any given value differs from the stored row; that 0 is returned, not thrown. For a
        /// match, every null string or empty psc must correspond to a NULL in the database.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, true)]
        public virtual int Delete(int Original_Id, string Original_meno, string Original_ulica, string Original_cislo, string Original_mesto, System.Nullable<int> Original_psc, string Original_tel, string Original_email, string Original_ucet, string Original_dic, string Original_pozn, string Original_menokrst) {
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[0])).Value = ((int)(Original_Id));
            // A null original value sets the flag to 1 and the value to DBNull, so the clause
            // requires meno IS NULL. A non-null value sets the flag to 0 and requires meno to
            // equal it.
            if ((Original_meno == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[1])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[2])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[1])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[2])).Value = ((string)(Original_meno));
            }
            // Same pattern for ulica at indexes 3 and 4. Each following column moves two indexes
            // further, ending with menokrst at 21 and 22.
            if ((Original_ulica == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[3])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[4])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[3])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[4])).Value = ((string)(Original_ulica));
            }
            if ((Original_cislo == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[5])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[6])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[5])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[6])).Value = ((string)(Original_cislo));
            }
            if ((Original_mesto == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[7])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[8])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[7])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[8])).Value = ((string)(Original_mesto));
            }
            // psc tests HasValue instead of null, so its branches are swapped compared with the
            // strings. Original_psc 12345 gives flag 0 and 12345 at index 10; an empty
            // Original_psc gives flag 1 and DBNull.
            if ((Original_psc.HasValue == true)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[9])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[10])).Value = ((int)(Original_psc.Value));
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[9])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[10])).Value = global::System.DBNull.Value;
            }
            if ((Original_tel == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[11])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[12])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[11])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[12])).Value = ((string)(Original_tel));
            }
            if ((Original_email == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[13])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[14])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[13])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[14])).Value = ((string)(Original_email));
            }
            if ((Original_ucet == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[15])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[16])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[15])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[16])).Value = ((string)(Original_ucet));
            }
            if ((Original_dic == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[17])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[18])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[17])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[18])).Value = ((string)(Original_dic));
            }
            if ((Original_pozn == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[19])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[20])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[19])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[20])).Value = ((string)(Original_pozn));
            }
            if ((Original_menokrst == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[21])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[22])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[21])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[22])).Value = ((string)(Original_menokrst));
            }
            // The state is saved before opening so the finally block can leave the connection as
            // it was found.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.DeleteCommand.Connection.State;
            // ConnectionState is a flags enum, so the Open bit is tested with a mask rather than
            // by equality. A connection whose state includes Open together with another flag
            // counts as open and is not opened a second time.
            if (((this.Adapter.DeleteCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.DeleteCommand.Connection.Open();
            }
            int returnValue;
            try {
                // The DELETE runs directly on the command, outside DbDataAdapter.Update. A zero
                // result is therefore simply returned and raises no concurrency exception.
                returnValue = this.Adapter.DeleteCommand.ExecuteNonQuery();
            }
            finally {
                // Only a connection that was Closed on entry is closed again. A connection the
                // caller opened, for example to share with a Transaction, stays open. If
                // ExecuteNonQuery throws, this block still runs first, so the connection is
                // restored before the exception reaches the caller.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.DeleteCommand.Connection.Close();
                }
            }
            // The value is ExecuteNonQuery's count of rows the DELETE removed. It is 0 when the
            // WHERE clause matched nothing.
            return returnValue;
        }
        
        /// <summary>
        /// Inserts one row from explicit values. It writes the twelve INSERT parameters by index
        /// and returns the rows affected, which is 1 on success. A null string or an empty psc is
        /// stored as NULL. How a duplicate Id is handled depends on the table's constraints in the
        /// database; any error from ExecuteNonQuery propagates once the connection has been
        /// restored.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(int Id, string meno, string ulica, string cislo, string mesto, System.Nullable<int> psc, string tel, string email, string ucet, string dic, string pozn, string menokrst) {
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[0])).Value = ((int)(Id));
            // Null strings are turned into DBNull.Value, the ADO.NET marker for SQL NULL. A
            // non-null string, empty or not, is stored as given.
            if ((meno == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[1])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[1])).Value = ((string)(meno));
            }
            if ((ulica == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[2])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[2])).Value = ((string)(ulica));
            }
            if ((cislo == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[3])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[3])).Value = ((string)(cislo));
            }
            if ((mesto == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[4])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[4])).Value = ((string)(mesto));
            }
            // psc is a Nullable<int>: a value is stored as an int, no value as NULL. INSERT
            // compares nothing, so unlike DELETE and UPDATE it has no null flags.
            if ((psc.HasValue == true)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[5])).Value = ((int)(psc.Value));
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[5])).Value = global::System.DBNull.Value;
            }
            if ((tel == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[6])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[6])).Value = ((string)(tel));
            }
            if ((email == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[7])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[7])).Value = ((string)(email));
            }
            if ((ucet == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[8])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[8])).Value = ((string)(ucet));
            }
            if ((dic == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[9])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[9])).Value = ((string)(dic));
            }
            if ((pozn == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[10])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[10])).Value = ((string)(pozn));
            }
            if ((menokrst == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[11])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[11])).Value = ((string)(menokrst));
            }
            // Same open and restore handling as Delete. The connection is opened only if its Open
            // flag is clear, and closed afterwards only if it was Closed on entry.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.InsertCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
            return returnValue;
        }
        
        /// <summary>
        /// Updates one row from explicit new and original values, writing all 35 UPDATE parameters
        /// by index: 0-11 for SET, 12 for the original Id and 13-34 for the flag and value pairs.
        /// It returns 1 when the row with Original_Id still holds every original value and 0
        /// otherwise, and a 0 is returned, not thrown. Passing an Id that differs from Original_Id
        /// moves the row to that key.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(int Id, string meno, string ulica, string cislo, string mesto, System.Nullable<int> psc, string tel, string email, string ucet, string dic, string pozn, string menokrst, int Original_Id, string Original_meno, string Original_ulica, string Original_cislo, string Original_mesto, System.Nullable<int> Original_psc, string Original_tel, string Original_email, string Original_ucet, string Original_dic, string Original_pozn, string Original_menokrst) {
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[0])).Value = ((int)(Id));
            // New values follow the INSERT rules: a null string writes NULL into the column.
            if ((meno == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[1])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[1])).Value = ((string)(meno));
            }
            if ((ulica == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[2])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[2])).Value = ((string)(ulica));
            }
            if ((cislo == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[3])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[3])).Value = ((string)(cislo));
            }
            if ((mesto == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[4])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[4])).Value = ((string)(mesto));
            }
            if ((psc.HasValue == true)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[5])).Value = ((int)(psc.Value));
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[5])).Value = global::System.DBNull.Value;
            }
            if ((tel == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[6])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[6])).Value = ((string)(tel));
            }
            if ((email == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[7])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[7])).Value = ((string)(email));
            }
            if ((ucet == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[8])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[8])).Value = ((string)(ucet));
            }
            if ((dic == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[9])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[9])).Value = ((string)(dic));
            }
            if ((pozn == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[10])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[10])).Value = ((string)(pozn));
            }
            if ((menokrst == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[11])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[11])).Value = ((string)(menokrst));
            }
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[12])).Value = ((int)(Original_Id));
            // Original values follow the DELETE rules, shifted by 12, so meno's flag and value sit
            // at 13 and 14 instead of 1 and 2. Original_meno null gives (1, DBNull), so the row
            // matches only if meno is NULL.
            if ((Original_meno == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[13])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[14])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[13])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[14])).Value = ((string)(Original_meno));
            }
            if ((Original_ulica == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[15])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[16])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[15])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[16])).Value = ((string)(Original_ulica));
            }
            if ((Original_cislo == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[17])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[18])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[17])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[18])).Value = ((string)(Original_cislo));
            }
            if ((Original_mesto == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[19])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[20])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[19])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[20])).Value = ((string)(Original_mesto));
            }
            // Original_psc fills indexes 21 and 22: flag 0 and the int when it has a value, or
            // flag 1 and DBNull when it does not.
            if ((Original_psc.HasValue == true)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[21])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[22])).Value = ((int)(Original_psc.Value));
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[21])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[22])).Value = global::System.DBNull.Value;
            }
            if ((Original_tel == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[23])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[24])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[23])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[24])).Value = ((string)(Original_tel));
            }
            if ((Original_email == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[25])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[26])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[25])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[26])).Value = ((string)(Original_email));
            }
            if ((Original_ucet == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[27])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[28])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[27])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[28])).Value = ((string)(Original_ucet));
            }
            if ((Original_dic == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[29])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[30])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[29])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[30])).Value = ((string)(Original_dic));
            }
            if ((Original_pozn == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[31])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[32])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[31])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[32])).Value = ((string)(Original_pozn));
            }
            if ((Original_menokrst == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[33])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[34])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[33])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[34])).Value = ((string)(Original_menokrst));
            }
            // Connection handling matches Delete and Insert. The UPDATE runs on whatever
            // connection and transaction the Connection and Transaction setters last assigned.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            if (((this.Adapter.UpdateCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.UpdateCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
            }
            finally {
                // The connection is closed only if this method opened it. An exception from the
                // UPDATE passes through after the close.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
            return returnValue;
        }
        
        /// <summary>
        /// Overload for edits that keep the key. It takes no new Id and passes Original_Id as both
        /// the new Id and the matched Id. Original_Id 7 gives SET [Id] = 7 WHERE [Id] = 7, so the
        /// key stays the same while the other columns take the new values.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(string meno, string ulica, string cislo, string mesto, System.Nullable<int> psc, string tel, string email, string ucet, string dic, string pozn, string menokrst, int Original_Id, string Original_meno, string Original_ulica, string Original_cislo, string Original_mesto, System.Nullable<int> Original_psc, string Original_tel, string Original_email, string Original_ucet, string Original_dic, string Original_pozn, string Original_menokrst) {
            return this.Update(Original_Id, meno, ulica, cislo, mesto, psc, tel, email, ucet, dic, pozn, menokrst, Original_Id, Original_meno, Original_ulica, Original_cislo, Original_mesto, Original_psc, Original_tel, Original_email, Original_ucet, Original_dic, Original_pozn, Original_menokrst);
        }
    }
}
