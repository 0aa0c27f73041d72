/*
 * Moves rows of the Dodavatel table between an SQLite database and the typed
 * dsZakazky.DodavatelDataTable. DodavatelTableAdapter lazily builds three things: one connection
 * from the application settings, one ordered SELECT, and a data adapter whose INSERT, UPDATE and
 * DELETE commands must match every original column value, so a row changed elsewhere since it was
 * read is not overwritten. Fill and GetData read through the adapter. The Update overloads that
 * take tables, data sets or rows let the adapter pick a command for each row's state. Insert,
 * Delete and the column-argument Update fill those same commands' parameters by position and run
 * them directly.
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
    public class DodavatelTableAdapter : global::System.ComponentModel.Component {
        /// <summary>
        /// Null until Adapter is first read, when InitAdapter creates it. It holds the table
        /// mapping and the insert, update and delete commands. Its SelectCommand is not kept here:
        /// Fill and GetData assign it from the command array on every call.
        /// </summary>
        private global::System.Data.SQLite.SQLiteDataAdapter _adapter;
        
        /// <summary>
        /// Every command this class creates uses this connection. It stays null until the
        /// Connection getter calls InitConnection or a caller assigns a connection through the
        /// setter.
        /// </summary>
        private global::System.Data.SQLite.SQLiteConnection _connection;
        
        /// <summary>
        /// Holds the last value given to the Transaction setter. The getter only returns this field
        /// and never starts a transaction, so it stays null unless a caller supplies one.
        /// </summary>
        private global::System.Data.SQLite.SQLiteTransaction _transaction;
        
        /// <summary>
        /// Holds the query commands. InitCommandCollection fills it with a single SELECT at index
        /// 0, and Fill and GetData read that command by its index.
        /// </summary>
        private global::System.Data.SQLite.SQLiteCommand[] _commandCollection;
        
        /// <summary>
        /// Backs ClearBeforeFill. A new bool field starts as false, so the constructor sets the
        /// default of true explicitly.
        /// </summary>
        private bool _clearBeforeFill;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public DodavatelTableAdapter() {
            // With this default, each Fill replaces the table's contents with the fetched rows
            // instead of loading them next to rows already present.
            this.ClearBeforeFill = true;
        }

        /// <summary>
        /// Creates the data adapter on first access, so the table mapping and the three modifying
        /// commands exist before any member uses them. Each later read returns the same instance,
        /// which keeps parameter values and transactions set on its commands.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected internal global::System.Data.SQLite.SQLiteDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        /// <summary>
        /// Reading gives the shared connection and creates it from settings on first use. Writing
        /// replaces the shared connection and copies it onto the insert, delete and update commands
        /// and onto every query command, building the adapter and the command array first if they
        /// do not exist yet.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal global::System.Data.SQLite.SQLiteConnection Connection {
            get {
                if ((this._connection == null)) {
                    // The connection is only created here, not opened. Opening is left to the
                    // adapter during Fill and Update, or to the direct Insert, Update and Delete
                    // methods.
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                // The field is stored before Adapter is touched. If the adapter does not exist
                // yet, InitAdapter reads Connection and so builds its commands on the new,
                // non-null connection right away.
                this._connection = value;
                // InitAdapter always creates all three commands, so these checks only matter if a
                // command was later set to null through the protected Adapter property.
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                // The SELECT command is updated here too. That is how Fill picks up a new
                // connection, since Fill assigns CommandCollection[0] to the adapter's
                // SelectCommand instead of keeping a separate select command.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((global::System.Data.SQLite.SQLiteCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }
        
        /// <summary>
        /// Attaches one transaction to every command. Setting it does not change Connection, so the
        /// transaction and the connection on the commands need to belong together before any
        /// command runs. Assigning null detaches all commands from the transaction again.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal global::System.Data.SQLite.SQLiteTransaction Transaction {
            get {
                return this._transaction;
            }
            set {
                this._transaction = value;
                // Reading CommandCollection here builds the SELECT first if it does not exist yet,
                // so the loop always finds a command at index 0.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    this.CommandCollection[i].Transaction = this._transaction;
                }
				// The delete, insert and update commands get the same transaction as the SELECT.
				// Changes sent by the Update overloads and by the direct Insert, Update and Delete
				// methods therefore all run inside it.
				if (((this.Adapter != null) 
					&& (this.Adapter.DeleteCommand != null))) {
                    this.Adapter.DeleteCommand.Transaction = this._transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.InsertCommand != null))) {
                    this.Adapter.InsertCommand.Transaction = this._transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.UpdateCommand != null))) {
                    this.Adapter.UpdateCommand.Transaction = this._transaction;
                }
			}
        }
        
        /// <summary>
        /// Lazily built array of query commands. It only has index 0, which holds the full-table
        /// SELECT ordered by nazov.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected global::System.Data.SQLite.SQLiteCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        /// <summary>
        /// When true, Fill clears the target table before loading rows. GetData does not read this
        /// flag because it always loads into a newly created, empty table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        
        /// <summary>
        /// Builds the adapter that turns Dodavatel rows into SQL. It maps the adapter's default
        /// result name to the Dodavatel DataTable and then creates the DELETE, INSERT and UPDATE
        /// commands on the shared connection. Parameters are added in a fixed order, and Insert,
        /// Delete and the column-argument Update address them purely by index. Reordering or
        /// inserting a parameter here shifts every index those methods rely on.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitAdapter() {
            this._adapter = new global::System.Data.SQLite.SQLiteDataAdapter();
            // The adapter names the first result set Table. Without this mapping, Fill would look
            // for a DataTable of that name; with it, the rows go into the Dodavatel table instead.
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "Dodavatel";
            // Column names are identical on both sides. A DataTable column could be renamed by
            // changing only the second argument of its mapping.
            tableMapping.ColumnMappings.Add("ico", "ico");
            tableMapping.ColumnMappings.Add("nazov", "nazov");
            tableMapping.ColumnMappings.Add("nazov2", "nazov2");
            tableMapping.ColumnMappings.Add("ulica", "ulica");
            tableMapping.ColumnMappings.Add("cislo", "cislo");
            tableMapping.ColumnMappings.Add("mesto", "mesto");
            tableMapping.ColumnMappings.Add("psc", "psc");
            tableMapping.ColumnMappings.Add("ucet", "ucet");
            tableMapping.ColumnMappings.Add("dic", "dic");
            tableMapping.ColumnMappings.Add("logo", "logo");
            tableMapping.ColumnMappings.Add("tel", "tel");
            tableMapping.ColumnMappings.Add("email", "email");
            tableMapping.ColumnMappings.Add("idc", "idc");
            this._adapter.TableMappings.Add(tableMapping);
            // DELETE removes a row only if every column still holds the value that was read
            // earlier. ico and nazov are compared directly. Each other column uses (IsNull flag =
            // 1 AND column IS NULL) OR column = original value. The extra branch is needed because
            // NULL = NULL is never true in SQL, so a null original value could not match
            // otherwise.
            this._adapter.DeleteCommand = new global::System.Data.SQLite.SQLiteCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            // Example: a row read with nazov2 NULL gets @IsNull_nazov2 = 1 and @Original_nazov2 =
            // NULL. The clause becomes (1 = 1 AND nazov2 IS NULL) OR nazov2 = NULL, which matches
            // only rows whose nazov2 is still NULL. With nazov2 'ABC', the flag is 0 and only
            // nazov2 = 'ABC' can match.
            this._adapter.DeleteCommand.CommandText = @"DELETE FROM [main].[sqlite_default_schema].[Dodavatel] WHERE (([ico] = @Original_ico) AND ([nazov] = @Original_nazov) AND ((@IsNull_nazov2 = 1 AND [nazov2] IS NULL) OR ([nazov2] = @Original_nazov2)) AND ((@IsNull_ulica = 1 AND [ulica] IS NULL) OR ([ulica] = @Original_ulica)) AND ((@IsNull_cislo = 1 AND [cislo] IS NULL) OR ([cislo] = @Original_cislo)) AND ((@IsNull_mesto = 1 AND [mesto] IS NULL) OR ([mesto] = @Original_mesto)) AND ((@IsNull_psc = 1 AND [psc] IS NULL) OR ([psc] = @Original_psc)) AND ((@IsNull_ucet = 1 AND [ucet] IS NULL) OR ([ucet] = @Original_ucet)) AND ((@IsNull_dic = 1 AND [dic] IS NULL) OR ([dic] = @Original_dic)) AND ((@IsNull_logo = 1 AND [logo] IS NULL) OR ([logo] = @Original_logo)) AND ((@IsNull_tel = 1 AND [tel] IS NULL) OR ([tel] = @Original_tel)) AND ((@IsNull_email = 1 AND [email] IS NULL) OR ([email] = @Original_email)) AND ((@IsNull_idc = 1 AND [idc] IS NULL) OR ([idc] = @Original_idc)))";
            this._adapter.DeleteCommand.CommandType = global::System.Data.CommandType.Text;
            // These parameters read the Original row version, so an adapter delete uses the values
            // loaded from the database rather than later edits. Their order gives the indexes 0 to
            // 23 that Delete relies on: ico, then nazov, then one IsNull flag and one value for
            // each of the eleven other columns.
            global::System.Data.SQLite.SQLiteParameter sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@Original_ico";
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.SourceColumn = "ico";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(sqlParameter);
            // nazov is compared directly in the WHERE clause, so it gets a single value parameter
            // and no IsNull flag.
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@Original_nazov";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "nazov";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            // Each IsNull flag is an Int32 read from the same source column as the value parameter
            // that follows it.
            sqlParameter.ParameterName = "@IsNull_nazov2";
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.SourceColumn = "nazov2";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            // SourceColumnNullMapping makes the adapter set this flag itself during Update. It
            // becomes 1 when the row's original nazov2 is null and 0 otherwise, which drives the
            // IS NULL branch of the WHERE clause.
            sqlParameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@Original_nazov2";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "nazov2";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@IsNull_ulica";
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.SourceColumn = "ulica";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqlParameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@Original_ulica";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "ulica";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@IsNull_cislo";
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.SourceColumn = "cislo";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqlParameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@Original_cislo";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "cislo";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@IsNull_mesto";
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.SourceColumn = "mesto";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqlParameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@Original_mesto";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "mesto";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@IsNull_psc";
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.SourceColumn = "psc";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqlParameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@Original_psc";
            // psc is bound as a 64-bit integer, matching the long? type that Delete and Update
            // accept for it. Its IsNull flag stays Int32 like every other flag.
            sqlParameter.DbType = global::System.Data.DbType.Int64;
            sqlParameter.DbType = global::System.Data.DbType.Int64;
            sqlParameter.SourceColumn = "psc";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@IsNull_ucet";
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.SourceColumn = "ucet";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqlParameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@Original_ucet";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "ucet";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@IsNull_dic";
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.SourceColumn = "dic";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqlParameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@Original_dic";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "dic";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@IsNull_logo";
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.SourceColumn = "logo";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqlParameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@Original_logo";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "logo";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@IsNull_tel";
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.SourceColumn = "tel";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqlParameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@Original_tel";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "tel";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@IsNull_email";
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.SourceColumn = "email";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqlParameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@Original_email";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "email";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@IsNull_idc";
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.SourceColumn = "idc";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqlParameter.SourceColumnNullMapping = true;
            this._adapter.DeleteCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@Original_idc";
            // idc is bound as Int32, matching the int? argument of the direct methods.
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.SourceColumn = "idc";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.DeleteCommand.Parameters.Add(sqlParameter);
            // INSERT writes all thirteen columns, including ico, so the ico value comes from the
            // row or the caller and is not produced by this command. Its parameters use the
            // default Current row version and sit at indexes 0 to 12 in column order, which is the
            // order Insert uses.
            this._adapter.InsertCommand = new global::System.Data.SQLite.SQLiteCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO [main].[sqlite_default_schema].[Dodavatel] ([ico], [nazov], [nazov2], " +
                "[ulica], [cislo], [mesto], [psc], [ucet], [dic], [logo], [tel], [email], [idc]) " +
                        "VALUES (@ico, @nazov, @nazov2, @ulica, @cislo, @mesto, @psc, @ucet, @dic, @logo" +
                        ", @tel, @email, @idc)";
            this._adapter.InsertCommand.CommandType = global::System.Data.CommandType.Text;
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@ico";
            // ico is bound as Int32 to match the int argument of Insert. It has no null branch in
            // Insert, so it is always written.
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.SourceColumn = "ico";
            this._adapter.InsertCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@nazov";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "nazov";
            this._adapter.InsertCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@nazov2";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "nazov2";
            this._adapter.InsertCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@ulica";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "ulica";
            this._adapter.InsertCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@cislo";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "cislo";
            this._adapter.InsertCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@mesto";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "mesto";
            this._adapter.InsertCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@psc";
            // psc uses Int64 here as well, so inserted values keep the same type as the values
            // compared in WHERE clauses.
            sqlParameter.DbType = global::System.Data.DbType.Int64;
            sqlParameter.DbType = global::System.Data.DbType.Int64;
            sqlParameter.SourceColumn = "psc";
            this._adapter.InsertCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@ucet";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "ucet";
            this._adapter.InsertCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@dic";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "dic";
            this._adapter.InsertCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@logo";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "logo";
            this._adapter.InsertCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@tel";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "tel";
            this._adapter.InsertCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@email";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "email";
            this._adapter.InsertCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@idc";
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.SourceColumn = "idc";
            this._adapter.InsertCommand.Parameters.Add(sqlParameter);
            // UPDATE sets every column from the row's current values and keeps the same WHERE
            // clause as DELETE. A row that was changed or removed elsewhere since it was read
            // matches nothing, so zero rows are affected. During an adapter Update, that zero
            // count makes the adapter report a concurrency violation instead of silently skipping
            // the row.
            this._adapter.UpdateCommand = new global::System.Data.SQLite.SQLiteCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = @"UPDATE [main].[sqlite_default_schema].[Dodavatel] SET [ico] = @ico, [nazov] = @nazov, [nazov2] = @nazov2, [ulica] = @ulica, [cislo] = @cislo, [mesto] = @mesto, [psc] = @psc, [ucet] = @ucet, [dic] = @dic, [logo] = @logo, [tel] = @tel, [email] = @email, [idc] = @idc WHERE (([ico] = @Original_ico) AND ([nazov] = @Original_nazov) AND ((@IsNull_nazov2 = 1 AND [nazov2] IS NULL) OR ([nazov2] = @Original_nazov2)) AND ((@IsNull_ulica = 1 AND [ulica] IS NULL) OR ([ulica] = @Original_ulica)) AND ((@IsNull_cislo = 1 AND [cislo] IS NULL) OR ([cislo] = @Original_cislo)) AND ((@IsNull_mesto = 1 AND [mesto] IS NULL) OR ([mesto] = @Original_mesto)) AND ((@IsNull_psc = 1 AND [psc] IS NULL) OR ([psc] = @Original_psc)) AND ((@IsNull_ucet = 1 AND [ucet] IS NULL) OR ([ucet] = @Original_ucet)) AND ((@IsNull_dic = 1 AND [dic] IS NULL) OR ([dic] = @Original_dic)) AND ((@IsNull_logo = 1 AND [logo] IS NULL) OR ([logo] = @Original_logo)) AND ((@IsNull_tel = 1 AND [tel] IS NULL) OR ([tel] = @Original_tel)) AND ((@IsNull_email = 1 AND [email] IS NULL) OR ([email] = @Original_email)) AND ((@IsNull_idc = 1 AND [idc] IS NULL) OR ([idc] = @Original_idc)))";
            this._adapter.UpdateCommand.CommandType = global::System.Data.CommandType.Text;
            // Indexes 0 to 12 hold the new values in column order. The Original and IsNull
            // parameters added after them take indexes 13 to 36, with the same layout as the
            // DELETE command shifted by 13.
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@ico";
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.SourceColumn = "ico";
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@nazov";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "nazov";
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@nazov2";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "nazov2";
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@ulica";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "ulica";
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@cislo";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "cislo";
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@mesto";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "mesto";
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@psc";
            sqlParameter.DbType = global::System.Data.DbType.Int64;
            sqlParameter.DbType = global::System.Data.DbType.Int64;
            sqlParameter.SourceColumn = "psc";
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@ucet";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "ucet";
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@dic";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "dic";
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@logo";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "logo";
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@tel";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "tel";
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@email";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "email";
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@idc";
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.SourceColumn = "idc";
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
            // From here on, parameters read the Original row version. The WHERE clause therefore
            // compares against the values loaded from the database, while the SET part writes the
            // edited values.
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@Original_ico";
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.SourceColumn = "ico";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@Original_nazov";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "nazov";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@IsNull_nazov2";
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.SourceColumn = "nazov2";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqlParameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@Original_nazov2";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "nazov2";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@IsNull_ulica";
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.SourceColumn = "ulica";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqlParameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@Original_ulica";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "ulica";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@IsNull_cislo";
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.SourceColumn = "cislo";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqlParameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@Original_cislo";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "cislo";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@IsNull_mesto";
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.SourceColumn = "mesto";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqlParameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@Original_mesto";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "mesto";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@IsNull_psc";
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.SourceColumn = "psc";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqlParameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@Original_psc";
            sqlParameter.DbType = global::System.Data.DbType.Int64;
            sqlParameter.DbType = global::System.Data.DbType.Int64;
            sqlParameter.SourceColumn = "psc";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@IsNull_ucet";
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.SourceColumn = "ucet";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqlParameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@Original_ucet";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "ucet";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@IsNull_dic";
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.SourceColumn = "dic";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqlParameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@Original_dic";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "dic";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@IsNull_logo";
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.SourceColumn = "logo";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqlParameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@Original_logo";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "logo";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@IsNull_tel";
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.SourceColumn = "tel";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqlParameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@Original_tel";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "tel";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@IsNull_email";
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.SourceColumn = "email";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqlParameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@Original_email";
            sqlParameter.DbType = global::System.Data.DbType.String;
            sqlParameter.SourceColumn = "email";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@IsNull_idc";
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.SourceColumn = "idc";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            sqlParameter.SourceColumnNullMapping = true;
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
            sqlParameter = new global::System.Data.SQLite.SQLiteParameter();
            sqlParameter.ParameterName = "@Original_idc";
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.DbType = global::System.Data.DbType.Int32;
            sqlParameter.SourceColumn = "idc";
            sqlParameter.SourceVersion = global::System.Data.DataRowVersion.Original;
            this._adapter.UpdateCommand.Parameters.Add(sqlParameter);
        }
        
        /// <summary>
        /// Creates the shared connection using the connection string stored in the application
        /// settings as ZakazkyConnectionString1. The connection is not opened here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitConnection() {
            this._connection = new global::System.Data.SQLite.SQLiteConnection();
            ((global::System.Data.Common.DbConnection)(this._connection)).ConnectionString = global::GeoTab5.Properties.Settings.Default.ZakazkyConnectionString1;
        }
        
        /// <summary>
        /// Builds the single SELECT used for reading. It returns all thirteen columns of every
        /// Dodavatel row sorted by nazov. There is no WHERE clause, so Fill and GetData always load
        /// the whole table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitCommandCollection() {
            // With an array length of 1, CommandCollection holds only this SELECT, and the loops
            // in the Connection and Transaction setters run exactly once.
            this._commandCollection = new global::System.Data.SQLite.SQLiteCommand[1];
            this._commandCollection[0] = new global::System.Data.SQLite.SQLiteCommand();
            this._commandCollection[0].Connection = this.Connection;
            // The line breaks and runs of spaces inside the text are only whitespace to SQLite and
            // do not change the query.
            this._commandCollection[0].CommandText = "SELECT        ico, nazov, nazov2, ulica, cislo, mesto, psc, ucet, dic, logo, " +
                "tel, email, idc\r\nFROM          " +
                "  Dodavatel\r\nORDER BY nazov";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
        }
        
        /// <summary>
        /// Loads all Dodavatel rows into the given table and returns the number of rows the adapter
        /// reports as loaded. The table must be a DodavatelDataTable, so the Dodavatel column
        /// mapping lines up with its columns.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(dsZakazky.DodavatelDataTable dataTable) {
            // Assigned on every call, so the adapter always runs the stored SELECT with whatever
            // connection and transaction were last pushed into it.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            // When ClearBeforeFill is false, earlier rows stay. Whether fetched rows are added
            // beside them or refresh matching rows depends on whether the table has a primary key.
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            // The adapter opens the connection itself if it finds it closed, and closes it again
            // afterwards. A connection the caller already opened stays open.
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        /// <summary>
        /// Returns a new table filled with all rows in nazov order. Unlike Fill, it needs no table
        /// from the caller and ignores ClearBeforeFill, because the new table starts empty.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual dsZakazky.DodavatelDataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            dsZakazky.DodavatelDataTable dataTable = new dsZakazky.DodavatelDataTable();
            // The count returned by the adapter is not used. Callers get the table and can read
            // its row count.
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        /// <summary>
        /// Sends every pending change in the table to the database. The adapter runs InsertCommand
        /// for added rows, UpdateCommand for modified rows and DeleteCommand for deleted rows, and
        /// returns the number of rows it saved. Unchanged rows cause no query.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(dsZakazky.DodavatelDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }
        
        /// <summary>
        /// Works like the table overload but takes the table named Dodavatel from the data set,
        /// which is the DataTable name the table mapping targets.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(dsZakazky dataSet) {
            return this.Adapter.Update(dataSet, "Dodavatel");
        }
        
        /// <summary>
        /// Saves the changes of one row by wrapping it in a one-element array, so the same command
        /// selection by row state applies.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.Adapter.Update(new global::System.Data.DataRow[] {
                        dataRow});
        }
        
        /// <summary>
        /// Saves only the given rows, which lets a caller write part of a table. The adapter skips
        /// rows whose state is not Added, Modified or Deleted.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.Adapter.Update(dataRows);
        }

		/// <summary>
		/// Deletes the row whose columns equal all the given original values, without using
		/// DataTable row state. The arguments go into DeleteCommand parameters by index, and the
		/// command runs directly. The result is the row count from ExecuteNonQuery, where 0 means
		/// no row still held exactly those values.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
		[global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
		[global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, true)]
		public virtual int Delete(int Original_ico, string Original_nazov, string Original_nazov2, string Original_ulica, string Original_cislo, string Original_mesto, global::System.Nullable<long> Original_psc, string Original_ucet, string Original_dic, string Original_logo, string Original_tel, string Original_email, global::System.Nullable<int> Original_idc) {
			((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[0])).Value = ((int)(Original_ico));
			// nazov has no IS NULL branch in the WHERE clause, so a null could never match, and
			// the method rejects it before touching the connection. The ico parameter assigned
			// just before keeps its new value even when this throws.
			if ((Original_nazov == null)) {
				throw new global::System.ArgumentNullException("Original_nazov");
			}
			else {
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[1])).Value = ((string)(Original_nazov));
			}
			// For each nullable column, a null argument sets the flag to 1 and the value to
			// DBNull, which selects the IS NULL branch. A non-null argument sets the flag to 0 and
			// passes the value. Example: Original_nazov2 = null gives parameters 2 and 3 the
			// values 1 and DBNull.
			if ((Original_nazov2 == null)) {
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[2])).Value = ((object)(1));
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[3])).Value = global::System.DBNull.Value;
			}
			else {
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[2])).Value = ((object)(0));
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[3])).Value = ((string)(Original_nazov2));
			}
			if ((Original_ulica == null)) {
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[4])).Value = ((object)(1));
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[5])).Value = global::System.DBNull.Value;
			}
			else {
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[4])).Value = ((object)(0));
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[5])).Value = ((string)(Original_ulica));
			}
			if ((Original_cislo == null)) {
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[6])).Value = ((object)(1));
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[7])).Value = global::System.DBNull.Value;
			}
			else {
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[6])).Value = ((object)(0));
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[7])).Value = ((string)(Original_cislo));
			}
			if ((Original_mesto == null)) {
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[8])).Value = ((object)(1));
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[9])).Value = global::System.DBNull.Value;
			}
			else {
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[8])).Value = ((object)(0));
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[9])).Value = ((string)(Original_mesto));
			}
			// For the long? argument the test is written the other way round, but the result is
			// the same. Original_psc = 1000 sets parameter 10 to 0 and parameter 11 to 1000, while
			// a missing value sets them to 1 and DBNull.
			if ((Original_psc.HasValue == true)) {
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[10])).Value = ((object)(0));
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[11])).Value = ((long)(Original_psc.Value));
			}
			else {
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[10])).Value = ((object)(1));
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[11])).Value = global::System.DBNull.Value;
			}
			if ((Original_ucet == null)) {
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[12])).Value = ((object)(1));
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[13])).Value = global::System.DBNull.Value;
			}
			else {
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[12])).Value = ((object)(0));
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[13])).Value = ((string)(Original_ucet));
			}
			if ((Original_dic == null)) {
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[14])).Value = ((object)(1));
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[15])).Value = global::System.DBNull.Value;
			}
			else {
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[14])).Value = ((object)(0));
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[15])).Value = ((string)(Original_dic));
			}
			if ((Original_logo == null)) {
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[16])).Value = ((object)(1));
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[17])).Value = global::System.DBNull.Value;
			}
			else {
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[16])).Value = ((object)(0));
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[17])).Value = ((string)(Original_logo));
			}
			if ((Original_tel == null)) {
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[18])).Value = ((object)(1));
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[19])).Value = global::System.DBNull.Value;
			}
			else {
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[18])).Value = ((object)(0));
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[19])).Value = ((string)(Original_tel));
			}
			if ((Original_email == null)) {
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[20])).Value = ((object)(1));
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[21])).Value = global::System.DBNull.Value;
			}
			else {
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[20])).Value = ((object)(0));
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[21])).Value = ((string)(Original_email));
			}
			// Original_idc follows the same pattern at indexes 22 and 23, the last pair of the
			// DELETE command.
			if ((Original_idc.HasValue == true)) {
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[22])).Value = ((object)(0));
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[23])).Value = ((int)(Original_idc.Value));
			}
			else {
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[22])).Value = ((object)(1));
				((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[23])).Value = global::System.DBNull.Value;
			}
			// The starting state is saved so the method leaves the connection as it found it. A
			// connection the caller opened beforehand, for example to run a transaction, stays
			// open afterwards.
			global::System.Data.ConnectionState previousConnectionState = this.Adapter.DeleteCommand.Connection.State;
			// ConnectionState is a flags value, so this test checks the Open bit instead of
			// comparing for equality.
			if (((this.Adapter.DeleteCommand.Connection.State & global::System.Data.ConnectionState.Open) 
						!= global::System.Data.ConnectionState.Open)) {
				this.Adapter.DeleteCommand.Connection.Open();
			}
			// The finally block runs even when ExecuteNonQuery throws, so a connection opened here
			// is not left open after a failed delete.
			try {
				// ExecuteNonQuery returns the number of rows the DELETE removed. It can exceed 1
				// only if several rows hold identical values in every column.
				int returnValue = this.Adapter.DeleteCommand.ExecuteNonQuery();
				return returnValue;
			}
			finally {
				// Only a connection that was Closed on entry is closed again. Closed on entry
				// means it is opened, the command runs, and it is closed. Open on entry means it
				// is left untouched.
				if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
					this.Adapter.DeleteCommand.Connection.Close();
				}
			}
		}
        
        /// <summary>
        /// Adds one row from the given values without going through a DataTable and returns the
        /// number of rows inserted. nazov must not be null. Every other string and nullable
        /// argument becomes SQL NULL when it is missing, while the int ico is always written.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(int ico, string nazov, string nazov2, string ulica, string cislo, string mesto, global::System.Nullable<long> psc, string ucet, string dic, string logo, string tel, string email, global::System.Nullable<int> idc) {
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[0])).Value = ((int)(ico));
            // The check runs after parameter 0 already holds ico, but no query runs when it
            // throws.
            if ((nazov == null)) {
                throw new global::System.ArgumentNullException("nazov");
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[1])).Value = ((string)(nazov));
            }
            // Insert parameters have no IsNull flags, unlike the WHERE parameters. A null string
            // is sent as DBNull, so the column is stored as NULL.
            if ((nazov2 == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[2])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[2])).Value = ((string)(nazov2));
            }
            if ((ulica == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[3])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[3])).Value = ((string)(ulica));
            }
            if ((cislo == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[4])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[4])).Value = ((string)(cislo));
            }
            if ((mesto == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[5])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[5])).Value = ((string)(mesto));
            }
            // psc and idc are nullable value types, so a missing value is detected with HasValue.
            // For example, psc = null stores NULL and psc = 1000 stores 1000.
            if ((psc.HasValue == true)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[6])).Value = ((long)(psc.Value));
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[6])).Value = global::System.DBNull.Value;
            }
            if ((ucet == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[7])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[7])).Value = ((string)(ucet));
            }
            if ((dic == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[8])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[8])).Value = ((string)(dic));
            }
            if ((logo == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[9])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[9])).Value = ((string)(logo));
            }
            if ((tel == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[10])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[10])).Value = ((string)(tel));
            }
            if ((email == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[11])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[11])).Value = ((string)(email));
            }
            // idc, the last column, goes into parameter 12 as an int, or as DBNull when it has no
            // value.
            if ((idc.HasValue == true)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[12])).Value = ((int)(idc.Value));
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.InsertCommand.Parameters[12])).Value = global::System.DBNull.Value;
            }
            // Connection handling matches Delete: the connection is opened only if it is not open
            // yet, and closed in the finally block only if it was Closed on entry.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.InsertCommand.Connection.Open();
            }
            try {
                // A successful single-row INSERT returns 1. A failing insert throws instead, and
                // the finally block still restores the connection state.
                int returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
                return returnValue;
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
        }
        
        /// <summary>
        /// Updates the row that still holds all the given original values, writing thirteen new
        /// values, including a possibly different ico. Arguments fill UpdateCommand parameters 0 to
        /// 12 with new values and 13 to 36 with original values. The returned row count is 0 when
        /// the row was changed or removed since it was read.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(int ico, string nazov, string nazov2, string ulica, string cislo, string mesto, global::System.Nullable<long> psc, string ucet, string dic, string logo, string tel, string email, global::System.Nullable<int> idc, int Original_ico, string Original_nazov, string Original_nazov2, string Original_ulica, string Original_cislo, string Original_mesto, global::System.Nullable<long> Original_psc, string Original_ucet, string Original_dic, string Original_logo, string Original_tel, string Original_email, global::System.Nullable<int> Original_idc) {
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[0])).Value = ((int)(ico));
            // The new nazov, and further down Original_nazov, reject null before the command runs.
            if ((nazov == null)) {
                throw new global::System.ArgumentNullException("nazov");
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[1])).Value = ((string)(nazov));
            }
            // New values take no flag, so a null argument simply writes NULL into that column.
            if ((nazov2 == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[2])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[2])).Value = ((string)(nazov2));
            }
            if ((ulica == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[3])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[3])).Value = ((string)(ulica));
            }
            if ((cislo == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[4])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[4])).Value = ((string)(cislo));
            }
            if ((mesto == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[5])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[5])).Value = ((string)(mesto));
            }
            if ((psc.HasValue == true)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[6])).Value = ((long)(psc.Value));
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[6])).Value = global::System.DBNull.Value;
            }
            if ((ucet == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[7])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[7])).Value = ((string)(ucet));
            }
            if ((dic == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[8])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[8])).Value = ((string)(dic));
            }
            if ((logo == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[9])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[9])).Value = ((string)(logo));
            }
            if ((tel == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[10])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[10])).Value = ((string)(tel));
            }
            if ((email == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[11])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[11])).Value = ((string)(email));
            }
            if ((idc.HasValue == true)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[12])).Value = ((int)(idc.Value));
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[12])).Value = global::System.DBNull.Value;
            }
            ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[13])).Value = ((int)(Original_ico));
            // The original-value block mirrors Delete exactly with every index raised by 13,
            // because the thirteen new-value parameters come first.
            if ((Original_nazov == null)) {
                throw new global::System.ArgumentNullException("Original_nazov");
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[14])).Value = ((string)(Original_nazov));
            }
            // Example: Original_nazov2 = null sets parameters 15 and 16 to 1 and DBNull, while
            // 'ABC' sets them to 0 and 'ABC'.
            if ((Original_nazov2 == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[15])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[16])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[15])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[16])).Value = ((string)(Original_nazov2));
            }
            if ((Original_ulica == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[17])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[18])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[17])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[18])).Value = ((string)(Original_ulica));
            }
            if ((Original_cislo == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[19])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[20])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[19])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[20])).Value = ((string)(Original_cislo));
            }
            if ((Original_mesto == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[21])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[22])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[21])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[22])).Value = ((string)(Original_mesto));
            }
            // Original_psc with a value, such as 1000, puts 0 and 1000 at indexes 23 and 24.
            // Without a value, they become 1 and DBNull.
            if ((Original_psc.HasValue == true)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[23])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[24])).Value = ((long)(Original_psc.Value));
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[23])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[24])).Value = global::System.DBNull.Value;
            }
            if ((Original_ucet == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[25])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[26])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[25])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[26])).Value = ((string)(Original_ucet));
            }
            if ((Original_dic == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[27])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[28])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[27])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[28])).Value = ((string)(Original_dic));
            }
            if ((Original_logo == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[29])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[30])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[29])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[30])).Value = ((string)(Original_logo));
            }
            if ((Original_tel == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[31])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[32])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[31])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[32])).Value = ((string)(Original_tel));
            }
            if ((Original_email == null)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[33])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[34])).Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[33])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[34])).Value = ((string)(Original_email));
            }
            // Original_idc ends the list at indexes 35 and 36, the last parameters of the UPDATE
            // command.
            if ((Original_idc.HasValue == true)) {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[35])).Value = ((object)(0));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[36])).Value = ((int)(Original_idc.Value));
            }
            else {
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[35])).Value = ((object)(1));
                ((global::System.Data.SQLite.SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[36])).Value = global::System.DBNull.Value;
            }
            // Connection handling matches Insert and Delete, so a caller's open connection and any
            // transaction on it stay in place after the update.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            if (((this.Adapter.UpdateCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.UpdateCommand.Connection.Open();
            }
            try {
                // Returns the number of rows matched and changed. It can exceed 1 only if several
                // rows hold identical values in every column.
                int returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
                return returnValue;
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
        }
        
        /// <summary>
        /// Overload for callers that keep ico unchanged. It forwards to the full Update with
        /// Original_ico in the new-ico position, so the SET part rewrites ico with its current
        /// value. Example: Original_ico 12345 yields SET ico = 12345 together with the new values,
        /// WHERE ico = 12345 and the other original values match.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(string nazov, string nazov2, string ulica, string cislo, string mesto, global::System.Nullable<long> psc, string ucet, string dic, string logo, string tel, string email, global::System.Nullable<int> idc, int Original_ico, string Original_nazov, string Original_nazov2, string Original_ulica, string Original_cislo, string Original_mesto, global::System.Nullable<long> Original_psc, string Original_ucet, string Original_dic, string Original_logo, string Original_tel, string Original_email, global::System.Nullable<int> Original_idc) {
            // Original_ico is passed first as the new ico, followed by the twelve new values and
            // then every original value unchanged, in the order the full overload expects.
            return this.Update(Original_ico, nazov, nazov2, ulica, cislo, mesto, psc, ucet, dic, logo, tel, email, idc, Original_ico, Original_nazov, Original_nazov2, Original_ulica, Original_cislo, Original_mesto, Original_psc, Original_ucet, Original_dic, Original_logo, Original_tel, Original_email, Original_idc);
        }
    }
}
#pragma warning restore 1591
