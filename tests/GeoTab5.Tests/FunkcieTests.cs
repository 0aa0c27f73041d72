using System;
using System.Data;
using System.Data.SQLite;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Funkcie;
using Xunit;

namespace GeoTab5.Tests
{
    public class FunkcieTests
    {
        [Fact]
        public void CrDec2RoundTrip()
        {
            var c = new clsCrDec2();
            string hex = c.encryptStringToBytes_AES("heslo ľščť");
            Assert.NotEqual("heslo ľščť", hex);
            Assert.Equal("heslo ľščť", c.decryptStringFromBytes_AES(hex));
        }

        [Fact]
        public void UpravyParcelNumbers()
        {
            Assert.Equal("1234/5", Upravy.cpstr(1234005 * 100UL));
            Assert.Equal(1234005 * 100UL + 2, Upravy.cpnum("1234/5.2"));
            var u = new Upravy();
            Assert.Equal("012340050001", u.NormParcStr("1234/5", "1"));
            Assert.Equal("", u.areBannedChar("12-1234/5", false));
            Assert.NotEqual("", u.areBannedChar("12a/5", false));
            Assert.NotEqual("", u.areBannedChar("1/2/3", false));
            Assert.Equal("", u.areBannedChar("1/2/3"));
            Assert.Equal("", u.checkDrp("13"));
            Assert.NotEqual("", u.checkDrp("12"));
        }

        [Fact]
        public void DataFilesMovesRecords()
        {
            string file = Path.Combine(Path.GetTempPath(), "gt5df_" + Guid.NewGuid().ToString("N") + ".sdf");
            string cs = "Data Source=" + file;
            var df = new DataFiles();
            Assert.Null(df.CreateCEdb(file, 1));

            var ds = new DataSet();
            var pa = ds.Tables.Add("pa_kn");
            pa.Columns.Add("cpa", typeof(long)); pa.Columns.Add("cpatxt"); pa.Columns.Add("vym", typeof(int));
            pa.Rows.Add(1234005L, "1234/5", 120);
            pa.Rows.Add(1235000L, "1235", 80);
            Assert.Equal("", df.FillSqlCeFromDataSet(cs, ds, true, true));
            Assert.Contains("duplicitných", df.FillSqlCeFromDataSet(cs, ds, false, true));

            var back = new DataSet();
            Assert.Equal("", df.SqlCeToDataSet(cs, back));
            Assert.Equal(2, back.Tables["pa_kn"].Rows.Count);
            Assert.Equal(typeof(byte), back.Tables["pk_kn"].Columns["ump"].DataType);

            using (var c = new SqlCeConnection(cs))
            {
                c.Open();
                new SqlCeCommand("CREATE TABLE pa2 (cpa bigint, cpatxt nvarchar(15), vym int)", c).ExecuteNonQuery();
                Assert.Equal("", df.FillSqlCeFromCommand(c, new SqlCeCommand("SELECT cpa, cpatxt, vym FROM pa_kn", c), "pa2"));
                var rs = new SqlCeCommand("pa_kn", c) { CommandType = CommandType.TableDirect }.ExecuteResultSet(ResultSetOptions.Scrollable);
                c.Close();
                Assert.Equal("", df.FillSqlCeFromResultSet(cs, rs, "pa2"));
                c.Open();
                Assert.Equal(4, new SqlCeCommand("SELECT COUNT(*) FROM pa2", c).ExecuteScalar());

                var pk = new SqlCeCommand("pk_kn", c) { CommandType = CommandType.TableDirect }.ExecuteResultSet(ResultSetOptions.Updatable);
                Assert.Equal("Nespracované riadky č. 3, ", df.Csv2ResultSet(pk, new[] { "1;10;Orná pôda", "2;20;Záhrada", "1;30;dupl" }, new[] { ';' }));
                Assert.Equal("2", df.dfTag);
                Assert.Equal("Záhrada", new SqlCeCommand("SELECT npk FROM pk_kn WHERE ump = 2", c).ExecuteScalar());
            }

            string lite = Path.Combine(Path.GetTempPath(), "gt5lite_" + Guid.NewGuid().ToString("N") + ".db3");
            string liteCs = "Data Source=" + lite;
            using (var l = new SQLiteConnection(liteCs))
            {
                l.Open();
                new SQLiteCommand("CREATE TABLE pa_kn (cpa bigint PRIMARY KEY, cpatxt nvarchar(15), vym int)", l).ExecuteNonQuery();
            }
            var up = new DataSet();
            var t = up.Tables.Add("pa_kn");
            t.Columns.Add("cpa", typeof(long)); t.Columns.Add("cpatxt"); t.Columns.Add("vym", typeof(int));
            t.Rows.Add(7000L, "7", 5);
            Assert.Equal("", df.DataSet2Sqlite(liteCs, up, true));
            var read = new DataSet();
            Assert.Equal("", df.CisSqlite2DataSet(liteCs, new[] { "pa_kn" }, read));
            Assert.Equal("7", read.Tables[0].Rows[0]["cpatxt"]);
            Assert.NotEqual("", df.CisSqlite2DataSet(liteCs, new[] { "nie_je" }, new DataSet()));
            File.Delete(file); File.Delete(lite);
        }

        [Fact]
        public void TxtEditFormatsSavesAndPrints()
        {
            var rtb0 = new RichTextBox { Text = string.Join("\n", Enumerable.Range(1, 200).Select(i => "Riadok protokolu cislo " + i)) };
            var f = new frmTxtEdit(rtb0.Rtf);
            using (var closer = new ModalCloser(f))
            {
                f.Show();
                Ui.Pump();
                var rtb = Ui.Get<AdvRichTextBox>(f, "rtbAdvTextedit");
                Assert.StartsWith("Riadok protokolu cislo 1", rtb.Text);
                rtb.Select(0, 6);
                Ui.Get<ToolStripButton>(f, "tsBtnBold").PerformClick();
                Ui.Get<ToolStripButton>(f, "tsBtnItal").PerformClick();
                Ui.Get<ToolStripButton>(f, "tsBtnUnderlin").PerformClick();
                Assert.True(rtb.SelectionFont.Bold && rtb.SelectionFont.Italic && rtb.SelectionFont.Underline);
                foreach (var a in new[] { "Center", "Right", "Justify", "Left" })
                {
                    Ui.Get<ToolStripButton>(f, "tsBtnAlign" + a).PerformClick();
                    Assert.Equal(a, rtb.SelectionAlignment.ToString());
                }
                var margin = Ui.Get<ToolStripTextBox>(f, "tsTbMargin");
                margin.Text = "60";
                Ui.Pump();
                Assert.Contains(closer.Seen, s => s.Contains("Prekročená maximálna hodnota 50 mm."));
                margin.Text = "10";
                Assert.Equal(10, Ui.Get<int>(f, "okraje"));

                string path = Path.Combine(Path.GetTempPath(), "gt5_" + Guid.NewGuid().ToString("N") + ".rtf");
                rtb.SaveFile(path);
                Assert.StartsWith("{\\rtf", File.ReadAllText(path));

                // No printer here: the document's own page handler draws the pages on an A4 bitmap.
                int pages = 0;
                Ui.Call(f, "printDocument1_BeginPrint", null, new PrintEventArgs());
                using (var bmp = new Bitmap(827, 1169))
                using (var g = Graphics.FromImage(bmp))
                {
                    PrintPageEventArgs e;
                    do
                    {
                        e = new PrintPageEventArgs(g, new Rectangle(79, 79, 669, 1011), new Rectangle(0, 0, 827, 1169), null);
                        Ui.Call(f, "printDocument1_PrintPage", null, e);
                        pages++;
                    } while (e.HasMorePages && pages < 100);
                }
                Assert.True(pages >= 3, "pages: " + pages);
                f.Close();
                File.Delete(path);
            }
        }
    }
}
