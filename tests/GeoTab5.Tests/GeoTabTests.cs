/*
 * Starts parts of GeoTab5 the way the program does. Gt makes a fresh user data folder by calling
 * the private Program.prepareData and keepSettings through reflection, clears static GeoTab state,
 * and shows the main window under a ModalCloser. Environment variables, the working folder,
 * DataDirectory, static fields and saved settings are shared by the whole process. Every test that
 * changes them holds Gate, so they run one at a time. The tests cover an unlicensed start, with
 * its menus and manual opener, and a settings export and import round trip.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GeoTab5;
using Xunit;

namespace GeoTab5.Tests
{
    internal static class Gt
    {
        /// <summary>
        /// Every test that calls NewData or changes settings locks this one object.
        /// </summary>
        internal static readonly object Gate = new object();

        /// <summary>
        /// A fresh user data folder (XDG_CONFIG_HOME) with the databases the program ships, made
        /// and set as DataDirectory through the program's own start path.
        /// </summary>
        internal static string NewData()
        {
            string home = Path.Combine(Path.GetTempPath(), "gt5home_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            // The program's start path picks up its user folder from XDG_CONFIG_HOME, so setting
            // it to a new folder gives each test empty user data.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            var prepare = typeof(GeoTab).Assembly.GetType("GeoTab5.Program").GetMethod("prepareData", BindingFlags.Static | BindingFlags.NonPublic);
            // These static fields outlive a window, so they are cleared to keep one test's open
            // order or edit flag out of the next.
            GeoTab.cisKu = 0; GeoTab.wasEdit = false; GeoTab.vecneBrem = false; GeoTab.iskn = false; GeoTab.saveFileName = "";
            // prepareData returns the data folder, which the start test then finds set as
            // DataDirectory.
            string dir = (string)prepare.Invoke(null, null);
            KeepSettings();
            return dir;
        }

        /// <summary>The settings pass of the program's start.</summary>
        internal static void KeepSettings()
        {
            typeof(GeoTab).Assembly.GetType("GeoTab5.Program").GetMethod("keepSettings", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
        }

        /// <summary>The main window as the program starts it, past the licence message.</summary>
        internal static GeoTab Main(ModalCloser closer, params string[] args)
        {
            // Passing arguments uses the constructor that takes them; an empty list uses the plain
            // one.
            var main = args.Length > 0 ? new GeoTab(args) : new GeoTab();
            closer.Keep(main);
            main.Show();
            Ui.Pump();
            return main;
        }
    }

    public class GeoTabStartTests
    {
        [Fact]
        public void StartOpensMainWindowAndLicenceRefuses()
        {
            lock (Gt.Gate)
            {
                string dir = Gt.NewData();
                Assert.Equal(dir, AppDomain.CurrentDomain.GetData("DataDirectory"));
                Assert.True(File.Exists(Path.Combine(dir, "GPdata.sdf")));

                var main = new GeoTab();
                using (var closer = new ModalCloser(main))
                {
                    main.Show();
                    Ui.Pump();
                    // On an unlicensed start the licence message appears once. whichLc and lha
                    // stay 0, the settings menu is disabled, and chInProg returns -1.
                    Assert.Contains(closer.Seen, s => s.Contains("Program alebo modul programu nie je licencovaný."));
                    Assert.Equal(0, GeoTab.whichLc);
                    Assert.Equal(0u, GeoTab.lha);
                    Assert.False(Ui.Get<ToolStripMenuItem>(main, "mnNast").Enabled);
                    Assert.Equal(-1, new clsDefendGt().chInProg());

                    // a guarded menu item then says the program is not licensed
                    Ui.Call(main, "mnKontrola_Click", null, EventArgs.Empty);
                    Ui.Pump();
                    // The guarded menu item adds a second licence message to the one from the
                    // start.
                    Assert.Equal(2, closer.Seen.Count(s => s.Contains("nie je licencovaný")));

                    // O programe tells the version and the licence state
                    Ui.Call(main, "oProgrameToolStripMenuItem1_Click", null, EventArgs.Empty);
                    Ui.Pump();
                    var splash = main.MdiChildren.OfType<frmSplash>().Single();
                    string info = Ui.Get<Label>(splash, "lblInfo").Text;
                    Assert.Contains("verzia 5.0.0.0", info);
                    Assert.Contains("nie je licencovaný", info);
                    Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Manual", "Prirucka.pdf")));

                    // Pomoc → Príručka hands the manual to the desktop's opener
                    string bin = Path.Combine(dir, "bin"), log = Path.Combine(dir, "opened.txt");
                    Directory.CreateDirectory(bin);
                    // A fake xdg-open, put first on PATH, writes its first argument to a log file.
                    // The manual is opened in a separate process, so the test waits up to 50 × 100
                    // ms for the log before restoring PATH.
                    File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + log + "\n");
                    System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
                    string path = Environment.GetEnvironmentVariable("PATH");
                    Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
                    Ui.Call(main, "tsManual_Click", null, EventArgs.Empty);
                    for (int i = 0; i < 50 && !File.Exists(log); i++) System.Threading.Thread.Sleep(100);
                    Environment.SetEnvironmentVariable("PATH", path);
                    Assert.Equal(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Manual", "Prirucka.pdf"), File.ReadAllText(log).Trim());
                    Assert.DoesNotContain(closer.Seen, s => s.Contains("Neviem otvoriť"));
                    main.Close();
                }
            }
        }

        [Fact]
        public void SettingsExportImportRoundTrip()
        {
            lock (Gt.Gate)
            {
                Gt.NewData();
                string file = Path.Combine(Path.GetTempPath(), "gt5set_" + Guid.NewGuid().ToString("N") + ".cnf");
                var s = GeoTab5.Properties.Settings.Default;
                string oldDir = s.PracAdr;
                var b = BRADARIX.Properties.Settings.Default;
                // Values from both settings classes are changed, exported, overwritten, and then
                // imported back from the file.
                s.PracAdr = "/tmp/zakazky"; s.SortVv = 2; s.EmailPort = 587; b.DefaultDataDir = "/tmp/iskn";
                UpdateMe.SettingsIO.Export(file);
                s.PracAdr = "iné"; s.SortVv = 1; s.EmailPort = 25; b.DefaultDataDir = "";
                UpdateMe.SettingsIO.Import(file);
                Assert.Equal("/tmp/zakazky", s.PracAdr);
                Assert.Equal((byte)2, s.SortVv);
                Assert.Equal(587, s.EmailPort);
                // the import saved both settings classes: a reload finds the set values and the untouched ones intact
                s.Reload(); b.Reload();
                Assert.Equal((byte)2, s.SortVv);
                Assert.Equal("GT5.xsd", s.XsdTemplGT5);
                Assert.Equal("Výkaz výmer", s.VVnadpisKN);
                Assert.Equal("/tmp/iskn", b.DefaultDataDir);
                // After the checks, keepSettings runs again and the changed values are put back
                // and saved, so later tests start from the defaults.
                Gt.KeepSettings();
                s.PracAdr = oldDir; s.SortVv = 1; s.EmailPort = 25; s.Save();
                b.DefaultDataDir = ""; b.Save();
                File.Delete(file);
            }
        }
    }
}
