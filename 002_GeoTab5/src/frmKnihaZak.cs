/*
 * Shows table Zakazky from the SQLite database in a filtered read-only grid, with the selected
 * row's fields in text boxes on the right, and saves the boxes back as one entry. polia, popisy
 * and the tb boxes share one index order, so code refers to fields by index: 0 cnac, 1 jcz, 2
 * ucel, 3 ku, 4 obec, 5 okres, 6 kraj, 7 datum, 8 autor, 9 meral, 10 overil, 11 datov. dodZak
 * holds the dod_zak key of the shown entry, or -1 for a new one, and zakaznikId holds the customer
 * id, or 0. Zobraz sets both from the selection, Nová resets them, and Uloz passes them to
 * writeZak before reloading. The supplier ico and some fields come from the SQL Server CE database
 * of the open job.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace GeoTab5
{
    /// <summary>
    /// Kniha zákaziek: zákazky tabuľky Zakazky s vyhľadávaním; nová alebo zmenená zákazka sa zapíše
    /// cez clsKnihaZak (číslo zákazky getCzakInd, zákazník getZakaznikIdName, firma createFirm).
    /// </summary>
    public class frmKnihaZak : Form
    {
        /// <summary>
        /// Zobraz reads rows by these names, while Uloz and ZGp address the boxes by index, so
        /// reordering this array changes which field they write.
        /// </summary>
        internal static readonly string[] polia = { "cnac", "jcz", "ucel", "ku", "obec", "okres", "kraj", "datum", "autor", "meral", "overil", "datov" };
        internal static readonly string[] popisy = { "Číslo zákazky", "Číslo GP", "Účel", "Kat. územie", "Obec", "Okres", "Kraj", "Dátum", "Autor", "Meral", "Overil", "Odovzdané" };
        /// <summary>
        /// Opened explicitly only inside Uloz; the SQLite data adapter opens and closes it on its
        /// own when it fills.
        /// </summary>
        internal SQLiteConnection connLite = new SQLiteConnection(Properties.Settings.Default.ZakazkyConnectionString1);
        internal DataGridView dgvZak = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
        internal TextBox tbHladaj = new TextBox { Width = 200 };
        internal TextBox[] tb = new TextBox[polia.Length];
        internal TextBox tbZakaznik = new TextBox { ReadOnly = true, Dock = DockStyle.Fill };
        internal Button btnNova = new Button { Text = "Nová" }, btnUlozit = new Button { Text = "Uložiť" }, btnZakaznik = new Button { Text = "Zákazník...", Width = 90 },
            btnZakaznici = new Button { Text = "Zákazníci", Width = 90 }, btnZGp = new Button { Text = "Z otvorenej zákazky", Width = 140 };
        internal DataTable dtZak = new DataTable("Zakazky");
        /// <summary>
        /// -1 means the boxes hold a new entry, and Uloz then sends NULL as the key.
        /// </summary>
        internal long dodZak = -1;
        /// <summary>
        /// 0 means no customer is chosen.
        /// </summary>
        internal int zakaznikId;
        private clsKnihaZak kniha = new clsKnihaZak();

        public frmKnihaZak()
        {
            Name = "frmKnihaZak";
            Text = "Kniha zákaziek";
            Size = new Size(1000, 640);
            TableLayoutPanel det = new TableLayoutPanel { Dock = DockStyle.Right, Width = 360, ColumnCount = 2, AutoScroll = true };
            det.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            det.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            for (int i = 0; i < polia.Length; i++)
            {
                tb[i] = new TextBox { Dock = DockStyle.Fill, Name = "tb_" + polia[i] };
                det.Controls.Add(new Label { Text = popisy[i], AutoSize = true, Anchor = AnchorStyles.Left });
                det.Controls.Add(tb[i]);
            }
            det.Controls.Add(btnZakaznik);
            det.Controls.Add(tbZakaznik);
            FlowLayoutPanel top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            top.Controls.AddRange(new Control[] { new Label { Text = "Hľadať:", AutoSize = true, Padding = new Padding(0, 6, 0, 0) }, tbHladaj, btnNova, btnUlozit, btnZGp, btnZakaznici });
            Controls.Add(dgvZak);
            Controls.Add(det);
            Controls.Add(top);
            Load += (s, e) => Nacitaj();
            tbHladaj.TextChanged += (s, e) => Filtruj();
            dgvZak.SelectionChanged += (s, e) => Zobraz();
            // Clears every box and customer value for a new entry and fills the date box (index 7)
            // with today's date as d.M.yyyy, that is, day and month without leading zeros.
            btnNova.Click += (s, e) => { dodZak = -1; zakaznikId = 0; tbZakaznik.Text = ""; foreach (TextBox t in tb) t.Text = ""; tb[7].Text = DateTime.Today.ToString("d.M.yyyy"); };
            btnUlozit.Click += (s, e) => Uloz();
            // Element 0 of the returned array is parsed as the id, and text that does not parse
            // becomes 0. Element 1 is shown as the customer name.
            btnZakaznik.Click += (s, e) => { string[] z = kniha.getZakaznikIdName(connLite, zakaznikId); int.TryParse(z[0], out zakaznikId); tbZakaznik.Text = z[1]; };
            btnZakaznici.Click += (s, e) => new frmZakaznici(0).ShowDialog(this);
            btnZGp.Click += (s, e) => ZGp();
        }

        internal void Nacitaj()
        {
            dtZak.Clear();
            // Lists the newest entries first by czak_ind. Clear keeps the columns, so a reload
            // refills the same table the grid is bound to.
            using (SQLiteDataAdapter da = new SQLiteDataAdapter("SELECT * FROM Zakazky ORDER BY czak_ind DESC", connLite)) da.Fill(dtZak);
            dgvZak.DataSource = dtZak;
            // Applies the current search text again to the refilled rows.
            Filtruj();
        }

        private void Filtruj()
        {
            // Doubling the quotes stops a typed ' from ending the filter's string literal.
            string h = tbHladaj.Text.Trim().Replace("'", "''");
            // In a DataView filter, * is the LIKE wildcard, so a row matches when any of the four
            // columns contains the text. For example, "nov" matches a ucel of "Rozdelenie novej
            // parcely".
            dtZak.DefaultView.RowFilter = h == "" ? "" : "cnac LIKE '*" + h + "*' OR ucel LIKE '*" + h + "*' OR ku LIKE '*" + h + "*' OR zakaznik_Name LIKE '*" + h + "*'";
        }

        private void Zobraz()
        {
            // There is no current row during a reload or when the filter hides all rows.
            if (dgvZak.CurrentRow == null) return;
            // The bound item is a DataRowView because the grid shows the table through its default
            // view.
            DataRow r = ((DataRowView)dgvZak.CurrentRow.DataBoundItem).Row;
            dodZak = Convert.ToInt64(r["dod_zak"]);
            for (int i = 0; i < polia.Length; i++) tb[i].Text = r[polia[i]].ToString();
            // A DBNull id maps to 0, the same "no customer" value that Nová sets.
            zakaznikId = r["zakaznik_Id"] == DBNull.Value ? 0 : Convert.ToInt32(r["zakaznik_Id"]);
            tbZakaznik.Text = r["zakaznik_Name"].ToString();
        }

        /// <summary>Prevezme územie, okres, účel a číslo GP z otvorenej zákazky.</summary>
        private void ZGp()
        {
            using (SqlCeConnection con = new SqlCeConnection(Properties.Settings.Default.GPdataConStr))
            {
                con.Open();
                // Only the first row of GP_POPIS is used. If there is none, the boxes stay as they
                // were, and the using block still disposes the connection.
                SqlCeDataReader r = new SqlCeCommand("SELECT nku, nok, ucel, gpc FROM GP_POPIS", con).ExecuteReader();
                if (!r.Read()) return;
                // Fills ku (3), okres (5), ucel (2) and the GP number (1).
                tb[3].Text = r["nku"].ToString(); tb[5].Text = r["nok"].ToString(); tb[2].Text = r["ucel"].ToString(); tb[1].Text = r["gpc"].ToString();
            }
        }

        private static string Sql(string v) { return v.Trim() == "" ? "NULL" : "'" + v.Trim().Replace("'", "''") + "'"; }

        /// <summary>Zapíše zákazku; chybné číslo zákazky hlási a nezapíše.</summary>
        internal string Uloz()
        {
            // The job number is checked before anything is written, and a negative index rejects
            // it.
            int ind = kniha.getCzakInd(tb[0].Text);
            if (ind < 0)
            {
                string mes = "Chybné číslo zákazky (" + ind + "): očakáva sa [predpona-]číslo[.podčíslo]/rok.";
                MessageBox.Show(mes, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returns the message to callers; an empty string means the entry was saved.
                return mes;
            }
            int ico = 0;
            using (SqlCeConnection con = new SqlCeConnection(Properties.Settings.Default.GPdataConStr))
            {
                con.Open();
                // The ico comes from the first VYHOTOVITEL row, and a missing row or NULL leaves
                // it at 0.
                object o = new SqlCeCommand("SELECT ico FROM VYHOTOVITEL", con).ExecuteScalar();
                if (o != null && o != DBNull.Value) ico = Convert.ToInt32(o);
            }
            const char sep = '\t';
            // The order of the fields is the one writeZak splits on, and the import builds the
            // same order.
            string values = (dodZak < 0 ? "NULL" : dodZak.ToString()) + sep + ico + sep + Sql(tb[6].Text) + sep + Sql(tb[5].Text) + sep + Sql(tb[4].Text) + sep + Sql(tb[3].Text) + sep
                + Sql(tb[1].Text) + sep + Sql(tb[2].Text) + sep + Sql(tb[7].Text) + sep + Sql(tb[8].Text) + sep + Sql(tb[9].Text) + sep + Sql(tb[10].Text) + sep + Sql(tb[0].Text) + sep
                + ind + sep + Sql(tb[11].Text) + sep + zakaznikId + sep + Sql(tbZakaznik.Text);
            connLite.Open();
            try
            {
                SQLiteCommand cmdIco = new SQLiteCommand("SELECT COUNT(*) FROM Dodavatel WHERE ico = @ico", connLite);
                cmdIco.Parameters.AddWithValue("@ico", ico);
                // A supplier row is created only for a positive ico that is not yet in Dodavatel;
                // an ico of 0 skips this step.
                if (ico > 0 && Convert.ToInt32(cmdIco.ExecuteScalar()) == 0)
                    kniha.createFirm(connLite, ico);
                kniha.writeZak(connLite, dodZak, values, sep);
            }
            finally { connLite.Close(); }
            // Reached only when the writes did not throw. It reloads the grid so that the saved
            // entry shows as stored.
            Nacitaj();
            return "";
        }
    }
}
