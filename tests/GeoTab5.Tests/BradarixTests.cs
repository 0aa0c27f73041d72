/*
 * Exercises the ISKN module's public entry points through clsEnterPoint, against an area imported
 * from the FPU lines in Fpu. ImportedArea copies CodebookKN.sdf into a folder, writes the export
 * there, runs conectToData and waits for its progress reports; each test then calls entry points
 * on that data. Every call passes a code from clsPodpora.chkPsw, built from the same values the
 * call receives, and the last test shows that other codes are refused. The tests share the data
 * folder, the DataDirectory setting and Settings.Default, so each one holds gate.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BRADARIX;
using Xunit;

namespace GeoTab5.Tests
{
    public class BradarixTests
    {
        /// <summary>
        /// The area number names the export file "KU800001.fpu" and matches the
        /// ".KATASTRALNE_UZEMIE" header line in Fpu.
        /// </summary>
        internal const int Cku = 800001;
        /// <summary>
        /// Serializes the tests of this class, since each one rewrites the shared settings and the
        /// DataDirectory.
        /// </summary>
        static readonly object gate = new object();

        /// <summary>
        /// Each group opens with "..SKUPINA", lists its column names in "..POLOZKY", then has
        /// "|"-separated rows, and closes with "..KONTROLA" giving its row count: 2 for KN-PA, 1
        /// for KN-CS, 1 for KN-XX, 4 for KN-VL and 2 for KN-EP.
        /// </summary>
        internal static string[] Fpu = {
            ".HLAVICKA EXPORT ISKN",
            ".KODOVANIE WINDOWS-1250",
            ".ODDELOVAC \"|\"",
            ".DATUM 01.12.2026",
            ".KATASTRALNE_UZEMIE 800001",
            "..SKUPINA KN-PA",
            "..POLOZKY KN-CPA|KN-VYM|KN-DRP|KN-PKK|KN-CLV|KN-UMP|KN-DON|KN-DRV|KN-CLM|KN-PVZ",
            "1234005|120|13|18|1|0|0|0|0|0",
            "1235000|80|2|0|2|0|0|0|0|0",
            "..KONTROLA 2",
            "..SKUPINA KN-CS",
            "..POLOZKY KN-CPA|KN-CLV|KN-PEC|KN-DRS|KN-PKK|KN-UMS|KN-DON",
            "1234005|1|105|10|rodinný dom|1|0",
            "..KONTROLA 1",
            "..SKUPINA KN-XX",
            "..POLOZKY KN-A|KN-B",
            "1|2",
            "..KONTROLA 1",
            "..SKUPINA KN-VL",
            "..POLOZKY KN-CLV|KN-PCS|KN-CIT|KN-MEN|KN-VLA|KN-ICO|KN-RCI|KN-STA|KN-STB|KN-TID|KN-TUC|KN-PVZ",
            "1|1|1|2|Novák Ján|0|0|0|0|1|1|0",
            "1|2|1|2|Nováková Mária|0|0|0|0|1|1|0",
            "2|1|1|3|Obec Skúšobná|0|0|0|0|1|1|0",
            "7|1|1|1|Horák Peter|0|0|0|0|1|1|0",
            "..KONTROLA 4",
            "..SKUPINA KN-EP",
            "..POLOZKY KN-CPA|KN-CPU|KN-VYM|KN-DRP|KN-CLV|KN-UMP|KN-CLM|KN-PVZ|KN-SPN|KN-NDP|KN-PRP",
            "300000|0|500|2|2|1|0|0|0||",
            "903002|1|2200|2|7|1|0|0|0||",
            "..KONTROLA 2" };

        /// <summary>A fresh data folder with the shipped ISKN database and an area's FPU export, imported through conectToData.</summary>
        internal static string ImportedArea(string dataDir = null)
        {
            // A caller that passes dataDir keeps that folder and whatever DataDirectory it already
            // set; only the new-folder branch copies the database and repoints DataDirectory.
            string dir = dataDir;
            if (dir == null)
            {
                // The GUID suffix gives every call its own folder, so one test's data never leaks
                // into another's.
                dir = Path.Combine(Path.GetTempPath(), "gt5iskn_" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CodebookKN.sdf"), Path.Combine(dir, "CodebookKN.sdf"));
                AppDomain.CurrentDomain.SetData("DataDirectory", dir);
            }
            // Written in code page 1250, the encoding the ".KODOVANIE WINDOWS-1250" header
            // declares.
            File.WriteAllLines(Path.Combine(dir, "KU" + Cku + ".fpu"), Fpu, Encoding.GetEncoding(1250));
            // Resetting CisloKU to 0 means the check that it equals Cku afterwards can only pass
            // if the import stored it.
            BRADARIX.Properties.Settings.Default.CisloKU = 0;
            BRADARIX.Properties.Settings.Default.Save();

            // The bar and label sit in a StatusStrip on a shown form because a ToolStripItem's
            // Visible reads false while its owner is hidden, and the wait loop below relies on
            // that flag.
            var ep = new clsEnterPoint();
            var bar = new ToolStripProgressBar();
            var lbl = new ToolStripStatusLabel();
            var host = new Form();
            var strip = new StatusStrip();
            strip.Items.AddRange(new ToolStripItem[] { bar, lbl });
            host.Controls.Add(strip);
            host.Show();
            // The code comes from Cku + dir + "1", the same area, folder and type that
            // conectToData receives next.
            int psw = int.Parse(clsPodpora.chkPsw(Cku + dir + "1"));
            // the worker reports to this thread's message loop, as it does to the program's
            var before = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // "-1" comes back while the work goes on. The loop pumps messages so the posted
            // progress reports run, treats the bar turning invisible as the end, and gives up
            // after 30 seconds.
            Assert.Equal("-1", ep.conectToData(psw, Cku, dir, 1, bar, lbl));
            var until = DateTime.Now.AddSeconds(30);
            while (bar.Visible && DateTime.Now < until) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            // Restores the previous context so later code on this test thread does not inherit the
            // WinForms one.
            System.Threading.SynchronizationContext.SetSynchronizationContext(before);
            Assert.Equal("Databáza ISKN pripojená - Staré Mesto (" + Cku + ")", lbl.Text);   // after the last progress report
            Assert.Equal(Cku, BRADARIX.Properties.Settings.Default.CisloKU);
            Assert.Equal("", BRADARIX.Properties.Settings.Default.Errors);
            host.Close();
            return dir;
        }

        [Fact]
        public void ImportAndEntryPoints()
        {
            lock (gate)
            {
                // A new clsEnterPoint is created only after the import, so its area number, name
                // and date must come from what the import stored.
                string dir = ImportedArea();
                var ep = new clsEnterPoint();
                Assert.Equal(Cku, ep.cisKu);
                Assert.Equal("Staré Mesto", ep.nameKu);
                Assert.Equal("01.12.2026", ep.lastWriteVl);
                Assert.Equal("", ep.ErrorIskn);

                // The code string joins area, folder, type and parcel text, for example Cku + dir
                // + "1" + "1234/5" for the first call.
                int psw(string t) => int.Parse(clsPodpora.chkPsw(t));
                // Row 1234005 appears as 1234/5, and 300000 as 300. The eighth field agrees with
                // the KN-VL shares on the parcel's sheet: sheet 1 has two halves, giving 100,
                // while sheet 2 has one third, giving 33.3333.
                Assert.Equal("1234/5;120;13;18;1;0;0;100;0;0", ep.getOneParcCsv(psw(Cku + dir + "11234/5"), Cku, dir, 1, "1234/5"));
                Assert.Equal("300;500;2;;2;1;0;33.3333;;", ep.getOneParcCsv(psw(Cku + dir + "2300"), Cku, dir, 2, "300"));
                Assert.Equal("1-903/2;2200;2;;7;1;0;100;;", ep.getOneParcCsv(psw(Cku + dir + "21-903/2"), Cku, dir, 2, "1-903/2"));   // prefix 1 is the ISKN cpu
                // One KN-CS row belongs to 1234/5, so exactly one building line comes back.
                Assert.Equal(new[] { "1234/5;1;105;rodinný dom;10" }, ep.getOneStavCsv(psw(Cku + dir + "11234/5"), Cku, dir, "1234/5"));

                // This code is built from Cku + "x", the area plus the call's last argument; all
                // four KN-VL rows come back, ordered here for comparison.
                DataTable vl = ep.getTable(psw(Cku + "x"), Cku, "Vlastnici", "vla, kpv", "x");
                Assert.Equal(new[] { "Horák Peter", "Novák Ján", "Nováková Mária", "Obec Skúšobná" }, vl.Rows.Cast<DataRow>().Select(r => (string)r["vla"]).OrderBy(s => s));
            }
        }
            /// <summary>
            /// Same code derivation as the local psw above, shared by the other tests.
            /// </summary>
            static int Psw(string t) { return int.Parse(clsPodpora.chkPsw(t)); }

        [Fact]
        public void ViewerEntryPointsForHosts()
        {
            lock (gate)
            {
                string dir = ImportedArea();
                var ep = new clsEnterPoint();
                // Answer is set further down to drive the parcel-picking dialogs, and Seen is
                // checked at the end for refusal texts.
                using (var closer = new ModalCloser())
                {
                    // The code for this entry point comes from the host text "GeoTab5-0123" alone,
                    // the same text passed as the second argument.
                    ep.startViewerBase(Psw("GeoTab5-0123"), "GeoTab5-0123", false);
                    var viewer = Application.OpenForms.OfType<frmViewerEnter>().Last();
                    Ui.Pump();
                    Assert.Equal(7, Ui.Get<TabControl>(viewer, "tabs").TabPages.Count);
                    // "(2)" matches the two rows of the KN-PA group.
                    Assert.Equal("Parcely (2)", Ui.Get<TabControl>(viewer, "tabs").TabPages[0].Text);
                    viewer.Close();

                    Assert.Equal("", ep.startViewerSetProp(Psw(Cku + dir), Cku, dir));
                    Application.OpenForms.OfType<frmViewerEnter>().Last().Close();

                    // KN-PA row 1235000 is looked up by its text "1235", and the viewer opens with
                    // that row current.
                    Assert.Equal("", ep.startViewerFind(Psw(Cku + dir + "1" + "1235"), Cku, dir, 1, "1235"));
                    var find = Application.OpenForms.OfType<frmViewerEnter>().Last();
                    Ui.Pump();
                    var dgv = (DataGridView)Ui.Get<TabControl>(find, "tabs").SelectedTab.Controls[0];
                    Assert.Equal("1235", dgv.CurrentRow.Cells["cpatxt"].Value);
                    find.Close();

                    // an E parcel is found by its text number on the ParcelyE tab
                    Assert.Equal("", ep.startViewerFind(Psw(Cku + dir + "2" + "1-903/2"), Cku, dir, 2, "1-903/2"));
                    find = Application.OpenForms.OfType<frmViewerEnter>().Last();
                    Ui.Pump();
                    dgv = (DataGridView)Ui.Get<TabControl>(find, "tabs").SelectedTab.Controls[0];
                    Assert.Equal("1-903/2", dgv.CurrentRow.Cells["cpatxt"].Value);
                    find.Close();

                    ep.getInfoParc(Psw(Cku + dir + "1" + "1234/5"), Cku, dir, 1, "1234/5");
                    var info = Application.OpenForms.OfType<frmParcInfo>().Last();
                    Ui.Pump();
                    // Parcel 1234/5 is on sheet 1, which has two KN-VL owner rows.
                    Assert.Equal(2, Ui.Get<DataGridView>(info, "dgvVlast").Rows.Count);
                    info.Close();

                    // Returning false leaves any form that is not a parcel picker alone. For a
                    // picker, the code filters by "1-90" on the E list or by "1234" otherwise,
                    // selects the first row and confirms.
                    closer.Answer = f =>
                    {
                        var pick = f as frmParcelyC;
                        if (pick == null) return false;
                        Ui.Get<TextBox>(pick, "tbFilter").Text = pick is frmParcelyE ? "1-90" : "1234";
                        Ui.Pump();
                        Ui.Get<DataGridView>(pick, "dgv").Rows[0].Selected = true;
                        Ui.Get<Button>(pick, "btnOk").PerformClick();
                        return true;
                    };
                    // Each call returns the parcel texts chosen in the picker: one C parcel, then
                    // one E parcel.
                    Assert.Equal(new[] { "1234/5" }, ep.startViewerBulk(Psw(Cku + dir + "1" + "1"), Cku, dir, 1, 1));
                    Assert.Equal(new[] { "1-903/2" }, ep.startViewerBulk(Psw(Cku + dir + "2" + "1"), Cku, dir, 2, 1));
                    // No refusal dialog was seen, so every derived code above was accepted.
                    Assert.DoesNotContain(closer.Seen, t => t.Contains("Neoprávnené"));
                }
            }
        }

        [Fact]
        public void WrongCodeOrMissingDataIsRefused()
        {
            lock (gate)
            {
                string dir = ImportedArea();
                var ep = new clsEnterPoint();
                var bar = new ToolStripProgressBar();
                var lbl = new ToolStripStatusLabel();
                using (var closer = new ModalCloser())
                {
                    // 12345 was not derived from the call's values. The refused calls give "",
                    // null and the message text, rather than an exception.
                    Assert.Equal("", ep.getOneParcCsv(12345, Cku, dir, 1, "1234/5"));
                    Assert.Null(ep.startViewerBulk(12345, Cku, dir, 1, 1));
                    Assert.Equal("Neoprávnené použitie ISKN modulu.", ep.conectToData(12345, Cku, dir, 1, bar, lbl));
                    Ui.Pump();
                    // The count of 3 matches the three refused calls above.
                    Assert.Equal(3, closer.Seen.Count(t => t.Contains("Neoprávnené použitie.")));

                    // Another area whose export is missing: the module stays on the imported one.
                    string empty = Path.Combine(dir, "prazdny");
                    Directory.CreateDirectory(empty);
                    var host = new Form();
                    var strip = new StatusStrip();
                    // The same bar and label are now placed on a shown form so the wait below can
                    // watch bar.Visible.
                    strip.Items.AddRange(new ToolStripItem[] { bar, lbl });
                    host.Controls.Add(strip);
                    host.Show();
                    // The code is valid for area 804959 and the empty folder, so the call starts
                    // normally. Because no export file exists there, the area number stays Cku and
                    // ErrorIskn records the missing file.
                    Assert.Equal("-1", ep.conectToData(Psw(804959 + empty + "1"), 804959, empty, 1, bar, lbl));
                    var until = DateTime.Now.AddSeconds(30);
                    while (bar.Visible && DateTime.Now < until) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                    host.Close();
                    Assert.Equal(Cku, ep.cisKu);
                    Assert.Contains("neexistuje", ep.ErrorIskn);
                }
            }
        }
    }
}
