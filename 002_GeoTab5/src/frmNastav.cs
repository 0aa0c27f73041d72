/*
 * Settings dialog for the current job: on load it fills its controls from application settings and
 * from the job database (GP_POPIS, VYHOTOVITEL, TS_POPIS), and after that every change is written
 * back at once, with plain options going to Properties.Settings and job data going to the
 * database. The job number in tbGpc is split into prefix, number and year by rozlozGpc and rebuilt
 * by zlozGpc. Every change to tbGpc stores the number through storeGpc. The shared connection con
 * is opened and closed by several helpers, and most of them first check whether it is already
 * open, so they can be called while frmNastav_Load holds it. The static flags GeoTab.cisKu,
 * GeoTab.iskn, GeoTab.wasEdit and GeoTab.saveFileName carry the results to the rest of the
 * program.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Xml.XPath;
using System.Data.OleDb;
using BRADARIX;

namespace GeoTab5
{
    public partial class frmNastav : Form
    {
        /// <summary>
        /// Source of the message box caption used by the year and number checks.
        /// </summary>
        Konstanty konst = new Konstanty();
        /// <summary>
        /// Cadastral area number of the job, kept in step with GeoTab.cisKu and tbCku. It is 0 when
        /// GP_POPIS has no row or no value.
        /// </summary>
        private int cisku = 0;
        private GtHlavFnc fnc = new GtHlavFnc();
        clsEnterPoint iskn = new clsEnterPoint();
        /// <summary>
        /// Shared connection to the job database, reused by the store helpers. storeDod opens it
        /// without checking, so it must be closed whenever storeDod runs.
        /// </summary>
        SqlCeConnection con = new SqlCeConnection(Properties.Settings.Default.GPdataConStr);

        /// <summary>
        /// Status bar controls of the calling window, passed to the ISKN connect and reread calls
        /// and updated by getIsknStatus.
        /// </summary>
        private ToolStripProgressBar progbarParent;
        private ToolStripStatusLabel lblStatusParent;

        /// <summary>
        /// Cached area abbreviation that forms the front of the save file name. btnKu_Click sets
        /// it, and getSaveFilName fills it only while it is empty.
        /// </summary>
        string skrKu = "";

        /// <summary>
        /// The caller's status bar controls are stored here because the handlers that report ISKN
        /// progress only run after the form is shown.
        /// </summary>
        public frmNastav(ToolStripProgressBar progbarParent1, ToolStripStatusLabel lblStatusParent1)
        {
            InitializeComponent();

            lblStatusParent = lblStatusParent1;
            progbarParent = progbarParent1;
        }


        /// <summary>
        /// Assigning the stored values to the controls also fires their change handlers, which
        /// write the same values back to settings or the database. This is why cmbMapaKn and tbGpc
        /// are written during load.
        /// </summary>
        private void frmNastav_Load(object sender, EventArgs e)
        {
            
            chbChngWorkDir.Checked = Properties.Settings.Default.ChngWorkDir;
 
            tbPracAdresar.Text = Properties.Settings.Default.PracAdr;
            tbPracAdr1.Text = tbPracAdresar.Text;
            
            tbCisGP.Text = Properties.Settings.Default.CisGpDbNet;
            tbCisKN.Text = Properties.Settings.Default.CisKnDbNet;
            
            tbPS.Text = Properties.Settings.Default.VVnadpisPS;
            tbKN.Text = Properties.Settings.Default.VVnadpisKN;
            tbTotoz.Text = Properties.Settings.Default.VVnadpisTot;
            tbVbRozsah.Text = Properties.Settings.Default.VbRozsah;
            tbGrafSoft.Text = Properties.Settings.Default.GrafSoft;

            chbPripojAut.Checked = Properties.Settings.Default.PripojIskn;
            // The combo box has two items, so the stored IsknFormat must be 0 or 1. Any other
            // value makes the assignment throw.
            cmbFormatIskn.SelectedIndex = Properties.Settings.Default.IsknFormat;


            // Vecne bremeno
            chbVecneBrem.Checked = GeoTab.vecneBrem;
             
            // The designer checks rbSortVvParc by default. A stored SortVv other than 1 unchecks
            // it, which fires rbSortVvParc_CheckedChanged and stores 2.
            rbSortVvParc.Checked = Properties.Settings.Default.SortVv == 1;
            rbSortVvLvParc.Checked = !rbSortVvParc.Checked;
            chbCheckUpd.Checked = Properties.Settings.Default.CheckUpdate;

            // Copies the stored ISKN data folder into the BRADARIX settings before getIsknStatus
            // reads DefaultDataDir back from there.
            BRADARIX.Properties.Settings.Default.DefaultDataDir = Properties.Settings.Default.BradarixPath;
            BRADARIX.Properties.Settings.Default.Save();
            

            // nastavenia z db do prislusnych poli
            con.Open();

            // Only the first row is read, so the job description is treated as a single row.
            string cmdText = "Select cku,nku,nok,gpc,zpmz from GP_POPIS";
            SqlCeCommand cmd = new SqlCeCommand(cmdText, con);
            SqlCeDataReader dr = cmd.ExecuteReader();

            if (dr.Read())
            {
                cisku = dr["cku"] == DBNull.Value ? 0 : (int)dr["cku"];
                tbKu.Text = dr["nku"].ToString();
                tbOkres.Text = dr["nok"].ToString();
                tbGpc.Text = dr["gpc"].ToString();
                tbZpmz.Text = dr["zpmz"].ToString();
                // Runs after tbGpc is set, whose handler has already written the value back
                // through storeGpc using the open con. It fills prefix, number and year for
                // editing.
                rozlozGpc(tbGpc.Text);
            }
            else
                emptyVal(1);
            dr.Close();
 
            // vyhotovitel
            cmd.CommandText = "Select [nazov], [ico] From VYHOTOVITEL";
            dr = cmd.ExecuteReader();

            if (dr.Read())
            {
                tbFirma.Text = dr[0].ToString();
                // The Tag keeps the raw ico value, which btnFirm_Click casts back to int and
                // chbIcoz_CheckedChanged copies into the prefix.
                tbFirma.Tag = dr[1];
            }
            dr.Close();

            // mapa a mierka
            cmd.CommandText = "Select mapa_KN,mierka_KN,mierka_UO from TS_POPIS";
            dr = cmd.ExecuteReader();

            if (dr.Read())
            {
                // The database keeps the map type as 1 or 2 while the combo box index is 0 or 1.
                // For example, a stored 2 selects index 1, "nečíselná", and a NULL selects index
                // 0.
                cmbMapaKn.SelectedIndex = (dr["mapa_KN"] == DBNull.Value ? 0 : (byte)dr["mapa_KN"] - 1);
                tbMierkaKn.Text = dr["mierka_KN"].ToString();
                tbMierkaUO.Text = dr["mierka_UO"].ToString();
            }
            else
                emptyVal(2);
            dr.Close();


            // The connection is closed before tbCku is set, so the ISKN connect started from
            // tbCku_TextChanged runs with con closed.
            con.Close();

            //KU
            GeoTab.cisKu = cisku;
            // Setting tbCku.Text runs tbCku_TextChanged, which can start the ISKN connection for
            // GeoTab.cisKu and always sets GeoTab.wasEdit.
            tbCku.Text = cisku.ToString();

            // ISKN
            getIsknStatus();

        }

        /// <summary>
        /// Fills defaults when a table has no row. Case 1 resets the area and ZPMZ fields and
        /// leaves tbGpc as the designer created it. Case 2 sets map type and scales and writes
        /// them.
        /// </summary>
        private void emptyVal(int swtch)
        {
            switch (swtch)
            {
                case 1: // Gran popis, treba iba nechat default
                    cisku = 0;
                    tbKu.Text = "";
                    tbOkres.Text = "";
                    tbZpmz.Text = "";
                    break;
                case 2: // TS
              
                    // cmbMapaKn starts with no selection, so choosing index 0 fires
                    // cmbMapaKn_SelectedIndexChanged. That handler inserts a TS_POPIS row with
                    // only mapa_KN = 1, and the updMierka call below finds that row and updates it
                    // with 1, "1000" and "2880".
                    cmbMapaKn.SelectedIndex = 0;
                    tbMierkaKn.Text = "1000";
                    tbMierkaUO.Text = "2880";
                    updMierka(cmbMapaKn.SelectedIndex + 1, tbMierkaKn.Text, tbMierkaUO.Text);

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Keeps TS_POPIS at one row: it updates when any row exists and otherwise inserts one with
        /// ROOT_Id 0. The map type goes into the SQL text as an integer, while the scales are
        /// parameters, and a null scale is stored as "".
        /// </summary>
        private void updMierka(int CisNecis, string mierKodKn, string mierKodUo)
        {

            string tb = "TS_POPIS";
            string cmdText = "";

            // Nastavenie uzavretia spojenia
            bool zat;
            // State 0 is Closed. The method opens con only when it found it closed and closes it
            // only in that case, so a caller such as frmNastav_Load keeps its open connection.
            zat = (int)con.State == 0 ? true : false;
            if (zat)
                con.Open();
  
            // Som v com pripadne uloz 
            SqlCeCommand cmd = new SqlCeCommand("Select Count(*) from " + tb, con);
            int cnt = (int)cmd.ExecuteScalar();

            if (cnt > 0)
            {
                cmdText = "Update [" + tb + "] Set mapa_KN = " + CisNecis + ", mierka_KN = @mierKn, mierka_UO = @mierUo";
            }
            else
            {
                cmdText = "Insert into [" + tb + "] (mapa_KN, mierka_KN, mierka_UO, ROOT_Id) Values (" + CisNecis + ", @mierKn, @mierUo , 0)";
            }
            SqlCeCommand cmd1 = new SqlCeCommand(cmdText, con);
            cmd1.Parameters.AddWithValue("@mierKn", mierKodKn ?? "");
            cmd1.Parameters.AddWithValue("@mierUo", mierKodUo ?? "");
            cmd1.ExecuteNonQuery();

            if (zat)
                con.Close();
        }
       
        /// <summary>
        /// Both working-folder buttons, on the Zakazka tab and on the Files tab, run this handler,
        /// so it updates both text boxes.
        /// </summary>
        private void btnPracAdr_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = Properties.Settings.Default.PracAdr;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                tbPracAdresar.Text = folderBrowserDialog1.SelectedPath;
                tbPracAdr1.Text = folderBrowserDialog1.SelectedPath;
            }
            else
            {
                // Cancelling the dialog clears both boxes, and the empty path is then saved as
                // PracAdr.
                tbPracAdresar.Text = "";
                tbPracAdr1.Text = "";
            }
            Properties.Settings.Default.PracAdr = tbPracAdresar.Text;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Same pattern as the working folder: choosing a folder stores it in CisKnDbNet, and
        /// cancelling stores an empty path.
        /// </summary>
        private void btnCisAdr_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                tbCisKN.Text = folderBrowserDialog1.SelectedPath;
            }
            else
            {
                tbCisKN.Text = "";
            }
            Properties.Settings.Default.CisKnDbNet = tbCisKN.Text;
            Properties.Settings.Default.Save();
        }

        private void btnCisGp_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                tbCisGP.Text = folderBrowserDialog1.SelectedPath;
            }
            else
            {
                tbCisGP.Text = "";
            }
            Properties.Settings.Default.CisGpDbNet = tbCisGP.Text;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Each keystroke saves the whole settings file, and the same holds for the other heading
        /// boxes.
        /// </summary>
        private void tbPS_TextChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.VVnadpisPS = tbPS.Text;
            Properties.Settings.Default.Save();
        }

        private void tbKN_TextChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.VVnadpisKN = tbKN.Text;
            Properties.Settings.Default.Save();
        }

        private void btnIsknPath_Click(object sender, EventArgs e)
        {
            // The dialog opens at the stored ISKN folder. Cancelling clears tbDataPathProp, and
            // that empty path is then saved to both settings sets.
            folderBrowserDialog1.SelectedPath = Properties.Settings.Default.BradarixPath;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                tbDataPathProp.Text = folderBrowserDialog1.SelectedPath;
            }
            else
            {
                tbDataPathProp.Text = "";
            }
            // Setting tbDataPathProp.Text above has already saved BradarixPath through its
            // TextChanged handler. BRADARIX keeps its own copy, which must be updated as well.
            Properties.Settings.Default.BradarixPath = tbDataPathProp.Text;
            Properties.Settings.Default.Save();

            BRADARIX.Properties.Settings.Default.DefaultDataDir = tbDataPathProp.Text;
            BRADARIX.Properties.Settings.Default.Save();
        }

        private void tbTotoz_TextChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.VVnadpisTot = tbTotoz.Text;
            Properties.Settings.Default.Save();
        }

        private void tbVbRozsah_TextChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.VbRozsah = tbVbRozsah.Text;
            Properties.Settings.Default.Save();
        }

        private void tbGrafSoft_TextChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.GrafSoft = tbGrafSoft.Text;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Accepts only whole years from 1980 through the current year. On invalid input it shows
        /// the allowed range, leaves the text as typed and does not rebuild tbGpc.
        /// </summary>
        private void tbRokz_Leave(object sender, EventArgs e)
        {
            int aktRok = DateTime.Today.Year;
            int roz = 0;
            bool isNum = int.TryParse(tbRokz.Text, out roz);

            if (isNum)
                if (roz < 1980 || roz > aktRok)
                    isNum = false;

            if(!isNum)
            {
                MessageBox.Show("Použite rozpätie 1980 - " + aktRok.ToString(), konst.MesTit, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                tbGpc.Text = zlozGpc();
            }

        }

        /// <summary>
        /// MaxLength 3 limits the typed text, but values such as "0" or "-5" still parse and are
        /// rejected by the 1 to 999 range check.
        /// </summary>
        private void tbCisz_Leave(object sender, EventArgs e)
        {
            short ckp = 0;
            bool isNum = short.TryParse(tbCisz.Text, out ckp);
            if (isNum)
                if (ckp < 1 || ckp > 999)
                    isNum = false;

            if(!isNum)
            {
                MessageBox.Show("Použite číslo 1 - 999.", konst.MesTit, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                tbGpc.Text = zlozGpc();
            }
        }

        /// <summary>
        /// Only a non-empty prefix triggers a rebuild. Clearing the box leaves tbGpc unchanged
        /// until another part is left or the IČO box changes.
        /// </summary>
        private void tbPrefixz_Leave(object sender, EventArgs e)
        {
            if(!string.IsNullOrEmpty(tbPrefixz.Text))
                tbGpc.Text = zlozGpc();
        }


        /// <summary>
        /// Opens the area picker with the current number and then takes its number, name, district
        /// (from Tag) and abbreviation, whether or not the user changed anything.
        /// </summary>
        private void btnKu_Click(object sender, EventArgs e)
        {
            frmVyberKu k = new frmVyberKu(cisku);
            k.ShowDialog();
            // GeoTab.cisKu is set before tbCku.Text so that the ISKN connect started by
            // tbCku_TextChanged works with the new area.
            cisku = k.cisloKu;
            GeoTab.cisKu = cisku;
            tbCku.Text = cisku.ToString();
            tbKu.Text = k.nazovKu;
            tbOkres.Text = k.Tag.ToString();

            // Setting skrKu here lets getSaveFilName use it directly instead of looking the
            // abbreviation up in the codebook.
            skrKu = k.skratkaKu;
            storeKu();
  
            // setRootKu is expected to return 4, and any other result is reported as a failure to
            // create the base tables.
            if(fnc.setRootKu(cisku) != 4)
            {
                MessageBox.Show("Chyba pri vytváraní základných tabuliek.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            GeoTab.saveFileName = getSaveFilName();
        }

        /// <summary>
        /// The KN scale picker receives 1 and the map type, 1 or 2 from the combo index. The chosen
        /// scale comes back in the picker's Tag.
        /// </summary>
        private void btnMierkaKN_Click(object sender, EventArgs e)
        {
            byte CisNeCis = 1;
            byte NecisUo = (byte) (cmbMapaKn.SelectedIndex + 1);
            frmMierka mr = new frmMierka(CisNeCis, NecisUo, tbMierkaKn.Text) ;
            mr.ShowDialog();

            tbMierkaKn.Text = mr.Tag.ToString();
            GeoTab.wasEdit = true;
        }

        /// <summary>
        /// The UO scale picker always receives 2 and 2, because the UO map label is fixed as
        /// "nečíselná".
        /// </summary>
        private void btnMierkaUO_Click(object sender, EventArgs e)
        {
            byte cnc = 2;
            byte nUO = 2;
            frmMierka mr = new frmMierka(cnc, nUO, tbMierkaUO.Text);
            mr.ShowDialog();
            tbMierkaUO.Text = mr.Tag.ToString();
            GeoTab.wasEdit = true;
        }


        /// <summary>
        /// Copies the ISKN module state into the read-only boxes. Setting tbDataPathProp also fires
        /// its handler, which saves the folder back to BradarixPath.
        /// </summary>
        private void getIsknStatus()
        {
            tbCkuProp.Text = iskn.cisKu.ToString();
            tbDataPathProp.Text = BRADARIX.Properties.Settings.Default.DefaultDataDir;
            tbNkuProp.Text = iskn.nameKu;
            tbDatAktual.Text= iskn.lastWriteVl;

            // The job counts as connected only when the ISKN area matches the job's area and that
            // number is positive. With no area chosen, cisku is 0, so the status is always "not
            // connected".
            if (cisku == iskn.cisKu && cisku > 0)
            {
                lblPripojene.Text = "Pripojené k zákazke";
                lblPripojene.Image = Properties.Resources.plug_plus;
                lblPripojene.ForeColor = Color.Green;
                // Update status bar
                lblStatusParent.Image = Properties.Resources.OK_16x16;
                lblStatusParent.Text = string.Format("ISKN pripojené - {0} ({1})", iskn.nameKu, iskn.cisKu);

                GeoTab.iskn = true;
            }
            else
            {
                lblPripojene.Text = "Nepripojené k zákazke";
                lblPripojene.Image = Properties.Resources.plug_exclamation;
                lblPripojene.ForeColor = Color.Red;
                
                // Update status bar
                lblStatusParent.Image = Properties.Resources.Error_16x16;
                lblStatusParent.Text = "ISKN nepripojené";
                GeoTab.iskn = false;
            }
            
        }

        /// <summary>
        /// Passes the current time text and chkPsw's encoding of it to the ISKN viewer. int.Parse
        /// throws if chkPsw's result is not an integer. The status is refreshed afterwards.
        /// </summary>
        private void btnBradarixNew_Click(object sender, EventArgs e)
        {
            // generate datetime passw and encrypt it
            string dt = DateTime.Now.ToString();
            string encPw = fnc.chkPsw(dt);
            iskn.startViewerBase(int.Parse(encPw), dt,true);
            getIsknStatus();
        }

        /// <summary>
        /// Rereads only when tbCku holds a positive number. The returned "-1" sets GeoTab.iskn, and
        /// any other value clears it.
        /// </summary>
        private void btnIsknReRead_Click(object sender, EventArgs e)
        {
            int ckp = 0;
            bool isNum = int.TryParse(tbCku.Text, out ckp);
            if (isNum && ckp > 0)
            {
                string rv = fnc.IsknReRead(progbarParent, lblStatusParent);
                if (rv== "-1")
                    GeoTab.iskn = true;
                else
                    GeoTab.iskn = false;
            }

        }

        /// <summary>
        /// Also fires when getIsknStatus or btnIsknPath_Click set the box, so BradarixPath always
        /// matches the displayed folder.
        /// </summary>
        private void tbDataPathProp_TextChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.BradarixPath = tbDataPathProp.Text;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Refreshes the status each time the ISKN tab is entered, so changes made elsewhere show
        /// up.
        /// </summary>
        private void tabBradarix_Enter(object sender, EventArgs e)
        {
            getIsknStatus();
        }

        /// <summary>
        /// Uses its own connection rather than con, so it works whether or not con is open,
        /// including during frmNastav_Load.
        /// </summary>
        private void cmbMapaKn_SelectedIndexChanged(object sender, EventArgs e)
        {

            string tb = "TS_POPIS";
            using (SqlCeConnection conn = new SqlCeConnection(Properties.Settings.Default.GPdataConStr))
            {

                string cmdText = "";

                byte changeValue = 1;

                // Index 1 maps to 2. Any other index, including -1, maps to 1.
                if (cmbMapaKn.SelectedIndex == 1)
                    changeValue = 2;
     
                
                conn.Open();

                // Som v com pripadne uloz 
                SqlCeCommand cmdC = new SqlCeCommand("Select Count(*) from " + tb, conn);
                int cnt = (int)cmdC.ExecuteScalar();
                // An existing row only gets mapa_KN updated. A new row gets only mapa_KN and
                // ROOT_Id, and updMierka fills the scales later.
                if (cnt > 0)
                {
                    cmdText = "Update [" + tb + "] Set mapa_KN = " + changeValue + "";
                }
                else
                {
                    cmdText = "Insert into [" + tb + "] (mapa_KN, ROOT_Id) Values (" + changeValue + ", 0)";
                }

                SqlCeCommand cmd = new SqlCeCommand(cmdText, conn);
                cmd.ExecuteNonQuery();
                conn.Close();
            }
        }

        private void chbPripojAut_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.PripojIskn = chbPripojAut.Checked;
            Properties.Settings.Default.Save();
        }

        private void cmbFormatIskn_SelectedIndexChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.IsknFormat = cmbFormatIskn.SelectedIndex;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// During load the box receives "0" when there is no area, so no connection is attempted
        /// then.
        /// </summary>
        private void tbCku_TextChanged(object sender, EventArgs e)
        {
            int ckp = 0;
            bool isNum = int.TryParse(tbCku.Text, out ckp);
            if (isNum && chbPripojAut.Checked && ckp > 0)
            {
                string rv = fnc.IsknConnect(progbarParent,lblStatusParent);
                if (rv == "-1")
                    GeoTab.iskn = true;
                else
                    GeoTab.iskn = false;
            }
            GeoTab.wasEdit = true;
        }

        /// <summary>
        /// Opens the supplier picker at the current ico. If the picker returns no row, only
        /// GeoTab.wasEdit changes.
        /// </summary>
        private void btnFirm_Click(object sender, EventArgs e)
        {
            int sql_ico = 0;

            try
            {
                // The Tag is null or not a boxed int when no supplier was loaded, and then the
                // cast throws and the picker starts with 0.
                sql_ico = (int)tbFirma.Tag;
            }
            catch
            {

            }


            frmDodavatel f = new frmDodavatel(sql_ico);

            f.ShowDialog();

            if (f.dodProperty != null)
            {
                // --- ico a nazov
                tbFirma.Text = f.dodProperty["nazov"].ToString();
                tbFirma.Tag = f.dodProperty["ico"];

                // Refreshes the prefix so a checked IČO box picks up the new ico in the job
                // number; a prefix typed with the box unchecked stays.
                if (chbIcoz.Checked) chbIcoz_CheckedChanged(this, EventArgs.Empty);

                // Zapis/Update do sql - vyhotovitel a adresa
                storeDod(f.dodProperty);
            }
            GeoTab.wasEdit = true;
        }

        /// <summary>
        /// Checking the box copies the supplier's ico into the prefix, and unchecking clears it.
        /// Both paths rebuild tbGpc, which is stored through tbGpc_TextChanged.
        /// </summary>
        private void chbIcoz_CheckedChanged(object sender, EventArgs e)
        {
            if (chbIcoz.Checked)
                tbPrefixz.Text = tbFirma.Tag == null ? "" : tbFirma.Tag.ToString();
            else
                tbPrefixz.Text = "";

            tbGpc.Text = zlozGpc();
        }

       

        /// <summary>
        /// Writes the chosen supplier into VYHOTOVITEL and its address into ADRESA. Each table is
        /// handled as a single row: the first row is overwritten, or one is inserted, and both use
        /// VYHOTOVITEL_Id 0.
        /// </summary>
        private void storeDod(System.Data.DataRow drFirm)
        {
            if (drFirm != null)
            {
                SqlCeCommand cmd = con.CreateCommand();
                cmd.CommandText = "Select [VYHOTOVITEL_Id],[nazov],[ico],[tel],[email],[ROOT_Id] From VYHOTOVITEL";
  
                con.Open();

                SqlCeResultSet rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);
                // The value order must match the column order of the SELECT above. VYHOTOVITEL_Id
                // and ROOT_Id are fixed at 0.
                object[] vals = { 0, drFirm["nazov"], drFirm["ico"], drFirm["tel"], drFirm["email"], 0 };

                if (rs.HasRows)
                {
                    if (rs.ReadFirst())
                    {
                        rs.SetValues(vals);
                        rs.Update();
                    }
                }
                else
                {
                    SqlCeUpdatableRecord rec = rs.CreateRecord();
                    rec.SetValues(vals);

                    rs.Insert(rec);
                }
                rs.Close();

                // adresa
                cmd.CommandText = "Select [VYHOTOVITEL_Id],[ulica],[cislo],[mesto],[psc] From ADRESA";
                rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable); 
                vals = new object[] { 0, drFirm["ulica"], drFirm["cislo"], drFirm["mesto"], drFirm["psc"] };
                

                if (rs.HasRows)
                {
                    if (rs.ReadFirst())
                    {
                        rs.SetValues(vals);
                        rs.Update();
                    }
                }
                else
                {
                    SqlCeUpdatableRecord rec = rs.CreateRecord();
                    rec.SetValues(vals);

                    rs.Insert(rec);
                }

                rs.Close();

                con.Close();
            }
        }

        /// <summary>Zapíše zvolené katastrálne územie do popisu GP, odkiaľ ho číta otvorenie okna.</summary>
        private void storeKu()
        {
            // Opens con only when it is closed and closes it only in that case, so callers keep
            // the state they had.
            bool zat = con.State != ConnectionState.Open;
            if (zat) con.Open();
            frmUdaje.ZapisRiadok(con, "GP_POPIS", new System.Collections.Generic.Dictionary<string, object> { { "cku", cisku }, { "nku", tbKu.Text }, { "nok", tbOkres.Text } });
            if (zat) con.Close();
        }

        /// <summary>
        /// An empty ZPMZ is not written at all. Text that does not parse as an int, such as "abc"
        /// or an 11-digit number that overflows, is stored as 0 after a message.
        /// </summary>
        private void storeZpmz(string sZpmz)
        {
            if (!string.IsNullOrEmpty(sZpmz))
            {
                int ckp = 0;

                if (!int.TryParse(sZpmz, out ckp))
                {
                    ckp = 0;
                    MessageBox.Show("Chybný formát čísla ZPMZ, uloží sa hodnota 0. Použite číselný údaj 0 - 9999.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                bool zat = true;

                SqlCeCommand cmd = con.CreateCommand();
                cmd.CommandText = "Select [zpmz] From GP_POPIS";

                if (con.State == ConnectionState.Open)
                {
                    zat = false;
                }
                else
                {
                    con.Open();
                    zat = true;
                }

                // Updates the zpmz column of the first GP_POPIS row, or inserts a row holding only
                // zpmz when the table is empty.
                SqlCeResultSet rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);

                if (rs.HasRows)
                {
                    if (rs.ReadFirst())
                    {
                        rs.SetInt32(0, ckp);
                        rs.Update();
                    }
                }
                else
                {
                    SqlCeUpdatableRecord rec = rs.CreateRecord();
                    rec.SetInt32(0, ckp);
                    rs.Insert(rec);
                }

                rs.Close();

                if (zat)
                {
                    con.Close();
                }


            }
        }

        /// <summary>
        /// An empty job number is not written, so clearing all of its parts leaves the last stored
        /// value in GP_POPIS.
        /// </summary>
        private void storeGpc()
        {
            if (!string.IsNullOrEmpty(tbGpc.Text))
            {
                bool zat = true;

                SqlCeCommand cmd = con.CreateCommand();
                cmd.CommandText = "Select [gpc] From GP_POPIS";

                if (con.State == ConnectionState.Open)
                {
                    zat = false;
                }
                else
                {
                    con.Open();
                    zat = true;
                }

                SqlCeResultSet rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);

                if (rs.HasRows)
                {
                    if (rs.ReadFirst())
                    {
                        rs.SetString(0, tbGpc.Text);
                        rs.Update();
                    }
                }
                else
                {
                    SqlCeUpdatableRecord rec = rs.CreateRecord();
                    rec.SetString(0, tbGpc.Text);
                    rs.Insert(rec);
                }

                rs.Close();

                if (zat)
                {
                    con.Close();
                }
            
            }
        }

        /// <summary>
        /// Inverse of zlozGpc. For example, "K1-7/1995" gives prefix "K1", number "7" and year
        /// "1995". The split happens at the first '-' and then the first '/', so a prefix
        /// containing '-' is split early.
        /// </summary>
        private void rozlozGpc(string gpc)
        {
            string minusStr = "-", lomitkoStr = "/";
            int pos = gpc.IndexOf(minusStr);

            if (pos >-1)
            {
                tbPrefixz.Text = gpc.Substring(0, pos);
                gpc = gpc.Substring(pos + 1);
            }
            else
            {
                tbPrefixz.Text = "";
            }
            
            int pos1 = gpc.IndexOf(lomitkoStr);
            
            if (pos1 > -1)
            {
                tbCisz.Text = gpc.Substring(0, pos1);
                tbRokz.Text = gpc.Substring(pos1 + 1);
            }
            else
            {
                // With no number zlozGpc leaves out the '/', so what is left is the year.
                tbCisz.Text = "";
                tbRokz.Text = gpc;
            }
        }

        /// <summary>
        /// Joins the non-empty parts. "K1", "7" and "1995" give "K1-7/1995". An empty prefix gives
        /// "7/1995", and an empty number gives "K1-1995".
        /// </summary>
        private string zlozGpc()
        {
            string gpc = "";
            if(!string.IsNullOrEmpty(tbPrefixz.Text))
                gpc = tbPrefixz.Text + "-";
            else
                gpc = "";

            if(!string.IsNullOrEmpty(tbCisz.Text))
                gpc = gpc + tbCisz.Text + "/";
 
            if(!string.IsNullOrEmpty(tbRokz.Text))
                gpc += tbRokz.Text;

            return gpc;
        }

        /// <summary>
        /// Every change of the number, including those made during load and by the Leave handlers,
        /// is stored and marks the job as edited.
        /// </summary>
        private void tbGpc_TextChanged(object sender, EventArgs e)
        {
            storeGpc();
            GeoTab.wasEdit = true;
        }

        private void chbChngWorkDir_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.ChngWorkDir = chbChngWorkDir.Checked;
            Properties.Settings.Default.Save();

        }


        /// <summary>
        /// Vecne bremeno
        /// </summary>
        private void chbVecneBrem_CheckedChanged(object sender, EventArgs e)
        {
            GeoTab.vecneBrem = chbVecneBrem.Checked;
            GeoTab.wasEdit = true;
        }

        /// <summary>
        /// Runs when focus leaves the ZPMZ box. It stores the value first and then recomputes the
        /// save name, which uses the new text.
        /// </summary>
        private void tbZpmz_Validating(object sender, CancelEventArgs e)
        {
            storeZpmz(tbZpmz.Text);
            GeoTab.saveFileName=  getSaveFilName();
            GeoTab.wasEdit = true;
        }

        /// <summary>
        /// The name is the area abbreviation plus ZPMZ padded to four digits. For example, "AB" and
        /// "12" give "AB0012". A ZPMZ longer than four characters is kept whole.
        /// </summary>
        private string getSaveFilName()
        {
            // ziaden nebol vybrany
            if (skrKu == "")
            {
                using (SqlCeConnection conn = new SqlCeConnection(Properties.Settings.Default.CodebookConnectionString))
                {
                    conn.Open();
                    string cmdText = "Select sku from reku Where cisku = @cisku";
                    SqlCeCommand cmd = new SqlCeCommand(cmdText, conn);
                    int ckuVal = 0;
                    // An unparsable tbCku leaves the lookup number at 0.
                    int.TryParse(tbCku.Text, out ckuVal);
                    cmd.Parameters.AddWithValue("@cisku", ckuVal);
                    try
                    {
                        skrKu = (cmd.ExecuteScalar()).ToString().Trim();
                    }
                    catch
                    {
                        // With no matching area, ExecuteScalar returns null and ToString throws,
                        // so the fallback "__" is used and cached.
                        skrKu = "__";
                    }
                }
            }

            return skrKu + tbZpmz.Text.Trim().PadLeft(4, '0');
        }

        /// <summary>
        /// Checking the other button unchecks this one, which also fires this handler. This is how
        /// SortVv is set to 2.
        /// </summary>
        private void rbSortVvParc_CheckedChanged(object sender, EventArgs e)
        {
            if (rbSortVvParc.Checked)
                Properties.Settings.Default.SortVv = 1;
            else
                Properties.Settings.Default.SortVv = 2;

            Properties.Settings.Default.Save();
        }

        private void chbCheckUpd_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.CheckUpdate = chbCheckUpd.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Repeats the ZPMZ store and save-name update when the form closes while the box still has
        /// focus.
        /// </summary>
        private void frmNastav_FormClosing(object sender, FormClosingEventArgs e)
        {
            // pri zatvarani okna uloz zpmz ak bolo upravene ale neulozene
            if (tbZpmz.Focused)
            {
                storeZpmz(tbZpmz.Text);
                GeoTab.saveFileName = getSaveFilName();
                GeoTab.wasEdit = true;
            }
        }
    }
}
