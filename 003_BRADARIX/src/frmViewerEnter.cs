/*
 * Shows each table listed in tabulky from the codebook database on its own tab, and jumps to a
 * parcel when it is opened for one. Load reads all the tables over one connection and binds each
 * to a read-only grid. It names each tab after its table and adds the row count to the tab's
 * title. najdi then finds the tab by that name and takes the tab's first control as the grid.
 * Registers 1 and 2 search Parcely and ParcelyE; any other value only shows the tabs.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Windows.Forms;

namespace BRADARIX
{
    /// <summary>
    /// Prehliadač údajov ISKN pripojeného katastrálneho územia: tabuľky parciel C a E, stavieb,
    /// vlastníkov, bytov, právnych vzťahov a pôvodných k.ú.; otvorený s parcelou ju vyhľadá.
    /// </summary>
    public class frmViewerEnter : Form
    {
        /// <summary>
        /// This order sets the tab order; Parcely and ParcelyE must stay in the list for najdi to
        /// find their tabs.
        /// </summary>
        internal static readonly string[] tabulky = { "Parcely", "ParcelyE", "Stavby", "Vlastnici", "Byty", "Prav_vzt", "Pov_katuz" };
        internal TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        private int drnFind;
        private string valFind;

        /// <summary>
        /// Register 0 and no parcel, so Load skips the search.
        /// </summary>
        public frmViewerEnter() : this(0, null) { }

        public frmViewerEnter(int drn, string findVal)
        {
            drnFind = drn;
            valFind = findVal;
            // The title is built from the saved area name, the area number and the last-entry
            // setting.
            Text = clsEnterPoint.mestit + " - " + Properties.Settings.Default.NazovKU + " (" + Properties.Settings.Default.CisloKU + "), stav k " + Properties.Settings.Default.PosledZapisVl;
            Size = new Size(900, 560);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(tabs);
            Load += frmViewerEnter_Load;
        }

        private void frmViewerEnter_Load(object sender, EventArgs e)
        {
            using (SqlCeConnection con = new SqlCeConnection(Properties.Settings.Default.CodebooksKNConnectionString))
            {
                con.Open();
                foreach (string tbl in tabulky)
                {
                    DataTable dt = new DataTable(tbl);
                    dt.Load(new SqlCeCommand("SELECT * FROM " + tbl, con).ExecuteReader());
                    DataGridView dgv = new DataGridView { Dock = DockStyle.Fill, DataSource = dt, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, Name = "dgv" + tbl };
                    TabPage tp = new TabPage(tbl + " (" + dt.Rows.Count + ")") { Name = tbl };
                    tp.Controls.Add(dgv);
                    tabs.TabPages.Add(tp);
                }
            }
            if (drnFind == 1 || drnFind == 2) najdi(drnFind == 1 ? "Parcely" : "ParcelyE", valFind);
        }

        /// <summary>Prejde na tabuľku a riadok parcely s textom parcelného čísla cpa.</summary>
        internal bool najdi(string tbl, string cpa)
        {
            TabPage tp = tabs.TabPages[tbl];
            tabs.SelectedTab = tp;
            DataGridView dgv = (DataGridView)tp.Controls[0];
            // Converting to a number and back rewrites the input in the form cpstr produces, which
            // is the form compared with each row's cpatxt.
            string hladaj = Funkcie.Upravy.cpstr(Funkcie.Upravy.cpnum(cpa));
            // The first matching row wins; if none is found, the tab is still switched and false
            // is returned.
            foreach (DataGridViewRow r in dgv.Rows)
            {
                if (Convert.ToString(r.Cells["cpatxt"].Value) == hladaj)
                {
                    // Clearing first leaves only the found row highlighted; setting CurrentCell
                    // scrolls that row into view.
                    dgv.ClearSelection();
                    r.Selected = true;
                    dgv.CurrentCell = r.Cells[0];
                    return true;
                }
            }
            return false;
        }
    }
}
