/*
 * Tests the statement-building path end to end. Each test takes the Gt.Gate lock, resets data with
 * Gt.NewData and seeds tables through Order. It then clicks the statement menu item on a main
 * window and checks which view opened and what rows landed in VVtab1 or printVV. Zostavenie drives
 * that click, and Vv reads the result tables over a new connection on Order.Con. Each test changes
 * its seeded data between clicks, so the same click opens a different view.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GeoTab5;
using Xunit;

namespace GeoTab5.Tests
{
    /// <summary>
    /// The tests share the database behind Order.Con and static GeoTab values such as cisKu and
    /// vecneBrem, so each test runs inside the Gt.Gate lock.
    /// </summary>
    public class VvTests
    {
        /// <summary>
        /// Opens a connection for each query and loads the whole result into the DataTable before
        /// closing it, so the table is still usable after the connection is disposed.
        /// </summary>
        static DataTable Vv(string sql)
        {
            var dt = new DataTable();
            using (var c = new SqlCeConnection(Order.Con)) { c.Open(); dt.Load(new SqlCeCommand(sql, c).ExecuteReader()); }
            return dt;
        }

        /// <summary>Zostavenie from the main window; returns the name of the view it opened.</summary>
        static string Zostavenie(ModalCloser closer)
        {
            var main = Gt.Main(closer);
            // Set on every call before the click, so each test builds for the same value whatever
            // an earlier test left there.
            GeoTab.cisKu = 800001;
            Ui.Call(main, "zostavenieToolStripMenuItem_Click", null, EventArgs.Empty);
            Ui.Pump();
            // Returns an empty string when no view opened, so the assert reports a name mismatch
            // rather than a null. Only the first child's name is read.
            string name = main.MdiChildren.Select(c => c.Name).FirstOrDefault() ?? "";
            // Each call closes its own main window, and the next call gets another one from
            // Gt.Main.
            main.Close();
            return name;
        }

        [Fact]
        public void PlainKnChangeAndKnParts()
        {
            lock (Gt.Gate)
            {
                Gt.NewData();
                Order.Make();
                using (var closer = new ModalCloser())
                {
                    // With the parts present in DIEL, the click opens frmVvKnTot.
                    Assert.Equal("frmVvKnTot", Zostavenie(closer));
                    // group 2: the new parcels with their parts; the difference is the parcel's area less its parts
                    var g2 = Vv("SELECT ns_cpa, zm_cdi, zm_vym, rozdiel, ns_nadob FROM VVtab1 WHERE skupina = 2 ORDER BY zm_cdi");
                    Assert.Equal(2, g2.Rows.Count);
                    Assert.Equal(0, g2.Rows[0]["rozdiel"]);
                    Assert.Equal("doterajší doterajší", g2.Rows[0]["ns_nadob"] + " " + g2.Rows[1]["ns_nadob"]);   // no allocation solved: not "detto"
                    // Group 1 must hold exactly one row for part 1.
                    Assert.Equal(1, (int)Order.Scalar("SELECT COUNT(*) FROM VVtab1 WHERE skupina = 1 AND zm_cdi = 1"));
                    var view = new frmVvKnTot();   // the view lists each parcel's main row before its continuation, as the statement writes them
                    closer.Keep(view);
                    view.Show();
                    Ui.Pump();
                    // Groups 1 and 2 each list part 1 and then part 2. The two group-3 rows have
                    // no part number, so their zm_cdi prints as empty and leaves "3 " twice.
                    Assert.Equal("1 1, 1 2, 2 1, 2 2, 3 , 3 ", string.Join(", ", view.dtVv.Rows.Cast<DataRow>().Select(r => r["skupina"] + " " + r["zm_cdi"])));
                    view.Close();

                    // With every part removed, the same click opens frmVvKn instead.
                    Order.Exec("DELETE FROM DIEL");
                    Assert.Equal("frmVvKn", Zostavenie(closer));
                    var kn = Vv("SELECT cpaC, ds_vym, ns_cpa, ns_vym FROM VVtab1 ORDER BY ns_cpan");
                    // The first row by ns_cpan is the new parcel 1234/5 with area 70, and its
                    // ds_vym is 120.
                    Assert.Equal(new object[] { "1234/5", 70 }, new[] { kn.Rows[0]["ns_cpa"], kn.Rows[0]["ns_vym"] });
                    Assert.Equal(120, kn.Rows[0]["ds_vym"]);
                    Assert.Equal("1234/6", kn.Rows[1]["ns_cpa"]);
                }
            }
        }

        [Fact]
        public void KnPartsWithoutSheetGoToGroupFour()
        {
            lock (Gt.Gate)
            {
                Gt.NewData();
                Order.Make();
                // Blanking clv on every former parcel leaves the parts without a sheet, and two
                // rows are expected in group 4.
                Order.Exec("UPDATE PARCELA_DS SET clv = ''");
                using (var closer = new ModalCloser())
                {
                    Assert.Equal("frmVvKn", Zostavenie(closer));
                    Assert.Equal(2, (int)Order.Scalar("SELECT COUNT(*) FROM VVtab1 WHERE skupina = 4"));

                }
            }
        }

        /// <summary>
        /// Adds parcel 300 to both parcel tables on top of Order.Make, with area 500 before and 480
        /// after. It also adds part 4, with area 20, from 300 to 1234/6, and a VVextras row with
        /// the same cpan that carries poz_nad_lv '1240/2'.
        /// </summary>
        static void FormerParcels()
        {
            Order.Make();
            Order.Exec("INSERT INTO PARCELA_DS (drn, cpa, clv, vym, drp, DS_Id, cpan) VALUES (2, '300', '2', 500, 2, 0, '003000000002')",
                       "INSERT INTO PARCELA_NS (drn, cpa, vym, drp, pkk, NS_Id, riesena, cpan, ds_cpan) VALUES (2, '300', 480, 2, 0, 0, 0, '003000000002', '003000000002')",
                       "INSERT INTO DIEL (cdi, ds_cpa, ds_drn, ns_cpa, ns_drn, vym, ZMENY_Id, ds_cpan, ns_cpan) VALUES (4, '300', 2, '1234/6', 1, 20, 0, '003000000002', '012340060001')",
                       "INSERT INTO VVextras (poz_nad_p, poz_nad_lv, riesena, cpanEx) VALUES ('', '1240/2', 0, '003000000002')");
        }

        [Fact]
        public void FormerParcelsWithAndWithoutKnParts()
        {
            lock (Gt.Gate)
            {
                Gt.NewData();
                FormerParcels();
                using (var closer = new ModalCloser())
                {
                    Assert.Equal("frmVvPsKn", Zostavenie(closer));
                    // psParc is 1 after the click with these seeded rows.
                    Assert.Equal(1, GeoTab.psParc);
                    var e = Vv("SELECT cpaE, cpaPk, clv, ds_vym FROM VVtab1 WHERE cpaE = '300'");
                    Assert.Equal(500, e.Rows[0]["ds_vym"]);
                    // the note above the parcel belongs to the sheet column, not to the PK parcel column
                    Assert.Equal(DBNull.Value, e.Rows[0]["cpaPk"]);
                    Assert.Equal("1240/2", e.Rows[0]["clv"]);

                    // Blanking clv only where drn is 1 switches the view to frmVvPsKnDl.
                    Order.Exec("UPDATE PARCELA_DS SET clv = '' WHERE drn = 1");
                    Assert.Equal("frmVvPsKnDl", Zostavenie(closer));

                    GeoTab.vecneBrem = true;
                    Order.Exec("UPDATE TS_POPIS SET gp_vec_brem = 1");
                    var main = Gt.Main(closer);
                    // The flag is set again after Gt.Main returns, so the click sees true whatever
                    // that call did.
                    GeoTab.cisKu = 800001; GeoTab.vecneBrem = true;
                    Ui.Call(main, "zostavenieToolStripMenuItem_Click", null, EventArgs.Empty);
                    // No pump runs here, unlike in Zostavenie, and First throws if no view opened.
                    Assert.Equal("frmVvPsKnVb", main.MdiChildren.Select(c => c.Name).First());
                    main.Close();
                    // Reset so that later tests under the lock start with the flag off.
                    GeoTab.vecneBrem = false;
                }
            }
        }

        [Fact]
        public void PrintTableFollowsTheSortOrderAndExportsPages()
        {
            lock (Gt.Gate)
            {
                Gt.NewData();
                Order.Make();
                // Moves the existing former parcels to sheet 9 and adds parcel 1100 on sheet 1
                // with one whole part. This makes the parcel order and the sheet order of the rows
                // differ.
                Order.Exec("UPDATE PARCELA_DS SET clv = '9'",
                    "INSERT INTO PARCELA_DS (drn, cpa, clv, vym, drp, DS_Id, cpan) VALUES (1, '1100', '1', 40, 7, 0, '011000000001')",
                    "INSERT INTO PARCELA_NS (drn, cpa, vym, drp, pkk, NS_Id, riesena, cpan, ds_cpan) VALUES (1, '1100', 40, 7, 0, 0, 0, '011000000001', '011000000001')",
                    "INSERT INTO DIEL (cdi, ds_cpa, ds_drn, ns_cpa, ns_drn, vym, ZMENY_Id, ds_cpan, ns_cpan) VALUES (5, '1100', 1, '1100', 1, 40, 0, '011000000001', '011000000001')");
                var fn = new GtHlavFnc();
                var s = GeoTab5.Properties.Settings.Default;
                using (var closer = new ModalCloser())
                {
                    fn.loadZostav();
                    // With SortVv 1, group-1 rows come in parcel order, 1100 before 1234/5. With
                    // SortVv 2 they come in sheet order, 1 before 9.
                    s.SortVv = 1;
                    Assert.Equal("12345678-12/2026", fn.LoadVVrep());
                    var byParcel = Vv("SELECT cpaC FROM printVV WHERE skupina = 1 AND cpaC IS NOT NULL").Rows.Cast<DataRow>().Select(r => (string)r[0]).ToArray();
                    Assert.Equal(new[] { "1100", "1234/5" }, byParcel);
                    s.SortVv = 2;
                    // LoadVVrep fills printVV again, so the table is read again after the sort
                    // change.
                    fn.LoadVVrep();
                    var bySheet = Vv("SELECT clv FROM printVV WHERE skupina = 1 AND cpaC IS NOT NULL").Rows.Cast<DataRow>().Select(r => (string)r[0]).ToArray();
                    Assert.Equal(new[] { "1", "9" }, bySheet);
                    // Settings.Default is shared beyond this test, so the sort is put back to 1.
                    s.SortVv = 1;

                    var t = new frmTlacControl();
                    closer.Keep(t);
                    t.Show();
                    t.setForm();
                    Assert.Contains("1234/6", t.reportViewer1.ShownText);
                    Assert.Contains("zast.pl.", t.dtDruhy.Rows.Cast<DataRow>().Select(r => Convert.ToString(r["dsdrp_rel"])));
                    // A unique temp folder keeps a file left by an earlier run from satisfying the
                    // existence check.
                    string dir = Path.Combine(Path.GetTempPath(), "gt5vv_" + Guid.NewGuid().ToString("N"));
                    Directory.CreateDirectory(dir);
                    // The export's file prompt is answered with the prefix VV_, and the first page
                    // is expected as VV_1.png.
                    closer.Answer = f => Ui.AnswerFile(f, Path.Combine(dir, "VV_"));
                    t.btnExport.PerformClick();
                    Assert.True(File.Exists(Path.Combine(dir, "VV_1.png")));
                    t.Close();
                }
            }
        }
    }
}
