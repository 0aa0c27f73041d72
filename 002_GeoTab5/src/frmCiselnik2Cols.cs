/*
 * Modal picker that lists the key and description columns of one code table, sorted by key, and
 * selects the row that matches the passed value. The chosen key comes back in udaj1Prop, which
 * starts as the passed value (empty for null). It changes only when OK is clicked while a row is
 * current, so cancelling returns the original value. The shared connection is opened for the read
 * only if it was closed, and it is left in the state it was found in.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Windows.Forms;

namespace GeoTab5
{
    /// <summary>
    /// Výber kódu z dvojstĺpcového číselníka (kód, popis); udaj1Prop vracia vybraný kód, pri
    /// zrušení zadaný.
    /// </summary>
    public class frmCiselnik2Cols : Form
    {
        /// <summary>
        /// Result read by the caller after ShowDialog; it is never null.
        /// </summary>
        public string udaj1Prop;
        internal DataGridView dgv = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
        internal Button btnOk = new Button { Text = "Vybrať", DialogResult = DialogResult.OK };
        private readonly string table, keyColumn, textColumn, header1, header2;
        private readonly SqlCeConnection conn;

        public frmCiselnik2Cols(string table, SqlCeConnection connection, string current, string header1, string header2, string keyColumn, string textColumn, int width)
        {
            this.table = table; this.keyColumn = keyColumn; this.textColumn = textColumn; this.header1 = header1; this.header2 = header2;
            conn = connection;
            udaj1Prop = current ?? "";
            Text = "Číselník " + table;
            Size = new Size(width, 420);
            StartPosition = FormStartPosition.CenterParent;
            FlowLayoutPanel bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            Button btnCancel = new Button { Text = "Zrušiť", DialogResult = DialogResult.Cancel };
            bottom.Controls.AddRange(new Control[] { btnCancel, btnOk });
            Controls.Add(dgv);
            Controls.Add(bottom);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            Load += frmCiselnik2Cols_Load;
            // Cell 0 holds the key because the SELECT lists the key column first.
            btnOk.Click += (s, e) => { if (dgv.CurrentRow != null) udaj1Prop = dgv.CurrentRow.Cells[0].Value.ToString(); };
            // PerformClick runs the OK handler, which copies the key, and setting DialogResult
            // closes the dialog. Double clicks on the header row (index -1) are ignored.
            dgv.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) { btnOk.PerformClick(); DialogResult = DialogResult.OK; } };
        }

        private void frmCiselnik2Cols_Load(object sender, EventArgs e)
        {
            DataTable dt = new DataTable(table);
            // Records whether this method opens the connection, so that it closes only a
            // connection it opened itself.
            bool zatvorit = conn.State == ConnectionState.Closed;
            if (zatvorit) conn.Open();
            // Load pulls all the rows into the table, and ORDER BY on the key fixes the display
            // order.
            dt.Load(new SqlCeCommand("SELECT [" + keyColumn + "], [" + textColumn + "] FROM [" + table + "] ORDER BY [" + keyColumn + "]", conn).ExecuteReader());
            if (zatvorit) conn.Close();
            dgv.DataSource = dt;
            dgv.Columns[0].HeaderText = header1;
            dgv.Columns[1].HeaderText = header2;
            dgv.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // The match is an exact string comparison of the key's ToString text. If several rows
            // match, the last one wins, and if none match, the grid keeps its default current
            // cell. For example, a passed "05" does not match a numeric key 5, which prints as
            // "5".
            foreach (DataGridViewRow r in dgv.Rows)
                if (r.Cells[0].Value.ToString() == udaj1Prop) dgv.CurrentCell = r.Cells[0];
        }
    }
}
