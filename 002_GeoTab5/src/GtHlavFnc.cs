/*
 * Validates incoming XML against an XSD or a DTD and turns parser messages into readable text
 * through konst.xmlValid. It reads that XML into a DataSet, derives key columns with NormParcStr
 * and copies the tables into a SQL Server Compact working database through FillSqlCe; SaveXml
 * writes the tables back out. setTypGP stores parcel and part counts in static GeoTab fields, and
 * LoadVVtable and LoadVVrep use those counts with GeoTab.vecneBrem to choose how VVtab1 and
 * printVV are filled. Other members import text exports, copy codebooks between the working
 * database and SQLite, and build note and legend strings. The fields conn, dsGp, lines and Tag are
 * shared between methods, so one call that uses them should finish before the next starts.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using System.Data.SqlServerCe;
using BRADARIX;
using System.IO;
using System.Linq;
using System.Data.SQLite;
using Funkcie;
using GeoTab5.Properties;

namespace GeoTab5
{
    public class GtHlavFnc
    {
        public int intTag;
        /// <summary>
        /// Window that ReadDataXml opens to show the text returned by kontr.ChkDielIntegrity, and
        /// only when that text is not empty.
        /// </summary>
        private frmProtokol fmProt;
        /// <summary>
        /// Shared connection. setTypGP, LoadVVtable, getCku and fillGpDataFromTable each replace it
        /// with a new one. loadKN, loadPS and the loadPs helpers work on the connection that
        /// LoadVVtable has just opened, so they are only called while it is open.
        /// </summary>
        private SqlCeConnection conn;
        /// <summary>
        /// Lines of the text file being read. readFgpData fills it and clears it at the end,
        /// fgp2dataSet and fgpTable read it by index, and impGeoplot2Table also overwrites it.
        /// </summary>
        private string[] lines;
        /// <summary>
        /// Holds one DataTable per "..SKUPINA" block while readFgpData runs. fgpPopis reads the
        /// GP-PP table from it, and it is set to null when the import ends.
        /// </summary>
        private DataSet dsFgp;

        /// <summary>
        /// Supplies the xmlValid translation table and the MesTit title used on message boxes.
        /// </summary>
        Konstanty konst = new Konstanty();
        KontrolaVV kontr = new KontrolaVV();
        /// <summary>
        /// Collects the validation messages. Both validate methods reset it, and the event handler
        /// and translatErrMess append to it. Each message starts with "* " and ends with a newline.
        /// </summary>
        string Tag = string.Empty;
        /// <summary>
        /// Helper object that copies result sets and DataSets into database tables and converts
        /// between SQLite and DataSets.
        /// </summary>
        private DataFiles datFil = new DataFiles();

        /// <summary>
        /// Reads the whole file sub with schema validation against templateGP and returns the
        /// collected message text. The result is empty when the parser reported nothing.
        /// </summary>
        public string ValidateXmlXsd(string sub, string templateGP)
        {
            // The translation table used by translatErrMess is rebuilt here on every call.
            konst.xmlValid.Clear();
            konst.fillDictionary();

            Tag = string.Empty;

            string templ = Path.GetFullPath(templateGP);
            string fulTem = "file:///" + templ.Replace(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);

            XmlSchemaSet settings = new XmlSchemaSet();
            settings.Add(null, fulTem);

            XmlReaderSettings rs = new XmlReaderSettings();
            rs.ValidationType = ValidationType.Schema;
            rs.Schemas = settings;
            // ReportValidationWarnings sends warnings to the handler as well, so they also end up
            // in Tag. AllowXmlAttributes lets xml: attributes pass without a schema declaration.
            rs.ValidationFlags = XmlSchemaValidationFlags.ReportValidationWarnings | XmlSchemaValidationFlags.AllowXmlAttributes;
            rs.ValidationEventHandler += new ValidationEventHandler(setRead_ValidationEventHandler);

            // reader is a field rather than a local because translatErrMess reads reader.Name to
            // name the node each message belongs to.
            reader = XmlReader.Create(sub, rs);
            try
            {
                // Reading to the end is what drives validation. Each schema error or warning goes
                // to the handler, which appends to Tag instead of throwing, so one pass collects
                // every problem.
                while (reader.Read()) { }
            }
            catch (XmlException xe)
            {
                // A well-formedness error stops reading at once. It gets this fixed prefix and is
                // passed on with line and position 0, because the exception's own position is not
                // used.
                Tag += "* Neočakávaná chyba pri čítaní XML (pravdepodobne súvisí s všeobecnou štruktúrou súboru XML napr. povinné znaky na začiatku a konci prvkov): ";
                translatErrMess(xe.Message, 0, 0);
            }
            reader.Close();

            return Tag;
        }

        /// <summary>
        /// Current reader of whichever validation method ran last. translatErrMess uses it, so it
        /// must be set before any message is translated.
        /// </summary>
        private XmlReader reader = null;
        /// <summary>
        /// Validates sub against the DTD named in the dtdTemplGP setting. It loads the file, sets a
        /// DOCTYPE with root ROOT pointing at that DTD, and then reads the serialized document
        /// again with DTD validation. It returns Tag.
        /// </summary>
        public string ValidateXML(string sub)
        {
            Tag = string.Empty;

            string cDtdtem = Properties.Settings.Default.dtdTemplGP;
            string templ = Path.GetFullPath(cDtdtem);
            string fulTem = "file:///" + templ.Replace(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);

            XmlReaderSettings rs = new XmlReaderSettings();
            rs.DtdProcessing = DtdProcessing.Parse;
            rs.ValidationType = ValidationType.DTD;
            rs.ValidationEventHandler += new ValidationEventHandler(setRead_ValidationEventHandler);

            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, Load does not fetch any DTD that the file itself names. The DTD
            // from the settings is attached only afterwards.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(sub);

            // The system id is the file URI built above. The public id and the internal subset are
            // null.
            XmlDocumentType docType = xmlDoc.CreateDocumentType("ROOT", null, fulTem, null);

            // The DOCTYPE goes before the root element, after any XML declaration; one the file
            // already declares is replaced.
            if (xmlDoc.DocumentType != null) xmlDoc.ReplaceChild(docType, xmlDoc.DocumentType);
            else xmlDoc.InsertBefore(docType, xmlDoc.DocumentElement);

            // Validation runs over InnerXml, the document as re-serialized in memory. Line and
            // position numbers in the messages therefore refer to that text, not to the file on
            // disk.
            StringReader txtReader = new StringReader(xmlDoc.InnerXml);

            reader = XmlReader.Create(txtReader, rs);

            // This loop has no try, so an XmlException reaches the caller here, whereas
            // ValidateXmlXsd catches it.
            while (reader.Read()) { }

            reader.Close();
            xmlDoc.RemoveAll();

            return Tag;
        }

        /// <summary>
        /// Every validation event adds "* " and then the translated message, with the line and
        /// column taken from the event's exception.
        /// </summary>
        void setRead_ValidationEventHandler(object sender, ValidationEventArgs e)
        {
            Tag += "* ";
            translatErrMess(e.Message, e.Exception.LineNumber, e.Exception.LinePosition);

        }

        /// <summary>
        /// Splits the message at single quotes, so quoted names become pieces of their own. Each
        /// trimmed piece found as a key in konst.xmlValid is replaced by its value. A piece that is
        /// not found is kept unchanged in square brackets. For example, "The 'cpa' element is
        /// invalid" gives three pieces; if only the two outer ones are keys, the result is
        /// "&lt;text1&gt; [cpa] &lt;text2&gt; ". The position and the current node name are then
        /// appended.
        /// </summary>
        private void translatErrMess(string message, int line, int position)
        {
            string strR = "";

            Char[] qt = { '\'' };
            string[] mesSq = message.Split(qt);

            for (int i = 0; i < mesSq.Length; i++)
            {
                try
                {
                    // A failed lookup goes to the catch below, which keeps the original piece.
                    strR = strR + konst.xmlValid[mesSq[i].Trim()] + " ";

                }
                catch
                {
                    strR = strR + "[" + mesSq[i] + "] ";
                }

            }
            // reader.Name is the node the reader is on when the message arrives, which may be an
            // attribute or an element.
            Tag += strR + " Na riadku " + line + ", na pozícii " + position + ". Vetva " + reader.Name + "\n";
        }


        /// <summary>
        /// Writes the working database back to the XML file sub. It builds an empty DataSet from
        /// schema XsdOut and loads every schema table from the database table of the same name. It
        /// then adjusts the data by mode what, drops helper columns and writes the data without a
        /// schema under root ROOT. It returns the current time as a string.
        /// </summary>
        public string SaveXml(string sub, string XsdOut, int what)
        {
            dsGp = new DataSet();
            // Constraints stay off because tables are loaded one by one. A child table filled
            // before its parents would otherwise break the schema's relations.
            dsGp.EnforceConstraints = false;
            dsGp.ReadXmlSchema(XsdOut);

            SqlCeConnection conn = new SqlCeConnection(Properties.Settings.Default.GPdataConStr);
            SqlCeCommand cmd = new SqlCeCommand("", conn);
            // With TableDirect, CommandText is a table name and the reader returns every row of
            // that table.
            cmd.CommandType = CommandType.TableDirect;

            conn.Open();

            SqlCeDataReader rdr;

            // ReadDataXml adds the cpan, ds_cpan and ns_cpan columns when importing. Here they are
            // removed from every table, together with the two id columns, so none of them appears
            // in the written file.
            string[] removeFlds = { "cpan", "ds_cpan", "ns_cpan", "Stavba_Id", "ROOT_Id" };

            string destTable = "PARCELA_NS";
            string from_cpan = "ds_cpan";
            string to_cpan = "dot_cpa";

            if (what == 1)
            {
                dsGp.Tables[destTable].Columns[to_cpan].ColumnName = from_cpan;
            }

            foreach (DataTable dt in dsGp.Tables)
            {
                // A schema table that has no table of the same name in the database makes
                // ExecuteReader throw, and the exception leaves this method.
                cmd.CommandText = dt.TableName;

                rdr = cmd.ExecuteReader();
                dt.Load(rdr);

                switch (what)
                {
                    case 1:
                        if (dt.TableName == destTable && dt.Columns[from_cpan] != null)
                        {
                            int oFrom = dt.Columns[from_cpan].Ordinal;

                            string cpa = "";
                            byte drn = 0;

                            foreach (DataRow rD in dt.Rows)
                            {
                                // The key is split back into a display number by StrParcStr. A
                                // value that is not 12 characters long, or whose last character is
                                // not a digit, is written as an empty string.
                                if (!StrParcStr(rD[oFrom].ToString(), out cpa, out drn))
                                {
                                    cpa = "";
                                }
                                rD[oFrom] = cpa;
                            }
                            dt.Columns[from_cpan].ColumnName = to_cpan;
                        }
                        // In mode 1 the first TS_POPIS row always carries GeoTab.vecneBrem. A row
                        // is created if the table came back empty.
                        if (dt.TableName == "TS_POPIS")
                        {
                            if (dt.Rows.Count <= 0)
                            {
                                DataRow rPopis = dt.NewRow();
                                rPopis["gp_vec_brem"] = GeoTab.vecneBrem;

                                dt.Rows.Add(rPopis);
                            }
                            else
                            {
                                dt.Rows[0]["gp_vec_brem"] = GeoTab.vecneBrem;
                            }
                        }
                        break;

                    case 2:
                        // Mode 2 leaves the riesena column out of PARCELA_NS.
                        if (dt.TableName == destTable) //if this is Ns parcel
                        {
                            string riesena = "riesena";
                            if (dt.Columns[riesena] != null)
                            {
                                int oriesena = dt.Columns[riesena].Ordinal;
                                if (oriesena >= 0)
                                {
                                    dt.Columns.RemoveAt(oriesena);
                                }
                            }
                        }

                        // In mode 2 a null or empty clv in PARCELA_DS is written as "0", so the
                        // element is never empty in the output.
                        if (dt.TableName == "PARCELA_DS")
                        {
                            int ometod_urc = dt.Columns.IndexOf("clv");

                            foreach (DataRow rD in dt.Rows)
                            {
                                if (rD[ometod_urc].Equals(DBNull.Value) || rD[ometod_urc].Equals(""))
                                {
                                    rD[ometod_urc] = "0";
                                }
                            }
                        }

                        // The same rule applies to ds_cpa in STAVBA: null or empty becomes "0".
                        if (dt.TableName == "STAVBA")
                        {
                            int ouvedDs = dt.Columns.IndexOf("ds_cpa");

                            foreach (DataRow rD in dt.Rows)
                            {
                                if (rD[ouvedDs].Equals(DBNull.Value) || rD[ouvedDs].Equals(""))
                                {
                                    rD[ouvedDs] = "0";
                                }
                            }
                        }
                        break;
                }

                // Runs for every table in both modes. Each name listed in removeFlds is dropped
                // where such a column exists.
                for (int i = 0; i < removeFlds.Length; i++)
                {
                    if (dt.Columns[removeFlds[i]] != null)
                    {
                        int od = dt.Columns[removeFlds[i]].Ordinal;
                        if (od >= 0)
                        {
                            dt.Columns.RemoveAt(od);
                        }
                    }
                }

                // PARCELA_NS rows get a final pass whatever the mode.
                if (dt.TableName == destTable)
                {
                    int ivym = dt.Columns.IndexOf("vym");
                    int idrn = dt.Columns.IndexOf("drn");

                    foreach (DataRow rD in dt.Rows)
                    {
                        // An area stored as "0" is written as an empty value.
                        if (rD[ivym].ToString() == "0") rD[ivym] = "";
                        // In mode 2, rows whose drn equals "1" and whose area is empty after the
                        // line above are removed. An area of 0 therefore also drops the row.
                        if (what == 2 && rD[idrn].Equals("1"))
                        {
                            if (rD[ivym].Equals("") || rD[ivym].Equals(DBNull.Value))
                            {
                                // The row is only marked deleted, so the foreach can go on, and
                                // WriteXml leaves the row out of the file.
                                rD.Delete();
                            }
                        }
                    }
                }
            }

            conn.Close();

            // The DataSet name becomes the document element, so the output root is ROOT.
            dsGp.DataSetName = "ROOT";

            XmlWriterSettings settings = new XmlWriterSettings();
            // Encoding.Default is the system ANSI code page on .NET Framework, and the XML
            // declaration names that encoding.
            settings.Encoding = Encoding.Default;
            settings.Indent = true;

            XmlWriter writer = XmlWriter.Create(sub, settings);

            dsGp.WriteXml(writer, XmlWriteMode.IgnoreSchema);
            writer.Flush();
            writer.Close();

            // The time is returned so the caller can show when the file was saved.
            return DateTime.Now.ToString();
        }

        /// <summary>
        /// Imports the XML file sub into the working database. It reads schema XsdTempl, loads the
        /// data, applies the mode-1 changes, builds the derived key columns and copies every table
        /// with FillSqlCe. It then runs the part integrity check. It returns the collected error
        /// text, which is empty when nothing was reported.
        /// </summary>
        public string ReadDataXml(string sub, string XsdTempl, int what)
        {
            string strErr = "";
            string strGpC = Settings.Default.GPdataConStr;

            try
            {
                dsGp = new DataSet();
                dsGp.EnforceConstraints = false;

                dsGp.ReadXmlSchema(XsdTempl);

                XmlReaderSettings xrs = new XmlReaderSettings();
                // Ignore skips any DOCTYPE in the file. The reader's default, Prohibit, would
                // throw on one, and a file passed through ValidateXML carries one in memory.
                xrs.DtdProcessing = DtdProcessing.Ignore;
                xrs.XmlResolver = null;
                using (XmlReader xr = XmlReader.Create(sub, xrs))
                {
                    // IgnoreSchema keeps only elements and attributes that match the schema loaded
                    // above. Anything else in the file is dropped without an error.
                    dsGp.ReadXml(xr, XmlReadMode.IgnoreSchema);
                }

                // Mode 1 reverses SaveXml mode 1: dot_cpa is renamed ds_cpan and each value is
                // turned into a key by NormParcStr with the row's drn.
                if (what == 1)
                {
                    DataTable dtParcNs;
                    dtParcNs = dsGp.Tables["PARCELA_NS"];

                    if (dtParcNs != null && dtParcNs.Rows.Count > 0)
                    {
                        string dscpa = "dot_cpa";
                        string dscpan = "ds_cpan";
                        string drno = "drn";
                        string cpan = "";

                        DataTable dt = dsGp.Tables["PARCELA_NS"];

                        dt.Columns[dscpa].ColumnName = dscpan;

                        if (dt.Columns[dscpan] != null && dt.Columns[drno] != null)
                        {
                            int oDscpan = dt.Columns[dscpan].Ordinal;
                            int odrn = dt.Columns[drno].Ordinal;

                            foreach (DataRow rD in dt.Rows)
                            {
                                // Rows whose dot_cpa was empty still go through NormParcStr. The
                                // stored value is whatever that function returns for an empty
                                // number.
                                cpan = NormParcStr(rD[dscpan].ToString(), rD[drno].ToString());
                                rD[dscpan] = cpan;
                            }
                        }
                    }

                    // TS_POPIS must have at least one row. Otherwise Rows[0] throws and the catch
                    // returns the message. The flag is true only when the stored value is non-null
                    // and true.
                    DataTable popis = dsGp.Tables["TS_POPIS"];
                    GeoTab.vecneBrem = ((popis.Rows[0]["gp_vec_brem"] != System.DBNull.Value) && (bool)popis.Rows[0]["gp_vec_brem"]);

                    DataTable gp_popis = dsGp.Tables["GP_POPIS"];
                    if (gp_popis != null && gp_popis.Rows.Count > 0)
                    {
                        if (gp_popis.Rows[0]["zpmz"].Equals(System.DBNull.Value) || gp_popis.Rows[0]["zpmz"].Equals(""))
                        {
                            gp_popis.Rows[0]["zpmz"] = 0;
                        }
                    }
                }

                // In every mode, a null or empty zpmz in the first GP_POPIS row becomes 0.
                DataTable gp_Popis = dsGp.Tables["GP_POPIS"];
                if (gp_Popis != null && gp_Popis.Rows.Count > 0)
                {
                    if (gp_Popis.Rows[0]["zpmz"].Equals(System.DBNull.Value) || gp_Popis.Rows[0]["zpmz"].Equals(""))
                    {
                        gp_Popis.Rows[0]["zpmz"] = 0;
                    }
                }

                dsGp.Dispose();

            }
            catch (Exception exc)
            {
                strErr = strErr + exc.Message + " ";
                // After an error the working data is left as it was, and the exception text is
                // returned.
                return strErr;
            }

            // PARCELA_DS and PARCELA_NS get a cpan column, built from cpa and drn. This is the key
            // the VVtab1 loaders join on and SaveXml removes again.
            string[] tabs = { "PARCELA_DS", "PARCELA_NS" };

            for (int i = 0; i < tabs.Length; i++)
            {
                DataTable tempTable = dsGp.Tables[tabs[i]];
                try
                {
                    // The empty catch ignores the exception Add throws when the column already
                    // exists, for example after the mode-1 rename, and the values are recomputed
                    // anyway.
                    tempTable.Columns.Add("cpan", typeof(string));
                }
                catch { }
                int ocpan = tempTable.Columns.IndexOf("cpan");
                int ocpa = tempTable.Columns.IndexOf("cpa");
                int odrn = tempTable.Columns.IndexOf("drn");

                foreach (DataRow rD in tempTable.Rows)
                {
                    rD[ocpan] = NormParcStr(rD[ocpa].ToString(), rD[odrn].ToString());
                }
            }

            DataTable dtDiel = dsGp.Tables["DIEL"];
            try
            {
                // Each part gets one key for its old-state parcel and one for its new-state
                // parcel, each built from number and origin. The joins in loadKN and loadPS match
                // these with PARCELA_DS.cpan and PARCELA_NS.cpan.
                dtDiel.Columns.Add("ds_cpan", typeof(string));
                dtDiel.Columns.Add("ns_cpan", typeof(string));
            }
            catch { }
            int ods_cpan = dtDiel.Columns.IndexOf("ds_cpan");
            int ods_cpa = dtDiel.Columns.IndexOf("ds_cpa");
            int ods_drn = dtDiel.Columns.IndexOf("ds_drn");
            int ons_cpan = dtDiel.Columns.IndexOf("ns_cpan");
            int ons_cpa = dtDiel.Columns.IndexOf("ns_cpa");
            int ons_drn = dtDiel.Columns.IndexOf("ns_drn");

            foreach (DataRow rD in dtDiel.Rows)
            {
                // A part row with an empty number on one side still gets whatever NormParcStr
                // returns for an empty string on that side.
                rD[ods_cpan] = NormParcStr(rD[ods_cpa].ToString(), rD[ods_drn].ToString());
                rD[ons_cpan] = NormParcStr(rD[ons_cpa].ToString(), rD[ons_drn].ToString());
            }

            DataTable dtStavba = dsGp.Tables["STAVBA"];
            try
            {
                dtStavba.Columns.Add("ds_cpan", typeof(string));
            }
            catch { }
            ods_cpan = dtStavba.Columns.IndexOf("ds_cpan");
            ods_cpa = dtStavba.Columns.IndexOf("ds_cpa");

            // A building on no parcel, meaning empty, whitespace or "0", gets a null key. Every
            // other building's parcel key is built with origin "1", whatever register the parcel
            // is in.
            foreach (DataRow rD in dtStavba.Rows)
            {
                string rDscpa = (rD[ods_cpa] == System.DBNull.Value) ? "" : rD[ods_cpa].ToString().Trim();
                if (String.IsNullOrWhiteSpace(rDscpa) || rDscpa == "0")
                {
                    rD[ods_cpan] = System.DBNull.Value;
                }
                else
                {
                    rD[ods_cpan] = NormParcStr(rD[ods_cpa].ToString(), "1");
                }
            }

            DataTable dtNs = dsGp.Tables["PARCELA_NS"];
            // In mode 2 PARCELA_NS gets an empty ds_cpan column, so FillSqlCe inserts DBNull
            // there. In mode 1 the column already exists from the rename.
            if (what == 2)
            {
                try
                {
                    dtNs.Columns.Add("ds_cpan", typeof(string));

                }
                catch { }
            }

            // FillSqlCe empties each matching database table before inserting, so the import
            // replaces the previous working data table by table.
            strErr += FillSqlCe(Properties.Settings.Default.GPdataConStr, dsGp);

            // The integrity check runs on the database just filled, and its report is modal.
            string err = kontr.ChkDielIntegrity();
            if (!String.IsNullOrEmpty(err))
            {
                fmProt = new frmProtokol("Kontrola integrity dát", err);
                fmProt.ShowDialog();
            }

            dsGp.Dispose();

            return strErr;
        }

        /// <summary>
        /// DataSet shared by SaveXml, ReadDataXml and CreateSqlCe. CreateSqlCe builds tables from
        /// whatever the last of the other two left here.
        /// </summary>
        private DataSet dsGp = new DataSet();

        /// <summary>
        /// Reads a line-based text export. The first line must be exactly ".GP". Header lines up to
        /// the first one starting with ".." give the separator (.ODDELOVAC) and a code page
        /// (.KOD_STR). Each "..SKUPINA" block after that becomes a table in dsFgp, and the GP-PP
        /// table is finally written into GP_POPIS. Every problem is reported in a message box, and
        /// the method returns without writing.
        /// </summary>
        public void readFgpData(string sub)
        {
            string nSep = null;
            string kod = "";
            int kCode = 1250;
            string line = "";


            Encoding encoding = Encoding.Default;

            dsFgp = new DataSet("dsFgp");
            // The file is decoded with the system default code page before the header is read, so
            // the .KOD_STR value does not change how these lines are decoded.
            lines = System.IO.File.ReadAllLines(sub, encoding);

            if (lines.Length > 0)
            {
                int i = 0;
                // The comparison is exact: trailing spaces or a byte order mark on the first line
                // make the file count as the wrong type.
                if (lines[i] == ".GP")
                {
                    line = lines[i];

                    while (!line.StartsWith(".."))
                    {
                        i++;
                        line = lines[i].Trim();
                        if (line.StartsWith(".ODDELOVAC"))
                        {
                            // The separator is the one character right after the first double
                            // quote. For example, .ODDELOVAC ";" gives ";".
                            nSep = line.Substring(line.IndexOf('"') + 1, 1);
                        }

                        if (line.StartsWith(".KOD_STR"))
                        {
                            // The code page is the text after the first space. For example,
                            // ".KOD_STR 1250" gives Encoding.GetEncoding(1250). A non-numeric
                            // value falls back to the default encoding.
                            kod = line.Substring(line.IndexOf(" ") + 1).Trim();
                            if (int.TryParse(kod, out kCode))
                            {
                                encoding = Encoding.GetEncoding(kCode);
                            }
                            else
                            {
                                encoding = Encoding.Default;
                            }
                        }
                        // A .KONIEC marker in the header means the file holds no data, so nothing
                        // is imported.
                        if (line.StartsWith(".KONIEC"))
                        {
                            MessageBox.Show("Súbor neobsahuje údaje.", konst.MesTit, MessageBoxButtons.OK, MessageBoxIcon.Error);

                            return;
                        }
                    }

                    if (nSep == null)
                    {
                        MessageBox.Show("V súbore nie je definovaný oddeľovač, nenačíta sa.", konst.MesTit, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The loop starts at the ".." line that ended the header. fgp2dataSet returns
                    // the index of the last line it used, and x++ moves past it. For example, a
                    // block whose "..KONTROLA" line is at index 25 makes scanning resume at 26.
                    for (int x = i; x < lines.Length; x++)
                    {
                        x = fgp2dataSet(x, nSep, encoding);
                    }

                    SqlCeConnection conn;
                    conn = new SqlCeConnection(Properties.Settings.Default.GPdataConStr);
                    // fgpPopis opens and closes this connection itself.
                    fgpPopis(conn);
                }
                else
                {
                    MessageBox.Show("Chybné označenie typu FÚVI na 1.riadku, súbor sa nenačíta.", konst.MesTit, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Súbor sa nedá čítať\u009D alebo je prázdny.", konst.MesTit, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            lines = null;
            dsFgp = null;
        }

        /// <summary>
        /// Only a line starting with "..SKUPINA" begins a table. The rest of the line is the table
        /// name, so "..SKUPINA GP-PP" gives "GP-PP". For any other line, nr is returned unchanged.
        /// </summary>
        private int fgp2dataSet(int nr, string sep, Encoding encod)
        {
            string line = lines[nr].Trim();

            if (line.StartsWith("..SKUPINA"))
            {
                string namTab = line.Trim().Replace("..SKUPINA", "").Trim();
                nr = fgpTable(nr, sep, namTab, encod);
            }
            return nr;
        }

        /// <summary>
        /// Builds one table from a block. It skips to the "..POLOZKY" line, takes the column names
        /// from it and then adds one row per line until "..KONTROLA". It returns the index of the
        /// "..KONTROLA" line so the caller continues after it.
        /// </summary>
        private int fgpTable(int nr, string sep, string tabName, Encoding encod)
        {
            DataTable dtT = new DataTable();

            string line = lines[nr];
            // The scan starts at the "..SKUPINA" line itself. A block without "..POLOZKY" runs
            // past the end of lines and throws.
            while (!line.Trim().StartsWith("..POLOZKY"))
            {
                nr++;
                line = lines[nr];
            }

            line = line.Replace("..POLOZKY", "");
            // The GP-CRC name is removed together with the separator on each side, so it does not
            // become a column.
            line = line.Replace(sep + "GP-CRC" + sep, ""); // These lines are not interesting in this processing

            // Splitting on the separator keeps empty entries, so a leading separator after the
            // marker gives an empty first name.
            string[] fNam = line.Split(sep.ToCharArray());

            dtT = TableHeadFgp(fNam);

            dtT.TableName = tabName;

            nr++;

            line = lines[nr].Trim();

            // Rows are read until a line starting with "..KONTROLA". The untrimmed line is what is
            // split.
            while (!line.Trim().StartsWith("..KONTROLA"))
            {
                line = line.EndsWith(sep) ? line.Substring(0, line.Length - 1) : line;

                string[] dat = lines[nr].Split(sep.ToCharArray());

                DataRow dRowNew = dtT.NewRow();

                for (int j = 0; j < dtT.Columns.Count; j++)
                {
                    // Values are assigned by position: field j goes to column j. Extra fields at
                    // the end of a line are ignored.
                    dRowNew[j] = dat[j];
                }
                dtT.Rows.Add(dRowNew);
                nr++;

                line = lines[nr];
            }

            dsFgp.Tables.Add(dtT);
            return nr;
        }

        /// <summary>
        /// Column names are lowercased and trimmed, so "GP-KOD" becomes "gp-kod", the name fgpPopis
        /// looks up. Every column is a string.
        /// </summary>
        private DataTable TableHeadFgp(string[] FldNames)
        {
            DataTable dt = new DataTable();
            int x = FldNames.GetLength(0);

            for (int i = 0; i < x; i++)
            {
                dt.Columns.Add(FldNames[i].ToLower().Trim(), typeof(System.String));
            }

            return dt;
        }

        /// <summary>
        /// Replaces GP_POPIS with a single row built from the GP-PP table. Codes 5 and 3 each fill
        /// two columns from gp-pozn and gp-popis. Codes 12, 7, 6, 8, 11 and 32 each fill one column
        /// from gp-popis, and ROOT_Id is set to 0. A code missing from the file leaves its columns
        /// at their defaults. Without a GP-PP table nothing is changed and the connection is never
        /// opened.
        /// </summary>
        private void fgpPopis(SqlCeConnection conn)
        {
            string dataTable = "GP-PP";
            DataTable popisFgp = dsFgp.Tables[dataTable];

            if (popisFgp != null)
            {
                string upGpTabName = "GP_POPIS";
                conn.Open();
                // All existing rows are deleted first, so afterwards the table holds only the
                // record inserted below.
                SqlCeCommand cmd = new SqlCeCommand("delete from " + upGpTabName, conn);

                cmd.ExecuteNonQuery();

                cmd = new SqlCeCommand("SELECT * FROM " + upGpTabName, conn);

                SqlCeResultSet res = cmd.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);
                SqlCeUpdatableRecord rec = res.CreateRecord();

                DataRow dr;
                // The key column is gp-kod. Setting it as primary key lets Rows.Find look a row up
                // by its code text, and a duplicate code makes setting the key throw.
                DataColumn[] dc = { popisFgp.Columns["gp-kod"] };

                int newOrd = 0;
                popisFgp.PrimaryKey = dc;

                string descri = "gp-popis";
                string note = "gp-pozn";

                // Each entry is code, column for gp-pozn, column for gp-popis. The row with gp-kod
                // "5" puts its gp-pozn into cku and its gp-popis into nku.
                string[,] nekrity = { { "5", "cku", "nku" }, { "3", "cok", "nok" } };

                for (int i = 0; i < nekrity.GetLength(0); i++)
                {
                    dr = popisFgp.Rows.Find(nekrity[i, 0]);
                    if (dr != null)
                    {
                        newOrd = res.GetOrdinal(nekrity[i, 1]);
                        rec.SetValue(newOrd, dr[note]);

                        newOrd = res.GetOrdinal(nekrity[i, 2]);
                        rec.SetValue(newOrd, dr[descri]);
                    }
                }

                // Each pair is code and target column, and the value always comes from gp-popis.
                // For example, the row with gp-kod "12" fills zpmz.
                string[,] ids = { { "12", "zpmz" }, { "7", "clm" }, { "6", "gpc" }, { "8", "ucel" }, { "11", "ozn_hranic" }, { "32", "poznamka" } };

                for (int i = 0; i < ids.GetLength(0); i++)
                {
                    dr = popisFgp.Rows.Find(ids[i, 0]);
                    if (dr != null)
                    {
                        newOrd = res.GetOrdinal(ids[i, 1]);
                        rec.SetValue(newOrd, dr[descri]);
                    }
                }

                // ROOT_Id is set to 0, the same id setRootKu gives the root row.
                newOrd = res.GetOrdinal("ROOT_Id");
                rec.SetValue(newOrd, 0);

                res.Insert(rec);

                res.Close();
                conn.Close();
            }
        }

        public void dataTableFromCsv()
        {
            string fileName = "C:\\test.csv";

            string[] lines = System.IO.File.ReadAllLines(fileName);

            string[] lNames = lines[0].Split(',');

            int fldCount = lNames.GetLength(0);

            DataTable dt = new DataTable();

            for (int j = 0; j < fldCount; j++)
            {
                dt.Columns.Add(lNames[j].ToLower(), typeof(System.String));
            }
            int x = lines.GetLength(0);

            for (int i = 1; i < x; i++)
            {
                lNames = lines[i].Split(',');
                DataRow dr = dt.NewRow();
                for (int j = 0; j < fldCount; j++)
                {
                    dr[j] = lNames[j];
                }
                dt.Rows.Add(dr);
            }
        }

        /// <summary>
        /// Recomputes the counts stored in static GeoTab fields from the working database.
        /// loadZostav calls it before LoadVVtable, which chooses its loaders from these values, so
        /// it must run first.
        /// </summary>
        public void setTypGP()
        {
            // Every count starts at 0, so a category that the queries do not find keeps no value
            // from an earlier run.
            GeoTab.nDielov = 0;
            GeoTab.psParc = 0;
            GeoTab.nEkParc = 0;
            GeoTab.nPkParc = 0;
            GeoTab.knDiely = 0;
            GeoTab.knBezPs = 0;

            conn = new SqlCeConnection(Settings.Default.GPdataConStr);
            conn.Open();

            SqlCeCommand cmd = conn.CreateCommand();
            // Groups PARCELA_DS by drn for origins above 1. Only the drn 2 and drn 5 groups are
            // stored.
            cmd.CommandText = "Select [drn], Count(*) As psPocet From PARCELA_DS Where drn > 1 Group By [drn]";

            SqlCeDataReader rdr = cmd.ExecuteReader();
            while (rdr.Read())
            {
                try
                {
                    // The casts expect drn as byte and the count as int. A row whose cast fails is
                    // passed over by the empty catch, and its count stays 0.
                    if ((byte)rdr[0] == 2)
                    {
                        GeoTab.nEkParc = (int)rdr[1];
                    }
                    if ((byte)rdr[0] == 5)
                    {
                        GeoTab.nPkParc = (int)rdr[1];
                    }
                }
                catch { }
            }

            // psParc is the total of drn 2 and drn 5 parcels. For example, 3 + 1 gives 4.
            GeoTab.psParc = GeoTab.nEkParc + GeoTab.nPkParc;

            // knDiely counts parts whose old parcel has origin 1 and whose PARCELA_DS row has a
            // null, empty or "0" clv.
            cmd.CommandText = "Select count(*) As knDiely From DIEL INNER JOIN PARCELA_DS ON DIEL.ds_cpan = PARCELA_DS.cpan Where (DIEL.ds_drn = 1 AND (PARCELA_DS.clv IS NULL OR PARCELA_DS.clv = '' OR PARCELA_DS.clv = '0'))";
            GeoTab.knDiely = (int)cmd.ExecuteScalar();

            cmd.CommandText = "SELECT COUNT (*) AS ndielov FROM DIEL";
            GeoTab.nDielov = (int)cmd.ExecuteScalar();
            // nDielov counts only the other parts. For example, 5 DIEL rows with 2 of the kind
            // above give nDielov 3 and knDiely 2.
            GeoTab.nDielov -= GeoTab.knDiely;

            // Parcels without clv are counted only when there are no parcels of origin 2 or 5.
            if (GeoTab.psParc == 0)
            {
                cmd.CommandText = "Select count(*) As knBezLv From PARCELA_DS Where (PARCELA_DS.clv IS NULL OR PARCELA_DS.clv = '' OR PARCELA_DS.clv = '0')";
                GeoTab.knBezPs = (int)cmd.ExecuteScalar();
            }

            conn.Close();
        }

        /// <summary>
        /// Empties VVtab1 on the shared connection and refills it through the loaders chosen from
        /// the GeoTab counts. It returns a message only when the delete fails, which happens when
        /// the table is missing. In that case nothing is loaded and the connection is closed.
        /// </summary>
        public string LoadVVtable()
        {
            string tabVvName = "VVtab1";
            string outStr = "";

            conn = new SqlCeConnection(Settings.Default.GPdataConStr);
            conn.Open();

            // Every row is deleted, so VVtab1 is rebuilt completely on each call.
            SqlCeCommand cmd = new SqlCeCommand("delete from " + tabVvName, conn);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch
            {
                conn.Close();
                outStr = "Tabuľka zostavenia sa nenachádza v  pracovnej databáze programu. ";
                return outStr;
            }

            // The first block runs when vecneBrem is false, or when there are no parts, or when
            // there are parcels of origin 2 or 5. It loads group 3 (loadKN) when knDiely is 0, and
            // group 4 through loadPS otherwise.
            if (!GeoTab.vecneBrem || GeoTab.nDielov <= 0 || GeoTab.psParc > 0)
            {
                if (GeoTab.knDiely <= 0)
                {
                    loadKN(tabVvName);
                }
                else
                {
                    loadPS(tabVvName, GeoTab.nDielov, 4);
                }
            }

            // The second block may run after the first. For example, vecneBrem false, nDielov 2,
            // psParc 0 and knDiely 0 give loadKN first and then loadPS with group 1. vecneBrem
            // true, nDielov 3 and psParc 0 skip the first block and run only this one.
            if (GeoTab.nDielov > 0 || (GeoTab.vecneBrem && GeoTab.psParc > 0))
            {
                loadPS(tabVvName, GeoTab.nDielov, 1);
            }

            conn.Close();
            return outStr;
        }

        /// <summary>
        /// The order matters: setTypGP sets the counts that LoadVVtable reads.
        /// </summary>
        public void loadZostav()
        {
            setTypGP();
            string err = LoadVVtable();
            if (err != string.Empty)
            {
                MessageBox.Show(err, konst.MesTit, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fills group 3 of VVtab1. Each new-state parcel with drn 1 becomes one record and is
        /// paired with an old-state parcel of origin 1, found through its ds_cpan or, when that is
        /// empty, through its own cpan. Old-state parcels never paired are added afterwards. A
        /// second pass then sets ns_nadob. Without any such new-state parcel, a message is shown
        /// and nothing is inserted.
        /// </summary>
        private void loadKN(string tabVvName)
        {
            // drn_clv is the sort key that LoadVVrep orders by when SortVv is 2. A paired parcel
            // with a sheet number gets "1" followed by clv padded to 15 digits, so "345" gives
            // "1000000000000345". This 16-character value sorts after all of those.
            string noLv = "1999999999999999";
            string drnClv = "";

            SqlCeCommand cmdVv = conn.CreateCommand();
            // The result set is opened updatable only to insert through it. It is the same table
            // that LoadVVtable has just emptied.
            cmdVv.CommandText = "SELECT cpaC, clv, pkv, ds_vym, ds_drp, ds_pozn, ds_cpan, ns_cpa, ns_vym, ns_drp, ns_pkk, ns_pozn, ns_cpan, ns_dscpan, ns_riesena, ns_stav, skupina, drn_clv FROM " + tabVvName;
            SqlCeResultSet rsVv = cmdVv.ExecuteResultSet(ResultSetOptions.Updatable);

            int vCpaC = rsVv.GetOrdinal("cpaC");
            int vClv = rsVv.GetOrdinal("clv");
            int vPkv = rsVv.GetOrdinal("pkv");
            int vDsVym = rsVv.GetOrdinal("ds_vym");
            int vDsDrp = rsVv.GetOrdinal("ds_drp");
            int vDsPozn = rsVv.GetOrdinal("ds_pozn");
            int vDsCpan = rsVv.GetOrdinal("ds_cpan");
            int vNsCpa = rsVv.GetOrdinal("ns_cpa");
            int vNsVym = rsVv.GetOrdinal("ns_vym");
            int vNsDrp = rsVv.GetOrdinal("ns_drp");
            int vNsPkk = rsVv.GetOrdinal("ns_pkk");
            int vNsPozn = rsVv.GetOrdinal("ns_pozn");
            int vNsCpan = rsVv.GetOrdinal("ns_cpan");
            int vNsDscpan = rsVv.GetOrdinal("ns_dscpan");
            int vNsRiesena = rsVv.GetOrdinal("ns_riesena");
            int vNsStav = rsVv.GetOrdinal("ns_stav");
            int vSkupina = rsVv.GetOrdinal("skupina");
            int vDrnClv = rsVv.GetOrdinal("drn_clv");

            SqlCeCommand cmdNs = conn.CreateCommand();
            // The LEFT JOIN brings a building code (drs) when one exists. Rows come in cpan order,
            // which fixes the order of the records inserted.
            cmdNs.CommandText = "SELECT Ns.cpa, Ns.vym, Ns.drp,Ns.pkk, Ns.poznamka, Ns.cpan, Ns.ds_cpan, Ns.riesena, STAVBA.drs FROM PARCELA_NS Ns LEFT OUTER JOIN STAVBA ON STAVBA.PARCELA_NS_Id = Ns.PARCELA_NS_Id WHERE Ns.drn=1 Order By Ns.cpan";
            SqlCeResultSet rsNs = cmdNs.ExecuteResultSet(ResultSetOptions.Scrollable);

            if (rsNs.HasRows)
            {
                int nCpa = rsNs.GetOrdinal("cpa");
                int nVym = rsNs.GetOrdinal("vym");
                int nDrp = rsNs.GetOrdinal("drp");
                int nPkk = rsNs.GetOrdinal("pkk");
                int nPozn = rsNs.GetOrdinal("poznamka");
                int nCpan = rsNs.GetOrdinal("cpan");
                int nDsCpan = rsNs.GetOrdinal("ds_cpan");
                int nRiesena = rsNs.GetOrdinal("riesena");
                int nDrs = rsNs.GetOrdinal("drs");

                SqlCeCommand cmdDs = conn.CreateCommand();
                // The old-state parcels are copied into memory, so each can be marked once paired
                // without touching the database.
                cmdDs.CommandText = "Select * From PARCELA_DS Where [drn]=1";
                SqlCeDataReader rdrDs = cmdDs.ExecuteReader();

                DataTable dtDs = new DataTable("dtDs");
                dtDs.Load(rdrDs);

                int dCpan = dtDs.Columns.IndexOf("cpan");
                int dCpa = dtDs.Columns.IndexOf("cpa");
                int dClv = dtDs.Columns.IndexOf("clv");
                int dPkv = dtDs.Columns.IndexOf("pkv");
                int dVym = dtDs.Columns.IndexOf("vym");
                int dDrp = dtDs.Columns.IndexOf("drp");
                int dPozn = dtDs.Columns.IndexOf("poznamka");
                int dId = dtDs.Columns.IndexOf("DS_Id");

                // cpan is the lookup key. DS_Id is then overwritten with -1 in this in-memory copy
                // as a marker that the parcel has already been paired.
                dtDs.PrimaryKey = new DataColumn[] { dtDs.Columns[dCpan] };

                while (rsNs.Read())
                {
                    drnClv = "";
                    if (!rsNs.IsDBNull(nCpan))
                    {
                        bool fillDs = false;
                        string cpan = rsNs.GetString(nCpan);
                        if (cpan != "")
                        {
                            SqlCeUpdatableRecord rec = rsVv.CreateRecord();
                            DataRow rowDs;

                            // When ds_cpan is empty, the parcel is paired with the old-state
                            // parcel of the same key. Otherwise it is paired with the one named in
                            // ds_cpan. When no such parcel exists, ns_dscpan gets the new-state
                            // parcel's own cpan, so ordering by ns_dscpan still places it.
                            if (rsNs.IsDBNull(nDsCpan) || rsNs.GetString(nDsCpan) == "")
                            {
                                rowDs = dtDs.Rows.Find(rsNs[nCpan]);
                                if (rowDs != null)
                                {
                                    if ((int)rowDs[dId] != -1)
                                    {
                                        rowDs[dId] = -1;
                                        fillDs = true;
                                    }
                                    rec.SetValue(vNsDscpan, rowDs[dCpan]);
                                }
                                else
                                {
                                    rec.SetString(vNsDscpan, cpan);
                                }
                            }
                            else
                            {
                                rowDs = dtDs.Rows.Find(rsNs[nDsCpan]);
                                if (rowDs != null)
                                {
                                    if ((int)rowDs[dId] != -1)
                                    {
                                        rowDs[dId] = -1;
                                        fillDs = true;
                                    }
                                    rec.SetValue(vNsDscpan, rsNs[nDsCpan]);
                                }
                                else
                                {
                                    rec.SetString(vNsDscpan, cpan);
                                }
                            }

                            // A new-state parcel with no old-state partner gets the noLv key, so
                            // in drn_clv order it comes after every sheet number.
                            if (rowDs == null)
                            {
                                rec.SetString(vDrnClv, noLv);
                            }
                            else
                            {
                                // A null clv, or a stored "0", counts as no sheet number.
                                drnClv = rowDs[dClv] == DBNull.Value || rowDs[dClv].Equals("0") ? noLv : "1" + rowDs[dClv].ToString().PadLeft(15, '0');
                                rec.SetString(vDrnClv, drnClv);
                            }

                            // fillDs is true only the first time an old-state parcel is paired.
                            // When one old parcel matches several new ones, its columns appear on
                            // the first record only, and later records carry just the new-state
                            // side and ns_dscpan.
                            if (fillDs)
                            {
                                rec.SetValue(vCpaC, rowDs[dCpa]);
                                rec.SetValue(vClv, rowDs[dClv]);
                                rec.SetValue(vPkv, rowDs[dPkv]);
                                rec.SetValue(vDsVym, rowDs[dVym]);
                                rec.SetValue(vDsDrp, rowDs[dDrp]);
                                rec.SetValue(vDsPozn, rowDs[dPozn]);
                                rec.SetValue(vDsCpan, rowDs[dCpan]);
                            }

                            rec.SetValue(vNsCpan, rsNs[nCpan]);
                            rec.SetValue(vNsCpa, rsNs[nCpa]);
                            rec.SetValue(vNsVym, rsNs[nVym]);
                            rec.SetValue(vNsDrp, rsNs[nDrp]);
                            rec.SetValue(vNsPkk, rsNs[nPkk]);
                            rec.SetValue(vNsPozn, rsNs[nPozn]);
                            rec.SetValue(vNsRiesena, rsNs[nRiesena]);
                            // A failing set of ns_stav is ignored, and the column keeps its
                            // default.
                            try
                            {
                                rec.SetValue(vNsStav, rsNs[nDrs]);
                            }
                            catch { }
                            // Every record written here belongs to group 3, the group LoadVVrep's
                            // strOut query reads.
                            rec.SetSqlInt32(vSkupina, 3);

                            rsVv.Insert(rec);
                        }
                    }
                }
                rsNs.Close();

                // Old-state parcels never paired still get a record: the old-state side only, with
                // their own key in ns_dscpan, so they sort among the others.
                DataRow[] restDs = dtDs.Select("DS_Id <> -1");
                foreach (DataRow rowRest in restDs)
                {
                    SqlCeUpdatableRecord recRest = rsVv.CreateRecord();
                    recRest.SetValue(vCpaC, rowRest[dCpa]);
                    recRest.SetValue(vClv, rowRest[dClv]);
                    recRest.SetValue(vPkv, rowRest[dPkv]);
                    recRest.SetValue(vDsVym, rowRest[dVym]);
                    recRest.SetValue(vDsDrp, rowRest[dDrp]);
                    recRest.SetValue(vDsPozn, rowRest[dPozn]);
                    recRest.SetValue(vDsCpan, rowRest[dCpan]);
                    // Writing the old parcel's key into ns_dscpan keeps these rows in key order
                    // with the paired ones.
                    recRest.SetValue(vNsDscpan, rowRest[dCpan]);
                    recRest.SetSqlInt32(vSkupina, 3);
                    drnClv = rowRest[dClv] == DBNull.Value || rowRest[dClv].Equals("0") ? noLv : "1" + rowRest[dClv].ToString().PadLeft(15, '0');
                    recRest.SetString(vDrnClv, drnClv);
                    rsVv.Insert(recRest);
                }
                rsVv.Close();

                // The second pass visits group 3 rows with a positive area, in ns_dscpan then
                // ns_cpan order, so that "detto" compares neighbours in printed order.
                cmdNs.CommandText = "SELECT ns_vym,ns_riesena,ns_nadob FROM " + tabVvName + " WHERE skupina =3 And ns_vym>0 ORDER BY ns_dscpan, ns_cpan";

                SqlCeDataReader rdrNadob = null;
                // The gpNadob reader is opened only when psParc is 0, because only then can the
                // Seek branch below run. When psParc is above 0, every row with riesena above 0
                // gets the fixed text instead.
                if (GeoTab.psParc <= 0)
                {
                    SqlCeCommand cmdNadob = conn.CreateCommand();
                    cmdNadob.CommandText = "gpNadob";
                    cmdNadob.CommandType = CommandType.TableDirect;
                    cmdNadob.IndexName = "PK_gpNadob";
                    rdrNadob = cmdNadob.ExecuteReader();
                }

                int riesenaOld = 0;
                int riesena = 0;
                rsNs = cmdNs.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);
                int oRiesena = rsNs.GetOrdinal("ns_riesena");
                int oNadob = rsNs.GetOrdinal("ns_nadob");

                while (rsNs.Read())
                {
                    // A null riesena counts as -1 and therefore gets "doterajší".
                    riesena = rsNs.IsDBNull(oRiesena) ? -1 : (int)rsNs.GetSqlInt32(oRiesena);
                    if (riesena <= 0)
                    {
                        rsNs.SetString(oNadob, "doterajší");
                    }
                    else if (GeoTab.psParc > 0)
                    {
                        rsNs.SetString(oNadob, "ako v stave právnom");
                    }
                    else if (riesena == riesenaOld)
                    {
                        rsNs.SetString(oNadob, "detto");
                    }
                    else
                    {
                        // Seek on the PK_gpNadob index finds the gpNadob row whose key equals
                        // riesena and copies its nadob text. For example, riesena values 2, 2, 3
                        // give a lookup for 2, then "detto", then a lookup for 3. When nothing is
                        // found, ns_nadob stays unchanged.
                        bool found = rdrNadob.Seek(DbSeekOptions.FirstEqual, new object[] { rsNs[oRiesena] });
                        if (found && rdrNadob.Read())
                        {
                            rsNs.SetValue(oNadob, rdrNadob["nadob"]);
                        }
                    }
                    // riesenaOld follows every row, including those with riesena 0, so "detto"
                    // means the same value as the row just before.
                    riesenaOld = riesena;
                    rsNs.Update();
                }
                rsNs.Close();
            }
            else
            {
                MessageBox.Show("Žiadne parcely C-Kn nového stavu, C-Kn stav sa nedá zostaviť. ", konst.MesTit, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Chooses the loader for group PsKn. Without vecneBrem it runs loadPsZbyt2 and then
        /// loadPsZostav with the same group number. With vecneBrem it runs loadPsVbBezDiel when
        /// there are no parts and loadPsVbDiel otherwise. The vecneBrem loaders ignore nDielov and
        /// PsKn.
        /// </summary>
        private void loadPS(string tabVvName, int nDielov, int PsKn)
        {
            if (!GeoTab.vecneBrem)
            {
                loadPsZbyt2(tabVvName, nDielov, PsKn);
                loadPsZostav(tabVvName, nDielov, PsKn);
                return;
            }
            if (nDielov <= 0)
            {
                loadPsVbBezDiel(tabVvName);
                return;
            }
            loadPsVbDiel(tabVvName);
        }

        /// <summary>
        /// Writes the rows of the group that follows PsKn, from the parts joined with their
        /// new-state and old-state parcels. For the first row of each new-state parcel it computes
        /// rozdiel and ns_nadob, and it blanks the repeated columns on the rows after. Nothing is
        /// done when there are no parts.
        /// </summary>
        private void loadPsZostav(string tabVvName, int nDielov, int PsKn)
        {
            if (nDielov > 0)
            {
                // The group number moves up by one, so group 1 becomes 2 and group 4 becomes 5,
                // matching the pairs LoadVVrep prints together.
                PsKn++;
                string cmdStr = "";
                // Group 5 takes parts whose old parcel has origin 1, the same parts setTypGP
                // counts as knDiely in that branch.
                if (PsKn == 5)
                {
                    cmdStr = "SELECT Zm.cdi AS zm_cdi,Zm.ds_cpa AS zm_dscpa,Zm.ns_cpa AS zm_nscpa,Zm.vym AS zm_vym, Zm.ds_cpan AS zm_dscpan, Zm.ns_cpan AS zm_nscpan, NsKn.cpa As ns_cpa,NsKn.vym As ns_vym,NsKn.drp As ns_drp,NsKn.pkk As ns_pkk ,NsKn.poznamka As ns_pozn, NsKn.cpan As ns_cpan,NsKn.ds_cpan As ns_dscpan,NsKn.riesena AS ns_riesena, " + PsKn + " AS skupina,STAVBA.drs As ns_stav, Ds.cpan As ds_cpan FROM DIEL Zm INNER JOIN PARCELA_NS NsKn ON NsKn.cpan=Zm.ns_cpan INNER JOIN PARCELA_DS Ds ON Zm.ds_cpan=Ds.cpan LEFT OUTER JOIN STAVBA ON STAVBA.PARCELA_NS_Id = NsKn.PARCELA_NS_Id WHERE Ds.drn = 1 ORDER BY zm_nscpan,zm_cdi";
                }
                else
                {
                    // Group 2 takes parts whose new parcel has drn 1 and whose old parcel has a
                    // sheet number, plus every part whose old parcel has origin above 1. The value
                    // 2 is written literally, which equals PsKn here.
                    cmdStr = "SELECT Zm.cdi AS zm_cdi,Zm.ds_cpa AS zm_dscpa,Zm.ns_cpa AS zm_nscpa,Zm.vym AS zm_vym, Zm.ds_cpan AS zm_dscpan, Zm.ns_cpan AS zm_nscpan, NsKn.cpa As ns_cpa,NsKn.vym As ns_vym,NsKn.drp As ns_drp,NsKn.pkk As ns_pkk ,NsKn.poznamka As ns_pozn, NsKn.cpan As ns_cpan,NsKn.ds_cpan As ns_dscpan,NsKn.riesena As ns_riesena, 2 AS skupina,STAVBA.drs As ns_stav, Ds.cpan As ds_cpan FROM DIEL Zm INNER JOIN PARCELA_NS NsKn ON NsKn.cpan=Zm.ns_cpan INNER JOIN PARCELA_DS Ds ON Zm.ds_cpan=Ds.cpan LEFT OUTER JOIN STAVBA ON STAVBA.PARCELA_NS_Id = NsKn.PARCELA_NS_Id WHERE ((NsKn.drn=1 And Ds.clv IS NOT NULL AND Ds.clv != '' AND Ds.clv !='0') OR Ds.drn > 1) ORDER BY zm_nscpan,zm_cdi";
                }

                SqlCeCommand cmd = new SqlCeCommand(cmdStr, conn);
                SqlCeResultSet rs = cmd.ExecuteResultSet(ResultSetOptions.Scrollable);
                if (rs.HasRows)
                {
                    // The joined rows are handed to datFil with VVtab1 as the target table.
                    datFil.FillSqlCeFromResultSet(Settings.Default.GPdataConStr, rs, tabVvName);
                    rs.Close();
                }

                // The sum is limited to this group, so it adds only the part areas just copied for
                // one new-state parcel.
                string sumStr = "SELECT SUM([zm_vym]) AS sumvym FROM " + tabVvName + " WHERE zm_nscpan = @zm_nscpan And skupina=" + PsKn;
                SqlCeCommand cmdSum = new SqlCeCommand(sumStr, conn);
                SqlCeParameterCollection parSum = cmdSum.Parameters;
                parSum.Add("zm_nscpan", SqlDbType.NVarChar, 12);

                // Ordering by zm_nscpan then zm_cdi puts all parts of one new-state parcel
                // together, which the comparison with nscpanOld relies on.
                cmdStr = "SELECT zm_cdi, zm_nscpan, ns_cpa,ns_vym,ns_drp,ns_pkk ,ns_pozn, ns_cpan,ns_riesena, ns_stav, rozdiel, ns_nadob FROM " + tabVvName + " WHERE skupina=" + PsKn + " ORDER BY zm_nscpan, zm_cdi";
                cmd = new SqlCeCommand(cmdStr, conn);
                rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);

                if (rs.HasRows)
                {
                    SqlCeCommand cmdNadob = conn.CreateCommand();
                    cmdNadob.CommandText = "gpNadob";
                    cmdNadob.CommandType = CommandType.TableDirect;
                    cmdNadob.IndexName = "PK_gpNadob";
                    SqlCeDataReader rdrNadob = cmdNadob.ExecuteReader();

                    int riesenaOld = 0;
                    int riesena = 0;
                    int fldCount = rs.FieldCount;
                    int oZmNscpan = rs.GetOrdinal("zm_nscpan");
                    int oNsCpan = rs.GetOrdinal("ns_cpan");
                    int oRozdiel = rs.GetOrdinal("rozdiel");
                    int oNsVym = rs.GetOrdinal("ns_vym");
                    int oNsRiesena = rs.GetOrdinal("ns_riesena");
                    int oNsNadob = rs.GetOrdinal("ns_nadob");

                    string nscpanOld = "";
                    string nsCpan = "";
                    string zmNscpan = "";
                    int sumVym = 0;
                    int nsVym = 0;

                    while (rs.Read())
                    {
                        nsCpan = rs[oNsCpan].ToString();
                        zmNscpan = rs[oZmNscpan].ToString();
                        if (nsCpan != string.Empty)
                        {
                            // A repeat of the previous new-state parcel has every column from
                            // index 2 on reset to its default. Only zm_cdi and zm_nscpan remain,
                            // so the parcel's data is printed once.
                            if (zmNscpan == nscpanOld)
                            {
                                for (int i = 2; i < fldCount; i++)
                                {
                                    rs.SetDefault(i);
                                }
                                rs.Update();
                            }
                            else
                            {
                                // The casts expect riesena and ns_vym to be non-null integers.
                                riesena = (int)rs[oNsRiesena];
                                parSum[0].Value = nsCpan;
                                sumVym = (int)cmdSum.ExecuteScalar();
                                nsVym = (int)rs[oNsVym];
                                // rozdiel is the new parcel's area minus its parts. For example,
                                // ns_vym 500 with parts 120 and 300 gives 80.
                                rs.SetInt32(oRozdiel, nsVym - sumVym);

                                // 0 gives "doterajší", the same riesena as the previous parcel
                                // gives "detto", and any other value is looked up in gpNadob as in
                                // loadKN.
                                if (riesena == 0)
                                {
                                    rs.SetString(oNsNadob, "doterajší");
                                }
                                else if (riesena == riesenaOld)
                                {
                                    rs.SetString(oNsNadob, "detto");
                                }
                                else
                                {
                                    bool found = rdrNadob.Seek(DbSeekOptions.FirstEqual, new object[] { rs[oNsRiesena] });
                                    if (found && rdrNadob.Read())
                                    {
                                        rs.SetValue(oNsNadob, rdrNadob["nadob"]);
                                    }
                                }
                                rs.Update();
                                nscpanOld = zmNscpan;
                                riesenaOld = riesena;
                            }
                        }
                    }
                }
                rs.Close();
            }
        }

        /// <summary>
        /// Writes group PsKn (1, or 4 from LoadVVtable) from old-state parcels and their parts.
        /// There is one record per part. The first record of a parcel carries the old-state
        /// columns, rozdiel and the first matching new-state parcel. For parcels of origin 1, the
        /// other matching new-state parcels are placed on the parcel's later part rows, or written
        /// as extra records after its last part.
        /// </summary>
        private void loadPsZbyt2(string tabVvName, int nDielov, int PsKn)
        {
            SqlCeCommand cmdVv = conn.CreateCommand();
            cmdVv.IndexName = "ds_cpan";
            // rsVv is used only to create and insert records, so the rows it selects do not matter
            // for what is written.
            cmdVv.CommandText = "SELECT * FROM " + tabVvName + " where skupina=1 ORDER BY ds_cpan, zm_cdi";
            SqlCeResultSet rsVv = cmdVv.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);

            SqlCeCommand cmdDs = conn.CreateCommand();
            // Group 4 takes only origin-1 parcels. Their cpa always goes to cpaC, and the two note
            // columns are empty strings.
            if (PsKn == 4)
            {
                cmdDs.CommandText = "SELECT CASE Ds.clv WHEN '0' THEN NULL ELSE Ds.clv END AS clv,CASE Ds.pkv WHEN '0' THEN NULL ELSE Ds.pkv END AS pkv, NULL AS cpaPk, NULL AS cpaE ,Ds.cpa AS cpaC, Ds.vym AS ds_vym, Ds.drp AS ds_drp, Ds.poznamka AS ds_pozn, Ds.cpan AS ds_cpan, Zm.cdi AS zm_cdi,Zm.ds_cpa AS zm_dscpa,Zm.ns_cpa AS zm_nscpa,Zm.vym AS zm_vym, Zm.ds_cpan AS zm_dscpan, Zm.ns_cpan AS zm_nscpan, Zm.ds_drn AS zm_dsdrn, " + PsKn + " AS skupina,0 As order_del, '' AS poz_nad_p, '' AS poz_nad_lv FROM PARCELA_DS Ds LEFT OUTER JOIN DIEL Zm ON Ds.cpan = Zm.ds_cpan WHERE Ds.drn = 1 ORDER BY Zm.ds_cpan,order_del,Zm.cdi";
            }
            else
            {
                // The other groups take parcels with a sheet number or an origin above 1. cpa goes
                // into cpaPk, cpaE or cpaC according to origin 5, 2 or 1, and the two notes come
                // from VVextras. A stored "0" in clv or pkv becomes NULL in both queries.
                cmdDs.CommandText = "SELECT CASE Ds.clv WHEN '0' THEN NULL ELSE Ds.clv END AS clv,CASE Ds.pkv WHEN '0' THEN NULL ELSE Ds.pkv END AS pkv, CASE Ds.drn WHEN 5 THEN Ds.cpa ELSE NULL END AS cpaPk, CASE Ds.drn WHEN 2 THEN Ds.cpa ELSE NULL END AS cpaE, CASE Ds.drn WHEN 1 THEN Ds.cpa ELSE NULL END AS cpaC, Ds.vym AS ds_vym, Ds.drp AS ds_drp, Ds.poznamka AS ds_pozn, Ds.cpan AS ds_cpan, Zm.cdi AS zm_cdi,Zm.ds_cpa AS zm_dscpa,Zm.ns_cpa AS zm_nscpa,Zm.vym AS zm_vym, Zm.ds_cpan AS zm_dscpan, Zm.ns_cpan AS zm_nscpan, Zm.ds_drn AS zm_dsdrn,1 AS skupina,0 As order_del, Ex.poz_nad_p, Ex.poz_nad_lv FROM PARCELA_DS Ds LEFT OUTER JOIN DIEL Zm ON Ds.cpan = Zm.ds_cpan LEFT OUTER JOIN VVextras Ex ON Ds.cpan = Ex.cpanEx WHERE Ds.clv IS NOT NULL AND Ds.clv != '' AND Ds.clv !='0' OR Ds.drn > 1 ORDER BY Zm.ds_cpan,order_del,Zm.cdi";
            }
            SqlCeResultSet rsDs = cmdDs.ExecuteResultSet(ResultSetOptions.Scrollable);

            if (rsDs.HasRows)
            {
                SqlCeCommand cmdDiel = conn.CreateCommand();
                cmdDiel.CommandText = "DIEL";
                cmdDiel.CommandType = CommandType.TableDirect;
                cmdDiel.IndexName = "I_nscpan";
                object[] dielKey = new object[1];
                // dielKey stays bound to the range. Its first element is changed before each
                // ExecuteScalar on cmdDiel, and a null result is read as meaning that no DIEL row
                // has that new-state key, so the parcel has no parts.
                cmdDiel.SetRange(DbRangeOptions.Match, dielKey, null);

                SqlCeCommand cmdNs = conn.CreateCommand();
                // New-state parcels belonging to an old parcel are those whose ds_cpan, or whose
                // own cpan, equals the old parcel's key.
                cmdNs.CommandText = "Select * From PARCELA_NS Where ds_cpan = @dscpan Or cpan = @dscpan";
                SqlCeParameterCollection parNs = cmdNs.Parameters;
                parNs.Add("dscpan", SqlDbType.NVarChar, 12);
                SqlCeDataReader rdrNs;

                // Total part area of one old parcel, used for the remainder in rozdiel.
                string sumStr = "SELECT SUM([vym]) AS sumvym FROM DIEL WHERE ds_cpan = @zm_dscpan";
                SqlCeCommand cmdSum = new SqlCeCommand(sumStr, conn);
                SqlCeParameterCollection parSum = cmdSum.Parameters;
                parSum.Add("zm_dscpan", SqlDbType.NVarChar, 12);

                // Building code of a new-state parcel. When there are several rows, the last one
                // read wins, and drs stays null when there is none.
                string stavStr = "SELECT drs FROM STAVBA WHERE PARCELA_NS_ID = @parNsId";
                SqlCeCommand cmdStav = new SqlCeCommand(stavStr, conn);
                SqlCeParameterCollection parStav = cmdStav.Parameters;
                parStav.Add("parNsId", SqlDbType.Int);
                SqlCeDataReader rdrStav;

                string dscpanOld = "";
                string dsCpan = "";
                string zmDscpan = "";
                string dsCpa = "";
                byte dsDrn = 0;
                int sumDiel = 0;
                int nsVym = 0;
                int lastNs = 0;
                string drs = "";
                int dsVym = 0;
                int nsCount = 0;
                int nsIndex = 0;
                DataTable dtNs = new DataTable("dtNs");
                bool firstRow = false;

                int dZmDscpan = rsDs.GetOrdinal("zm_dscpan");
                int dDsCpan = rsDs.GetOrdinal("ds_cpan");
                int vRozdiel = rsVv.GetOrdinal("rozdiel");
                int dZmDsdrn = rsDs.GetOrdinal("zm_dsdrn");
                int dDsVym = rsDs.GetOrdinal("ds_vym");
                int dPozNadP = rsDs.GetOrdinal("poz_nad_p");
                int dPozNadLv = rsDs.GetOrdinal("poz_nad_lv");
                int dClv = rsDs.GetOrdinal("clv");
                int dPkv = rsDs.GetOrdinal("pkv");
                int vNsCpan = rsVv.GetOrdinal("ns_cpan");
                int vNsCpa = rsVv.GetOrdinal("ns_cpa");
                int vNsVym = rsVv.GetOrdinal("ns_vym");
                int vNsDrp = rsVv.GetOrdinal("ns_drp");
                int vNsPkk = rsVv.GetOrdinal("ns_pkk");
                int vNsStav = rsVv.GetOrdinal("ns_stav");
                int vNsRiesena = rsVv.GetOrdinal("ns_riesena");
                int vNsPozn = rsVv.GetOrdinal("ns_pozn");
                int vSkupina = rsVv.GetOrdinal("skupina");
                int vOrderDel = rsVv.GetOrdinal("order_del");
                int vNsNadob = rsVv.GetOrdinal("ns_nadob");
                int vDrnClv = rsVv.GetOrdinal("drn_clv");

                while (rsDs.Read())
                {
                    dsCpan = rsDs[dDsCpan].ToString();
                    zmDscpan = rsDs[dZmDscpan].ToString();
                    // Splits the key into number and origin. dsDrn is overwritten from zm_dsdrn on
                    // each parcel's first row.
                    StrParcStr(dsCpan, out dsCpa, out dsDrn);

                    // An old parcel with no parts comes from the LEFT JOIN with an empty zm_dscpan
                    // and produces no record.
                    if (zmDscpan != string.Empty)
                    {
                        SqlCeUpdatableRecord rec = rsVv.CreateRecord();

                        // The sort key is the part's origin followed by clv, or else pkv, padded
                        // to 15 digits, or else 15 nines. For example, origin 2 with no clv and
                        // pkv "17" gives "2000000000000017".
                        if (rsDs[dClv] != DBNull.Value)
                        {
                            rec.SetString(vDrnClv, rsDs[dZmDsdrn].ToString() + rsDs[dClv].ToString().PadLeft(15, '0'));
                        }
                        else if (rsDs[dPkv] != DBNull.Value)
                        {
                            rec.SetString(vDrnClv, rsDs[dZmDsdrn].ToString() + rsDs[dPkv].ToString().PadLeft(15, '0'));
                        }
                        else
                        {
                            rec.SetString(vDrnClv, rsDs[dZmDsdrn].ToString() + "999999999999999");
                        }

                        // Another part of the same old parcel: the record's first nine columns
                        // stay at their defaults, so the old-state data is printed only on the
                        // first part row.
                        if (zmDscpan == dscpanOld)
                        {
                            for (int i = 0; i < 9; i++)
                            {
                                rec.SetDefault(i);
                            }
                            firstRow = false;
                        }
                        else
                        {
                            // First part of a new old parcel: the counters for distributing
                            // new-state parcels start again from zero.
                            nsIndex = 0;
                            nsCount = 0;
                            // Values are copied by position. Result columns 0 to 6 go to record
                            // columns 0 to 6, 7 goes to 8, 8 goes to 9, and poz_nad_p goes to 30.
                            // This depends on the column order of VVtab1.
                            for (int i = 0; i < 7; i++)
                            {
                                rec.SetValue(i, rsDs[i]);
                            }
                            rec.SetValue(8, rsDs[7]);
                            rec.SetValue(9, rsDs[8]);
                            rec.SetValue(30, rsDs[dPozNadP]);

                            // The note from VVextras goes into the sheet column for E parcels and
                            // into the PK sheet column for origin 5.
                            if (rsDs[dPozNadLv] != DBNull.Value && dsDrn > 1)
                            {
                                string pozNadLv = rsDs[dPozNadLv].ToString();
                                int colLv = 0;
                                if (dsDrn == 5)
                                {
                                    colLv = 1;
                                }
                                rec.SetString(colLv, pozNadLv);
                            }

                            // sumDiel is the total area of this old parcel's parts, and a null
                            // area counts as 0.
                            parSum[0].Value = dsCpan;
                            sumDiel = (int)cmdSum.ExecuteScalar();
                            dsVym = rsDs[dDsVym] == DBNull.Value ? 0 : (int)rsDs[dDsVym];
                            dsDrn = (byte)rsDs[dZmDsdrn];

                            // For origin 1, all new-state parcels of this old parcel are loaded
                            // into dtNs, and the first one goes on this row.
                            if (dsDrn == 1)
                            {
                                parNs[0].Value = zmDscpan;
                                rdrNs = cmdNs.ExecuteReader();
                                dtNs = new DataTable("dtNs");
                                dtNs.Load(rdrNs);
                                nsCount = dtNs.Rows.Count;

                                // rozdiel below uses the first new-state parcel's area only when
                                // that parcel has no parts; otherwise nsVym is 0.
                                if (nsCount > 0)
                                {
                                    nsIndex = 0;
                                    dielKey[0] = dtNs.Rows[0]["cpan"];
                                    if (cmdDiel.ExecuteScalar() == null)
                                    {
                                        // With one new-state parcel its own area is used. With
                                        // several, their areas are summed (dtNs.Compute), so the
                                        // remainder is compared with all of them together.
                                        if (nsCount == 1)
                                        {
                                            try
                                            {
                                                nsVym = (int)dtNs.Rows[nsIndex]["vym"];
                                            }
                                            catch
                                            {
                                                nsVym = 0;
                                            }
                                        }
                                        else
                                        {
                                            // Convert.ToInt32 turns a DBNull sum into 0, which
                                            // happens when every vym is null.
                                            nsVym = System.Convert.ToInt32(dtNs.Compute("Sum(vym)", null));
                                        }

                                        // The building code is looked up for the first new-state
                                        // parcel only.
                                        drs = null;
                                        parStav[0].Value = dtNs.Rows[nsIndex]["PARCELA_NS_ID"];
                                        rdrStav = cmdStav.ExecuteReader();
                                        while (rdrStav.Read())
                                        {
                                            drs = rdrStav[0].ToString();
                                        }
                                        rdrStav.Close();

                                        rec.SetValue(vNsCpa, dtNs.Rows[nsIndex]["cpa"]);
                                        rec.SetValue(vNsCpan, dtNs.Rows[nsIndex]["cpan"]);
                                        rec.SetValue(vNsVym, dtNs.Rows[nsIndex]["vym"]);
                                        rec.SetValue(vNsDrp, dtNs.Rows[nsIndex]["drp"]);
                                        rec.SetValue(vNsPkk, dtNs.Rows[nsIndex]["pkk"]);
                                        rec.SetValue(vNsStav, drs);
                                        rec.SetValue(vNsRiesena, dtNs.Rows[nsIndex]["riesena"]);
                                        rec.SetValue(vNsPozn, dtNs.Rows[nsIndex]["poznamka"]);
                                        try
                                        {
                                            rec.SetString(vNsNadob, (int)dtNs.Rows[nsIndex]["vym"] == 0 ? "" : "doterajší");
                                        }
                                        catch
                                        {
                                            rec.SetString(vNsNadob, "");
                                        }
                                    }
                                    else
                                    {
                                        nsVym = 0;
                                    }
                                }
                                else
                                {
                                    // Without any new-state parcel, the new-state side shows the
                                    // old parcel's own number and key with area 0.
                                    nsVym = 0;
                                    rec.SetValue(vNsCpa, rsDs["cpaC"]);
                                    rec.SetValue(vNsCpan, dsCpan);
                                    rec.SetValue(14, dsCpan);
                                    rec.SetInt32(vNsVym, 0);
                                }
                                // rozdiel compares the new-state area with the part of the old
                                // parcel not covered by parts. For example, area 1000 with parts
                                // of 300 leaves 700, and a new parcel of 690 gives -10.
                                rec.SetInt32(vRozdiel, nsVym - (dsVym - sumDiel));
                                nsIndex++;
                            }
                            else
                            {
                                // For origins other than 1 only the first matching new-state row
                                // is used, and its area 0 gives an empty ns_nadob instead of
                                // "doterajší".
                                parNs[0].Value = zmDscpan;
                                rdrNs = cmdNs.ExecuteReader();
                                if (rdrNs.Read())
                                {
                                    nsVym = rdrNs["vym"] == DBNull.Value ? 0 : (int)rdrNs["vym"];
                                    rec.SetValue(vNsCpa, rdrNs["cpa"]);
                                    rec.SetValue(vNsCpan, rdrNs["cpan"]);
                                    rec.SetValue(vNsVym, rdrNs["vym"]);
                                    rec.SetValue(vNsDrp, rdrNs["drp"]);
                                    rec.SetValue(vNsRiesena, rdrNs["riesena"]);
                                    rec.SetValue(vNsPozn, rdrNs["poznamka"]);
                                    rec.SetValue(14, rdrNs["cpan"]);
                                    rec.SetString(vNsNadob, (int)rdrNs["vym"] == 0 ? "" : "doterajší");
                                }
                                else
                                {
                                    // When no new-state parcel matches, the number parsed from the
                                    // key by StrParcStr is shown with area 0.
                                    nsVym = 0;
                                    rec.SetValue(vNsCpa, dsCpa);
                                    rec.SetValue(vNsCpan, dsCpan);
                                    rec.SetValue(dZmDscpan + 1, dsCpan);
                                    rec.SetInt32(vNsVym, 0);
                                }
                                rdrNs.Close();
                                rec.SetInt32(vRozdiel, nsVym - (dsVym - sumDiel));
                            }
                            // firstRow tells the distribution step below that this row already
                            // holds the first new-state parcel.
                            firstRow = true;
                        }

                        // On every part row, record columns 10 to 15 receive the part columns
                        // zm_cdi to zm_nscpan from result positions 9 to 14, and column 28
                        // receives the part's origin.
                        for (int i = 10; i < 16; i++)
                        {
                            rec.SetValue(i, rsDs[i - 1]);
                        }
                        rec.SetValue(28, rsDs[dZmDsdrn]);

                        // For origin 1, the remaining new-state parcels of the old parcel are
                        // placed one per part row. For example, 3 parts and 2 new-state parcels
                        // without parts give the first parcel on part 1, the second on part 2, and
                        // nothing on part 3.
                        if (dsDrn == 1)
                        {
                            bool lastRead = false;
                            lastNs = 0;
                            // Only parcels that have no parts of their own are placed this way.
                            if (nsIndex < nsCount)
                            {
                                dielKey[0] = dtNs.Rows[nsIndex]["cpan"];
                                if (cmdDiel.ExecuteScalar() == null)
                                {
                                    // Reads one row ahead to find out whether this part is the old
                                    // parcel's last one, then steps back. ReadPrevious works
                                    // because rsDs was opened Scrollable.
                                    if (rsDs.Read())
                                    {
                                        if (rsDs[dZmDscpan].ToString() != zmDscpan)
                                        {
                                            lastNs = 1;
                                        }
                                        rsDs.ReadPrevious();
                                    }
                                    else
                                    {
                                        // At the end of the result set, lastNs is set only when
                                        // this row is also the first of its parcel. ReadLast
                                        // returns the cursor to the current, final row, and
                                        // lastRead makes the loop below place one parcel on this
                                        // row and then write the rest.
                                        if (firstRow)
                                        {
                                            lastNs = 1;
                                        }
                                        rsDs.ReadLast();
                                        lastRead = true;
                                    }

                                    // The loop runs at most twice: once to put a parcel on this
                                    // row, and a second time only at the end of data to write the
                                    // remaining parcels.
                                    while (true)
                                    {
                                        // On the last part, every new-state parcel not yet placed
                                        // gets a record of its own. For example, 2 parts and 3
                                        // parcels put parcel 1 on part 1, while parcels 2 and 3
                                        // become extra records and part 2 carries none.
                                        if (lastNs == 1)
                                        {
                                            object drnClvValue = rec != null ? rec[vDrnClv] : rsDs[dZmDsdrn].ToString() + "999999999999999";
                                            for (int j = nsIndex; j < nsCount; j++)
                                            {
                                                drs = null;
                                                parStav[0].Value = dtNs.Rows[j]["PARCELA_NS_ID"];
                                                rdrStav = cmdStav.ExecuteReader();
                                                while (rdrStav.Read())
                                                {
                                                    drs = rdrStav[0].ToString();
                                                }
                                                rdrStav.Close();

                                                SqlCeUpdatableRecord recNs = rsVv.CreateRecord();
                                                recNs.SetInt32(vSkupina, PsKn);
                                                recNs.SetValue(vNsCpa, dtNs.Rows[j]["cpa"]);
                                                recNs.SetValue(vNsCpan, dtNs.Rows[j]["cpan"]);
                                                recNs.SetValue(vNsVym, dtNs.Rows[j]["vym"]);
                                                recNs.SetValue(vNsDrp, dtNs.Rows[j]["drp"]);
                                                recNs.SetValue(vNsPkk, dtNs.Rows[j]["pkk"]);
                                                recNs.SetValue(vNsStav, drs);
                                                recNs.SetValue(vNsRiesena, dtNs.Rows[j]["riesena"]);
                                                recNs.SetValue(vNsPozn, dtNs.Rows[j]["poznamka"]);
                                                recNs.SetValue(14, rsDs[dZmDscpan]);
                                                // order_del holds the parcel's position in dtNs. The
                                                // print query returns this column with each row.
                                                recNs.SetValue(vOrderDel, j);
                                                recNs.SetString(vNsNadob, (int)dtNs.Rows[j]["vym"] == 0 ? "" : "doterajší");
                                                recNs.SetValue(vDrnClv, drnClvValue);
                                                rsVv.Insert(recNs);
                                            }
                                            // The counters are cleared, so later parts of the same
                                            // parcel place nothing more.
                                            nsIndex = 0;
                                            nsCount = 0;
                                            break;
                                        }

                                        // The first row already received a parcel when the
                                        // old-state columns were set, so it takes no second one.
                                        if (firstRow)
                                        {
                                            break;
                                        }

                                        // A later part row that is not the last receives the next
                                        // new-state parcel and its building code.
                                        drs = null;
                                        parStav[0].Value = dtNs.Rows[nsIndex]["PARCELA_NS_ID"];
                                        rdrStav = cmdStav.ExecuteReader();
                                        while (rdrStav.Read())
                                        {
                                            drs = rdrStav[0].ToString();
                                        }
                                        rdrStav.Close();

                                        rec.SetValue(vNsCpa, dtNs.Rows[nsIndex]["cpa"]);
                                        rec.SetValue(vNsCpan, dtNs.Rows[nsIndex]["cpan"]);
                                        rec.SetValue(vNsVym, dtNs.Rows[nsIndex]["vym"]);
                                        rec.SetValue(vNsDrp, dtNs.Rows[nsIndex]["drp"]);
                                        rec.SetValue(vNsPkk, dtNs.Rows[nsIndex]["pkk"]);
                                        rec.SetValue(vNsStav, drs);
                                        rec.SetValue(vNsRiesena, dtNs.Rows[nsIndex]["riesena"]);
                                        rec.SetValue(vNsPozn, dtNs.Rows[nsIndex]["poznamka"]);
                                        rec.SetString(vNsNadob, (int)dtNs.Rows[nsIndex]["vym"] == 0 ? "" : "doterajší");
                                        nsIndex++;

                                        // Unless the data has ended, one parcel per row is enough.
                                        // At the end of the data, lastNs is set and the loop
                                        // writes what is left.
                                        if (!lastRead)
                                        {
                                            break;
                                        }
                                        lastNs = 1;
                                    }
                                }
                            }
                        }

                        // The part record itself is inserted after any extra records created
                        // above.
                        rec.SetInt32(vSkupina, PsKn);
                        rsVv.Insert(rec);
                    }
                    // dscpanOld also follows rows skipped for an empty zm_dscpan, which makes the
                    // next row count as a new parcel.
                    dscpanOld = zmDscpan;
                }
            }
        }

        /// <summary>
        /// Used when vecneBrem is set and there are no parts. Each old parcel with a sheet number,
        /// or with an origin above 1, is written to group 1 together with the new-state parcel of
        /// the same key, if there is one.
        /// </summary>
        private void loadPsVbBezDiel(string tabVVName)
        {
            SqlCeCommand cmd = conn.CreateCommand();
            // The LEFT JOIN keeps old parcels that have no new-state parcel of the same key, with
            // an empty new-state side.
            cmd.CommandText = "SELECT CASE Ds.clv WHEN '0' THEN NULL ELSE Ds.clv END AS clv,CASE Ds.pkv WHEN '0' THEN NULL ELSE Ds.pkv END AS pkv, CASE Ds.drn WHEN 5 THEN Ds.cpa ELSE NULL END AS cpaPk, CASE Ds.drn WHEN 2 THEN Ds.cpa ELSE NULL END AS cpaE, CASE Ds.drn WHEN 1 THEN Ds.cpa ELSE NULL END AS cpaC, Ds.cpan AS ds_cpan,Ds.vym AS ds_vym, Ds.drp AS ds_drp, Ds.poznamka AS ds_pozn, Ns.cpa As ns_cpa, Ns.cpan AS ns_cpan,Ns.vym AS ns_vym, Ns.drp AS ns_drp,Ns.pkk AS ns_pkk, Ns.poznamka AS ns_pozn, Ds.cpan AS ns_dscpan,1 AS skupina FROM PARCELA_DS Ds LEFT OUTER JOIN PARCELA_NS Ns ON Ds.cpan = Ns.cpan WHERE Ds.clv IS NOT NULL AND Ds.clv != '' AND Ds.clv !='0' OR Ds.drn > 1 ORDER BY Ds.cpan";
            SqlCeResultSet rs = cmd.ExecuteResultSet(ResultSetOptions.Scrollable);
            if (rs.HasRows)
            {
                datFil.FillSqlCeFromResultSet(Settings.Default.GPdataConStr, rs, tabVVName);
                rs.Close();
            }

            // The update has no skupina filter, so every VVtab1 row with a new-state key gets
            // "doterajší".
            cmd.CommandText = "Update " + tabVVName + " Set [ns_nadob] = 'doterajší' Where [ns_cpan] IS NOT NULL AND [ns_cpan] != ''";
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Used when vecneBrem is set and parts exist. It copies old parcels with their parts and
        /// the new-state parcel of the same key into group 1. It then keeps the parcel columns only
        /// on the first part row of each old parcel.
        /// </summary>
        private void loadPsVbDiel(string tabVVName)
        {
            // The INNER JOIN leaves out old parcels without a new-state parcel of the same key.
            // ns_vym and ns_drp are taken from the old parcel.
            string cmdStr = "SELECT CASE Ds.clv WHEN '0' THEN NULL ELSE Ds.clv END AS clv,CASE Ds.pkv WHEN '0' THEN NULL ELSE Ds.pkv END AS pkv, CASE Ds.drn WHEN 5 THEN Ds.cpa ELSE NULL END AS cpaPk, CASE Ds.drn WHEN 2 THEN Ds.cpa ELSE NULL END AS cpaE, CASE Ds.drn WHEN 1 THEN Ds.cpa ELSE NULL END AS cpaC, Ds.cpan AS ds_cpan,Ds.vym AS ds_vym, Ds.drp AS ds_drp, Ds.poznamka AS ds_pozn, Zm.cdi AS zm_cdi,Zm.ds_cpa AS zm_dscpa,Zm.ns_cpa AS zm_nscpa,Zm.vym AS zm_vym, Zm.ds_cpan AS zm_dscpan, Zm.ns_cpan AS zm_nscpan, Zm.ds_drn AS zm_dsdrn,1 AS skupina,0 As order_del, Ns.cpan As ns_cpan,Ns.cpa As ns_cpa,Ds.vym As ns_vym,Ds.drp As ns_drp, Ns.pkk As ns_pkk,Ns.poznamka As ns_pozn FROM PARCELA_DS Ds LEFT OUTER JOIN DIEL Zm ON Ds.cpan = Zm.ds_cpan Inner Join PARCELA_NS Ns On Ds.cpan = Ns.cpan WHERE Ds.clv IS NOT NULL AND Ds.clv != '' AND Ds.clv !='0' OR Ds.drn > 1 ORDER BY Zm.ds_cpan,Zm.cdi";
            SqlCeCommand cmd = new SqlCeCommand(cmdStr, conn);
            SqlCeResultSet rs = cmd.ExecuteResultSet(ResultSetOptions.Scrollable);
            if (rs.HasRows)
            {
                datFil.FillSqlCeFromResultSet(Settings.Default.GPdataConStr, rs, tabVVName);
                rs.Close();
            }

            // The order of names matters: the first resetCount columns are the ones blanked on
            // repeat rows.
            string fields = "clv,pkv,cpaPk,cpaE,cpaC,ds_vym,ds_drp,ds_pkk,ds_pozn,ds_cpan,ns_cpa,ns_vym,ns_drp,ns_pkk,ns_pozn,ns_nadob,ns_riesena,ns_stav,ns_dscpan,zm_dscpan,zm_cdi";
            // The first 19 names run from clv to ns_dscpan, so only zm_dscpan and zm_cdi keep
            // their values on repeat rows.
            int resetCount = 19;

            cmd.CommandText = "SELECT " + fields + " FROM " + tabVVName + " where skupina=1 ORDER BY ds_cpan, zm_cdi";
            rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);

            if (rs.HasRows)
            {
                string dscpanOld = "";
                int oZmDscpan = rs.GetOrdinal("zm_dscpan");
                int oNsNadob = rs.GetOrdinal("ns_nadob");

                while (rs.Read())
                {
                    string zmDscpan = rs[oZmDscpan].ToString();
                    if (zmDscpan != string.Empty)
                    {
                        // Rows are in ds_cpan, zm_cdi order, so a repeated zm_dscpan is another
                        // part of the same old parcel.
                        if (zmDscpan == dscpanOld)
                        {
                            for (int i = 0; i < resetCount; i++)
                            {
                                rs.SetDefault(i);
                            }
                        }
                        else
                        {
                            // Only the first part row of each old parcel gets the nadob text. Rows
                            // with an empty zm_dscpan are left untouched.
                            rs.SetString(oNsNadob, "doterajší");
                        }
                        rs.Update();
                    }
                    dscpanOld = zmDscpan;
                }
            }
        }

        /// <summary>
        /// Mode 1 works on the GP codebooks and mode 2 on the KN codebooks. The file named by
        /// codNetF is copied over the target path in conStrNet. The listed tables are then read
        /// from the working SQL CE database and written into that copy through DataSet2Sqlite, and
        /// finally the image folder is copied out. If the codNetF file is missing, only an error
        /// message is shown.
        /// </summary>
        public void CreateDataSet(short what)
        {
            bool err = true;

            string[] cTables = null;
            string conStrPrac = "";
            string conStrNet = "";
            string codNetF = "";

            switch (what)
            {
                case 1:
                    cTables = clsCnst2.gpCiselniky;
                    conStrPrac = Properties.Settings.Default.GPdataConStr;
                    conStrNet = Properties.Settings.Default.CisGpDbNet + @"\CisGP.db3";
                    codNetF = Properties.Settings.Default.CisGpDb;
                    break;

                case 2:
                    cTables = clsCnst2.knCiselniky;
                    conStrPrac = Properties.Settings.Default.CodebookConnectionString;
                    conStrNet = Properties.Settings.Default.CisKnDbNet + @"\CisKN.db3";
                    codNetF = Properties.Settings.Default.CisKnDb;
                    break;
            }

            // Copying first gives the target a fresh base file. The data written next goes into
            // that copy.
            if (System.IO.File.Exists(codNetF))
            {
                System.IO.File.Copy(codNetF, conStrNet, true);
            }
            else
            {
                err = false;
            }

            if (err)
            {

                string tabName = "table";

                Cursor.Current = Cursors.WaitCursor;

                DataSet codeTables = new DataSet();

                SqlCeConnection conn;
                conn = new SqlCeConnection(conStrPrac);

                SqlCeCommand cmd;

                cmd = new SqlCeCommand("", conn);

                cmd.CommandType = CommandType.TableDirect;

                conn.Open();

                // Each table is read whole through TableDirect and added to the DataSet under its
                // own name.
                for (int i = 0; i < cTables.Length; i++)
                {
                    tabName = cTables[i];

                    cmd.CommandText = tabName;

                    DataTable codTable = new DataTable(tabName);
                    SqlCeDataReader rdr;
                    rdr = cmd.ExecuteReader();

                    codeTables.Tables.Add(tabName);
                    // Upsert loads the rows as current values, so they are not marked as added.
                    codeTables.Tables[tabName].Load(rdr, LoadOption.Upsert);
                }

                // Any text DataSet2Sqlite returns is shown to the user as information, not as an
                // error.
                string strEr = datFil.DataSet2Sqlite("Data Source = " + conStrNet, codeTables, true);

                conn.Close();

                // Images always go from this computer to the GP codebook folder, even when KN
                // codebooks were handled.
                backupImgs(1);

                if (!String.IsNullOrEmpty(strEr))
                {
                    MessageBox.Show(strEr, konst.MesTit, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                Cursor.Current = Cursors.Default;
            }
            else
            {
                MessageBox.Show("V inštalačnom adresári programu chýba základná databáza číselníkov " + codNetF, "Codebooks", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reverses CreateDataSet. The SQLite codebook file is read into a DataSet, and FillSqlCe
        /// replaces the tables in each target database: one for mode 1, two for mode 2. The image
        /// folder is then copied back and "Hotovo" is shown. When the file is missing, only an
        /// error is shown.
        /// </summary>
        public void LoadCodebooks(byte what)
        {
            string err = "";

            Cursor.Current = Cursors.WaitCursor;

            string[] codTables = null;
            string codNetF = "";

            string[] conStrPrac = { "" };

            switch (what)
            {
                // Mode 1 has one target, the working database.
                case 1:
                    codTables = clsCnst2.gpCiselniky;
                    codNetF = Properties.Settings.Default.CisGpDbNet + @"\CisGP.db3";
                    conStrPrac = new string[] { Properties.Settings.Default.GPdataConStr };
                    break;

                case 2:
                    codTables = clsCnst2.knCiselniky;
                    codNetF = Properties.Settings.Default.CisKnDbNet + @"\CisKN.db3";
                    BRADARIX.clsPodpora pod = new BRADARIX.clsPodpora();
                    string isknCis = pod.cisKnConStr;
                    // Mode 2 has two targets, the codebook database and the connection string
                    // taken from clsPodpora.cisKnConStr.
                    conStrPrac = new string[] { Properties.Settings.Default.CodebookConnectionString, isknCis };
                    break;

            }

            if (System.IO.File.Exists(codNetF))
            {
                // The SQLite file is read again for each target, so each gets its own DataSet.
                for (int i = 0; i < conStrPrac.Length; i++)
                {
                    DataSet codeTables = new DataSet();
                    string conStrString = "Data Source = " + codNetF;

                    // A read error is shown and that target is skipped. The next target is still
                    // tried.
                    err = datFil.CisSqlite2DataSet(conStrString, codTables, codeTables);

                    if (!String.IsNullOrEmpty(err))
                    {
                        MessageBox.Show(err, konst.MesTit, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // FillSqlCe empties each target table before inserting, so the codebooks
                        // are replaced, not merged.
                        err = FillSqlCe(conStrPrac[i], codeTables);
                        if (!String.IsNullOrEmpty(err))
                        {
                            // The message is suppressed only when all three hold: it is the second
                            // target, the text mentions vgi, and it reports a missing table. Every
                            // other message is shown.
                            if (!err.Contains("vgi") || !err.Contains("sa nenachádza v  pracovnej databáze programu") || i != 1)
                            {
                                MessageBox.Show(conStrPrac[i] + ":\n" + err, konst.MesTit, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                }

                // Runs even when a target reported errors.
                backupImgs(2);

                MessageBox.Show("Hotovo", konst.MesTit, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                err = "Nenájdená centrálna databáza číselníkov " + codNetF + ". ";

                MessageBox.Show(err, konst.MesTit, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Copies every file in the Gt5Img folder between the local data directory and the GP
        /// codebook folder, overwriting files of the same name.
        /// </summary>
        private void backupImgs(byte what)
        {
            // what 1 from pc to net, 2 net to pc

            string dirS = "";
            string dirD = "";

            // Only direction 1 creates a missing destination folder. In direction 2 a missing
            // folder makes the copy fail into the message below.
            if (what == 1)
            {
                dirS = System.IO.Path.Combine(AppDomain.CurrentDomain.GetData("DataDirectory").ToString(), "Gt5Img");
                dirD = System.IO.Path.Combine(Settings.Default.CisGpDbNet, "Gt5Img");
                if (!System.IO.Directory.Exists(dirD))
                {
                    System.IO.Directory.CreateDirectory(dirD);
                }
            }
            else
            {
                dirD = System.IO.Path.Combine(AppDomain.CurrentDomain.GetData("DataDirectory").ToString(), "Gt5Img");
                dirS = System.IO.Path.Combine(Settings.Default.CisGpDbNet, "Gt5Img");

            }
            try
            {
                // Only files directly in the folder are copied, not subfolders. Any failure stops
                // the rest and shows one message.
                string[] files = System.IO.Directory.GetFiles(dirS);

                foreach (string s in files)
                {
                    // Use static Path methods to extract only the file name from the path.
                    string fileName = System.IO.Path.GetFileName(s);
                    string destFile = System.IO.Path.Combine(dirD, fileName);
                    System.IO.File.Copy(s, destFile, true);
                }
            }
            catch
            {
                MessageBox.Show("Problém so zálohovaním obrázkov. ");
            }
        }

        /// <summary>
        /// Creates one database table per dsGp table, with the columns' .NET type names replaced by
        /// SQL types. dsGp must hold the tables first.
        /// </summary>
        public void CreateSqlCe(string dbName)
        {
            string createStr = string.Empty;

            SqlCeConnection conn;
            conn = new SqlCeConnection(GeoTab5.Properties.Settings.Default.GPdataConStr);
            SqlCeEngine dbEng = new SqlCeEngine(GeoTab5.Properties.Settings.Default.GPdataConStr);

            SqlCeCommand cmd = new SqlCeCommand("", conn);

            conn.Open();

            string sqlStr = "";

            foreach (DataTable dt in dsGp.Tables)
            {
                // For example, a table PARCELA_DS with columns cpa (String) and vym (Int32) gives
                // CREATE TABLE PARCELA_DS(cpa nvarchar(50),vym integer) once the replacements
                // below are applied.
                createStr = "CREATE TABLE " + dt.TableName + "(";

                foreach (DataColumn dc in dt.Columns)
                {
                    createStr = createStr + dc.ColumnName + " " + dc.DataType.Name + ",";
                }

                createStr = createStr.Substring(0, createStr.Length - 1) + ")";

                // The replacements work on the whole statement text, and every string column gets
                // length 50.
                createStr = createStr.Replace("String", "nvarchar(50)");
                createStr = createStr.Replace("Byte", "tinyint");
                createStr = createStr.Replace("Int32", "integer");
                createStr = createStr.Replace("Int16", "smallint");
                createStr = createStr.Replace("DateTime", "datetime");
                createStr = createStr.Replace("Boolean", "bit");
                createStr = createStr.Replace("Double", "float");

                cmd.CommandText = createStr;

                cmd.ExecuteNonQuery();

                createStr = createStr + "\n";
            }

            sqlStr = sqlStr + createStr;

            conn.Close();
        }

        /// <summary>
        /// For each table in ds, empties the database table of the same name and inserts every row
        /// with a parameterized INSERT over all of the DataSet's columns. It returns the collected
        /// messages: missing tables, and duplicate rows that were not taken over.
        /// </summary>
        public string FillSqlCe(string dbName, DataSet ds)
        {
            string creaStr = "";
            string createStr = "";

            SqlCeConnection conn;
            conn = new SqlCeConnection(dbName);

            conn.Open();

            // Each table is handled on its own, so a missing or failing table does not stop the
            // others.
            foreach (DataTable dt in ds.Tables)
            {
                bool deletedOk = true;

                string dataTable = dt.TableName;
                // first delete all records in all tables
                SqlCeCommand Cmd;
                // This command first deletes and is then reused for the inserts. The parameters
                // are added to it after the delete.
                Cmd = new SqlCeCommand("delete from " + dt.TableName, conn);
                try
                {
                    Cmd.ExecuteNonQuery();
                    deletedOk = true;
                }
                catch
                {
                    creaStr = creaStr + "Tabuľka " + dt.TableName + " sa nenachádza v  pracovnej databáze programu. \n";
                    deletedOk = false;
                }
                // A table whose delete failed gets no inserts. Its message says it is missing from
                // the working database.
                if (deletedOk)
                {
                    string strCols = "";
                    string strValP = "";
                    SqlCeParameterCollection pars = Cmd.Parameters;

                    // Parameters are named after the columns and added in column order, so pars[j]
                    // matches ItemArray[j] below. The empty initial value is replaced before each
                    // execute.
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        pars.Add(dt.Columns[j].ColumnName, "");
                        strCols = strCols + dt.Columns[j].ColumnName + ",";
                        strValP = strValP + "@" + dt.Columns[j].ColumnName + ",";
                    }

                    strCols = strCols.Substring(0, strCols.Length - 1);
                    strValP = strValP.Substring(0, strValP.Length - 1);

                    // For example, columns cpa and vym give INSERT INTO PARCELA_DS(cpa,vym) VALUES
                    // (@cpa,@vym).
                    createStr = "INSERT INTO " + dataTable + "(" + strCols + ") " + "VALUES (" + strValP + ")";
                    Cmd.CommandText = createStr;
                    foreach (DataRow rD in dt.Rows)
                    {
                        strValP = "";
                        // The row's values are read by position and match the parameter order.
                        object[] olstV = rD.ItemArray;
                        for (int j = 0; j < olstV.Length; j++)
                        {
                            string strV = olstV[j].ToString().Trim();
                            // DBNull is passed as is, so the column is stored as NULL.
                            if (olstV[j] == System.DBNull.Value)
                            {
                                pars[j].Value = olstV[j];
                            }
                            else if (strV.Length >= 5)
                            {
                                // Any value whose trimmed text starts with "zanik" is stored as
                                // "0". For example, "zaniká" becomes "0". Shorter values and other
                                // text are passed unchanged.
                                if (strV.Substring(0, 5) == "zanik")
                                {
                                    pars[j].Value = "0";
                                }
                                else
                                {
                                    pars[j].Value = olstV[j];
                                }
                            }
                            else
                            {
                                pars[j].Value = olstV[j];
                            }
                        }
                        try
                        {
                            // A failing insert affects only this row. The handlers below decide
                            // whether it is retried or reported.
                            Cmd.ExecuteNonQuery();
                        }
                        catch (FormatException)
                        {
                            // A FormatException is retried only when the table has a vym column at
                            // an index above 0 and this row's vym is blank; it is then sent as
                            // "0". Other format failures drop the row without a message.
                            if (dt.Columns.IndexOf("vym") > 0)
                            {
                                int iv = dt.Columns.IndexOf("vym");
                                if (olstV[iv].ToString().Trim() == "")
                                {
                                    pars[iv].Value = "0";
                                    Cmd.ExecuteNonQuery();
                                }
                            }
                        }
                        catch (SqlCeException sqex)
                        {
                            // For the error code that these messages report as a duplicate, the
                            // row is skipped and a line naming the table and the row is added.
                            if (sqex.NativeError == 25016)
                            {
                                if (dataTable.StartsWith("PARC"))
                                {
                                    string druhp = "C-Kn";
                                    string cpa = rD["cpa"] == System.DBNull.Value ? "???" : rD["cpa"].ToString();
                                    // The kind label comes from drn: "2" gives E-Kn, "5" gives PK,
                                    // and anything else C-Kn. PARCELA_NS rows are always labelled
                                    // C-Kn.
                                    if (dataTable == "PARCELA_DS")
                                    {
                                        druhp = (rD["drn"].ToString() == "2" ? "E-Kn" : (rD["drn"].ToString() == "5" ? "PK" : "C-Kn"));
                                    }
                                    creaStr = creaStr + String.Format("Tabuľka {0}, {1} parcela {2} - Pokus o zápis duplicitného údaju, neprevzaté.\n", dataTable, druhp, cpa);
                                }
                                else if (dataTable == "DIEL")
                                {
                                    string diel = rD["cdi"] == System.DBNull.Value ? "???" : rD["cdi"].ToString();
                                    creaStr = creaStr + String.Format("Tabuľka {0}, diel {1} - Pokus o zápis duplicitného údaju, neprevzaté.\n", dataTable, diel);
                                }
                                else
                                {
                                    // For other tables the message lists every value of the row,
                                    // with "???" for a null.
                                    string suRed = "";
                                    for (int ia = 0; ia < olstV.Length; ia++)
                                    {
                                        suRed = suRed + (olstV[ia] == System.DBNull.Value ? "???" : olstV[ia].ToString()) + ", ";
                                    }
                                    creaStr = creaStr + String.Format("Tabuľka {0}, Pokus o zápis duplicitného údaju ({1}), neprevzaté.\n", dataTable, suRed.TrimEnd(' ', ','));
                                }
                            }
                            // This error code is shown at once in a message box, and the row is
                            // skipped.
                            if (sqex.NativeError == 25004)
                            {
                                MessageBox.Show(sqex.Message, "GeoTab", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
            }
            conn.Close();

            return creaStr;
        }

        /// <summary>
        /// Maintains the database file behind connStr: 1 shrinks, 2 compacts in place (a null
        /// target means the same file), 3 repairs and keeps corrupted rows it can recover, and any
        /// other value shrinks.
        /// </summary>
        public void ShrinkCompactRepair(string connStr, byte prepinac)
        {
            SqlCeEngine engine = new SqlCeEngine(connStr);

            switch (prepinac)
            {
                case 1:
                    engine.Shrink();
                    break;

                case 2:
                    engine.Compact(null);
                    break;

                case 3:
                    engine.Repair(connStr, RepairOption.RecoverCorruptedRows);
                    break;

                default:
                    engine.Shrink();
                    break;
            }
        }

        /// <summary>
        /// Deletes every row of each named table. A failure is recorded and the loop goes on with
        /// the next table, so the returned text lists only the tables that failed.
        /// </summary>
        public string DelOldDataCe(string connStr, string[] tables)
        {
            string output = "";
            SqlCeConnection conn;
            conn = new SqlCeConnection(connStr);

            SqlCeCommand cmd = conn.CreateCommand();

            conn.Open();

            for (int j = 0; j < tables.Length; j++)
            {
                cmd.CommandText = "Delete From " + tables[j];
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception exc)
                {
                    output = output + "Neviem zmazať údaje z tabuľky " + tables[j] + ", chyba: " + exc.Message;
                }
            }

            conn.Close();
            return output;
        }

        /// <summary>
        /// Makes sure each of the tables root, KU, DS and NS holds a header row with id 0. Existing
        /// rows are all updated, and an empty table gets one row inserted. KU also receives cku.
        /// The return value counts the steps that succeeded, from 0 to 4; a failing step is skipped
        /// without a message.
        /// </summary>
        public byte setRootKu(int cku)
        {
            byte nn = 0;

            SqlCeConnection conn;
            conn = new SqlCeConnection(Settings.Default.GPdataConStr);
            SqlCeCommand cmd = conn.CreateCommand();
            // The count decides between update and insert, so a table with several rows ends with
            // all of them set to the same values.
            cmd.CommandText = "Select Count(*) from [root]";

            conn.Open();
            try
            {
                int rootCount = (int)cmd.ExecuteScalar();
                // The same pattern repeats for each table. Only the column names and values
                // differ.
                if (rootCount > 0)
                {
                    cmd.CommandText = "Update [root] Set [root_id] = 0";
                }
                else
                {
                    cmd.CommandText = "Insert into [root] (root_id) Values (0)";
                }

                cmd.ExecuteNonQuery();
                nn = (byte)(nn + 1);
            }
            catch { }

            cmd.CommandText = "Select Count(*) from [KU]";

            try
            {
                int kuCount = (int)cmd.ExecuteScalar();
                if (kuCount > 0)
                {
                    cmd.CommandText = "Update [KU] Set [cku] = " + cku + ", [ROOT_Id] = 0, [KU_Id] = 0";
                }
                else
                {
                    cmd.CommandText = "Insert Into [KU] (cku,ROOT_Id,KU_Id) Values (" + cku + ",0,0)";
                }

                cmd.ExecuteNonQuery();
                nn = (byte)(nn + 1);
            }
            catch { }

            cmd.CommandText = "Select Count(*) from [DS]";

            try
            {
                int dsCount = (int)cmd.ExecuteScalar();
                if (dsCount > 0)
                {
                    cmd.CommandText = "Update [DS] Set [DS_Id] = 0, [KU_Id] = 0";
                }
                else
                {
                    cmd.CommandText = "Insert Into [DS] (DS_Id,KU_Id) Values (0,0)";
                }

                cmd.ExecuteNonQuery();
                nn = (byte)(nn + 1);
            }
            catch { }

            cmd.CommandText = "Select Count(*) from [NS]";

            try
            {
                int nsCount = (int)cmd.ExecuteScalar();
                if (nsCount > 0)
                {
                    cmd.CommandText = "Update [NS] Set [NS_Id] = 0, [KU_Id] = 0";
                }
                else
                {
                    cmd.CommandText = "Insert Into [NS] (NS_Id,KU_Id) Values (0,0)";
                }

                cmd.ExecuteNonQuery();
                nn = (byte)(nn + 1);
            }
            catch { }

            conn.Close();

            return nn;
        }

        /// <summary>
        /// Same pattern as setRootKu for ZMENY alone. It returns 1 when the update or insert
        /// succeeded, otherwise 0.
        /// </summary>
        public byte setZmeny()
        {
            byte nn = 0;

            SqlCeConnection conn;
            conn = new SqlCeConnection(Settings.Default.GPdataConStr);
            SqlCeCommand cmd = conn.CreateCommand();
            cmd.CommandText = "Select Count(*) from [ZMENY]";

            conn.Open();

            try
            {
                int nsCount = (int)cmd.ExecuteScalar();
                if (nsCount > 0)
                {
                    cmd.CommandText = "Update [ZMENY] Set [ZMENY_Id] = 0, [KU_Id] = 0";
                }
                else
                {
                    cmd.CommandText = "Insert Into [ZMENY] (ZMENY_Id,KU_Id) Values (0,0)";
                }

                cmd.ExecuteNonQuery();
                nn = (byte)(nn + 1);
            }
            catch { }

            conn.Close();

            return nn;
        }

        /// <summary>
        /// Adds missing columns to the working database: objekt to TS_VYMBOD and TS_VYMPAR, vymFrag
        /// to TS_VYMPAR, and drn_clv to VVtab1, which loadKN and loadPsZbyt2 fill. Each column is
        /// checked first, so a second call adds nothing. The returned string is always empty.
        /// </summary>
        public string changeStru()
        {
            string outString = "";

            SqlCeConnection conn;
            conn = new SqlCeConnection(Settings.Default.GPdataConStr);
            SqlCeCommand cmd = conn.CreateCommand();

            conn.Open();

            string fldName = "objekt";
            string fldNameFr = "vymFrag";
            string table = "TS_VYMBOD";

            // isColumn runs on the same open connection, so it must be called between Open and
            // Close.
            if (!isColumn(conn, table, fldName))
            {
                cmd.CommandText = "Alter Table " + table + " Add " + fldName + " Nvarchar(60)";
                cmd.ExecuteNonQuery();
            }

            table = "TS_VYMPAR";
            if (!isColumn(conn, table, fldName))
            {
                cmd.CommandText = "Alter Table " + table + " Add " + fldName + " Nvarchar(60)";
                cmd.ExecuteNonQuery();
            }

            if (!isColumn(conn, table, fldNameFr))
            {
                cmd.CommandText = "Alter Table " + table + " Add " + fldNameFr + " Tinyint";
                cmd.ExecuteNonQuery();
            }

            // drn_clv holds 16 characters, the length of the keys built in loadKN and loadPsZbyt2.
            table = "VVtab1";
            fldName = "drn_clv";
            if (!isColumn(conn, table, fldName))
            {
                cmd.CommandText = "Alter Table " + table + " Add " + fldName + " Nvarchar(16)";
                cmd.ExecuteNonQuery();
            }

            conn.Close();
            return outString;
        }

        /// <summary>
        /// Returns true when INFORMATION_SCHEMA.COLUMNS lists the column for the table. The
        /// connection must already be open.
        /// </summary>
        private bool isColumn(SqlCeConnection con, string tblName, string colName)
        {
            SqlCeCommand cmdi = con.CreateCommand();
            cmdi.CommandText = "Select 1 From Information_Schema.Columns Where TABLE_NAME = @tblName And COLUMN_NAME = @colName";

            cmdi.Parameters.Add(new SqlCeParameter("tblName", SqlDbType.NVarChar, 128));
            cmdi.Parameters.Add(new SqlCeParameter("colName", SqlDbType.NVarChar, 128));

            cmdi.Parameters[0].Value = tblName;
            cmdi.Parameters[1].Value = colName;

            // ExecuteScalar returns null when the query finds no row, which means the column does
            // not exist.
            var result = cmdi.ExecuteScalar();

            return !(result == null);
        }

        /// <summary>
        /// Builds a key from a parcel number and an origin. A new Funkcie.Upravy object does the
        /// work on each call. StrParcStr reverses keys of 12 characters.
        /// </summary>
        public string NormParcStr(string cpa, string povod)
        {
            return new Funkcie.Upravy().NormParcStr(cpa, povod);
        }

        /// <summary>
        /// Parses a 12-character key into the number text and the origin. The fields are:
        /// characters 0–4, 5–7, 8 and 9–10, each with leading zeros removed, and the origin digit
        /// at 11. It returns false when the length is not 12 or the last character is not a digit.
        /// </summary>
        public bool StrParcStr(string cpan, out string cpa, out byte drn)
        {
            cpa = "";
            drn = 0;
            bool noErrorParsing;

            // Any other length returns an empty number and origin 0.
            if (cpan.Length == 12)
            {
                string cPdPred = cpan.Substring(0, 5).TrimStart('0');
                string dbp = cpan.Substring(5, 3).TrimStart('0');
                string dbpSuf = cpan.Substring(8, 1).TrimStart('0');
                string cPdSuf = cpan.Substring(9, 2).TrimStart('0');
                string znPrava = cpan.Substring(11, 1);

                cPdSuf = String.IsNullOrEmpty(cPdSuf) ? "" : cPdSuf + "-";
                cPdPred = String.IsNullOrEmpty(cPdPred) ? "" : cPdPred;
                // The parts are joined as [prefix-]main[/second][/third]. For example,
                // "001230050001" gives "123/5" with origin 1. "001230002042" gives "4-123/0/2"
                // with origin 2, because an empty second part is written as /0 when a third part
                // follows.
                dbp = String.IsNullOrEmpty(dbp) ? (String.IsNullOrEmpty(dbpSuf) ? "" : "/0") : "/" + dbp;
                dbpSuf = String.IsNullOrEmpty(dbpSuf) ? "" : "/" + dbpSuf;
                cpa = cPdSuf + cPdPred + dbp + dbpSuf;
                try
                {
                    // cpa is already set when parsing fails here, so a false result can come with
                    // a non-empty number.
                    drn = byte.Parse(znPrava);
                    noErrorParsing = true;

                }
                catch
                {
                    drn = 0;
                    noErrorParsing = false;
                }
            }
            else
            {
                cpa = "";
                drn = 0;
                noErrorParsing = false;
            }
            return noErrorParsing;
        }

        /// <summary>
        /// For every row of dt in the ModifiedCurrent state, and for each entry of arCols (source
        /// column, number column, origin column), it writes the StrParcStr results into the two
        /// target columns. For example, {{5,1,0}} splits column 5 into columns 1 and 0. It always
        /// returns true.
        /// </summary>
        public bool aktCpaDrn(DataTable dt, int[,] arCols)
        {
            string cpa = "";
            byte drn = 0;

            // Only rows edited since the last AcceptChanges are converted. Added rows are not
            // included.
            DataRow[] rMod = dt.Select(null, null, DataViewRowState.ModifiedCurrent);
            foreach (var row in rMod)
            {
                for (int j = 0; j < arCols.GetLength(0); j++)
                {
                    // A source that does not parse writes an empty number and origin 0.
                    StrParcStr(row[arCols[j, 0]].ToString(), out cpa, out drn);
                    row[arCols[j, 1]] = cpa;
                    row[arCols[j, 2]] = drn;
                }
            }
            return true;
        }

        public bool delNadv()
        {
            return true;
        }

        /// <summary>
        /// Lists new-state parcels with riesena above 0 in key order and joins runs of neighbouring
        /// keys into ranges. For example, keys ending ...005..., ...006..., ...010... (after the
        /// division below) for "123/5", "123/6" and "123/10" give "123/5-6, 123/10 ".
        /// </summary>
        public string getRiesParc()
        {
            string sRieselo = "";
            SqlCeConnection conn;
            conn = new SqlCeConnection(Settings.Default.GPdataConStr);
            string cmdStr = "Select [cpa],[cpan] from PARCELA_NS where riesena>0 order by [cpan]";

            SqlCeCommand cmd;
            cmd = new SqlCeCommand(cmdStr, conn);

            conn.Open();
            SqlCeResultSet rs = cmd.ExecuteResultSet(ResultSetOptions.Scrollable);
            if (rs.HasRows)
            {
                int kuOld = 0;
                int kuNew = 0;

                string cpaFirst = "";
                string cpaNext = "";
                while (rs.Read())
                {
                    cpaNext = rs[0].ToString();
                    // Dividing the numeric key by 10000 drops its last four digits. For example,
                    // "001230050001" gives 123005.
                    kuNew = (int)(System.Convert.ToInt64(rs[1]) / 10000);
                    // A gap larger than 1 closes the open range with "-" and its last part, and
                    // starts a new entry. The first row always starts one, because kuOld begins at
                    // 0.
                    if (kuNew - kuOld > 1)
                    {
                        if (cpaFirst != "")
                        {
                            sRieselo = sRieselo + "-" + cpaFirst;
                        }
                        sRieselo = sRieselo + ", " + cpaNext;
                        cpaFirst = "";
                    }
                    else
                    {
                        // Inside a run, only the text after the first "/" is remembered. It
                        // becomes the end of the range.
                        cpaFirst = cpaNext.Substring(cpaNext.IndexOf('/') + 1);
                    }
                    kuOld = kuNew;
                }
                // A range still open after the last row is closed here.
                if (cpaFirst != "")
                {
                    sRieselo = sRieselo + "-" + cpaFirst;
                }
                // Removes the leading ", " added before the first entry and appends a space.
                sRieselo = sRieselo.Substring(2) + " ";
            }
            conn.Close();

            return sRieselo;
        }

        /// <summary>
        /// Reads cku from the first GP_POPIS row through the shared conn field. No row, a null, or
        /// a value that is not an int all give 0.
        /// </summary>
        public int getCku()
        {
            conn = new SqlCeConnection(Settings.Default.GPdataConStr);

            SqlCeCommand cmd;
            cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT [cku] From GP_POPIS";

            int cku = 0;
            conn.Open();
            // ExecuteScalar returns null when there is no row. The cast then throws and the catch
            // returns 0.
            try
            {
                cku = (int)cmd.ExecuteScalar();
            }
            catch
            {
                cku = 0;
            }
            conn.Close();
            return cku;
        }

        /// <summary>
        /// When the percentage sumLvS is above 0 and below 100, a note about the sheet cLv is
        /// appended to the GP_POPIS note. The note is added only if it is not already there. Any
        /// failure gives an empty result.
        /// </summary>
        public string getPoznLv100(string cLv, string sumLvS)
        {
            SqlCeConnection conn;
            conn = new SqlCeConnection(Settings.Default.GPdataConStr);

            string aPozn = "";
            try
            {
                string sumLvPoz = "";
                decimal sumLv = 0;
                int sumLvDec = 4;
                // The number is parsed with the current culture and rounded to 4 decimals.
                if (decimal.TryParse(sumLvS, out sumLv))
                {
                    sumLv = decimal.Round(sumLv, sumLvDec);
                    // For 100 or more, or 0 or less, sumLvPoz stays empty. Contains("") is then
                    // true, so nothing is written and "" is returned.
                    if (sumLv < 100 && sumLv > 0)
                    {
                        sumLvPoz = String.Format("LV č. {0} nie je úplné ({1}%). ", cLv, sumLv);
                    }

                    SqlCeCommand cmd;
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "Select [poznamka] From GP_POPIS";

                    conn.Open();
                    string Oldpozn = "";
                    try
                    {
                        Oldpozn = (string)cmd.ExecuteScalar();
                    }
                    catch
                    {
                        Oldpozn = "";
                    }

                    // The note is appended on a new line, or becomes the whole text when the
                    // stored note is empty. Running twice with the same percentage adds it only
                    // once.
                    if (!Oldpozn.Contains(sumLvPoz))
                    {
                        Oldpozn = Oldpozn == "" ? sumLvPoz : Oldpozn + "\n" + sumLvPoz;
                        cmd.CommandText = "Update GP_POPIS  Set [poznamka] = @poznamka";
                        cmd.Parameters.AddWithValue("@poznamka", Oldpozn);
                        cmd.ExecuteNonQuery();

                        // The short text returned shows the same rounded percentage, for the
                        // caller to display.
                        aPozn = string.Format("Neúplné LV ({0}%).", sumLv);
                    }
                    conn.Close();

                }
            }
            catch { }
            return aPozn;
        }

        /// <summary>
        /// Turns the relation code drvS into a fixed note: 5 and 8 mention the parcel cpa, and 7
        /// mentions the sheet cLV. Any other code, 0, or text that is not a number gives "".
        /// </summary>
        public string getPoznPravVzt(string drvS, string cLV, string cpa)
        {
            string prPoz = "";
            byte drv = 0;
            // TryParse fails for negatives and for values above 255.
            if (byte.TryParse(drvS, out drv) && drv > 0)
            {
                switch (drv)
                {
                    case 5:
                        prPoz = String.Format("Vlastníctvo stavby na cudzom pozemku - p.č.{0}. ", cpa);
                        break;
                    case 7:
                        prPoz = String.Format("Parcela na LV č.{0} nebola po mapovaní prevzatá do obnoveného operátu. ", cLV);
                        break;
                    case 8:
                        prPoz = String.Format("Stavba na majetkoprávne neusporiadanom pozemku - p.č.{0}. ", cpa);
                        break;
                    default:
                        break;
                }
            }
            return prPoz;
        }


        /// <summary>
        /// Replaces the rows of bsPdsSt with one row per entry of csvStav, each marked zrus. It
        /// returns a note for every building whose sheet (field 1) differs from cLvParc.
        /// </summary>
        public string getPoznStavba(string cLvParc, string[] csvStav, string cpa, string cpan, BindingSource bsPdsSt)
        {
            string pozStav = "";

            // EndEdit commits a pending edit before the existing rows are deleted.
            bsPdsSt.EndEdit();

            foreach (DataRowView item in bsPdsSt)
            {
                item.Delete();
            }

            String strZaz = "";

            for (int i = 0; i < csvStav.Length; i++)
            {
                // Each entry is split on ";". Fields 1 to 4 are used, so every entry needs at
                // least five fields.
                string[] fldStav = csvStav[i].Split(';');


                if (bsPdsSt != null)   // here fill rusene stavby to table
                {
                    // Each new row takes fields 2, 4 and 3 (trimmed) along with the parcel number
                    // and key passed in. EndEdit commits it before the next one is added.
                    DataRowView drvNew = (DataRowView)bsPdsSt.AddNew();
                    drvNew["ds_cpa"] = cpa;
                    drvNew["ds_cpan"] = cpan;
                    drvNew["zrus"] = true;
                    drvNew["RUSENE_STAVBY_Id"] = 0;
                    drvNew["pec"] = fldStav[2];
                    drvNew["drs"] = fldStav[4];
                    drvNew["popis"] = fldStav[3].Trim();
                    bsPdsSt.EndEdit();
                }

                // The note is added only for buildings whose sheet field, trimmed, is not cLvParc.
                if (cLvParc.Trim() != fldStav[1].Trim())
                {
                    // An empty field 2 or "0" adds nothing. Any other value adds ", s.č." and the
                    // value.
                    string pecV = String.IsNullOrEmpty(fldStav[2]) || fldStav[2] == "0" ? "" : ", s.č." + fldStav[2].Trim();
                    strZaz = String.Format("Stavba ({0}){1} na parcele {3} je zapísaná na LV č.{2}. ", fldStav[3].Trim(), pecV, fldStav[1], cpa);
                    pozStav = pozStav + strZaz;
                }
            }

            return pozStav;
        }

        /// <summary>
        /// Lists the drn-1 new-state parcel numbers that have no match in the C-register parcels
        /// read through clsEnterPoint. This works only when the connected area matches
        /// GeoTab.cisKu; otherwise an error naming both areas is shown. It returns "" when there is
        /// nothing to list.
        /// </summary>
        public string getPridelPc(string gpCku, string gpNku)
        {
            SqlCeConnection conn;
            conn = new SqlCeConnection(Settings.Default.GPdataConStr);

            string spravKuS = "\nPridelené parcelné čísla vyplňte ručne.";

            string pridelene = "";

            clsEnterPoint pods = new clsEnterPoint();
            // The check compares the area code in GeoTab with the one clsEnterPoint reports.
            if (GeoTab.cisKu == pods.cisKu)
            {
                string aktD = DateTime.Now.ToString();

                int psw = 0;
                // The code passed to getTable comes from chkPsw over the area and the current
                // time. If it is not an integer, nothing is done and "" is returned.
                if (int.TryParse(chkPsw(GeoTab.cisKu + aktD), out psw))
                {
                    string kN = "cpatxt";
                    // The table is expected to have a column cpatxt, matched against the new-state
                    // cpa.
                    DataTable CknParc = pods.getTable(psw, GeoTab.cisKu, "Parcely", kN, aktD);

                    SqlCeCommand cmd;
                    cmd = conn.CreateCommand();
                    cmd.CommandText = "Select cpa,cpan,drn From PARCELA_NS Where drn = 1";

                    bool dovPok = true;
                    DataTable NknParc = new DataTable();

                    conn.Open();
                    var rdr = cmd.ExecuteReader();
                    NknParc.Load(rdr);
                    rdr.Close();
                    conn.Close();

                    // Either empty side ends the check with an error message.
                    if (NknParc.Rows.Count <= 0)
                    {
                        dovPok = false;
                        MessageBox.Show("Žiadne parcely Nového stavu." + spravKuS, "GeoTab", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    if (dovPok && CknParc.Rows.Count <= 0)
                    {
                        dovPok = false;
                        MessageBox.Show("Žiadne parcely registra C v databáze ISKN." + spravKuS, "GeoTab", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    if (dovPok)
                    {
                        // drowN is a new row that is never added to the table. Its cpatxt is null,
                        // and it serves as the DefaultIfEmpty value, so an unmatched new-state
                        // parcel gets a null cpaCkn.
                        DataRow drowN = CknParc.NewRow();
                        drowN["cpatxt"] = null;
                        // A left outer join on cpa = cpatxt. Text is compared exactly, so
                        // differences in spacing count as no match.
                        var QN =
                            from ngp in NknParc.AsEnumerable()
                            join ckns in CknParc.AsEnumerable() on ngp.Field<string>("cpa") equals ckns.Field<string>("cpatxt")
                            into nkns
                            from ckn in nkns.DefaultIfEmpty(drowN)
                            select new
                            {
                                cpaGp = ngp.Field<string>("cpa"),
                                cpaCkn = ckn.Field<string>("cpatxt")
                            };

                        // Only unmatched parcels are listed, in the order the new-state table was
                        // read.
                        foreach (var item in QN)
                        {
                            if (item.cpaCkn == null)
                            {
                                pridelene += String.Format("{0}, ", item.cpaGp);
                            }
                        }

                        // Removes the last comma and leaves the space. For example, "1/2, 3/4, "
                        // becomes "1/2, 3/4 ".
                        if (pridelene != "" && pridelene.EndsWith(", "))
                        {
                            pridelene = pridelene.Remove(pridelene.LastIndexOf(','), 1);
                        }
                    }

                }
            }
            else
            {
                MessageBox.Show(String.Format("Nie je pripojené správne katastrálne územie {2} ({0}) v module ISKN {3} ({1}). " + spravKuS, gpCku, pods.cisKu, gpNku, pods.nameKu), "GeoTab", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return pridelene;
        }

        /// <summary>
        /// Builds the note block: the GP_POPIS note, then the old-state notes and then the
        /// new-state notes from VVtab1, each under its own heading. It opens and closes the
        /// connection passed in.
        /// </summary>
        public string poznVV(SqlCeConnection conn)
        {
            string pozNow = "";
            string pozD = "";
            string pozNs = "";

            SqlCeCommand cmd;
            cmd = conn.CreateCommand();
            cmd.CommandText = "Select [poznamka] From GP_POPIS";

            conn.Open();
            try
            {
                // No row or a null note throws, and the catch leaves the general note out.
                string pozTab = cmd.ExecuteScalar().ToString().Trim();
                if (!String.IsNullOrEmpty(pozTab))
                {
                    pozNow = string.Format("Poznámka: {0}\n", pozTab);
                }
            }
            catch { }

            // DISTINCT covers all five columns, so the same note text appears once for each parcel
            // that carries it.
            cmd.CommandText = "SELECT DISTINCT VVtab1.ds_pozn, VVtab1.ds_cpan, VVtab1.cpaPk, VVtab1.cpaE, VVtab1.cpaC FROM VVtab1 WHERE (VVtab1.ds_pozn != '' Or VVtab1.ds_pozn IS NOT NULL) ORDER BY VVtab1.ds_cpan";
            SqlCeDataReader rdr;
            rdr = cmd.ExecuteReader();
            while (rdr.Read())
            {
                string rDs = rdr[0].ToString().Trim();
                pozD = pozD + rDs + (rDs == "" ? "" : "\n");
            }
            if (pozD != "")
            {
                pozD = "Poznámka (k doterajšiemu stavu): \n" + pozD;
            }

            rdr.Close();

            // The same applies to new-state notes, which are distinct over the note and the key.
            cmd.CommandText = "SELECT DISTINCT VVtab1.ns_pozn, VVtab1.ns_cpan FROM VVtab1 WHERE (VVtab1.ns_pozn != '' Or VVtab1.ns_pozn IS NOT NULL) ORDER BY VVtab1.ns_cpan";

            rdr = cmd.ExecuteReader();
            while (rdr.Read())
            {
                string rNs = rdr[0].ToString().Trim();
                pozNs = pozNs + rNs + (rNs == "" ? "" : "\n");
            }
            if (pozNs != "")
            {
                pozNs = "Poznámka (k novému stavu): \n" + pozNs;
            }
            cmd.Dispose();
            rdr.Close();
            conn.Close();

            // Any of the three parts may be empty. With no notes at all the result is "".
            return pozNow + pozD + pozNs;
        }

        /// <summary>
        /// Builds the legend of land-use codes found in VVtab1, one line "code - description" per
        /// code above 0, in code order, with a heading. It returns "" when there are none.
        /// </summary>
        public string LegPkk(SqlCeConnection conn)
        {
            string legPkk = "";

            // The INNER JOIN leaves out codes that have no pkk row.
            string sqlStr = "SELECT DISTINCT VVtab1.ns_pkk, pkk.popall FROM VVtab1 INNER JOIN pkk ON VVtab1.ns_pkk = pkk.kod Where VVtab1.ns_pkk>0 ORDER BY VVtab1.ns_pkk";

            conn.Open();
            SqlCeCommand cmd = new SqlCeCommand(sqlStr, conn);
            SqlCeDataReader rdrs = cmd.ExecuteReader();
            while (rdrs.Read())
            {
                legPkk = legPkk + rdrs[0] + " - " + rdrs[1].ToString().Trim() + "\n";
            }

            cmd.Dispose();
            rdrs.Dispose();
            conn.Close();

            if (legPkk != "")
            {
                legPkk = "Legenda - spôsob využívania pozemkov: \n" + legPkk;
            }

            return legPkk;
        }

        /// <summary>
        /// The same as LegPkk for building kinds, joining ns_stav with the drs table. There is no
        /// filter on the code.
        /// </summary>
        public string LegStvb(SqlCeConnection conn)
        {
            string legStvb = "";

            string sqlStr = "SELECT DISTINCT VVtab1.ns_stav, drs.popall FROM VVtab1 INNER JOIN drs ON VVtab1.ns_stav = drs.drs ORDER BY VVtab1.ns_stav";

            conn.Open();
            SqlCeCommand cmd = new SqlCeCommand(sqlStr, conn);
            SqlCeDataReader rdrs = cmd.ExecuteReader();
            while (rdrs.Read())
            {
                legStvb = legStvb + rdrs[0] + " - " + rdrs[1] + "\n";
            }

            cmd.Dispose();
            rdrs.Dispose();
            conn.Close();

            if (legStvb != "")
            {
                legStvb = "Legenda - druh stavby: \n" + legStvb;
            }

            return legStvb;
        }

        /// <summary>
        /// Groups new-state parcels with riesena above 0 by riesena, in riesena order. Each group
        /// is one line: the gpNadob text and then the parcel numbers. For example, (1/1, 2, "A"),
        /// (1/2, 2, "A"), (3/1, 4, "B") give "A: 1/1, 1/2, " then a new line with "B: 3/1.".
        /// </summary>
        public string getNovStavZpz(SqlCeConnection conn)
        {
            string novStavZpz = "";

            SqlCeCommand cmd;
            cmd = conn.CreateCommand();
            // The INNER JOIN leaves out parcels whose riesena has no gpNadob row.
            cmd.CommandText = "Select pns.cpa,pns.riesena,nad.nadob From PARCELA_NS pns Inner Join gpNadob nad On pns.riesena = nad.Id Where pns.riesena>0 Order By pns.riesena";

            conn.Open();
            SqlCeDataReader RdrP;
            RdrP = cmd.ExecuteReader();

            int rieselo = 0;
            int rieseloN = -1;

            // The first row opens the first group. The loop below compares each row with the
            // riesena of the open group.
            if (RdrP.Read())
            {
                rieselo = (int)RdrP[1];
                novStavZpz = novStavZpz + String.Format("{0}: {1}, ", RdrP[2], RdrP[0]);

            }
            while (RdrP.Read())
            {
                try
                {
                    rieseloN = (int)RdrP[1];
                    // A row whose cast fails is skipped by the empty catch.
                    if (rieseloN == rieselo)
                    {
                        novStavZpz += String.Format("{0}, ", RdrP[0]);
                    }
                    else
                    {
                        novStavZpz = novStavZpz + String.Format("\n{0}: {1}, ", RdrP[2], RdrP[0]);
                        rieselo = rieseloN;
                    }
                }
                catch { }
            }

            conn.Close();

            // The trailing ", " is replaced by a full stop. An empty result stays "".
            if (novStavZpz.Length > 1)
            {
                novStavZpz = novStavZpz.Substring(0, novStavZpz.Length - 2) + ".";
            }
            return novStavZpz;
        }

        /// <summary>
        /// Refills printVV from VVtab1 with the group queries chosen from the GeoTab counts, then
        /// applies upravyTlace. It returns gpc from GP_POPIS, or "" when it cannot be read.
        /// </summary>
        public string LoadVVrep()
        {
            string[] comToRun;
            string strOut;

            // The SortVv setting 2 orders old-state groups by drn_clv and then ns_dscpan. Any
            // other value orders by ns_dscpan only.
            byte sortVv = Properties.Settings.Default.SortVv;

            string tabVVName = "printVV";

            SqlCeConnection conn;
            conn = new SqlCeConnection(Properties.Settings.Default.GPdataConStr);

            SqlCeCommand cmd1 = new SqlCeCommand("delete from " + tabVVName, conn);

            conn.Open();

            try
            {
                cmd1.ExecuteNonQuery();
            }
            catch
            {
            }

            cmd1.Dispose();

            // Query for group 3, the group loadKN writes. A stored "0" in clv becomes NULL.
            strOut = "SELECT CASE VVtab1.clv WHEN '0' THEN NULL ELSE VVtab1.clv END AS clv, VVtab1.pkv, VVtab1.cpaPk, VVtab1.cpaE, VVtab1.cpaC, VVtab1.ds_vym, drp.skratka AS ds_drpStr, drp_1.skratka AS ns_drpStr, VVtab1.ds_cpan,VVtab1.zm_cdi, VVtab1.zm_dscpa, VVtab1.zm_nscpa, VVtab1.zm_vym, VVtab1.ns_cpa, VVtab1.ns_vym, VVtab1.ns_pkk, VVtab1.ns_nadob, VVtab1.ns_stav, VVtab1.skupina, VVtab1.drn_clv FROM VVtab1 LEFT OUTER JOIN drp ON VVtab1.ds_drp = drp.drp LEFT OUTER JOIN drp AS drp_1 ON VVtab1.ns_drp = drp_1.drp WHERE skupina=3 ";
            if (sortVv == 2) strOut = strOut + "ORDER BY VVtab1.drn_clv, VVtab1.ns_dscpan";
            else strOut = strOut + "ORDER BY VVtab1.ns_dscpan";

            // The groups match what LoadVVtable loaded. Parts with no parcels of origin 2 or 5
            // give groups 1 and 2, KN parts give groups 1, 2, 4 and 5, and the other cases give 1,
            // 2 and 3.
            if (GeoTab.psParc == 0 && GeoTab.nDielov > 0)
            {
                comToRun = new string[] { this.getCmdZbyt(1, sortVv), getCmdZost(2) };
            }
            else if (GeoTab.knDiely > 0)
            {
                // Groups 4 and 5 are printed only when knDiely is above 0, the same test
                // LoadVVtable uses to choose them.
                comToRun = new string[] { getCmdZbyt(1, sortVv), getCmdZost(2), getCmdZbyt(4, sortVv), this.getCmdZost(5) };
            }
            else
            {
                comToRun = new string[] { getCmdZbyt(1, sortVv), getCmdZost(2), strOut };
            }

            // This delete has no try around it and runs after the one above, so printVV is empty
            // before the copies.
            cmd1 = new SqlCeCommand("delete from " + tabVVName, conn);
            cmd1.ExecuteNonQuery();

            SqlCeResultSet rdrP;

            // Each query is run and its rows go to printVV in array order, and a query with no
            // rows adds nothing.
            for (int i = 0; i < comToRun.Length; i++)
            {
                cmd1.CommandText = comToRun[i];

                rdrP = cmd1.ExecuteResultSet(ResultSetOptions.Scrollable);
                if (rdrP.HasRows)
                {
                    datFil.FillSqlCeFromResultSet(Properties.Settings.Default.GPdataConStr, rdrP, tabVVName);
                }
                rdrP.Dispose();
            }

            // upravyTlace must run after all copies, since it edits the rows now in printVV.
            upravyTlace(cmd1);

            // gpc is read on the same connection before it is closed.
            cmd1.CommandText = "Select [gpc] from GP_POPIS";
            string gpCi = "";
            try
            {
                gpCi = cmd1.ExecuteScalar().ToString();
            }
            catch
            {
            }

            cmd1.Dispose();
            conn.Close();

            return gpCi;
        }

        /// <summary>
        /// Query for an old-state group (1 or 4), with the land-type abbreviations looked up twice
        /// in drp, once for each side. A land-use code of 0 becomes NULL.
        /// </summary>
        private string getCmdZbyt(int skupina, byte sort)
        {
            string zbytStr;

            // Both joins are LEFT joins, so rows without a drp code keep a null abbreviation.
            zbytStr = "SELECT VVtab1.clv, VVtab1.pkv, VVtab1.cpaPk, VVtab1.cpaE, VVtab1.cpaC, VVtab1.ds_vym, drp.skratka AS ds_drpStr, drp_1.skratka AS ns_drpStr, VVtab1.ds_cpan,VVtab1.zm_cdi, VVtab1.zm_dscpa, VVtab1.zm_nscpa, VVtab1.zm_vym, VVtab1.ns_cpa, VVtab1.ns_vym, CASE VVtab1.ns_pkk WHEN 0 THEN NULL ELSE VVtab1.ns_pkk END AS ns_pkk , VVtab1.ns_nadob, VVtab1.ns_stav, VVtab1.skupina, VVtab1.zm_dsdrn, VVtab1.order_del, VVtab1.poz_nad_p FROM VVtab1 LEFT OUTER JOIN drp ON VVtab1.ds_drp = drp.drp LEFT OUTER JOIN drp AS drp_1 ON VVtab1.ns_drp = drp_1.drp WHERE skupina=" + skupina;
            // Sort 2 puts sheet order first. Any other value sorts by key only.
            switch (sort)
            {
                case 2:
                    zbytStr = zbytStr + " ORDER BY VVtab1.drn_clv, VVtab1.ns_dscpan";
                    break;

                default:
                    zbytStr = zbytStr + " ORDER BY VVtab1.ns_dscpan";
                    break;
            }
            return zbytStr;
        }

        /// <summary>
        /// Query for a parts group (2 or 5), ordered by new-state key and then part number. It has
        /// no sort option.
        /// </summary>
        private string getCmdZost(int skupina)
        {
            string ostaStr;

            // Unlike getCmdZbyt, ns_pkk is passed through unchanged here, 0 included.
            ostaStr = "SELECT VVtab1.zm_cdi, VVtab1.zm_dscpa, VVtab1.zm_nscpa, VVtab1.zm_vym, VVtab1.ns_cpa, drp_1.skratka AS ns_drpStr, VVtab1.ns_vym, VVtab1.ns_pkk, VVtab1.ns_nadob, VVtab1.ns_stav, VVtab1.skupina FROM VVtab1 LEFT OUTER JOIN drp AS drp_1 ON VVtab1.ns_drp = drp_1.drp WHERE skupina=" + skupina + " ORDER BY VVtab1.zm_nscpan,VVtab1.zm_cdi";
            return ostaStr;
        }

        /// <summary>
        /// Adjusts the printVV rows that have any old-state number. For origin-1 rows whose
        /// new-state area is missing or 0, "zaniká" replaces the land type. For other rows, the
        /// new-state number and land type are wrapped in parentheses.
        /// </summary>
        private void upravyTlace(SqlCeCommand cmd1)
        {
            string tabVVName = "printVV";

            // The computed drn is 1 when cpaC is set and 2 otherwise, so both origin 2 and origin
            // 5 rows count as 2.
            cmd1.CommandText = "Select ns_cpa, ns_vym, ns_drpStr, Case When [cpaC] Is Null Then 2 Else 1 End As drn From " + tabVVName + " Where (cpaPk Is Not Null OR cpaE Is Not Null OR cpaC Is Not Null)";
            SqlCeResultSet rdr1;
            rdr1 = cmd1.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);
            if (rdr1.HasRows)
            {
                while (rdr1.Read())
                {
                    // Origin-1 rows are changed only when they have a new-state number and its
                    // area is null or 0.
                    if ((int)rdr1[3] == 1)  // C - parcela
                    {
                        try
                        {
                            // A row whose check throws is left unchanged by the empty catch.
                            if (!rdr1.IsDBNull(0) && (SqlString)rdr1.GetSqlString(0) != "")
                            {
                                if (rdr1[1] == System.DBNull.Value || (int)rdr1[1] == 0)
                                {
                                    rdr1.SetString(2, "zaniká");
                                    rdr1.Update();
                                }
                            }

                        }
                        catch { }
                    }
                    else
                    {
                        try
                        {
                            // For example, number "45" with area 120 and land type "orná pôda"
                            // becomes "(45" and "orná pôda)". Area 0 gives "zaniká)" instead.
                            rdr1.SetString(0, "(" + rdr1[0].ToString().Trim());
                            // A null area makes this cast throw, and the empty catch then skips
                            // Update for the row.
                            if ((int)rdr1[1] == 0)
                            {
                                rdr1.SetString(2, "zaniká)");
                            }
                            else
                            {
                                // The land-type text is cut to 12 characters before the closing
                                // parenthesis is added.
                                string akV = rdr1[2].ToString().Trim();
                                if (akV.Length > 12)
                                {
                                    akV = akV.Substring(0, 12);
                                }
                                rdr1.SetString(2, akV + ")");
                            }
                            rdr1.Update();
                        }
                        catch { }
                    }
                }
            }
            rdr1.Dispose();
        }

        /// <summary>
        /// Fills dsdrp_rel and nsdrp_rel in each row of dtRep with the trimmed skratka of the
        /// ds_drp and ns_drp codes from dtDrp. A code with no match gives "(chyba!)". A null code
        /// leaves its target unchanged.
        /// </summary>
        public void FillReportTable(DataTable dtRep, DataTable dtDrp)
        {
            int od = dtRep.Columns.IndexOf("ds_drp");
            int on = dtRep.Columns.IndexOf("ns_drp");

            int fd = dtRep.Columns.IndexOf("dsdrp_rel");
            int fn = dtRep.Columns.IndexOf("nsdrp_rel");

            byte iDrp;
            DataRow drP;

            // dtDrp needs a primary key on the code column, or Rows.Find throws.
            foreach (DataRow row in dtRep.Rows)
            {
                if (row[od] != System.DBNull.Value)
                {
                    iDrp = System.Convert.ToByte(row[od]);

                    // The code is passed as a byte, so a value outside 0–255 makes Convert.ToByte
                    // throw.
                    drP = dtDrp.Rows.Find(iDrp);
                    if (drP != null)
                    {
                        row[fd] = drP.Field<string>("skratka").Trim();
                    }
                    else
                    {
                        row[fd] = "(chyba!)";
                    }
                }

                // The new-state side follows the same rules.
                if (row[on] != System.DBNull.Value)
                {
                    byte jDrp = System.Convert.ToByte(row[on]);

                    drP = dtDrp.Rows.Find(jDrp);
                    if (drP != null)
                    {
                        row[fn] = drP.Field<string>("skratka").Trim();
                    }
                    else
                    {
                        row[fn] = "(chyba!)";
                    }
                }
            }

            return;
        }

        /// <summary>
        /// Delegates to the static clsPodpora.chkPsw, and the result is used as is.
        /// </summary>
        public string chkPsw(string valEnter)
        {
            return BRADARIX.clsPodpora.chkPsw(valEnter);
        }

        /// <summary>
        /// Runs only when the PripojIskn setting is on and chkPsw over area code, data path and
        /// format yields an integer. It then updates the status label and calls conectToData. It
        /// returns that call's error text, or "" when it did not run.
        /// </summary>
        public string IsknConnect(ToolStripProgressBar progBar1, ToolStripStatusLabel tsLab1)
        {
            String preErr = "";
            clsEnterPoint pods = new clsEnterPoint();

            int expFormat = Settings.Default.IsknFormat;
            string ckuFrmt = chkPsw(GeoTab.cisKu.ToString().Trim() + pods.dataPath.Trim() + expFormat.ToString());
            int casKu = 0;
            // The two conditions are nested, so both must hold before anything changes.
            if (Settings.Default.PripojIskn)
                if (int.TryParse(ckuFrmt, out casKu))
                {
                    tsLab1.Text = "Pripájanie databázy ISKN";
                    tsLab1.Image = Properties.Resources.plug_exclamation;
                    // The progress bar and label are handed on for the connect call to update.
                    preErr = pods.conectToData(casKu, GeoTab.cisKu, pods.dataPath, expFormat, progBar1, tsLab1);
                }
            return preErr;
        }

        /// <summary>
        /// The same as IsknConnect, but it calls reReadData and shows a different status text.
        /// </summary>
        public string IsknReRead(ToolStripProgressBar progBar1, ToolStripStatusLabel tsLab1)
        {
            String preErr = "";
            clsEnterPoint pods = new clsEnterPoint();

            int expFormat = Settings.Default.IsknFormat;
            string ckuFrmt = chkPsw(GeoTab.cisKu.ToString().Trim() + pods.dataPath.Trim() + expFormat.ToString());
            int casKu = 0;
            if (Settings.Default.PripojIskn)
                if (int.TryParse(ckuFrmt, out casKu))
                {
                    tsLab1.Text = "Znovanačítanie databázy ISKN";
                    tsLab1.Image = Properties.Resources.plug_exclamation;
                    // Returns the reread's error text, or "" when the conditions were not met.
                    preErr = pods.reReadData(casKu, GeoTab.cisKu, pods.dataPath, expFormat, progBar1, tsLab1);
                }
            return preErr;
        }

        /// <summary>
        /// Reads the graphics export into a table and writes it into the database. It returns a
        /// protocol of two headed parts: read problems, then write problems.
        /// </summary>
        public string impGeoplot2GP()
        {
            string strErr = "";
            string strTxt = "";

            // The write step runs even when reading was cancelled or failed. It then gets an empty
            // table with no columns.
            DataTable dt = impGeoplot2Table(out strErr);

            strErr = "NAČÍTANIE TEXTOVÉHO SÚBORU S ÚDAJMI Z GRAFIKY\n\n" + strErr + "\n\n";

            // fillGpDataFromTable opens and closes the shared conn itself.
            strTxt = "ZÁPIS DÁT Z GRAFIKY DO DATABÁZY\n\n" + fillGpDataFromTable(dt);

            return (strErr + strTxt);
        }

        /// <summary>
        /// Asks for a file and reads it into a 12-column table. Fields are separated by ";", and a
        /// trailing ";" is dropped. Only lines with exactly 12 fields become rows. retProto
        /// receives a line for every skipped line or field, or a note when the file was empty or
        /// the dialog was cancelled.
        /// </summary>
        private DataTable impGeoplot2Table(out string retProto)
        {
            DataTable dt = new DataTable();
            Encoding encoding = Encoding.Default;
            string retErr = "";
            char[] sepa = { ';' };
            string nSep = sepa[0].ToString();
            string lin = "";

            // Points in the file are replaced with the current culture's decimal separator before
            // parsing, so the numbers convert on any culture.
            string chkSep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string fuSep = ".";

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.RestoreDirectory = true;
            ofd.InitialDirectory = GeoTab5.Properties.Settings.Default.PracAdr;
            ofd.Filter = "Prieniky z Geoplotu (.gpr,.gpz) |*.gp*|Všetky súbory|*.*";

            // Cancelling the dialog returns the empty table created at the start.
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The lines go into the shared lines field, overwriting any previous content.
                lines = System.IO.File.ReadAllLines(ofd.FileName, encoding);

                if (lines.Length > 0)
                {
                    dt = getDataTableForGplt();

                    int noFl = dt.Columns.Count;
                    string conv = "";

                    for (int i = 0; i < lines.Length; i++)
                    {
                        // Every "." in the line is replaced, not only those inside numbers.
                        lin = lines[i].Trim().Replace(fuSep, chkSep);
                        // One trailing separator is removed, so a line ending in ";" splits into
                        // the same count as one without it.
                        lin = (lin.EndsWith(nSep) ? lin.Substring(0, lin.Length - 1) : lin);
                        string[] dat = lin.Split(sepa);

                        // For example, a line with 11 fields is skipped and reported with its
                        // 1-based line number.
                        if (dat.Length == noFl)
                        {
                            DataRow dRowNew = dt.NewRow();
                            for (int j = 0; j < noFl; j++)
                            {
                                try
                                {
                                    conv = dat[j].ToString();
                                    // Only fields containing the decimal separator are converted.
                                    // Other fields are stored as text and left to the column type.
                                    if (conv.Contains(chkSep))
                                    {
                                        // Decimal values are rounded to whole numbers. With a
                                        // comma separator, "12.6" becomes "12,6" and then 13.
                                        dRowNew[j] = Math.Round(System.Convert.ToDecimal(dat[j]), 0);
                                    }
                                    else
                                    {
                                        dRowNew[j] = dat[j];
                                    }
                                }
                                catch
                                {
                                    // A field that fails conversion stays null in the row, and the
                                    // row is still added.
                                    retErr = retErr + String.Format("Riadok {0}, položka {1} vynechaná - údaj ({2}) sa nepodarilo načítať).\n", i + 1, j, dat[j]);
                                }
                            }
                            dt.Rows.Add(dRowNew);
                        }
                        else
                        {
                            // The reported count includes any empty fields inside the line.
                            retErr = retErr + String.Format("Riadok {0} vynechaný - počet položiek ({1}) nesúhlasí s požadovaným počtom ({2}).\n", i + 1, dat.Length, noFl);
                        }
                    }
                }
                else
                {
                    retErr = retErr + "Súbor je prázdny.";
                }
            }
            else
            {
                retErr = retErr + "Prerušené užívateľom.";
            }

            retProto = retErr;

            return dt;
        }

        /// <summary>
        /// Builds the 12 columns in the order the export gives its fields. Names containing "Vym"
        /// are Int32 and the rest are strings.
        /// </summary>
        private DataTable getDataTableForGplt()
        {
            DataTable dt = new DataTable("dtGraf");

            string[] schema = {
                                  "drn"
                                , "dsCpa"
                                , "dsVym"
                                , "dsDrp"
                                , "dsPkk"
                                , "diel"
                                , "zmVym"
                                , "nsDrn"
                                , "nsCpa"
                                , "nsVym"
                                , "nsDrp"
                                , "nsPkk"
                              };
            for (int i = 0; i < schema.Length; i++)
            {
                // The test is case-sensitive, so dsVym, zmVym and nsVym are the three integer
                // columns.
                if (schema[i].Contains("Vym"))
                {
                    dt.Columns.Add(schema[i], typeof(System.Int32));
                }
                else
                {
                    dt.Columns.Add(schema[i], typeof(System.String));
                }

            }
            return dt;
        }

        /// <summary>
        /// Writes the imported rows into PARCELA_DS, PARCELA_NS and DIEL, each row replacing any
        /// stored row with the same key. It then recomputes remaining areas, renumbers PARCELA_NS
        /// ids, sets ds_cpan for origin-1 new-state parcels and ensures the ZMENY header row. It
        /// returns the collected errors.
        /// </summary>
        private string fillGpDataFromTable(DataTable dt)
        {
            // The shared conn is replaced. Callers that relied on the previous one must not be
            // running.
            conn = new SqlCeConnection(Properties.Settings.Default.GPdataConStr);

            string err = "";

            SqlCeCommand cmd = conn.CreateCommand();
            cmd.CommandText = "PARCELA_DS";
            cmd.CommandType = CommandType.TableDirect;
            // The Cpan index lets SetRange with Match restrict each result set to one key.
            cmd.IndexName = "Cpan";

            conn.Open();
            // This result set is replaced for each parcel below. Opening it here gives the first
            // Close something to close.
            SqlCeResultSet rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);

            SqlCeCommand cms = conn.CreateCommand();
            cms.CommandText = "PARCELA_NS";
            cms.CommandType = CommandType.TableDirect;
            cms.IndexName = "Cpan";
            SqlCeResultSet rss = cms.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);

            // Old-state fields, in the order the positions rD[0] to rD[4] below rely on.
            string[] fldDs = { "drn", "dsCpa", "dsVym", "dsDrp", "dsPkk" };

            // One row per distinct combination of these columns, so a parcel repeated across
            // several parts is written once.
            DataTable dtDs = dtDistinct(dt, fldDs, "dtDs");

            String dsCpa;

            // Table for PARCELA_DS
            foreach (DataRow rD in dtDs.Rows)
            {
                dsCpa = rD[1] == System.DBNull.Value ? "" : rD[1].ToString();

                // Rows without an old-state number are skipped.
                if (dsCpa != "")
                {
                    string[] fromBradarix = null;

                    byte dsDrn = 0;
                    string dsClv = "";
                    int dsVym = 0;
                    int dsDrp = 0;
                    int dsPkk = 0;

                    // A blank origin counts as 0.
                    int drn = string.IsNullOrEmpty(rD[0].ToString()) ? 0 : System.Convert.ToInt32(rD[0]);

                    try
                    {
                        if (drn == 0)  // for items from manual GPlot with not inserted drn - forbiden C-Kn and E-Kn identical parcel numbers
                        {
                            // Origin 0 is treated as 1. The parcel is looked up through
                            // getBradarix, and when nothing comes back the file's values are used
                            // and clv is "0".
                            dsDrn = 1;
                            fromBradarix = getBradarix(dsCpa, dsDrn);

                            if (fromBradarix == null)
                            {
                                dsVym = (int)rD[2];
                                dsDrp = String.IsNullOrEmpty(rD[3].ToString()) ? 0 : System.Convert.ToInt32(rD[3]);
                                dsClv = "0";
                            }
                            else
                            {
                                // Fields 1 to 4 of the looked-up line are read as area, land type,
                                // land use and sheet number. A value that does not parse goes to
                                // the catch and is reported.
                                dsVym = int.Parse(fromBradarix[1]);
                                dsDrp = byte.Parse(fromBradarix[2]);
                                dsPkk = byte.Parse(fromBradarix[3]);
                                dsClv = fromBradarix[4];
                            }
                        }
                        else if (drn == 1 || drn == 2)
                        {
                            dsDrn = (byte)drn;
                            fromBradarix = getBradarix(dsCpa, dsDrn);

                            if (fromBradarix == null)
                            {
                                dsVym = (int)rD[2];
                                dsDrp = String.IsNullOrEmpty(rD[3].ToString()) ? 0 : System.Convert.ToInt32(rD[3]);
                                // Origins 1 and 2 get clv "?" when the lookup finds nothing,
                                // unlike the "0" used for origin 0.
                                dsClv = "?";
                            }
                            else
                            {
                                dsVym = int.Parse(fromBradarix[1]);
                                dsDrp = byte.Parse(fromBradarix[2]);
                                dsPkk = String.IsNullOrEmpty(fromBradarix[3]) ? 0 : byte.Parse(fromBradarix[3]);
                                dsClv = fromBradarix[4];
                            }
                        }
                        else if (drn == 5)
                        {
                            // Origin 5 never uses the lookup: the file's area and land type are
                            // used, with clv "0".
                            dsDrn = (byte)drn;
                            dsVym = (int)rD[2];
                            dsDrp = String.IsNullOrEmpty(rD[3].ToString()) ? 0 : System.Convert.ToInt32(rD[3]);
                            dsClv = "0";
                        }
                        else
                        {
                            // Any other origin is reported. dsDrn stays 0, and the row is still
                            // written below with that origin.
                            err = err + String.Format("Chybný kód pôvodu ({1}) parcely doterajšieho stavu {0}.\n", dsCpa, drn);
                        }
                    }
                    catch
                    {
                        err = err + String.Format("Chyby v údajoch parcely {0} doterajšieho stavu, pôvodu {1}.\n", dsCpa, drn == 0 ? 1 : drn);
                    }

                    // The key is built from the origin actually used, so an origin 0 becomes key
                    // origin 1.
                    string cPdStr = NormParcStr(dsCpa, dsDrn.ToString());
                    int clv = 0;

                    // The result set is reopened restricted to this key, so the Read and Delete
                    // below act only on a stored parcel with the same key.
                    rs.Close();

                    object[] var = { cPdStr };
                    cmd.SetRange(DbRangeOptions.Match, var, null);
                    rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);

                    // delete
                    if (rs.HasRows)
                    {
                        // Only the first matching row is deleted. The new record then replaces it.
                        if (rs.Read())
                        {
                            try
                            {
                                rs.Delete();
                            }
                            catch
                            {
                                err = err + String.Format("Neviem zmazať pôvodnú parcelu {0} doterajšieho stavu, pôvodu {1}.\n", dsCpa, drn == 0 ? 1 : drn);
                            }
                        }
                    }

                    // Columns are set by position, so these indexes follow the column order of
                    // PARCELA_DS.
                    SqlCeUpdatableRecord rec = rs.CreateRecord();

                    rec.SetByte(0, dsDrn);
                    rec.SetString(1, dsCpa);

                    if (!String.IsNullOrEmpty(dsClv)) rec.SetString(2, dsClv);
                    rec.SetValue(4, dsVym);

                    // A land type is stored only when it is 1 to 14. Otherwise the column keeps
                    // its default.
                    if (dsDrp > 0 && dsDrp < 15)
                    {
                        rec.SetByte(5, (byte)dsDrp);
                    }

                    // clv is always 0 in column 7 here.
                    rec.SetInt32(7, clv);
                    rec.SetString(8, cPdStr);

                    try
                    {
                        rs.Insert(rec);
                    }
                    catch
                    {
                        err = err + String.Format("Neviem vložiť údaje parcely {0} doterajšieho stavu, pôvodu {1}.\n", dsCpa, drn == 0 ? 1 : drn);
                    }

                    // Origins 2 and 5 also get a new-state row with the same key, and so does
                    // every parcel when vecneBrem is set.
                    if (drn == 2 || drn == 5 || GeoTab.vecneBrem)
                    {
                        // The new-state result set is reopened restricted to the same key, so only
                        // an existing row with that key is replaced.
                        rss.Close();

                        cms.SetRange(DbRangeOptions.Match, var, null);
                        rss = cms.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);

                        if (rss.HasRows)
                        {
                            if (rss.Read())
                            {
                                try
                                {
                                    rss.Delete();
                                }
                                catch
                                {
                                    err = err + String.Format("Neviem zmazať pôvodnú parcelu {0} nového stavu, pôvodu {1}.\n", dsCpa, drn);
                                }
                            }
                        }

                        SqlCeUpdatableRecord recs = rss.CreateRecord();

                        // Origin, number, area and land type are copied from the old-state record
                        // by position. The key goes to both column 8 and column 9.
                        recs[0] = rec[0];
                        recs[1] = rec[1];
                        recs[2] = rec[4];
                        recs[3] = rec[5];

                        // With vecneBrem, land use is set only for origin 1 with a value from 1 to
                        // 99. Without it, origins above 1 get 0.
                        if (GeoTab.vecneBrem)
                        {
                            if (dsPkk > 0 && dsPkk < 100 && dsDrn == 1)
                            {
                                recs.SetInt32(4, dsPkk);
                            }
                        }
                        else if (dsDrn > 1)
                        {
                            recs.SetInt32(4, 0);
                        }

                        // Column 9 of the new-state row holds the same key as column 8.
                        recs[7] = rec[7];
                        recs[8] = rec[8];
                        recs[9] = rec[8];

                        try
                        {
                            rss.Insert(recs);
                        }
                        catch
                        {
                            err = err + String.Format("Neviem vložiť údaje parcely {0} nového stavu, pôvodu {1}.\n", dsCpa, drn);
                        }
                    }

                    rs.Close();
                }
            }

            // Table for PARCELA_NS
            if (!GeoTab.vecneBrem)
            {
                // Without vecneBrem the new-state side of the file is written separately. Every
                // such parcel gets origin 1.
                string[] fldNs = { "nsDrn", "nsCpa", "nsVym", "nsDrp", "nsPkk" };
                DataTable dtNs = dtDistinct(dt, fldNs, "dtNs");
                String nsCpa;

                foreach (DataRow rD in dtNs.Rows)
                {
                    // Rows without a new-state number are skipped.
                    nsCpa = rD[1] == System.DBNull.Value ? "" : rD[1].ToString();

                    if (nsCpa != "")
                    {
                        // Origin 1 is fixed here, so the new-state key always uses origin 1.
                        byte nsDrn = 1;
                        int nsVym = 0;
                        int nsDrp = 0;
                        int nsPkk = 0;
                        try
                        {
                            nsVym = (int)rD[2];
                            nsDrp = String.IsNullOrEmpty(rD[3].ToString()) ? 0 : System.Convert.ToInt32(rD[3]);
                            // Land use keeps only the last three digits. For example, 12034 gives
                            // 34, which is then stored only when it is 1 to 99.
                            nsPkk = String.IsNullOrEmpty(rD[4].ToString()) ? 0 : System.Convert.ToInt32(rD[4]) % 1000;
                        }
                        catch
                        {
                            err = err + String.Format("Chyby v údajoch parcely {0} nového stavu, pôvodu {1}.\n", nsCpa, nsDrn);
                        }

                        // nknrieselo stays 0 and is stored in column 7.
                        string cPnStr = NormParcStr(nsCpa, nsDrn.ToString());
                        int nknrieselo = 0;

                        // The old-state result set is reopened without a range, so the Seek can
                        // test any key.
                        cmd.SetRange(DbRangeOptions.Default, null, null);
                        rs = cmd.ExecuteResultSet(ResultSetOptions.Scrollable);

                        object[] var = { cPnStr };
                        // osrov is true when an old-state parcel has the same key. It decides what
                        // goes into column 9 below.
                        bool osrov = rs.Seek(DbSeekOptions.FirstEqual, var);
                        rss.Close();

                        // The new-state result set is restricted to this key so that a stored row
                        // with it is replaced.
                        cms.SetRange(DbRangeOptions.Match, var, null);
                        rss = cms.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);

                        if (rss.HasRows)
                        {
                            if (rss.Read())
                            {
                                try
                                {
                                    rss.Delete();
                                }
                                catch
                                {
                                    err = err + String.Format("Neviem zmazať pôvodnú parcelu {0} nového stavu, pôvodu {1}.\n", nsCpa, nsDrn);
                                }
                            }
                        }



                        // Columns are set by position, following the column order of PARCELA_NS.
                        SqlCeUpdatableRecord recs = rss.CreateRecord();

                        recs.SetByte(0, nsDrn);
                        recs.SetString(1, nsCpa);
                        recs.SetValue(2, nsVym);
                        if (nsDrp > 0 && nsDrp < 15)
                        {
                            recs.SetByte(3, (byte)nsDrp);
                        }
                        if (nsPkk > 0 && nsPkk < 100)
                        {
                            recs.SetInt32(4, nsPkk);
                        }
                        // Column 7 always receives 0 here.
                        recs.SetInt32(7, nknrieselo);
                        recs.SetString(8, cPnStr);

                        // Column 9 gets the key only when an old-state parcel with the same key
                        // exists, and is empty otherwise.
                        if (osrov)
                        {
                            recs.SetString(9, cPnStr);
                        }
                        else
                        {
                            recs.SetString(9, string.Empty);
                        }

                        try
                        {
                            rss.Insert(recs);
                        }
                        catch
                        {
                            err = err + String.Format("Neviem vložiť údaje parcely {0} nového stavu, pôvodu {1}.\n", nsCpa, nsDrn);
                        }
                    }
                }
            }

            // Parts are written through the Diel index, which allows restricting by part number.
            SqlCeCommand cmdD = conn.CreateCommand();
            cmdD.CommandText = "DIEL";
            cmdD.CommandType = CommandType.TableDirect;
            cmdD.IndexName = "Diel";

            SqlCeResultSet rsD = cmdD.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);

            // Part fields, in the order the positions rD[0] to rD[5] below rely on.
            string[] fldDiel = { "diel", "zmVym", "drn", "dsCpa", "nsDrn", "nsCpa" };

            DataTable dtZm = dtDistinct(dt, fldDiel, "dtZm");

            byte rDDrn = 0;
            foreach (DataRow rD in dtZm.Rows)
            {
                // Rows with no part number, or 0, are skipped.
                int diel = string.IsNullOrEmpty(rD[0].ToString()) ? 0 : System.Convert.ToInt32(rD[0]);

                if (diel > 0)
                {
                    string dscpa = "";
                    int zmVym = 0;
                    byte dsdrnp = 1;
                    string nscpa = "";
                    // Both origins in the file are read, but only the old-state origin is used.
                    // The new-state origin of a part is always 1 (dsdrnp).
                    int onDiel = string.IsNullOrEmpty(rD[2].ToString()) ? 0 : System.Convert.ToInt32(rD[2]);
                    int onnDiel = string.IsNullOrEmpty(rD[4].ToString()) ? 0 : System.Convert.ToInt32(rD[4]);

                    // A blank or 0 old-state origin becomes 1.
                    if (onDiel == 0)
                    {
                        rDDrn = 1;
                    }
                    else
                    {
                        rDDrn = (byte)onDiel;
                    }

                    try
                    {
                        zmVym = (int)rD[1];
                        dscpa = string.IsNullOrEmpty(rD[3].ToString()) ? "" : rD[3].ToString();
                        nscpa = string.IsNullOrEmpty(rD[5].ToString()) ? "" : rD[5].ToString();
                    }
                    catch
                    {
                        err = err + String.Format("Chyby v údajoch dielu {0} v časti zmeny.\n", diel);
                    }

                    // The two keys join the part to PARCELA_DS and PARCELA_NS and are built with
                    // the same origins as above.
                    string cPdZam = NormParcStr(dscpa, rDDrn.ToString());
                    string cPsZam = NormParcStr(nscpa, dsdrnp.ToString());
                    int diPruh = 0;

                    object[] var = { diel };

                    rsD.Close();   // the one opened for the part before
                    cmdD.SetRange(DbRangeOptions.Match, var, null);
                    // Restricted to this part number, so a stored part with the same number is
                    // replaced.
                    rsD = cmdD.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);

                    // delete
                    if (rsD.HasRows)
                    {
                        if (rsD.Read())
                        {
                            try
                            {
                                rsD.Delete();
                            }
                            catch
                            {
                                err = err + String.Format("Neviem zmazať pôvodný diel {0} v časti zmeny.\n", diel);
                            }
                        }
                    }
                    // Columns are set by position, following the column order of DIEL.
                    SqlCeUpdatableRecord recD = rsD.CreateRecord();

                    // Column 6 below always receives 0.
                    recD.SetInt32(0, diel);
                    recD.SetString(1, dscpa);
                    recD.SetByte(2, rDDrn);
                    recD.SetString(3, nscpa);
                    recD.SetByte(4, dsdrnp);
                    recD.SetValue(5, zmVym);

                    recD.SetInt32(6, diPruh);

                    recD.SetString(7, cPdZam);
                    recD.SetString(8, cPsZam);

                    try
                    {
                        rsD.Insert(recD);
                    }
                    catch
                    {
                        err = err + String.Format("Neviem vložiť údaje dielu {0} v časti zmeny.\n", diel);
                    }
                }

            }


            rs.Close();
            cmd.Dispose();

            rss.Close();
            cms.Dispose();

            rsD.Close();
            cmdD.Dispose();

            cms = conn.CreateCommand();
            // New-state parcels with origin above 1 are the rows mirrored from old-state parcels
            // above, so their area is reduced by their parts.
            cms.CommandText = "Select [cpan],[vym],[cpa],[drn] From PARCELA_NS Where drn>1 Order By cpan";

            cmd = conn.CreateCommand();
            // The parts are matched on ds_cpan, the old-state key that the mirrored parcel shares.
            cmd.CommandText = "Select Sum([vym]) As [sumDiel] From DIEL Where ds_cpan = @ds_cpan";
            SqlCeParameter paraCpan = new SqlCeParameter("@ds_cpan", SqlDbType.NVarChar, 12);
            cmd.Parameters.Add(paraCpan);

            int nDiel = 0;

            // The result set is opened updatable so each area can be rewritten in place.
            rss = cms.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);
            while (rss.Read())
            {
                cmd.Parameters[0].Value = rss[0];
                try
                {
                    object sumDiel = cmd.ExecuteScalar();
                    // SUM over no rows returns DBNull, which counts as 0.
                    nDiel = sumDiel == System.DBNull.Value ? 0 : (int)sumDiel;
                }
                catch
                {
                    nDiel = 0;
                    err = err + String.Format("Chyba pri výpočte zvyškovej výmery parcely {0} pôvodu {1}.\n", rss.GetString(2), rss.GetByte(3));
                }

                // For example, area 800 with parts of 150 and 250 becomes 400. A null area becomes
                // 0.
                nDiel = rss[1] == System.DBNull.Value ? 0 : rss.GetInt32(1) - nDiel;
                rss.SetInt32(1, nDiel);
                rss.Update();
            }

            // Every PARCELA_NS_Id is renumbered from 0 in the order the rows are read.
            cms.CommandText = "Select [PARCELA_NS_Id] From PARCELA_NS";

            rss = cms.ExecuteResultSet(ResultSetOptions.Updatable);
            int nus = 0;
            while (rss.Read())
            {
                // The ids are rewritten one row at a time through the updatable result set.
                rss.SetInt32(0, nus++);
                rss.Update();
            }
            rss.Close();

            // The parts are opened on the I_nscpan index, so a Seek by new-state key shows whether
            // a parcel has parts.
            cmd.CommandText = "DIEL";
            cmd.CommandType = CommandType.TableDirect;
            cmd.IndexName = "I_nscpan";

            rsD = cmd.ExecuteResultSet(ResultSetOptions.Scrollable);
            // Origin-1 new-state parcels in key order, with ds_cpan to be set.
            cms.CommandText = "Select [ds_cpan],[cpa],[cpan] From PARCELA_NS Where drn=1 Order By cpan";

            rss = cms.ExecuteResultSet(ResultSetOptions.Updatable);

            string nspcd = "";
            string nsdscpan = "";
            string nsdrn = "";
            string nsdscpanNew = "";

            while (rss.Read())
            {
                // A null ds_cpan counts as empty.
                nsdscpanNew = rss.IsDBNull(0) ? "" : rss.GetString(0);
                object[] var = { rss.GetString(2) };
                // osrov is true when at least one part leads to this new-state parcel.
                bool osrov = rsD.Seek(DbSeekOptions.FirstEqual, var);

                // A parcel that has parts gets its ds_cpan cleared. The parts then link it to its
                // old-state parcels.
                if (osrov)
                {
                    if (!String.IsNullOrEmpty(nsdscpanNew))
                    {
                        rss.SetString(0, "");
                        rss.Update();
                    }
                }
                else
                {
                    // A parcel without parts and without ds_cpan takes the old-state parcel from
                    // the import row with the largest dsVym. For example, "7/2" listed with old
                    // parcel "7" (area 500) and "8" (area 300) gets the key of "7".
                    if (String.IsNullOrEmpty(nsdscpanNew))
                    {
                        nspcd = rss.GetString(1);
                        // Only import rows with origin "1" or a blank origin count. Sorting by
                        // dsVym descending puts the largest first.
                        DataRow[] rNs = dt.Select("nsCpa = '" + nspcd + "' And (drn = '1' Or drn = '')", "dsVym DESC");

                        if (rNs.Length > 0)
                        {
                            nsdscpan = rNs[0]["dsCpa"].ToString();
                            nsdrn = rNs[0]["drn"].ToString();

                            nsdrn = (nsdrn == "" ? "1" : nsdrn);
                            nsdscpan = NormParcStr(nsdscpan, nsdrn);

                            // A blank origin from the file is turned into "1" before the key is
                            // built.
                            rss.SetString(0, nsdscpan);
                            rss.Update();
                        }
                    }
                }
            }
            cms.Dispose();
            cmd.Dispose();

            // Ensures the ZMENY header row as setZmeny does, on this connection.
            cmd = conn.CreateCommand();
            cmd.CommandText = "Select Count(*) from [ZMENY]";

            try
            {
                int nsCount = (int)cmd.ExecuteScalar();
                if (nsCount > 0)
                {
                    cmd.CommandText = "Update [ZMENY] Set [ZMENY_Id] = 0, [KU_Id] = 0";
                }
                else
                {
                    cmd.CommandText = "Insert Into [ZMENY] (ZMENY_Id,KU_Id) Values (0,0)";
                }

                cmd.ExecuteNonQuery();
            }
            catch { }

            cmd.Dispose();

            conn.Close();

            return err;
        }

        /// <summary>
        /// Keeps only the listed columns, in the listed order, with one row per distinct
        /// combination. Callers read the result by position for this reason.
        /// </summary>
        private DataTable dtDistinct(DataTable dtFrom, string[] columns, string tableName)
        {
            // ToTable with distinct set to true compares all the listed columns at once.
            DataTable dtMem = dtFrom.DefaultView.ToTable(tableName, true, columns);

            return dtMem;
        }

        /// <summary>
        /// Looks up one parcel through clsEnterPoint and returns its CSV fields split on ";". It
        /// returns null when the lookup is off, when the area does not match, when the origin is
        /// not 1 or 2, when the number is empty, or when the result is empty.
        /// </summary>
        private string[] getBradarix(string cpa, byte pov)
        {
            clsEnterPoint pods = new clsEnterPoint();

            string[] fromBradarix2 = null;

            // Both conditions must hold: GeoTab.iskn is on and the connected area equals
            // GeoTab.cisKu.
            if (GeoTab.iskn && GeoTab.cisKu == pods.cisKu)
            {
                if (pov == 1 || pov == 2)  // for manualy C-No and E-Kn in grafic item
                {
                    string gpTab = "";
                    string psw = chkPsw(GeoTab.cisKu + pods.dataPath + pov + cpa);
                    if (!String.IsNullOrEmpty(cpa))
                    {
                        gpTab = pods.getOneParcCsv(int.Parse(psw), GeoTab.cisKu, pods.dataPath, (int)pov, cpa);
                        if (gpTab != "")
                        {
                            // Callers read fields 1 to 4 from this array.
                            fromBradarix2 = gpTab.Split(';');
                        }
                    }
                }
            }
            return fromBradarix2;
        }


        /// <summary>
        /// Copies the working database file GPdata.sdf in the Codebook folder under the user's
        /// application data folder. Mode 1 copies it to GPdata.bak, and any other value copies the
        /// .bak back over the .sdf. It returns "Súbor nenájdeny" when the source file is missing.
        /// </summary>
        public string bakGpData(byte what)
        {
            string outStr = "";

            // The path is fixed and does not depend on the GPdataConStr setting.
            string gpPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Codebook\\GPdata.";
            string sFile = "";
            string dFile = "";

            // The target is overwritten whenever the source exists.
            if (what == 1)
            {
                sFile = gpPath + "sdf";
                dFile = gpPath + "bak";
            }
            else
            {
                sFile = gpPath + "bak";
                dFile = gpPath + "sdf";
            }

            // Only the presence of the source is checked. A failing copy throws to the caller.
            if (System.IO.File.Exists(sFile))
            {
                System.IO.File.Copy(sFile, dFile, true);
            }
            else
            {
                outStr = "Súbor nenájdeny";
            }
            return outStr;
        }

        /// <summary>
        /// Renders pages 1 to pageCount of locRep as separate images. Each file is named dirNam +
        /// filNam + page number + filExt, so "out\" + "vv" + 2 + ".png" gives out\vv2.png. dirNam
        /// must end with a separator.
        /// </summary>
        public void rep2ImageMultiPg(string filExt, string devInfType, int pageCount, int imgDpi, string filNam, string dirNam, Microsoft.Reporting.WinForms.Report locRep)
        {
            string mimeType;
            string encoding;
            string filenameExtension;
            string deviceInfo;
            string[] streams;
            byte[] renderedBytes = null;
            Microsoft.Reporting.WinForms.Warning[] warnings;

            int stLok = 1;

            // Each page is rendered by its own call, so one failing page does not stop the rest.
            for (int i = stLok; i <= pageCount; i++)
            {
                // The device info sets both DPI values, the image format and the start page for
                // this page.
                deviceInfo = "<DeviceInfo><DpiX>" + imgDpi + "</DpiX><DpiY>" + imgDpi + "</DpiY>" + "<OutputFormat>" + devInfType + "</OutputFormat><StartPage>" + i + "</StartPage></DeviceInfo>";

                try
                {
                    // Each call renders from StartPage. The bytes written are those returned for
                    // this page's call.
                    renderedBytes = locRep.Render("Image", deviceInfo, out mimeType, out encoding, out filenameExtension, out streams, out warnings);
                    if (renderedBytes.Length > 0)
                    {
                        // An empty rendering writes no file.
                        System.IO.File.WriteAllBytes(dirNam + filNam + i.ToString() + filExt, renderedBytes);
                    }
                }
                catch (Exception er)
                {
                    // A failed page is reported with its number, and the loop goes on with the
                    // next page.
                    MessageBox.Show("Strana " + i + "- problém s exportom. " + er.Message, "GeoTab", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return;
        }

        public void rep2ImageOnePg()
        {
        }

        /// <summary>
        /// Updates the area comparison table from tableName and computes allowed deviations against
        /// the graphics areas. The table is written back for the report.
        /// </summary>
        public void AktTabTsVym(string tableName)
        {
            // The codebook connection is handed to vgiCheck, which reads its coefficients through
            // it.
            SqlCeConnection connGp = new SqlCeConnection(Settings.Default.GPdataConStr);
            SqlCeConnection connCis = new SqlCeConnection(Settings.Default.CodebookConnectionString);

            SqlCeCommand cmd = connGp.CreateCommand();
            cmd.CommandText = "Select * From TS_VYMPAR";

            // TS_VYMPAR is loaded whole. Rows changed below are written back through datFil at the
            // end.
            connGp.Open();
            SqlCeDataReader rdr = cmd.ExecuteReader();
            DataTable dtVym = new DataTable();
            dtVym.Load(rdr);
            rdr.Close();
            rdr.Dispose();

            // An empty TS_VYMPAR means nothing is updated or written.
            if (dtVym.Rows.Count > 0)
            {
                int odchPevna = -1;
                // odchPevna stays -1, which selects the formula branch for KN maps.
                vgiCheck vgi = new vgiCheck();

                // The first TS_POPIS row supplies map kind, scales and VGI file name.
                cmd.CommandText = "Select mapa_KN,mierka_KN,mierka_UO,vgiFile from TS_POPIS";
                SqlCeDataReader rdrPopis = cmd.ExecuteReader();

                if (rdrPopis.Read())
                {
                    string vgiFile = rdrPopis["vgiFile"] == DBNull.Value ? "" : rdrPopis["vgiFile"].ToString();
                    string vgiName = Path.GetFileNameWithoutExtension(vgiFile);

                    // The map counts as UO (2) when characters 7 and 8 of the file name without
                    // extension are "UO" in any case. For example, "123456uo" gives 2. Names
                    // shorter than 8 characters give 1.
                    vgi.mapaKnUo = vgiName.Length >= 8 && vgiName.Substring(6, 2).ToUpper() == "UO" ? 2 : 1;
                    // A null mapa_KN counts as 1.
                    vgi.mapaCisNecis = rdrPopis["mapa_KN"] == DBNull.Value ? (byte)1 : (byte)rdrPopis["mapa_KN"];
                    vgi.conCis = connCis;
                    vgi.mierkaKN = rdrPopis["mierka_KN"].ToString();
                    vgi.mierkaUO = rdrPopis["mierka_UO"].ToString();
                    // getOdVymKoef is called after the scales are set, and the deviation formula
                    // below uses its coefficients.
                    vgi.getOdVymKoef(connCis);
                    rdrPopis.Dispose();

                    // The parcels of tableName are read whole and looked up by key.
                    cmd.CommandText = "Select [cpan],[drn],[cpa],[vym],[drp],[pkk],[riesena] From " + tableName;
                    rdr = cmd.ExecuteReader();

                    DataTable dtGp = new DataTable("dtGp");
                    dtGp.Load(rdr);
                    // flg marks the parcels matched to a TS_VYMPAR row. Unmatched ones are added
                    // to TS_VYMPAR later.
                    dtGp.Columns.Add("flg", typeof(bool));
                    // AcceptChanges leaves the loaded rows unchanged, so only the flg edits differ
                    // from the original values.
                    dtGp.AcceptChanges();

                    // The key allows Rows.Find by cpan. Duplicate keys make setting the key throw.
                    DataColumn[] keys = { dtGp.Columns["cpan"] };
                    dtGp.PrimaryKey = keys;

                    int oCpan = dtVym.Columns.IndexOf("cpan");
                    int mapa = vgi.mapaKnUo;

                    foreach (DataRow rowVym in dtVym.Rows)
                    {
                        // Rows of TS_VYMPAR without a matching parcel keep their old values.
                        DataRow rowGp = dtGp.Rows.Find(rowVym[oCpan]);
                        if (rowGp != null)
                        {
                            rowVym["vym"] = rowGp["vym"];
                            rowVym["drp"] = rowGp["drp"];
                            rowVym["pkk"] = rowGp["pkk"];
                            // rowVym["ries"] is set only when riesena is not null, as true for
                            // values above 0.
                            if (rowGp["riesena"] != DBNull.Value)
                            {
                                rowVym["ries"] = (int)rowGp["riesena"] > 0;
                            }
                            rowGp["flg"] = true;

                            // The deviation is computed only when both areas are present.
                            if (rowVym["vym"] != DBNull.Value && rowVym["vymVgi"] != DBNull.Value)
                            {
                                int vym = (int)rowVym["vym"];
                                int vymVgi = (int)rowVym["vymVgi"];
                                // odch is the recorded area minus the graphics area. For example,
                                // 412 against 400 gives 12.
                                int odch = vym - vymVgi;
                                rowVym["odchSk"] = odch;

                                decimal odchKr = 0;
                                // KN maps (1) use the KN coefficients, and UO maps use the UO
                                // ones.
                                if (mapa == 1)
                                {
                                    if (odchPevna < 0)
                                    {
                                        // The allowed deviation is a·√vym − b, rounded to a whole
                                        // number. For vym 400, √400 is 20, so it is round(20a −
                                        // b).
                                        odchKr = Math.Round(vgi.aKnOdch * (decimal)Math.Sqrt((double)vym) - vgi.bKnOdch, 0);
                                    }
                                    else
                                    {
                                        odchKr = odchPevna;
                                    }
                                }
                                else
                                {
                                    odchKr = Math.Round(vgi.aUoOdch * (decimal)Math.Sqrt((double)vym) - vgi.bUoOdch, 0);
                                }

                                rowVym["odchKr"] = odchKr.ToString();
                                // A deviation larger in absolute value than the allowed one marks
                                // the row "Chyba!". Rows within the limit keep their previous
                                // note.
                                if (Math.Abs(odch) > odchKr)
                                {
                                    rowVym["pozn"] = "Chyba!";
                                }
                            }
                        }
                    }

                    // Parcels not matched to TS_VYMPAR and of the same origin as the map kind (drn
                    // 1 for KN, drn 2 for UO) are added as new rows.
                    DataRow[] rowsRest = dtGp.Select("[flg] Is Null And [drn] = " + mapa.ToString());
                    if (rowsRest.Length > 0)
                    {
                        for (int i = 0; i < rowsRest.Length; i++)
                        {
                            dtVym.ImportRow(rowsRest[i]);
                            // ImportRow copies the columns whose names match. The new row's origin
                            // label follows the map kind, and its note is "odpočítaním".
                            dtVym.Rows[dtVym.Rows.Count - 1]["povod"] = mapa == 1 ? "C-kn" : "E-kn";
                            dtVym.Rows[dtVym.Rows.Count - 1]["pozn"] = "odpočítaním";
                        }
                    }
                    // The table name must match the database table that datFil writes to.
                    dtVym.TableName = "TS_VYMPAR";
                    DataSet dsVym = new DataSet();
                    dsVym.Tables.Add(dtVym);
                    // The whole TS_VYMPAR content, changed rows and added rows together, is passed
                    // to datFil with the two flags given here.
                    datFil.FillSqlCeFromDataSet(Settings.Default.GPdataConStr, dsVym, true, false);
                }
                else
                {
                    // Without a TS_POPIS row the comparison table is not updated, and the user is
                    // told why.
                    MessageBox.Show("Údaje o mapovom operáte a VGI nenájdené, nedá sa aktualizovať tabuľka porovnania výmer.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    rdrPopis.Dispose();
                }
            }

            connGp.Close();
        }
    }
}
