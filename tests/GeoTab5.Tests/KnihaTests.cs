/*
 * Tests the order book and its customer list against the SQLite order database that a fresh data
 * folder provides. One test parses order numbers, and one adds and edits an order in frmKnihaZak.
 * Another adds, finds, merges and filters customers in frmZakaznici. The last imports an order
 * book exported as CSV and updates Geoplot definitions. Lite runs a single scalar query so the
 * asserts see what the forms saved. The window tests hold Gt.Gate and call Gt.NewData first.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GeoTab5;
using Xunit;

namespace GeoTab5.Tests
{
    public class KnihaTests
    {
        static object Lite(string sql)
        {
            // A new connection per query means each read sees what the forms have already
            // committed.
            using (var c = new SQLiteConnection(GeoTab5.Properties.Settings.Default.ZakazkyConnectionString1)) { c.Open(); return new SQLiteCommand(sql, c).ExecuteScalar(); }
        }

        [Fact]
        public void OrderNumberParsing()
        {
            var k = new clsKnihaZak();
            // The index is year × 100000 + order number × 10 + the digit after the dot, so
            // 45.2/2026 gives 202600452, and the part before the dash doesn't count. Without a dot
            // the digit is 0, so 45/2026 gives 202600450. No year gives -101, a non-numeric year
            // -102, a non-numeric number -103, and a non-digit after the dot -104.
            Assert.Equal(2026 * 100000 + 45 * 10 + 2, k.getCzakInd("123-45.2/2026"));
            Assert.Equal(2026 * 100000 + 450, k.getCzakInd("45/2026"));
            Assert.Equal(-101, k.getCzakInd("45"));
            Assert.Equal(-102, k.getCzakInd("45/rok"));
            Assert.Equal(-103, k.getCzakInd("x/2026"));
            Assert.Equal(-104, k.getCzakInd("45.b/2026"));
        }

        [Fact]
        public void OrderBookListsAddsChangesAndChoosesCustomer()
        {
            lock (Gt.Gate)
            {
                Gt.NewData();
                Order.Make();
                // nazov2 is NULL on purpose, so the test can check that an empty field stays NULL
                // after the firm is copied.
                Order.Exec("INSERT INTO Dodavatel (ico, nazov, nazov2, mesto) VALUES (12345678, 'Geodet s.r.o.', NULL, 'Trnava')");
                using (var closer = new ModalCloser())
                {
                    var f = new frmKnihaZak();
                    closer.Keep(f);
                    f.Show();
                    Ui.Pump();
                    f.btnNova.PerformClick();
                    f.tb[0].Text = "45/" + DateTime.Now.Year;
                    // Filling from the prepared data puts the place name in the fourth box. Saving
                    // then returns an empty string and stores one order.
                    f.btnZGp.PerformClick();
                    Assert.Equal("Staré Mesto", f.tb[3].Text);
                    Assert.Equal("", f.Uloz());
                    Assert.Equal(1, Convert.ToInt32(Lite("SELECT COUNT(*) FROM Zakazky")));
                    Assert.Equal("oddelenie pozemku", Lite("SELECT ucel FROM Zakazky"));
                    // the firm is copied into the order book with its empty fields left empty
                    Assert.Equal(DBNull.Value, Lite("SELECT nazov2 FROM Dodavatel WHERE ico = 12345678"));

                    // a customer chosen in the customers' window
                    using (var c = new SQLiteConnection(GeoTab5.Properties.Settings.Default.ZakazkyConnectionString1))
                    {
                        c.Open();
                        new SQLiteCommand("INSERT INTO Zakaznici (Id, meno) VALUES (100000001, 'Obec Skúšobná')", c).ExecuteNonQuery();
                    }
                    // The answer handles only the customers' window: it selects customer 100000001
                    // and returns true, so the window closes with that choice.
                    closer.Answer = d =>
                    {
                        if (!(d is frmZakaznici)) return false;
                        Ui.Get<ListBox>(d, "lbxVyber").SelectedValue = 100000001;
                        return true;
                    };
                    f.dgvZak.CurrentCell = f.dgvZak.Rows[0].Cells[0];
                    f.btnZakaznik.PerformClick();
                    f.tb[2].Text = "vytýčenie hraníc";
                    // The second save edits the same row, so the count stays 1 and the purpose and
                    // customer name change.
                    Assert.Equal("", f.Uloz());
                    Assert.Equal(1, Convert.ToInt32(Lite("SELECT COUNT(*) FROM Zakazky")));
                    Assert.Equal("vytýčenie hraníc", Lite("SELECT ucel FROM Zakazky"));
                    Assert.Equal("Obec Skúšobná", Lite("SELECT zakaznik_Name FROM Zakazky"));

                    // The search box filters the DefaultView of dtZak.
                    f.tbHladaj.Text = "vytýčenie";
                    Assert.Equal(1, f.dtZak.DefaultView.Count);
                    f.tbHladaj.Text = "nič také";
                    Assert.Equal(0, f.dtZak.DefaultView.Count);

                    f.btnNova.PerformClick();
                    f.tb[0].Text = "bez roku";
                    // An order number without a year can't be saved, and the parse code -101
                    // appears in the message.
                    Assert.StartsWith("Chybné číslo zákazky (-101)", f.Uloz());
                    f.Close();
                }
            }
        }

        [Fact]
        public void CustomersAddSearchMergeAndDelete()
        {
            lock (Gt.Gate)
            {
                Gt.NewData();
                using (var c = new SQLiteConnection(GeoTab5.Properties.Settings.Default.ZakazkyConnectionString1))
                {
                    c.Open();
                    // The order is linked to the duplicate customer, 100000002, so the merge below
                    // has a record to move.
                    new SQLiteCommand("INSERT INTO Zakaznici (Id, meno) VALUES (100000001, 'obec Skúšobná'), (100000002, 'Obec Skúšobná (duplicita)'), (100000003, 'Novák Ján')", c).ExecuteNonQuery();
                    new SQLiteCommand("INSERT INTO Zakazky (cnac, czak_ind, zakaznik_Id, zakaznik_Name) VALUES ('1/2026', 202600010, 100000002, 'Obec Skúšobná (duplicita)')", c).ExecuteNonQuery();
                }
                using (var closer = new ModalCloser())
                {
                    var f = new frmZakaznici(0);
                    closer.Keep(f);
                    f.Show();
                    Ui.Pump();
                    var list = Ui.Get<ListBox>(f, "lbxVyber");
                    // sorted without regard to case
                    Assert.Equal("Novák Ján", ((DataRowView)list.Items[0])["meno"]);

                    // New ids follow the highest existing one, 100000003, so the two added
                    // customers get 100000004 and 100000005.
                    Ui.Get<Button>(f, "btnAdd").PerformClick();
                    var naz = Ui.Get<TextBox>(f, "tbNaz");
                    naz.Text = "Firma a.s.";
                    naz.DataBindings["Text"].WriteValue();   // as leaving the box does
                    var mesto = Ui.Get<TextBox>(f, "tbMesto");
                    mesto.Text = "Trnava";
                    mesto.DataBindings["Text"].WriteValue();
                    Ui.Get<Button>(f, "btnAdd").PerformClick();   // a second one before saving takes the next id
                    naz.Text = "Druhá s.r.o.";
                    naz.DataBindings["Text"].WriteValue();
                    Ui.Get<Button>(f, "btnAcceptChanges").PerformClick();
                    Assert.Equal("Firma a.s.", Lite("SELECT meno FROM Zakaznici WHERE Id = 100000004"));
                    Assert.Equal("Druhá s.r.o.", Lite("SELECT meno FROM Zakaznici WHERE Id = 100000005"));
                    Assert.Equal("Trnava", Lite("SELECT mesto FROM Zakaznici WHERE Id = 100000004"));
                    // The second customer got only a name, so Trnava stays on the first one alone.
                    Assert.Equal(1, Convert.ToInt32(Lite("SELECT COUNT(*) FROM Zakaznici WHERE mesto = 'Trnava'")));

                    var find = Ui.Get<TextBox>(f, "tbFindName");
                    find.Text = "Skúšobná";
                    // Searching for Skúšobná matches both the customer and its duplicate; clearing
                    // the search shows all five.
                    Assert.Equal(2, list.Items.Count);
                    find.Text = "";
                    Assert.Equal(5, list.Items.Count);
                    Ui.Get<TextBox>(f, "tbFindIco").Text = "100000003";
                    // Leaving the id box selects the customer with that id.
                    Ui.Call(f, "tbFindIco_Leave", null, EventArgs.Empty);
                    Assert.Equal(100000003, list.SelectedValue);

                    // maintenance: the duplicate's orders go over to the kept customer
                    Ui.Get<CheckBox>(f, "chbMaintenance").Checked = true;
                    // The merge asks for confirmation first, and the closer answers Yes.
                    closer.Reply("Naozaj vykonať stotožnenie", DialogResult.Yes);
                    list.ClearSelected();
                    list.SelectedValue = 100000002;
                    Ui.Get<TextBox>(f, "tbIcoTotoz").Text = "100000001";
                    Ui.Get<TextBox>(f, "tbNameTotoz").Text = "obec Skúšobná";
                    // Merging the selected duplicate into id 100000001 moves its order to that id
                    // and sets reReadZakazky, so the order book knows to reload.
                    Ui.Get<Button>(f, "btnZluc").PerformClick();
                    Assert.Equal(100000001, Convert.ToInt32(Lite("SELECT zakaznik_Id FROM Zakazky")));
                    Assert.True(f.reReadZakazky);
                    list.ClearSelected();
                    list.SetSelected(3, true);   // a customer lower in the list than the shorter listing reaches
                    // The filtered list keeps Novák Ján, who has no orders, and drops obec
                    // Skúšobná, who now has the moved order.
                    Ui.Get<Button>(f, "btnBezZak").PerformClick();
                    Assert.Contains(list.Items.Cast<DataRowView>(), r => (string)r["meno"] == "Novák Ján");
                    Assert.DoesNotContain(list.Items.Cast<DataRowView>(), r => (string)r["meno"] == "obec Skúšobná");
                    f.Close();
                }
            }
        }

        [Fact]
        public void ImportFromVersionFourAndGeoplotDefinitions()
        {
            lock (Gt.Gate)
            {
                Gt.NewData();
                string dir = Path.Combine(Path.GetTempPath(), "gt5v4_" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                string csv = Path.Combine(dir, "kniha4.csv");
                // The file is written in code page 1250. Its third row has an order number without
                // a year.
                File.WriteAllLines(csv, new[] {
                    "cnac;ucel;ku;obec;okres;kraj;datum;autor;meral;overil;zakaznik;ico",
                    "12/2019;oddelenie;Nivy;Bratislava;Bratislava II;Bratislavský;3.4.2019;Ján;Ján;Peter;Obec;12345678",
                    "bez roku;zameranie;Nivy;Bratislava;Bratislava II;Bratislavský;3.4.2019;Ján;Ján;Peter;Obec;12345678" }, Encoding.GetEncoding(1250));
                var f = new frmImportZakKniha();
                // The import report counts one taken order and names the rejected row with its
                // code. The taken order 12/2019 is stored as 2019 × 100000 + 12 × 10 = 201900120.
                string prot = f.Importuj(csv);
                Assert.StartsWith("Prevzaté zákazky: 1", prot);
                Assert.Contains("Riadok 3: chybné číslo zákazky 'bez roku' (-101)", prot);
                Assert.Equal(201900120, Convert.ToInt32(Lite("SELECT czak_ind FROM Zakazky")));

                string geoplot = Path.Combine(dir, "Geoplot");
                Directory.CreateDirectory(geoplot);
                // Updates the definitions from the shipped Geoplot folder into the given folder
                // and reports each updated file. A folder that doesn't exist gives a message about
                // the Geoplot folder instead.
                string vysl = frmGeoplotModif.Aktualizuj(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Geoplot"), geoplot);
                Assert.Contains("GeoTab5.def - aktualizovaná", vysl);
                Assert.True(File.Exists(Path.Combine(geoplot, "GeoTab5.def")));
                Assert.StartsWith("Priečinok Geoplotu", frmGeoplotModif.Aktualizuj(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Geoplot"), Path.Combine(dir, "nie_je")));
            }
        }
    }
}
