/*
 * Lists every parcel of one table, Parcely for register C or ParcelyE through the subclass, and
 * returns the rows the user selects. The constructor only records the table, the starting filter
 * and the return mode. Load reads the table ordered by cpa, puts the starting filter in the box
 * and applies it, and from then on each edit of the box refilters the grid. OK and a double-click
 * both fill retArC from the current selection, and frmParcelyE changes only the table and the name
 * of the property.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Windows.Forms;

namespace BRADARIX
{
    /// <summary>
    /// Výber parciel registra C pripojeného k.ú. Vybrané parcely vracia v retArC: pri retVal 1
    /// parcelné čísla, inak riadky údajov parcely oddelené bodkočiarkou (ako getParcCsv);
    /// null, ak sa nič nevybralo.
    /// </summary>
    public class frmParcelyC : Form
    {
        /// <summary>
        /// Filled on OK; it is null when nothing was selected, never an empty array.
        /// </summary>
        public string[] retArC;
        protected readonly string tabulka;
        private readonly string filtr;
        private readonly int retValue;
        internal DataGridView dgv = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = true };
        internal TextBox tbFilter = new TextBox { Width = 200 };
        internal Button btnOk = new Button { Text = "Vybrať", DialogResult = DialogResult.OK };
        private DataTable dt;

        public frmParcelyC(string cku, string dataPath, string filter, int retVal) : this(cku, filter, retVal, "Parcely") { }

        protected frmParcelyC(string cku, string filter, int retVal, string table)
        {
            tabulka = table;
            // A null filter becomes empty, so the first filtruj call shows all rows.
            filtr = filter ?? "";
            retValue = retVal;
            Text = clsEnterPoint.mestit + " - parcely " + (table == "Parcely" ? "C" : "E") + ", k.ú. " + cku;
            Size = new Size(760, 500);
            StartPosition = FormStartPosition.CenterScreen;
            FlowLayoutPanel top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            Button btnCancel = new Button { Text = "Zrušiť", DialogResult = DialogResult.Cancel };
            top.Controls.AddRange(new Control[] { new Label { Text = "Parcela:", AutoSize = true, Padding = new Padding(0, 6, 0, 0) }, tbFilter, btnOk, btnCancel });
            Controls.Add(dgv);
            Controls.Add(top);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            Load += frmParcely_Load;
            tbFilter.TextChanged += (s, e) => filtruj();
            btnOk.Click += btnOk_Click;
            // Collects the selection first, then closes the dialog with OK; clicks on the header
            // row are ignored.
            dgv.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) { btnOk_Click(s, e); DialogResult = DialogResult.OK; } };
        }

        private void frmParcely_Load(object sender, EventArgs e)
        {
            dt = new DataTable(tabulka);
            using (SqlCeConnection con = new SqlCeConnection(Properties.Settings.Default.CodebooksKNConnectionString))
            {
                con.Open();
                dt.Load(new SqlCeCommand("SELECT * FROM " + tabulka + " ORDER BY cpa", con).ExecuteReader());
            }
            dgv.DataSource = dt;
            // Setting the text raises TextChanged only when the text actually changes, so the
            // explicit call also applies an empty or unchanged filter.
            tbFilter.Text = filtr;
            filtruj();
        }

        private void filtruj()
        {
            // Edits made before Load find no table and do nothing. A blank box clears the filter;
            // otherwise only rows whose cpatxt starts with the text stay, with apostrophes doubled
            // for the expression.
            if (dt != null)
                dt.DefaultView.RowFilter = tbFilter.Text.Trim() == "" ? "" : "cpatxt LIKE '" + tbFilter.Text.Trim().Replace("'", "''") + "*'";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            List<string> vyber = new List<string>();
            foreach (DataGridViewRow r in dgv.SelectedRows)
            {
                DataRowView rv = (DataRowView)r.DataBoundItem;
                // Mode 1 returns just the parcel text. Any other mode joins every column, so
                // values 12, "12/3" and 450 give "12;12/3;450", and a DBNull becomes an empty
                // field.
                if (retValue == 1)
                    vyber.Add(Convert.ToString(rv["cpatxt"]));
                else
                    vyber.Add(string.Join(";", Array.ConvertAll(rv.Row.ItemArray, Convert.ToString)));
            }
            // Reverses the order in which SelectedRows yielded the rows.
            vyber.Reverse();
            retArC = vyber.Count > 0 ? vyber.ToArray() : null;
        }
    }

    /// <summary>Výber parciel registra E; vybrané parcely vracia v retArE.</summary>
    public class frmParcelyE : frmParcelyC
    {
        public frmParcelyE(string cku, string dataPath, string filter, int retVal) : base(cku, filter, retVal, "ParcelyE") { }

        /// <summary>
        /// The same array as retArC, under the name that the register E caller reads.
        /// </summary>
        public string[] retArE { get { return retArC; } }
    }
}
