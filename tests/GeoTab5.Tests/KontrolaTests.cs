/*
 * Exercises the order check form frmKontrola end to end. CleanOrder builds a consistent order in
 * the shared database plus a matching C-KN drawing file. Run opens the form on that file and
 * starts the check, and each test then reads the protocol text and the areErr flag through the Ui
 * helpers. The tests cover a clean pass that stores the drawn areas, seeded faults that clear on a
 * rerun, the ISKN comparison, and mailing the protocol over a local SMTP listener and through the
 * mail client. Every test holds Gt.Gate because GeoTab's static fields, Settings.Default and the
 * database behind Order.Con are shared.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GeoTab5;
using Xunit;

namespace GeoTab5.Tests
{
    /// <summary>
    /// Each test starts from Gt.NewData and CleanOrder, so faults are added on top of an order that
    /// passes, and each fault can be traced to one seeded change.
    /// </summary>
    public class KontrolaTests
    {
        /// <summary>A complete order: description fields, dates, valid codes, and its C-KN drawing.</summary>
        static string CleanOrder()
        {
            // Starts from the plain order of Order.Make; the statements below only fill the
            // description fields that the check needs and set use code 7 on 1234/6, which Make
            // leaves at 0.
            Order.Make();
            // The dates are taken relative to today so they always lie in the past (surveyed 5
            // days ago, drawn up 2 days ago, verified yesterday); a date after today is one of the
            // faults the check reports.
            Order.Exec("UPDATE PARCELA_NS SET pkk = 7 WHERE cpa = '1234/6'",
                "UPDATE GP_POPIS SET cok = 101, clm = 'Bratislava 5-3/21', ucel = 'oddelenie pozemku', ozn_hranic = 'nové hranice sú vyznačené plotom'",
                "INSERT INTO VYHOTOVIL (ROOT_Id, datum, meno) VALUES (0, '" + DateTime.Today.AddDays(-2).ToString("yyyy-MM-dd") + "', 'Ing. Meračský')",
                "INSERT INTO AUT_OVER (ROOT_Id, datum, meno, priezvisko, cislo_opravnenia) VALUES (0, '" + DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") + "', 'Peter', 'Overovateľ', '1234')",
                "UPDATE TS_POPIS SET meral_dna = '" + DateTime.Today.AddDays(-5).ToString("yyyy-MM-dd") + "'");
            // A fresh directory per call, named by a GUID, keeps runs apart, and the drawing's
            // name stays fixed because the check takes the order's prefix SM0012 from it.
            string dir = Path.Combine(Path.GetTempPath(), "gt5vgi_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string vgi = Path.Combine(dir, "SM0012kn_m.vgi");
            // Two rectangles drawn along a shared edge at y 2007: 1234/5 spans 1000 to 1010 by
            // 2000 to 2007, which is 10 × 7 = 70 m2, and 1234/6 spans 1000 to 1010 by 2007 to
            // 2012, which is 10 × 5 = 50 m2. These match the new-state areas in Order.Make, so the
            // area checks pass. The last number of the &R line (1000) equals mierka_KN from Make.
            File.WriteAllLines(vgi, new[] {
                "&V SM0012kn_m YX",
                "&R 1000.00 2000.00 1100.00 2100.00 1000",
                "&O KLADPAR 1",
                "&A PARCIS=1234/5",
                "&L P 1000.00 2000.00 S=2",
                "N 1000.00 2007.00", "N 1010.00 2007.00", "N 1010.00 2000.00", "N 1000.00 2000.00",
                "&O KLADPAR 2",
                "&A PARCIS=1234/6",
                "&L P 1000.00 2007.00 S=13",
                "N 1000.00 2012.00", "N 1010.00 2012.00", "N 1010.00 2007.00", "N 1000.00 2007.00",
                "&K" });
            return vgi;
        }

        /// <summary>
        /// Returns the form with the first check already run. Callers read rtbErrors and areErr
        /// from it, and they may call button1_Click again to recheck after changing data.
        /// </summary>
        static frmKontrola Run(ModalCloser closer, string vgi)
        {
            var f = new frmKontrola();
            // Handing the form to the closer before Show lets it reach the dialogs the form
            // raises.
            closer.Keep(f);
            f.Show();
            // Lets the Load handler and first layout run before the file path is filled in.
            Ui.Pump();
            Ui.Get<TextBox>(f, "tbVgiFileCkn").Text = vgi;
            // Arranged before the click because the prompt is modal and would otherwise block the
            // check.
            closer.Reply("Nie je ešte pripojená databáza ISKN", DialogResult.Yes);
            // The check runs synchronously inside the click handler, so its protocol is ready when
            // the call returns.
            Ui.Call(f, "button1_Click", null, EventArgs.Empty);
            return f;
        }

        [Fact]
        public void CleanOrderPassesAndDrawingAreasAreStored()
        {
            // Held for the whole test because the order data, GeoTab statics and Settings.Default
            // are shared with every other test.
            lock (Gt.Gate)
            {
                Gt.NewData();
                string vgi = CleanOrder();
                using (var closer = new ModalCloser())
                {
                    var f = Run(closer, vgi);
                    string prot = Ui.Get<RichTextBox>(f, "rtbErrors").Text;
                    // The protocol text is passed as the failure message, so a failing run shows
                    // which section raised the error.
                    Assert.False(Ui.Get<bool>(f, "areErr"), prot);
                    // With no BRADARIX connection the check only notes it in the protocol and does
                    // not treat it as an error.
                    Assert.Contains("BRADARIX nepripojené.", prot);
                    // The area measured from the drawing is stored per new-state parcel key: 70
                    // for 1234/5 and 50 for 1234/6, from the rectangles in CleanOrder.
                    Assert.Equal(70, Order.Scalar("SELECT vymVgi FROM TS_VYMPAR WHERE cpan = '012340050001'"));
                    Assert.Equal(50, Order.Scalar("SELECT vymVgi FROM TS_VYMPAR WHERE cpan = '012340060001'"));
                    // The checked drawing is recorded as the order's attachment under its bare
                    // file name.
                    Assert.Equal("SM0012kn_m.vgi", GeoTab.tsPrilohy);

                    // the protocol in the editor, saved as .rtf
                    Ui.Call(f, "btnProtokol_Click", null, EventArgs.Empty);
                    // Last() takes the editor opened by this click, even if other forms of the
                    // same type are open.
                    var ed = Application.OpenForms.OfType<Funkcie.frmTxtEdit>().Last();
                    Assert.Contains("Kontrola súboru VGI pre C-Kn", Ui.Get<Funkcie.AdvRichTextBox>(ed, "rtbAdvTextedit").Text);
                    ed.Close();
                    f.Close();
                }
            }
        }

        [Fact]
        public void FaultyOrderListsFaultsPerSection()
        {
            lock (Gt.Gate)
            {
                Gt.NewData();
                // The faults are added after CleanOrder, so every message below comes from exactly
                // one of these changes.
                string vgi = CleanOrder();
                // Seeds in order: a new parcel with unknown land type 12 and use code 99, part 1
                // shrunk to 60 m2 against its 70 m2 parcel, a drawing date 3 days ahead, a
                // building with code 10 on 1234/6 (use 7), and an old-state parcel 77 that no part
                // leaves.
                Order.Exec("INSERT INTO PARCELA_NS (drn, cpa, vym, drp, pkk, NS_Id, riesena, cpan, ds_cpan) VALUES (1, '1234/7', 30, 12, 99, 0, 0, '012340070001', '012340050001')",
                           "UPDATE DIEL SET vym = 60 WHERE cdi = 1",
                           "UPDATE VYHOTOVIL SET datum = '" + DateTime.Today.AddDays(3).ToString("yyyy-MM-dd") + "'",
                           "INSERT INTO STAVBA (ds_cpa, ds_cpan, pec, drs, zrus, PARCELA_NS_Id) SELECT '0', '0', 0, 10, 0, PARCELA_NS_Id FROM PARCELA_NS WHERE cpa = '1234/6'",
                           "INSERT INTO PARCELA_DS (DS_Id, cpa, vym, drp, clv, cpan) VALUES (0, '77', 10, 7, '5', '000770000001')");   // no origin code
                // Raises the scale in the drawing's &R line from 1000 to 2000.
                File.WriteAllText(vgi, File.ReadAllText(vgi).Replace("2000.00 1100.00 2100.00 1000", "2000.00 1100.00 2100.00 2000").Replace("T=", "T="));
                using (var closer = new ModalCloser())
                {
                    var f = Run(closer, vgi);
                    string prot = Ui.Get<RichTextBox>(f, "rtbErrors").Text;
                    // areErr must be true here, unlike the clean run.
                    Assert.True(Ui.Get<bool>(f, "areErr"));
                    Assert.Contains("Neznámy kód druhu pozemku (12)", prot);
                    // The area fault is traced through the numbers: parcel 1234/5 has 70 m2 but
                    // its only part now has 60 m2.
                    Assert.Contains("Rozdiel výmery zostavovanej parcely (70 m2) a súčtu výmer dielov v počte 1 k parcele (60 m2)", prot);
                    Assert.Contains("nepovolená kombinácia spôsobu využívania (7) a kódu stavby (10)", prot);
                    Assert.Contains("Neznámy kód spôsobu využívania pozemku (99)", prot);
                    Assert.Contains("je neskorší ako dnešný", prot);
                    Assert.Contains("Mierka vo vete rozsahu výkresu (2000)", prot);
                    Assert.Contains("v doterajšom stave právna parcela C-Kn 77, z ktorej neodchádza žiadny diel", prot);

                    // a rerun after the faults are mended shows the sections clean again
                    Order.Exec("DELETE FROM PARCELA_NS WHERE cpa = '1234/7'", "DELETE FROM PARCELA_DS WHERE cpa = '77'", "UPDATE DIEL SET vym = 70 WHERE cdi = 1", "DELETE FROM STAVBA WHERE ds_cpan = '0'",
                               "UPDATE VYHOTOVIL SET datum = '" + DateTime.Today.AddDays(-2).ToString("yyyy-MM-dd") + "'");
                    File.WriteAllText(vgi, File.ReadAllText(vgi).Replace("2100.00 2000", "2100.00 1000"));
                    // The same form is rechecked, so this also shows that a second run rebuilds
                    // the protocol instead of appending to the first one.
                    Ui.Call(f, "button1_Click", null, EventArgs.Empty);
                    prot = Ui.Get<RichTextBox>(f, "rtbErrors").Text;
                    Assert.False(Ui.Get<bool>(f, "areErr"), prot);
                    // This message must be gone, which shows that the text of the earlier run is
                    // not kept.
                    Assert.DoesNotContain("Neznámy kód spôsobu využívania", prot);
                    f.Close();
                }
            }
        }

        [Fact]
        public void IsknSectionReportsTheDifferences()
        {
            lock (Gt.Gate)
            {
                string data = Gt.NewData();
                string vgi = CleanOrder();
                // Called with the data directory from Gt.NewData before the ISKN check is switched
                // on.
                BradarixTests.ImportedArea(data);
                // A static switch, so it is turned off again straight after Run, before any assert
                // can fail and leave it on for other tests.
                GeoTab.iskn = true;
                // 1235 differs in area, land type and sheet (sheet 2 is incomplete), 999 is not in the cadastre
                Order.Exec("INSERT INTO PARCELA_DS (DS_Id, cpa, drn, vym, drp, clv, cpan) VALUES (0, '1235', 1, 90, 7, '3', '012350000001')",
                           "INSERT INTO PARCELA_DS (DS_Id, cpa, drn, vym, drp, clv, cpan) VALUES (0, '999', 1, 10, 7, '1', '009990000001')",
                           "INSERT INTO PARCELA_DS (DS_Id, cpa, drn, vym, drp, clv, cpan) VALUES (0, '300', 2, 500, 2, '2', '003000000002')",
                           "INSERT INTO PARCELA_DS (DS_Id, cpa, drn, vym, drp, clv, cpan) VALUES (0, '1-903/2', 2, 2200, 2, '7', '009030020012')",
                           "INSERT INTO PARCELA_NS (NS_Id, cpa, drn, vym, drp, pkk, cpan, ds_cpan, riesena) VALUES (0, '1-903/2', 2, 2200, 2, 0, '009030020012', '009030020012', 0)");
                // Rows keyed by cpan 1235, 999, 300 and 1-903/2 are added beside the clean order,
                // so each ISKN message below is tied to one of them.
                using (var closer = new ModalCloser())
                {
                    var f = Run(closer, vgi);
                    string prot = Ui.Get<RichTextBox>(f, "rtbErrors").Text;
                    GeoTab.iskn = false;
                    // Every difference for 1235 is listed in one line, in order: area, land type,
                    // sheet number, then the note that the sheet is incomplete.
                    Assert.Contains("Parcela C-Kn 1235 doterajšieho stavu: Výmera vo výkaze výmer (90) sa nerovná výmere v ISKN (80). Druh pozemku vo výkaze výmer (7) sa nerovná druhu pozemku v ISKN (2). Číslo LV vo výkaze výmer (3) sa nerovná číslu LV v ISKN (2). LV č. (2) nie je úplné", prot);
                    Assert.Contains("Parcela C-Kn 999 doterajšieho stavu: V ISKN nenájdená.", prot);
                    // Old-state parcel 1234/5 agrees with ISKN, so it gets no line at all.
                    Assert.DoesNotContain("Parcela C-Kn 1234/5", prot);
                    Assert.Contains("Parcela E-Kn 300 doterajšieho stavu: LV č. (2) nie je úplné", prot);   // found by its key, agrees but for the sheet
                    Assert.Contains("Parcely Nového stavu Výkazu výmer 1234/6  nie", prot);   // the E parcel 1-903/2 is in ISKN
                    Assert.DoesNotContain("Parcela E-Kn 1-903/2", prot);
                    Assert.DoesNotContain("Stavba na parcele", prot);
                    f.Close();
                }
            }
        }

        [Fact]
        public void ProtocolIsMailedOverSmtpAndThroughTheMailClient()
        {
            lock (Gt.Gate)
            {
                Gt.NewData();
                string vgi = CleanOrder();
                var s = GeoTab5.Properties.Settings.Default;
                // Port 0 lets the system choose a free port, which is read back from LocalEndpoint
                // and given to the settings dialog.
                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                // Set only by the server thread after the session ends; the main thread reads it
                // after Join.
                string received = null;
                // A minimal SMTP dialogue on one connection: it greets, answers each command with
                // a fixed reply, collects the message body between DATA and the lone dot, and
                // stops at QUIT.
                var server = new Thread(() =>
                {
                    using (var c = listener.AcceptTcpClient())
                    using (var st = c.GetStream())
                    {
                        // Limits how long each read waits for the client.
                        c.ReceiveTimeout = 20000;
                        var r = new StreamReader(st, Encoding.ASCII);
                        var w = new StreamWriter(st, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                        var sb = new StringBuilder();
                        w.WriteLine("220 localhost SMTP");
                        string line;
                        bool data = false;
                        // ReadLine returns null when the client closes the connection, which also
                        // ends the loop.
                        while ((line = r.ReadLine()) != null)
                        {
                            if (data)
                            {
                                // A line holding only a dot ends the DATA block; SMTP requires
                                // that terminator, and the dot itself is not stored.
                                if (line == ".") { data = false; w.WriteLine("250 OK"); continue; }
                                sb.AppendLine(line);
                                continue;
                            }
                            string cmd = line.ToUpperInvariant();
                            // EHLO offers AUTH, so the client may log in; AUTH LOGIN gets two
                            // challenges and the two answers are read and discarded.
                            if (cmd.StartsWith("EHLO")) { w.WriteLine("250-localhost"); w.WriteLine("250 AUTH LOGIN PLAIN"); }
                            else if (cmd.StartsWith("AUTH LOGIN")) { w.WriteLine("334 VXNlcm5hbWU6"); r.ReadLine(); w.WriteLine("334 UGFzc3dvcmQ6"); r.ReadLine(); w.WriteLine("235 OK"); }
                            else if (cmd.StartsWith("AUTH")) w.WriteLine("235 OK");
                            else if (cmd.StartsWith("DATA")) { data = true; w.WriteLine("354 go"); }
                            else if (cmd.StartsWith("QUIT")) { w.WriteLine("221 bye"); break; }
                            else w.WriteLine("250 OK");
                        }
                        // Holds the whole body, headers included, which lets the asserts find the
                        // subject and the attachment name.
                        received = sb.ToString();
                    }
                });
                server.Start();
                using (var closer = new ModalCloser())
                {
                    var f = Run(closer, vgi);
                    var mailTo = Ui.Get<TextBox>(f, "tbEmailAddress");
                    mailTo.Text = "";
                    // With no address the send button stays disabled.
                    Assert.False(Ui.Get<Button>(f, "btnSendEmail").Enabled);

                    // the settings dialog stores the server and the password in its encrypted form
                    closer.Answer = d =>
                    {
                        // Only the settings dialog is answered; any other dialog returns false and
                        // is left to the closer.
                        if (!(d is Funkcie.frmSetEmail)) return false;
                        ((RadioButton)d.Controls.Cast<Control>().First(c => c.Text == "SMTP server")).Checked = true;
                        var boxes = d.Controls.OfType<TextBox>().ToList();
                        // The text boxes are filled by their order in Controls: sender, server,
                        // then password.
                        boxes[0].Text = "geotab@localhost"; boxes[1].Text = "127.0.0.1"; boxes[2].Text = "tajne";
                        d.Controls.OfType<NumericUpDown>().First().Value = port;
                        d.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                        return true;
                    };
                    Ui.Call(f, "btnSetEmail_Click", null, EventArgs.Empty);
                    // The value 2 is what choosing the SMTP server option stores; the mail-client
                    // path below sets 1.
                    Assert.Equal(2, s.EmailClient);
                    Assert.Equal("127.0.0.1", s.EmailServer);
                    // The stored password differs from the typed one, yet it decrypts back to it,
                    // so the settings hold it only in encrypted form.
                    Assert.NotEqual("tajne", s.Epd);
                    Assert.Equal("tajne", new Funkcie.clsCrDec2().decryptStringFromBytes_AES(s.Epd));

                    // Points the working directory at the drawing's folder before sending.
                    s.PracAdr = Path.GetDirectoryName(vgi);
                    mailTo.Text = "urad@localhost";
                    Assert.True(Ui.Get<Button>(f, "btnSendEmail").Enabled);
                    // No dialog is expected while sending, so every one is declined.
                    closer.Answer = d => false;
                    Ui.Call(f, "btnSendEmail_Click", null, EventArgs.Empty);
                    // Waits at most 30 seconds; received stays null if the session did not end,
                    // which the next assert catches.
                    server.Join(30000);
                    Assert.NotNull(received);
                    // The subject and the attachment name both carry the prefix SM0012 taken from
                    // the drawing's name.
                    Assert.Contains("Subject: SM0012 Kontrola", received);
                    Assert.Contains("SM0012 Kontrola.rtf", received);

                    // the mail client path hands the same protocol to MAPI
                    string log = Path.Combine(Path.GetTempPath(), "mapi_" + Guid.NewGuid().ToString("N") + ".log");
                    // Names a log file that the MAPI call writes to, read back below to find the
                    // recipient.
                    Environment.SetEnvironmentVariable("MAPI32_STUB_LOG", log);
                    // Switches to the mail-client path; the same click now hands the protocol to
                    // MAPI instead of SMTP.
                    s.EmailClient = 1;
                    s.PracAdr = Path.GetTempPath();
                    Ui.Call(f, "btnSendEmail_Click", null, EventArgs.Empty);
                    Assert.Contains("to: SMTP:urad@localhost", File.ReadAllText(log));
                    f.Close();
                }
                listener.Stop();
                // Settings.Default is saved, so every mail setting this test changed is reset and
                // saved again.
                s.EmailClient = 1; s.EmailServer = ""; s.EmailFrom = ""; s.Epd = ""; s.PracAdr = ""; s.Save();
            }
        }
    }
}
