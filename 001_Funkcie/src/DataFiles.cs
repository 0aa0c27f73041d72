/*
 * Moves tabular data between SQL Server Compact database files, Visual FoxPro DBF tables read
 * through OleDb, SQLite databases, in-memory DataSets and CSV lines. CreateCEdb creates a new
 * compact database file and runs the CREATE TABLE statements that schemyCE returns. FillTables
 * copies one DBF table into a compact table by matching column names across the two schema tables,
 * then hands the source reader to WriteToServer, which pairs columns by position. The other Fill
 * methods share one pattern: map source columns to target ordinals by name, open the target table
 * as an updatable TableDirect result set, and insert one record per source row, skipping columns
 * that have no match. Most methods report problems in a returned Slovak message string rather than
 * by throwing, and Csv2ResultSet leaves its inserted-row count in the public dfTag field.
 */
using System;
using System.Data;
using System.IO;
using System.Data.OleDb;
using System.Data.SqlServerCe;
using System.Data.SQLite;
using System.Linq;

namespace Funkcie
{
    /// <summary>
    /// Keeps no state besides dfTag. Most methods open and close their own connections from a path
    /// or connection string, while FillSqlCeFromCommand, WriteToServer and Csv2ResultSet work on a
    /// connection or result set that the caller owns.
    /// </summary>
    public class DataFiles
    {
        /// <summary>
        /// Written only by Csv2ResultSet, which stores the number of lines it inserted as text (for
        /// example "12"), so the field holds the count from the last call.
        /// </summary>
        public string dfTag="";
        // vytvori CE databazovy subor s definovanymi tabulkami a v nich uvedenymi atributmy aj s velkostami
        public string CreateCEdb(string CEDatabaseFilePath, byte typ)
        {
            // Stays null unless an existing file is deleted; in that case it carries the message
            // that the file was overwritten, so a non-null result here is not an error.
            string rsRet = null;

            // Test if the database file already exists.
            if (File.Exists(CEDatabaseFilePath))
            {   rsRet = String.Format("Databázový súbor {0} bol prepísaný", CEDatabaseFilePath);
                // The old file is removed so that a fresh, empty database can be created at the
                // same path below.
                File.Delete(CEDatabaseFilePath);
            }
           
            //vytvory subor databazy
                string Csac = "Data Source=" + CEDatabaseFilePath; ;
                // SqlCeEngine needs only the Data Source part of the connection string to create
                // the empty database file; the tables are added afterwards through a normal
                // connection.
                SqlCeEngine engine= new SqlCeEngine(Csac);
                engine.CreateDatabase();
            
            using (SqlCeConnection connection = new SqlCeConnection(Csac))
            {
                       // typ must be 1, because schemyCE returns null for every other value and
                       // the loop below needs an array of statements.
                       string[] schemy = schemyCE(typ);
                       SqlCeCommand createCmd = new SqlCeCommand();
                       createCmd.Connection = connection;

                       connection.Open();
                       foreach (string sql in schemy)
                       {
                            // Entries are trimmed, and blank ones are skipped so that they are not
                            // executed as empty commands.
                            string cs = sql.Trim();
                            if (!string.IsNullOrEmpty(cs))
                                {
                                createCmd.CommandText = cs;
                                createCmd.ExecuteNonQuery();
                                }
                        }
            connection.Close();
            }
          return rsRet;
          }

        public string PripojCisel(string CEDatabaseFilePath, string CEdbCisFilePath)
        {
            string rsRet = null;
 
            string Csac = "Data Source=" + CEDatabaseFilePath; ;
            SqlCeEngine engine = new SqlCeEngine(Csac);

            string Cd = "Data Source=" + CEdbCisFilePath; ;
            SqlCeEngine engine1 = new SqlCeEngine(Cd);
        

            return rsRet;
            }
        //plna obsah tabuliek z dbf do SqlCe databazy - zvoleno programovanie SqlCE command metodou
        public string FillTables(string zdrojDbfPath, string CielCePath)
        {
            string rsRet = null;
            // Table names are fixed here: rows come from the DBF table pa840319 and go into the
            // compact table pa_kn, whose definition schemyCE holds.
            string tabC = "pa_kn";
            string tabZ = "pa840319";
            
            string Cs = "Data Source=" + CielCePath;
            SqlCeConnection conC = new SqlCeConnection(Cs);
            conC.Open();
            // Every existing row of the target is deleted first, so the method replaces the table
            // contents rather than appending to them.
            SqlCeCommand cmdC = new SqlCeCommand("delete from " + tabC, conC);
            cmdC.ExecuteNonQuery();
            
            // vyber z cielovej tabulky
            cmdC.CommandText = "SELECT " + tabC + ".* FROM " + tabC;
            // The reader is opened only to get the schema table, which has one row per target
            // column in ordinal order, and it is closed straight away.
            SqlCeDataReader dataReaderSQL = cmdC.ExecuteReader();
            DataTable schemaSQL = dataReaderSQL.GetSchemaTable();
            dataReaderSQL.Close();

            //  Open dbf file and select records            
            OleDbConnection cDBF = new OleDbConnection("Provider=VFPOLEDB.1;Data Source=" + zdrojDbfPath + ";");
            cDBF.Open();

            OleDbCommand cmdDBF = cDBF.CreateCommand();
            cmdDBF.CommandText = "SELECT " + tabZ + ".* FROM " + tabZ;

            OleDbDataReader dataReaderDBF = cmdDBF.ExecuteReader();
            // The source schema table is read the same way; schemaDBF stays usable after cDBF is
            // closed on the next line.
            DataTable schemaDBF = dataReaderDBF.GetSchemaTable();
        

                cDBF.Close();

                // zmena schema - pridanie stlpcov
                schemaSQL.Columns.Add("dbColName", typeof(System.String));
                // These added columns hold the metadata of the matching source column. Target rows
                // with no source match keep DBNull in dbColName, and WriteToServer relies on that
                // to skip them.
                schemaSQL.Columns.Add("dbColOrdinal");
                schemaSQL.Columns.Add("dbColSize");
                schemaSQL.Columns.Add("dbNumPrec");
                schemaSQL.Columns.Add("dbNumScale");
                schemaSQL.Columns.Add("dbDataType");

                int colNamePosit = schemaSQL.Columns.IndexOf("ColumnName");

                //poziadavok na doplnene udajov , kde je zdroj DBF
                string rsfie = "";
                string flt;
                DataRow[] foundRows ;
                
                foreach (DataRow rowSql in schemaSQL.Rows)
                {
                    // Matching is by exact column name through DataTable.Select, so a target
                    // column is filled only if the DBF table has a column with the same name.
                    flt = "ColumnName = '" + rowSql["ColumnName"] + "'";
                    foundRows = schemaDBF.Select(flt);
                    if (foundRows.Length > 0)
                    {
                        rowSql["DbColName"] = foundRows[0]["ColumnName"];
                        // rsfie collects the matched names in target-column order, each followed
                        // by a comma, for example "cpa,cpatxt,vym,".
                        rsfie = rsfie + rowSql[colNamePosit] + ",";
                        rowSql["dbColOrdinal"] = foundRows[0]["ColumnOrdinal"];
                        rowSql["dbColSize"] = foundRows[0]["ColumnSize"];
                        rowSql["dbNumPrec"] = foundRows[0]["NumericPrecision"];
                        rowSql["dbNumScale"] = foundRows[0]["NumericScale"];
                        rowSql["dbDataType"] = foundRows[0]["DataType"];
                    }

                }
                // Drops the trailing comma. At least one target column must exist in the source,
                // because an empty rsfie makes Substring get a length of -1 and throw.
                rsfie = rsfie.Substring(0, rsfie.Length - 1);

            //otvori zdrojovy subor
                cDBF.Open();
                // The source is selected with only the matched columns and in target order, so
                // reader column k belongs to the k-th matched target column. For target cpa,
                // cpatxt, vym with cpatxt missing in the DBF, rsfie is "cpa,vym" and target vym is
                // read from reader column 1.
                cmdDBF.CommandText = "SELECT " + rsfie + " FROM " + tabZ;
                dataReaderDBF = cmdDBF.ExecuteReader();

                // WriteToServer closes dataReaderDBF in its finally block, whatever happens.
                WriteToServer(dataReaderDBF, schemaSQL, conC, tabC);
                cDBF.Close();
                conC.Close();
                           
            return rsRet;
        }
// naplni cielovu sqlCEdb z DataSetu
        public string FillSqlCeFromDataSet(string conStr, DataSet dsGp, Boolean zmazatTab, Boolean prerusPoErr)
        {
            // Becomes false after an insert error when prerusPoErr is true. Every later table is
            // then passed over, but its rows are not cleared.
            Boolean kScan = true;
            string zz = string.Empty;
            SqlCeConnection connection = new SqlCeConnection(conStr);
            connection.Open();
            foreach (DataTable dt in dsGp.Tables)
            {
                if (kScan)
                {
                    if (zmazatTab)
                    {
                        // Tables are cleared in DataSet order without a transaction. If a delete
                        // fails, the method returns at once and the tables handled earlier keep
                        // their new rows.
                        SqlCeCommand zmazatCmd = new SqlCeCommand("delete from " + dt.TableName, connection);
                        try
                        {
                            zmazatCmd.ExecuteNonQuery();
                        }
                        catch
                        {
                            zz = "Tabuľka " + dt.TableName + " sa nenachádza v  pracovnej databáze programu. ";
                            connection.Close();
                            return zz;
                        }
                    }
                    int dtpocetStlp = dt.Columns.Count;
                    // TableDirect opens the target by name, so dt.TableName must match a table in
                    // the compact database exactly.
                    SqlCeCommand cmd = new SqlCeCommand(dt.TableName, connection);
                    cmd.CommandType = CommandType.TableDirect;
                    SqlCeResultSet rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);
                    {
                        int rsPocetStlp = rs.FieldCount;
                        // One row per target column: [0] the target ordinal, [1] the target name,
                        // [2] the ordinal of the same-named DataTable column or -1, and [3] that
                        // source column's name or "".
                        object[,] zhoda = new object[rsPocetStlp, 4]; // stlpce cielovej tabulky a im zodpovedajuce stlpce zdroja
                        for (int ii = 0; ii < rsPocetStlp; ii++)
                        {
                            zhoda[ii, 0] = ii;
                            zhoda[ii, 1] = rs.GetName(ii);
                            try
                            {
                                // dt.Columns[name] yields null when no column has that name, so
                                // reading Ordinal throws and the catch stores -1.
                                zhoda[ii, 2] = dt.Columns[zhoda[ii, 1].ToString()].Ordinal;
                            }

                            catch
                            {
                                zhoda[ii, 2] = -1;
                            }
                            // For an unmatched column the index -1 throws, so the name slot
                            // becomes "".
                            try { zhoda[ii, 3] = dt.Columns[(int)zhoda[ii, 2]].ColumnName; }
                            catch { zhoda[ii, 3] = ""; }


                        }
                        try
                        {


                            foreach (DataRow row1 in dt.Rows)
                            {
                                // Values are laid out in target column order. For each target
                                // column: no source column gives null; a source value whose text
                                // contains "zanik" is replaced by the string "0"; anything else is
                                // copied as it is.
                                object[] values = new object[rsPocetStlp];
                                for (int i = 0; i < rsPocetStlp; i++)
                                {
                                    // zhoda holds boxed ints, so Equals(-1) compares the values
                                    // themselves; == on the objects would compare references.
                                    if (zhoda[i, 2].Equals(-1))
                                    { values[i] = null; }
                                    else if ((row1[(int)zhoda[i, 2]] ).ToString().Contains("zanik"))
                                    { values[i] = ("0");}
                                    else
                                    { values[i] = row1[(int)zhoda[i, 2]]; }
                                }
                                SqlCeUpdatableRecord record = rs.CreateRecord();
                                var fieldCount = record.FieldCount;
                                // SetValues fills the record positionally, which matches values
                                // because both use target ordinals.
                                record.SetValues(values);
                                rs.Insert(record);
                            }
                            rs.Close();
                        }
                        catch (SqlCeException e)
                                {
                                // Native error 25016 is reported as an attempt to write duplicate
                                // data; any other error is reported with the table name and the
                                // exception message. The rows inserted before the failing row
                                // stay, and the rest of that table is skipped.
                                for (int i = 0; i < e.Errors.Count; i++)
                                    { if (e.Errors[i].NativeError == 25016)
                                        { zz = zz + "Pokus o zápis duplicitných údajov, nevykoná sa. ";
                                        }
                                        else { zz = zz + " Tabulka "+dt.TableName+" - " + e.Message; } }
                                // With prerusPoErr false the loop goes on to the next table after
                                // an error; with it true the remaining tables are passed over.
                                kScan = (prerusPoErr) ? false : true;
                                }
                        }
                }
            }
            connection.Close();
            return zz;
        }

        // naplni cielovu tabulku sqlCEdb z ResultSetu - stlpce sa paruju podla nazvov
        public string FillSqlCeFromResultSet(string conStr, SqlCeResultSet rsZdroj ,string dtTargetName)
        {

            string zz = string.Empty;
            SqlCeConnection connection = new SqlCeConnection(conStr);
            connection.Open();
            int rsZdrojStlpcov = rsZdroj.FieldCount;
            SqlCeResultSet rsCiel;
                // The target table is opened by name as an updatable, scrollable result set on the
                // method's own connection.
                rsCiel = (new SqlCeCommand(dtTargetName, connection) { CommandType = CommandType.TableDirect }).ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);
                {
                    int pocetStlpcov = rsZdroj.FieldCount;
                    // One row per source column: [0] the source name, [1] the source ordinal, and
                    // [2] the target ordinal of the same-named column, or -1 when GetOrdinal
                    // throws because the target has no such column.
                    object[,] zhoda = new object[pocetStlpcov, 3]; 
                    for (int ii = 0; ii < pocetStlpcov; ii++)
                    {
                        zhoda[ii, 0] = rsZdroj.GetName(ii);
                        zhoda[ii, 1] = ii;
                      try  { zhoda[ii, 2] = rsCiel.GetOrdinal(zhoda[ii, 0].ToString()); } 
                        catch { zhoda[ii, 2] = -1; }
                    }
                    try
                    {
                        // A single record is reused for every row. Target columns that no source
                        // column maps to are never set, so they keep the record's initial values.
                        SqlCeUpdatableRecord recordCiel = rsCiel.CreateRecord();
                        object xhodnota;
                       int zzz;
                        // Reading starts wherever the caller left rsZdroj, and rsZdroj is not
                        // closed here; the caller keeps ownership of it.
                        while ( rsZdroj.Read())
                        {
                            for (int i = 0; i < pocetStlpcov; i++)
                            {
                                try
                                {
                                    zzz = (int)zhoda[i, 2];
                                    // Source columns with no target column of the same name are
                                    // skipped, and a value that fails is written as null, not
                                    // left from the previous row.
                                    if ( zzz > -1)
                                    {
                                        xhodnota = rsZdroj[(int)zhoda[i, 1]];
                                        recordCiel.SetValue(zzz, xhodnota);
                                    }
                                }
                                catch { recordCiel.SetValue((int)zhoda[i, 2], DBNull.Value); }
                            }
                            // Each row is inserted as soon as its values are set, so the rows
                            // before a failure are already in the table.
                            rsCiel.Insert(recordCiel, DbInsertOptions.PositionOnInsertedRow);
                        }
                        rsCiel.Close();
                    }
                        
                    catch (Exception e) {
                        // Any failure ends the copy for the remaining rows, and only its message
                        // is returned. Exceptions raised while opening the target, before this
                        // try, are not caught and reach the caller.
                        zz = zz + "Zdrojova tabulka - " + e.Message;                       
                    }
                    connection.Close();
                    return zz;
                }       // koniec 
        }
        // naplni cielovu tabulku sqlCEdb z vysledku prikazu - stlpce sa paruju podla nazvov
        public string FillSqlCeFromCommand(SqlCeConnection ceCon , SqlCeCommand cmd, string dtTargetName)
        {
            
            string zz = string.Empty;
            // ceCon must already be open; it is used for both the transaction and the target
            // result set, and it is left open for the caller.
            using (SqlCeTransaction transaction = ceCon.BeginTransaction())
            {
                // cmd supplies the source rows. Its column names are matched to target columns
                // exactly as in FillSqlCeFromResultSet.
                SqlCeDataReader dr = cmd.ExecuteReader();
                int rsZdrojStlpcov = dr.FieldCount;

                SqlCeResultSet rsCiel;
                    rsCiel = (new SqlCeCommand(dtTargetName, ceCon) { CommandType = CommandType.TableDirect }).ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);
                    {
                        int pocetStlpcov = dr.FieldCount;
                        object[,] zhoda = new object[pocetStlpcov, 3];
                        for (int ii = 0; ii < pocetStlpcov; ii++)
                        {
                            zhoda[ii, 0] = dr.GetName(ii);
                            zhoda[ii, 1] = ii;
                            try { zhoda[ii, 2] = rsCiel.GetOrdinal(zhoda[ii, 0].ToString()); }
                            catch { zhoda[ii, 2] = -1; }
                        }
                        try
                        {
                            SqlCeUpdatableRecord recordCiel = rsCiel.CreateRecord();
                            object xhodnota;
                            int zzz;
                            // Counts the rows read; the count is not part of the result.
                            int pocitajK = 0;
                            while (dr.Read())
                            {
                                pocitajK++;
                                for (int i = 0; i < pocetStlpcov; i++)
                                {
                                    try
                                    {
                                        zzz = (int)zhoda[i, 2];
                                        if (zzz > -1)
                                        {
                                            xhodnota = dr[(int)zhoda[i, 1]];
                                            recordCiel.SetValue(zzz, xhodnota);
                                        }
                                    }
                                    catch { recordCiel.SetValue((int)zhoda[i, 2], DBNull.Value); }   // not the previous row's value
                                }
                  
                                rsCiel.Insert(recordCiel);
                            }
                            rsCiel.Close();
                            // The commit follows closing the result set, so every inserted row
                            // becomes part of the committed transaction.
                            transaction.Commit();

                        }

                        catch (Exception e)
                        {
                            zz = zz + "Zdrojova tabulka - " + e.Message;
                            // The transaction is committed on the error path as well, so rows
                            // inserted before the failure are kept and not rolled back.
                            transaction.Commit();
                        }
                    }       // koniec 
            }
            return zz;
        }


        // naplni cielovu tabulku sqlCEdb z OleDb readera - hodnoty sa zapisuju ako text
        public string FillSqlCeFromOleDataReader(string conStr, OleDbDataReader rsZdroj, string dtTargetName)
        {
            // Unlike the other Fill methods, this one converts values to text and counts bad
            // values and rejected rows instead of stopping at the first of them.
            string zz = string.Empty;
            SqlCeConnection connection = new SqlCeConnection(conStr);
            connection.Open();
            using (SqlCeTransaction transaction = connection.BeginTransaction())
            {
                int rsZdrojStlpcov = rsZdroj.FieldCount;
                SqlCeResultSet rsCiel;
                {
                    // The command is given the transaction explicitly, so every insert through
                    // rsCiel belongs to it.
                    rsCiel = (new SqlCeCommand(dtTargetName, connection) { CommandType = CommandType.TableDirect,Transaction = transaction }).ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);
                }
                {
                    int pocetStlpcov = rsZdroj.FieldCount;
                    // The same name-to-ordinal map as in FillSqlCeFromResultSet: source name,
                    // source ordinal, and target ordinal or -1.
                    object[,] zhoda = new object[pocetStlpcov,3];
                    for (int ii = 0; ii < pocetStlpcov; ii++)
                    {
                        zhoda[ii, 0] = rsZdroj.GetName(ii);
                        zhoda[ii, 1] = ii;
                        try { zhoda[ii, 2] = rsCiel.GetOrdinal(zhoda[ii, 0].ToString()); }
                        catch { zhoda[ii, 2] = -1; }
                    }
                    try
                    {
                        SqlCeUpdatableRecord recordCiel = rsCiel.CreateRecord();
                        object xhodnota;
                        int zzz;
                        int chybaHodnota = 0;
                        int chybaZaznam = 0;
                        while (rsZdroj.Read())
                        {
                            for (int i = 0; i < pocetStlpcov; i++)
                            {
                                     // Source columns without a target column of the same name are
                                     // skipped.
                                     zzz = (int)zhoda[i, 2];
                                     if (zzz > -1)
                                      {
                                           try
                                             {

                                                 // A source value that cannot be read is written as
                                                 // DBNull and counted in chybaHodnota; the row is
                                                 // still inserted.
                                                 xhodnota = rsZdroj[(int)zhoda[i, 1]];
                                             }
                                           catch
                                             {
                                
                                                  xhodnota = System.DBNull.Value;
                                                  chybaHodnota++;
                                            }
                                        // Non-null values are passed as their ToString text, for
                                        // example the number 5 as "5", so the result set must
                                        // accept that text for the target column's type.
                                        if (xhodnota != System.DBNull.Value) { xhodnota = xhodnota.ToString(); }
                                        recordCiel.SetValue(zzz, xhodnota);
                                     }
                            }
                             // A row that the insert rejects is counted in chybaZaznam and
                             // skipped, and reading continues with the next source row.
                             try   { rsCiel.Insert(recordCiel,DbInsertOptions.PositionOnInsertedRow); }
                                    catch  {   chybaZaznam++;  }
                        }
                        rsCiel.Close();
                        // Both counters are reported separately, so a result such as " Tabuľka X:
                        // 3 chybných hodnôt. " means that three values were written as null.
                        if (chybaHodnota > 0)
                        {
                            zz = zz + " Tabuľka "+ dtTargetName + ": " + chybaHodnota.ToString()+" chybných hodnôt. ";
                            
                        }
                        if (chybaZaznam > 0)
                        {
                            zz = zz + " Tabuľka " + dtTargetName + ": " + chybaZaznam.ToString() + " vynechaných riadkov. ";

                        }
                    }

                    catch (Exception e)
                    {
                        // An exception outside the per-value and per-row handling ends the loop,
                        // and its message is marked with the "!Chyba!" prefix.
                        zz = zz + "!Chyba!- Zdrojova tabulka - " + e.Message;
                    }
                    // The commit runs after both the success and the error paths, so whatever was
                    // inserted stays.
                    transaction.Commit();
                }       // koniec transakcie   
            }
            connection.Close();
            return zz;
        }
        // PLNI DataSet DATY Z CE databazy
        public string SqlCeToDataSet(string conStr, DataSet dset)
        {
            string zz = string.Empty;
            SqlCeConnection connection = new SqlCeConnection(conStr);
            try
            {
                DataTable dt = new DataTable("ceTables");
                connection.Open();
                // INFORMATION_SCHEMA.TABLES lists the database's tables, and every table it lists
                // is loaded in full.
                SqlCeDataAdapter ad = new SqlCeDataAdapter("SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES", connection);
                ad.Fill(dt);
                string sourceTable;
                foreach (DataRow dr in dt.Rows)
                {
                    sourceTable = dr[0].ToString();
                    // Each table is loaded into a DataTable with the same name. dset must not
                    // already hold a table of that name, or Add throws, the error is returned as a
                    // message, and the tables added before it remain in dset.
                    DataTable dtemp = new DataTable(sourceTable);
                    ad = new SqlCeDataAdapter("SELECT * FROM " + sourceTable, connection);
                   
                    ad.Fill(dtemp);
                    dset.Tables.Add(dtemp);
                }
            }
            catch (Exception e)
            {
                zz = "Chyba pri vytvorení Datasetu pre import: " + e.Message;
            }
            // The connection is closed after both the success and the error paths; the message
            // stays empty when every table was loaded.
            connection.Close();
            return zz;
        }

        // PLNI DataSet DATY Z SQLite databazy
        public string CisSqlite2DataSet(string conLiteString, string[] tables , DataSet ds)
         {
             string zz = "";
             try
            {
                SQLiteConnection conLite = new SQLiteConnection(conLiteString);
                SQLiteCommand cmdLite = new SQLiteCommand(conLite);
                conLite.Open();
                
                for (int i = 0; i < tables.Length; i++)
                {
                    // ds is expected to start without tables: the new table is then reached as
                    // ds.Tables[i], which is the one just added only when the indexes line up with
                    // tables[i].
                    ds.Tables.Add(tables[i]);
                    cmdLite.CommandText = "SELECT * FROM " + tables[i];
                    SQLiteDataReader sqlread = cmdLite.ExecuteReader();
               
                    // Load creates the columns from the reader's schema and fills the rows, so the
                    // empty table added above needs no column definitions.
                    ds.Tables[i].Load(sqlread);
                }               
                   
                conLite.Close();
            }
               
            catch
            {
                // Any failure, whether opening the connection or reading a table, gives this one
                // fixed message; the tables loaded before the failure stay in ds.
                zz = "Nie je možné čítať z centrálnej databázy.";
            }
            return zz;
        }

        //naplni cielovu tabulku dataSetu do SQLite databazy
        public string DataSet2Sqlite(string conStr, DataSet dsGp, Boolean zmazatTab)
        {
            string zz = string.Empty;
            SQLiteConnection connection = new SQLiteConnection(conStr);
            SQLiteCommand cmdLite = new SQLiteCommand("", connection);
            // A progress window is shown for the whole run, and pbStep is called once for each
            // table that reaches the update.
            frmProgresBar pb = new frmProgresBar(dsGp.Tables.Count, 1);
            pb.Show();
            pb.pbSetup("Aktualizujem centrálne číselníky");
            connection.Open();
            
            foreach (DataTable dt in dsGp.Tables )
            {
                // Each DataTable gets its own transaction, so one table's failure does not undo
                // the tables written before it.
                using (SQLiteTransaction transaction2 = connection.BeginTransaction())
                {
                    {
                        // A table is skipped only when its delete was requested and failed; with
                        // zmazatTab false every table goes straight to the update.
                        bool zmazane = true;
                        if (zmazatTab)
                        {
                            cmdLite.CommandText = "delete from " + dt.TableName;
                            try
                            {
                                cmdLite.ExecuteNonQuery();
                            }
                            catch
                            {
                                // A failed delete is read as the table being absent from the
                                // target SQLite database. The message is added and the method
                                // moves on to the next table.
                                zz = zz + "Tabuľka " + dt.TableName + " sa nenachádza v  cieľovej databáze programu. \n";
                                zmazane = false;
                            }
                        }
                        if (zmazane)
                        {
                            int dtpocetStlp = dt.Columns.Count;


                            try
                            {
                                SQLiteCommand cmdx = new SQLiteCommand("SELECT * FROM " + dt.TableName, connection);
                                SQLiteDataAdapter adapterx = new SQLiteDataAdapter(cmdx);
                                // The command builder derives INSERT, UPDATE and DELETE commands
                                // from the SELECT. Update then acts only on rows whose RowState is
                                // Added, Modified or Deleted, so Unchanged rows in dt are not
                                // written.
                                SQLiteCommandBuilder cmdbld = new SQLiteCommandBuilder(adapterx);
                                var xmax =  cmdbld.GetInsertCommand(true);
                                pb.pbStep("Aktualizuje sa tabuľka " + dt.TableName);
                                adapterx.Update(dt);
                            }
                            catch (Exception e)
                            {
                                // Update errors are collected with a newline after each, and the
                                // loop continues with the next table.
                                zz = zz + e.Message + "\n";
                            }
                        }
                        // The commit runs whether the update failed or not, so a cleared table
                        // stays cleared even if filling it failed.
                        transaction2.Commit();
                    }       // koniec transakcie

                }
            }
            connection.Close();
            pb.pbComplete();

            return zz;
        }
        //nacitanie prvku z CSV súbora a zapis do cielovej table v dataResultSete
        public string Csv2ResultSet(SqlCeResultSet rsCiel, string[] lines, char[] sep)
        {
            string[] rec;


            object[] rra = null;

            // The target's field count caps the split, so the last value takes the rest of the
            // line. With 3 columns and ';', "a;b;c;d" becomes "a", "b" and "c;d".
            int rsCielStlpcov = rsCiel.FieldCount;
            int ff = 0;
            string gg = "";
            if (lines != null && lines.Length > 0)
            {
                for (int j = 0; j < lines.Length; j++)
                {
                    // Null and empty lines are skipped; they are not counted as inserted or as
                    // failed.
                    if (!string.IsNullOrEmpty(lines[j]))
                    {
                        // The trimmed text is written back into the caller's lines array.
                        lines[j] = lines[j].Trim();
                        rec = lines[j].Trim().Split(sep, rsCielStlpcov);
                        // The string array is used as object[] through array covariance, so every
                        // value reaches the record as a string.
                        rra = rec;
                        try
                        {
                            // A line whose record cannot be built or inserted is recorded by its
                            // 1-based number, for example "3, 7, ", and processing continues.
                            SqlCeUpdatableRecord record = rsCiel.CreateRecord();
                            record.SetValues(rra);
                            rsCiel.Insert(record);
                            ff++;
                        }
                        catch { gg = gg + (j + 1).ToString() + ", "; }
                    }
                }
            }
            // Only successful inserts are counted, and the count is published through dfTag rather
            // than the return value.
            dfTag = ff.ToString();
            // The result is empty when every non-empty line was inserted; otherwise it lists the
            // failed line numbers.
            if (gg != "")
            {
                return "Nespracované riadky č. " + gg;
            }
            else { return gg; }
        }

        //schemy stlpcov


        private string[] schemyCE(byte typ)
        {
            string[] schemy = null;

            switch (typ)
            {
                // Case 1 gives the seven tables pa_kn, ep_kn, cs_kn, bp_kn, pk_kn, pv_kn and
                // vl_kn. CreateCEdb runs the statements in this order, and FillTables expects
                // pa_kn to be among them.
                case 1:

                    schemy = new string[] {
					"CREATE TABLE pa_kn (cpa bigint PRIMARY KEY,cpatxt nvarchar(15),vym int,drp tinyint,pkk smallint,clv int,ump tinyint,clm int,pvz int,don smallint,drv tinyint,spn tinyint)",
                    "CREATE TABLE ep_kn (cpa bigint,cpu tinyint,cpatxt nvarchar(15),vym int,drp tinyint,clv int,ump tinyint,clm int,pvz int,don smallint,drv tinyint,spn tinyint,cpau bigint PRIMARY KEY)",
 					"CREATE TABLE cs_kn (ics int,clv int,cpa bigint,pec int,vym int,pkk nvarchar(40),ums tinyint,drs smallint,pvz int)",
					"CREATE TABLE bp_kn (icp int,clv int,pcs smallint,bnp tinyint,cip int,cib smallint, cnp nvarchar(4),civ nvarchar(40),vym int,pec int,mss smallint,cit bigint,men bigint,pvz int,kpv tinyint)",
               		"CREATE TABLE pk_kn (ump tinyint PRIMARY KEY,cpk int,npk nvarchar(30))",
					"CREATE TABLE pv_kn (idc int,clv int,pcs smallint,idt tinyint,idn bigint,cde tinyint,drf tinyint,poz ntext,pvz int,kpv tinyint,idu ntext)",
 					"CREATE TABLE vl_kn (clv int,pcs smallint,cit bigint,men bigint,pvz int,kpv tinyint,ico bigint,sta smallint,rci bigint,stb smallint,vla nvarchar(150),tvl tinyint,tuc tinyint,dru tinyint,pri nvarchar(150),mno nvarchar(30),rod nvarchar(30),tip nvarchar(30),prv nvarchar(30),mev nvarchar(30),rov nvarchar(30),tiz nvarchar(30),ulc nvarchar(50),cpo nvarchar(30),mst nvarchar(50),psc nvarchar(6),dop nvarchar(90),stt nvarchar(30))"
                    
                };
                    break;



                // Any other typ yields null.
                default:
                    schemy = null;
                    break;
            }
            return schemy;
        }


        /// <summary>
        /// Copies every reader row into ldestTableName through an updatable result set, matching
        /// columns by position rather than by name; target columns whose schemaTable row has no
        /// dbColName are skipped in the reader.
        /// </summary>
        public void WriteToServer(IDataReader reader,
                                         DataTable schemaTable,
                                         SqlCeConnection lCEcon,
                                         string ldestTableName)
        {
            // The finally block closes the reader even when opening the table or inserting fails;
            // the exception itself still reaches the caller.
            try
            {
                using (SqlCeCommand cmd = new SqlCeCommand(ldestTableName, lCEcon))
                {
                    cmd.CommandType = CommandType.TableDirect;

                    // TableDirect opens the whole table by name for inserting, on the connection
                    // the caller passes and leaves open.
                    using (SqlCeResultSet rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
                    {
                        int nullOffset = 0;

                        // One record is reused for all rows, and every field is set again or reset
                        // to its default on each row.
                        SqlCeUpdatableRecord record = rs.CreateRecord();
                        var fieldCount = record.FieldCount;

                        int zzzput = 0;
                        int potom = 0;
                        while (reader.Read())
                        {


                            object[] vras = new object[rs.FieldCount];

                             reader.GetValues(vras);



                            for (int i = 0; i < fieldCount; i++)
                            {
                                // A target column that the source lacks (no dbColName) is left out
                                // of the reader's columns, so the later fields read one column
                                // further back.
                                int zzz = i - nullOffset;
                                // schemaTable rows are indexed by target ordinal i, so schemaTable
                                // must be the target's schema in ordinal order with a dbColName
                                // column added, as FillTables builds it.
                                if (schemaTable.Rows[i]["dbColName"] == DBNull.Value)
                                {
                                    record.SetDefault(i);
                                    nullOffset++;
                                }
                                else if (reader[zzz] != null && reader[zzz].GetType() != typeof(DBNull))
                                {
                                    // Only non-null, non-DBNull source values are copied; the
                                    // others leave the target column at its default value.
                                    record.SetValue(i, reader[zzz]);
                                }
                                else
                                {
                                    record.SetDefault(i);
                                }
                            }

                                zzzput++;
                                potom++;
                                // Each row is inserted as soon as its fields are set, so the rows
                                // before a failing insert remain in the table.
                                rs.Insert(record);
                                                    }            
                            }
                }
            }
            finally
            {
                // The reader is closed here in every case, so the caller must not close it again
                // or read from it afterwards.
                reader.Close();
            }
        }

        }
        }
