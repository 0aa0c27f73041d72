/*
 * Gives descriptive-data screens a generic editor. A derived constructor calls Pridaj per column,
 * which builds a labelled control in the next grid row and records it as a Pole. Load then runs
 * Nacitaj, which reads the first row of every table the fields name and fills the controls. Uložiť
 * runs Uloz, which turns each control back into a value with Hodnota and writes each table's
 * values at once through ZapisRiadok. Load fires after the derived constructor, so every field
 * added there gets loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Windows.Forms;

namespace GeoTab5
{
    /// <summary>
    /// Spoločný základ obrazoviek s popisnými údajmi zákazky: polia jedného riadku tabuliek databázy
    /// GP, načítané pri otvorení a uložené tlačidlom Uložiť (riadok sa vytvorí, ak chýba).
    /// </summary>
    public class frmUdaje : Form
    {
        /// <summary>Pole obrazovky: tabuľka, stĺpec, popis.</summary>
        protected class Pole
        {
            /// <summary>
            /// Tabulka and Stlpec name the table and column the control is read from and saved to.
            /// Pridaj sets Ovladac.
            /// </summary>
            public string Tabulka, Stlpec, Popis;
            public Control Ovladac;
            public Pole(string tabulka, string stlpec, string popis) { Tabulka = tabulka; Stlpec = stlpec; Popis = popis; }
        }

        protected readonly List<Pole> polia = new List<Pole>();
        protected readonly TableLayoutPanel tlp = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, AutoScroll = true };
        protected readonly FlowLayoutPanel pnlTlacidla = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
        internal Button btnUlozit = new Button { Text = "Uložiť", Width = 90 };

        protected frmUdaje(string nadpis)
        {
            Name = GetType().Name;
            Text = nadpis;
            Size = new Size(640, 560);
            // The three columns hold the label at 190 px, the control in the remaining width, and
            // an optional "..." button from Tlacidlo at 40 px.
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 190));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40));
            Controls.Add(tlp);
            Controls.Add(pnlTlacidla);
            Button btnZavriet = new Button { Text = "Zavrieť", Width = 90 };
            btnZavriet.Click += (s, e) => Close();
            pnlTlacidla.Controls.Add(btnZavriet);
            pnlTlacidla.Controls.Add(btnUlozit);
            btnUlozit.Click += (s, e) => Uloz();
            Load += (s, e) => Nacitaj();
        }

        /// <summary>Pridá pole; dátumové stĺpce dostanú výber dátumu, logické zaškrtávacie pole.</summary>
        protected Pole Pridaj(string tabulka, string stlpec, string popis, Type typ = null)
        {
            Pole p = new Pole(tabulka, stlpec, popis);
            // Only DateTime and bool change the control; null or any other type gives a text box.
            // Date pickers start unchecked, which Hodnota reads as NULL.
            if (typ == typeof(DateTime)) p.Ovladac = new DateTimePicker { ShowCheckBox = true, Checked = false, Format = DateTimePickerFormat.Short, Dock = DockStyle.Fill };
            else if (typ == typeof(bool)) p.Ovladac = new CheckBox { Dock = DockStyle.Fill };
            else p.Ovladac = new TextBox { Dock = DockStyle.Fill };
            // For example, table TS_POPIS with column zakres gives the name tb_TS_POPIS_zakres.
            p.Ovladac.Name = "tb_" + tabulka + "_" + stlpec;
            // polia.Count is read before the Add below, so the n-th call, counted from 0, fills
            // row n.
            tlp.Controls.Add(new Label { Text = popis, AutoSize = true, Anchor = AnchorStyles.Left }, 0, polia.Count);
            tlp.Controls.Add(p.Ovladac, 1, polia.Count);
            polia.Add(p);
            return p;
        }

        /// <summary>Tlačidlo "..." vedľa poľa.</summary>
        protected void Tlacidlo(Pole p, EventHandler klik)
        {
            Button b = new Button { Text = "...", Width = 32, Name = "btn_" + p.Stlpec };
            b.Click += klik;
            // p must already be in polia, as Pridaj leaves it, so the button lands in that field's
            // own row.
            tlp.Controls.Add(b, 2, polia.IndexOf(p));
        }

        protected static object Hodnota(Pole p)
        {
            DateTimePicker d = p.Ovladac as DateTimePicker;
            // An unchecked date gives DBNull, otherwise the date without its time. A check box
            // gives true or false. Text is trimmed, whitespace alone gives DBNull, and "  ab "
            // gives "ab".
            if (d != null) return d.Checked ? (object)d.Value.Date : DBNull.Value;
            CheckBox c = p.Ovladac as CheckBox;
            if (c != null) return c.Checked;
            return p.Ovladac.Text.Trim() == "" ? DBNull.Value : (object)p.Ovladac.Text.Trim();
        }

        protected void Nacitaj()
        {
            using (SqlCeConnection conn = new SqlCeConnection(Properties.Settings.Default.GPdataConStr))
            {
                conn.Open();
                foreach (string tab in Tabulky())
                {
                    SqlCeDataReader rdr = new SqlCeCommand("SELECT * FROM " + tab, conn).ExecuteReader();
                    // A table with no row is skipped and its controls keep their initial values.
                    // Only the first row is read.
                    if (!rdr.Read()) continue;
                    foreach (Pole p in polia.FindAll(x => x.Tabulka == tab))
                    {
                        object v = rdr[p.Stlpec];
                        DateTimePicker d = p.Ovladac as DateTimePicker;
                        CheckBox c = p.Ovladac as CheckBox;
                        // NULL unchecks a picker and leaves its value as it was, and NULL also
                        // unchecks a check box. For text, Convert.ToString turns NULL into an
                        // empty string.
                        if (d != null) { d.Checked = v != DBNull.Value; if (v != DBNull.Value) d.Value = (DateTime)v; }
                        else if (c != null) c.Checked = v != DBNull.Value && Convert.ToBoolean(v);
                        else p.Ovladac.Text = Convert.ToString(v);
                    }
                }
            }
        }

        protected List<string> Tabulky()
        {
            List<string> t = new List<string>();
            // Lists distinct tables in order of first use; frmTechSprava, for example, gives only
            // TS_POPIS.
            foreach (Pole p in polia) if (!t.Contains(p.Tabulka)) t.Add(p.Tabulka);
            return t;
        }

        /// <summary>
        /// The method is virtual, so a screen can save differently. Each table gets one ZapisRiadok
        /// call carrying all its fields, and then GeoTab.wasEdit is raised.
        /// </summary>
        protected virtual void Uloz()
        {
            using (SqlCeConnection conn = new SqlCeConnection(Properties.Settings.Default.GPdataConStr))
            {
                conn.Open();
                foreach (string tab in Tabulky())
                {
                    Dictionary<string, object> hodnoty = new Dictionary<string, object>();
                    foreach (Pole p in polia.FindAll(x => x.Tabulka == tab)) hodnoty[p.Stlpec] = Hodnota(p);
                    ZapisRiadok(conn, tab, hodnoty);
                }
            }
            GeoTab.wasEdit = true;
        }

        /// <summary>
        /// Zapíše hodnoty do jediného riadku tabuľky zákazky (GP_POPIS, TS_POPIS, ...): prepíše ho,
        /// alebo ho vytvorí, ak ešte chýba. Spojenie musí byť otvorené.
        /// </summary>
        internal static void ZapisRiadok(SqlCeConnection conn, string tab, IDictionary<string, object> hodnoty)
        {
            // Any existing row switches to UPDATE. The UPDATE has no WHERE clause, so it rewrites
            // every row, which here is the one row kept per table.
            bool jeRiadok = (int)new SqlCeCommand("SELECT COUNT(*) FROM " + tab, conn).ExecuteScalar() > 0;
            List<string> mena = new List<string>(hodnoty.Keys);
            SqlCeCommand cmd = conn.CreateCommand();
            cmd.CommandText = jeRiadok
                ? "UPDATE " + tab + " SET " + string.Join(", ", mena.ConvertAll(m => "[" + m + "] = @" + m))
                : "INSERT INTO " + tab + " (ROOT_Id, " + string.Join(", ", mena) + ") VALUES (0, " + string.Join(", ", mena.ConvertAll(m => "@" + m)) + ")";
            // Each column is bound as a parameter named after it, so DBNull values are stored as
            // NULL.
            foreach (string m in mena) cmd.Parameters.AddWithValue("@" + m, hodnoty[m]);
            cmd.ExecuteNonQuery();
        }
    }
}
