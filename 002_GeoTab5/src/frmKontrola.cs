/*
 * Checks data held in a SQL Server Compact database and writes the results as a rich-text
 * protocol. Load fills the read-only header boxes from GP_POPIS, TS_POPIS, VYHOTOVITEL and the
 * reku codebook. Štart clears the protocol, reruns prehlad and calls the KontrolaVV checks in a
 * fixed order. Each check's text goes through fillResults, which stores it in a row of arMes,
 * prints it and returns an empty string, so mes starts empty for every section while areErr
 * collects any failure. The protocol can then be opened in an editor, saved as RTF and mailed by
 * MAPI or SMTP.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Data.Common;
using System.Drawing;
using System.IO;

namespace GeoTab5
{
    public partial class frmKontrola : Form
    {
        /// <summary>
        /// Runs the individual checks; the form treats an empty string returned by any of them as
        /// no finding.
        /// </summary>
        KontrolaVV kontr;

        /// <summary>
        /// One row per table: table name, label name, caption, and record count as text. The count
        /// in column 3 is refreshed by prehlad, and the DIEL and STAVBA counts decide whether
        /// sections 4 and 5 run.
        /// </summary>
        string[,] tables;
        /// <summary>
        /// Eleven protocol sections. Column 0 is the title and column 1 the text shown. Column 2 is
        /// "1" when the section printed any text and "0" otherwise. Rows are addressed by the fixed
        /// knt numbers passed to fillResults.
        /// </summary>
        string[,] arMes;
        /// <summary>
        /// Working text of the current section; fillResults returns "", which callers assign back,
        /// so one section's text never leaks into the next.
        /// </summary>
        string mes = "";
        /// <summary>
        /// Shown for a section that got no text and had no preset text.
        /// </summary>
        string ok = "bez chyby\n";
        /// <summary>
        /// Placeholder for missing header values; button1_Click refuses to run while a scale still
        /// equals it, and the scale buttons replace it with a default.
        /// </summary>
        string unknown = "?";
        /// <summary>
        /// Filled only by the codebook lookup in Load, then passed to chkPopPole and chkBradarix.
        /// </summary>
        int lcku = 0;
        /// <summary>
        /// Codebook name of the area, set together with lcku; stays empty when no codebook row is
        /// found.
        /// </summary>
        string lnku = "";
        /// <summary>
        /// Set by any section that reports errors; decides the final picture and is reset at the
        /// start of each run.
        /// </summary>
        bool areErr;
        byte errIndicator;
        /// <summary>
        /// Shared connection to the GP data; each user opens it and closes it again around its own
        /// queries.
        /// </summary>
        System.Data.SqlServerCe.SqlCeConnection conGp;
        System.Drawing.Font fntTitle;
        System.Drawing.Font fntText;


        /// <summary>
        /// konštruktor
        /// </summary>
        public frmKontrola()
        {
            kontr = new KontrolaVV();

            // Counts start as "0", so a failed Count query in prehlad still leaves a parsable
            // value.
            string[,] tb ={{"PARCELA_DS","lblDs","Doterajší stav","0"},
                           {"PARCELA_NS","lblNs","Nový stav","0"},
                           {"DIEL","lblDiel","Zmeny","0"},
                           {"STAVBA","lblStav","Stavby","0"}                
                          };

            tables = tb;
            arMes = new string[11, 3];

            conGp = new System.Data.SqlServerCe.SqlCeConnection(Properties.Settings.Default.GPdataConStr);
            fntTitle = new Font(Control.DefaultFont, FontStyle.Bold | FontStyle.Underline);
            fntText = Control.DefaultFont;

            InitializeComponent();
        }

        /// <summary>
        /// naplnenie textboxov
        /// </summary>
        private void frmKontrola_Load(object sender, EventArgs e)
        {
            // The row numbers here must match the knt values that prehlad and button1_Click pass
            // to fillResults.
            arMes[0, 0] = "\nŠtatistika údajov doterajšieho a nového stavu výkazu výmer\n";
            arMes[1, 0] = "\nKontrola duplicity parciel a dielov\n";
            arMes[2, 0] = "\nKontrola konfliktu podlomených a nepodlomených parcelných čísel\n";
            arMes[3, 0] = "\nKontrola úplnosti údajov Doterajšieho a Nového stavu.\n";
            arMes[4, 0] = "\nKontrola súvislostí parciel a dielov.\n";
            arMes[5, 0] = "\nKontrola stavieb.\n";
            arMes[6, 0] = "\nKontrola popisových polí.\n";
            arMes[7, 0] = "\nKontrola súboru VGI pre C-Kn.\n";
            arMes[8, 0] = "\nKontrola súboru VGI pre UO.\n";
            arMes[9, 0] = "\nKontrola súladu so BRADARIX.\n";
            arMes[10, 0] = "\nKontrola Technickej správy.\n";

            // Kept open across the three header queries and closed before the codebook lookup,
            // which uses its own connection.
            conGp.Open();

            string sqlPopis = "Select cku,nku,nok,zpmz from GP_POPIS";
            System.Data.SqlServerCe.SqlCeCommand cmdP = new System.Data.SqlServerCe.SqlCeCommand(sqlPopis, conGp);
            System.Data.SqlServerCe.SqlCeDataReader rdrP = cmdP.ExecuteReader();
            // Only the first GP_POPIS row is used. Without one, the boxes show the placeholder and
            // ZPMZ stays empty, which the VGI name check later pads to "0000".
            if (rdrP.Read())
            {
                tbCku.Text = rdrP["cku"].ToString();
                tbKu.Text = rdrP["nku"].ToString();
                tbOkres.Text = rdrP["nok"].ToString();
                tbZpmz.Text = rdrP["zpmz"].ToString();
            }
            else
            {
                tbCku.Text = unknown;
                tbKu.Text = unknown;
                tbOkres.Text = unknown;
                tbZpmz.Text = "";
            }
            rdrP.Close();

            cmdP.CommandText = "Select mapa_KN,mierka_KN,mierka_UO,vgiFile from TS_POPIS";
            rdrP = cmdP.ExecuteReader();
            if (rdrP.Read())
            {
                // mapa_KN holds 1 or 2 and maps to combo index 0 or 1, so a stored 2 selects
                // "nečíselná"; NULL selects index 0. The unboxing cast needs the column to arrive
                // as a byte. Changing SelectedIndex from its initial -1 raises
                // cmbMapaKn_SelectedIndexChanged, which writes the value back to TS_POPIS.
                this.cmbMapaKn.SelectedIndex = ((rdrP["mapa_KN"] == System.DBNull.Value) ? 0 : ((byte)rdrP["mapa_KN"] - 1));
                this.tbMierkaKn.Text = rdrP["mierka_KN"].ToString();
                this.tbMierkaUO.Text = rdrP["mierka_UO"].ToString();
                // Only the C-KN VGI path is loaded; the UO path starts empty each time the form
                // opens.
                this.tbVgiFileCkn.Text = (rdrP["vgiFile"] == System.DBNull.Value) ? "" : rdrP["vgiFile"].ToString();
            }
            else
            {
                // Index -1 keeps Štart blocked until a map type is chosen.
                this.cmbMapaKn.SelectedIndex = -1;
                this.tbMierkaKn.Text = unknown;
                this.tbMierkaUO.Text = unknown;
            }
            rdrP.Close();

            cmdP.CommandText = "Select [email] From VYHOTOVITEL";
            // With no VYHOTOVITEL row, ExecuteScalar returns null and ToString throws. The catch
            // turns that, or any query failure, into an empty address.
            try { tbEmailAddress.Text = cmdP.ExecuteScalar().ToString(); }
            catch { tbEmailAddress.Text = ""; }
            conGp.Close();

            // Called directly because an address that stays empty raises no TextChanged, so the
            // mail buttons would otherwise keep their designer state.
            enabBtns();

            int num = 0;
            // The codebook lookup runs only for a positive numeric cku. The placeholder "?" fails
            // the parse, so tbKuSkratka, tbPracCku, lcku and lnku keep their defaults.
            if (Int32.TryParse(tbCku.Text, out num))
            {
                if (num > 0)
                {
                    
                    using (System.Data.SqlServerCe.SqlCeConnection con = new System.Data.SqlServerCe.SqlCeConnection(Properties.Settings.Default.CodebookConnectionString))
                    {
                        con.Open();
                        string sql = "Select cisku,sku,pcr,nazov from reku Where cisku = @cisku";

                        System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand(sql, con);
                        cmd.Parameters.AddWithValue("@cisku", num);

                        System.Data.SqlServerCe.SqlCeDataReader rdr = cmd.ExecuteReader();
                        if (rdr.Read())
                        {
                            tbKuSkratka.Text = rdr["sku"].ToString().Trim();
                            tbPracCku.Text = rdr["pcr"].ToString().Trim();
                            // The cast requires cisku to come back as an int.
                            lcku = (int)rdr["cisku"];
                            lnku = rdr["nazov"].ToString().Trim();
                        }
                    }
                }
            }

            // Prints the header and record counts, so the protocol is not empty before Štart is
            // pressed.
            prehlad();
        }

        /// <summary>
        /// Samotný prehľad obsahu VV
        /// </summary>
        private void prehlad()
        {
            // SelectionFont set before AppendText applies to the text appended next, so the title
            // is bold and underlined and the following text plain.
            rtbErrors.SelectionFont = fntTitle;
            string s = string.Format("Protokol o kontrole ({0})\n\n", DateTime.Now);
            rtbErrors.AppendText(s);
            rtbErrors.SelectionFont = fntText;

            s = string.Format("Katastrálne územie {0}, okres {1}, ZPMZ č. {2} \n", tbKu.Text, tbOkres.Text, tbZpmz.Text);
            // The UO map is always written as nečíselná; only the C-KN map type comes from the
            // combo box.
            s += string.Format("Katastrálna mapa {0}, mierka 1 : {1}, Mapa UO nečíselná, mierka 1 : {2}. \n\n", this.cmbMapaKn.SelectedItem, this.tbMierkaKn.Text, this.tbMierkaUO.Text);
            rtbErrors.AppendText(s);

            int upperbond = tables.GetLength(0);

            System.Data.SqlServerCe.SqlCeCommand cmd = conGp.CreateCommand();

            conGp.Open();

            for (int i = 0; i < upperbond; i++)
            {
                // Table names come only from the fixed tables array. A failed count keeps the
                // previous value in column 3 (initially "0").
                cmd.CommandText = "Select Count(*) from " + tables[i, 0];
                try { tables[i, 3] = cmd.ExecuteScalar().ToString(); }
                catch { }

                // Example: a count of 12 for DIEL gives "Zmeny - počet záznamov: 12."; a count of
                // 0 gives the no-data line instead.
                if (tables[i, 3] == "0")
                {
                    mes += string.Format("{0} - žiadne údaje v tabuľke výkazu výmer.\n", tables[i, 2]);
                }
                else
                {
                    mes += string.Format("{0} - počet záznamov: {1}.\n", tables[i, 2], tables[i, 3]);
                }
            }
            conGp.Close();

            // The statistics always go to section 0. mes holds one line per table, so the section
            // is flagged "1".
            mes = fillResults(mes, 0);

   
        }

        /// <summary>
        /// Spustenie vyhodnotenia
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            areErr = false;
            // A rerun starts every section afresh.
            for (int i = 0; i < arMes.GetLength(0); i++) arMes[i, 1] = null;

            // je zadaná mierka máp?
            if (cmbMapaKn.SelectedIndex == -1 || tbMierkaKn.Text == unknown || tbMierkaUO.Text == unknown || string.IsNullOrEmpty(tbMierkaKn.Text) || string.IsNullOrEmpty(tbMierkaUO.Text))
            {
                // Both scales and the map type must be set; the run stops before anything in the
                // protocol is cleared.
                MessageBox.Show("Najprv doplňte údaje o mapovom operáte - typ mapy KN a mierky máp.", this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // je iskn databáza
            bool canProceed = false;
            // Without ISKN the user may go on. The BRADARIX section is then replaced by a notice.
            if (!GeoTab.iskn)
            {
                if (MessageBox.Show("Nie je ešte pripojená databáza ISKN, pokračovať?", this.Text,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    canProceed = true;
                }
                else
                {
                    canProceed = false;
                }
            }
            else
            {
                canProceed = true;
            }

            if (canProceed)
            {
                // pre formátovanie textu v RichTextBoxe kvôli výpočtu tabulátorov
                float MmPerInch = (float)0.0393701;             // mm na palec
                // Graphics from the RichTextBox supplies the horizontal DPI; it is disposed at
                // once because only that number is needed.
                Graphics gfx = rtbErrors.CreateGraphics();
                float dpiX1 = gfx.DpiX;         // DPI nastavenia čo vypisovacie PC používa
                gfx.Dispose();
                // šírka strany 210 mm
                float effPrWidth = (210 * dpiX1 * MmPerInch);       // pri výpočtoch efektívnej šírky užitočnej plochy

                // Worked example for effPrWidth: at 96 DPI the 210 mm page is 210 × 96 × 0.0393701
                // ≈ 794 pixels.
                float flSizeWidthRefMm = (float)9.0;      // referenčný rozmer v mm
                float currFntSize = Control.DefaultFont.Size;   // aktuálny font
                int clmnDistRefMm = 25;           // vzdialenosť 
                // Scales the 25 mm reference distance by font size over 9: with an 8.25-point
                // default font, 8.25 / 9 × 25 ≈ 22.9, rounded to 23 mm.
                int clmnDist = Convert.ToInt32(((currFntSize / flSizeWidthRefMm) * clmnDistRefMm));

                // Clearing the box and calling prehlad again refreshes the counts in tables column
                // 3 that sections 4 and 5 read below, so this must come before those checks.
                rtbErrors.Text = "";
                prehlad();


                // Busy picture while the checks run; the result picture replaces it at the end.
                pictureBox1.Image = Properties.Resources.Gears1;
                // Each section follows one pattern: call the check, mark areErr when text came
                // back, then let fillResults print it and reset mes.
                mes = kontr.chkDupl();
                if (!string.IsNullOrEmpty(mes))
                {
                    areErr = true;
                    errIndicator = 2;
                }
                mes = fillResults(mes, 1);

                mes = kontr.chkOdvodeneParc();
                if (!string.IsNullOrEmpty(mes))
                {
                    areErr = true;
                    errIndicator = 2;
                }
                mes = fillResults(mes, 2);

                // Two checks share section 3; a newline separates their texts only when the first
                // one reported something.
                mes = kontr.chkUplneDsNS(); ;
                if (mes != "") mes += "\n";
                mes += kontr.chkPkkStav();
                areErr = (mes == "") ? areErr : true;
                mes = fillResults(mes, 3);

                // vykaz výmer obsahuje diely?
                int numD = 0;
                // výkaz výmer obsahuje diely
                if (Int32.TryParse(tables[2, 3], out numD))
                {
                    if (numD > 0)
                    {
                        // The four part checks append into one text for section 4.
                        mes = kontr.ChkDielIntegrity();
                        mes += kontr.ChkDielVymDs();
                        mes += kontr.chkDielVymNs();
                        mes += kontr.chkDielAllDs();
                    }
                    else
                    {
                        arMes[4, 1] = "Výkaz výmer neobsahuje časť Zmeny - nekontrolované.\n";
                        arMes[4, 2] = "0";
                    }

                    areErr = (mes == "") ? areErr : true;
                    mes = fillResults(mes, 4);
                }
                else
                {
                    // The message is stored directly in arMes and flagged "1", with areErr set.
                    arMes[4, 1] = "Chyba v určení počtu dielov.\n";
                    arMes[4, 2] = "1";
                    areErr = true;
                }

                int numST = 0;
                // Same pattern for the STAVBA count and section 5.
                if (Int32.TryParse(tables[3, 3], out numST))
                {
                    if (numST > 0)
                    {
                        mes = kontr.chkStavba();
                    }
                    else
                    {
                        arMes[5, 1] = "Výkaz výmer neobsahuje Stavby - nekontrolované.\n";
                        arMes[5, 2] = "0";
                    }
                    areErr = (mes == "") ? areErr : true;
                    mes = fillResults(mes, 5);
                }
                else
                {
                    arMes[5, 1] = "Chyba v určení počtu stavieb.\n";
                    arMes[5, 2] = "1";
                    areErr = true;
                }

                mes = kontr.chkPopPole(lcku, lnku);
                areErr = (mes == "") ? areErr : true;
                mes = fillResults(mes, 6);

                // Some checks return error text and result text joined by '|'. The part before it
                // goes to mes and the rest to the result text. Example: "err|res" gives yy 3, so
                // mes gets "err" and resKN gets "res". With no '|', yy is -1 and the whole string
                // becomes result text. With '|' first, only the results remain.
                char glue = '|';
                string stemp = "";
                string resKN = "";
			
                // 1 for the first map type in the combo (číselná), 2 for nečíselná.
                byte mierkaKN = 1;
                if (cmbMapaKn.SelectedIndex == 1) mierkaKN = 2;
	    
                // kontrola VGI C-KN
                mes = chkVgiFname("KN",tbVgiFileCkn.Text);
                // The name check runs first, even for an empty path. An empty path therefore
                // reports both the name message and the missing-file line.
                if (!string.IsNullOrEmpty(tbVgiFileCkn.Text) && File.Exists(tbVgiFileCkn.Text))
                {
                    stemp = kontr.chkVgi(mierkaKN, tbMierkaKn.Text, tbMierkaUO.Text, 1,tbVgiFileCkn.Text);
                    int yy = stemp.IndexOf(glue);
                    if (yy > 0) mes += stemp.Substring(0, yy);
                    resKN += stemp.Substring(yy + 1);

                }
                else
                {
                    mes = mes + string.Format("Súbor VGI pre C-Kn ({0}) neexistuje. ",tbVgiFileCkn.Text) + "\n";
                }
                areErr = (mes == "") ? areErr : true;

                // Tab stops are set before section 7 is appended, so tab characters in the VGI
                // results line up on the computed columns.
                rtbErrors.SelectionTabs = ComputeTabs(dpiX1, clmnDist, effPrWidth);

                // Result text is printed ahead of the error text. fillResults flags the section
                // whenever the combined text is non-empty, results included, while only mes feeds
                // areErr.
                mes = fillResults(resKN+ mes, 7);

                // kontrola VGI UO
                stemp = chkVgiFname("UO", tbVgiFileUo.Text);
                // An empty UO path is not reported here; the register E check below reports it
                // when PARCELA_DS needs a UO file.
                if (!stemp.ToUpper().Contains("ŽIADNY")) mes += stemp;

                if (!string.IsNullOrEmpty(tbVgiFileUo.Text) && File.Exists(tbVgiFileUo.Text))
                {
                    // The fourth argument is 1 in the C-KN call and 2 here.
                    stemp = kontr.chkVgi(mierkaKN, tbMierkaUO.Text,tbMierkaUO.Text, 2,tbVgiFileUo.Text);
                    int yy = stemp.IndexOf(glue);
                    if (yy > 0) mes += stemp.Substring(0, yy);
                    resKN = stemp.Substring(yy + 1);
                    
                }
                else
                {
                    // A missing UO file is reported in the results, which no longer hold the C-KN
                    // ones, not in mes, so on its own it does not set areErr.
                    resKN = string.Format("Súbor VGI pre UO ({0}) neexistuje. ",tbVgiFileUo.Text) + "\n";
                }

                System.Data.SqlServerCe.SqlCeCommand cmd = conGp.CreateCommand();

                // A failed query counts as 0, so the register E hint below is then skipped.
                cmd.CommandText = "Select Count(cpa) From PARCELA_DS Where [drn] = 2";
                conGp.Open();
                int pocEUO = 0;
                try { pocEUO = (int)cmd.ExecuteScalar(); }
                catch { pocEUO = 0; }

                conGp.Close();
                // Only an empty UO path triggers this; a path to a missing file is already
                // reported in the results.
                if (pocEUO > 0 && string.IsNullOrEmpty(tbVgiFileUo.Text))
                {
                    mes += string.Format("Výkaz výmer obsahuje parcely registra E ({0}) a súbor VGI pre UO nie je zadaný. \n",pocEUO);
                }

                areErr = (mes == "") ? areErr : true;
                mes = fillResults(resKN + mes, 8);

                // kontrola BRADARIX
                if (GeoTab.iskn)
                {
                    stemp = kontr.chkBradarix(mierkaKN, tbMierkaUO.Text, tbMierkaUO.Text, lcku, lnku);
                    int yy = stemp.IndexOf(glue);
                    if (yy > 0) mes += stemp.Substring(0, yy);
                    resKN = stemp.Substring(yy + 1);
                    areErr = (mes == "") ? areErr : true;
                }
                else
                {
                    // This notice does not set areErr, so a run without ISKN can still end with
                    // the green picture when nothing else failed.
                    mes = "BRADARIX nepripojené.";
                    resKN = "";
                }
                // The newline separates the error text from the BRADARIX results.
                mes = fillResults(mes + "\n" + resKN, 9);


                // Reuses the command created on conGp; section 10 appears in the protocol only
                // when suradnice holds at least one row.
                cmd.CommandText = "Select Count(cb) From suradnice";
                conGp.Open();
                pocEUO = 0;
                try { pocEUO = (int)cmd.ExecuteScalar(); }
                catch { pocEUO = 0; }
                conGp.Close();

                if (pocEUO > 0)
                {
                    string s1="";
                    char c = '-';
                    string temp = "Kontrola bodov VGI v zoznamoch súradníc Technickej správy";
                    // Comparing VGI points needs the C-KN file. Each subsection title is
                    // underlined by PadRight on an empty string, which yields temp.Length dashes.
                    if (!File.Exists(tbVgiFileCkn.Text))
                    {
                        mes += temp + "\n" + "".PadRight(temp.Length,c) + "\n" + string.Format("VGI súbor {0} neexistuje.\n",tbVgiFileCkn.Text);
                    }
                    else
                    {
                        // The title is added only when the check returned text, so a clean result
                        // adds nothing.
                        s1 = kontr.chkVgiVsBody();
                        if (s1 != "")
                        {
                            s1 = temp + "\n" + "".PadRight(temp.Length,c) + "\n" + s1;
                        }
                        mes += s1;
                    }

                    temp = "\nKontrola novych bodov v zapisniku merania";
                    string s2 = "";
                    // The new-point check runs even when the VGI file is missing.
                    s2 += kontr.chkNovBodVsVypocet();
                    if (s2 != "")
                    {
                        
                        s2 = temp + "\n" + "".PadRight(temp.Length,c) + "\n" + s2;
                    }
                    mes += s2;

                    areErr = (mes == "") ? areErr : true;
                    mes = fillResults(mes, 10);
                }
            }

            // areErr reflects every section that set it during this run.
            if (!areErr)
            {
                pictureBox1.Image = Properties.Resources.checkmarkBigGreen;
            }
            else
            {
                pictureBox1.Image = Properties.Resources.exclamationBigRed;
            }            
 
        }

        /// <summary>
        /// vyplnenie textu do rtb
        /// </summary>
        private string fillResults(string lmes, int knt)
        {
            // When lmes is empty, any text the caller preset (such as the "not checked" notes) is
            // kept, and ok is used only when none was set. The return value is always "", which
            // callers store back into mes.
            if (lmes != "")
            {
                arMes[knt, 1] = lmes;
                arMes[knt, 2] = "1";
            }
            else
            {
                arMes[knt, 1] = arMes[knt, 1] == null ? ok : arMes[knt, 1];
                arMes[knt, 2] = "0";
            }

            rtbErrors.SelectionFont = fntTitle;
            rtbErrors.AppendText(arMes[knt, 0]);
            rtbErrors.SelectionFont = fntText;
            rtbErrors.AppendText(arMes[knt, 1]);

            return "";
        }

        /// <summary>
        /// Uloženie typu mapy KN
        /// </summary>
        private void cmbMapaKn_SelectedIndexChanged(object sender, EventArgs e)
        {
            string tableName = "TS_POPIS";
            // Uses its own connection, so it also works while conGp is open during Load.
            using (System.Data.SqlServerCe.SqlCeConnection con = new System.Data.SqlServerCe.SqlCeConnection(Properties.Settings.Default.GPdataConStr))
            {
                string sql = "";

                byte mapNecislo = 1;
                if (cmbMapaKn.SelectedIndex == 1)
                    mapNecislo = 2;

                con.Open();
                System.Data.SqlServerCe.SqlCeCommand command1 = new System.Data.SqlServerCe.SqlCeCommand("Select Count(*) from " + tableName, con);
                // An existing TS_POPIS gets mapa_KN set in every row, since the Update has no
                // Where clause; an empty table gets one row with ROOT_Id 0. Index 1 stores 2, and
                // any other index, including -1, stores 1.
                int num = (int)command1.ExecuteScalar();

                if (num > 0)
                {
                    sql = "Update [" + tableName + "] Set mapa_KN = " + mapNecislo;
                }
                else
                {
                    sql = "Insert into [" + tableName + "] (mapa_KN, ROOT_Id) Values (" + mapNecislo + ", 0)";
                }

                System.Data.SqlServerCe.SqlCeCommand command2 = new System.Data.SqlServerCe.SqlCeCommand(sql, con);
                command2.ExecuteNonQuery();
                con.Close();
            }
        }

        /// <summary>
        /// Nastaviť mierku v tetxboxe
        /// </summary>
        private void btnMierkaKN_Click(object sender, EventArgs e)
        {
            // mod 1 is sent with the map type from the combo (1 or 2).
            byte mod = 1;
            byte mapNecislo = 1;
            if (cmbMapaKn.SelectedIndex == 1) mapNecislo = 2;
            byte mapa = mapNecislo;
            // The placeholder becomes a starting scale of 1000. The box then takes whatever the
            // dialog leaves in its Tag after ShowDialog returns.
            string ms = tbMierkaKn.Text == unknown ? "1000" : tbMierkaKn.Text;
            frmMierka frm = new frmMierka(mod, mapa, ms);
            frm.ShowDialog();
            tbMierkaKn.Text = frm.Tag.ToString();
        }

        /// <summary>
        /// Nastaviť mierku v tetxboxe
        /// </summary>
        private void btnMierkaUO_Click(object sender, EventArgs e)
        {
            byte mod = 2;
            byte mapa = 2;
            // UO uses mod 2, map type 2 and a default scale of 2880.
            string ms = tbMierkaUO.Text == unknown ? "2880" : tbMierkaUO.Text;
            frmMierka frm = new frmMierka(mod, mapa, ms);
            frm.ShowDialog();
            tbMierkaUO.Text = frm.Tag.ToString();
        }

        /// <summary>
        /// Výber názvu súboru VGI
        /// </summary>
        private void btnVgiFileCkn_Click(object sender, EventArgs e)
        {
            // Both VGI buttons share openFileDialog1 and start in the PracAdr working folder; a
            // cancel leaves the current path unchanged.
            openFileDialog1.InitialDirectory = Properties.Settings.Default.PracAdr;
            openFileDialog1.Filter = "Súbor VGI|*.vgi";
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                tbVgiFileCkn.Text = openFileDialog1.FileName;
            }

        }

        /// <summary>
        /// Výber názvu súboru VGI
        /// </summary>
        private void btnVgiFileUo_Click(object sender, EventArgs e)
        {
            openFileDialog1.InitialDirectory = Properties.Settings.Default.PracAdr;
            openFileDialog1.Filter = "Súbor VGI|*.vgi";
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                tbVgiFileUo.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Výpočet tabulátorov
        /// </summary>
        private int[] ComputeTabs(float dpiX1, int colDistMm, float pgWidth)
        {
            float MmPerInch = (float)0.0393701;             // mm na palec

            List<int> aTabStops = new List<int>();           // pole pre tabulátory aktuálnej šírky
            // Worked example at 96 DPI with colDistMm 23: 23 × 0.0393701 × 96 ≈ 86.9, rounded to
            // 87 pixels.
            int clmnDistPix = Convert.ToInt32((colDistMm * MmPerInch) * dpiX1); // vzdialenosť tabulátora v pixeloch
            int aTabToAdd = 0;           // prechodný tabulátor
            int i = 0;

            // With 87-pixel steps and a width of about 794, the stops are 0, 87, 174, … up to 696.
            // The next value, 783, is not below 794 − 87 ≈ 707, so the loop breaks with 9 entries.
            // The cap of 32 bounds the array whatever the width.
            for (i = 0; i < 32; i++)    // najviac 32 tabulátorov
            {
                aTabToAdd = i * clmnDistPix;
                // The last stop must leave a full column width before the page edge.
                if (aTabToAdd >= pgWidth - clmnDistPix) break;
                aTabStops.Add(aTabToAdd);
            }

            int[] array = aTabStops.ToArray();

            return array;

        }

        /// <summary>
        /// Zobrazenie RTF protokolu v textovom editore
        /// </summary>
        private void btnProtokol_Click(object sender, EventArgs e)
        {
            
            string RText = this.rtbErrors.Rtf;
            // The editor gets the RTF as a string plus a default file name of GeoTab.saveFileName
            // with _Kontrola. It is shown modeless and works on the text as it is at this moment.
            Form fr1 = new Funkcie.frmTxtEdit(RText) { intDir = GeoTab5.Properties.Settings.Default.PracAdr, fileName = GeoTab.saveFileName + "_Kontrola" };
            fr1.Show();
        }

        private void enabBtns()
        {
            // The two mail buttons are switched together, and any non-empty text enables them.
            if (tbEmailAddress.Text == "")
            {
                this.btnSendEmail.Enabled = false;
                this.btnSetEmail.Enabled = false;
            }
            else
            {
                this.btnSendEmail.Enabled = true;
                this.btnSetEmail.Enabled = true;
            }
        }

        private void tbEmailAddress_TextChanged(object sender, EventArgs e)
        {
            enabBtns();
        }

        private void btnSetEmail_Click(object sender, EventArgs e)
        {
            // The current mail settings are copied into the dialog and read back after it closes,
            // whichever button closed it, then saved.
            Funkcie.frmSetEmail fse = new Funkcie.frmSetEmail();
            fse.mailFrom = Properties.Settings.Default.EmailFrom;
            fse.mailServer = Properties.Settings.Default.EmailServer;
            fse.mailPort = Properties.Settings.Default.EmailPort;
            fse.mailSSL = Properties.Settings.Default.EmailSSL;
            fse.ClientOrSet = Properties.Settings.Default.EmailClient;
            // Epd holds the value that sendMailFromOwn passes to decryptStringFromBytes_AES; psw
            // is handed over and stored back in that same form.
            if (!string.IsNullOrEmpty(Properties.Settings.Default.Epd)) fse.psw = Properties.Settings.Default.Epd;
            else fse.psw = "";

            fse.ShowDialog();

            Properties.Settings.Default.EmailFrom = fse.mailFrom;
            Properties.Settings.Default.EmailServer = fse.mailServer;
            Properties.Settings.Default.EmailPort = fse.mailPort;
            Properties.Settings.Default.EmailSSL = fse.mailSSL;
            Properties.Settings.Default.EmailClient = fse.ClientOrSet;
            Properties.Settings.Default.Epd = fse.psw;

            Properties.Settings.Default.Save();
        }

        private void btnSendEmail_Click(object sender, EventArgs e)
        {
            // kontrolný protokol sa posiela v RTF formáte ako príloha

            string fsubj = tbKuSkratka.Text.Trim() + tbZpmz.Text.PadLeft(4, '0') + " Kontrola";
            // Subject example: sku "AB" and ZPMZ "123" give "AB0123 Kontrola", which also serves
            // as the attachment file name without extension.
            string fAttachment = "";
            saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            // When the PracAdr folder exists, the protocol is saved there without asking;
            // otherwise the user picks a location.
            if (System.IO.Directory.Exists(Properties.Settings.Default.PracAdr))
            {
                fAttachment = Properties.Settings.Default.PracAdr + "\\" + fsubj + ".rtf";
                saveProt(fAttachment);
            }
            else
            {
                saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                saveFileDialog1.FileName = fsubj;
                saveFileDialog1.Filter = "Rich Text (*.rtf)|*.rtf";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    fAttachment = saveFileDialog1.FileName;
                    saveProt(saveFileDialog1.FileName);
                }
            }

            // A cancelled save dialog leaves no attachment, and nothing is sent.
            if (string.IsNullOrEmpty(fAttachment)) return;

            int ecMode = Properties.Settings.Default.EmailClient;

            string resM = "";
            this.Cursor = Cursors.WaitCursor;

            // EmailClient 1 sends through the MAPI client and 2 through SmtpClient; any other
            // value sends nothing and only restores the cursor.
            switch (ecMode)
            {
                case 1:
                    resM = sendMailFromClient(fAttachment, fsubj);
                    MessageBox.Show(resM, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case 2:
                    resM = sendMailFromOwn(fAttachment, fsubj);
                    MessageBox.Show(resM, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// pošle súbor zmien s MapiEmailu
        /// </summary>
        private string sendMailFromClient(string fAttachment, string subj)
        {

            // The mail program shows a popup for the message, and this method returns the fixed
            // text Hotovo.
            string res1 = "Hotovo";
            Funkcie.MAPI lEmail = new Funkcie.MAPI();
            lEmail.AddAttachment(fAttachment);
            lEmail.AddRecipientTo(tbEmailAddress.Text);
            lEmail.SendMailPopup(subj, "Kontrolný protokol vo formáte RTF (Wordpad, MS Word, OpenOffice) v prílohe.");

            return res1;
        }

        /// <summary>
        /// pošle súbor zmien s .NET connectom
        /// </summary>
        private string sendMailFromOwn(string fAttachment, string subj)
        {
            string res1 = "";

            // odosielateľ
            MailMessage email = new MailMessage();
            // The From address also serves as the SMTP user name in the credentials below.
            email.From = new MailAddress(Properties.Settings.Default.EmailFrom);
            // server
            SmtpClient SmtpServer = new SmtpClient();
            
            SmtpServer.Port = Properties.Settings.Default.EmailPort;
            SmtpServer.EnableSsl = Properties.Settings.Default.EmailSSL;
            SmtpServer.DeliveryMethod = SmtpDeliveryMethod.Network;

            Funkcie.clsCrDec2 crp = new Funkcie.clsCrDec2();
            // The stored Epd value is decrypted here and used only for the SMTP credentials.
            string pass1 = crp.decryptStringFromBytes_AES(Properties.Settings.Default.Epd);
                 
            SmtpServer.Credentials = new System.Net.NetworkCredential(email.From.Address, pass1);
            SmtpServer.Host = Properties.Settings.Default.EmailServer;


            email.To.Add(new MailAddress(tbEmailAddress.Text));

            email.IsBodyHtml = true;
            string eBody = "Kontrolný protokol vo formáte RTF (Wordpad, MS Word, OpenOffice) v prílohe.";

            email.Subject = subj;
            email.Body = eBody;

            // príloha
            Attachment attachment;
            attachment = new Attachment(fAttachment);
            email.Attachments.Add(attachment);


            try
            {
                SmtpServer.Send(email);

                res1 = "Pošta bola odoslaná.";

            }
            catch (Exception ex)
            {
                string inner1 = "";
                if (ex.InnerException != null)
                {
                    // The message shown comes from the innermost exception, up to two levels down;
                    // ex.Message is used only when there is no inner exception.
                    inner1 = ex.InnerException.InnerException != null ? ex.InnerException.InnerException.Message : ex.InnerException.Message;
                }
                else
                {
                    inner1 = ex.Message;
                }
                if (string.IsNullOrEmpty(inner1))
                {
                    res1 = "Poštu sa nepodarilo odoslať.";
                }
                else
                {
                    res1 = "Poštu sa nepodarilo odoslať: " + inner1;
                }

            }
            finally
            {
                // Releases the attachment, so the protocol file can be saved again.
                email.Dispose();
                SmtpServer.Dispose();
            }


            return res1;
        }

        private string saveProt(string protFname)
        {

            string res1 = "";

            // RichNoOleObjs writes RTF without OLE objects; the returned string is always empty.
            rtbErrors.SaveFile(protFname, RichTextBoxStreamType.RichNoOleObjs);

            return res1;
        }

        private string chkVgiFname(string KnUo, string filnam)
        {
            string vysl = "";

            if (!string.IsNullOrEmpty(filnam))
            {
                // Worked example: "AB0123kn_m.vgi" gives f2 "AB0123kn_m", p1 "AB", p2 "0123" and
                // p3 "KN". PadRight(8) keeps every Substring in range for shorter names; for
                // example, "AB12" becomes "AB12" plus four spaces, and p3 is then two spaces.
                string f1 = Path.GetFileName(filnam);
                string f2 = Path.GetFileNameWithoutExtension(filnam);

                string p1 = f2.PadRight(8).Substring(0, 2); ;
                string p2 = f2.PadRight(8).Substring(2, 4); ;
                string p3 = f2.PadRight(8).Substring(6, 2).ToUpper(); ;

                // IsMatch with these unanchored patterns accepts the pattern anywhere in the name,
                // and IgnoreCase also lets "KN" or "Uo" match. The unescaped dot before vgi
                // matches any character.
                string kn = @"([a-z]|[A-Z]){2}[0-9]{4}kn_(m|t|i)(_[1-9]_[1-9]){0,1}.vgi";
                string uo = @"([a-z]|[A-Z]){2}[0-9]{4}uo(_[1-9]_[1-9]){0,1}.vgi";


                string s1 = "";
                string s2 = "";

                if (System.Text.RegularExpressions.Regex.IsMatch(f1, kn, System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                {
                    if (p1.ToUpper() != this.tbKuSkratka.Text.ToUpper())
                    {

                        vysl += "Prvé dva znaky názvu súboru (" + p1 + ") nezodpovedajú skratke katastrálneho územia (" + this.tbKuSkratka.Text + "). ";
                    }
                    // Both sides are left-padded with zeros to four digits, so "0123" in the name
                    // equals a ZPMZ of "123".
                    if (p2.PadLeft(4, '0') != this.tbZpmz.Text.PadLeft(4, '0'))
                    {
                        vysl += "Tretí až šiesty znak názvu súboru (" + p2 + ") nezodpovedá číslu ZPMZ (" + this.tbZpmz.Text + "). ";
                    }
                    // KnUo comes from the caller as "KN" or "UO", so a kn-style name given for the
                    // UO file fails here with p3 "KN".
                    if (KnUo != p3)
                    {
                        vysl += string.Format("Siedmy až ôsmy znak názvu ({0}) nezodpovedá skratke príslušného operátu ({1}). ", p3, KnUo);
                    }
                }
                else if (System.Text.RegularExpressions.Regex.IsMatch(f1, uo, System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                {
                    // UO-style names carry no operation code in characters 7–8, so only the area
                    // abbreviation and ZPMZ are compared.
                    s1 = p1;
                    s2 = p2;
                    

                    if (s1.ToUpper() != this.tbKuSkratka.Text.ToUpper())
                    {

                        vysl += "Prvé dva znaky názvu súboru (" + s1 + ") nezodpovedajú skratke katastrálneho územia (" + this.tbKuSkratka.Text + "). ";
                    }
                    if (s2.PadLeft(4, '0') != this.tbZpmz.Text.PadLeft(4, '0'))
                    {
                        vysl += "Tretí až šiesty znak názvu súboru (" + s2 + ") nezodpovedá číslu ZPMZ (" + this.tbZpmz.Text + "). ";
                    }
                }

                else
                {
                    // A name matching neither pattern gets only this format hint; its parts are
                    // not compared.
                    vysl = "Názov súboru musí byť v tvare [AA9999KK(_t)_9_9.vgi], alebo [03AA9999kn.vgi]. ";
                }
            }
            else
            {
                // The caller for the UO file filters out this wording with its upper-case ŽIADNY
                // test.
                vysl += string.Format("Žiadny súbor VGI pre {0}. ",KnUo);
            }

            if (vysl != "")
            {
                // Any finding is prefixed with the operation name and ends with a single newline;
                // with no finding the method returns "".
                vysl = string.Format("Názov súboru VGI pre {0}: ",KnUo) + vysl + "\n";
            }

            return vysl;
        }

    }
}
