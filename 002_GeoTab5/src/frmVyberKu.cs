/*
 * Lets the user pick a cadastral area from the reku codebook, joined with its district name from
 * reok, and returns the choice through public fields and Tag. The constructor stores the area
 * number it is given. Load fills the table, keys it by cisku, looks that number up and passes the
 * row to vyber, so the fields already describe that area before the user does anything. The search
 * box narrows the grid, and OK or a double-click copies the current row through the same vyber.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Windows.Forms;

namespace GeoTab5
{
    /// <summary>
    /// Výber katastrálneho územia z číselníka reku s okresom z reok. Po zatvorení vracia číslo,
    /// názov, skratku (predpona názvu súboru) a v Tag názov okresu; pri zrušení zadané územie.
    /// </summary>
    public class frmVyberKu : Form
    {
        /// <summary>
        /// Starts as the number passed in, and keeps that value if Load finds no matching row.
        /// </summary>
        public int cisloKu;
        public string nazovKu = "";
        public string skratkaKu = "";
        internal DataGridView dgvKu = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
        internal TextBox tbHladaj = new TextBox { Width = 220 };
        internal Button btnOk = new Button { Text = "Vybrať", DialogResult = DialogResult.OK };
        private DataTable dtKu = new DataTable("reku");

        public frmVyberKu(int cisku)
        {
            cisloKu = cisku;
            Tag = "";
            Text = "Výber katastrálneho územia";
            Size = new Size(620, 480);
            StartPosition = FormStartPosition.CenterParent;
            FlowLayoutPanel top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            Button btnCancel = new Button { Text = "Zrušiť", DialogResult = DialogResult.Cancel };
            top.Controls.AddRange(new Control[] { new Label { Text = "Hľadať:", AutoSize = true, Padding = new Padding(0, 6, 0, 0) }, tbHladaj, btnOk, btnCancel });
            Controls.Add(dgvKu);
            Controls.Add(top);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            Load += frmVyberKu_Load;
            // Doubling apostrophes keeps the typed text inside the quoted filter literal. The
            // trailing * makes this a prefix match on the name or on the number as text, so typing
            // "Bra" keeps only names that begin with Bra.
            tbHladaj.TextChanged += (s, e) => dtKu.DefaultView.RowFilter = "nazov LIKE '" + tbHladaj.Text.Replace("'", "''") + "*' OR Convert(cisku, 'System.String') LIKE '" + tbHladaj.Text.Replace("'", "''") + "*'";
            btnOk.Click += (s, e) => vyber(dgvKu.CurrentRow == null ? null : ((DataRowView)dgvKu.CurrentRow.DataBoundItem).Row);
            // Row index -1 is the header, so only data rows act as OK.
            dgvKu.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) { btnOk.PerformClick(); DialogResult = DialogResult.OK; } };
        }

        private void frmVyberKu_Load(object sender, EventArgs e)
        {
            using (SqlCeConnection con = new SqlCeConnection(Properties.Settings.Default.CodebookConnectionString))
            {
                con.Open();
                dtKu.Load(new SqlCeCommand("SELECT ku.cisku, ku.nazov, ku.sku, ok.nazov AS okres FROM reku ku LEFT OUTER JOIN reok ok ON ku.okres = ok.okres ORDER BY ku.nazov", con).ExecuteReader());
            }
            dgvKu.DataSource = dtKu;
            // The key is set after loading so that Rows.Find can look up the passed number.
            dtKu.PrimaryKey = new[] { dtKu.Columns["cisku"] };
            DataRow dr = dtKu.Rows.Find(cisloKu);
            vyber(dr);
            // Making the found row current means that pressing OK straight away returns it.
            if (dr != null)
                foreach (DataGridViewRow r in dgvKu.Rows)
                    if (((DataRowView)r.DataBoundItem).Row == dr) dgvKu.CurrentCell = r.Cells[0];
        }

        private void vyber(DataRow dr)
        {
            // A null row leaves every field as it was, so OK with no current row keeps the earlier
            // choice.
            if (dr == null) return;
            cisloKu = (int)dr["cisku"];
            nazovKu = dr["nazov"].ToString();
            skratkaKu = dr["sku"].ToString();
            Tag = dr["okres"].ToString();
        }
    }
}
