/*
 * Loads a whole table through a data adapter whose insert, update and delete commands come from a
 * command builder. It binds the table to a grid and writes the changed rows back when Uložiť is
 * clicked. The grid never adds rows of its own; instead the form keeps one blank DataRow at the
 * end of the table and appends another whenever a cell in the last grid row changes. Before Update
 * it drops added rows that are still blank, and afterwards it adds one back.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GeoTab5
{
    /// <summary>
    /// Editácia číselníka v mriežke: nový záznam v poslednom prázdnom riadku, oprava priamo v
    /// bunke, vymazanie klávesom DEL, triedenie kliknutím na hlavičku; Uložiť zapíše zmeny do
    /// databázy číselníkov. Prázdny riadok je riadok tabuľky (nový riadok mriežky viazanej na
    /// tabuľku padá pod Mono).
    /// </summary>
    public class frmCisGrid : Form
    {
        internal DataGridView dgvCis = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = true };
        internal Button btnUlozit = new Button { Text = "Uložiť" };
        private readonly SqlCeDataAdapter da;
        internal readonly DataTable dt;

        public frmCisGrid(SqlCeConnection conn, string table, string caption)
        {
            Text = "Číselník - " + caption;
            Size = new Size(760, 520);
            StartPosition = FormStartPosition.CenterParent;
            dt = new DataTable(table);
            da = new SqlCeDataAdapter("SELECT * FROM [" + table + "]", conn);
            // The builder attaches to the adapter and derives its commands from the SELECT, so the
            // instance does not need to be kept.
            new SqlCeCommandBuilder(da);
            FlowLayoutPanel bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            Button btnZavriet = new Button { Text = "Zavrieť", DialogResult = DialogResult.Cancel };
            bottom.Controls.AddRange(new Control[] { btnZavriet, btnUlozit });
            Controls.Add(dgvCis);
            Controls.Add(bottom);
            // Fill runs before the blank row is added, so the blank row ends up as the last row.
            Load += (s, e) => { da.Fill(dt); dt.Rows.Add(dt.NewRow()); dgvCis.DataSource = dt; };
            // Editing the last row turns it into a real entry, so a fresh blank row is appended to
            // keep one empty row available.
            dgvCis.CellValueChanged += (s, e) => { if (e.RowIndex == dgvCis.Rows.Count - 1) dt.Rows.Add(dt.NewRow()); };
            btnUlozit.Click += btnUlozit_Click;
        }

        private void btnUlozit_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited into the DataTable so that Update sees it.
            dgvCis.EndEdit();
            // Added rows whose columns are all DBNull are blank placeholders, and deleting an
            // Added row removes it from the table. Select() returns an array, so deleting inside
            // the loop does not disturb the enumeration.
            foreach (DataRow r in dt.Select().Where(r => r.RowState == DataRowState.Added && r.ItemArray.All(v => v == DBNull.Value))) r.Delete();
            try
            {
                da.Update(dt);
            }
            catch (Exception ex)
            {
                // The error is only shown, and the form stays open.
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Restores the trailing blank row that was removed before the update.
            dt.Rows.Add(dt.NewRow());
        }
    }
}
