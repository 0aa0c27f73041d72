/*
 * Covers opening, saving and importing orders through the main window and GtHlavFnc. Order is the
 * shared helper: it reads and writes the order database named by the settings connection string,
 * and Make seeds a small consistent C-KN order that other test classes build on. Copy puts a data
 * file in a fresh temp folder, so a test can write files beside it. The tests go through .gt5 and
 * cadastre XML round trips, structure errors, the graphics import, backup and codebook
 * maintenance, the codebook grid and starting a new order, each under Gt.Gate on fresh data.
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
    internal static class Order
    {
        /// <summary>
        /// Read on every call, so it follows whatever database the settings name at that moment.
        /// </summary>
        internal static string Con { get { return GeoTab5.Properties.Settings.Default.GPdataConStr; } }
        internal static string Data(string name) { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name); }
        internal static string Xsd(string name) { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name); }

        internal static object Scalar(string sql)
        {
            // Each call opens and closes its own connection, so no connection outlives the
            // statement.
            using (var c = new SqlCeConnection(Con)) { c.Open(); return new SqlCeCommand(sql, c).ExecuteScalar(); }
        }

        internal static void Exec(params string[] sql)
        {
            // Statements run in the given order, each as its own command, since one command runs
            // one statement; a failing one throws and skips the rest.
            using (var c = new SqlCeConnection(Con)) { c.Open(); foreach (var s in sql) new SqlCeCommand(s, c).ExecuteNonQuery(); }
        }

        /// <summary>A plain C-KN order in area 800001: parcel 1234/5 divided into 1234/5 and 1234/6 by two parts, one building.</summary>
        internal static void Make()
        {
            // setRootKu must return 4 for area 800001 before rows are added; GeoTab.cisKu is then
            // set to the same area.
            var fn = new GtHlavFnc();
            Assert.Equal(4, fn.setRootKu(800001));
            GeoTab.cisKu = 800001;
            // Old parcel 1234/5 (120 m2) is split by part 1 (70 m2, which stays as 1234/5) and
            // part 2 (50 m2, which becomes 1234/6); 70 + 50 = 120, so the areas agree. The
            // building is attached through the PARCELA_NS_Id of new 1234/5.
            Exec("INSERT INTO GP_POPIS (ROOT_Id, cku, nku, nok, zpmz, gpc, ucel) VALUES (0, 800001, 'Staré Mesto', 'Bratislava I', 12, '12345678-12/2026', 'oddelenie pozemku')",
                 "INSERT INTO TS_POPIS (ROOT_Id, mapa_KN, mierka_KN, mierka_UO, gp_vec_brem) VALUES (0, 1, '1000', '2880', 0)",
                 "INSERT INTO VYHOTOVITEL (VYHOTOVITEL_Id, ROOT_Id, nazov, ico) VALUES (0, 0, 'Geodet s.r.o.', 12345678)",
                 "INSERT INTO PARCELA_DS (DS_Id, cpa, drn, vym, drp, clv, cpan) VALUES (0, '1234/5', 1, 120, 13, '1', '012340050001')",
                 "INSERT INTO PARCELA_NS (NS_Id, cpa, drn, vym, drp, pkk, cpan, ds_cpan, riesena) VALUES (0, '1234/5', 1, 70, 13, 18, '012340050001', '012340050001', 0)",
                 "INSERT INTO PARCELA_NS (NS_Id, cpa, drn, vym, drp, pkk, cpan, ds_cpan, riesena) VALUES (0, '1234/6', 1, 50, 7, 0, '012340060001', '012340050001', 0)",
                 "INSERT INTO DIEL (ZMENY_Id, cdi, ds_cpa, ds_drn, ns_cpa, ns_drn, vym, ds_cpan, ns_cpan) VALUES (0, 1, '1234/5', 1, '1234/5', 1, 70, '012340050001', '012340050001')",
                 "INSERT INTO DIEL (ZMENY_Id, cdi, ds_cpa, ds_drn, ns_cpa, ns_drn, vym, ds_cpan, ns_cpan) VALUES (0, 2, '1234/5', 1, '1234/6', 1, 50, '012340050001', '012340060001')",
                 "INSERT INTO STAVBA (ds_cpa, ds_cpan, pec, drs, popis, zrus, PARCELA_NS_Id) SELECT '1234/5', '012340050001', 105, 10, 'rodinný dom', 0, PARCELA_NS_Id FROM PARCELA_NS WHERE cpa = '1234/5'");
        }
    }

    public class SuborTests
    {
        static string Copy(string name)
        {
            // Each copy gets its own folder, so files written beside it by one test never meet
            // those of another.
            string dir = Path.Combine(Path.GetTempPath(), "gt5files_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.Copy(Order.Data(name), Path.Combine(dir, name));
            return Path.Combine(dir, name);
        }

        [Fact]
        public void StartWithGt5OpensTheOrder()
        {
            lock (Gt.Gate)
            {
                Gt.NewData();
                string gt5 = Copy("SME0012.gt5");
                using (var closer = new ModalCloser())
                {
                    // The main window is opened with the .gt5 path as its start argument, which
                    // loads the order.
                    var main = Gt.Main(closer, gt5);
                    Assert.Contains(closer.Seen, s => s.Contains("Súbor načítaný."));
                    Assert.EndsWith("SME0012.gt5", main.Text);
                    Assert.Equal(800001, GeoTab.cisKu);
                    Assert.True(Ui.Get<ToolStripMenuItem>(main, "mnVv").Enabled);
                    Assert.Equal(2, Order.Scalar("SELECT COUNT(*) FROM PARCELA_NS"));
                    Assert.Equal("012340050001", Order.Scalar("SELECT ds_cpan FROM PARCELA_NS WHERE cpa = '1234/6'"));
                    Assert.True((int)Order.Scalar("SELECT COUNT(*) FROM VVtab1") > 0);
                    // Loading also leaves a backup GPdata.bak in the data directory.
                    Assert.True(File.Exists(Path.Combine((string)AppDomain.CurrentDomain.GetData("DataDirectory"), "GPdata.bak")));

                    // the quick save and Uložiť stay behind the licence check
                    Ui.Call(main, "btnSaveGt5_Click", null, EventArgs.Empty);
                    // Without a licence the quick save stops at the licence message.
                    Assert.Contains(closer.Seen, s => s.Contains("nie je licencovaný"));

                    // Import z grafiky onto the opened order: parcels and parts as in the file, the building stays on its parcel
                    string gpz = Path.Combine(Path.GetDirectoryName(gt5), "vlastny.gpz");
                    // Five lines with part numbers 1 to 5 and five distinct new parcels (1234/5,
                    // 1234/6, 100/1, 100/2, 200), so the import leaves 5 parcels and 5 parts in
                    // place of the 2 loaded from the file.
                    File.WriteAllLines(gpz, new[] { "1;1234/5;120;13;18;1;70;1;1234/5;70;13;18", "1;1234/5;120;13;18;2;50;1;1234/6;50;7;0",
                        "1;100/1;300;7;0;3;200;1;100/1;200;7;0", "1;100/1;300;7;0;4;100;1;100/2;100;7;0", "1;200;80;2;0;5;80;1;200;80;2;0" });
                    closer.Answer = f => Ui.AnswerFile(f, gpz);
                    Ui.Call(main, "tsMnImportGeoplot_Click", null, EventArgs.Empty);
                    Assert.Equal(5, Order.Scalar("SELECT COUNT(*) FROM PARCELA_NS"));
                    Assert.Equal(5, Order.Scalar("SELECT COUNT(*) FROM DIEL"));
                    // The building keeps its link to new parcel 1234/5 after the parcels are
                    // rewritten.
                    Assert.Equal("1234/5", Order.Scalar("SELECT ns.cpa FROM STAVBA st INNER JOIN PARCELA_NS ns ON ns.PARCELA_NS_Id = st.PARCELA_NS_Id"));
                    main.Close();
                }
            }
        }

        [Fact]
        public void SaveAndOpenGt5AndCadastreXml()
        {
            lock (Gt.Gate)
            {
                Gt.NewData();
                Order.Make();
                var fn = new GtHlavFnc();
                string dir = Path.GetDirectoryName(Copy("SME0012.gt5"));
                string gt5 = Path.Combine(dir, "nova.gt5"), xml = Path.Combine(dir, "nova.xml");
                // The last argument chooses the format: 1 writes the own .gt5 format, 2 writes the
                // cadastre XML; each is then validated against its own schema, where an empty
                // string means no errors.
                fn.SaveXml(gt5, Order.Xsd("GT5.xsd"), 1);
                fn.SaveXml(xml, Order.Xsd("GP.xsd"), 2);
                Assert.Equal("", fn.ValidateXmlXsd(gt5, Order.Xsd("GT5.xsd")));
                Assert.Equal("", fn.ValidateXmlXsd(xml, Order.Xsd("GP.xsd")));
                Assert.Contains("<dot_cpa>1234/5</dot_cpa>", File.ReadAllText(gt5));

                // The tables are cleared before each read, so the counts afterwards come from the
                // file alone.
                Assert.Equal("", fn.DelOldDataCe(Order.Con, clsCnst2.gpDataTables));
                Assert.Equal("", fn.ReadDataXml(xml, Order.Xsd("GP.xsd"), 2));
                Assert.Equal(2, Order.Scalar("SELECT COUNT(*) FROM DIEL"));
                Assert.Equal("", fn.DelOldDataCe(Order.Con, clsCnst2.gpDataTables));
                Assert.Equal("", fn.ReadDataXml(gt5, Order.Xsd("GT5.xsd"), 1));
                Assert.Equal("012340050001", Order.Scalar("SELECT ds_cpan FROM PARCELA_NS WHERE cpa = '1234/6'"));
                Assert.Equal(800001, fn.getCku());
                // a file cut short is reported and leaves the data read before
                string cut = Path.Combine(dir, "kratka.gt5");
                // The first 400 characters make a file that stops in the middle of its XML.
                File.WriteAllText(cut, File.ReadAllText(gt5).Substring(0, 400));
                Assert.NotEqual("", fn.ReadDataXml(cut, Order.Xsd("GT5.xsd"), 1));
                // The failed read leaves the rows loaded from the full .gt5 in place.
                Assert.Equal("012340050001", Order.Scalar("SELECT ds_cpan FROM PARCELA_NS WHERE cpa = '1234/6'"));

                string chyba = fn.ValidateXmlXsd(Order.Data("SME0012_chyba.xml"), Order.Xsd("GP.xsd"));
                Assert.Contains("[vlastnik]", chyba);
                // Each schema error comes back as a line starting with "* " and naming the element
                // in brackets.
                Assert.StartsWith("* ", chyba);
            }
        }

        [Fact]
        public void OpenWithStructureErrorAsksBeforeLoading()
        {
            lock (Gt.Gate)
            {
                Gt.NewData();
                string xml = Copy("SME0012_chyba.xml");
                using (var closer = new ModalCloser())
                {
                    var main = Gt.Main(closer);
                    closer.Answer = f =>
                    {
                        var fd = Ui.FileDialogOf(f);
                        if (fd == null) return false;
                        // Switches the open dialog to its second file type before answering, so
                        // the XML file is offered.
                        Ui.Get<ComboBox>(fd, "fileTypeComboBox").SelectedIndex = 1;
                        return Ui.AnswerFile(f, xml);
                    };
                    // Declines to load despite the errors, so nothing may reach the database.
                    closer.Reply("Načítať napriek chybám", DialogResult.No);
                    Ui.Call(main, "mnSubOpen_Click", null, EventArgs.Empty);
                    Assert.Contains(closer.Seen, s => s.StartsWith("Kontrola XML štruktúry") && s.Contains("vlastnik"));
                    Assert.Equal(0, Order.Scalar("SELECT COUNT(*) FROM PARCELA_DS"));
                    main.Close();
                }
            }
        }

        [Fact]
        public void GraphicsImportNeedsAnOrderAndReportsBadLines()
        {
            lock (Gt.Gate)
            {
                Gt.NewData();
                using (var closer = new ModalCloser())
                {
                    var main = Gt.Main(closer);
                    // Importing before any order exists only shows a message.
                    Ui.Call(main, "tsMnImportGeoplot_Click", null, EventArgs.Empty);
                    Assert.Contains(closer.Seen, s => s.Contains("Najprv založte zákazku"));

                    // The order is reduced to one new-state parcel, 1300, with no source parcel
                    // and no parts.
                    Order.Make();
                    // a new-state parcel without a source, not in the file
                    Order.Exec("DELETE FROM DIEL", "DELETE FROM PARCELA_NS", "DELETE FROM PARCELA_DS",
                        "INSERT INTO PARCELA_NS (NS_Id, cpa, drn, vym, drp, pkk, cpan, riesena) VALUES (0, '1300', 1, 40, 7, 0, '013000000001', 0)");
                    // Cleared first, so the assert below shows that the import set it.
                    GeoTab.wasEdit = false;
                    string gpz = Copy("prieniky.gpz");
                    closer.Answer = f => Ui.AnswerFile(f, gpz);
                    Ui.Call(main, "tsMnImportGeoplot_Click", null, EventArgs.Empty);
                    string prot = closer.Seen.Last(s => s.StartsWith("NAČÍTANIE ÚDAJOV Z GRAFIKY"));
                    Assert.Contains("Riadok 4 vynechaný", prot);
                    Assert.Contains("Chybný kód pôvodu (7)", prot);
                    // Parcel 1300 is not in the file and keeps its 40 m2.
                    Assert.Equal(40, Order.Scalar("SELECT vym FROM PARCELA_NS WHERE cpa = '1300'"));
                    Assert.Equal(2, Order.Scalar("SELECT COUNT(*) FROM DIEL WHERE ds_cpan = '012340050001'"));
                    Assert.Equal(70, Order.Scalar("SELECT vym FROM PARCELA_NS WHERE cpa = '1234/5'"));
                    Assert.True(GeoTab.wasEdit);
                    // Reset because the flag is static and would carry into later tests.
                    GeoTab.wasEdit = false;
                    main.Close();
                }
            }
        }

        [Fact]
        public void MaintenanceBackupAndCodebooks()
        {
            lock (Gt.Gate)
            {
                string data = Gt.NewData();
                Order.Make();
                var s = GeoTab5.Properties.Settings.Default;
                string central = Path.Combine(data, "centralne");
                Directory.CreateDirectory(central);
                // The central codebook folder is created inside the test data folder, and the
                // local codebook file comes from the output folder.
                s.CisGpDbNet = central;
                s.CisGpDb = Order.Xsd("CisGP.db3");
                using (var closer = new ModalCloser())
                {
                    var main = Gt.Main(closer);
                    foreach (var m in new[] { "tsMnuShrink_Click", "tsMnuCompact_Click", "tsMnuRepair_Click" })
                        Ui.Call(main, m, null, EventArgs.Empty);
                    // Shrink, compact and repair each end with one "Hotovo." message.
                    Assert.Equal(3, closer.Seen.Count(x => x.Contains("Hotovo.")));

                    // The backup is taken after Make, with one PARCELA_DS row, so a restore after
                    // the delete brings that one row back.
                    Assert.Equal("", new GtHlavFnc().bakGpData(1));
                    Order.Exec("DELETE FROM PARCELA_DS");
                    Ui.Call(main, "tsMnuFromBak_Click", null, EventArgs.Empty);
                    Assert.Equal(1, Order.Scalar("SELECT COUNT(*) FROM PARCELA_DS"));

                    closer.Reply("Naozaj chcete aktualizovať centrálne číselníky", DialogResult.Yes);
                    // The row is added before the export, so the file copied to the central folder
                    // carries it back in on the import.
                    Order.Exec("INSERT INTO AoverCdb (cislo_opravnenia, meno, priezvisko) VALUES ('123/2020', 'Ján', 'Overovateľ')");
                    Ui.Call(main, "gPDoCentrálnychToolStripMenuItem_Click", null, EventArgs.Empty);
                    Assert.True(File.Exists(Path.Combine(central, "CisGP.db3")));
                    Assert.DoesNotContain(closer.Seen, x => x.Contains("Problém so zálohovaním obrázkov"));
                    Order.Exec("DELETE FROM AoverCdb", "DELETE FROM drp");
                    // The import restores both the added entry and all 10 rows of the drp table
                    // deleted just before.
                    Ui.Call(main, "gPZCentrálnychToolStripMenuItem_Click", null, EventArgs.Empty);
                    Assert.Equal(1, Order.Scalar("SELECT COUNT(*) FROM AoverCdb"));
                    Assert.Equal(10, Order.Scalar("SELECT COUNT(*) FROM drp"));

                    s.CisGpDbNet = Path.Combine(data, "nie_je");
                    // With the central folder missing, loading codebooks reports it rather than
                    // failing.
                    new GtHlavFnc().LoadCodebooks(1);
                    Assert.Contains(closer.Seen, x => x.Contains("Nenájdená centrálna databáza číselníkov"));
                    main.Close();
                }
                // Both paths are reset because Settings.Default is shared; they are not saved.
                s.CisGpDbNet = ""; s.CisGpDb = "CisGP.db3";
            }
        }

        [Fact]
        public void CodebookGridSavesToTheCodebookDatabase()
        {
            lock (Gt.Gate)
            {
                Gt.NewData();
                using (var closer = new ModalCloser())
                using (var con = new SqlCeConnection(GeoTab5.Properties.Settings.Default.CodebookConnectionString))
                {
                    var grid = new frmCisGrid(con, "reku", "Katastrálne územia");
                    closer.Keep(grid);
                    grid.Show();
                    Ui.Pump();
                    // a new entry typed into the empty last row, as a user adds it
                    var cells = grid.dgvCis.Rows[grid.dgvCis.Rows.Count - 1].Cells;
                    // One value per column of the reku grid, typed into the empty row at the end
                    // as a user would.
                    object[] entry = { 999999, "Skúšobné", "SKU", 9, 582000, 101 };
                    for (int i = 0; i < entry.Length; i++) cells[i].Value = entry[i];
                    grid.dt.Rows.Cast<DataRow>().First(r => (int)r["cisku"] == 800001)["nazov"] = "Staré Mesto - zmena";
                    grid.dt.Rows.Cast<DataRow>().First(r => (int)r["cisku"] == 804959).Delete();
                    // The insert, the edit and the delete are all saved by one click.
                    grid.btnUlozit.PerformClick();
                    grid.Close();
                    // Any message shown while saving fails the test, and the messages are listed
                    // in the failure text.
                    Assert.True(closer.Seen.Count == 0, string.Join("; ", closer.Seen));
                    con.Open();
                    Assert.Equal("Skúšobné", new SqlCeCommand("SELECT nazov FROM reku WHERE cisku = 999999", con).ExecuteScalar());
                    Assert.Equal("Staré Mesto - zmena", new SqlCeCommand("SELECT nazov FROM reku WHERE cisku = 800001", con).ExecuteScalar());
                    Assert.Null(new SqlCeCommand("SELECT nazov FROM reku WHERE cisku = 804959", con).ExecuteScalar());
                }
            }
        }

        [Fact]
        public void NewOrderClearsTheOldOneAndAsksForTheArea()
        {
            lock (Gt.Gate)
            {
                Gt.NewData();
                Order.Make();
                using (var closer = new ModalCloser())
                {
                    var main = Gt.Main(closer);
                    // Cleared so the new order has to ask for its area.
                    GeoTab.cisKu = 0;
                    closer.Answer = d =>
                    {
                        var k = d as frmVyberKu;
                        if (k != null)
                        {
                            k.dgvKu.CurrentCell = k.dgvKu.Rows.Cast<DataGridViewRow>().First(r => (int)r.Cells["cisku"].Value == 846791).Cells[0];
                            k.btnOk.PerformClick();
                            return true;
                        }
                        // The settings form opened by a new order is answered by opening its area
                        // picker, which the branch above then answers with 846791.
                        if (d is frmNastav) { Ui.Call(d, "btnKu_Click", null, EventArgs.Empty); return true; }
                        return false;
                    };
                    Ui.Call(main, "mnSubNovy_Click", null, EventArgs.Empty);
                    // The new order has no old-state parcels left, and it carries area 846791 both
                    // in GeoTab.cisKu and in GP_POPIS.
                    Assert.Equal(0, Order.Scalar("SELECT COUNT(*) FROM PARCELA_DS"));
                    Assert.Equal(846791, GeoTab.cisKu);
                    Assert.Equal(846791, Order.Scalar("SELECT cku FROM GP_POPIS"));
                    Assert.True(Ui.Get<ToolStripMenuItem>(main, "mnVv").Enabled);
                    main.Close();
                }
            }
        }
    }
}
