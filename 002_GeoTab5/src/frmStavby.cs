/*
 * Lets the user list, add, edit and delete STAVBA rows for one parcel, shown either by a
 * previous-state parcel or by a new-state parcel, depending on the DsNs value the caller passes.
 * Load fills the typed dataset and filters bsStavba; each move of its current row copies the row
 * into the editors through scatter2tb. The accept button runs rowValidate, writes the editors back
 * with gather2Drow, saves only that row through daStaSave and then reloads. After each accept,
 * RUSENE_STAVBY is updated to reflect whether any STAVBA row carries a RUSENE_STAVBY_Id. The
 * caller reads the results back through stavCnt, wasEdited and stavPoz.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Data;



namespace GeoTab5 {
    public partial class frmStavby : Form {
        /// <summary>
        /// A value of 1 filters by ds_cpan and enables the abolish box; any other value filters by
        /// PARCELA_NS_Id and enables the "Nová" box instead.
        /// </summary>
        private byte DsNs;
        private IList cmbDsSrc;
        private IList cmbNsSrc;
        private int pocstav = 0;
        /// <summary>
        /// Set by the add button, or forced when the grid is empty; it makes the accept handler
        /// build a new row instead of editing the current one, and it is cleared after every
        /// accept.
        /// </summary>
        private bool addRec;
        /// <summary>
        /// Becomes true after any accept that passes rowValidate, even when gather2Drow then
        /// reports errors.
        /// </summary>
        private bool edited = false;
        Konstanty kon = new Konstanty();
        /// <summary>
        /// Filled by gather2Drow only when makePoz is on, DsNs is 1 and a previous-state parcel is
        /// chosen; otherwise it keeps its last value.
        /// </summary>
        string stavDsPoz = "";

        private bool makePoz = GeoTab5.Properties.Settings.Default.StavbaDs2Pozn;

        /// <summary>
        /// This one connection is shared by both adapters below and by the lookup dialog in
        /// btnDrpNs_Click.
        /// </summary>
        SqlCeConnection conn = new SqlCeConnection(Properties.Settings.Default.GPdataConStr);
        private SqlCeDataAdapter daStaSave;
        /// <summary>
        /// The builder derives the INSERT, UPDATE and DELETE commands from the SELECT of daStaSave,
        /// so saves go through this adapter while taStavba is used only to reload.
        /// </summary>
        private SqlCeCommandBuilder cbStaSave;

        private SqlCeDataAdapter daRusStav;
        private SqlCeCommandBuilder cbRusStav;
        /// <summary>
        /// The code here only adds a row when this table is empty, or deletes its first row.
        /// </summary>
        DataTable dtRusStav;
        /// <summary>
        /// The number of STAVBA rows whose RUSENE_STAVBY_Id is not null, which gather2Drow sets
        /// only when the abolish box is checked.
        /// </summary>
        int rusStavId;


        /// <summary>
        /// The lists are only stored here; they are bound to the combos in Load.
        /// </summary>
        public frmStavby(byte DsNs1, IList cmbDsSrc1, IList cmbNsSrc1) {
            InitializeComponent();
            DsNs = DsNs1;
            cmbDsSrc = cmbDsSrc1;
            cmbNsSrc = cmbNsSrc1;
        }
        public int stavCnt {
            get { return pocstav; }
            set { pocstav = value; }
        }
        public bool wasEdited {
            get { return edited; }
            set { edited = value; }
        }
        public string stavPoz {
            get { return stavDsPoz; }
            set { stavDsPoz = value; }
        }

        /// <summary>
        /// The combos are bound before the filter is built, so the filter uses the value selected
        /// right after binding. A null value yields an empty literal, such as ds_cpan = ''.
        /// </summary>
        private void frmStavby_Load(object sender, EventArgs e) {

            daStaSave = new SqlCeDataAdapter("SELECT * FROM STAVBA", conn);
            cbStaSave = new SqlCeCommandBuilder(daStaSave);

            cmbParcDs.DataSource = cmbDsSrc;
            cmbParcDs.DisplayMember = "cpa";
            cmbParcDs.ValueMember = "cpan";
            cmbParcNs.DataSource = cmbNsSrc;
            cmbParcNs.DisplayMember = "cpa";
            cmbParcNs.ValueMember = "pNsId";

            if (DsNs == 1) {
                bsStavba.Filter = "ds_cpan = '" + cmbParcDs.SelectedValue + "'";
                chbNova.Enabled = false;
                chbRusParc.Enabled = true;
            }
            else {
                bsStavba.Filter = "PARCELA_NS_Id = '" + cmbParcNs.SelectedValue + "'";
                chbNova.Enabled = true;
                chbRusParc.Enabled = false;
            }


            this.drsTableAdapter.Fill(this.dsVstupyStvb.drs);
            this.taStavba.Fill(this.dsVstupyStvb.STAVBA);

            // RowCount counts only the rows left by the filter; if none remain, add mode starts so
            // that the first accept creates a row.
            if (dgvStavba.RowCount == 0) {
                btnAddStav_Click(this, EventArgs.Empty);

            }

            daRusStav = new SqlCeDataAdapter("Select * From RUSENE_STAVBY", conn);
            cbRusStav = new SqlCeCommandBuilder(daRusStav);
            dtRusStav = new System.Data.DataTable("rusStav");
            daRusStav.Fill(dtRusStav);
        }
        /// <summary>
        /// Order matters here. chbNova is set first, so the clearing done by its handler is
        /// overwritten by the row's ds_cpan. chbRusParc is set last, so when zrus is true its
        /// handler clears and locks the new-state combo.
        /// </summary>
        private void scatter2tb() {
            if (bsStavba.Current != null) {
                DataRowView dtRow = bsStavba.Current as DataRowView;

                chbNova.Checked = dtRow["ds_cpa"].ToString() == "0" || string.IsNullOrEmpty(dtRow["ds_cpa"].ToString()) ? true : false;

                tbDrs.Text = dtRow["drs"] == DBNull.Value ? "" : dtRow["drs"].ToString();
                tbPec.Text = dtRow["pec"] == DBNull.Value ? "" : dtRow["pec"].ToString();

                cmbParcDs.SelectedValue = dtRow["ds_cpan"];
                cmbParcNs.SelectedValue = dtRow["PARCELA_NS_Id"];
                if (dtRow["PARCELA_NS_Id"] == DBNull.Value) cmbParcNs.SelectedIndex = -1;   // Mono selects the first item for DBNull
                chbRusParc.Checked = Convert.ToBoolean(dtRow["zrus"]);

                cmbParcDs.Enabled = !chbNova.Checked;
            }

        }
        /// <summary>
        /// Writes the editors into dtRow1 and returns the error text, where an empty string means
        /// success. The checks run after the values are written, so an existing row keeps the new
        /// values in memory even when errors come back.
        /// </summary>
        private string gather2Drow(dsVstupyDielStavba.STAVBARow dtRow1, bool newRec) {
            string errText = string.Empty;

            // The "0" markers are what scatter2tb later reads back as a new parcel.
            if (chbNova.Checked || cmbParcDs.SelectedIndex < 0 ) {
                dtRow1["ds_cpa"] = "0";
                dtRow1["ds_cpan"] = "0";
            }
            else {
                dtRow1["ds_cpa"] = cmbParcDs.Text;
                dtRow1["ds_cpan"] = cmbParcDs.SelectedValue;
            }


            dtRow1["pec"] = (string.IsNullOrEmpty(tbPec.Text) ? "0" : tbPec.Text);

            dtRow1["drs"] = tbDrs.Text;
            dtRow1["popis"] = tbStavPopis.Text;

            dtRow1["drs"] = tbDrs.Text;
            short drsNum = 0;
            // This keeps a numeric copy: "12" gives 12, while "1a" or "" give DBNull.
            if (short.TryParse(tbDrs.Text, out drsNum)) {
                dtRow1["ndrs"] = drsNum;
            }
            else {
                dtRow1["ndrs"] = DBNull.Value;
            }
            
            // rusena parcela?
            if (chbRusParc.Checked) {
                // A value of 0 is not null, so it is counted by the Count(RUSENE_STAVBY_Id) in the
                // accept handler.
                dtRow1["RUSENE_STAVBY_Id"] = 0;
                dtRow1["PARCELA_NS_Id"] = DBNull.Value;
                dtRow1["zrus"] = 1;
            }
            else {
                dtRow1["RUSENE_STAVBY_Id"] = DBNull.Value;
                dtRow1["PARCELA_NS_Id"] = cmbParcNs.SelectedValue;
                dtRow1["zrus"] = 0;
            }

            // The row is added before the checks; a failed add is shown, but the checks still run.
            if (newRec) {
                try {
                    dsVstupyStvb.STAVBA.Rows.Add(dtRow1);
                }
                catch (Exception ee) {
                    MessageBox.Show(ee.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            if (chbNova.Checked && cmbParcDs.SelectedIndex > -1) {
                errText += "Nová parcela nemôže mať vyplnené parcelné číslo doterajšieho stavu.\n";
            }

            if (chbRusParc.Checked && cmbParcNs.SelectedIndex > -1) {
                errText += "Rušená parcela nemôže mať vyplnené parcelné číslo nového stavu.\n";
            }
            else {
                // When no new-state parcel is chosen, cpa receives the combo's empty text.
                dtRow1["cpa"] = cmbParcNs.Text;
            }

            // pribudok pri podvojnom zapisani stavieb
            if (makePoz && DsNs == 1 && cmbParcDs.SelectedIndex > -1) {
                // For example, parcel "12/3", popis "garáž" and pec "5" give "Na parcele 12/3 je
                // zapísaná stavba - garáž so súp.č. 5."
                string stavPopis = string.IsNullOrEmpty(tbStavPopis.Text.Trim()) ? "" : "- " + tbStavPopis.Text.Trim() + " ";
                string stavCpac = string.IsNullOrEmpty(tbPec.Text.Trim()) ? "" : "so súp.č. " + tbPec.Text.Trim();
                stavDsPoz = string.Format("Na parcele {0} je zapísaná stavba {1}.", cmbParcDs.Text.Trim(), stavPopis+stavCpac);
            }

            // A new row that fails the checks is not left in the table.
            if (newRec && errText != "" && dtRow1.RowState == DataRowState.Added) dsVstupyStvb.STAVBA.Rows.Remove(dtRow1);
            return errText;
        }


        private void btnAcceptChanges_Click(object sender, EventArgs e) {
            if (rowValidate()) {
                bsStavba.EndEdit();
                bsStDrs.EndEdit();

                // An empty grid has no current row to edit, so a new row is forced.
                if (dgvStavba.RowCount == 0) {
                    addRec = true;
                }

                dsVstupyDielStavba.STAVBARow dtRow = addRec
                            ? dsVstupyStvb.STAVBA.NewSTAVBARow() : (dsVstupyDielStavba.STAVBARow)((DataRowView)dgvStavba.CurrentRow.DataBoundItem).Row;

                string javString = "";
                javString = gather2Drow(dtRow, addRec);

                if (!string.IsNullOrEmpty(javString)) {
                    MessageBox.Show(javString, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else {
                    try {
                        // Only this one row is sent, not every pending change in the table.
                        daStaSave.Update(new DataRow[] { dtRow });
                        // Only a written row is marked saved; after a failure the reload below
                        // shows what the database holds.
                        dsVstupyStvb.STAVBA.AcceptChanges();
                    }
                    catch (Exception ee) {
                        MessageBox.Show("Chyba zápisu riadku.\n" + ee.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // The position is restored by index, so position 2 stays 2 even if the
                    // reloaded rows come back in a different order.
                    int posit1 = bsStavba.Position;
                    this.taStavba.Fill(this.dsVstupyStvb.STAVBA);
                    bsStavba.Position = posit1;
                }

                addRec = false;
                pocty();
                edited = true;

                if (dsVstupyStvb.STAVBA.Rows.Count > 0) {
                    // Count over a column skips nulls, so only abolished rows are counted, across
                    // the whole table and not only the filtered rows.
                    rusStavId = Convert.ToInt32(dsVstupyStvb.STAVBA.Compute("Count(RUSENE_STAVBY_Id)", null));
                    int cnt1 = dtRusStav.Rows.Count;

                    // For example, a count of 0 with one stored row deletes that row, and a count
                    // of 3 with no rows adds the row {0, 0}; in any other case the table is left
                    // as it is.
                    if (rusStavId == 0 && cnt1 > 0) dtRusStav.Rows[0].Delete();
                    if (rusStavId > 0 && cnt1 == 0)
                        dtRusStav.Rows.Add(new object[] { 0, 0} );

                }
                else {
                    if (dtRusStav.Rows.Count > 0) dtRusStav.Rows[0].Delete();
                }


                daRusStav.Update(dtRusStav);
                dtRusStav.AcceptChanges();

            }
        }
        /// <summary>
        /// Only an empty drs blocks the save; a missing popis is reported but still passes.
        /// </summary>
        private bool rowValidate() {
            bool validated = true;
            string errString = "";

            if (string.IsNullOrEmpty(tbDrs.Text)) { errString += "Druh stavby musí byť vyplnený. "; validated = false; }
            if (string.IsNullOrEmpty(tbStavPopis.Text)) { errString += "Doplňte popis stavby. "; }
            if (errString != "") { MessageBox.Show(errString, Text, MessageBoxButtons.OK, MessageBoxIcon.Error); }

            return validated;
        }
        private void bsStavba_CurrentChanged(object sender, EventArgs e) {
            scatter2tb();
        }
        /// <summary>
        /// Counts the grid rows after the filter; the result is exposed as stavCnt.
        /// </summary>
        private void pocty() {
            pocstav = dgvStavba.RowCount;
        }
        /// <summary>
        /// Only the three text boxes are cleared; the combos and check boxes keep their values, and
        /// no row exists until the accept button is pressed.
        /// </summary>
        private void btnAddStav_Click(object sender, EventArgs e) {
            addRec = true;
            tbDrs.Text = "";
            tbPec.Text = "";
            tbStavPopis.Text = "";
        }
        private void btnZrusStav_Click(object sender, EventArgs e) {
            string javString = DeleteGridRow(dgvStavba);

            if (javString == string.Empty) {
                // Only rows marked deleted are selected, so this save issues DELETE commands only;
                // after a cancel it sends nothing.
                daStaSave.Update(dsVstupyStvb.STAVBA.Select("", "", DataViewRowState.Deleted));
                dsVstupyStvb.STAVBA.AcceptChanges();
                pocty();
            }
        }

        /// <summary>
        /// Always returns an empty string. Because MultiSelect is off, at most one row is selected.
        /// </summary>
        private string DeleteGridRow(DataGridView dgv)
        {
            string javString = string.Empty;

            int rowCount = dgv.SelectedRows.Count;

            if (rowCount > 0) {
                DialogResult dr = MessageBox.Show("Naozaj zmazať " + dgv.SelectedRows.Count + " vybratých riadkov?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (dr == DialogResult.Yes) {
                    // Deleting from the last row to the first keeps the remaining indexes in
                    // SelectedRows valid while rows drop out of the view.
                    for (int i = rowCount - 1; i >= 0; i--) {
                        ((DataRowView)dgv.SelectedRows[i].DataBoundItem).Delete(); //odstrani oznacene riadky z datagridview (Mono's Rows.Remove leaves the bound row)
                    }
                }
            }
            else {
                MessageBox.Show("Nie je vybratý žiadny riadok. (Riadok alebo riadky vyznačte pomocou oblasti na ľavej strane riadku tabuľky.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return javString;
        }

        private void frmStavby_Deactivate(object sender, EventArgs e) {
            pocty();
        }

        /// <summary>
        /// Only sets or clears the error marker; it does not block leaving the box or saving.
        /// </summary>
        private void tbDrs_Leave(object sender, EventArgs e) {
            int stavbaInt;
            string err = @"Neznámy kód druhu stavby.";

            try {
                // Empty text, non-numeric text or a value above 255, such as "300", throws and
                // ends up in the catch below.
                stavbaInt = byte.Parse(tbDrs.Text);
                if (Array.IndexOf(kon.kodStav, stavbaInt) == -1) {
                    errorProvider1.SetError(tbDrs, err);
                }
                else {
                    errorProvider1.SetError(tbDrs, "");
                }
            }
            catch {
                errorProvider1.SetError(tbDrs, err);
            }
        }

        private void chbNova_CheckedChanged(object sender, EventArgs e) {

            if (chbNova.Checked) {
                cmbParcDs.SelectedIndex = -1;
                cmbParcDs.Enabled = false;
            }
            else {
                cmbParcDs.Enabled = true;
                if (dgvStavba.CurrentRow != null) {
                    // With a drop-down list, setting Text selects the item whose text matches the
                    // current row's previous-state parcel.
                    cmbParcDs.Text = dgvStavba.CurrentRow.Cells["dscpa"].Value.ToString();
                }
            }


        }

        private void chbRusParc_CheckedChanged(object sender, EventArgs e) {
            // An abolished building cannot have a new-state parcel, so the choice is cleared and locked.
            if (chbRusParc.Checked) cmbParcNs.SelectedIndex = -1;
            cmbParcNs.Enabled = !chbRusParc.Checked;
        }

        private void dgvStavba_MouseClick(object sender, MouseEventArgs e) {
            // Mono leaves the current row where it was when a row header is clicked.
            DataGridView.HitTestInfo hit = dgvStavba.HitTest(e.X, e.Y);
            // Moving the position raises CurrentChanged, which refills the editors through
            // scatter2tb.
            if (hit.Type == DataGridViewHitTestType.RowHeader) bsStavba.Position = hit.RowIndex;
        }

        /// <summary>
        /// Opens the lookup dialog on the drs list; whatever it leaves in udaj1Prop is copied into
        /// tbDrs, however the dialog was closed.
        /// </summary>
        private void btnDrpNs_Click(object sender, EventArgs e) {
            frmCiselnik2Cols frm = new frmCiselnik2Cols("drs", conn , tbDrs.Text, "kód", "popis", "drs", "popall", 850);
            frm.ShowDialog();
            tbDrs.Text = frm.udaj1Prop;
            frm.Dispose();
        }

    }
}
