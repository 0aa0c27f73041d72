/*
 * Gates each entry into the cadastral module behind clsPodpora.chkPsw, which receives the caller's
 * code and a string built by concatenating the call's own arguments, so a code is tied to those
 * exact values. Most entry points then compare the requested area number with the CisloKU setting
 * and either open a form, return data through fnc, or show a message box and return an empty
 * result. conectToData and reReadData load an area on a BackgroundWorker: importData packs the
 * arguments, DoWork loads and saves the new area into the settings, and the progress and
 * completion handlers update the host's progress bar and status label. All persistent state lives
 * in Properties.Settings.Default, and the setters here save it at once.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.ComponentModel;

namespace BRADARIX
{
    /// <summary>
    /// Holds no data of its own besides the shared fnc helper, the two host controls and the
    /// loaded-area text; every area number, name and data path is read from and written to the
    /// application settings.
    /// </summary>
    public class clsEnterPoint
    {
        /**
         * Knižnica vstupných bodov ISKN modulu
         * 
         * Vstupné parametre: PSW - aktivačný kód
         *                    CKU - číslo katastrálneho územia
         *                    dataPath - cesta do dátového adresára
         *                    DRN - druh parcely C/E
         *                    retVal - typ vrátených údajov
         *                    
         * Výstup: vráti vybrané čísla parciel, alebo výber kódov stavebných objektov oddelených bodkočiarkou
         * 
         * Poznámka: V aktivačom kóde je zapracovaná aj väzba na číslo katastrálneho územia !!!!
         * 
         **/

        clsIsknFnc fnc = new clsIsknFnc();

        /// <summary>
        /// Host controls handed in by conectToData or reReadData; the worker's progress and
        /// completion handlers write to whichever pair the latest of those calls stored, so they
        /// must be set before importData starts a load.
        /// </summary>
        ToolStripProgressBar progBarParent;
        ToolStripStatusLabel lblStatusParent;

        /// <summary>
        /// Same value as cisloKu(); the setter saves the settings file at once, so a change
        /// survives a restart without a later Save call.
        /// </summary>
        public int cisKu
        {
            get
            {
                return Properties.Settings.Default.CisloKU;
            }
            set
            {
                Properties.Settings.Default.CisloKU = value;
                Properties.Settings.Default.Save();
            }
        }
        /// <summary>
        /// Default data directory; assignment saves immediately, as with cisKu. conectToData builds
        /// the .fpu file path from its dataPath argument, not from this value.
        /// </summary>
        public string dataPath
        {
            get
            {
                return Properties.Settings.Default.DefaultDataDir;
            }
            set
            {
                Properties.Settings.Default.DefaultDataDir = value;
                Properties.Settings.Default.Save();
            }
        }
        /// <summary>
        /// Area name stored alongside CisloKU; only startViewerSetProp and a load that found its
        /// source write it, so it can lag behind cisKu when the number is set directly.
        /// </summary>
        public string nameKu
        {
            get
            {
                return Properties.Settings.Default.NazovKU;
            }
        }
        /// <summary>
        /// Read-only view of a setting that no code in this class writes.
        /// </summary>
        public string lastWriteVl
        {
            get
            {
                return Properties.Settings.Default.PosledZapisVl;
            }
        }
        /// <summary>
        /// Error text from the most recent load as returned by Kn2Resultset, empty when that load
        /// reported no errors.
        /// </summary>
        public string ErrorIskn
        {
            get
            {
                return Properties.Settings.Default.Errors;
            }
        }
        /// <summary>
        /// Method forms of cisKu and dataPath for callers that use calls instead of properties; the
        /// setters save immediately, as the properties do.
        /// </summary>
        public int cisloKu()
        {
            return Properties.Settings.Default.CisloKU;
        }
        public void cisloKu(int ck1)
        {
            Properties.Settings.Default.CisloKU = ck1;
            Properties.Settings.Default.Save();
        }
        public string datPath()
        {
            return Properties.Settings.Default.DefaultDataDir;
        }
        public void datPath(string dPath)
        {
            Properties.Settings.Default.DefaultDataDir = dPath;
            Properties.Settings.Default.Save();
        }
        /// <summary>
        /// getNameKu and getLastWriteVal mirror nameKu and lastWriteVl.
        /// </summary>
        public string getNameKu()
        {
            return Properties.Settings.Default.NazovKU;
        }
        public string getLastWriteVal()
        {
            return Properties.Settings.Default.PosledZapisVl;
        }
        /// <summary>
        /// Opens the viewer without any area check; the code is checked against valMin10 alone, and
        /// a value shorter than ten characters is refused before chkPsw is called. shwdial picks a
        /// modal dialog, which blocks until closed, or a modeless form that returns at once.
        /// </summary>
        public void startViewerBase(int psw, string valMin10, bool shwdial)
        {
            if (valMin10.Length < 10)
            {
                MessageBox.Show(stopMes, mestit, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                if (clsPodpora.chkPsw(psw, valMin10))
                {
                    frmViewerEnter fm = new frmViewerEnter();
                    if (shwdial)
                    {
                        fm.ShowDialog();
                    }
                    else
                    {
                        fm.Show();
                    }
                }
                else
                {
                    MessageBox.Show(stopMes, mestit, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }
        /// <summary>
        /// Switches the stored area when cku differs from CisloKU and the codebook knows it, then
        /// shows the viewer and asks the user to connect databases, because only the settings
        /// change here and no data is loaded. A blank dataPath keeps the stored directory. If cku
        /// differs but has no name, nothing is shown at all. The return value is an empty string on
        /// every path.
        /// </summary>
        public string startViewerSetProp(int psw, int cku, string dataPath)
        {
            String nazKu = "";
            // The check string is the trimmed area number followed by the trimmed path, e.g. cku
            // 123 and path " D:\data " give "123D:\data".
            if (clsPodpora.chkPsw(psw, cku.ToString().Trim()+ dataPath.Trim()))
            {
                frmViewerEnter fm = new frmViewerEnter();
                if (cku != Properties.Settings.Default.CisloKU)
                {
                    nazKu = fnc.getKuName(cku);
                    if (nazKu != "")
                    {
                        Properties.Settings.Default.CisloKU = cku;
                        Properties.Settings.Default.NazovKU = nazKu;
                        if (dataPath.Trim() != "")
                        {
                            Properties.Settings.Default.DefaultDataDir = dataPath;
                        }
                        Properties.Settings.Default.Save();
                        fm.Show();
                        MessageBox.Show("Nastavenia zmenené, pripojte databázy! ", mestit, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
 
                }
                else
                {
                    fm.Show();
                }
            }
            else
            {
                MessageBox.Show("Neoprávnené použitie.", mestit, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return "";
        }
        /// <summary>
        /// Returns the selections made in the C or E parcel form, or null when the code is refused,
        /// the area differs from the stored one, or drn is neither 1 nor 2. The forms are modal, so
        /// retArC and retArE are read only after the user closes them. retVal is passed to the form
        /// and is also part of the check string, so a code issued for one retVal does not unlock
        /// another.
        /// </summary>
        public String[] startViewerBulk(int psw, int cku, string dataPath, int drn, int retVal)
        {
            string nazKu;
            String[] retAr = null;
            if (clsPodpora.chkPsw(psw, cku.ToString().Trim() + dataPath.Trim() +
                                       drn.ToString() + retVal.ToString()))
            {
                if (cku == Properties.Settings.Default.CisloKU)
                {
                    switch (drn)
                    {
                        case 1:
                            frmParcelyC frmParC = new frmParcelyC(cku.ToString(), dataPath, "", retVal);
                            frmParC.ShowDialog();
                            retAr = frmParC.retArC;
                            break;
                        case 2:
                            frmParcelyE frmParE = new frmParcelyE(cku.ToString(), dataPath, "", retVal);
                            frmParE.ShowDialog();
                            retAr = frmParE.retArE;
                            break;
                    }
                }
                else
                {
                    // The codebook lookup only picks the message: a known area means the module is
                    // set to another area, an empty name means the number is not in the codebook.
                    nazKu = fnc.getKuName(cku);
                    if (nazKu != "")
                    {
                        MessageBox.Show("V module je nastavené iné kat. územie (" + nazKu + " - " +
                            Properties.Settings.Default.CisloKU + ").", 
                         mestit, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Neexistujúce kat. územie (" + cku + ") v číselníku.", 
                            mestit, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
            }
            else
            {
                MessageBox.Show("Neoprávnené použitie.", mestit, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return retAr;
        }
        /// <summary>
        /// Returns nazKu, which is filled only on the mismatch path, so the caller gets a name only
        /// when the requested area is known but differs from the stored one, and an empty string
        /// when the form was shown, the area is unknown or the code is refused.
        /// </summary>
        public string startViewerFind(int psw, int cku, string dataPath, int drn, string findVal)
        {
            string nazKu = "";
            if (clsPodpora.chkPsw(psw, cku.ToString().Trim() + dataPath.Trim() +drn.ToString() + findVal.ToString()))
            {
                // The form is built before the area check but shown only when the area matches.
                frmViewerEnter frmFind = new frmViewerEnter(drn, findVal);
                if (cku != Properties.Settings.Default.CisloKU)
                {
                    nazKu = fnc.getKuName(cku);
                    if (nazKu != "")
                    {
                        MessageBox.Show("V module je nastavené iné kat. územie (" + nazKu + " - " + 
                            Properties.Settings.Default.CisloKU + ").", 
                            mestit, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Neexistujúce kat. územie (" + cku + ") v číselníku.", 
                            mestit, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    frmFind.Show();
                }
            }
            else
            {
                MessageBox.Show("Neoprávnené použitie.", mestit, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return nazKu;
        }

        /// <summary>
        /// Returns the CSV text for one parcel from fnc.getParcCsv, or an empty string after any
        /// refusal or area mismatch; dataPath takes part only in the check string, not in the
        /// lookup.
        /// </summary>
        public string getOneParcCsv(int psw, int cku, string dataPath, int drn, string findVal)
        {
           string retVal = "";
            if (clsPodpora.chkPsw(psw, cku.ToString().Trim() + dataPath.Trim() + drn.ToString() + findVal.ToString()))
            {
                if (cku != Properties.Settings.Default.CisloKU)
                {
                    string nazKu = fnc.getKuName(cku);
                    if (nazKu != "")
                    {
                        MessageBox.Show("V module je nastavené iné kat. územie (" + nazKu + " - " +
                            Properties.Settings.Default.CisloKU + ").",
                            mestit, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Neexistujúce kat. územie (" + cku + ") v číselníku.",
                            mestit, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    retVal = fnc.getParcCsv(drn, findVal);
                }
            }
            else
            {
                MessageBox.Show("Neoprávnené použitie.", mestit, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return retVal;
        }
        /// <summary>
        /// drn is fixed at 1, so the code must have been issued for a check string with "1" before
        /// findVal, e.g. cku 123, path "D:\data" and findVal "45" give "123D:\data145". Returns
        /// null after any refusal or mismatch.
        /// </summary>
        public String[] getOneStavCsv(int psw, int cku, string dataPath, string findVal)
        {
            int drn = 1;
            String[] retAr = null;
            if (clsPodpora.chkPsw(psw, cku.ToString().Trim() + dataPath.Trim() + drn.ToString() + findVal.ToString()))
            {
                if (cku != Properties.Settings.Default.CisloKU)
                {
                    string nazKu = fnc.getKuName(cku);
                    if (nazKu != "")
                    {
                        MessageBox.Show("V module je nastavené iné kat. územie (" + nazKu + " - " +
                            Properties.Settings.Default.CisloKU + ").",
                            mestit, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Neexistujúce kat. územie (" + cku + ") v číselníku.",
                            mestit, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    retAr = fnc.getStavCsv(findVal);
                }
            }
            else
            {
                MessageBox.Show("Neoprávnené použitie.", mestit, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return retAr;
        }
        /// <summary>
        /// Opens a modeless parcel info form for findVal when the area matches; nothing is
        /// returned, so failures reach the user only through message boxes.
        /// </summary>
        public void getInfoParc(int psw, int cku, string dataPath, int drn, string findVal)
        {
            if (clsPodpora.chkPsw(psw, cku.ToString().Trim() + dataPath.Trim() + drn.ToString() + findVal.ToString()))
            {
                if (cku != Properties.Settings.Default.CisloKU)
                {
                    string nazKu = fnc.getKuName(cku);
                    if (nazKu != "")
                    {
                        MessageBox.Show("V module je nastavené iné kat. územie (" + nazKu + " - " +
                            Properties.Settings.Default.CisloKU + ").",
                            mestit, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("Neexistujúce kat. územie (" + cku + ") v číselníku.",
                            mestit, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    frmParcInfo infoFrm = new frmParcInfo(drn, findVal);
                    infoFrm.Show();
                }
            }
            else
            {
                MessageBox.Show("Neoprávnené použitie.", mestit, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reads a whole table from the codebook database named by CodebooksKNConnectionString, not
        /// from dataPath; columns go through quoteFieldList and the table name is bracketed with
        /// each ] doubled, so a null name becomes []. The DataTable is returned even when nothing
        /// was read.
        /// </summary>
        public DataTable getTable(int psw, int cku, string tableName, string fldList, string chkVal)
        {
            DataTable dtRead = new DataTable(tableName);
            // Unlike the other methods, this check uses the area number followed by chkVal, not
            // the data path. If the area is wrong, the table comes back empty and no message is
            // shown. If the connection or query fails, the using block closes the connection.
            if (clsPodpora.chkPsw(psw, cku + chkVal))
            {
                // Compared against cisKu, which reads the same CisloKU setting the other methods
                // use.
                if (cku == cisKu)
                {
                    using (SqlCeConnection DBconn = new SqlCeConnection(Properties.Settings.Default.CodebooksKNConnectionString))
                    {
                        SqlCeCommand cmd = DBconn.CreateCommand();
                        // A table name such as "Ku]x" becomes [Ku]]x], so the whole name stays one
                        // bracketed identifier.
                        cmd.CommandText = "Select " + quoteFieldList(fldList) + " From [" + (tableName ?? "").Replace("]", "]]") + "]";
                        DBconn.Open();
                        SqlCeDataReader rdr;
                        rdr = cmd.ExecuteReader();
                        // Load reads every row before the reader and connection are closed; the
                        // table's columns come from the selected fields.
                        dtRead.Load(rdr);
                        rdr.Close();
                        DBconn.Close();
                    }
                }
            }
            else
            {
                MessageBox.Show("Neoprávnené použitie.", mestit, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return dtRead;

        }

        /// <summary>
        /// Brackets each comma-separated field so it is treated as one identifier: a bare * is
        /// kept, an already bracketed name is unwrapped and unescaped first so it is not bracketed
        /// twice, then every ] is doubled. For "Name, [Col]]X], *" the pieces give [Name], [Col]]X]
        /// and *, joined as "[Name], [Col]]X], *". A comma inside a bracketed name still splits it,
        /// and a null or empty list yields a single [].
        /// </summary>
        private static string quoteFieldList(string fldList)
        {
            string[] flds = (fldList ?? "").Split(',');
            for (int i = 0; i < flds.Length; i++)
            {
                string fld = flds[i].Trim();
                if (fld == "*")
                {
                    flds[i] = fld;
                    continue;
                }
                if (fld.Length >= 2 && fld.StartsWith("[") && fld.EndsWith("]"))
                {
                    // Unescaping before re-escaping keeps the round trip stable: "[Col]]X]" gives
                    // "Col]X", then "Col]]X" again; "[]" unwraps to an empty name and comes back
                    // as [].
                    fld = fld.Substring(1, fld.Length - 2).Replace("]]", "]");
                }
                flds[i] = "[" + fld.Replace("]", "]]") + "]";
            }
            return string.Join(", ", flds);
        }

        /// <summary>
        /// Connects the module to area cku: a known area other than the stored one is loaded on a
        /// background worker, while the stored area only gets a connected label. The return is "-1"
        /// whenever the area is known (also for a dataFormat other than 0 or 1, which starts
        /// nothing), an empty string when the area is unknown, and an error text when the code is
        /// refused. Since the load runs on after this returns, "-1" does not mean it succeeded; the
        /// outcome arrives later on the status label.
        /// </summary>
        public string conectToData(int psw, int cku, string dataPath, int dataFormat, 
            ToolStripProgressBar progBarParent1, ToolStripStatusLabel lblStatusParent1)
        {
            // Stored before the check so that the worker handlers and the unknown-area branch
            // write to the caller's controls.
            progBarParent = progBarParent1;
            lblStatusParent = lblStatusParent1;
            string retVal = "";
            if (clsPodpora.chkPsw(psw, cku.ToString().Trim() + dataPath.Trim() + dataFormat.ToString()))
            {
                // Looked up before the comparison because both the load and the connected label
                // need the name.
                string nazKu = fnc.getKuName(cku);

                if (cku != Properties.Settings.Default.CisloKU)
                {
                    if (nazKu != "")
                    {
                        progBarParent.Visible = true;
                        switch (dataFormat)
                        {
                            case 0:
                                retVal = importData(cku, nazKu, dataPath, dataFormat, "");
                                break;
                            case 1:
                                // Format 1 reads one file per area: dataPath "D:\data" and cku 123
                                // give "D:\data\KU123.fpu". Format 0 passes an empty file name,
                                // and DoWork then checks the directory instead.
                                string filNam = dataPath + @"\KU" + cku.ToString() + @".fpu";
                                retVal = importData(cku, nazKu, dataPath, dataFormat, filNam);
                                break;
                        }
                        // importData returns an empty string in every case, so this turns each
                        // known-area call into "-1".
                        if (retVal == "")
                        {
                            retVal = "-1";
                        }
                    }
                    else
                    {
                        MessageBox.Show("Neexistujúce kat. územie (" + cku + ") v číselníku.",
                            mestit, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        lblStatusParent.Text = "Databáza ISKN nepripojená ";
                        lblStatusParent.Image = Properties.Resources.Error_16x16;
                        progBarParent.Visible = false;
                    }
                }
                else
                {
                    lblStatusParent.Text = "Databáza ISKN pripojená - " + nazKu + " (" + cku + ")";
                    lblStatusParent.Image = Properties.Resources.OK_16x16;
                    retVal = "-1";
                }
            }
            else
            {
                retVal = "Neoprávnené použitie ISKN modulu.";
                MessageBox.Show("Neoprávnené použitie.", mestit, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return retVal;
        }
        /// <summary>
        /// Same as conectToData except that a known area is reloaded even when it equals the stored
        /// one, so a valid code with a known cku always returns "-1".
        /// </summary>
        public string reReadData(int psw, int cku, string dataPath, int dataFormat, ToolStripProgressBar progBarParent1, ToolStripStatusLabel lblStatusParent1)
        {
            progBarParent = progBarParent1;
            lblStatusParent = lblStatusParent1;
            string retVal = "";
            if (clsPodpora.chkPsw(psw, cku.ToString().Trim() + dataPath.Trim() + dataFormat.ToString()))
            {
                string nazKu = fnc.getKuName(cku);
                if (nazKu != "")
                {
                    progBarParent.Visible = true;
                    switch (dataFormat)
                    {
                        case 0:
                            retVal = importData(cku, nazKu, dataPath, dataFormat, "");
                            break;
                        case 1:
                            string filNam = dataPath + @"\KU" + cku.ToString() + @".fpu";
                            retVal = importData(cku, nazKu, dataPath, dataFormat, filNam);
                            break;
                    }
                    if (retVal == "")
                    {
                        retVal = "-1";
                    }
                }
                else
                {
                    MessageBox.Show("Neexistujúce kat. územie (" + cku + ") v číselníku.",
                        mestit, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    lblStatusParent.Text = "Databáza ISKN nepripojená ";
                    lblStatusParent.Image = Properties.Resources.Error_16x16;
                    progBarParent.Visible = false;
                }
            }
            else
            {
                retVal = "Neoprávnené použitie ISKN modulu.";
                MessageBox.Show("Neoprávnené použitie.", mestit, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return retVal;
        }




        /// <summary>
        /// Starts the load on a new BackgroundWorker and returns at once, so the caller never sees
        /// the load's result; the handlers wired here report progress and completion on the stored
        /// host controls. The argument array order (cku, name, path, format, file) is the order
        /// DoWork unpacks by index, so both must change together.
        /// </summary>
        private string importData(int cku, string kuName, string dataPath, int format, string filNam)
        {
            string retVal = "";
            BackgroundWorker backWrkReadData = new BackgroundWorker();
            backWrkReadData.WorkerReportsProgress = true;
            backWrkReadData.DoWork += new DoWorkEventHandler(backWrkReadData_DoWork);
            backWrkReadData.ProgressChanged += new ProgressChangedEventHandler(backWrkReadData_ProgressChanged);
            backWrkReadData.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backWrkReadData_RunWorkerCompleted);

            object[] retParams = new object[] { cku, kuName, dataPath, format, filNam };

            if (!backWrkReadData.IsBusy)
            {
                backWrkReadData.RunWorkerAsync(retParams);
            }
            else
            {
                MessageBox.Show("Prebieha iný proces pripájania, opakujte neskôr. ", mestit, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return retVal;
        }


        /// <summary>
        /// Runs on a worker thread. The status label is a control owned by the host's UI thread,
        /// so RunWorkerCompleted shows the result on it.
        /// </summary>
        private void backWrkReadData_DoWork(object sender, DoWorkEventArgs e)
        {
            // The casts must match the types packed by importData; a mismatch throws here and
            // reaches RunWorkerCompleted as e.Error.
            BackgroundWorker bwAsync = sender as BackgroundWorker;
            object[] retAr = (object[])e.Argument;


            int cku = (int)retAr[0];
            string kuName = (string)retAr[1];
            string dataPath = (string)retAr[2];
            int fmt = (int)retAr[3];
            string filNm = (string)retAr[4];

            // Kn2Resultset gets the worker so it can report progress. A non-empty result string is
            // the list of load errors, and an empty string means the load had no errors. The
            // settings below are saved in both cases when the source exists, so the module
            // switches to this cadastral area even when the load had errors.
            e.Result = fnc.Kn2Resultset(cku, dataPath, fmt, filNm, bwAsync);
            string eRet = e.Result.ToString();
            // loadedKu is written on the worker thread and read by RunWorkerCompleted, so a second
            // load running at the same time would overwrite the text the first one shows.
            loadedKu = kuName + " (" + cku + ")";
            // Errors is assigned even when the source is missing, but it is saved to disk only
            // together with the area settings below.
            Properties.Settings.Default.Errors = eRet;

            // These settings are written only after the load returns, and only when the source
            // was there to be read. Until then CisloKU still holds the previous area, so calls
            // that compare cku against it still see the old area.
            if (fmt == 1 ? System.IO.File.Exists(filNm) : System.IO.Directory.Exists(dataPath))
            {
                Properties.Settings.Default.CisloKU = cku;
                Properties.Settings.Default.NazovKU = kuName;
                Properties.Settings.Default.DefaultDataDir = dataPath;
                Properties.Settings.Default.Save();
            }

        }

        /// <summary>
        /// Runs on the UI thread for each ReportProgress call from Kn2Resultset; the percentage
        /// must lie within the bar's Minimum and Maximum or the assignment throws, and the user
        /// state must be non-null because its text becomes the status label.
        /// </summary>
        private void backWrkReadData_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progBarParent.Value = e.ProgressPercentage;
            lblStatusParent.Text = e.UserState.ToString();
        }

        /// <summary>
        /// Runs on the host's UI thread even if DoWork threw; an exception from DoWork is shown.
        /// </summary>
        private void backWrkReadData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The bar is filled and hidden before the error check so it disappears on failure too;
            // after an error the label keeps the last progress text.
            progBarParent.Value = 100;
            progBarParent.Visible = false;
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, mestit, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // e.Result is the string DoWork stored from Kn2Resultset; empty means a load without
            // errors.
            string eRet = e.Result.ToString();
            if (eRet == "")
            {
                lblStatusParent.Text = "Databáza ISKN pripojená - " + loadedKu;
                lblStatusParent.Image = Properties.Resources.OK_16x16;
            }
            else
            {
                // Tag keeps the full error log while Text stays a one-line summary with the loaded
                // area.
                lblStatusParent.Tag = "Priebeh načítania ISKN: \n" + eRet;
                lblStatusParent.Text = "Databáza ISKN - pripojenie s chybami - " + loadedKu;
                lblStatusParent.Image = Properties.Resources.Warning_16x16;
                MessageBox.Show(eRet, mestit, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        string loadedKu = "";   // "name (number)" of the area being loaded, for the status label
        /// <summary>
        /// stopMes is the refusal text used by startViewerBase; mestit is the caption of every
        /// message box in this class.
        /// </summary>
        string stopMes = "Neoprávnené použitie.";
        public static string mestit = "ISKN modul";

    }
}
