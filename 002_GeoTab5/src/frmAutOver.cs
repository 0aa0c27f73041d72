/*
 * Lets the user keep the list of authorized verifiers in the AoverCdb table of the local SQL CE
 * database, and hands the chosen one back to the caller. When it loads, ReadData fills dtZoz keyed
 * on cislo_opravnenia. If the caller passed a row, newAutOv can store that person as a new record.
 * The list box and the text boxes are bound to the same dtZoz, so choosing a list item moves the
 * text boxes to that row. Edits stay in memory until the accept button writes them to the
 * database. On closing, the selected row is copied into drAov2, which the caller reads through
 * autOvProperty or Overil.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace GeoTab5
{
    public partial class frmAutOver : Form
    {

        /// <summary>
        /// drCis is the row of dtZoz that is currently chosen; drAov2 is the caller's row, which is
        /// read on load and overwritten on close.
        /// </summary>
        DataRow drCis, drAov2;
        string cis_opr = "";

        Konstanty knst = new Konstanty();
        SqlCeConnection conCe = new SqlCeConnection(Properties.Settings.Default.GPdataConStr);
        /// <summary>
        /// ReadData replaces the adapter, the builder and the table, so these first instances are
        /// never filled.
        /// </summary>
        SqlCeDataAdapter da = new SqlCeDataAdapter();
        SqlCeCommandBuilder cbuild = new SqlCeCommandBuilder();
        DataTable dtZoz = new DataTable("dtZoz");

        public frmAutOver(DataRow dr)
        {
            InitializeComponent();
            drAov2 = dr;
            cis_opr = dr["cislo_opravnenia"].ToString();
        }

        public frmAutOver()
        {
            InitializeComponent();
            drAov2 = null;
            cis_opr = "";
        }

        public DataRow autOvProperty
        {
            get { return drAov2; }
            set { drAov2 = value; }
        }

        public string Overil
        {
            get
            {
                // Each field is joined with one space, so an empty title still leaves its space,
                // e.g. " Ján Novák ".
                return string.Format("{0} {1} {2} {3}",
                    drCis["titul_pred"], drCis["meno"], drCis["priezvisko"], drCis["titul_za"]);
            }
        }

        private void frmAutOver_Load(object sender, EventArgs e)
        {
            // ReadData creates a new dtZoz, so the list and the bindings below must be attached
            // after it and after newAutOv, which may reload again.
            ReadData();
            if(drAov2 != null)
            {
                newAutOv();
            }
            setListBox();
            // Nothing is selected when cis_opr is not in the list. If the table is also empty,
            // Rows[0] throws and a detached, empty new row is used instead.
            if (lbxVyber.SelectedIndex < 0)
            {
                try
                {
                    drCis = dtZoz.Rows[0];
                }
                catch
                {
                    drCis = dtZoz.NewRow(); 
                }
            }
            else
                drCis = dtZoz.Rows[lbxVyber.SelectedIndex];
            // OnPropertyChanged writes each keystroke into the current row, so the list text
            // changes while typing.
            tbPri.DataBindings.Add("Text", dtZoz, "priezvisko", true, DataSourceUpdateMode.OnPropertyChanged);
            tbCisOpr.DataBindings.Add("Text", dtZoz, "cislo_opravnenia", true, DataSourceUpdateMode.OnPropertyChanged);
            tbMno.DataBindings.Add("Text", dtZoz, "meno", true, DataSourceUpdateMode.OnPropertyChanged);
            tbTitPred.DataBindings.Add("Text", dtZoz, "titul_pred", true, DataSourceUpdateMode.OnPropertyChanged);
            tbTitZa.DataBindings.Add("Text", dtZoz, "titul_za", true, DataSourceUpdateMode.OnPropertyChanged);
            tbIco.DataBindings.Add("Text", dtZoz, "ico", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // An empty number is used as a placeholder key. A second one breaks the primary key
            // set in ReadData, which the message filter detects by the word "unique".
            DataRow dr = dtZoz.NewRow();
            dr["cislo_opravnenia"] = "";
            try
            {
                dtZoz.Rows.Add(dr);
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("unique"))
                    MessageBox.Show("V zozname je uvedený autorizačný overovateľ bez čísla oprávnenia. " +
                   "Pred pridaním záznamu opravte.", knst.MesTit, MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show("Chyba pri pridaní záznamu.", knst.MesTit, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            try
            {
                // Selecting the value "" moves the list and the text boxes to the row just added.
                lbxVyber.SelectedValue = "";
                this.Refresh();
            }
            catch
            {
            }

        }

        private void btnAcceptChanges_Click(object sender, EventArgs e)
        {
            // Only the number of the current row is checked; other rows with an empty number are
            // still sent to Update.
            if (string.IsNullOrEmpty(tbCisOpr.Text))
            {
                MessageBox.Show("Vyplňte číslo oprávnenia - povinný údaj.",
                    knst.MesTit, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Rows still in edit keep their values as Proposed, and Update would skip them unless
            // EndEdit commits them first.
            EndEditDtRows(dtZoz);
            da.Update(dtZoz);
            dtZoz.AcceptChanges();
        }

        private void ReadData()
        {
            dtZoz = new DataTable("dtZoz");
            // The command builder generates the insert, update and delete commands from this
            // SELECT for da.Update.
            da = new SqlCeDataAdapter("SELECT * FROM AoverCdb ORDER BY priezvisko", conCe);
            cbuild = new SqlCeCommandBuilder(da);
            da.Fill(dtZoz);
            // nastavenie primary key zoznamu 
            // podľa tohto číslo sa bude oprávnenie hľadať - cislo je unikátne
            DataColumn[] pkc = new DataColumn[1];
            pkc[0] = dtZoz.Columns["cislo_opravnenia"];
            dtZoz.PrimaryKey = pkc;
        }

        private void newAutOv()
        {
            // Find works only because ReadData made cislo_opravnenia the primary key.
            drCis = dtZoz.Rows.Find(drAov2["cislo_opravnenia"].ToString());
            if (drCis == null && !string.IsNullOrEmpty(drAov2["cislo_opravnenia"].ToString()))
            {
                if (MessageBox.Show(string.Format(
                    "Zapísať nového autorizačného overovateľa: Oprávnenie č. {0} - {1} {2}?",
                    drAov2["cislo_opravnenia"].ToString(), drAov2["meno"].ToString(), drAov2["priezvisko"].ToString()),
                    knst.MesTit, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    drCis = dtZoz.NewRow();
                    int ico;
                    // A non-numeric ico, e.g. "12A", is stored as DBNull rather than failing.
                    if (int.TryParse(drAov2["ico"].ToString(), out ico))
                        drCis["ico"] = ico;
                    else
                        drCis["ico"] = System.DBNull.Value;
                    drCis["cislo_opravnenia"] = drAov2["cislo_opravnenia"];
                    drCis["meno"] = drAov2["meno"];
                    drCis["priezvisko"] = drAov2["priezvisko"];
                    drCis["titul_pred"] = drAov2["titul_pred"];
                    drCis["titul_za"] = drAov2["titul_za"];
                    dtZoz.Rows.Add(drCis);
                    da.Update(dtZoz);
                    dtZoz.AcceptChanges();
                    da.Dispose();
                    // After saving, the data is reloaded so the table and adapter match the
                    // database.
                    ReadData();
                }
            }

        }

        private void setListBox()
        {
            lbxVyber.DataSource = dtZoz;
            lbxVyber.DisplayMember = "priezvisko";
            lbxVyber.ValueMember = "cislo_opravnenia";
            if (!string.IsNullOrEmpty(cis_opr))
            {
                lbxVyber.SelectedValue = cis_opr;
                return;
            }
            try
            {
                // An empty list throws here, and the exception is ignored.
                lbxVyber.SelectedIndex = 0;
            }
            catch 
            {
            }
        }



        private void btnDel_Click(object sender, EventArgs e)
        {
            int si = lbxVyber.SelectedIndex;
            // The key is taken from the selected value, so a row with a changed but unsaved number
            // is still found.
            DataRow dr = dtZoz.Rows.Find(lbxVyber.SelectedValue);
            if (dr == null)
                return;
            // A row added since the last save disappears at once; a saved row is only marked and
            // is deleted at the next write.
            dr.Delete();
            lbxVyber.Refresh();
            try
            {
                // If the deleted row was the last one, the old index may be out of range, and that
                // exception is ignored.
                lbxVyber.SelectedIndex = si;
            }
            catch
            {
            }

        }

        private void btnRejectChanges_Click(object sender, EventArgs e)
        {
            // Restores every row to its state at the last AcceptChanges, including deleted and
            // added rows.
            dtZoz.RejectChanges();
        }

        private void frmAutOver_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The list shows the rows that are not deleted, so its item gives the row.
                drCis = ((DataRowView)lbxVyber.SelectedItem).Row;
                drAov2["ico"] = drCis["ico"].ToString();
                drAov2["cislo_opravnenia"] = drCis["cislo_opravnenia"];
                drAov2["meno"] = drCis["meno"];
                drAov2["priezvisko"] = drCis["priezvisko"];
                drAov2["titul_pred"] = drCis["titul_pred"];
                drAov2["titul_za"] = drCis["titul_za"];

            }
            catch
            {
                // Runs when nothing is selected or the form was opened without a row. The caller
                // then gets an empty row that is not part of the table.
                drAov2 = dtZoz.NewRow();
            }

        }

        private void EndEditDtRows(DataTable dt)
        {
            foreach (DataRow dr in dt.Rows)
            {
                if (dr.HasVersion(DataRowVersion.Proposed))
                    dr.EndEdit();
            }

        }
    }
}
