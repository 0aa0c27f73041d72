/*
 * Lists the distinct scales stored in vymOdch for the given map code and selects the passed scale.
 * On OK it stores the choice in Tag and writes it through frmUdaje.ZapisRiadok to TS_POPIS, into
 * mierka_UO for mode 2 and mierka_KN otherwise. Tag keeps the passed scale, as text, until OK runs
 * with an item selected, so Cancel, or OK with nothing selected, returns it unchanged. The list is
 * read from the code-table database and the write goes to the job database, each over its own
 * short-lived connection.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Windows.Forms;

namespace GeoTab5
{
    /// <summary>
    /// Výber mierky mapy KN (mode 1, typ mapy 1 číselná, 2 nečíselná) alebo mapy určeného operátu
    /// (mode 2) z mierok číselníka vymOdch pre daný typ mapy. Vybranú mierku vracia v Tag (pri
    /// zrušení zadanú) a zapíše ju do TS_POPIS (mierka_KN, resp. mierka_UO).
    /// </summary>
    public class frmMierka : Form
    {
        private readonly byte mode, mapType;
        internal ListBox lbMierky = new ListBox { Dock = DockStyle.Fill };
        internal Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK };

        public frmMierka(byte mode, byte mapType, string scale)
        {
            this.mode = mode;
            this.mapType = mapType;
            Tag = scale ?? "";
            // Any mode other than 2 counts as KN. The map type only changes the title suffix: 2 is
            // non-numeric and anything else is numeric.
            Text = mode == 2 ? "Mierka mapy určeného operátu" : "Mierka mapy KN" + (mapType == 2 ? " (nečíselná)" : " (číselná)");
            Size = new Size(280, 320);
            StartPosition = FormStartPosition.CenterParent;
            FlowLayoutPanel bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            Button btnCancel = new Button { Text = "Zrušiť", DialogResult = DialogResult.Cancel };
            bottom.Controls.AddRange(new Control[] { btnCancel, btnOk });
            Controls.Add(lbMierky);
            Controls.Add(bottom);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            Load += frmMierka_Load;
            btnOk.Click += btnOk_Click;
            lbMierky.DoubleClick += (s, e) => { btnOk_Click(s, e); DialogResult = DialogResult.OK; };
        }

        private void frmMierka_Load(object sender, EventArgs e)
        {
            using (SqlCeConnection con = new SqlCeConnection(Properties.Settings.Default.CodebookConnectionString))
            {
                con.Open();
                // DISTINCT collapses repeated scales. The ordering follows the column's stored
                // type, so numbers sort 500 before 1000, while text would put "1000" first.
                SqlCeCommand cmd = new SqlCeCommand("SELECT DISTINCT mierka FROM vymOdch WHERE mapaKod = @mapa ORDER BY mierka", con);
                cmd.Parameters.AddWithValue("@mapa", mapType);
                SqlCeDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read()) lbMierky.Items.Add(rdr["mierka"].ToString());
            }
            // If the passed scale is not in the list, nothing is selected, so OK keeps the old Tag
            // and writes nothing.
            lbMierky.SelectedItem = Tag.ToString();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // With nothing selected, nothing is written and Tag is kept, but the dialog still
            // closes as OK through the button's DialogResult.
            if (lbMierky.SelectedItem == null) return;
            Tag = lbMierky.SelectedItem.ToString();
            string col = mode == 2 ? "mierka_UO" : "mierka_KN";
            using (SqlCeConnection con = new SqlCeConnection(Properties.Settings.Default.GPdataConStr))
            {
                con.Open();
                // Only this one column is passed, and the connection is disposed right after the
                // write.
                frmUdaje.ZapisRiadok(con, "TS_POPIS", new System.Collections.Generic.Dictionary<string, object> { { col, Tag.ToString() } });
            }
        }
    }
}
