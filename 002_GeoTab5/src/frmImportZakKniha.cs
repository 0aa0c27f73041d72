/*
 * Reads a semicolon-separated text file in code page 1250 whose first line names the columns, and
 * finds each field by looking up its header name. Each accepted line is written through
 * kniha.writeZak over a single SQLite connection. A line is rejected when getCzakInd returns a
 * negative value for its cnac field or when its field count differs from the header's. The result
 * is a log that starts with the number of accepted rows, followed by one line for each rejected
 * row.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace GeoTab5
{
    /// <summary>
    /// Import knihy zákaziek z verzie 4: textový export (oddeľovač ';', prvý riadok názvy stĺpcov
    /// cnac;ucel;ku;obec;okres;kraj;datum;autor;meral;overil;zakaznik;ico) sa zapíše do knihy cez
    /// clsKnihaZak; riadky, ktoré sa nedali prevziať, vypíše protokol.
    /// </summary>
    public class frmImportZakKniha : Form
    {
        internal TextBox tbSubor = new TextBox { Width = 420 };
        internal TextBox tbProtokol = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };
        internal Button btnSubor = new Button { Text = "..." }, btnImport = new Button { Text = "Importovať" };
        private clsKnihaZak kniha = new clsKnihaZak();

        public frmImportZakKniha()
        {
            Name = "frmImportZakKniha";
            Text = "Import knihy zákaziek z verzie 4";
            Size = new Size(640, 420);
            FlowLayoutPanel top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            top.Controls.AddRange(new Control[] { tbSubor, btnSubor, btnImport });
            Controls.Add(tbProtokol);
            Controls.Add(top);
            btnSubor.Click += (s, e) => { OpenFileDialog o = new OpenFileDialog { Filter = "Kniha zákaziek v.4 (*.csv;*.txt)|*.csv;*.txt" }; if (o.ShowDialog() == DialogResult.OK) tbSubor.Text = o.FileName; };
            btnImport.Click += (s, e) => tbProtokol.Text = Importuj(tbSubor.Text);
        }

        /// <summary>
        /// Blank values become SQL NULL; other values are trimmed, quoted, and have their quotes
        /// doubled. For example, "O'Neil " becomes 'O''Neil'.
        /// </summary>
        private static string Sql(string v) { return v.Trim() == "" ? "NULL" : "'" + v.Trim().Replace("'", "''") + "'"; }

        internal string Importuj(string subor)
        {
            if (!File.Exists(subor)) return "Súbor " + subor + " neexistuje.";
            string[] riadky = File.ReadAllLines(subor, Encoding.GetEncoding(1250));
            // Header names are lowercased so that "CNAC" matches "cnac"; the values themselves
            // keep their case.
            List<string> hlava = new List<string>(riadky[0].ToLower().Split(';'));
            StringBuilder prot = new StringBuilder();
            int ok = 0;
            // The values string is joined with tabs, and writeZak receives the same separator.
            const char sep = '\t';
            using (SQLiteConnection conn = new SQLiteConnection(Properties.Settings.Default.ZakazkyConnectionString1))
            {
                conn.Open();
                for (int i = 1; i < riadky.Length; i++)
                {
                    // Blank lines are skipped and are not counted as rejected.
                    if (riadky[i].Trim() == "") continue;
                    string[] v = riadky[i].Split(';');
                    // A missing column, or a line shorter than the header, yields "", which Sql
                    // turns into NULL.
                    Func<string, string> p = n => hlava.IndexOf(n) >= 0 && hlava.IndexOf(n) < v.Length ? v[hlava.IndexOf(n)] : "";
                    int ind = kniha.getCzakInd(p("cnac"));
                    if (ind < 0 || v.Length != hlava.Count)
                    {
                        prot.AppendLine("Riadok " + (i + 1) + ": " + (ind < 0 ? "chybné číslo zákazky '" + p("cnac") + "' (" + ind + ")" : "nesúhlasí počet položiek") + ", neprevzaté.");
                        continue;
                    }
                    int ico;
                    // A non-numeric or empty ico leaves 0, because TryParse sets the out value to
                    // 0 when it fails.
                    int.TryParse(p("ico"), out ico);
                    // Uses the same 17-field order as frmKnihaZak.Uloz. The file has no GP number
                    // and no handover date, so those fields are NULL, and the customer id is 0
                    // with only the name taken from the file.
                    string values = "NULL" + sep + ico + sep + Sql(p("kraj")) + sep + Sql(p("okres")) + sep + Sql(p("obec")) + sep + Sql(p("ku")) + sep + "NULL" + sep + Sql(p("ucel")) + sep
                        + Sql(p("datum")) + sep + Sql(p("autor")) + sep + Sql(p("meral")) + sep + Sql(p("overil")) + sep + Sql(p("cnac")) + sep + ind + sep + "NULL" + sep + "0" + sep + Sql(p("zakaznik"));
                    // Passes -1 as the key, the same value Uloz passes for a new entry.
                    kniha.writeZak(conn, -1, values, sep);
                    ok++;
                }
            }
            // The count is put in front only now, because it is known only after the loop.
            prot.Insert(0, "Prevzaté zákazky: " + ok + Environment.NewLine);
            return prot.ToString();
        }
    }
}
