/*
 * Edits register-C parcels of both states side by side. On Load, three adapters fill PARCELA_DS,
 * PARCELA_NS and DIEL of one dsVstupy, and two BindingSources show only drn 1 rows, sorted by
 * cpan. Moving in a grid copies its current row into the text boxes, and a DS move also selects
 * the NS parcel with the same cpan. Nová clears the boxes and sets novy, so Uloz builds new rows;
 * otherwise Uloz overwrites the current ones. Deleting, Diely and Stavby act on current rows, and
 * nsAktivna picks the side for Diely and Stavby.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRADARIX;

namespace GeoTab5
{
    /// <summary>
    /// Vstup údajov C-KN: parcely registra C doterajšieho a nového stavu (drn 1) v PARCELA_DS a
    /// PARCELA_NS, s dielmi (frmZmeny), stavbami (frmStavby), poznámkami, výberom druhu pozemku a
    /// prevzatím údajov parcely z ISKN. Zatvorenie prepočíta zostavenie výkazu výmer.
    /// </summary>
    public class frmVstupKnN : Form
    {
        internal dsVstupy dsVstupy1 = new dsVstupy();
        private dsVstupyTableAdapters.PARCELA_DSTableAdapter taParDs = new dsVstupyTableAdapters.PARCELA_DSTableAdapter();
        private dsVstupyTableAdapters.PARCELA_NSTableAdapter taParNs = new dsVstupyTableAdapters.PARCELA_NSTableAdapter();
        private dsVstupyTableAdapters.DIELTableAdapter taDiel = new dsVstupyTableAdapters.DIELTableAdapter();
        internal BindingSource bsParDs = new BindingSource(), bsParNs = new BindingSource();
        internal DataGridView dgvDs = new DataGridView(), dgvNs = new DataGridView();
        internal TextBox tbParcDs = new TextBox(), tbVymDs = new TextBox(), tbDrpDs = new TextBox(), tbLv = new TextBox(), tbPkv = new TextBox(), tbPoznDot = new TextBox();
        internal TextBox tbParcNs = new TextBox(), tbVymNs = new TextBox(), tbDrpNs = new TextBox(), tbPkk = new TextBox(), tbPoznNov = new TextBox();
        internal Label lblSucty = new Label { Dock = DockStyle.Bottom, Height = 20 };
        internal CheckBox chbIskn = new CheckBox { Text = "Údaje parcely z ISKN", AutoSize = true };
        internal Button btnNova = new Button { Text = "Nová" }, btnUlozit = new Button { Text = "Uložiť" }, btnVymazatDs = new Button { Text = "Vymazať DS" },
            btnVymazatNs = new Button { Text = "Vymazať NS" }, btnDiely = new Button { Text = "Diely" }, btnStavby = new Button { Text = "Stavby" },
            btnPridelene = new Button { Text = "Pridelené p.č.", Width = 100 };
        private GtHlavFnc gtfn = new GtHlavFnc();
        private clsEnterPoint iskn = new clsEnterPoint();
        /// <summary>
        /// Nová sets novy and every Uloz clears it, whether or not the save succeeds. While it is
        /// set, current-row changes leave the boxes alone and Uloz creates rows instead of
        /// overwriting them.
        /// </summary>
        private bool novy;
        private bool nsAktivna;   // the grid last worked in was the new state: Diely and Stavby act on its parcel

        public frmVstupKnN()
        {
            Name = "frmVstupKnN";
            Text = "Vstup údajov C-KN (doterajší a nový stav)";
            Size = new Size(1000, 620);
            // Both grids are display-only with single full-row selection; all editing goes through
            // the text boxes.
            foreach (DataGridView g in new[] { dgvDs, dgvNs })
            {
                g.Dock = DockStyle.Fill; g.ReadOnly = true; g.AllowUserToAddRows = false; g.SelectionMode = DataGridViewSelectionMode.FullRowSelect; g.MultiSelect = false;
            }
            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill };
            split.Panel1.Controls.Add(dgvDs);
            // Each panel pairs labels and boxes by position, so the two arrays must keep the same
            // length and order.
            split.Panel1.Controls.Add(Panel("Doterajší stav", new[] { "Parcela", "Výmera", "Druh p.", "LV", "PKV", "Poznámka" }, new[] { tbParcDs, tbVymDs, tbDrpDs, tbLv, tbPkv, tbPoznDot }));
            split.Panel2.Controls.Add(dgvNs);
            split.Panel2.Controls.Add(Panel("Nový stav", new[] { "Parcela", "Výmera", "Druh p.", "Využitie", "Poznámka" }, new[] { tbParcNs, tbVymNs, tbDrpNs, tbPkk, tbPoznNov }));
            FlowLayoutPanel tl = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            tl.Controls.AddRange(new Control[] { btnNova, btnUlozit, btnVymazatDs, btnVymazatNs, btnDiely, btnStavby, btnPridelene, chbIskn });
            Controls.Add(split);
            Controls.Add(tl);
            Controls.Add(lblSucty);
            Load += frmVstupKnN_Load;
            // The recalculation runs on every close, whether or not anything was saved.
            FormClosing += (s, e) => gtfn.loadZostav();
            // The novy guard matters during a save: rows added there could otherwise make
            // scatterDs and scatterNs overwrite the typed boxes, including NS values not yet
            // saved.
            bsParDs.CurrentChanged += (s, e) => { if (!novy) scatterDs(); };
            bsParNs.CurrentChanged += (s, e) => { if (!novy) scatterNs(); };
            // All eleven boxes are cleared. The grids keep their position, but Uloz ignores it
            // while novy is set.
            btnNova.Click += (s, e) => { novy = true; foreach (TextBox t in new[] { tbParcDs, tbVymDs, tbDrpDs, tbLv, tbPkv, tbPoznDot, tbParcNs, tbVymNs, tbDrpNs, tbPkk, tbPoznNov }) t.Text = ""; tbParcDs.Focus(); };
            btnUlozit.Click += (s, e) => Uloz();
            btnVymazatDs.Click += (s, e) => Vymaz(bsParDs, taParDs, dsVstupy1.PARCELA_DS);
            btnVymazatNs.Click += (s, e) => Vymaz(bsParNs, taParNs, dsVstupy1.PARCELA_NS);
            btnDiely.Click += (s, e) => Diely();
            btnStavby.Click += (s, e) => Stavby();
            // Entering a grid records its side. Clicking the buttons does not change the flag,
            // because they are not grids.
            dgvDs.Enter += (s, e) => nsAktivna = false;
            dgvNs.Enter += (s, e) => nsAktivna = true;
            btnPridelene.Click += (s, e) => MessageBox.Show(gtfn.getPridelPc(GeoTab.cisKu.ToString(), ""), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The ISKN lookup runs when focus leaves the DS number only while a new parcel is
            // being typed.
            tbParcDs.Leave += (s, e) => { if (novy) Iskn(); };
            // Double-clicking a land-type box opens the drp code list, and double-clicking a note
            // box opens frmPoznamky for the parcel number beside it. The dialog's result replaces
            // the box text.
            tbDrpDs.DoubleClick += (s, e) => tbDrpDs.Text = Druh(tbDrpDs.Text);
            tbDrpNs.DoubleClick += (s, e) => tbDrpNs.Text = Druh(tbDrpNs.Text);
            tbPoznDot.DoubleClick += (s, e) => tbPoznDot.Text = Poznamka(tbPoznDot.Text, tbParcDs.Text);
            tbPoznNov.DoubleClick += (s, e) => tbPoznNov.Text = Poznamka(tbPoznNov.Text, tbParcNs.Text);
        }

        private static Control Panel(string nadpis, string[] popisy, TextBox[] polia)
        {
            // Height allows 26 px per labelled row plus the heading row, so 6 labels give 26 × 7 =
            // 182 px. The heading and an empty label fill the first row, so each later pair falls
            // into the label and box columns.
            TableLayoutPanel p = new TableLayoutPanel { Dock = DockStyle.Top, Height = 26 * (popisy.Length + 1), ColumnCount = 2 };
            p.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90));
            p.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            p.Controls.Add(new Label { Text = nadpis, Font = new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Bold), AutoSize = true });
            p.Controls.Add(new Label());
            for (int i = 0; i < popisy.Length; i++)
            {
                p.Controls.Add(new Label { Text = popisy[i], AutoSize = true, Anchor = AnchorStyles.Left });
                polia[i].Dock = DockStyle.Fill;
                p.Controls.Add(polia[i]);
            }
            return p;
        }

        private void frmVstupKnN_Load(object sender, EventArgs e)
        {
            dsVstupy1.EnforceConstraints = false;
            taParDs.Fill(dsVstupy1.PARCELA_DS);
            taParNs.Fill(dsVstupy1.PARCELA_NS);
            taDiel.Fill(dsVstupy1.DIEL);
            // The drn = 1 filter and cpan sort match ParcelyDs and ParcelyNs, so the lists given
            // to frmZmeny and frmStavby follow the grids.
            bsParNs.DataSource = dsVstupy1; bsParNs.DataMember = "PARCELA_NS"; bsParNs.Filter = "drn = 1"; bsParNs.Sort = "cpan";
            bsParDs.DataSource = dsVstupy1; bsParDs.DataMember = "PARCELA_DS"; bsParDs.Filter = "drn = 1"; bsParDs.Sort = "cpan";
            dgvDs.DataSource = bsParDs;
            dgvNs.DataSource = bsParNs;
            // The ISKN check box is restored from settings, and Iskn writes it back.
            chbIskn.Checked = Properties.Settings.Default.IsknNS;
            // Boxes and totals are filled once here from whatever rows are current after binding.
            scatterDs(); scatterNs(); sucty();
        }

        /// <summary>
        /// A missing row or a NULL value shows as an empty string.
        /// </summary>
        private static string Txt(DataRowView r, string col) { return r == null || r[col] == DBNull.Value ? "" : r[col].ToString(); }

        private void scatterDs()
        {
            DataRowView r = bsParDs.Current as DataRowView;
            tbParcDs.Text = Txt(r, "cpa"); tbVymDs.Text = Txt(r, "vym"); tbDrpDs.Text = Txt(r, "drp"); tbLv.Text = Txt(r, "clv"); tbPkv.Text = Txt(r, "pkv"); tbPoznDot.Text = Txt(r, "poznamka");
            if (r != null)
            {
                // The NS grid jumps to the parcel whose cpan equals the DS parcel's, and stays put
                // when none matches. The move raises CurrentChanged on bsParNs, which refills the
                // NS boxes.
                int i = bsParNs.Find("cpan", r["cpan"]);
                if (i >= 0) bsParNs.Position = i;
            }
        }

        private void scatterNs()
        {
            DataRowView r = bsParNs.Current as DataRowView;
            tbParcNs.Text = Txt(r, "cpa"); tbVymNs.Text = Txt(r, "vym"); tbDrpNs.Text = Txt(r, "drp"); tbPkk.Text = Txt(r, "pkk"); tbPoznNov.Text = Txt(r, "poznamka");
        }

        private void sucty()
        {
            // Each total sums vym over the drn 1 rows of one table. With no such rows, or only
            // NULL areas, Compute yields DBNull, which prints empty.
            lblSucty.Text = string.Format("Spolu doterajší stav: {0} m², nový stav: {1} m²",
                dsVstupy1.PARCELA_DS.Compute("Sum(vym)", "drn = 1"), dsVstupy1.PARCELA_NS.Compute("Sum(vym)", "drn = 1"));
        }

        /// <summary>
        /// Parses an area or use code: "350" gives 350, while "" or "12a" gives DBNull.
        /// </summary>
        private static object Cislo(string t) { int v; return int.TryParse(t, out v) ? (object)v : DBNull.Value; }

        /// <summary>Kontroly vstupu; vracia text chýb.</summary>
        internal string Chyby()
        {
            Funkcie.Upravy upr = new Funkcie.Upravy();
            string err = "";
            // areBannedChar returns an empty string when the number is acceptable, and Chyba adds
            // the side prefix only to a real message.
            if (tbParcDs.Text.Trim() != "") err += Chyba("Parcelné číslo DS ", upr.areBannedChar(tbParcDs.Text, false));
            if (tbParcNs.Text.Trim() != "") err += Chyba("Parcelné číslo NS ", upr.areBannedChar(tbParcNs.Text, false));
            // At least one of the two parcel numbers is required.
            if (tbParcDs.Text.Trim() == "" && tbParcNs.Text.Trim() == "") err += "Chýba parcelné číslo. ";
            if (tbDrpDs.Text.Trim() != "") err += upr.checkDrp(tbDrpDs.Text);
            if (tbDrpNs.Text.Trim() != "") err += upr.checkDrp(tbDrpNs.Text);
            foreach (TextBox t in new[] { tbVymDs, tbVymNs })
            {
                uint v;
                // A blank area is allowed and saved as NULL. Otherwise "-5" fails parsing and
                // 100000000 exceeds the limit. Each box adds its own message.
                if (t.Text.Trim() != "" && (!uint.TryParse(t.Text, out v) || v > 99999999)) err += "Výmera musí byť číslo od 0 do 99 999 999. ";
            }
            return err;
        }

        private static string Chyba(string pred, string chyba) { return chyba == "" ? "" : pred + chyba; }

        internal bool Uloz()
        {
            // Any check message stops the save before the dataset is touched.
            string err = Chyby();
            if (err != "")
            {
                MessageBox.Show(err, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            string dsCpan = "", nsCpan = "";
            try
            {
                if (tbParcDs.Text.Trim() != "")
                {
                    // A new row is built when Nová was pressed or the grid is empty; otherwise the
                    // current row is edited in place.
                    DataRow ds = novy || bsParDs.Current == null ? dsVstupy1.PARCELA_DS.NewPARCELA_DSRow() : ((DataRowView)bsParDs.Current).Row;
                    // cpan, the form of cpa normalised by NormParcStr, is what the grids sort by
                    // and what links the NS parcel to the DS one.
                    dsCpan = gtfn.NormParcStr(tbParcDs.Text.Trim(), "1");
                    ds["DS_Id"] = 0; ds["drn"] = (byte)1; ds["cpa"] = tbParcDs.Text.Trim(); ds["cpan"] = dsCpan;
                    // An empty land-type box stores NULL. Otherwise the text must parse as a byte,
                    // and a parse failure is caught below in the same way as a database error.
                    ds["vym"] = Cislo(tbVymDs.Text); ds["drp"] = tbDrpDs.Text.Trim() == "" ? DBNull.Value : (object)byte.Parse(tbDrpDs.Text);
                    ds["clv"] = tbLv.Text.Trim(); ds["pkv"] = tbPkv.Text.Trim(); ds["poznamka"] = tbPoznDot.Text.Trim();
                    // Only a new, detached row is added to the table; Update then writes just this
                    // row.
                    if (ds.RowState == DataRowState.Detached) dsVstupy1.PARCELA_DS.Rows.Add(ds);
                    taParDs.Update(ds);
                }
                if (tbParcNs.Text.Trim() != "")
                {
                    DataRow ns = novy || bsParNs.Current == null ? dsVstupy1.PARCELA_NS.NewPARCELA_NSRow() : ((DataRowView)bsParNs.Current).Row;
                    ns["NS_Id"] = 0; ns["drn"] = (byte)1; ns["cpa"] = tbParcNs.Text.Trim(); ns["cpan"] = nsCpan = gtfn.NormParcStr(tbParcNs.Text.Trim(), "1");
                    // ds_cpan links the NS parcel to the DS parcel only when a DS number is saved
                    // in the same call. Otherwise an existing row keeps its link.
                    if (dsCpan != "") ns["ds_cpan"] = dsCpan;
                    ns["vym"] = Cislo(tbVymNs.Text); ns["drp"] = tbDrpNs.Text.Trim() == "" ? DBNull.Value : (object)byte.Parse(tbDrpNs.Text);
                    ns["pkk"] = Cislo(tbPkk.Text); ns["poznamka"] = tbPoznNov.Text.Trim();
                    // New NS rows start with riesena 0.
                    if (ns.RowState == DataRowState.Detached) { ns["riesena"] = 0; dsVstupy1.PARCELA_NS.Rows.Add(ns); }
                    taParNs.Update(ns);
                }
            }
            catch (Exception ex)
            {
                // A message mentioning unique is shown as a duplicate parcel number. RejectChanges
                // then drops the dataset's uncommitted in-memory changes.
                string mes = ex.Message.Contains("unique") || ex.Message.Contains("UNIQUE") ? "Duplicita parcelného čísla. " : ex.Message;
                MessageBox.Show(mes, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                dsVstupy1.RejectChanges();
                return false;
            }
            finally { novy = false; }
            // This is reached only on success, and novy is already false here because the finally
            // block clears it on every path. PARCELA_NS is then reloaded from the database.
            dsVstupy1.AcceptChanges();
            taParNs.Fill(dsVstupy1.PARCELA_NS);
            // The rows just saved stay current, so that the next save, Diely and Stavby act on them.
            if (dsCpan != "") bsParDs.Position = bsParDs.Find("cpan", dsCpan);
            if (nsCpan != "") bsParNs.Position = bsParNs.Find("cpan", nsCpan);
            GeoTab.wasEdit = true;
            sucty();
            return true;
        }

        /// <summary>Vymaže parcelu aj s jej dielmi a stavbami, ako Vymazať vo vstupe UO.</summary>
        private void Vymaz(BindingSource bs, GtTableAdapter ta, DataTable dt)
        {
            if (bs.Current == null) return;
            DataRow r = ((DataRowView)bs.Current).Row;
            bool ds = dt == dsVstupy1.PARCELA_DS;
            // STAVBA rows point at a DS parcel by ds_cpan and at an NS parcel by PARCELA_NS_Id.
            // The key is read before Delete, because a deleted row's current values cannot be
            // read.
            object kluc = ds ? r["cpan"] : r["PARCELA_NS_Id"];
            r.Delete();   // diely idú s ňou cez vzťah tabuliek
            // Selecting DataViewRowState.Deleted passes only the diel rows marked deleted, and
            // they are written before the parcel row itself.
            taDiel.Update(dsVstupy1.DIEL.Select(null, null, DataViewRowState.Deleted));
            ta.Update(r);
            using (SqlCeConnection conn = new SqlCeConnection(Properties.Settings.Default.GPdataConStr))
            {
                conn.Open();
                // The parcel's stavby are deleted directly in the database, because they are not
                // part of dsVstupy.
                SqlCeCommand cmd = new SqlCeCommand("DELETE FROM STAVBA WHERE " + (ds ? "ds_cpan" : "PARCELA_NS_Id") + " = @kluc", conn);
                cmd.Parameters.AddWithValue("@kluc", kluc);
                cmd.ExecuteNonQuery();
            }
            dsVstupy1.AcceptChanges();
            GeoTab.wasEdit = true;
            sucty();
        }

        /// <summary>
        /// Each list holds anonymous items for the drn 1 parcels, ordered by cpan. NS items also
        /// carry PARCELA_NS_Id as pNsId.
        /// </summary>
        private IList ParcelyNs() { return dsVstupy1.PARCELA_NS.AsEnumerable().Where(r => r.Field<byte>("drn") == 1).OrderBy(r => r.Field<string>("cpan")).Select(r => new { cpa = r.Field<string>("cpa"), cpan = r.Field<string>("cpan"), pNsId = r["PARCELA_NS_Id"] }).ToList(); }
        private IList ParcelyDs() { return dsVstupy1.PARCELA_DS.AsEnumerable().Where(r => r.Field<byte>("drn") == 1).OrderBy(r => r.Field<string>("cpan")).Select(r => new { cpa = r.Field<string>("cpa"), cpan = r.Field<string>("cpan") }).ToList(); }

        /// <summary>Diely zvolenej parcely: doterajšieho stavu (DsNs 1), inak nového stavu.</summary>
        private void Diely()
        {
            // Diely uses the NS parcel when the NS grid was entered last or no DS parcel is
            // selected. The dialog then gets 2 for NS or 1 for DS, the other side's list, the
            // parcel number, and the area, with 0 for NULL.
            bool nsStrana = nsAktivna || bsParDs.Current == null;
            DataRowView r = (nsStrana ? bsParNs.Current : bsParDs.Current) as DataRowView;
            if (r == null) return;
            frmZmeny fz = new frmZmeny((byte)(nsStrana ? 2 : 1), r["cpan"].ToString(), nsStrana ? ParcelyDs() : ParcelyNs(), r["cpa"].ToString(), 1, r["vym"] == DBNull.Value ? 0 : (int)r["vym"]);
            fz.ShowDialog(this);
            // DIEL is refilled from the database after the dialog closes.
            taDiel.Fill(dsVstupy1.DIEL);
            GeoTab.wasEdit = fz.wasEdited || GeoTab.wasEdit;
        }

        private void Stavby()
        {
            IList ds = ParcelyDs(), ns = ParcelyNs();
            DataRowView d = bsParDs.Current as DataRowView, n = bsParNs.Current as DataRowView;
            // The mode byte is 2 when the NS grid was entered last and 1 otherwise; both full
            // lists are passed.
            frmStavby fs = new frmStavby((byte)(nsAktivna ? 2 : 1), ds, ns);
            // frmStavby filters by its parcel boxes when it loads; they open on the current parcels.
            if (d != null) fs.BindingContext[ds].Position = ds.IndexOf(new { cpa = d.Row.Field<string>("cpa"), cpan = d.Row.Field<string>("cpan") });
            // IndexOf finds the current parcel because anonymous objects with the same property
            // names, types and order compare by value. The NS item matches only when cpa, cpan and
            // pNsId are all equal.
            if (n != null) fs.BindingContext[ns].Position = ns.IndexOf(new { cpa = n.Row.Field<string>("cpa"), cpan = n.Row.Field<string>("cpan"), pNsId = n["PARCELA_NS_Id"] });
            fs.ShowDialog(this);
            GeoTab.wasEdit = fs.wasEdited || GeoTab.wasEdit;
            // A building note from the dialog goes into the DS note box only, and it reaches the
            // database with the next Uloz.
            if (!string.IsNullOrEmpty(fs.stavPoz)) tbPoznDot.Text = (tbPoznDot.Text + " " + fs.stavPoz).Trim();
        }

        private string Druh(string kod)
        {
            using (SqlCeConnection conn = new SqlCeConnection(Properties.Settings.Default.GPdataConStr))
            {
                // The code list opens on the current code, and its udaj1Prop becomes the box text.
                // The connection is disposed after the dialog closes.
                frmCiselnik2Cols f = new frmCiselnik2Cols("drp", conn, kod, "kód", "popis", "drp", "skratka", 250);
                f.ShowDialog(this);
                return f.udaj1Prop;
            }
        }

        private string Poznamka(string text, string parcela)
        {
            frmPoznamky f = new frmPoznamky(text, parcela);
            f.ShowDialog(this);
            // pozProperty holds the edited text after OK and the passed text after a cancel.
            return f.pozProperty;
        }

        /// <summary>Prevzatie výmery, druhu pozemku a LV parcely z ISKN s poznámkami k LV a právnemu vzťahu.</summary>
        internal void Iskn()
        {
            // The check-box state is saved to settings even when the lookup below is skipped.
            Properties.Settings.Default.IsknNS = chbIskn.Checked;
            string cpa = tbParcDs.Text.Trim();
            // The lookup needs GeoTab.iskn set, the box checked, GeoTab.cisKu equal to iskn.cisKu,
            // and a DS number.
            if (!GeoTab.iskn || !chbIskn.Checked || GeoTab.cisKu != iskn.cisKu || cpa == "") return;
            string psw = gtfn.chkPsw(GeoTab.cisKu + iskn.dataPath + "1" + cpa);
            // The value from chkPsw must parse as an int. The row is requested with 1 and the
            // typed number.
            string parcRow = iskn.getOneParcCsv(int.Parse(psw), GeoTab.cisKu, iskn.dataPath, 1, cpa);
            if (parcRow != "")
            {   // cpa;vym;drp;pkk;clv;ump;clm;lvPerc;drv;don
                string[] parc = parcRow.Split(';');
                // Fields are taken by position as listed above: area (1), land type (2) and LV (4)
                // go to the DS boxes.
                tbVymDs.Text = parc[1];
                tbDrpDs.Text = parc[2];
                tbLv.Text = parc[4];
                // Notes built from the LV number with field 7, and from field 8 with the LV and
                // parcel number, are appended to the DS note.
                string pozn = gtfn.getPoznLv100(parc[4], parc[7]) + gtfn.getPoznPravVzt(parc[8], parc[4], cpa);
                if (pozn != "") tbPoznDot.Text = (tbPoznDot.Text + " " + pozn).Trim();
                // The NS side gets the same area and land type, plus field 3 as its use code.
                tbVymNs.Text = parc[1];
                tbDrpNs.Text = parc[2];
                tbPkk.Text = parc[3];
            }
            // The NS number copies the DS number whenever the guard passed, even when ISKN
            // returned no row.
            tbParcNs.Text = cpa;
        }
    }
}
