/*
 * Drives the order settings form frmNastav as a user would. Open shows the form under a
 * ModalCloser, and the pickers it raises (area, scale, firm) are answered by delegates that fill
 * the dialog and press OK, or that return false to cancel. Each test then checks the form's boxes,
 * the GeoTab statics and the rows written to the order database, and reopens the form to see that
 * the stored values are shown again. Every test runs under Gt.Gate on fresh data from Gt.NewData.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GeoTab5;
using Xunit;

namespace GeoTab5.Tests
{
    public class NastavTests
    {
        static frmNastav Open(ModalCloser closer)
        {
            // The form is given its own progress bar and status label, so no main window is
            // needed.
            var f = new frmNastav(new ToolStripProgressBar(), new ToolStripStatusLabel());
            closer.Keep(f);
            f.Show();
            // Lets the Load handler fill the boxes before the test reads or edits them.
            Ui.Pump();
            return f;
        }

        /// <summary>
        /// Answers the area picker by selecting the row with the given area number and pressing OK.
        /// It returns false for any other form, so callers can chain it with answers for other
        /// dialogs.
        /// </summary>
        static bool PickArea(Form f, int cisku)
        {
            var k = f as frmVyberKu;
            if (k == null) return false;
            var dgv = Ui.Get<DataGridView>(k, "dgvKu");
            // First throws if the area number is not in the grid, which fails the test.
            dgv.CurrentCell = dgv.Rows.Cast<DataGridViewRow>().First(r => (int)r.Cells["cisku"].Value == cisku).Cells[0];
            Ui.Get<Button>(k, "btnOk").PerformClick();
            return true;
        }

        [Fact]
        public void AreaAndScalesAreStoredAndShownAgain()
        {
            lock (Gt.Gate)
            {
                Gt.NewData();
                using (var closer = new ModalCloser())
                {
                    var f = Open(closer);
                    // One delegate answers both pickers: the area picker through PickArea, the
                    // scale picker by choosing 500.
                    closer.Answer = d =>
                    {
                        if (PickArea(d, 800001)) return true;
                        var m = d as frmMierka;
                        if (m == null) return false;
                        Ui.Get<ListBox>(m, "lbMierky").SelectedItem = "500";
                        Ui.Get<Button>(m, "btnOk").PerformClick();
                        return true;
                    };
                    Ui.Call(f, "btnKu_Click", null, EventArgs.Empty);
                    Ui.Call(f, "btnMierkaKN_Click", null, EventArgs.Empty);
                    // The chosen area reaches the static GeoTab.cisKu, the district box, and the
                    // KU row in the database.
                    Assert.Equal(800001, GeoTab.cisKu);
                    Assert.Equal("Bratislava I", Ui.Get<TextBox>(f, "tbOkres").Text);
                    Assert.Equal("500", Ui.Get<TextBox>(f, "tbMierkaKn").Text);
                    // The scale is stored as text in TS_POPIS, so it is compared with "500", not
                    // 500.
                    Assert.Equal("500", Order.Scalar("SELECT mierka_KN FROM TS_POPIS"));
                    Assert.Equal(800001, Order.Scalar("SELECT cku FROM KU"));

                    // cancelling the pickers keeps what was chosen
                    closer.Answer = d => false;
                    // With every dialog declined, the pickers close unchanged: the area stays
                    // 800001 and the UO scale keeps its value of 2880.
                    Ui.Call(f, "btnKu_Click", null, EventArgs.Empty);
                    Ui.Call(f, "btnMierkaUO_Click", null, EventArgs.Empty);
                    Assert.Equal(800001, GeoTab.cisKu);
                    Assert.Equal("2880", Ui.Get<TextBox>(f, "tbMierkaUO").Text);
                    f.Close();

                    // A new form instance has to read the area and the scale back from stored
                    // data, since it sets none of them itself.
                    var again = Open(closer);
                    Assert.Equal("Staré Mesto", Ui.Get<TextBox>(again, "tbKu").Text);
                    Assert.Equal("800001", Ui.Get<TextBox>(again, "tbCku").Text);
                    Assert.Equal("500", Ui.Get<TextBox>(again, "tbMierkaKn").Text);
                    again.Close();
                }
            }
        }

        [Fact]
        public void OrderNumberAndZpmzGiveTheSaveFileName()
        {
            lock (Gt.Gate)
            {
                Gt.NewData();
                using (var closer = new ModalCloser())
                {
                    var f = Open(closer);
                    // Only the area picker is answered here.
                    closer.Answer = d => PickArea(d, 805556);
                    Ui.Call(f, "btnKu_Click", null, EventArgs.Empty);
                    Ui.Get<TextBox>(f, "tbPrefixz").Text = "123";
                    // The order number parts are stored when each box is left, so each Leave
                    // handler is called after its box is filled.
                    Ui.Call(f, "tbPrefixz_Leave", null, EventArgs.Empty);
                    Ui.Get<TextBox>(f, "tbCisz").Text = "45";
                    Ui.Call(f, "tbCisz_Leave", null, EventArgs.Empty);
                    Ui.Get<TextBox>(f, "tbRokz").Text = DateTime.Now.Year.ToString();
                    Ui.Call(f, "tbRokz_Leave", null, EventArgs.Empty);
                    // Prefix 123, number 45 and the current year are joined into "123-45/" plus
                    // the year.
                    Assert.Equal("123-45/" + DateTime.Now.Year, Order.Scalar("SELECT gpc FROM GP_POPIS"));
                    Ui.Get<TextBox>(f, "tbZpmz").Text = "12";
                    // The ZPMZ is taken on Validating, not on Leave, and it also sets the save
                    // name: 12 gives "PE0012".
                    Ui.Call(f, "tbZpmz_Validating", null, new CancelEventArgs());
                    Assert.Equal(12, Order.Scalar("SELECT zpmz FROM GP_POPIS"));
                    Assert.Equal("PE0012", GeoTab.saveFileName);

                    // parts out of range and a ZPMZ that is no number
                    Ui.Get<TextBox>(f, "tbCisz").Text = "1000";
                    // Values out of range are refused with a message and leave the stored number
                    // unchanged: number 1000 lies outside 1 to 999, and year 1979 lies before
                    // 1980.
                    Ui.Call(f, "tbCisz_Leave", null, EventArgs.Empty);
                    Ui.Get<TextBox>(f, "tbRokz").Text = "1979";
                    Ui.Call(f, "tbRokz_Leave", null, EventArgs.Empty);
                    Assert.Equal("123-45/" + DateTime.Now.Year, Order.Scalar("SELECT gpc FROM GP_POPIS"));
                    Assert.Contains(closer.Seen, s => s.Contains("Použite číslo 1 - 999."));
                    Assert.Contains(closer.Seen, s => s.Contains("Použite rozpätie 1980 - "));
                    Ui.Get<TextBox>(f, "tbZpmz").Text = "12a";
                    // A ZPMZ that does not parse is reported, and 0 is stored in place of the
                    // earlier 12.
                    Ui.Call(f, "tbZpmz_Validating", null, new CancelEventArgs());
                    Assert.Contains(closer.Seen, s => s.Contains("Chybný formát čísla ZPMZ"));
                    Assert.Equal(0, Order.Scalar("SELECT zpmz FROM GP_POPIS"));

                    // without a number the year stays when the form opens again
                    Ui.Get<TextBox>(f, "tbCisz").Text = "";
                    // With the number box empty, the stored order number drops the "-45/" part and
                    // becomes "123-" plus the year.
                    Ui.Get<TextBox>(f, "tbRokz").Text = DateTime.Now.Year.ToString();
                    Ui.Call(f, "tbRokz_Leave", null, EventArgs.Empty);
                    Assert.Equal("123-" + DateTime.Now.Year, Order.Scalar("SELECT gpc FROM GP_POPIS"));
                    f.Close();
                    var again = Open(closer);
                    // The year typed without a number still comes back when the form opens again.
                    Assert.Equal(DateTime.Now.Year.ToString(), Ui.Get<TextBox>(again, "tbRokz").Text);
                    again.Close();
                }
            }
        }

        [Fact]
        public void FirmIsAddedAndChosen()
        {
            lock (Gt.Gate)
            {
                Gt.NewData();
                using (var closer = new ModalCloser())
                {
                    var f = Open(closer);
                    object kept = null;
                    // Adds two firms, then deletes the selected one and saves, then adds a third
                    // and saves it, then deletes the one above it without saving, and returns with
                    // the third firm selected.
                    closer.Answer = d =>
                    {
                        if (!(d is frmDodavatel)) return false;
                        // The dialog's table is edited directly; a row just added is found by key
                        // 0.
                        var dt = Ui.Get<DataTable>(d, "dtZoz");
                        // a firm added and written stays selected, so that it can be deleted
                        foreach (int ico in new[] { 11111110, 11111111 })
                        {
                            Ui.Get<Button>(d, "btnAdd").PerformClick();
                            dt.Rows.Find(0)["ico"] = ico;
                            Ui.Get<Button>(d, "btnAcceptChanges").PerformClick();
                        }
                        // Recorded to show which of the two new firms stays selected after saving.
                        kept = Ui.Get<ListBox>(d, "lbxVyber").SelectedValue;
                        Ui.Get<Button>(d, "btnDel").PerformClick();
                        Ui.Get<Button>(d, "btnAcceptChanges").PerformClick();
                        Ui.Get<Button>(d, "btnAdd").PerformClick();
                        var row = dt.Rows.Find(0);
                        row["ico"] = 87654321; row["nazov"] = "Meračská kancelária"; row["ulica"] = "Hlavná"; row["cislo"] = "1"; row["mesto"] = "Trnava"; row["psc"] = "91701";
                        Ui.Get<Button>(d, "btnAcceptChanges").PerformClick();
                        // the firm listed above it is deleted unsaved; the chosen one is still returned
                        Ui.Get<ListBox>(d, "lbxVyber").SelectedValue = 11111110;
                        Ui.Get<Button>(d, "btnDel").PerformClick();
                        Ui.Get<ListBox>(d, "lbxVyber").SelectedValue = 87654321;
                        return true;
                    };
                    // Set before the dialog opens, to show that choosing a firm leaves the prefix
                    // alone while the IČO box is unchecked.
                    Ui.Get<TextBox>(f, "tbPrefixz").Text = "55";   // typed with the IČO box unchecked, it stays
                    Ui.Call(f, "btnFirm_Click", null, EventArgs.Empty);
                    Assert.Equal("55", Ui.Get<TextBox>(f, "tbPrefixz").Text);
                    Assert.Equal(11111111, kept);
                    // The firm deleted and saved inside the dialog is gone from the database.
                    Assert.Equal(0, Order.Scalar("SELECT COUNT(*) FROM Dodavatel WHERE ico = 11111111"));
                    Assert.Equal("Meračská kancelária", Order.Scalar("SELECT nazov FROM Dodavatel WHERE ico = 87654321"));
                    // The chosen firm is copied into the order: its IČO into VYHOTOVITEL and its
                    // town into ADRESA.
                    Assert.Equal(87654321, Order.Scalar("SELECT ico FROM VYHOTOVITEL"));
                    Assert.Equal("Trnava", Order.Scalar("SELECT mesto FROM ADRESA"));
                    Assert.Equal("Meračská kancelária", Ui.Get<TextBox>(f, "tbFirma").Text);
                    // Checking the box puts the firm's IČO in front of the stored order number.
                    Ui.Get<CheckBox>(f, "chbIcoz").Checked = true;
                    Assert.StartsWith("87654321-", (string)Order.Scalar("SELECT gpc FROM GP_POPIS"));
                    f.Close();
                }
            }
        }
    }
}
