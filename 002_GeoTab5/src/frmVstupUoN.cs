/*
 * Maintains two linked parcel tables held in the typed dataset dsVstupy1, one edited through the
 * DS grid and boxes and one through the NS grid and boxes, together with their DIEL part rows and
 * VVextras notes. Load fills every table through its table adapter, and each grid's binding source
 * refills its text boxes whenever the current row changes. activePanel, set by setPanels, decides
 * which side a save, delete or part count acts on, and the addRec flags decide whether a save
 * creates new rows or edits the current ones. btnAcceptChanges_Click validates the boxes, gathers
 * them into rows, derives the NS pair from the DS row, sends the rows through the adapters and
 * then accepts the changes. btnZmeny_Click opens frmZmeny for the current DS parcel, then reloads
 * DIEL and corrects the NS area.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Funkcie;
using System.Data.SqlServerCe;
using BRADARIX;
using System.Linq;

namespace GeoTab5
{
    public partial class frmVstupUoN : Form
    {
        /// <summary>
        /// A single connection, opened and closed only inside setCmbPov, and also handed to the
        /// lookup dialogs for land type and parcel notes.
        /// </summary>
        SqlCeConnection conn = new SqlCeConnection(GeoTab5.Properties.Settings.Default.GPdataConStr);
        SqlCeCommand cmdPov;

        Funkcie.Upravy fnc = new Funkcie.Upravy();
        GtHlavFnc gtfn = new GtHlavFnc();
        clsEnterPoint iskn = new clsEnterPoint();
        Konstanty knst = new Konstanty();

        /// <summary>
        /// While true, the next save builds a new row instead of editing the grid's current row;
        /// btnAdd_Click sets all three flags, and entering a grid or taking DS input clears them.
        /// </summary>
        bool addRecDs = false;
        bool addRecNs = false;
        bool addRecExt = false;
        /// <summary>
        /// 1 means the DS side and 2 the NS side; it is changed only through setPanels and read by
        /// saving, deleting, notes, part counts and btnZmeny_Click.
        /// </summary>
        byte activePanel = 1;  //which panel catched focus
        int foundRow;
        /// <summary>
        /// cpan of the DS row last entered; dgvNs_RowPrePaint colours the NS row with the same
        /// cpan.
        /// </summary>
        string dotCpan = "";
        frmZmeny fmZmeny;
        /// <summary>
        /// Read once, when the form is built; when true it changes the caption, turns off dataset
        /// constraints before DIEL is refilled, and makes compZbytok and btnZmeny_Click ignore DIEL
        /// areas.
        /// </summary>
        bool vb = GeoTab.vecneBrem;


        public frmVstupUoN()
        {
            InitializeComponent();
            // Mono keeps the text of boxes bound to a list that becomes empty; .NET empties them.
            bsPdsExtras.ListChanged += (s, e) => { if (bsPdsExtras.Count == 0) { tbPozNadPa.Text = ""; tbInaParc.Text = ""; } };
        }

        /// <summary>
        /// The combo is filled first, because the scatter call at the end sets
        /// cmbPovod.SelectedValue from the current DS row. Constraints are dropped in vb mode only
        /// after the parcel tables are loaded and before DIEL and VVextras are, so only those two
        /// tables load without the dataset's constraint checks. The explicit CurrentChanged call
        /// fills the boxes for the first row, which does not fire the event on its own.
        /// </summary>
        private void frmVstupUo_Load(object sender, EventArgs e)
        {
            //Form caption
            if (vb) this.Text = this.Text + " - Vecné bremeno";
            //Naloaduj combo
            setCmbPov();
            //Naloaduj do datasetu podla uvedenych povodu
            this.taParDs.Fill(this.dsVstupy1.PARCELA_DS);
            // NS is loaded after DS, the table that bsDsDrp and bsPdsExtras hang from through
            // their relations.
            this.taParNs.Fill(this.dsVstupy1.PARCELA_NS);
            this.taDs_drp.Fill(this.dsVstupy1.ds_drp);
            //nastavenie constrains
            if (vb) this.dsVstupy1.EnforceConstraints = false;
            this.taDiel.Fill(this.dsVstupy1.DIEL);
            this.taExtras.Fill(this.dsVstupy1.VVextras);
            //checkbox
            this.chbIskn.Checked = Properties.Settings.Default.IsknNS;
            //Naplň texboxy prvým údajom v gride
            bsParDs_CurrentChanged(this, EventArgs.Empty);
            // Totals are shown once at load and then after each save or delete.
            sumTables();
        }

        /// <summary>
        /// The combo lists only povod values above 1, showing popis and returning povod;
        /// gather2drDs later accepts a row only when the selected value is above 1.
        /// </summary>
        private void setCmbPov()
        {
            cmdPov = conn.CreateCommand();
            cmdPov.CommandText = "Select * From povod Where [povod] > 1 Order By [povod]";
            conn.Open();
            SqlCeDataReader dr = cmdPov.ExecuteReader();
            // DataTable.Load reads every row from the reader into dsVstupy1.povod, so the
            // connection can be closed once the combo is bound.
            dsVstupy1.povod.Load(dr);
            cmbPovod.DataSource = dsVstupy1.povod;
            cmbPovod.DisplayMember = "popis";
            cmbPovod.ValueMember = "povod";
            conn.Close();
        }

        /// <summary>
        /// Copies the current DS row into the DS boxes, turning DBNull into an empty text, and
        /// points the combo at the row's drn. It returns the row's cpan, or an empty string when
        /// there is no current row or cpan is null; bsParDs_CurrentChanged uses that to count
        /// parts.
        /// </summary>
        private string scatter2tbDs()
        {
            string d = "";
            if (bsParDs.Current != null)
            {   //z gridu prenesie do txt boxu parcelné číslo
                DataRowView gridParDs = bsParDs.Current as DataRowView;
                tbLv.Text = (gridParDs["clv"] == DBNull.Value) ? "" : gridParDs["clv"].ToString();
                tbPkv.Text = (gridParDs["pkv"] == DBNull.Value) ? "" : gridParDs["pkv"].ToString();
                tbParcDs.Text = (gridParDs["cpa"] == DBNull.Value) ? "" : gridParDs["cpa"].ToString();
                tbVymDs.Text = (gridParDs["vym"] == DBNull.Value) ? "" : gridParDs["vym"].ToString();
                tbDrpDs.Text = (gridParDs["drp"] == DBNull.Value) ? "" : gridParDs["drp"].ToString();
                d = (gridParDs["cpan"] == DBNull.Value) ? "" : gridParDs["cpan"].ToString();
                cmbPovod.SelectedValue = gridParDs["drn"];
            }
            return d;
        }

        /// <summary>
        /// Same as scatter2tbDs for the NS side; it leaves the LV, Pk and combo controls as they
        /// are.
        /// </summary>
        private string scatter2tbNs()
        {
            string n = "";
            if (bsParNs.Current != null)
            {   //z gridu prenesie do txt boxu parcelné číslo
                DataRowView gridParNs = bsParNs.Current as DataRowView;
                tbParcNs.Text = (gridParNs["cpa"] == DBNull.Value) ? "" : gridParNs["cpa"].ToString();
                tbVymNs.Text = (gridParNs["vym"] == DBNull.Value) ? "" : gridParNs["vym"].ToString();
                tbDrpNs.Text = (gridParNs["drp"] == DBNull.Value) ? "" : gridParNs["drp"].ToString();
                n = (gridParNs["cpan"] == DBNull.Value) ? "" : gridParNs["cpan"].ToString();
            }
            return n;
        }

        /// <summary>
        /// Joins the messages of the four DS checks in the order LV, parcel, area, land type; an
        /// empty result means every check passed. The LV check also writes "0" into an empty LV
        /// box.
        /// </summary>
        private string validDs()
        {
            string txtInvalids = "";
            txtInvalids += this.tbLv_Validating();
            txtInvalids += this.tbParcela_Validating();
            txtInvalids += this.tbVymDs_Validating();
            txtInvalids += this.tbDrpDs_Validating();
            return txtInvalids;
        }

        /// <summary>
        /// Joins the NS parcel, area and land type messages; empty means valid.
        /// </summary>
        private string validNs()
        {
            string txtInvalids = "";
            txtInvalids += this.tbParcelaNs_Validating();
            txtInvalids += this.tbVymNs_Validating();
            txtInvalids += this.tbDrpNs_Validating();
            return txtInvalids;
        }

        /// <summary>
        /// A blank LV box is turned into "0" in the box itself, so gather2drDs stores 0 for it. Any
        /// text that int.Parse rejects, such as "12a", or a number outside 0 to 99 999, such as
        /// 123456, gives the same message.
        /// </summary>
        private string tbLv_Validating()
        {
            tbLv.Text = string.IsNullOrEmpty(tbLv.Text) ? "0" : tbLv.Text;
            string invalidLv = "";
            string lvCanContain = "LV musí byť číslo od 0 do 99 999. ";
            try
            {
                int lvVal = int.Parse(tbLv.Text);
                if (lvVal > 99999 || lvVal < 0)
                    invalidLv = lvCanContain;
            }
            catch
            {
                invalidLv = lvCanContain;
            }
            return invalidLv;
        }

        /// <summary>
        /// An empty box gives its own message; otherwise whatever fnc.areBannedChar returns for the
        /// text is added to the joined messages.
        /// </summary>
        private string tbParcela_Validating()
        {
            string invalidParc = "";
            if (tbParcDs.Text == "") invalidParc = "Chýba parc. číslo DS. ";
            else invalidParc = fnc.areBannedChar(tbParcDs.Text); 
            return invalidParc;
        }

        private string tbParcelaNs_Validating()
        {
            string invalidParc = "";
            if (tbParcNs.Text == "") invalidParc = "Chýba parc. číslo NS. ";
            else invalidParc = fnc.areBannedChar(tbParcNs.Text);
            return invalidParc;
        }

        /// <summary>
        /// A negative text such as "-5" fails uint.Parse and lands in the catch, and 100000000 is
        /// over the limit; both give the range message, while an empty box gets its own message.
        /// </summary>
        private string tbVymDs_Validating()
        {
            string invalidVym = "";
            if (tbVymDs.Text != "")
            {
                string vymCanContain = "Výmera musí byť číslo od 0 do 99 999 999.";
                try
                {
                    uint vymVal = uint.Parse(tbVymDs.Text);
                    if (vymVal > 99999999 || vymVal < 0)
                        invalidVym = vymCanContain;
                }
                catch
                {
                    invalidVym = vymCanContain;
                }
            }
            else invalidVym = "Výmera nie je uvedená. ";
            return invalidVym;
        }

        /// <summary>
        /// Like the DS area check, but a parsed value of 0 also gets a message; for example, a DS
        /// area of 500 split into parts of 500 gives compZbytok 0, and the user is asked whether to
        /// save it anyway.
        /// </summary>
        private string tbVymNs_Validating()
        {
            string invalidVym = "";
            if (tbVymNs.Text != "")
            {
                string vymCanContain = "Výmera musí byť číslo od 0 do 99 999 999.";
                try
                {
                    uint vymVal = uint.Parse(tbVymNs.Text);
                    if (vymVal > 99999999 || vymVal < 0)
                        invalidVym = vymCanContain;
                    else if (vymVal == 0)
                        invalidVym = "Parcela Nového stavu zaniká. ";
                }
                catch
                {
                    invalidVym = vymCanContain;
                }
            }
            else invalidVym = "Výmera nie je uvedená. ";
            return invalidVym;
        }

        /// <summary>
        /// An empty box gets its own message; otherwise any non-empty text from fnc.checkDrp
        /// becomes the message.
        /// </summary>
        private string tbDrpDs_Validating()
        {
            string invalidDrp = "";
            if (tbDrpDs.Text != "")
            {
                string drpInvalid = fnc.checkDrp(tbDrpDs.Text);
                if (drpInvalid != string.Empty)
                {
                    invalidDrp = drpInvalid;
                }
            }
            else invalidDrp = "Chýba druh pozemku DS. ";
            return invalidDrp;
        }

        private string tbDrpNs_Validating()
        {
            string invalidDrp = "";
            if (tbDrpNs.Text != "")
            {
                string drpInvalid = fnc.checkDrp(tbDrpNs.Text);
                if (drpInvalid != string.Empty)
                {
                    invalidDrp = drpInvalid;
                }
            }
            else invalidDrp = "Chýba druh pozemku NS. ";
            return invalidDrp;
        }

        #region Predvoľby z ISKN - NS zo vstupov z ISKN
        /// <summary>
        /// Runs when focus leaves the DS parcel box, and only when GeoTab.iskn is set, the checkbox
        /// is ticked and GeoTab.cisKu equals iskn.cisKu. For a non-empty parcel, a row found by
        /// iskn.getOneParcCsv fills the DS area, land type and LV, and the NS parcel box is set to
        /// the DS parcel whether or not a row was found.
        /// </summary>
        private void tbParcela_Leave(object sender, EventArgs e)
        {
            if (GeoTab.iskn && chbIskn.Checked && GeoTab.cisKu == iskn.cisKu)
            {
                byte povod = Convert.ToByte(cmbPovod.SelectedValue);
                if (povod == 1 || povod == 2)
                {
                    string parcRow = "";
                    // The value returned by gtfn.chkPsw must parse as an int, because it is passed
                    // to getOneParcCsv through int.Parse.
                    string fileName = gtfn.chkPsw(GeoTab.cisKu + iskn.dataPath + povod + tbParcDs.Text.Trim());
                    if (!string.IsNullOrEmpty(tbParcDs.Text.Trim()))
                    {
                        parcRow = iskn.getOneParcCsv(int.Parse(fileName), GeoTab.cisKu, iskn.dataPath, (int)povod, tbParcDs.Text.Trim());
                        if (parcRow != "")
                        {   //'cpaDs;vymDs;drpDs;drp;LV
                            // The returned row must have at least five fields separated by ';',
                            // because fields 1 to 4 are read by index.
                            string[] parc = parcRow.Split(';');
                            tbVymDs.Text = parc[1];
                            tbDrpDs.Text = parc[2];
                            tbDrpDs.Tag = parc[3];  //Nepodstatné
                            tbLv.Text = parc[4];
                        }
                        tbParcNs.Text = tbParcDs.Text;
                    }
                }
            }
        }

        /// <summary>
        /// The choice is saved to the user settings at once; Load sets the checkbox from the same
        /// setting, which fires this handler and saves the same value again.
        /// </summary>
        private void chbIskn_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.IsknNS = chbIskn.Checked;
            Properties.Settings.Default.Save();
        }

        #endregion

        #region Event handling vyplnenie textBox-ov podľa focusu

        #region pnlPanels event handling

        //nastavene Panelom a ich riadkom záberu podla toho čo tvorcaDp robí
        private void setPanels(byte which)
        {
            // Case 1 highlights the DS panel and enables Zmeny, Add and Delete; case 2 highlights
            // the NS panel and disables them, so adding, deleting with its pair and splitting
            // start from the DS side. Any other value leaves the look as it was but is still
            // stored.
            switch (which)
            {
                case 1:
                    pnlDs.BorderStyle = BorderStyle.Fixed3D;
                    pnlDs.BackColor = knst.activPnlColor;
                    pnlNs.BorderStyle = BorderStyle.FixedSingle;
                    pnlNs.BackColor = SystemColors.Control;
                    btnZmeny.Enabled = true;
                    btnAdd.Enabled = true;
                    btnDelete.Enabled = true;
                    break;
                case 2:
                    pnlDs.BorderStyle = BorderStyle.FixedSingle;
                    pnlDs.BackColor = SystemColors.Control;
                    pnlNs.BorderStyle = BorderStyle.Fixed3D;
                    pnlNs.BackColor = knst.activPnlColor;
                    btnZmeny.Enabled = false;
                    btnAdd.Enabled = false;
                    btnDelete.Enabled = false;
                    break;
            }
            // Stored after the styling; the CurrentChanged handlers read it to decide whether to
            // count parts.
            activePanel = which;
        }

        private void dgvDs_Enter(object sender, EventArgs e)
        {
            // Entering a grid shows its current row in the boxes, so an add still pending ends.
            addRecDs = addRecNs = addRecExt = false;
            setPanels(1);
            // Entering a grid does not move its position, so CurrentChanged is called by hand to
            // refill the boxes; setPanels must run first, or the part count is skipped by the
            // activePanel check.
            this.bsParDs_CurrentChanged(this, EventArgs.Empty);
        }

        private void dgvNs_Enter(object sender, EventArgs e)
        {
            addRecDs = addRecNs = addRecExt = false;
            setPanels(2);
            // Same as dgvDs_Enter, counting parts through ns_cpan instead.
            this.bsParNs_CurrentChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Only switches the panel; the boxes and the add flags stay as they were.
        /// </summary>
        private void pnlDs_Click(object sender, EventArgs e)
        {
            //Setní sa panel
            setPanels(1);
        }

        private void pnlNs_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            setPanels(2);
        }

        /// <summary>
        /// When dotCpan is set, the NS row with the same cpan gets dynGridColor2 and every other
        /// row the default colour; with an empty dotCpan the colours already set remain. Any
        /// exception, such as a null cell value, is swallowed so painting goes on.
        /// </summary>
        private void dgvNs_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            try
            {
                DataGridViewRow row = dgvNs.Rows[e.RowIndex];
                if (!string.IsNullOrEmpty(dotCpan))
                {
                    string nsCpan = row.Cells["cpanNs"].Value.ToString();
                    if (nsCpan == dotCpan) row.DefaultCellStyle.BackColor = knst.dynGridColor2;
                    else row.DefaultCellStyle.BackColor = knst.dynGridDefaultColor;
                }
            }
            catch { }
        }

        private void dgvDs_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow row = dgvDs.Rows[e.RowIndex];
            // dotCpan drives the NS row highlight in dgvNs_RowPrePaint. Mono's grid enters a row
            // without a value while it removes a deleted one.
            dotCpan = Convert.ToString(row.Cells["cpanDs"].Value);
            // Find returns -1 when no NS row has this cpan, and the NS position then stays where
            // it was. Moving the position fires bsParNs_CurrentChanged, which refills the NS boxes
            // and counts parts only when the NS panel is active.
            foundRow = bsParNs.Find("cpan", dotCpan);
            if (foundRow > -1) bsParNs.Position = foundRow;
        }

        private void dgvDs_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // fnc.SortGridCol is given the visible parcel column and the hidden cpan column of the
            // grid.
            fnc.SortGridCol(dgvDs, "cpa", "cpanDs", e);
        }

        private void dgvNs_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            fnc.SortGridCol(dgvNs, "cpaNs", "cpanNs", e);
        }

        #endregion

        /// <summary>
        /// Counts DIEL rows whose ds_cpan equals the current DS cpan, for example "3" when three
        /// parts point at it. An empty cpan or an active NS panel leaves the count box unchanged.
        /// </summary>
        private void bsParDs_CurrentChanged(object sender, EventArgs e)
        {
            string currCpan = scatter2tbDs();
            if (!string.IsNullOrEmpty(currCpan) && activePanel == 1)
            {
                object result = dsVstupy1.DIEL.Compute("Count(cdi)", " ds_cpan = '" + currCpan + "'");
                tbDielCount.Text = result.ToString();
                tbDielCount.Refresh();
            }
        }

        /// <summary>
        /// Counts DIEL rows by ns_cpan for the current NS row, and only while the NS panel is
        /// active.
        /// </summary>
        private void bsParNs_CurrentChanged(object sender, EventArgs e)
        {
            string currCpan = scatter2tbNs();
            if (!string.IsNullOrEmpty(currCpan) && activePanel == 2)
            {
                object result = dsVstupy1.DIEL.Compute("Count(cdi)", " ns_cpan = '" + currCpan + "'");
                tbDielCount.Text = result.ToString();
                tbDielCount.Refresh();
            }
        }
        #endregion

        /// <summary>
        /// No row is created here: the flags make the next save build new DS, NS and extras rows
        /// from the boxes cleared below. Clearing tbDrpDs also clears tbDrpNs through its
        /// TextChanged handler.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            addRecDs = true;
            addRecNs = true;
            addRecExt = true;
            tbParcNs.Text = "";
            tbVymNs.Text = "";
            tbDrpNs.Text = "";
            tbLv.Text = "";
            tbPkv.Text = "";
            tbParcDs.Text = "";
            tbVymDs.Text = "";
            tbDrpDs.Text = "";
            tbDrpDs.Tag = "";
            tbPozNadPa.Text = "";
            tbInaParc.Text = "";
        }

        /// <summary>
        /// On the DS side the selected DS rows and their NS pairs are deleted; on the NS side only
        /// NS rows are. Only rows already in the Deleted state are sent, DIEL and VVextras before
        /// the parcel tables, and AcceptChanges then drops them from the dataset so later updates
        /// do not send them again.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            switch (activePanel)
            {
                case 1:
                    DeleteGridRow(dgvDs, true);
                    taDiel.Update(dsVstupy1.DIEL.Select(
                               null, null, DataViewRowState.Deleted));
                    taExtras.Update(dsVstupy1.VVextras.Select(
                               null, null, DataViewRowState.Deleted));
                    taParDs.Update(dsVstupy1.PARCELA_DS.Select(
                               null, null, DataViewRowState.Deleted));
                    taParNs.Update(dsVstupy1.PARCELA_NS.Select(
                               null, null, DataViewRowState.Deleted));
                    dsVstupy1.PARCELA_DS.AcceptChanges();
                    dsVstupy1.DIEL.AcceptChanges();
                    dsVstupy1.PARCELA_NS.AcceptChanges();
                    dsVstupy1.VVextras.AcceptChanges();
                    break;
                case 2:
                    DeleteGridRow(dgvNs, false);
                    taDiel.Update(dsVstupy1.DIEL.Select(
                               null, null, DataViewRowState.Deleted));
                    taParNs.Update(dsVstupy1.PARCELA_NS.Select(
                               null, null, DataViewRowState.Deleted));
                    dsVstupy1.PARCELA_NS.AcceptChanges();
                    dsVstupy1.DIEL.AcceptChanges();
                    break;
            }
            // Set even when the user answered No or no row was selected.
            GeoTab.wasEdit = true;
            sumTables();
        }

        /// <summary>
        /// Asks for confirmation with the number of selected rows, then walks them from last to
        /// first, so the lower indexes still point at rows not yet deleted. With delPair the NS row
        /// having the same cpan is removed from bsParNs first. The returned string is string.Empty
        /// in every case.
        /// </summary>
        private string DeleteGridRow(DataGridView dgv, bool delPair)
        {
            string exMes = string.Empty;
            int rowCount = dgv.SelectedRows.Count;
            if (rowCount > 0)
            {
                DialogResult d = MessageBox.Show(@"Naozaj zmazať " + dgv.SelectedRows.Count.ToString() + @" vybratých riadkov?",
                    this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (d == System.Windows.Forms.DialogResult.Yes)
                {
                    int pairIndex = -1;
                    for (int i = rowCount - 1; i >= 0; i--)
                    {
                        if (delPair)
                        {
                            pairIndex = bsParNs.Find("cpan", dgv.SelectedRows[i].Cells["cpanDs"].Value);
                            if (pairIndex > -1) bsParNs.RemoveAt(pairIndex);
                        }
                        ((DataRowView)dgv.SelectedRows[i].DataBoundItem).Delete();   // Mono's Rows.Remove leaves the bound row
                    }
                }
            }
            else
            {
                MessageBox.Show("Nie je vybratý žiadny riadok. " +
                "(Riadok alebo riadky vyznačte pomocou oblasti na ľavej strane riadku tabuľky.",
                this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return exMes;
        }

        #region Zápis riadku Ds a jeho páru NS Pôvod KN; Ď, A, T + E, Pk, M

        private void btnAcceptChanges_Click(object sender, EventArgs e)
        {
            //validácia
            string curRowIsInvalidMes = "";
            // Appended to each validation message to turn it into a yes/no question.
            string mesToSave = "\nZapísať? ";
            // Read from the boxes before any row changes; these copies, not the boxes, decide
            // later whether acceptExtras writes a record or the existing one is deleted.
            string pozNad = tbPozNadPa.Text;
            string inaParc = tbInaParc.Text;
            //Predvyplní sa parcelné číslo druhého operátu a bude zapisovaný do databázy (zápis z E,Pk,M)
            if ((byte)cmbPovod.SelectedValue == 2 && !string.IsNullOrEmpty(tbPkv.Text) && string.IsNullOrEmpty(tbInaParc.Text))
            {
                // For povod 2 with a Pk number and an empty other-parcel box, the DS parcel number
                // is copied, for example "123/4", which also makes acceptExtras run.
                tbInaParc.Text = tbParcDs.Text;
                inaParc = tbInaParc.Text;
            }

            // Commits pending edits of the bound note and extras boxes into their current rows
            // before those rows are read or replaced.
            bsParDs.EndEdit();
            bsParNs.EndEdit();
            bsPdsExtras.EndEdit();

            //ochrana pri Empty datasete///////////////////////////
            if (bsParDs.Count == 0) this.addRecDs = true;
            // An empty list has no current grid row to edit, so a new row is forced; the DS line
            // above does the same for bsParDs.
            if (bsParNs.Count == 0) this.addRecNs = true;
            //ochrana pri Empty datasete///////////////////////////

            dsVstupy.PARCELA_DSRow dtRow1;
            // Either a new detached row or the DataRow behind the DS grid's current row.
            if (addRecDs) dtRow1 = dsVstupy1.PARCELA_DS.NewPARCELA_DSRow();
            else dtRow1 = (dsVstupy.PARCELA_DSRow)((DataRowView)dgvDs.CurrentRow.DataBoundItem).Row;

            dsVstupy.PARCELA_NSRow dtRow2;
            if (addRecNs) dtRow2 = dsVstupy1.PARCELA_NS.NewPARCELA_NSRow();
            else dtRow2 = (dsVstupy.PARCELA_NSRow)((DataRowView)dgvNs.CurrentRow.DataBoundItem).Row;

            // Both start true, so a side that is not processed does not block the write.
            bool validDs1 = true;
            bool validNs2 = true;
            if (activePanel == 1)
            {
                if (!string.IsNullOrEmpty(tbParcDs.Text))
                {

                    // Failed checks are shown as a question; Yes gathers the row anyway, and No
                    // marks the DS input as refused.
                    curRowIsInvalidMes = this.validDs();
                    //Priprav a validuj Ds
                    if (curRowIsInvalidMes == "") validDs1 = this.gather2drDs(dtRow1, addRecDs);
                    else if (MessageBox.Show("Doterajší stav: " + curRowIsInvalidMes + mesToSave, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) validDs1 = this.gather2drDs(dtRow1, addRecDs);
                    else validDs1 = false;

                    //Nájde v NS originálnu hodnotu stĺpca cpan z Ds (do rovnakého riadku zapíše Ns) - začína cpan
                    int foundIndex = -1;
                    // The Original version is the cpan before this edit, so the NS pair is still
                    // found after the DS parcel number changes, for example from "12" to "12/1". A
                    // new row has no Original version; the exception is caught and it counts as
                    // not found.
                    try { foundIndex = bsParNs.Find("cpan", dtRow1["cpan", DataRowVersion.Original]); }
                    catch { foundIndex = -1; }
                    // A new DS row that was not gathered has no cpan, and then the NS side is
                    // skipped altogether.
                    if (dtRow1["cpan"] != DBNull.Value)
                    {
                        if (foundIndex > -1)
                        {
                            bsParNs.Position = foundIndex;
                            dtRow2 = (dsVstupy.PARCELA_NSRow)((DataRowView)bsParNs.Current).Row;
                            this.addRecNs = false;
                        }
                        else
                        {
                            dtRow2 = dsVstupy1.PARCELA_NS.NewPARCELA_NSRow();
                            this.addRecNs = true;
                        }

                        // The NS row mirrors the DS row: the same parcel number and land type, and
                        // the DS area minus its DIEL parts from compZbytok.
                        tbParcNs.Text = tbParcDs.Text;
                        // compZbytok looks the DS row up by its new cpan, which gather2drDs has
                        // already set, and for a new row added to the table.
                        tbVymNs.Text = compZbytok(dtRow1["cpan"].ToString());
                        tbDrpNs.Text = tbDrpDs.Text;

                        if (validDs1)
                        {
                            curRowIsInvalidMes = this.validNs();
                            //Priprav a validuj Ns
                            if (curRowIsInvalidMes == "") validNs2 = this.gather2drNs(dtRow2, addRecNs);
                            else if (MessageBox.Show("Nový stav: " + curRowIsInvalidMes + mesToSave, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) validNs2 = this.gather2drNs(dtRow2, addRecNs);
                            else validNs2 = false;
                        }
                    }
                }
            }
            else if (activePanel == 2)
            {
                // On the NS panel only the NS row is validated and gathered; the DS boxes are not
                // checked.
                curRowIsInvalidMes = this.validNs();
                //Priprav a validuj Ns
                if (curRowIsInvalidMes == "") validNs2 = this.gather2drNs(dtRow2, addRecNs);
                else if (MessageBox.Show(curRowIsInvalidMes + mesToSave, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) validNs2 = this.gather2drNs(dtRow2, addRecNs);
                else validNs2 = false;
            }

            // If either side was refused nothing is written; the flags are then reset only if the
            // DS side was accepted.
            if (validDs1 == false || validNs2 == false)
            {
                string mesNotAll = "Riadok sa nedá zapísať, odstráňte chyby.";
                MessageBox.Show(mesNotAll, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Two rows of three DIEL column indexes, the DS columns first, then the NS
                // columns, each in the order cpan, cpa, drn, passed with the table to
                // gtfn.aktCpaDrn.
                int[,] dielColumnIndexes = {{dsVstupy1.DIEL.Columns.IndexOf("ds_cpan"),
                                                dsVstupy1.DIEL.Columns.IndexOf("ds_cpa"),
                                                dsVstupy1.DIEL.Columns.IndexOf("ds_drn")},
                                               {dsVstupy1.DIEL.Columns.IndexOf("ns_cpan"),
                                                dsVstupy1.DIEL.Columns.IndexOf("ns_cpa"),
                                                dsVstupy1.DIEL.Columns.IndexOf("ns_drn")}};

                gtfn.aktCpaDrn(dsVstupy1.DIEL, dielColumnIndexes);
                // Only DIEL rows in the ModifiedCurrent state are sent; added or deleted DIEL rows
                // are not part of this update.
                DataRow[] rowDiel = dsVstupy1.DIEL.Select("", "", DataViewRowState.ModifiedCurrent);
                taDiel.Update(rowDiel);

                // Either note present means the extras record is written; when both are empty, the
                // VVextras row stored under this DS cpan, if any, is deleted and sent, so clearing
                // both boxes removes it.
                if (!string.IsNullOrEmpty(pozNad) || !string.IsNullOrEmpty(inaParc)) acceptExtras(dtRow1["cpan"], pozNad, inaParc);
                else if (bsPdsExtras.Position != -1 && dtRow1["cpan"] != DBNull.Value)
                {
                    DataRow rowExtras = this.dsVstupy1.VVextras.FindBycpanEx(dtRow1["cpan"].ToString());
                    if (rowExtras != null)
                    {
                        rowExtras.Delete();
                        taExtras.Update(rowExtras);
                    }
                }

                // The parcel rows go after DIEL and extras; AcceptChanges follows for all four
                // tables so the written changes are not sent again.
                taParDs.Update(dtRow1);
                taParNs.Update(dtRow2);

                dsVstupy1.PARCELA_DS.AcceptChanges();
                dsVstupy1.PARCELA_NS.AcceptChanges();
                dsVstupy1.DIEL.AcceptChanges();
                dsVstupy1.VVextras.AcceptChanges();
                // After a possible new extras row the table is reloaded from the database,
                // replacing its rows because ClearBeforeFill is set; a failed reload is ignored.
                if (addRecExt) { try { taExtras.Fill(dsVstupy1.VVextras); } catch { } }
            }
            // The flags are reset once the DS input was taken, so the next click edits the
            // current rows; a new row whose DS input failed is still added on the next click,
            // until a grid is entered.
            if (validDs1)
            {
                addRecDs = false;
                addRecNs = false;
                addRecExt = false;
            }
            // Set even when the write was refused.
            GeoTab.wasEdit = true;
            sumTables();
        }


        /// <summary>
        /// Returns true only when the combo value is above 1, the parcel box is not empty and, for
        /// a new row, Rows.Add succeeds. On an existing row the values go straight into a row of
        /// the table, so a duplicate key fails in the first try; a new detached row is checked only
        /// when it is added.
        /// </summary>
        private bool gather2drDs(dsVstupy.PARCELA_DSRow dtRow1, bool newRec)
        {
            bool save2db1 = false;
            string exMes = string.Empty;

            #region Table1 mapping
            try
            {
                if ((byte)cmbPovod.SelectedValue > 1)  //Predpoužalo užívateľ ComboBox
                {
                    dtRow1["drn"] = cmbPovod.SelectedValue;
                    if (string.IsNullOrEmpty(tbParcDs.Text)) save2db1 = false;
                    else
                    {
                        dtRow1["cpa"] = tbParcDs.Text;
                        // cpan is built by gtfn.NormParcStr from the parcel text and the povod
                        // value as a string, so the same text under two povod values gives
                        // separate inputs to the key.
                        dtRow1["cpan"] = gtfn.NormParcStr(tbParcDs.Text, cmbPovod.SelectedValue.ToString());
                        save2db1 = true;
                    }
                }
                else
                {
                    save2db1 = false;
                }
            }
            catch (Exception exc)
            {
                // The kind of error is recognised only by the word in the exception message; any
                // other message is shown as it is.
                if (exc.Message.Contains("unique")) { exMes = "Parcelné číslo Doterajšieho stavu s daným pôvodom je už použité."; tbParcDs.Focus(); }
                else exMes = exc.Message;
                MessageBox.Show(exMes, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                save2db1 = false;
            }
            #endregion

            #region Insert New Record
            if (save2db1)
            {
                dtRow1["DS_Id"] = 0;
                dtRow1["clv"] = tbLv.Text;
                dtRow1["pkv"] = tbPkv.Text;
                if (string.IsNullOrEmpty(tbVymDs.Text)) dtRow1["vym"] = DBNull.Value;
                else dtRow1["vym"] = tbVymDs.Text;
                // If the column rejects the land type text, DBNull is stored instead.
                try { dtRow1["drp"] = tbDrpDs.Text; } catch { dtRow1["drp"] = DBNull.Value; }
                if (newRec)
                {
                    try { dsVstupy1.PARCELA_DS.Rows.Add(dtRow1); }
                    catch (Exception exc)
                    {
                        save2db1 = false;
                        if (exc.Message.Contains("null")) exMes += "Parcelné číslo nemôže byť prázdne. ";
                        else if (exc.Message.Contains("unique")) exMes += "Duplicita parcelného čísla. ";
                        MessageBox.Show(exMes, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            #endregion
            return save2db1;
        }

        /// <summary>
        /// Same steps as gather2drDs for the NS row, with pkk, riesena and NS_Id set to fixed
        /// values.
        /// </summary>
        private bool gather2drNs(dsVstupy.PARCELA_NSRow dtRow2, bool newRec)
        {
            bool save2db2 = false;
            string exMes = string.Empty;
            #region Table2 mapping
            try
            {
                if ((byte)cmbPovod.SelectedValue > 1)  //Predpoužalo užívateľ ComboBox
                {
                    dtRow2["drn"] = cmbPovod.SelectedValue;
                    if (string.IsNullOrEmpty(tbParcNs.Text)) save2db2 = false;
                    else
                    {
                        dtRow2["cpa"] = tbParcNs.Text;
                        dtRow2["cpan"] = gtfn.NormParcStr(tbParcNs.Text, cmbPovod.SelectedValue.ToString());
                        // ds_cpan gets the NS row's own cpan; because the NS parcel is copied from
                        // the DS parcel with the same povod, both rows share one cpan, which the
                        // DS save, delete and row highlight search by.
                        dtRow2["ds_cpan"] = dtRow2["cpan"];
                        save2db2 = true;
                    }
                }
                else
                {
                    save2db2 = false;
                }
            }
            catch (Exception exc)
            {
                if (exc.Message.Contains("unique")) { exMes = "Parcelné číslo Nového stavu s daným pôvodom je už použité."; tbParcNs.Focus(); }
                else exMes = exc.Message;
                MessageBox.Show(exMes, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                save2db2 = false;
            }

            #endregion

            #region Insert New Record

            if (save2db2)
            {
                dtRow2["NS_Id"] = 0;
                if (string.IsNullOrEmpty(tbVymNs.Text)) dtRow2["vym"] = DBNull.Value;
                else dtRow2["vym"] = tbVymNs.Text;
                dtRow2["drp"] = tbDrpNs.Text == "" ? (object)DBNull.Value : tbDrpNs.Text;
                dtRow2["pkk"] = "0";
                dtRow2["riesena"] = 0;
                if (newRec)
                {
                    try { dsVstupy1.PARCELA_NS.Rows.Add(dtRow2); }
                    catch (Exception exc)
                    {
                        save2db2 = false;
                        if (exc.Message.Contains("null")) exMes += "Parcelné číslo nemôže byť prázdne. ";
                        else if (exc.Message.Contains("unique")) exMes += "Duplicita parcelného čísla. ";
                        MessageBox.Show(exMes, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            #endregion
            return save2db2;
        }

        #endregion

        /// <summary>
        /// Opens frmPoznamky with the note and parcel number of the active side and puts its result
        /// back into that side's bound note box.
        /// </summary>
        private void btnPozn_Click(object sender, EventArgs e)
        {
            string aktPozn = "";
            string texSouCis = "";
            if (activePanel == 1)
            {
                aktPozn = tbPoznDot.Text;
                texSouCis = tbParcDs.Text;
            }
            else
            {
                aktPozn = tbPoznNov.Text;
                texSouCis = tbParcNs.Text;
            }

            frmPoznamky fmPozn = new frmPoznamky(aktPozn, texSouCis);
            fmPozn.ShowDialog();
            // The row gets the new note here, but the database only receives it with a later
            // adapter update of that row, such as the one in btnAcceptChanges_Click.
            if (activePanel == 1) tbPoznDot.Text = fmPozn.pozProperty;
            else tbPoznNov.Text = fmPozn.pozProperty;
            // Mono's EndEdit does not write text set from code into the row.
            (activePanel == 1 ? tbPoznDot : tbPoznNov).DataBindings["Text"].WriteValue();
        }

        /// <summary>
        /// Works only on the DS panel with a current DS row; otherwise the earlier dialog, if any,
        /// is disposed. It reads the DS row's cpan, drn, parcel and area plus the current NS area,
        /// passes them to frmZmeny together with the NS rows that have drn 1, and after the modal
        /// dialog reloads DIEL and takes the part count from it.
        /// </summary>
        private void btnZmeny_Click(object sender, EventArgs e)
        {
            IList iCbCpanDs = null;  //cpanDs
            string curCpanDs = "";
            byte curDrn = 1;  //Drn
            int curVymDs = 0;  //Vymera DS
            int curVymNs = 0;  //Vymera NS
            string curCpa = ""; // CpaDs
            if (activePanel == 1 && dgvDs.CurrentRow != null)
            {
                iCbCpanDs = comboItemsNs(dsVstupy1.PARCELA_NS);
                curCpanDs = dgvDs.CurrentRow.Cells["cpanDs"].Value.ToString();
                // The cell casts rely on drn being a byte column and vym an int column; a null
                // area counts as 0.
                curDrn = (byte)dgvDs.CurrentRow.Cells["drn"].Value;
                curVymDs = dgvDs.CurrentRow.Cells["vym"].Value == DBNull.Value ? 0 : (int)dgvDs.CurrentRow.Cells["vym"].Value;
                curCpa = dgvDs.CurrentRow.Cells["cpa"].Value.ToString();
                // Needs a current NS row; dgvDs_RowEnter moves the NS grid to the DS row's pair
                // when one exists.
                curVymNs = dgvNs.CurrentRow.Cells["vymNs"].Value == DBNull.Value ? 0 : (int)dgvNs.CurrentRow.Cells["vymNs"].Value;
                fmZmeny = new frmZmeny(activePanel, curCpanDs, iCbCpanDs, curCpa, curDrn, curVymDs);
                fmZmeny.StartPosition = FormStartPosition.Manual;
                // Places the dialog just to the right of this form.
                fmZmeny.Location = TopLevelControl.PointToScreen(new Point(this.Location.X + this.Width,
                                    this.Location.Y));

                fmZmeny.ShowDialog(this.TopLevelControl);  //ten toplevelControl je tu preto, aby sa form neschoval pod ten materský

                // Turned off again in vb mode because DIEL is refilled, replacing its rows since
                // ClearBeforeFill is set.
                if (vb) this.dsVstupy1.EnforceConstraints = false;
                this.taDiel.Fill(this.dsVstupy1.DIEL);
                tbDielCount.Text = fmZmeny.dielCnt.ToString();
                tbDielCount.Refresh();
                // An OR, so an earlier edit is not forgotten when the dialog changed nothing.
                GeoTab.wasEdit = fmZmeny.wasEdited || GeoTab.wasEdit;
                // The NS area should equal the DS area minus the parts summed in the dialog. For
                // example, DS 1000 with parts 400 should give 600; if NS shows 650, 600 is written
                // and saved at once, only into the NS pair of the DS row. This is skipped in vb mode.
                if (curVymDs - fmZmeny.dielSum != curVymNs && !vb && dgvNs.CurrentRow.Cells["cpanNs"].Value.ToString() == curCpanDs)   //doplnenie zbytku parcely (ak existuje)
                {
                    // The cell is set, EndEdit commits it into the row, and only that one NS row
                    // is sent and accepted.
                    DataGridViewCell cell = dgvNs.CurrentRow.Cells["vymNs"];
                    cell.Value = curVymDs - fmZmeny.dielSum;
                    bsParNs.EndEdit();
                    dsVstupy.PARCELA_NSRow dtRow2 = (dsVstupy.PARCELA_NSRow)((DataRowView)dgvNs.CurrentRow.DataBoundItem).Row;
                    taParNs.Update(dtRow2);
                    dsVstupy1.PARCELA_NS.AcceptChanges();
                }
            }
            else
            {
                if (fmZmeny != null) fmZmeny.Dispose();
            }
        }

        /// <summary>
        /// Picks NS rows with drn 1, which the grid's filter drn &gt;1 hides, sorted by cpan, as
        /// objects with cpa and cpan for frmZmeny. Field&lt;byte&gt; requires drn to be a byte
        /// column.
        /// </summary>
        private IList comboItemsNs(DataTable dt)
        {
            var comboItem = dt.AsEnumerable().Where(dt1 => dt1.Field<byte>("drn") == 1).OrderBy(dt1 => dt1.Field<string>("cpan")).Select(dt1 => new { cpa = dt1.Field<string>("cpa"), cpan = dt1.Field<string>("cpan") }).ToList();
            return comboItem;
        }

        private void sumTables()
        {
            // Sums use the same filter as the binding sources, so the totals match the rows in the
            // grids; with no matching rows Compute returns DBNull, which string.Format shows as an
            // empty text.
            this.tbSumVymDs.Text = string.Format("{0}", this.dsVstupy1.PARCELA_DS.Compute("Sum(vym)", this.bsParDs.Filter));
            this.tbSumVymNs.Text = string.Format("{0}", this.dsVstupy1.PARCELA_NS.Compute("Sum(vym)", this.bsParNs.Filter));
        }

        /// <summary>
        /// Returns the DS area minus the DIEL areas pointing at the row; for example 1000 with
        /// parts of 300 and 250 gives "450", and 1000 with no parts gives "1000". A missing row, or
        /// one with drn 1 or less, gives "0", and a null area counts as 0; vb mode returns the full
        /// DS area.
        /// </summary>
        private string compZbytok(string lds_cpan)
        {
            int compZbytokVal = 0;
            DataRow rowDs = this.dsVstupy1.PARCELA_DS.FindBycpan(lds_cpan);
            if (rowDs != null)
                if (Convert.ToInt32(rowDs["drn"]) > 1)
                {
                    int rowVmyDs = 0;
                    try
                    {
                        // Casting a DBNull area throws, and the catch turns it into 0.
                        rowVmyDs = (int)rowDs["vym"];
                    }
                    catch
                    {
                        rowVmyDs = 0;
                    }

                    if (!vb)
                    {
                        object rowVymDiel = this.dsVstupy1.DIEL.Compute("Sum(vym)", "ds_cpan = '" + lds_cpan + "'");
                        int vymereny = rowVymDiel == DBNull.Value ? 0 : Convert.ToInt32(rowVymDiel);
                        if (vymereny > 0) compZbytokVal = rowVmyDs - vymereny;
                        else compZbytokVal = rowVmyDs;
                    }
                    else
                    {
                        compZbytokVal = rowVmyDs;
                    }
                }
            return compZbytokVal.ToString();
        }

        #region ciselmiky
        private void btnDrpDs_Click(object sender, EventArgs e)
        {
            // Lookup over the drp codebook, starting from the current code; the chosen code
            // replaces the DS box and, through its TextChanged handler, the NS box as well.
            frmCiselnik2Cols test1 = new frmCiselnik2Cols("drp", conn, tbDrpDs.Text, "kód", "popis", "drp", "skratka", 250);
            test1.ShowDialog();
            tbDrpDs.Text = test1.udaj1Prop;
        }
        private void btnDrpNs_Click(object sender, EventArgs e)
        {
            // Same lookup writing into the NS land type box.
            frmCiselnik2Cols test2 = new frmCiselnik2Cols("drp", conn, tbDrpNs.Text, "kód", "popis", "drp", "skratka", 250);
            test2.ShowDialog();
            tbDrpNs.Text = test2.udaj1Prop;
        }

        #endregion ciselmiky
        /// <summary>
        /// The designer wires this handler to TextChanged of tbDrpDs, so each change of the DS land
        /// type, typed or set by code, is copied into the NS box at once.
        /// </summary>
        private void tbDrpDs_Leave(object sender, EventArgs e)
        {
            tbDrpNs.Text = tbDrpDs.Text;
        }

        private void btnPozNadPa_Click(object sender, EventArgs e)
        {
            // The chosen text lands in tbPozNadPa, which btnAcceptChanges_Click reads directly
            // when saving.
            frmGrid1Col frm = new frmGrid1Col("gpTsCiselnik", conn, tbPozNadPa.Text, "poznámka", 21, "udaj");
            frm.ShowDialog();
            tbPozNadPa.Text = frm.udaj1Prop;
        }

        /// <summary>
        /// Uses a new VVextras row when the add flag is set or no extras row belongs to the current
        /// DS row, otherwise the current extras row. Columns are written by position, and an
        /// existing row also takes the DS cpan passed in, which follows a renamed parcel. A failed
        /// adapter update only shows a message.
        /// </summary>
        private void acceptExtras(object cpanCurr, string pozNad, string inaParc)
        {
            if (bsPdsExtras.Count == 0) this.addRecExt = true;
            dsVstupy.VVextrasRow dtRow1;
            if (addRecExt) dtRow1 = dsVstupy1.VVextras.NewVVextrasRow();
            else dtRow1 = (dsVstupy.VVextrasRow)((DataRowView)bsPdsExtras.Current).Row;
            dtRow1[4] = cpanCurr;  //cpan
            dtRow1[0] = pozNad;  //poz_nad_p
            dtRow1[1] = inaParc;  //poz_nad_lv
            dtRow1[3] = 0;        //riesena

            // Only a new row is added to the table; an existing one is already in it.
            if (addRecExt) dsVstupy1.VVextras.Rows.Add(dtRow1);
            try { taExtras.Update(dtRow1); }
            catch { MessageBox.Show("Nepodarilo sa zapísať poznámku nad parcelou DS.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Disposes the last frmZmeny, if one was made, and calls gtfn.loadZostav on every close.
        /// </summary>
        private void frmVstupUo_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (fmZmeny != null) fmZmeny.Dispose();
            gtfn.loadZostav();
        }
    }
}
