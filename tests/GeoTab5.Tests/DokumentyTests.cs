/*
 * Drives the forms for the survey description, the technical report and the printed documents,
 * then checks what they save and show. Each test holds Gt.Gate and calls Gt.NewData and Order.Make
 * before opening any form. Forms are opened through Open; dialogs they raise are handled by
 * ModalCloser replies or Answer callbacks. Results are read back with Order.Scalar queries, report
 * parameters or control texts.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GeoTab5;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace GeoTab5.Tests
{
    public class DokumentyTests
    {
        /// <summary>
        /// The form goes to closer.Keep before Show, and Ui.Pump runs queued messages so Load
        /// handlers finish before the caller reads any field.
        /// </summary>
        static T Open<T>(ModalCloser closer, T f) where T : Form
        {
            closer.Keep(f);
            f.Show();
            Ui.Pump();
            return f;
        }

        /// <summary>
        /// Searches all nested controls for "tb_" + column. First throws when no control has that
        /// name, so a renamed field fails the test at once.
        /// </summary>
        static Control Pole(Form f, string stlpec) { return f.Controls.Find("tb_" + stlpec, true).First(); }

        [Fact]
        public void DescriptionFieldsWithVerifierAndRepeatedTexts()
        {
            lock (Gt.Gate)
            {
                Gt.NewData();
                Order.Make();
                using (var closer = new ModalCloser())
                {
                    // the list of reusable texts: add, edit, delete, choose
                    closer.Reply("Zapísať nový údaj", DialogResult.Yes);
                    closer.Reply("Prepísať údaj", DialogResult.Yes);
                    var combo = Open(closer, new frmCombo("", "ucel"));
                    Ui.Get<TextBox>(combo, "tbUdaj").Text = "vyznačenie vecného bremena";
                    Ui.Get<Button>(combo, "btnAdd").PerformClick();
                    Ui.Get<TextBox>(combo, "tbUdaj").Text = "oddelenie pozemku";
                    Ui.Get<Button>(combo, "btnAdd").PerformClick();
                    Ui.Get<TextBox>(combo, "tbUdaj").Text = "oddelenie pozemkov";
                    // Edit changes an existing row instead of adding one: two adds and one edit
                    // leave two rows, exactly one holding the new text.
                    Ui.Get<Button>(combo, "btnEdit").PerformClick();
                    combo.Close();
                    // udajProperty still holds the last entered text after Close.
                    Assert.Equal("oddelenie pozemkov", combo.udajProperty);
                    Assert.Equal(2, Order.Scalar("SELECT COUNT(*) FROM ucel"));
                    Assert.Equal(1, Order.Scalar("SELECT COUNT(*) FROM ucel WHERE ucel = 'oddelenie pozemkov'"));

                    // the verifiers: add and save, then chosen into the description
                    var aover = Open(closer, new frmAutOver());
                    Ui.Get<Button>(aover, "btnAdd").PerformClick();
                    Ui.Get<TextBox>(aover, "tbCisOpr").Text = "1234/2019";
                    Ui.Get<TextBox>(aover, "tbMno").Text = "Peter";
                    Ui.Get<TextBox>(aover, "tbPri").Text = "Overovateľ";
                    Ui.Get<Button>(aover, "btnAcceptChanges").PerformClick();
                    // The second verifier has no first name and is accepted anyway; the callback
                    // below deletes it again.
                    Ui.Get<Button>(aover, "btnAdd").PerformClick();
                    Ui.Get<TextBox>(aover, "tbCisOpr").Text = "1111/2018";
                    Ui.Get<TextBox>(aover, "tbPri").Text = "Adamec";
                    Ui.Get<Button>(aover, "btnAcceptChanges").PerformClick();
                    aover.Close();
                    Assert.Equal("Overovateľ", Order.Scalar("SELECT priezvisko FROM AoverCdb WHERE cislo_opravnenia = '1234/2019'"));

                    var popis = Open(closer, new frmPopis());
                    // The area name is filled in by the form from the prepared data before any
                    // input.
                    Assert.Equal("Staré Mesto", Pole(popis, "GP_POPIS_nku").Text);
                    Pole(popis, "GP_POPIS_clm").Text = "Bratislava 5-3/21";
                    ((DateTimePicker)Pole(popis, "AUT_OVER_datum")).Checked = true;
                    closer.Answer = d =>
                    {
                        if (!(d is frmAutOver)) return false;
                        // Adamec, listed above, is deleted unsaved; the chosen verifier is still returned
                        var lb = Ui.Get<ListBox>(d, "lbxVyber");
                        lb.SelectedValue = "1111/2018";
                        Ui.Get<Button>(d, "btnDel").PerformClick();
                        lb.SelectedValue = "1234/2019";
                        return true;
                    };
                    ((Button)popis.Controls.Find("btn_cislo_opravnenia", true).First()).PerformClick();
                    Assert.Equal("1234/2019", Pole(popis, "AUT_OVER_cislo_opravnenia").Text);
                    popis.btnUlozit.PerformClick();
                    popis.Close();
                    // Saving the description copies the chosen verifier's surname into AUT_OVER.
                    Assert.Equal("Overovateľ", Order.Scalar("SELECT priezvisko FROM AUT_OVER"));

                    // A new form loads the saved values, showing that both the description text
                    // and the verifier's first name were persisted.
                    var again = Open(closer, new frmPopis());
                    Assert.Equal("Bratislava 5-3/21", Pole(again, "GP_POPIS_clm").Text);
                    Assert.Equal("Peter", Pole(again, "AUT_OVER_meno").Text);
                    again.Close();
                }
            }
        }

        [Fact]
        public void TechnicalReportFieldsAndText()
        {
            lock (Gt.Gate)
            {
                Gt.NewData();
                Order.Make();
                // vym starts at 0, so the later value of 70 can only come from the area refresh.
                Order.Exec("INSERT INTO TS_VYMPAR (cpan, drn, povod, cpa, vymVgi, vym, vymFrag) VALUES ('012340050001', 1, 'C-kn', '1234/5', 69, 0, 40)");
                using (var closer = new ModalCloser())
                {
                    var ts = Open(closer, new frmTechSprava());
                    Pole(ts, "TS_POPIS_Transf_Jtsk").Text = "JTSK03 -> JTSK, transformačný program";
                    Pole(ts, "TS_POPIS_Gnss_pristroj").Text = "GNSS prijímač X1";
                    ts.btnUlozit.PerformClick();
                    ts.Close();
                    var again = Open(closer, new frmTechSprava());
                    Assert.Equal("GNSS prijímač X1", Pole(again, "TS_POPIS_Gnss_pristroj").Text);
                    again.Close();

                    // the menu asks first when no drawing was processed
                    GeoTab.tsPrilohy = "";
                    var main = Gt.Main(closer);
                    closer.Reply("Nie je spracovaný súbor Vgi", DialogResult.No);
                    int refused = closer.Seen.Count(s => s.Contains("nie je licencovaný"));
                    Ui.Call(main, "mnuTechSpravaVystup_Click", null, EventArgs.Empty);
                    Assert.Contains(closer.Seen, s => s.Contains("Nie je spracovaný súbor Vgi"));
                    Assert.Equal(refused, closer.Seen.Count(s => s.Contains("nie je licencovaný")));
                    main.Close();

                    // behind the licence check: the area table is refreshed and the report built
                    GeoTab.tsPrilohy = "SME0012.vgi";
                    new GtHlavFnc().AktTabTsVym("PARCELA_NS");
                    Assert.Equal(70, Order.Scalar("SELECT vym FROM TS_VYMPAR WHERE cpan = '012340050001'"));
                    // The refresh also fills in a row for the neighbouring parcel number, which
                    // this test never inserted.
                    Assert.Equal("odpočítaním", Order.Scalar("SELECT pozn FROM TS_VYMPAR WHERE cpan = '012340060001'"));
                    var tpl = new rtbTS_template();
                    tpl.MakeTechSpr();
                    var edit = Open(closer, new Funkcie.frmTxtEdit(tpl.rtfText));
                    var rtb = Ui.Get<Funkcie.AdvRichTextBox>(edit, "rtbAdvTextedit");
                    string text = rtb.Text;
                    // A zero-length selection at the heading lets SelectionAlignment report that
                    // paragraph's alignment.
                    rtb.Select(text.IndexOf("1. Všeobecné údaje"), 0);
                    Assert.Equal(Funkcie.TextAlign.Justify, rtb.SelectionAlignment);   // the template's headings stay justified
                    edit.Close();
                    Assert.Contains("JTSK03 -> JTSK", text);
                    Assert.Contains("1. Všeobecné údaje", text);
                    Assert.Contains("SME0012.vgi", text);
                    Assert.Contains("1234/5", text);
                    int zoznam = text.IndexOf("Zoznam meraných súradníc v JTSK");
                    // Searching again from zoznam + 1 must find nothing, so the coordinate-list
                    // heading appears exactly once.
                    Assert.True(zoznam >= 0 && text.IndexOf("Zoznam meraných súradníc v JTSK", zoznam + 1) < 0);
                    // Sections are numbered "1. " through "8. ".
                    for (int i = 1; i <= 8; i++) Assert.Contains(i + ". ", text);
                    Assert.Contains("Prílohy", text);
                }
            }
        }

        [Fact]
        public void DescriptionReportsAndDocuments()
        {
            lock (Gt.Gate)
            {
                Gt.NewData();
                Order.Make();
                // Two points, a supplier, an acquirer and one parcel marked riesena provide the
                // data that the report parameters below are built from.
                Order.Exec("INSERT INTO suradnice (cb, Y, X, kod, kod2) VALUES ('0100120001', 1000, 2000, 98, 3)",
                           "INSERT INTO suradnice (cb, Y, X, kod, kod2) VALUES ('0100125001', 1000, 2000, 98, 3)",
                           "INSERT INTO Dodavatel (ico, nazov, nazov2) VALUES (12345678, 'Geodet s.r.o.', 'Geodet, spol. s r.o.')",
                           "INSERT INTO gpNadob (Id, nadob) VALUES (1, 'Ján Nadobúdateľ')",
                           "UPDATE PARCELA_NS SET riesena = 1 WHERE cpa = '1234/6'");
                // Exported images are written to a fresh temporary folder.
                string dir = Path.Combine(Path.GetTempPath(), "gt5doc_" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                using (var closer = new ModalCloser())
                {
                    foreach (Form f in new Form[] { new ZpmzDescriptionReportForm(30), new frmTlacPPgp(20) })
                    {
                        Open(closer, f);
                        var rv = (ReportViewer)f.Controls["reportViewer1"];
                        // Each parameter is reduced to its first value, keyed by name.
                        var p = rv.LocalReport.GetParameters().ToDictionary(x => x.Name, x => x.Values[0]);
                        Assert.Equal("Bratislavský", p["kraj"]);
                        Assert.Equal("Bratislava - mestská časť Staré Mesto", p["obec"]);
                        Assert.Equal("1", p["novePb"]);
                        Assert.Equal("Geodet, spol. s r.o.", p["nazov2"]);
                        // The new-state text joins the acquirer to the one parcel marked riesena.
                        Assert.Equal("Ján Nadobúdateľ: 1234/6.", p["novyStav"]);
                        Assert.Contains("Staré Mesto", rv.ShownText);
                        // The save dialog raised by btnImage is answered with a file named after
                        // the form.
                        closer.Answer = d => Ui.AnswerFile(d, Path.Combine(dir, f.Name + ".PNG"));
                        ((Button)f.Controls.Find("btnImage", true).First()).PerformClick();
                        f.Close();
                    }
                    // Accepts either the expected file name or any two exported files.
                    Assert.True(File.Exists(Path.Combine(dir, "Rozpiska_ZPMZ.PNG")) || Directory.GetFiles(dir).Length == 2);

                    // With no VYHOTOVITEL rows, the Load handler is invoked directly and must
                    // leave nazov2 empty rather than fail.
                    Order.Exec("DELETE FROM VYHOTOVITEL");
                    var bezFirmy = new ZpmzDescriptionReportForm(30);
                    Ui.Call(bezFirmy, "frmTlacPPzpmz_Load", null, EventArgs.Empty);
                    Assert.Equal("", ((ReportViewer)bezFirmy.Controls["reportViewer1"]).LocalReport.GetParameters().First(x => x.Name == "nazov2").Values[0]);
                    bezFirmy.Close();

                    foreach (Form f in new Form[] { new frmTlacObaly(1), new frmObalkaGp(), new frmTlacOver(2), new frmZaznamOver() })
                    {
                        Open(closer, f);
                        // Every cover and verification form shows a number that begins with the
                        // ico inserted into Dodavatel.
                        Assert.Contains("12345678-12/2026", ((ReportViewer)f.Controls.Find("reportViewer1", true).First()).ShownText);
                        f.Close();
                    }
                }
            }
        }
    }
}
