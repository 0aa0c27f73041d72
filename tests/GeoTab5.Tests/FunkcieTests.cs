/*
 * Runs the helper library and the text-editing window through their public entry points and checks
 * what comes out. The first class covers an AES string round trip, a mail handed to a MAPI stub,
 * parcel-number conversion and validation, and moving rows between DataSets, SQL Server Compact
 * and SQLite files. It also formats, saves and pages a long document in frmTxtEdit. The second
 * class checks a small VGI drawing against a codebook database. Each test makes its own temporary
 * files with GUID names, so runs don't share files, and deletes them once its asserts pass.
 */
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
            // Slovak letters outside ASCII are in the input, so the round trip must keep
            // characters and not just plain bytes; the cipher text only has to differ from the
            // input and decrypt back to it.
            string hex = c.encryptStringToBytes_AES("heslo ľščť");
            Assert.NotEqual("heslo ľščť", hex);
            Assert.Equal("heslo ľščť", c.decryptStringFromBytes_AES(hex));
        }

        [Fact]
        public void MapiHandsTheMailToTheClient()
        {
            string log = Path.Combine(Path.GetTempPath(), "mapi_" + Guid.NewGuid().ToString("N") + ".log");
            // The log path goes through the environment, and the test reads that file after the
            // send. It must therefore be set before SendMailPopup runs.
            Environment.SetEnvironmentVariable("MAPI32_STUB_LOG", log);
            var m = new MAPI();
            m.AddRecipientTo("geodet@example.sk");
            m.AddAttachment("/tmp/protokol.rtf");
            // A zero return counts as success; the log must hold the subject, the recipient with
            // an SMTP: prefix, the attachment path and the exact flags value.
            Assert.Equal(0, m.SendMailPopup("KU0001 Kontrola", "Protokol v prílohe."));
            string text = File.ReadAllText(log);
            Assert.Contains("subject: KU0001 Kontrola", text);
            Assert.Contains("to: SMTP:geodet@example.sk", text);
            Assert.Contains("attachment: /tmp/protokol.rtf", text);
            Assert.Contains("flags: 9", text);
            File.Delete(log);
        }

        [Fact]
        public void UpravyParcelNumbers()
        {
            // The numeric form puts main number and sub-number together as main times 1000 plus
            // sub, shifted two digits left, with the low two digits for the part. For example,
            // 1234005 * 100 = 123400500 prints as 1234/5, cpnum("2-1234/5") gives 123400502, and
            // 90300201 prints as 1-903/2.
            Assert.Equal("1234/5", Upravy.cpstr(1234005 * 100UL));
            Assert.Equal(1234005 * 100UL + 2, Upravy.cpnum("2-1234/5"));
            Assert.Equal("1-903/2", Upravy.cpstr(903002 * 100UL + 1));
            var u = new Upravy();
            // The normalised text pads the main number to five digits, the sub-number to three and
            // the part to four: 01234 + 005 + 0001.
            Assert.Equal("012340050001", u.NormParcStr("1234/5", "1"));
            // An empty string means the input passed. With false, letters and a second slash are
            // rejected, while the default call accepts 1/2/3.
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
            // A null result means the database file was created.
            Assert.Null(df.CreateCEdb(file, 1));

            var ds = new DataSet();
            var pa = ds.Tables.Add("pa_kn");
            pa.Columns.Add("cpa", typeof(long)); pa.Columns.Add("cpatxt"); pa.Columns.Add("vym", typeof(int));
            pa.Rows.Add(1234005L, "1234/5", 120);
            pa.Rows.Add(1235000L, "1235", 80);
            // The first load into the new file succeeds. Loading the same two rows again, with the
            // third argument false, returns a message about duplicate rows instead of an empty
            // string.
            Assert.Equal("", df.FillSqlCeFromDataSet(cs, ds, true, true));
            Assert.Contains("duplicitných", df.FillSqlCeFromDataSet(cs, ds, false, true));

            var back = new DataSet();
            Assert.Equal("", df.SqlCeToDataSet(cs, back));
            Assert.Equal(2, back.Tables["pa_kn"].Rows.Count);
            // pk_kn was never in the loaded DataSet, so it comes from the schema CreateCEdb made;
            // its ump column reads back as byte.
            Assert.Equal(typeof(byte), back.Tables["pk_kn"].Columns["ump"].DataType);

            using (var c = new SqlCeConnection(cs))
            {
                c.Open();
                new SqlCeCommand("CREATE TABLE pa2 (cpa bigint, cpatxt nvarchar(15), vym int)", c).ExecuteNonQuery();
                // Copies the two pa_kn rows into pa2 through a command on the open connection.
                Assert.Equal("", df.FillSqlCeFromCommand(c, new SqlCeCommand("SELECT cpa, cpatxt, vym FROM pa_kn", c), "pa2"));
                var rs = new SqlCeCommand("pa_kn", c) { CommandType = CommandType.TableDirect }.ExecuteResultSet(ResultSetOptions.Scrollable);
                // The connection is closed before the call that works from the connection string
                // and is reopened for the count. The count of 4 is the two rows copied by command
                // plus the two from the result set.
                c.Close();
                Assert.Equal("", df.FillSqlCeFromResultSet(cs, rs, "pa2"));
                c.Open();
                Assert.Equal(4, new SqlCeCommand("SELECT COUNT(*) FROM pa2", c).ExecuteScalar());

                var pk = new SqlCeCommand("pk_kn", c) { CommandType = CommandType.TableDirect }.ExecuteResultSet(ResultSetOptions.Updatable);
                // The third line repeats ump 1, so it is reported as unprocessed. dfTag then holds
                // 2, the number of rows that went in, and the second row's name can be read back.
                Assert.Equal("Nespracované riadky č. 3, ", df.Csv2ResultSet(pk, new[] { "1;10;Orná pôda", "2;20;Záhrada", "1;30;dupl" }, new[] { ';' }));
                Assert.Equal("2", df.dfTag);
                Assert.Equal("Záhrada", new SqlCeCommand("SELECT npk FROM pk_kn WHERE ump = 2", c).ExecuteScalar());
            }

            string lite = Path.Combine(Path.GetTempPath(), "gt5lite_" + Guid.NewGuid().ToString("N") + ".db3");
            string liteCs = "Data Source=" + lite;
            using (var l = new SQLiteConnection(liteCs))
            {
                l.Open();
                // cpa is the primary key here, so the SQLite table refuses repeated parcel
                // numbers.
                new SQLiteCommand("CREATE TABLE pa_kn (cpa bigint PRIMARY KEY, cpatxt nvarchar(15), vym int)", l).ExecuteNonQuery();
            }
            var up = new DataSet();
            var t = up.Tables.Add("pa_kn");
            t.Columns.Add("cpa", typeof(long)); t.Columns.Add("cpatxt"); t.Columns.Add("vym", typeof(int));
            t.Rows.Add(7000L, "7", 5);
            // DataSet2Sqlite writes into the table created above. CisSqlite2DataSet then reads the
            // named tables back, and a table name that isn't there gives a non-empty message.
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
            // Two hundred lines make the document long enough that printing must run to at least
            // three pages.
            var rtb0 = new AdvRichTextBox { Text = string.Join("\n", Enumerable.Range(1, 200).Select(i => "Riadok protokolu číslo " + i)) };
            var f = new frmTxtEdit(rtb0.Rtf);
            using (var closer = new ModalCloser(f))
            {
                f.Show();
                // Pumping lets the shown form finish loading before its controls are read.
                Ui.Pump();
                var rtb = Ui.Get<AdvRichTextBox>(f, "rtbAdvTextedit");
                Assert.StartsWith("Riadok protokolu číslo 1", rtb.Text);
                // Selects the first word, "Riadok", for the bold, italic and underline buttons.
                rtb.Select(0, 6);
                Ui.Get<ToolStripButton>(f, "tsBtnBold").PerformClick();
                Ui.Get<ToolStripButton>(f, "tsBtnItal").PerformClick();
                Ui.Get<ToolStripButton>(f, "tsBtnUnderlin").PerformClick();
                Assert.True(rtb.SelectionFont.Bold && rtb.SelectionFont.Italic && rtb.SelectionFont.Underline);
                // Each alignment button must set SelectionAlignment to the value named by its
                // suffix; the loop ends on Left so the first paragraph stays left-aligned.
                foreach (var a in new[] { "Center", "Right", "Justify", "Left" })
                {
                    Ui.Get<ToolStripButton>(f, "tsBtnAlign" + a).PerformClick();
                    Assert.Equal(a, rtb.SelectionAlignment.ToString());
                }
                var margin = Ui.Get<ToolStripTextBox>(f, "tsTbMargin");
                // 60 and -5 each raise a message box, which the closer records in Seen after the
                // pump. The valid 10 reaches the okraje field with no pump, so the value is taken
                // on the text change.
                margin.Text = "60";
                Ui.Pump();
                Assert.Contains(closer.Seen, s => s.Contains("Prekročená maximálna hodnota 50 mm."));
                margin.Text = "-5";
                Ui.Pump();
                Assert.Contains(closer.Seen, s => s.Contains("Zadajte hodnotu od 0 do 50 mm."));
                margin.Text = "10";
                Assert.Equal(10, Ui.Get<int>(f, "okraje"));

                // paragraphs 2 to 4 centred, right and justified: the saved file keeps each alignment
                int line = 1;
                foreach (var a in new[] { "Center", "Right", "Justify" })
                {
                    rtb.Select(rtb.Text.IndexOf("číslo " + ++line + "\n"), 0);
                    Ui.Get<ToolStripButton>(f, "tsBtnAlign" + a).PerformClick();
                }
                string path = Path.Combine(Path.GetTempPath(), "gt5_" + Guid.NewGuid().ToString("N") + ".rtf");
                rtb.SaveFile(path);
                // The saved RTF must show \ql for paragraph 1, then \qc, \qr and \qj for
                // paragraphs 2 to 4, and \ql again from paragraph 5.
                Assert.Matches(@"\\pard\\ql[^\n]*1\n\\par\\pard\\qc\n[^\n]*2\n\\par\\pard\\qr\n[^\n]*3\n\\par\\pard\\qj\n[^\n]*4\n\\par\\pard\\ql\n", File.ReadAllText(path));
                var back = new RichTextBox();
                back.LoadFile(path);
                Assert.StartsWith("Riadok protokolu číslo 1", back.Text);

                // read back, a new first paragraph typed above: each alignment stays with its paragraph
                rtb.Rtf = File.ReadAllText(path);
                rtb.Select(0, 0);
                // Inserting at position 0 pushes every paragraph down by one, which tests that
                // alignment moves with the text and not with the position.
                rtb.SelectedText = "Nový odsek\n";
                rtb.SaveFile(path);
                Assert.Matches(@"\\pard\\qc\n[^\n]*2\n\\par\\pard\\qr\n[^\n]*3\n\\par\\pard\\qj\n[^\n]*4\n\\par\\pard\\ql\n", File.ReadAllText(path));

                // No printer here: the document's own page handler draws the pages on an A4 bitmap.
                int pages = 0;
                // BeginPrint runs first so the page handler starts from the first character of the
                // document.
                Ui.Call(f, "printDocument1_BeginPrint", null, new PrintEventArgs());
                // 827 × 1169 is A4 in hundredths of an inch. The margin bounds leave 79 on each
                // side: 79 + 669 + 79 = 827 and 79 + 1011 + 79 = 1169.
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
namespace GeoTab5.Tests
{
    public class VgiCheckTests
    {
        internal static string Codebook()
        {
            // Builds a SQL Server Compact codebook with the file, layer, symbol and area-tolerance
            // tables the check reads. It has one layer, KLADPAR, and one tolerance row for map
            // code 1 at scale 1000.
            return SqlCeTests.NewDb(
                "CREATE TABLE vgiFiles (subor nvarchar(2), vrstvy nvarchar(200))",
                "INSERT INTO vgiFiles VALUES ('KN', 'KLADPAR,ZAPPAR,ZNACKY')",
                "CREATE TABLE vgiLayers (vrstva nvarchar(10), typ nvarchar(10), znacky nvarchar(1), kluc nvarchar(50), parcis nvarchar(10), atributy nvarchar(50))",
                "INSERT INTO vgiLayers VALUES ('KLADPAR', 'OBJ', '1', '', 'PARCIS', 'PARCIS')",
                "CREATE TABLE vgiSymboly (drp tinyint, pkk nvarchar(50), sym nvarchar(50))",
                "INSERT INTO vgiSymboly VALUES (13, ';16;18;', ';2;')",
                "CREATE TABLE vymOdch (mapaKod tinyint, mierka nvarchar(10), a numeric(6,2), b numeric(6,2))",
                "INSERT INTO vymOdch VALUES (1, '1000', 0.3, 0.0)");
        }

        /// <summary>
        /// Writes a drawing named TEST01 with the given scale in its extent record and one KLADPAR
        /// object. The object's closed outline runs 1000–1010 by 2000–2010, so the parcel's area is
        /// 10 × 10 = 100.
        /// </summary>
        internal static string Vgi(string scale, string parcel)
        {
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "TEST01_" + Guid.NewGuid().ToString("N") + ".vgi");
            System.IO.File.WriteAllLines(file, new[] {
                "&V TEST01 YX",
                "&R 1000.00 2000.00 1100.00 2100.00 " + scale,
                "&O KLADPAR 1",
                "&A PARCIS=" + parcel,
                "&L P 1000.00 2000.00 S=2",
                "N 1000.00 2010.00",
                "N 1010.00 2010.00",
                "N 1010.00 2000.00",
                "N 1000.00 2000.00",
                "&K" });
            return file;
        }

        [Fact]
        public void CheckVgiReadsTheDrawingAndComparesAreas()
        {
            string cis = Codebook();
            string gp = SqlCeTests.NewDb("CREATE TABLE TS_VYMPAR (cpan nvarchar(12), drn tinyint, cpa nvarchar(20), vym int, drp tinyint, pkk smallint, riesena int)",
                "INSERT INTO TS_VYMPAR VALUES ('012340050001', 1, '1234/5', 100, 13, 18, NULL)");
            var chk = new vgiCheck { NameVgi = "TEST01", mapaKnUo = 1, mapaCisNecis = 1, mierkaKN = "1000", mierkaUO = "2880", conCis = new SqlCeConnection(cis) };
            Assert.Equal("", chk.CheckVgi(Vgi("1000", "1234/5")));
            Assert.Empty(chk.errListProp);
            // The parcel number from the drawing is stored in normalised form, the same twelve
            // characters NormParcStr gives for 1234/5 with part 1.
            Assert.Equal("012340050001", chk.dtVgiVym.Rows[0]["cpan"]);
            // doplnTab adds the drawing's area, vymVgi = 100, next to the register's 100. Equal
            // areas leave the error list empty.
            chk.doplnTab(new SqlCeConnection(gp), new SqlCeConnection(cis), "TS_VYMPAR");
            Assert.True(chk.errListProp.Count == 0, string.Join("\n", chk.errListProp));
            Assert.Equal(100, chk.dtVgiVym.Rows[0]["vymVgi"]);

            var bad = new vgiCheck { NameVgi = "TEST01", mapaKnUo = 1, mapaCisNecis = 1, mierkaKN = "1000", mierkaUO = "2880", conCis = new SqlCeConnection(cis) };
            // A scale of 2000 in the drawing against mierkaKN 1000 adds a scale error; a missing
            // file comes back as a message and not an exception.
            bad.CheckVgi(Vgi("2000", "1234/5"));
            Assert.Contains(bad.errListProp, s => s.StartsWith("Mierka vo vete rozsahu výkresu (2000)"));
            Assert.Equal("Zadaný súbor neexistuje. ", bad.CheckVgi("/nie/je.vgi"));

            // a note after the parcel number, a layer named only inside another's name, a short name in the header
            string more = Vgi("1000", "1234/5");
            var lines = System.IO.File.ReadAllLines(more).ToList();
            // Index 4 puts the note right after the PARCIS attribute. The extra object goes just
            // before the closing &K.
            lines.Insert(4, "&A POZN=1");
            // PAR appears inside KLADPAR and ZAPPAR but isn't a layer itself, so it must still be
            // reported as unknown; layers are matched by whole name.
            lines.Insert(lines.Count - 1, "&O PAR 2");
            System.IO.File.WriteAllLines(more, lines);
            var odd = new vgiCheck { NameVgi = "TEST01", mapaKnUo = 1, mapaCisNecis = 1, mierkaKN = "1000", mierkaUO = "2880", conCis = new SqlCeConnection(cis) };
            odd.CheckVgi(more);
            Assert.Equal("012340050001", odd.dtVgiVym.Rows[0]["cpan"]);
            Assert.Contains(odd.errListProp, s => s.StartsWith("Objekt PAR 2") && s.Contains("Neznáma vrstva"));
            // A header name of TE against NameVgi TEST01 must be reported as a wrong file name.
            lines[0] = "&V TE YX";
            System.IO.File.WriteAllLines(more, lines);
            var shortName = new vgiCheck { NameVgi = "TEST01", mapaKnUo = 1, mapaCisNecis = 1, mierkaKN = "1000", mierkaUO = "2880", conCis = new SqlCeConnection(cis) };
            shortName.CheckVgi(more);
            Assert.Contains(shortName.errListProp, s => s.StartsWith("Chybný názov súboru (TE)"));
        }
    }
}
