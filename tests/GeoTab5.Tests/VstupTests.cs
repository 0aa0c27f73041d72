/*
 * xUnit tests that drive the GeoTab5 input screens through their private members and check the
 * rows written, using Order.Scalar. Each test holds Gt.Gate for its whole run, builds fresh data
 * and an order, and opens screens under a ModalCloser. Those screens are kept from it, while
 * message boxes and dialogs the handlers open are recorded in Seen and cancelled, unless Answer or
 * Reply says otherwise. Handlers are often invoked directly with Ui.Call to skip focus and click
 * plumbing.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GeoTab5;
using Xunit;

namespace GeoTab5.Tests
{
    public class VstupTests
    {
        /// <summary>Vstupné údaje C-KN opened on the current order.</summary>
        static frmVstupKnN Kn(ModalCloser closer)
        {
            // Kept from the closer and pumped after Show, so its load handlers have filled the
            // bindings before the test reads them.
            var f = new frmVstupKnN();
            closer.Keep(f);
            f.Show();
            Ui.Pump();
            return f;
        }

        [Fact]
        public void UoInputAddsEditsAndDeletesParcels()
        {
            // The lock stops tests that change static flags such as GeoTab.iskn and rebuild the
            // data from running at once.
            lock (Gt.Gate)
            {
                string data = Gt.NewData();
                Order.Make();
                BradarixTests.ImportedArea(data);
                GeoTab.iskn = true;
                using (var closer = new ModalCloser())
                {
                    var f = new frmVstupUoN();
                    closer.Keep(f);
                    f.Show();
                    Ui.Pump();
                    // The ISKN box is ticked and panel 1 chosen before adding, since the ISKN
                    // look-up and grid choice below rely on them.
                    Ui.Get<CheckBox>(f, "chbIskn").Checked = true;
                    Ui.Call(f, "setPanels", (byte)1);
                    // a PK parcel with both extras; the E parcel after it gets none of them
                    Ui.Get<Button>(f, "btnAdd").PerformClick();
                    Ui.Get<ComboBox>(f, "cmbPovod").SelectedValue = (byte)5;
                    // Each entry is "control=value"; the split gives the text box name and the
                    // text typed into it.
                    foreach (var tv in new[] { "tbPkv=7", "tbParcDs=45/2", "tbVymDs=100", "tbDrpDs=2", "tbParcNs=45/2", "tbVymNs=100", "tbDrpNs=2", "tbInaParc=1240/2", "tbPozNadPa=pozn. nad 45/2" })
                        Ui.Get<TextBox>(f, tv.Split('=')[0]).Text = tv.Split('=')[1];
                    Ui.Get<Button>(f, "btnAcceptChanges").PerformClick();
                    // The other-parcel text typed in tbInaParc is expected in poz_nad_lv of the
                    // extras row.
                    Assert.Equal("1240/2", Order.Scalar("SELECT poz_nad_lv FROM VVextras WHERE cpanEx = '000450020005'"));
                    Ui.Get<Button>(f, "btnAdd").PerformClick();
                    Ui.Get<ComboBox>(f, "cmbPovod").SelectedValue = (byte)2;
                    Ui.Get<TextBox>(f, "tbParcDs").Text = "300";
                    Ui.Call(f, "tbParcela_Leave", null, EventArgs.Empty);   // the ISKN look-up
                    // The look-up fills the area, LV and new-state number from the imported area,
                    // so only the new state's area and land type are typed by hand.
                    Assert.Equal("500", Ui.Get<TextBox>(f, "tbVymDs").Text);
                    Assert.Equal("2", Ui.Get<TextBox>(f, "tbLv").Text);
                    Assert.Equal("300", Ui.Get<TextBox>(f, "tbParcNs").Text);
                    Ui.Get<TextBox>(f, "tbVymNs").Text = "500";
                    Ui.Get<TextBox>(f, "tbDrpNs").Text = "2";
                    Ui.Get<Button>(f, "btnAcceptChanges").PerformClick();
                    Assert.Equal(500, Order.Scalar("SELECT vym FROM PARCELA_DS WHERE cpan = '003000000002'"));
                    Assert.Equal(500, Order.Scalar("SELECT vym FROM PARCELA_NS WHERE cpan = '003000000002'"));

                    // the same parcel again is refused
                    Ui.Get<Button>(f, "btnAdd").PerformClick();
                    Ui.Get<ComboBox>(f, "cmbPovod").SelectedValue = (byte)2;
                    Ui.Get<TextBox>(f, "tbParcDs").Text = "300";
                    Ui.Get<TextBox>(f, "tbVymDs").Text = "500";
                    Ui.Get<TextBox>(f, "tbDrpDs").Text = "2";
                    Ui.Get<TextBox>(f, "tbParcNs").Text = "300";
                    Ui.Get<TextBox>(f, "tbVymNs").Text = "500";
                    Ui.Get<Button>(f, "btnAcceptChanges").PerformClick();
                    // "uplicit" matches the message whatever the case of its first letter; either
                    // wording counts as the refusal.
                    Assert.Contains(closer.Seen, s => s.Contains("uplicit") || s.Contains("už použité"));
                    // Still one row with this land type, so the refused save wrote nothing.
                    Assert.Equal(1, Order.Scalar("SELECT COUNT(*) FROM PARCELA_DS WHERE drn = 2"));
                    Ui.Call(f, "dgvDs_Enter", null, EventArgs.Empty);   // back in the grid, to choose a row

                    // the parcel added while the screen is open: a part of it, then an edit, then its delete
                    var bsParDs = Ui.Get<BindingSource>(f, "bsParDs");
                    Assert.Equal(2, bsParDs.Count);   // only the E and PK parcels
                    // Moving away and back makes the screen reload 300 after showing the PK
                    // parcel, so the check below shows 45/2's extra field is cleared, not carried
                    // over.
                    foreach (var cpan in new[] { "003000000002", "000450020005", "003000000002" })   // from 45/2 to 300
                    {
                        bsParDs.Position = bsParDs.Find("cpan", cpan);
                        // Pumped after each move so the binding's position-change handlers run
                        // before the next move.
                        Ui.Pump();
                    }
                    Assert.Equal("", Ui.Get<TextBox>(f, "tbInaParc").Text);
                    string sucet = null;
                    // Adds part 7 of 200 moving to 1234/5, then returns false so the closer
                    // cancels and closes the parts screen.
                    closer.Answer = d =>
                    {
                        if (!(d is frmZmeny)) return false;
                        sucet = Ui.Get<TextBox>(d, "tbSumVym").Text + " " + Ui.Get<TextBox>(d, "tbZbyt").Text;
                        Ui.Get<Button>(d, "btnAdd").PerformClick();
                        Ui.Get<TextBox>(d, "tbDiel").Text = "7";
                        Ui.Get<TextBox>(d, "tbVym").Text = "200";
                        Ui.Get<ComboBox>(d, "cmbParc").SelectedValue = "012340050001";
                        Ui.Get<Button>(d, "btnAcceptChanges").PerformClick();
                        return false;
                    };
                    Ui.Call(f, "btnZmeny_Click", null, EventArgs.Empty);
                    Ui.Pump();
                    // Reset so later dialogs are simply cancelled again.
                    closer.Answer = d => false;
                    // Read before the part is added: sum 0 and remainder 500, which is 300's whole
                    // area, so parts of other parcels are not counted.
                    Assert.Equal("0 500", sucet);   // this parcel's parts only
                    Assert.Equal("003000000002", Order.Scalar("SELECT ds_cpan FROM DIEL WHERE cdi = 7"));
                    // The new state of 300 drops by the part: 500 - 200 = 300.
                    Assert.Equal(300, Order.Scalar("SELECT vym FROM PARCELA_NS WHERE cpan = '003000000002'"));
                    Ui.Get<TextBox>(f, "tbVymDs").Text = "600";
                    // The notes dialog is filled and confirmed by its own button, found by
                    // position in its controls; returning true stops the closer setting Cancel.
                    closer.Answer = d => { if (!(d is frmPoznamky)) return false; ((frmPoznamky)d).tbPozn.Text = "hranica sporná"; ((Button)d.Controls[1].Controls[1]).PerformClick(); return true; };
                    Ui.Call(f, "btnPozn_Click", null, EventArgs.Empty);
                    closer.Answer = d => false;
                    Ui.Get<Button>(f, "btnAcceptChanges").PerformClick();
                    Assert.Equal(600, Order.Scalar("SELECT vym FROM PARCELA_DS WHERE cpan = '003000000002'"));
                    Assert.Equal("hranica sporná", Order.Scalar("SELECT poznamka FROM PARCELA_DS WHERE cpan = '003000000002'"));
                    // Still one extras row: saving the E parcel adds none.
                    Assert.Equal(1, Order.Scalar("SELECT COUNT(*) FROM VVextras"));
                    // With the old area raised to 600, the new state is recomputed as 600 - 200 =
                    // 400.
                    Assert.Equal(400, Order.Scalar("SELECT vym FROM PARCELA_NS WHERE cpan = '003000000002'"));
                    Assert.Equal("orná pôda", Ui.Get<TextBox>(f, "tbDrp").Text);

                    // a new parcel whose land type is refused, then mended: it is added, 300 stays
                    Ui.Get<Button>(f, "btnAdd").PerformClick();
                    Ui.Get<ComboBox>(f, "cmbPovod").SelectedValue = (byte)2;
                    foreach (var tv in new[] { "tbParcDs=301", "tbVymDs=50", "tbDrpDs=12", "tbParcNs=301", "tbVymNs=50", "tbDrpNs=2" })
                        Ui.Get<TextBox>(f, tv.Split('=')[0]).Text = tv.Split('=')[1];
                    // Land type 12 brings up a question that the default answer cancels, so 301 is
                    // not written until the type is mended.
                    Ui.Get<Button>(f, "btnAcceptChanges").PerformClick();   // the question is answered no
                    Ui.Get<TextBox>(f, "tbDrpDs").Text = "2";
                    Ui.Get<Button>(f, "btnAcceptChanges").PerformClick();
                    Assert.Equal(50, Order.Scalar("SELECT vym FROM PARCELA_DS WHERE cpan = '003010000002'"));
                    // 300 keeps its area of 600, so the mended save touched only the new parcel.
                    Assert.Equal(600, Order.Scalar("SELECT vym FROM PARCELA_DS WHERE cpan = '003000000002'"));

                    // from the new-state grid only the new state of 300 is written
                    bsParDs.Position = bsParDs.Find("cpan", "003000000002");
                    Ui.Pump();
                    // Entering the new-state grid makes the next save write only the new state:
                    // 410 lands in PARCELA_NS while the old area stays 600.
                    Ui.Call(f, "dgvNs_Enter", null, EventArgs.Empty);
                    Ui.Get<TextBox>(f, "tbVymNs").Text = "410";
                    Ui.Get<Button>(f, "btnAcceptChanges").PerformClick();
                    Assert.Equal(410, Order.Scalar("SELECT vym FROM PARCELA_NS WHERE cpan = '003000000002'"));
                    Assert.Equal(600, Order.Scalar("SELECT vym FROM PARCELA_DS WHERE cpan = '003000000002'"));
                    Ui.Call(f, "setPanels", (byte)1);
                    // Every delete confirmation is answered Yes; other boxes still fall through to
                    // the default cancel.
                    closer.Reply("Naozaj zmazať", DialogResult.Yes);
                    foreach (string cpan in new[] { "000450020005", "003000000002" })   // the first row, then the last
                    {
                        // The row index is looked up again on each pass, because deleting the
                        // first row shifts the rows after it.
                        Ui.Get<DataGridView>(f, "dgvDs").Rows[bsParDs.Find("cpan", cpan)].Selected = true;
                        Ui.Call(f, "btnDelete_Click", null, EventArgs.Empty);
                        Ui.Pump();
                    }
                    Assert.Equal(0, Order.Scalar("SELECT COUNT(*) FROM PARCELA_NS WHERE cpan = '000450020005'"));
                    Assert.Equal(0, Order.Scalar("SELECT COUNT(*) FROM PARCELA_DS WHERE cpan = '000450020005'"));
                    // Deleting the PK parcel also removes its extras row, and deleting 300 removes
                    // its part 7.
                    Assert.Equal(0, Order.Scalar("SELECT COUNT(*) FROM VVextras"));
                    Assert.Equal(0, Order.Scalar("SELECT COUNT(*) FROM PARCELA_NS WHERE cpan = '003000000002'"));
                    Assert.Equal(0, Order.Scalar("SELECT COUNT(*) FROM PARCELA_DS WHERE cpan = '003000000002'"));
                    Assert.Equal(0, Order.Scalar("SELECT COUNT(*) FROM DIEL WHERE ds_cpan = '003000000002'"));

                    // validation of a parcel number and a land type
                    Assert.NotEqual("", new Funkcie.Upravy().areBannedChar("30x"));
                    Ui.Get<TextBox>(f, "tbDrpDs").Text = "12";
                    // The handler is called with no arguments here and returns its message text.
                    Assert.Contains("Nepovolený kód druhu pozemku", (string)Ui.Call(f, "tbDrpDs_Validating"));

                    f.Close();
                    // Closing the screen is expected to leave rows in VVtab1.
                    Assert.True((int)Order.Scalar("SELECT COUNT(*) FROM VVtab1") > 0);

                    // With this flag set the same screen opens in its easement form, with a title
                    // suffix but still the former-state grid; the flag is cleared again afterward.
                    GeoTab.vecneBrem = true;
                    var vb = new frmVstupUoN();
                    closer.Keep(vb);
                    vb.Show();
                    Ui.Pump();
                    Assert.EndsWith(" - Vecné bremeno", vb.Text);
                    Assert.False(vb.Controls.Find("dgvDs", true).Length == 0);
                    vb.Close();
                    GeoTab.vecneBrem = false;
                }
            }
        }
    
        [Fact]
        public void KnInputWithPartsAndBuildings()
        {
            lock (Gt.Gate)
            {
                Gt.NewData();
                Order.Make();
                using (var closer = new ModalCloser())
                {
                    var f = Kn(closer);
                    // The message lists Seen, so a failed count shows which boxes appeared while
                    // the screen loaded.
                    Assert.True(f.bsParNs.Count == 2, f.bsParNs.Count + " " + string.Join(";", closer.Seen));

                    f.btnNova.PerformClick();
                    f.tbParcDs.Text = "12a/1";
                    // A number with banned characters is refused before the other fields are
                    // checked.
                    Assert.False(f.Uloz());
                    Assert.Contains(closer.Seen, s => s.Contains("nepovolené znaky"));
                    f.tbParcDs.Text = "1240"; f.tbVymDs.Text = "300"; f.tbDrpDs.Text = "12";
                    Assert.False(f.Uloz());
                    Assert.Contains(closer.Seen, s => s.Contains("Nepovolený kód druhu pozemku 12"));
                    f.tbDrpDs.Text = "7"; f.tbParcNs.Text = "1240"; f.tbVymNs.Text = "300"; f.tbDrpNs.Text = "7";
                    Assert.True(f.Uloz());
                    Assert.Equal(300, Order.Scalar("SELECT vym FROM PARCELA_NS WHERE cpan = '012400000001'"));
                    // A parcel saved this way has riesena 0.
                    Assert.Equal(0, Order.Scalar("SELECT riesena FROM PARCELA_NS WHERE cpan = '012400000001'"));
                    f.tbVymDs.Text = "310"; f.tbVymNs.Text = "310";   // a second save acts on the same parcel
                    Assert.True(f.Uloz());
                    Assert.Equal(310, Order.Scalar("SELECT vym FROM PARCELA_NS WHERE cpan = '012400000001'"));
                    // 1234/5's new-state row still points to its own former-state row after the
                    // saves.
                    Assert.Equal("012340050001", Order.Scalar("SELECT ds_cpan FROM PARCELA_NS WHERE cpa = '1234/5'"));
                    // Stavby opens on the saved parcel, not on the first one (1234/5 with its house)
                    string stavby = null;
                    closer.Answer = d => { if (d is frmStavby) stavby = Ui.Get<ComboBox>(d, "cmbParcDs").SelectedValue + " " + Ui.Get<DataGridView>(d, "dgvStavba").RowCount; return false; };
                    Ui.Call(f, "Stavby");
                    closer.Answer = d => false;
                    // Expects the saved parcel 1240 with no buildings, not 1234/5 with its house.
                    Assert.Equal("012400000001 0", stavby);
                    f.btnNova.PerformClick();
                    f.tbParcDs.Text = "1240"; f.tbVymDs.Text = "300";
                    // The same number again is refused as a duplicate.
                    Assert.False(f.Uloz());
                    Assert.Contains(closer.Seen, s => s.Contains("Duplicita parcelného čísla"));

                    // a part: a number out of range is refused by the parts screen, a good one is written
                    var z = new frmZmeny(1, "012340050001", (System.Collections.IList)Ui.Call(f, "ParcelyNs"), "1234/5", 1, 120);
                    closer.Keep(z);
                    z.Show();
                    Ui.Pump();
                    Ui.Get<Button>(z, "btnAdd").PerformClick();
                    Ui.Get<TextBox>(z, "tbDiel").Text = "10000";
                    var ce = new System.ComponentModel.CancelEventArgs();
                    // The validating handler is called directly with its own CancelEventArgs, so
                    // the refusal shows in ce.Cancel with no focus change.
                    Ui.Call(z, "tbDiel_Validating", null, ce);
                    Assert.True(ce.Cancel);
                    Ui.Get<TextBox>(z, "tbDiel").Text = "3";
                    Ui.Get<TextBox>(z, "tbVym").Text = "20";
                    // The part goes to the new parcel 1240, which is why it appears as ns_cpan
                    // below.
                    Ui.Get<ComboBox>(z, "cmbParc").SelectedValue = "012400000001";
                    Ui.Get<Button>(z, "btnAcceptChanges").PerformClick();
                    z.Close();
                    Assert.Equal("012400000001", Order.Scalar("SELECT ns_cpan FROM DIEL WHERE cdi = 3"));

                    // a building: without type it is refused, with type it is written on the new parcel
                    var st = new frmStavby(2, (System.Collections.IList)Ui.Call(f, "ParcelyDs"), (System.Collections.IList)Ui.Call(f, "ParcelyNs"));
                    closer.Keep(st);
                    st.Show();
                    Ui.Pump();
                    Ui.Get<Button>(st, "btnAddStav").PerformClick();
                    Ui.Get<TextBox>(st, "tbStavPopis").Text = "garáž";
                    Ui.Get<TextBox>(st, "tbDrs").Text = "";
                    // With the type left empty the save is refused and the message is read from
                    // Seen.
                    Ui.Get<Button>(st, "btnAcceptChanges").PerformClick();
                    Ui.Pump();
                    Assert.Contains(closer.Seen, s => s.Contains("Druh stavby musí byť vyplnený."));
                    Ui.Get<TextBox>(st, "tbDrs").Text = "15";
                    Ui.Get<CheckBox>(st, "chbNova").Checked = true;
                    Ui.Get<ComboBox>(st, "cmbParcNs").SelectedIndex = 0;
                    Ui.Get<Button>(st, "btnAcceptChanges").PerformClick();
                    st.Close();
                    // Compared as a boxed short, since a boxed int 15 would not equal the stored
                    // value.
                    Assert.Equal((short)15, Order.Scalar("SELECT drs FROM STAVBA WHERE popis = 'garáž'"));
                    // A building placed only on a new-state parcel is stored with ds_cpan "0".
                    Assert.Equal("0", Order.Scalar("SELECT ds_cpan FROM STAVBA WHERE popis = 'garáž'"));

                    // Vymazať NS of 1234/5 takes its part and its building with it
                    f.bsParNs.Position = f.bsParNs.Find("cpan", "012340050001");
                    // Expects that removing 1234/5's new state also removes its part and both
                    // buildings on it.
                    f.btnVymazatNs.PerformClick();
                    Assert.Equal(0, Order.Scalar("SELECT COUNT(*) FROM PARCELA_NS WHERE cpan = '012340050001'"));
                    Assert.Equal(0, Order.Scalar("SELECT COUNT(*) FROM DIEL WHERE ns_cpan = '012340050001'"));
                    Assert.Equal(0, Order.Scalar("SELECT COUNT(*) FROM STAVBA"));   // the house and the garage stood on it

                    f.Close();
                    // Closing writes VVtab1 rows that refer to part 3.
                    Assert.True((int)Order.Scalar("SELECT COUNT(*) FROM VVtab1 WHERE zm_cdi = 3") > 0);
                }
            }
        }

        [Fact]
        public void BuildingIsAbolishedAndDeleted()
        {
            lock (Gt.Gate)
            {
                Gt.NewData();
                Order.Make();
                using (var closer = new ModalCloser())
                {
                    var f = Kn(closer);
                    // the former-state mode, as for the building of 1234/5
                    var st = new frmStavby(1, (System.Collections.IList)Ui.Call(f, "ParcelyDs"), (System.Collections.IList)Ui.Call(f, "ParcelyNs"));
                    closer.Keep(st);
                    st.Show();
                    Ui.Pump();
                    Assert.Equal("rodinný dom", Ui.Get<TextBox>(st, "textBox1").Text);
                    Ui.Get<TextBox>(st, "tbStavPopis").Text = "rodinný dom";
                    // Marking the building as abolished with its parcel should save without the
                    // abolished-parcel message; it clears its new-state link and adds a
                    // RUSENE_STAVBY row.
                    Ui.Get<CheckBox>(st, "chbRusParc").Checked = true;
                    Ui.Get<Button>(st, "btnAcceptChanges").PerformClick();
                    Ui.Pump();
                    Assert.DoesNotContain(closer.Seen, s => s.Contains("Rušená parcela"));
                    Assert.Equal(true, Order.Scalar("SELECT zrus FROM STAVBA"));
                    Assert.Equal(DBNull.Value, Order.Scalar("SELECT PARCELA_NS_Id FROM STAVBA"));
                    Assert.Equal(1, Order.Scalar("SELECT COUNT(*) FROM RUSENE_STAVBY"));
                    st.Close();

                    // reopened, the abolished building shows no new-state parcel; then it is deleted
                    st = new frmStavby(1, (System.Collections.IList)Ui.Call(f, "ParcelyDs"), (System.Collections.IList)Ui.Call(f, "ParcelyNs"));
                    closer.Keep(st);
                    st.Show();
                    Ui.Pump();
                    // Reopened, no new-state parcel is chosen, as the abolished building has none.
                    Assert.Equal(-1, Ui.Get<ComboBox>(st, "cmbParcNs").SelectedIndex);
                    Ui.Get<DataGridView>(st, "dgvStavba").Rows[0].Selected = true;
                    // The delete confirmation is answered Yes, so the selected building is
                    // removed.
                    closer.Reply("Naozaj zmazať", DialogResult.Yes);
                    Ui.Get<Button>(st, "btnZrusStav").PerformClick();
                    Ui.Pump();
                    Assert.Equal(0, Order.Scalar("SELECT COUNT(*) FROM STAVBA"));
                    st.Close();
                    f.Close();
                }
            }
        }
    }
}
