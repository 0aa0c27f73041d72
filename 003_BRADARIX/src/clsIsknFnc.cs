/*
 * Imports ISKN data for the number cku into SQL Server CE tables and reads parcel and building
 * rows back as semicolon-separated text. Kn2Resultset picks the source: readDbf copies Visual
 * FoxPro dbf files through OLE DB, and readFpu parses one FPU text file, handing each group of
 * data lines to readGroup. Both paths first empty the target tables and fill the text parcel
 * number cpatxt from cpa (and cpu). Both end with sumLv, which writes lvPerc from the owner shares
 * in Vlastnici, so Vlastnici must be loaded before it runs. The separator sep, the line array
 * arLines and the cursor iline are fields shared by readFpu and readGroup, and several methods
 * replace the shared connection conCdb with a new instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Data.OleDb;
using System.Data.SqlServerCe;
using System.Data;
using System.Globalization;
using System.ComponentModel;

namespace BRADARIX
{
    class clsIsknFnc
    {
        #region declarations

        /// <summary>
        /// Progress text and percent; the import methods set these and pass them to the
        /// BackgroundWorker's ReportProgress.
        /// </summary>
        private string progLbl1 = "";
        private int progPerc1;
        /// <summary>
        /// Field separator for FPU data lines; readFpu overwrites it from the .ODDELOVAC header and
        /// readGroup splits on it, so it keeps its last value between imports on the same instance.
        /// </summary>
        private string sep = ";";
        private string conCeString = Properties.Settings.Default.CodebooksKNConnectionString;
        /// <summary>
        /// Shared connection; readDbf, sumLv, getParcCsv and getStavCsv assign a new one, and
        /// getKuName, readFpu and readGroup use whatever instance is current at the time.
        /// </summary>
        private SqlCeConnection conCdb = new SqlCeConnection(Properties.Settings.Default.CodebooksKNConnectionString);
        Funkcie.DataFiles datfil = new Funkcie.DataFiles ();
        #endregion
        #region attributes
        public int progPerc
        {
            get { return progPerc1; }
            set { progPerc1 = value; }
        }
        public string progLbl
        {
            get { return progLbl1; }
            set { progLbl1 = value; }
        }
        #endregion
        #region metods
        /// <summary>
        /// Returns the trimmed name for number cku from table reku, or "" when the query fails or
        /// finds no row (ExecuteScalar then gives null, and ToString throws into the catch).
        /// </summary>
        public string getKuName(int cku)
        {
            string kuName = "";
            string queri = "Select [nazov] From [reku] Where [cisku] = " + cku;
            SqlCeCommand comand = new SqlCeCommand(queri, conCdb);
            try
            {
                conCdb.Open();
                kuName = comand.ExecuteScalar().ToString().Trim();
            }
            catch
            {
                kuName = "";
            }
            conCdb.Close();
            return kuName;
        }
        /// <summary>
        /// Returns the import's message text, empty when nothing was reported. frmt 0 reads dbf
        /// files from the directory dataPath, frmt 1 reads the FPU file filName, and any other
        /// value does nothing and returns "".
        /// </summary>
        public string Kn2Resultset(int cku, string dataPath, int frmt, string filName, BackgroundWorker bw)
        {
            string result = "";
            switch (frmt)
            {
                case 0:
                    if (Directory.Exists(dataPath))
                    {
                        result = readDbf(cku, dataPath, bw);
                    }
                    else
                    {
                        result = "Adresár " + dataPath + " s dátami ISKN neexistuje. ";
                    }
                    break;
                case 1:
                    if (File.Exists(filName))
                    {
                        result = readFpu(cku, dataPath, filName, bw);
                    }
                    else
                    {
                        result = "Súbor " + filName + " s dátami ISKN neexistuje. ";
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// Copies the dbf files named by a fixed prefix plus cku (for cku 123 the parcels come from
        /// pa123.dbf) into the SqlCe tables of the same names, appending a message for each missing
        /// or unreadable file instead of stopping.
        /// </summary>
        private string readDbf(int cku, string lsDpath, BackgroundWorker bw)
        {
            string insPart = "Pripájam údaje ";
            string picto = cku.ToString().Trim();
            string ext = ".dbf";
            string resu = "";
            string notFnd = "Nenájdená tabuľka ";
            // The first seven entries are table names; the last two only label the two sumLv
            // steps, which is why the delete loop stops two entries short.
            string[] arrPart = new string[] { "Parcely", "Stavby", "ParcelyE", "Vlastnici", "Pov_katuz", "Byty", "Prav_vzt", "podiely do C parciel", "podiely do E parciel"};
            int indx = 0;
            // The whole directory is the data source, so each dbf file is addressed as a table by
            // its file name without extension.
            string constr = "Provider=VFPOLEDB.1; Data Source=" + lsDpath + "; IsReadOnly=true";
            OleDbConnection conDbf = new OleDbConnection(constr);
            OleDbCommand comman = new OleDbCommand();
            comman.Connection = conDbf;


            conCdb = new SqlCeConnection(conCeString);
            SqlCeCommand comanCdb = new SqlCeCommand();
            comanCdb.Connection = conCdb;
            progLbl1 = "Odstraňujem staré údaje";
            progPerc1 = 0;
            conCdb.Open();
            // Progress here is out of nine entries although only seven tables are emptied, e.g. i
            // = 0 gives 11 and i = 6 gives 77.
            for (int i = 0; i < arrPart.Length - 2; i++)
            {
                progPerc1 = ((i + 1)) * 100 / arrPart.Length;
                comanCdb.CommandText = "Delete " + arrPart[i];
                comanCdb.ExecuteNonQuery();
                bw.ReportProgress(progPerc1, progLbl1);
            }
            bw.ReportProgress(100, "Odstránené staré údaje.");
            conCdb.Close();
            bw.ReportProgress(0, "Otváram spojenie na Dbf súbory ISKN.");
            conDbf.Open();
            // The OLE DB connection is read-only; the transaction only wraps the reads and is
            // committed after the last step.
            using (OleDbTransaction trans = conDbf.BeginTransaction())
            {
                comman.Transaction = trans;
                //vytvor a napln praktickú tabuľku Parcely a SqlCE
                progPerc1 = 0;
                indx = 0;
                progLbl1 = insPart + arrPart[indx];
                bw.ReportProgress(progPerc1, progLbl1);
                string fileNam = "pa" + picto;
                if (File.Exists(lsDpath + "\\" + fileNam + ext))
                {
                    comman.CommandText = "SELECT cpa,vym,drp,pkk,clv,ump,don,drv,clm,pvz FROM " + fileNam + " ORDER BY cpa";
                    OleDbDataReader reader = comman.ExecuteReader();
                    resu = resu + datfil.FillSqlCeFromOleDataReader(conCeString, reader, arrPart[indx]);
                    reader.Close();

                    // FillSqlCeFromOleDataReader loads the rows; this second pass reopens conCdb
                    // with an updatable result set to fill cpatxt row by row.
                    comanCdb.CommandText = "SELECT cpa,cpatxt From " + arrPart[indx];
                    conCdb.Open();
                    SqlCeResultSet rs = comanCdb.ExecuteResultSet(ResultSetOptions.Updatable);

                    while (rs.Read())
                    {
                        ulong cpaTmp = (ulong)rs.GetInt64(0);
                        // C parcels have no part number, so cpa is scaled by 100 to the same
                        // packed form as E parcels, e.g. cpa 1234 is passed as 123400.
                        rs.SetString (1, Funkcie.Upravy.cpstr (cpaTmp * 100)) ;
                        rs.Update();
                    }

                    progPerc1 = ((indx + 1)) * 100 / arrPart.Length;
                    bw.ReportProgress(progPerc1, progLbl1);
                    conCdb.Close();
                }
                else
                {
                    resu += (notFnd + fileNam + ext + "\n");
                }

                //vytvor a napln praktickú tabuľku Stavby a SqlCE
                indx = 1;
                progLbl1 = insPart + arrPart[indx];
                bw.ReportProgress(progPerc1, progLbl1);

                fileNam = "cs" + picto;
                if (File.Exists(lsDpath + "\\" + fileNam + ext))
                {
                    comman.CommandText = "SELECT cpa,clv,pec,drs,pkk,ums,don FROM " + fileNam + " ORDER BY cpa";
                    // Only the buildings file is read inside a try: a failed read adds a message
                    // and the import carries on, while the other tables' read errors leave the
                    // method.
                    try
                    {
                        OleDbDataReader reader = comman.ExecuteReader();
                        resu = resu + datfil.FillSqlCeFromOleDataReader(conCeString, reader, arrPart[indx]);
                        reader.Close();
                    }
                    catch
                    {
                        resu += ("Zakázaný prístup k databáze stavieb ISKN " + fileNam + ext + "\n");
                    }

                    progPerc1 = ((indx + 1)) * 100 / arrPart.Length;
                    bw.ReportProgress(progPerc1, progLbl1);
                }
                else
                {
                    resu += (notFnd + fileNam + ext + "\n");
                }

                //vytvor a napln praktickú tabuľku ParcelyE a SqlCE
                indx = 2;
                progLbl1 = insPart + arrPart[indx];
                bw.ReportProgress(progPerc1, progLbl1);
                fileNam = "ep" + picto;
                if (File.Exists(lsDpath + "\\" + fileNam + ext))
                {
                    comman.CommandText = "SELECT cpa,cpu,vym,drp,clv,ump,clm,pvz,spn,ndp,prp FROM " + fileNam + " ORDER BY cpa,cpu";
                    OleDbDataReader reader = comman.ExecuteReader();
                    resu = resu + datfil.FillSqlCeFromOleDataReader(conCeString, reader, arrPart[indx]);
                    reader.Close();
                    // E parcels get their text number from cpa and cpu, as the Parcely rows above
                    comanCdb.CommandText = "SELECT cpa,cpatxt,cpu From " + arrPart[indx];
                    conCdb.Open();
                    SqlCeResultSet rsE = comanCdb.ExecuteResultSet(ResultSetOptions.Updatable);
                    // Example: cpa 57 with cpu 3 gives 5703; cpu is read as a byte, so the column
                    // must hold a tinyint.
                    while (rsE.Read()) { rsE.SetString(1, Funkcie.Upravy.cpstr((ulong)rsE.GetInt64(0) * 100 + rsE.GetByte(2))); rsE.Update(); }
                    conCdb.Close();
                    progPerc1 = ((indx + 1)) * 100 / arrPart.Length;
                    bw.ReportProgress(progPerc1, progLbl1);

                }
                else
                {
                    resu += (notFnd + fileNam + ext + "\n");
                }
                //vytvor a napln praktickú tabuľku Vlastnici a SqlCE
                indx = 3;
                progLbl1 = insPart + arrPart[indx];
                progPerc1 = ((indx + 1)) * 100 / arrPart.Length;
                bw.ReportProgress(progPerc1, progLbl1);
                fileNam = "vl" + picto;
                string fili = lsDpath + "\\" + fileNam + ext;
                //zisti datum ISKN
                if (File.Exists(fili))
                {
                    // The owner file's last write date is saved as the data date, formatted with
                    // the current culture's short date pattern.
                    DateTime lastDate = File.GetLastWriteTime(fili);
                    Properties.Settings.Default.PosledZapisVl = lastDate.Date.ToString("d");
                    Properties.Settings.Default.Save();

                    // Owner rows must be in Vlastnici before the sumLv steps below, which total
                    // their cit and men shares.
                    comman.CommandText = "SELECT clv, pcs, cit,men, vla, ico, rci,sta,stb,kpv,tuc,pvz  FROM " + fileNam + " ORDER BY vla";
                    OleDbDataReader reader = comman.ExecuteReader();
                    resu = resu + datfil.FillSqlCeFromOleDataReader(conCeString, reader, arrPart[indx]);
                    reader.Close();
                    progPerc1 = ((indx + 1)) * 100 / arrPart.Length;

                    progPerc1 = ((indx + 1)) * 100 / arrPart.Length;
                    bw.ReportProgress(progPerc1, progLbl1);
                }
                else
                {
                    resu += (notFnd + fileNam + ext + "\n");
                }
                //vytvor a napln praktickú tabuľku Pov_katuz a SqlCE
                indx = 4;
                progLbl1 = insPart + arrPart[indx];
                bw.ReportProgress(progPerc1, progLbl1);
                fileNam = "pk" + picto;
                if (File.Exists(lsDpath + "\\" + fileNam + ext))
                {
                    comman.CommandText = "SELECT ump,npk FROM " + fileNam + " ORDER BY ump";
                    OleDbDataReader reader = comman.ExecuteReader();
                    resu = resu + datfil.FillSqlCeFromOleDataReader(conCeString, reader, arrPart[indx]);
                    reader.Close();

                    progPerc1 = ((indx + 1)) * 100 / arrPart.Length;
                    bw.ReportProgress(progPerc1, progLbl1);
                }
                else
                {
                    resu += (notFnd + fileNam + ext + "\n");
                }
                //vytvor a napln praktickú tabuľku Byty a SqlCE
                indx = 5;
                progLbl1 = insPart + arrPart[indx];
                bw.ReportProgress(progPerc1, progLbl1);
                fileNam = "bp" + picto;
                if (File.Exists(lsDpath + "\\" + fileNam + ext))
                {
                    comman.CommandText = "SELECT civ,cip,cib,cit,men,clv,pcs FROM " + fileNam + " ORDER BY cib";
                    OleDbDataReader reader = comman.ExecuteReader();
                    resu = resu + datfil.FillSqlCeFromOleDataReader(conCeString, reader, arrPart[indx]);
                    reader.Close();
                    progPerc1 = ((indx + 1)) * 100 / arrPart.Length;
                    bw.ReportProgress(progPerc1, progLbl1);
                }
                else
                {
                    resu += (notFnd + fileNam + ext + "\n");
                }
                //vytvor a napln praktickú tabuľku Prav_vzt a SqlCE
                indx = 6;
                progLbl1 = insPart + arrPart[indx];
                bw.ReportProgress(progPerc1, progLbl1);
                fileNam = "pv" + picto;
                if (File.Exists(lsDpath + "\\" + fileNam + ext))
                {
                    // The right-relations table has a memo column, so its .fpt file must sit
                    // beside the dbf; without it the table is not read.
                    string fpt = lsDpath + "\\" + fileNam + ".fpt";
                    //zisti prítomnosť súboru memo poľa
                    if (File.Exists(fpt))
                    {
                        comman.CommandText = "SELECT  clv,pcs,cde,poz FROM " + fileNam + " ORDER BY clv,pcs";
                        OleDbDataReader reader = comman.ExecuteReader();
                        resu = resu + datfil.FillSqlCeFromOleDataReader(conCeString, reader, arrPart[indx]);
                        reader.Close();

                        progPerc1 = ((indx + 1)) * 100 / arrPart.Length;
                        bw.ReportProgress(progPerc1, progLbl1);
                    }
                    else
                    {
                        resu = resu + notFnd + fpt + "\n";
                    }
                }
                else
                {
                    resu += (notFnd + fileNam + ext + "\n");
                }
                //update Parcelz lvPerc
                indx = 7;
                progLbl1 = insPart + arrPart[indx];
                bw.ReportProgress(progPerc1, progLbl1);
                // sumLv returns "" in every case, so these steps add nothing to the message text.
                resu += sumLv("Parcely");
                progPerc1 = ((indx + 1)) * 100 / arrPart.Length;

                //update ParcelzE lvPerc
                indx = 8;
                progLbl1 = insPart + arrPart[indx];
                resu += sumLv("ParcelyE");
                progPerc1 = ((indx + 1)) * 100 / arrPart.Length;
                bw.ReportProgress(progPerc1, progLbl1);
                trans.Commit();
            }
            conDbf.Close();
            return resu;
        }

        /// <summary>
        /// State shared with readGroup: the FPU lines, the index of the next line to read, and the
        /// line count used for progress.
        /// </summary>
        string[] arLines;
        int iline;
        int cntFpu;

        /// <summary>
        /// Empties all seven tables, then parses the FPU file in two passes: header lines up to the
        /// first ..SKUPINA line, then one group after another. The sumLv steps run whenever the
        /// file exists, even when the header check failed.
        /// </summary>
        private string readFpu(int cku, string dataPath, string fName, BackgroundWorker bw)
        {
            string[] arrPart = new string[] { "Parcely", "Stavby", "ParcelyE", "Vlastnici", "Pov_katuz", "Byty", "Prav_vzt" };
            progLbl1 = "Odstraňujem staré údaje";
            progPerc1 = 0;
            SqlCeCommand comanCdb = conCdb.CreateCommand();
            conCdb.Open();
            // Progress is out of seven here, e.g. i = 0 gives 14 and i = 6 gives 100.
            for (int i = 0; i < arrPart.Length; i++)
            {
                progPerc1 = ((i + 1)) * 100 / arrPart.Length;
                comanCdb.CommandText = "Delete " + arrPart[i];
                comanCdb.ExecuteNonQuery();
                bw.ReportProgress(progPerc1, progLbl1);
            }
            bw.ReportProgress(100, "Odstránené staré údaje.");
            conCdb.Close();

            bool codOk = true;
            string resu = "";
            // Code page 1250 is the default; only the first line starting with "." decides,
            // switching to 852 when it contains LATIN2 in any case, and the loop stops there
            // either way.
            int encodd = 1250;
            string filter = ".";
            string ln = "";

            if (File.Exists(fName))
            {
                DateTime lastDate = File.GetLastWriteTime(fName);
                Properties.Settings.Default.PosledZapisVl = lastDate.Date.ToString("d");
                Properties.Settings.Default.Save();
                // This first read uses the default encoding only to find that line and the line
                // count; the file is read again below with the chosen code page.
                arLines = File.ReadAllLines(fName);
                cntFpu = arLines.Length;
                for (int i = 0; i < arLines.Length; i++)
                {
                    if (arLines[i].Trim().StartsWith(filter))
                    {
                        if (arLines[i].ToUpper().Contains("LATIN2"))
                        {
                            encodd = 852;
                            break;
                        }
                        else
                        {
                            break;
                        }
                    }

                }
                arLines = File.ReadAllLines(fName, Encoding.GetEncoding(encodd));
                for (int i = 0; i < arLines.Length; i++)
                {
                    // Progress is reported on every tenth line to limit calls to the worker.
                    if (i % 10 == 0)
                    {
                        progLbl1 = "Hlavička FPU";
                        progPerc1 = (i) * 100 / cntFpu;
                        bw.ReportProgress(progPerc1, progLbl1);
                    }

                    ln = arLines[i].Trim();
                    string filterHead = ".ODDELOVAC";
                    if (ln.StartsWith(filterHead))
                    {
                        // Takes the first character after the keyword, spaces and quotes, e.g.
                        // .ODDELOVAC "|" gives |; with nothing after the keyword Substring throws.
                        sep = ln.Replace(filterHead, "").TrimStart().Replace("\"", "").Substring(0, 1);
                    }
                    filterHead = ".DATUM";
                    if (ln.StartsWith(filterHead))
                    {
                        // The .DATUM text replaces the file date saved above, so the header date
                        // wins when both exist.
                        Properties.Settings.Default.PosledZapisVl = ln.Replace(filterHead, "").Trim();
                        Properties.Settings.Default.DefaultDataDir = Path.GetDirectoryName(fName);
                        Properties.Settings.Default.Save();
                    }
                    filterHead = ".KATASTRALNE_UZEMIE";
                    if (ln.StartsWith(filterHead))
                    {
                        int cisln = 0;
                        // The number must parse and be found in reku by getKuName; otherwise the
                        // message is added, codOk is cleared, and no groups are read.
                        if (int.TryParse(ln.Replace(filterHead, "").Trim(), out cisln))
                        {
                            string nku = getKuName(cisln);
                            if (nku != "")
                            {
                                Properties.Settings.Default.NazovKU = nku;
                                Properties.Settings.Default.CisloKU = cisln;
                                Properties.Settings.Default.Save();
                            }
                            else
                            {
                                resu += "Chyba v čísle katastrálneho územia.";
                                codOk = false;
                                break;
                            }
                        }
                        else
                        {
                            resu += "Chyba v čísle katastrálneho územia.";
                            codOk = false;
                            break;
                        }
                    }
                    filterHead = "..SKUPINA";
                    if (ln.StartsWith(filterHead))
                    {
                        // iline is only set when a ..SKUPINA line is found; otherwise the group
                        // pass starts from its earlier value.
                        iline = i;
                        break;
                    }
                }

                if (codOk)
                {
                    // Maps FPU group codes to table names; groups with other codes are skipped.
                    Dictionary<string, string> Szamenik = new Dictionary<string, string>(new KeyValuePair<string, string>[]{
                        new KeyValuePair<string, string>("KN-PA","Parcely"),
                        new KeyValuePair<string, string>("KN-EP","ParcelyE"),
                        new KeyValuePair<string, string>("KN-CS","Stavby"),
                        new KeyValuePair<string, string>("KN-BP","Byty"),
                        new KeyValuePair<string, string>("KN-VL","Vlastnici"),
                        new KeyValuePair<string, string>("KN-PV","Prav_vzt"),
                        new KeyValuePair<string, string>("KN-PK","Pov_katuz")   }.ToDictionary(kv => kv.Key, kv => kv.Value));
                    string gru = "";
                    string fld = "";
                    string filter1 = "KN-";
                    string tbl = "";
                    // Groups are processed as ..SKUPINA, then ..POLOZKY with the header, then data
                    // lines up to ..KONTROLA, which readGroup consumes.
                    for (int i = iline; i < arLines.Length; i++)
                    {
                        if (i % 10 == 0)
                        {
                            progLbl1 = "Skupiny FPU";
                            progPerc1 = (i) * 100 / cntFpu;
                            bw.ReportProgress(progPerc1, progLbl1);
                        }
                        ln = arLines[i].Trim();
                        string filterHead = "..SKUPINA";
                        if (ln.StartsWith(filterHead))
                        {
                            gru = ln.Replace(filterHead, "").Trim();
                            // Groups that are not in the map are skipped up to their ..KONTROLA
                            // line, and the loop's i++ carries on after it. After the skip, ln
                            // holds that closing line, so the ..POLOZKY check below does not fire.
                            if (!Szamenik.ContainsKey(gru))
                            {
                                for (int ii = i; ii < arLines.Length; ii++)
                                {
                                    ln = arLines[ii].TrimEnd();
                                    if (ln.ToUpper().StartsWith("..KONTROLA"))
                                    {
                                        i = ii;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                tbl = Szamenik[gru];
                                progLbl1 = ln;
                            }

                        }
                        filterHead = "..POLOZKY";
                        if (ln.StartsWith(filterHead))
                        {
                            // The header is upper-cased and every KN- is removed, e.g. ..POLOZKY
                            // KN-CLV;KN-PCS gives CLV;PCS; the renames below replace the text
                            // anywhere in the header.
                            fld = ln.ToUpper().Replace(filterHead, "").Trim();
                            fld = fld.Replace(filter1, "");
                            if (tbl == "Vlastnici")
                            {
                                fld = fld.Replace("TID", "KPV");
                            }
                            else if (tbl == "Pov_katuz")
                            {
                                fld = fld.Replace("CPU", "UMP");
                            }
                            iline = i + 1;
                            resu += readGroup(tbl, fld, iline, bw);
                            // The loop's own i++ carries on at the line after the ..KONTROLA line
                            // that readGroup stopped at.
                            i = iline - 1;
                        }
                    }
                }
                //Update Parcely
                progLbl1 = "Aktualizácia parciel podielmi z LV - " + arrPart[0];
                // Only the label is set for these steps; no progress is reported for them.
                resu += sumLv(arrPart[0]);
                //Update ParcelyE
                progLbl1 = "Aktualizácia parciel podielmi z LV - " + arrPart[2];
                resu += sumLv(arrPart[2]);



            }
            return resu;
        }

        /// <summary>
        /// Inserts one group's data lines into tblName, matching FPU header names to table columns
        /// by upper-cased name. Table columns missing from the header are not set, and header
        /// fields with no column are ignored. Returns a message listing lines whose field count
        /// differs from the header, or "".
        /// </summary>
        private string readGroup(string tblName, string fldFpu, int iLn, BackgroundWorker bw)
        {
            // On a value that fails to set, "." is replaced by this culture's decimal separator
            // and the value is set again, e.g. 12.5 becomes 12,5 under a comma culture.
            string decSepISKN = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string decSepUser = ".";
            string resu = "";
            SqlCeCommand comanCdb = conCdb.CreateCommand();
            conCdb.Open();
            comanCdb.CommandText = "SELECT * FROM " + tblName;
            SqlCeResultSet rs = comanCdb.ExecuteResultSet(ResultSetOptions.Updatable);
            // The header is split by the same sep as the data lines, so field positions in both
            // agree.
            string[] arrHead = fldFpu.ToUpper().Split(sep.ToCharArray());
            // Row j holds the column name, its ordinal and its position in the FPU header, or -1
            // when the header lacks it.
            object[,] fieldsNew = new object[rs.FieldCount, 3];
            for (int j = 0; j < rs.FieldCount; j++)
            {
                string fieldNam = rs.GetName(j).ToUpper();
                fieldsNew[j, 0] = fieldNam;
                fieldsNew[j, 1] = j;
                fieldsNew[j, 2] = Array.IndexOf(arrHead, fieldNam);
            }
            string fTmp = "Parcely";
            int cpatxtOrd = -1;
            int cpaOrd = -1;
            int cpuOrd = -1;   // ParcelyE: the text number takes the part number cpu as well
            // cpatxt is only built when the table has cpatxt and cpa columns, and for ParcelyE a
            // cpu column too; if GetOrdinal throws, both ordinals go back to -1 and cpatxt stays
            // unset.
            if (tblName == fTmp || tblName == "ParcelyE")
            {
                try
                {
                    cpatxtOrd = rs.GetOrdinal("cpatxt");
                    cpaOrd = rs.GetOrdinal("cpa");
                    if (tblName != fTmp) cpuOrd = rs.GetOrdinal("cpu");
                }
                catch
                {
                    cpatxtOrd = -1;
                    cpaOrd = -1;
                }
            }



            char[] c = sep.ToCharArray();
            SqlCeUpdatableRecord record = rs.CreateRecord();
            // The loop starts at the field iline, which the caller sets to the line after
            // ..POLOZKY, not at the parameter iLn. It also moves iline past the ..KONTROLA line,
            // and readFpu resumes its group scan from there.
            // The shared connection is closed even when a line fails to insert.
            try
            {
                for (int i = iline; i < cntFpu; i++)
                {
                    if (i % 10 == 0)
                    {
                        progLbl1 = "Položky FPU";
                        progPerc1 = (i) * 100 / cntFpu;
                        bw.ReportProgress(progPerc1, progLbl1);
                    }
                    string ln = arLines[i].TrimEnd();
                    if (ln.ToUpper().StartsWith("..KONTROLA"))
                    {
                        iline = i + 1;
                        break;
                    }
                    string[] val = ln.Split(c);
                    // Lines with a different field count are not inserted but remembered; an empty
                    // line splits into one field.
                    if (val.Length == arrHead.Length)
                    {
                        for (int j = 0; j < rs.FieldCount; j++)
                        {
                            int fldOldIx = (int)fieldsNew[j, 2];
                            int fldNewIx = (int)fieldsNew[j, 1];
                            if (fldOldIx > -1)
                            {
                                object tmp = val[fldOldIx];
                                try
                                {
                                    record.SetValue(fldNewIx, tmp);
                                }
                                catch
                                {
                                    // If the retry also fails, the exception leaves the import;
                                    // the finally below still closes the connection.
                                    tmp = tmp.ToString().Replace(decSepUser, decSepISKN);
                                    record.SetValue(fldNewIx, tmp);
                                }

                            }
                        }
                        if (cpatxtOrd > -1 && cpaOrd > -1)
                        {
                            // The text parcel number is built from cpa times 100 (plus cpu for an E
                            // parcel), the same form the dbf import uses. An empty or non-numeric cpa
                            // value here makes ulong.Parse throw out of the import.
                            int cpuIx = cpuOrd > -1 ? (int)fieldsNew[cpuOrd, 2] : -1;
                            object tmp = Funkcie.Upravy.cpstr(ulong.Parse(val[(int)fieldsNew[cpaOrd, 2]]) * 100 + (cpuIx > -1 ? ulong.Parse(val[cpuIx]) : 0));
                            record.SetValue(cpatxtOrd, tmp);
                        }
                        rs.Insert(record);
                    }
                    else
                    {
                        // Line numbers are reported one-based, e.g. index 14 is listed as 15.
                        resu += ((i + 1).ToString() + ", ");
                    }
                }
            }
            finally
            {
                conCdb.Close();
            }
            if (resu != "")
            {
                resu = "Nesúhlasí počet položiek v riadku dát a hlavičke skupiny v riadkoch: " + resu + " neprevzaté.";
            }
            return resu;
        }
        /// <summary>
        /// Writes lvPerc in tableName: for each clv it sums cit / men * 100 over Vlastnici rows
        /// with tuc = 1 and a nonzero men, e.g. shares 1/2 and 1/4 on clv 10 give 75. Rows whose
        /// clv has no such owners keep their lvPerc. Always returns "".
        /// </summary>
        public string sumLv(string tableName)
        {
            string resu = "";
            DataTable valLV = new DataTable();
            conCdb = new SqlCeConnection(conCeString);
            SqlCeCommand comanCdb;
            SqlCeDataReader reader;

            //nacitaj dataTable zistenych percent
            comanCdb = conCdb.CreateCommand();
            // The casts to Numeric(18,4) keep cit/men from being an integer division, which would
            // give 0 for 1/2.
            comanCdb.CommandText = "Select [clv], Sum(Cast([cit] as Numeric(18,4))/Cast([men] as Numeric(18,4))*100) As [Percent] From Vlastnici Where ([tuc] =1 And [men] <> 0) Group By [clv] Order By clv";
            conCdb.Open();
            reader = comanCdb.ExecuteReader();
            valLV.Load(reader);
            reader.Close();

            // clv is the key for Rows.Find below; Group By leaves one row per clv, so the key is
            // unique.
            valLV.PrimaryKey = new DataColumn[] { valLV.Columns["clv"] };
            int itmp = valLV.Columns.IndexOf("Percent");
            int ii = 0;
            using (SqlCeTransaction trans = conCdb.BeginTransaction())
            {
                comanCdb.CommandText = "Select [clv], [lvPerc] from " + tableName;
                comanCdb.Transaction = trans;
                SqlCeResultSet rs = comanCdb.ExecuteResultSet(ResultSetOptions.Updatable);
                if (rs.HasRows)
                {
                    while (rs.Read())
                    {
                        // Find needs the table's clv value to have the same type as the
                        // DataTable's key column.
                        DataRow row = valLV.Rows.Find(rs[0]);
                        if (row != null)
                        {
                            try
                            {
                                rs.SetValue(1, row[itmp]);
                                rs.Update();
                            }
                            catch
                            {
                                // When the sum cannot be stored, -1 is written so the row is
                                // marked rather than left with an old value.
                                rs.SetDecimal(1, -1);
                                rs.Update();
                            }
                        }
                        else
                        {
                            ii += 1;
                        }
                    }
                }
                rs.Close();
                trans.Commit();
            }
            conCdb.Close();



            return resu;
        }

        /// <summary>
        /// Runs one SqlCeEngine maintenance action on the database at connStr: 1 shrinks, 2
        /// compacts, 3 repairs keeping recovered corrupted rows, and any other value shrinks.
        /// </summary>
        public void ShrinkCompactRepair(string connStr, byte prepinac)
        {
            SqlCeEngine eng;
            eng = new SqlCeEngine(connStr);
            switch (prepinac)
            {
                case 1:
                    eng.Shrink();
                    break;
                case 2:
                    eng.Compact(null);
                    break;
                case 3:
                    eng.Repair(connStr, RepairOption.RecoverCorruptedRows);
                    break;
                default:
                    eng.Shrink();
                    break;
            }
            eng.Dispose();
        }

        /// <summary>
        /// Returns one semicolon-separated line for the parcel whose text number valFind is, or ""
        /// when no row matches. drn 1 searches Parcely and drn 2 ParcelyE; for any other value the
        /// command text stays empty.
        /// </summary>
        public string getParcCsv(int drn, string valFind)
        {
            ulong CPA = Funkcie.Upravy.cpnum(valFind);
            // CPA / 100 is a whole-number division on ulong before the conversion to decimal, so
            // 123405 gives cpa 1234 and the remainder 5 gives cpu.
            decimal cpa = CPA / 100;
            string lcpa = cpa.ToString();
            string lcpu = (CPA % 100).ToString();
            string forRet = "";
            string sep = ";";
            string src1 = "Parcely";
            string flds = "";
            string sqlSelect = "";




            switch (drn)
            {
                case 1:
                    src1 = "Parcely";
                    flds = "cpatxt,vym,drp,pkk,clv,ump,clm,lvPerc,drv,don";
                    sqlSelect = "Select " + flds + " From " + src1 + " Where cpa = " + lcpa;
                    break;
                case 2:
                    src1 = "ParcelyE";
                    flds = "cpatxt,vym,drp,clv,ump,clm,lvPerc,drv,don";
                    sqlSelect = "Select " + flds + " From " + src1 + " Where cpa = " + lcpa + " And cpu = " + lcpu;
                    break;

            }

            conCdb = new SqlCeConnection(conCeString);
            SqlCeCommand comanCdb = conCdb.CreateCommand();

            comanCdb.CommandText = sqlSelect;
            conCdb.Open();
            SqlCeDataReader rdr = comanCdb.ExecuteReader();
            if (rdr.Read())
            {
                // Both tables produce the same ten fields in the same order, with an empty pkk for
                // E parcels, so the rows can share one column layout; only the first matching row
                // is used.
                forRet = valFind + sep +
                rdr["vym"] + sep +
                rdr["drp"] + sep +
                (drn == 1 ? rdr["pkk"] : "") + sep +
                rdr["clv"] + sep +
                rdr["ump"] + sep +
                rdr["clm"] + sep +
                rdr["lvPerc"] + sep +
                rdr["drv"] + sep +
                rdr["don"];
            }
            conCdb.Close();
            return forRet;

        }

        /// <summary>
        /// Returns one semicolon-separated line per building row in Stavby with the cpa packed in
        /// valFind, or an empty array when none match.
        /// </summary>
        public string[] getStavCsv(string valFind)
        {
            ulong CPA = Funkcie.Upravy.cpnum(valFind);
            decimal cpa = CPA / 100;
            string lcpa = cpa.ToString();
            string[] forRet = new string[] { };
            string sep = ";";
            string src1 = "Stavby";
            string flds = "cpa,clv,pec,pkk,drs";
            string sqlSelect = "";

            // Only cpa is compared; any part number in valFind is dropped by the division above.
            sqlSelect = "Select " + flds + " From " + src1 + " Where cpa = " + lcpa;

            conCdb = new SqlCeConnection(conCeString);
            SqlCeCommand comanCdb = conCdb.CreateCommand();

            comanCdb.CommandText = sqlSelect;
            conCdb.Open();
            SqlCeDataReader rdr = comanCdb.ExecuteReader();
            List<string> res = new List<string>();
            // Each line starts with valFind as passed, followed by clv, pec, pkk and drs.
            while (rdr.Read())
            {
                res.Add (valFind + sep +
                rdr["clv"] + sep +
                rdr["pec"] + sep +
                rdr["pkk"] + sep +
                rdr["drs"]);
            }
            conCdb.Close();
            forRet = res.ToArray();
            return forRet;

        }
        #endregion
    }
}
