/*
 * Builds a technical report as formatted rich text inside a rich text box, taking its data from
 * two SQL Server Compact databases: project data through conGp and a codebook through connCis.
 * MakeTechSpr sets up tab stops, the font and the table header strings, and fills the label and
 * line-break columns of the udaje array. It then calls the ten section builders in a fixed order,
 * and each one appends its heading and body to the end of the box. MakeVseob reads the record
 * values that the GNSS, terrestrial and map-matching sections print later, so it must run before
 * them. The table helpers open conGp, turn rows into tab-separated lines and close it again, and
 * the finished document is read back as RTF through rtfText.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data.SqlServerCe;
using System.Text;
using System.Windows.Forms;
using Funkcie;
using Settings = GeoTab5.Properties.Settings;

namespace GeoTab5
{
    /// <summary>
    /// Component that holds the rich text box receiving all output; a caller constructs it, calls
    /// MakeTechSpr and then reads rtfText.
    /// </summary>
    public class rtbTS_template : System.ComponentModel.Component
    {
        private System.ComponentModel.IContainer components;
        private Funkcie.AdvRichTextBox advRtbVirtual;

        Encoding encod = Encoding.Default;
 
        /// <summary>
        /// Codebook connection, used only inside MakeVseob for the cadastral-area and
        /// area-tolerance lookups.
        /// </summary>
        SqlCeConnection connCis = new SqlCeConnection(Settings.Default.CodebookConnectionString);
        /// <summary>
        /// Project-data connection shared by every section and table helper. Each opens it and
        /// closes it before returning, and SqlCeConnection.Open throws on a connection that is
        /// already open, so one helper must never call another while the connection is open.
        /// </summary>
        SqlCeConnection conGp = new SqlCeConnection(Settings.Default.GPdataConStr);
        Font fntDefault;
        FontFamily fntFam;

        /// <summary>
        /// Indexed by the arrayPosit that each section builder receives. The order must match the
        /// call order in MakeTechSpr, because that index is also the number printed before each
        /// heading.
        /// </summary>
        string[] titles = new string[] { "Technická správa", "Všeobecné údaje", "Použité podklady",
            "GNSS meranie", "Terestrické meranie", "Stotožnenie s mapovým podkladom", "Výpočet výmer",
            "Zoznam súradníc novourčených bodov", "Doložka", "Prílohy" };
        string vymTextBod = "Podrobný predpis výpočtu výmer po lomových bodoch je uvedený v priloženom súbore VGI.";
        string vymTxtPoz = "Poznámka: Výmery dielov parciel boli vypočítané v grafickom prostredí programu xxx"
                + " funkciou prieniku plošných objektov.";
        string dolozka = "Náležitosťami a presnosťou zodpovedá predpisom.";

        /// <summary>
        /// Set from the box's Graphics in MakeTechSpr; dpiX feeds ComputeTabs and the page width.
        /// </summary>
        float dpiY;
        float dpiX;
        /// <summary>
        /// Width of an A4 page in device pixels, computed in MakeTechSpr and used as the right
        /// limit for tab stops.
        /// </summary>
        float pgA4Width;

        string CrLf = "\n";
        /// <summary>
        /// Eighty-character single and double rules used to frame tables; in a proportional font
        /// their printed length follows the glyph widths.
        /// </summary>
        string underlin = "".PadRight(80, '-');
        string underlin2 = "".PadRight(80, '='); // dvojny
        /// <summary>
        /// Printed in place of a table or list that has no rows.
        /// </summary>
        string nic = "žiadne";

        /// <summary>
        /// Table header strings stay a single space until MakeTechSpr builds them from underlin2
        /// and tab-separated column titles.
        /// </summary>
        string hlavSur = " ";
        string hlavZapPol = " ";
        string hlavZapOrt = " ";
        string hlavVym = " ";
        /// <summary>
        /// Cadastral area number read from GP_POPIS in MakeVseob. It keeps its earlier value when
        /// GP_POPIS has no row, and only a positive value triggers the codebook lookups.
        /// </summary>
        int cisku;
        /// <summary>
        /// Current point size, shared across methods: each section sets it, and getSur2013 and
        /// getFB2013 reuse it for the struck-out point numbers.
        /// </summary>
        float fntSize = 9;
        /// <summary>
        /// Inches per millimetre; multiplying millimetres by it and by the DPI gives pixels.
        /// </summary>
        float mm2inch = 0.0393701f;
        /// <summary>
        /// Indent applied only while a section heading is appended, then reset to 0 for the body.
        /// </summary>
        int hangIndent = 38;

        /// <summary>
        /// Report items by index: [i,0] is the label, [i,1] the trailing line breaks and [i,2] the
        /// value. Rows 29, 30 and 35 are never assigned and stay null.
        /// </summary>
        string[,] udaje = new string[38, 3];
        SqlCeDataReader drTs;

        int tabDist = 21; // mm medzi tabulatormi
        /// <summary>
        /// Measurement-method captions keyed by two-digit code, filled on first use by
        /// fillDictTypUl.
        /// </summary>
        Dictionary<string, string> dict2ColStr = new Dictionary<string, string>();

        public rtbTS_template()
	    {
            InitializeComponent();
        }

        /// <summary>
        /// Adding itself to the container lets the container's disposal reach this component.
        /// </summary>
        public rtbTS_template(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();
        }
        
        /// <summary>
        /// Returns the box's current RTF, which holds the report only after MakeTechSpr has run.
        /// </summary>
        public string rtfText
        {
            get
            {
                return advRtbVirtual.Rtf;
            }
        }

        ///
        /// Create template text
        /// 
        public void MakeTechSpr()
        {
            // Reads the screen DPI from the box's Graphics so that millimetre tab distances and
            // the page width can be converted to pixels; the Graphics is disposed immediately.
            Graphics gr =  advRtbVirtual.CreateGraphics();
            dpiX = gr.DpiX;
            dpiY = gr.DpiY;
            gr.Dispose();
            // Example: at 96 DPI, 210 × 96 × 0.0393701 ≈ 793.7 pixels.
            pgA4Width = 210 * dpiX * mm2inch;
            // Tab stops every 21 mm; MakeVymery switches to a wider spacing for its area table and
            // then restores this one.
            advRtbVirtual.SelectionTabs = ComputeTabs(dpiX, tabDist, pgA4Width);
            // Clearing the text lets a repeated call start a fresh document; udaje, cisku and the
            // dictionary keep their values from the previous run.
            advRtbVirtual.Text = "";
            fntDefault = Settings.Default.FontTStext;
            fntFam = Settings.Default.FontTStext.FontFamily;
            advRtbVirtual.Font = fntDefault;

            // Coordinate table header, framed by double rules; its six tab-separated columns match
            // the six fields that getSur2013 and getSur print per row.
            hlavSur = CrLf + underlin2 + CrLf +
                    "číslo bodu\tY [m]\tX [m]\tZ [m]\tkvalita\tpoznámka" + CrLf + underlin2 + CrLf;
            // The polar and orthogonal headers are appended together, in this order, above the
            // field-book table in getFB2013.
            hlavZapPol = CrLf + underlin2 + CrLf + "\tdĺžka\tvodor.uhol\t" + CrLf;
            hlavZapOrt = "číslo bodu\tstaničenie\tkolmica\tpoznámka" + CrLf +
                "\t[m]\t[g]/[m]\t" + CrLf + underlin2 + CrLf;
            // Area table header on two lines; its tab layout matches the rows that getSur builds
            // from TS_VYMPAR.
            hlavVym = underlin2 + CrLf + "Parcela\tpôvod\tvýmera\t\todchýlka\tkrajná\tpoznámka\triešená" +
                CrLf + "číslo\t\tGP [m2]\tVGI [m2]\t[m2]\todch.[m2]\t\tparcela" + CrLf + underlin2 + CrLf;

            // Only labels and trailing line breaks are set here; most values in column 2 come
            // later from the database in MakeVseob, MakeZakres and MakeVymery.
            udaje[0, 0] = "Záznam podrobného merania zmien: "; udaje[0, 1] = CrLf + CrLf;
            udaje[1, 0] = "Katastrálne územie: "; udaje[1, 1] = CrLf;
            udaje[2, 0] = "Číslo katastrálneho územia: "; udaje[2, 1] = CrLf;
            udaje[3, 0] = "Pracovné číslo katastrálneho územia: "; udaje[3, 1] = CrLf;
            udaje[4, 0] = "Skratka katastrálneho územia: "; udaje[4, 1] = CrLf + CrLf;
            // 5-7 KN
            udaje[5, 0] = "Katastrálna mapa "; udaje[5, 1] = "";
            udaje[6, 0] = ", mierka "; udaje[6, 1] = CrLf; // "1:2000"
            udaje[7, 0] = "Vzorec pre krajnú odchýlku výmer: "; udaje[7, 1] = CrLf;
            // 8-10 UO
            udaje[8, 0] = "Mapa určeného operátu "; udaje[8, 1] = "";
            udaje[9, 0] = ", mierka "; udaje[9, 1] = CrLf; // "1:1000"
            udaje[10, 0] = "Vzorec pre krajnú odchýlku výmer: "; udaje[10, 1] = CrLf + CrLf;

            udaje[11, 0] = "Transformácia medzi S-JTSK a S-JTSK03: "; udaje[11, 1] = CrLf + CrLf;
            udaje[12, 0] = "Legislatívny podklad: "; udaje[12, 1] = CrLf + CrLf;

            udaje[13, 0] = "V súradnicovom systéme JTSK: "; udaje[13, 1] = CrLf + CrLf;
            udaje[14, 0] = "V súradnicovom systéme JTSK03: "; udaje[14, 1] = CrLf + CrLf;
            udaje[15, 0] = "Poznámka: Body z uvedených ZPMZ nevykazujú polohovú chybu " +
                "a je možné ich prevziať do výsledkov."; udaje[15, 1] = CrLf + CrLf;
            // 16-21
            udaje[16, 0] = "Prístroj: "; udaje[16, 1] = CrLf;
            udaje[17, 0] = "Výrobné číslo: "; udaje[17, 1] = CrLf;
            udaje[18, 0] = "Metóda merania: "; udaje[18, 1] = CrLf;  // RTK, Rover/Client, POS Mode.
            udaje[19, 0] = "Báza merania: "; udaje[19, 1] = CrLf; // Single base (21 km)
            udaje[20, 0] = "Dátum a čas merania: "; udaje[20, 1] = CrLf; // 2010.09.13  11:22:56
            udaje[21, 0] = "Prihlasovacie mano SK-POS: "; udaje[21, 1] = CrLf + CrLf;

            udaje[22, 0] = "Zoznam meraných súradníc v JTSK, kód kvality podrobných bodov = 1: "; 
            udaje[22, 1] = CrLf + CrLf;
            udaje[23, 0] = "Prístroj: "; udaje[23, 1] = CrLf;
            udaje[24, 0] = "Výrobné číslo: "; udaje[24, 1] = CrLf;
            udaje[25, 0] = "Dátum merania: "; udaje[25, 1] = CrLf + CrLf;  // d.m.rrrr
            udaje[26, 0] = "Záznam merania: "; udaje[26, 1] = CrLf;
            udaje[27, 0] = "Spôsob stotožnenia s mapovým podkladom: "; udaje[27, 1] = CrLf;
            udaje[28, 0] = "Zoznam identických bodov: "; udaje[28, 1] = CrLf + CrLf;
            // tabulky

            udaje[31, 0] = "Protokol výpočtu výmer: "; udaje[31, 1] = CrLf + CrLf;
            udaje[32, 0] = "Výpočet výmer parciel po lomových bodoch: "; udaje[32, 1] = CrLf + CrLf;
            udaje[33, 0] = "Výpočet výmer bol vykonaný na vektorovom grafickom podklade: ";
            udaje[33, 1] = CrLf + CrLf;

            udaje[34, 0] = "V súradnicovom systéme JTSK: "; udaje[34, 1] = CrLf + CrLf;

            // Item 36 has an empty label, so MakeDolozka prints the declaration text from column 2
            // and then only a line break.
            udaje[36, 0] = "";
            udaje[36, 1] = CrLf;
            udaje[36, 2] = dolozka;

            udaje[37, 0] = "v digitálnej forme: "; udaje[37, 1] = CrLf + CrLf;
            // The attachment text comes from the GeoTab class and is printed as the last value in
            // the report.
            udaje[37, 2] = GeoTab.tsPrilohy;
 
            // Each builder appends at the end of the box, so this order is the order of the
            // printed sections.
            MakeNadpis(fntFam, 0);
            MakeVseob(fntFam, 1);
            MakePodklad(fntFam, 2);
            MakeGnss(fntFam, 3);
            MakeTerest(fntFam, 4);
            MakeZakres(fntFam, 5);
            MakeVymery(fntFam, 6);
            MakeNoveBody(fntFam, 7);
            MakeDolozka(fntFam, 8);
            MakePrilohy(fntFam, 9);
        }

        ///
        /// nadpis
        /// 
        private void MakeNadpis(FontFamily fntFmly, int arrayPosit)
        {
            // arrayPosit 0

            string line = titles[arrayPosit];
            // The title is two points larger than the base font, bold, underlined and centred.
            fntSize = fntDefault.Size + 2;
            setRtbFont(fntFmly, fntSize, true, false, true, false);

            setAlign("C");
            advRtbVirtual.AppendText(line + CrLf + CrLf);
        } // MakeNadpis

        ///
        /// všeobecné údaje
        /// 
        private void MakeVseob(FontFamily fntFmly, int arrayPosit)
        {
            // arrayPosit 1

            string line = titles[arrayPosit] + CrLf + CrLf;
            // Items 0 through 12 inclusive form this section's body.
            int udajIndx = 12;
            int mapa = 2;
            string mierkaKN = "";
            string mierkaUO = "";

            // The legislation text comes from settings rather than from the database.
            udaje[12, 2] = Settings.Default.LegisTs1.Trim();

            // pociatok
            conGp.Open();
            // Only the first row of GP_POPIS is used.
            string sqlCmd = "Select cku,nku,zpmz from GP_POPIS";
            SqlCeCommand rCom = new SqlCeCommand(sqlCmd, conGp);
            SqlCeDataReader dr = rCom.ExecuteReader();
            if (dr.Read()) {
                // Convert.ToInt32 throws on a DBNull value, so a row with no cku stops the whole
                // report here.
                cisku = Convert.ToInt32(dr["cku"]);
                udaje[2, 2] = cisku.ToString().Trim();
                udaje[1, 2] = dr["nku"].ToString().Trim();
                udaje[0, 2] = dr["zpmz"].ToString().Trim();
            }
            dr.Dispose();
            conGp.Close();

            // priprava do premennej 
            conGp.Open();
            sqlCmd = "Select * From TS_POPIS";
            rCom = new SqlCeCommand(sqlCmd, conGp);
            // Kept in a field, though only this method reads it; only the first TS_POPIS row is
            // used, and with no row every dependent value in udaje stays unset.
            drTs = rCom.ExecuteReader();

            if (drTs.Read()) 
            {
                // TS_POPIS
                mapa = drTs["mapa_KN"] == DBNull.Value ? mapa : Convert.ToInt16(drTs["mapa_KN"]);
                udaje[5, 2] = mapa == 2 ? "nečíselná" : mapa == 1 ? "číselná" : "???";

                mierkaKN = drTs["mierka_KN"].ToString().Trim();
                udaje[6, 2] = "1 : " + mierkaKN;

                mierkaUO = drTs["mierka_UO"].ToString().Trim();
                udaje[9, 2] = "1 : " + mierkaUO;

                udaje[11, 2] = drTs["Transf_Jtsk"].ToString().Trim();

                udaje[16, 2] = drTs["Gnss_pristroj"].ToString().Trim();
                udaje[17, 2] = drTs["Gnss_pristroj_vc"].ToString().Trim();
                udaje[18, 2] = drTs["Gnss_metoda"].ToString().Trim();
                udaje[19, 2] = drTs["Gnss_baza"].ToString().Trim();
                udaje[20, 2] = drTs["Gnss_datcas"].ToString().Trim();
                udaje[21, 2] = drTs["Gnss_login"].ToString().Trim();

                udaje[23, 2] = drTs["Ter_pristroj"].ToString().Trim();
                udaje[24, 2] = drTs["Ter_pristroj_vc"].ToString().Trim();

                try
                {
                    // The date is written as day.month.year with no leading zeros; a null or
                    // unconvertible value lands in the catch and leaves the item empty.
                    DateTime dtm = Convert.ToDateTime(drTs["Ter_datcas"]);
                    udaje[25, 2] = dtm.Day.ToString() + "." + dtm.Month.ToString() + "." + dtm.Year.ToString();
                }
                catch
                {
                    udaje[25, 2] = "";
                }
                udaje[27, 2] = drTs["zakres"].ToString().Trim();
            }
            drTs.Dispose();
            conGp.Close();


            // The codebook lookups run only for a positive area number. Otherwise items 3, 4, 7
            // and 10 keep whatever values they already had.
            if (cisku > 0) 
            {
                // Joins the two tolerance coefficients into a formula string: with a = A and b = B
                // the printed text is "A x √P - B".
                string pomlcka = " x √P - ";
                // REKU
                connCis.Open();
                // The area number is concatenated into the SQL, while the map scales below are
                // passed as parameters.
                string sqlCm = "Select cisku,sku,pcr from reku Where cisku = " + cisku.ToString().Trim();
                SqlCeCommand rCm = new SqlCeCommand(sqlCm, connCis);
                SqlCeDataReader drCis = rCm.ExecuteReader();

                if (drCis.Read()) 
                {
                    udaje[4, 2] = drCis["sku"].ToString().Trim();
                    udaje[3, 2] = drCis["pcr"].ToString().Trim();
                }
                drCis.Dispose();

                // VymOdch mapy KN
                sqlCm = "Select * from vymOdch Where mapaKod = " + mapa.ToString() +
                    " And mierka = @mierka";
                // Looks up the tolerance row for the KN map by map code and scale; when no row
                // matches, item 7 keeps its previous value.
                SqlCeCommand rCom1 = new SqlCeCommand(sqlCm, connCis);
                rCom1.Parameters.AddWithValue("@mierka", mierkaKN);
                SqlCeDataReader drCom1 = rCom1.ExecuteReader();

                if (drCom1.Read()) 
                {
                    string tsI1 = drCom1["a"].ToString().Trim();
                    string tsI2 = drCom1["b"].ToString().Trim();

                    udaje[7, 2] = tsI1 + pomlcka + tsI2;
                }
                drCom1.Dispose();
                // VymOdch mapy UO
                sqlCm = "Select * from vymOdch Where mapaKod = " + 2 +
                    " And mierka = @mierka";
                // The UO map lookup always uses map code 2, whatever the KN map type is.
                SqlCeCommand rCom2 = new SqlCeCommand(sqlCm, connCis);
                rCom2.Parameters.AddWithValue("@mierka", mierkaUO);
                SqlCeDataReader drCom2 = rCom2.ExecuteReader();

                if (drCom2.Read())
                {
                    string tsI1 = drCom2["a"].ToString().Trim();
                    string tsI2 = drCom2["b"].ToString().Trim();

                    udaje[10, 2] = tsI1 + pomlcka + tsI2;
                }
                drCom2.Dispose();

                connCis.Close();
            }
            // konec
            string arrPos = arrayPosit.ToString() + ". " + line;
            // Heading pattern shared by the sections: hanging indent, bold underlined, justified,
            // with the indent removed straight after the heading.
            advRtbVirtual.SelectionIndent = hangIndent;
            fntSize = fntDefault.Size;
            setRtbFont(fntFmly, fntSize, true, false, true, false);
            setAlign("J");
            advRtbVirtual.AppendText(arrPos);
            advRtbVirtual.SelectionIndent = 0;

            arrPos = "";
            int indxMax = udajIndx;
            // Each item is printed as a regular label followed by its bold italic value and then
            // its line breaks.
            for (int i = 0; i <= indxMax; i++) 
            {
                // setRtbFont adds style flags to the current style, so the label first resets to
                // Regular; without that reset the value's bold italic would carry over onto the
                // next label.
                setRtbFont(fntFmly, fntSize, false, false, false, false);
                advRtbVirtual.AppendText(udaje[i, 0]);
                setRtbFont(fntFmly, fntSize, true, true, false, false);
                advRtbVirtual.AppendText(udaje[i, 2] + udaje[i, 1]);
            }

        } // MakeVseob

        ///
        /// použité podklady
        /// 
        private void MakePodklad(FontFamily fntFmly, int arrayPosit)
        {
        // arrayPosit 2

            string line = arrayPosit.ToString() + ". " + titles[arrayPosit] + CrLf + CrLf;
            // "2. " plus the title; the number comes from arrayPosit.
            advRtbVirtual.SelectionIndent = hangIndent;
            fntSize = fntDefault.Size;
            setRtbFont(fntFmly, fntSize, true, false, true, false);
            setAlign("J");
            advRtbVirtual.AppendText(line);
            advRtbVirtual.SelectionIndent = 0;

            setAlign("L");
            advRtbVirtual.SelectionFont = fntDefault;

            string sqlcmd = "SELECT [cb],[Y],[X],[Z],[kvalita],[poz],[povod_cb],[H],[B],[kod]" +
                " FROM [suradnice] Where [kod2]= 3 And [kod] = 99 Order By [cb]";
            // Prints the given points (kod 99) under the item 13 label, with item 13's line breaks
            // after the closing rule.
            getSur2013(sqlcmd, 13);
        }

        ///
        /// GNSS meranie
        /// 
        private void MakeGnss(FontFamily fntFmly, int arrayPosit)
        {
        // arrayPosit 3

            int indxStart = 16;
            int indxMax = 22;

            string line = arrayPosit.ToString() + ". " + titles[arrayPosit] + CrLf + CrLf;
            advRtbVirtual.SelectionIndent = hangIndent;
            fntSize = fntDefault.Size;
            setRtbFont(fntFmly, fntSize, true, false, true, false);
            setAlign("J");
            advRtbVirtual.AppendText(line);
            advRtbVirtual.SelectionIndent = 0;

            setAlign("L");
            advRtbVirtual.SelectionFont = fntDefault;

            // Prints items 16 to 21; item 22 is the label of the GNSS coordinate table below.
            for (int i = indxStart; i < indxMax; i++) {
                setRtbFont(fntFmly, fntSize, false, false, false, false);
                advRtbVirtual.AppendText(udaje[i, 0]);
                setRtbFont(fntFmly, fntSize, true, true, false, false);
                advRtbVirtual.AppendText(udaje[i, 2] + udaje[i, 1]);
            }

            // priprava do premennej 
            string sqlcmd = "SELECT [cb],[Y],[X],[Z],[kvalita],[poz],[povod_cb],[H],[B],[kod]" +
                " FROM [suradnice] Where [kod2]= 3 And [kod] = 97 Order By [cb]";
            // GNSS-measured points have kod 97; getSur2013 prints the item 22 label itself before
            // the table.
            getSur2013(sqlcmd, 22);

            // The heading of item 22 has already been appended by getSur2013, so only its value and
            // line breaks follow the table.
            advRtbVirtual.AppendText(udaje[22, 2] + udaje[22, 1]);
        }

        ///
        /// terestrické meranie
        /// 
        private void MakeTerest(FontFamily fntFmly, int arrayPosit)
        {
        // arrayPosit 4

            int indxStart = 23;
            int indxMax = 26;

            string line = arrayPosit.ToString() + ". " + titles[arrayPosit] + CrLf + CrLf;
            advRtbVirtual.SelectionIndent = hangIndent;
            fntSize = fntDefault.Size;
            setRtbFont(fntFmly, fntSize, true, false, true, false);
            setAlign("J");
            advRtbVirtual.AppendText(line);
            advRtbVirtual.SelectionIndent = 0;

            setAlign("L");
            advRtbVirtual.SelectionFont = fntDefault;

            // Prints items 23 to 25; item 26 is the label of the field-book table.
            for (int i = indxStart; i < indxMax; i++) {
                setRtbFont(fntFmly, fntSize, false, false, false, false);
                advRtbVirtual.AppendText(udaje[i, 0]);
                setRtbFont(fntFmly, fntSize, true, true, false, false);
                advRtbVirtual.AppendText(udaje[i, 2] + udaje[i, 1]);
            }

            string sqlcmd = "SELECT kod, kvalita, cb, Y, X, poz, B" +
                " FROM suradnice WHERE (kod2 = 101) AND (kod BETWEEN 0 AND 50) Order By [ID]";
            // Field-book rows have kod2 101 and method codes 0–50, in ID order so that rows stay
            // in their recorded sequence.
            getFB2013(sqlcmd, 26);
        }

        ///
        /// stotožnenie s mapovým podkladom
        /// 
        private void MakeZakres(FontFamily fntFmly, int arrayPosit)
        {
        // arrayPosit 5
            int indxStart = 27;
            int indxMax = 28;

            string line = arrayPosit.ToString() + ". " + titles[arrayPosit] + CrLf + CrLf;
            advRtbVirtual.SelectionIndent = hangIndent;
            fntSize = fntDefault.Size;
            setRtbFont(fntFmly, fntSize, true, false, true, false);
            setAlign("J");
            advRtbVirtual.AppendText(line);

            // Identical points are rows with kod 98 or 99 and ident 1; their numbers are joined
            // into one comma-separated list.
            string sqlcmd = "Select [cb] from suradnice Where [kod2]= 3 And [kod] Between 98 And 99 And [ident] = 1";
            SqlCeCommand cmd = new SqlCeCommand(sqlcmd, conGp);
            conGp.Open();
            SqlCeDataReader dr = cmd.ExecuteReader();
            string cis = "";
            string delim = ", ";

            try {
                while (dr.Read()) {
                    cis = cis + dr[0].ToString() + delim;
                }
                // Removes the trailing ", " (for example "5, 12, " becomes "5, 12"). With no rows
                // the string is empty, Substring(0, -2) throws, and the catch leaves cis empty,
                // which leads to "žiadne".
                cis = cis.Substring(0, cis.Length - 2);
            }
            catch {
                cis = "";
            }
            dr.Dispose();
            conGp.Close();

            if (cis.Length > 0) {
                // The delimiter has already been removed above, so this check only matters if cis
                // still ends with ", ".
                udaje[28, 2] = cis.EndsWith(delim) ? cis.Substring(0, cis.Length - delim.Length) : cis;
            }
            else {
                udaje[28, 2] = "žiadne";
            }

            advRtbVirtual.SelectionIndent = 0;

            setAlign("L");
            advRtbVirtual.SelectionFont = fntDefault;
            // The loop bound is indxMax + 1, so both item 27, read from TS_POPIS, and item 28,
            // built here, are printed.
            for (int i = indxStart; i < indxMax + 1; i++) {
                setRtbFont(fntFmly, fntSize, false, false, false, false);
                advRtbVirtual.AppendText(udaje[i, 0]);
                setRtbFont(fntFmly, fntSize, true, true, false, false);
                advRtbVirtual.AppendText(udaje[i, 2] + udaje[i, 1]);
            }
        }

        ///
        /// vypočítané výmery
        /// 
        private void MakeVymery(FontFamily fntFmly, int arrayPosit)
        {
        // arrayPosit 6

            string line = arrayPosit.ToString() + ". " + titles[arrayPosit] + CrLf + CrLf;
            advRtbVirtual.SelectionIndent = hangIndent;
            fntSize = fntDefault.Size;
            setRtbFont(fntFmly, fntSize, true, false, true, false);
            setAlign("J");
            advRtbVirtual.AppendText(line);
            // The value of item 33 comes from the GeoTab class, not from the database.
            udaje[33, 2] = GeoTab.VgpMerTran;
            advRtbVirtual.SelectionIndent = 0;

            setAlign("L");
            advRtbVirtual.SelectionFont = fntDefault;
            setRtbFont(fntFmly, fntSize, false, false, false, false);
            advRtbVirtual.AppendText(udaje[33, 0]);
            setRtbFont(fntFmly, fntSize, true, true, false, false);
            advRtbVirtual.AppendText(udaje[33, 2] + udaje[33, 1]);

            int colDist = 23; // mm medzi tabulatormi vymzr.dlg.
            // The area table uses 23 mm tab stops so that its eight columns fit; the 21 mm stops
            // are restored once the table has been appended.
            advRtbVirtual.SelectionTabs = ComputeTabs(dpiX, colDist, pgA4Width);
            advRtbVirtual.SelectionIndent = 0;
            string outCmd = "";

            string sqlcmd1 = "SELECT [cpa],[povod],[vym],[vymVgi],[odchSk],[odchKr],[pozn],[ries],[vymFrag]" +
                " FROM [TS_VYMPAR]";

            // With isVym set to true, getSur turns boolean columns into words and may merge vymVgi
            // and vymFrag into one decimal value.
            outCmd = getSur(sqlcmd1, true);
            // The "xxx" placeholder in the note is replaced by the graphics program name from
            // settings.
            string txt = vymTxtPoz.Replace("xxx", Settings.Default.GrafSoft);
            if (string.IsNullOrEmpty(outCmd)) {
                udaje[31, 2] = nic;
            }
            else {
                // A non-empty table is framed as: line break, header, rows, single rule, then the
                // note.
                udaje[31, 2] = CrLf + hlavVym + outCmd + underlin + CrLf + txt + CrLf;
            }

            advRtbVirtual.AppendText(udaje[31, 0] + udaje[31, 2] + udaje[31, 1]);
            // Restores the default spacing before any point table that follows.
            advRtbVirtual.SelectionTabs = ComputeTabs(dpiX, tabDist, pgA4Width);

            // protokol vymery
            if (Settings.Default.TlacVym) {
                string sqlcmd = "SELECT [cb],[Y],[X],[omerna],[cpaVgi] FROM [TS_VYMBOD]";
                outCmd = getVymBod(sqlcmd);

                if (string.IsNullOrEmpty(outCmd)) {
                    udaje[32, 2] = nic;
                }
                else {
                    udaje[32, 2] = CrLf + outCmd + underlin + CrLf;
                }
                advRtbVirtual.AppendText(udaje[32, 0] + udaje[32, 2] + udaje[32, 1]);
            }
            else {
                udaje[32, 2] = vymTextBod;
                advRtbVirtual.AppendText(udaje[32, 2] + udaje[32, 1]);
            }

        } // MakeVymery

        ///
        /// zoznam súradníc novourčených bodov
        /// 
        private void MakeNoveBody(FontFamily fntFmly, int arrayPosit)
        {
        // arrayPosit 7

            string line = arrayPosit.ToString() + ". " + titles[arrayPosit] + CrLf + CrLf;
            advRtbVirtual.SelectionIndent = hangIndent;
            fntSize = fntDefault.Size;
            setRtbFont(fntFmly, fntSize, true, false, true, false);
            setAlign("J");
            advRtbVirtual.AppendText(line);

            advRtbVirtual.SelectionIndent = 0;

            string outCmd = "";
            // New points are kod 98 rows whose B is null or anything other than "2".
            string sqlcm1 = "SELECT [cb],[Y],[X],[Z],[kvalita],[poz] FROM [suradnice]" +
                " Where [kod2]= 3 And [kod] = 98 And ([B] Is Null Or [B] Not Like '2') Order By [cb]";

            outCmd = getSur(sqlcm1, false);
            if (string.IsNullOrEmpty(outCmd)) {
                udaje[34, 2] = nic;
            }
            else {
                // Same framing as the area table, using the coordinate header.
                udaje[34, 2] = CrLf + hlavSur + outCmd + underlin + CrLf;
            }

            advRtbVirtual.AppendText(udaje[34, 0] + udaje[34, 2] + udaje[34, 1]);
        // MakeNoveBody
        }

        private void MakeDolozka(FontFamily fntFmly, int arrayPosit)
        {
            string line = arrayPosit.ToString() + ". " + titles[arrayPosit] + CrLf + CrLf;
            advRtbVirtual.SelectionIndent = hangIndent;
            fntSize = fntDefault.Size;
            setRtbFont(fntFmly, fntSize, true, false, true, false);
            setAlign("J");
            advRtbVirtual.AppendText(line);
            advRtbVirtual.SelectionIndent = 0;

            setRtbFont(fntFmly, fntSize, false, false, false, false);
            // The declaration text is printed in regular style, followed by a blank line.
            line = udaje[36, 2] + CrLf + CrLf;
            advRtbVirtual.AppendText(line);

            setAlign("L");
            // Item 36's empty label and its single line break end the section, left aligned.
            line = udaje[36, 0] + udaje[36, 1];
            advRtbVirtual.AppendText(line);
        }

        private void MakePrilohy(FontFamily fntFmly, int arrayPosit)
        {
            // This heading has no number prefix, unlike sections 1 to 8.
            string line = titles[arrayPosit] + CrLf + CrLf;
            advRtbVirtual.SelectionIndent = hangIndent;
            fntSize = fntDefault.Size;
            setRtbFont(fntFmly, fntSize, true, false, true, false);
            setAlign("J");
            advRtbVirtual.AppendText(line);
            advRtbVirtual.SelectionIndent = 0;

            setRtbFont(fntFmly, fntSize, false, false, false, false);
            advRtbVirtual.AppendText(udaje[37, 0]);
            setRtbFont(fntFmly, fntSize, true, true, false, false);
            // The attachment text is appended without trailing line breaks, so it ends the
            // document.
            advRtbVirtual.AppendText(udaje[37, 2]);
        }

        /// <summary>
        /// Writes a coordinate table straight into the box, under the label udaje[position, 0], and
        /// returns "*" when rows were printed or "" when none were. It expects the ten-column
        /// suradnice queries used by its callers: cb, Y, X, Z, kvalita and poz are printed, and
        /// povod_cb, H, B and kod only drive formatting.
        /// </summary>
        private string getSur2013(string cmdtext, int position)
        {
            string vystup = " bod zrušený";

            conGp.Open();
            SqlCeCommand cmd = new SqlCeCommand(cmdtext, conGp);
            // A scrollable result set, which offers HasRows for deciding between a table and
            // "žiadne".
            SqlCeResultSet dtaReader = cmd.ExecuteResultSet(ResultSetOptions.Scrollable);
            string prv = "";
            string vys = "";
            advRtbVirtual.AppendText(udaje[position, 0]);
            if (dtaReader.HasRows) 
            {
                advRtbVirtual.AppendText(CrLf + hlavSur);
                while (dtaReader.Read()) {
                    vys = "";
                    // Rows whose B is not the string "1" are printed plainly; for ten columns the
                    // loop covers indices 0 to 5.
                    if (!dtaReader["B"].Equals("1")) {
                    
                        for (int i = 0; i < dtaReader.FieldCount - 4; i++) {
                            vys = vys + dtaReader[i].ToString().Trim() + "\t";
                        }
                        if (vys.EndsWith("\t")) {
                            vys = vys.Substring(0, vys.Length - 1);
                        }
                        vys = vys + CrLf;
                        advRtbVirtual.AppendText(vys);
                    }
                    else {
                        // For B equal to "1" the point number is struck out, and the default font
                        // is restored right after it so that the coordinates print normally.
                        setRtbFont(fntFam, fntSize, false, false, false, true);
                        vys = dtaReader[0].ToString().Trim();
                        advRtbVirtual.AppendText(vys);
                        advRtbVirtual.SelectionFont = fntDefault;

                        vys = "\t";
                        // For ten columns this covers Y, X, Z and kvalita (1 to 4); poz (5) is
                        // appended separately below.
                        for (int i = 1; i < dtaReader.FieldCount - 5; i++) {
                            vys = vys + dtaReader[i].ToString().Trim() + "\t";
                        }
                        // A struck-out given point, kod 99, gets " bod zrušený" appended after its
                        // note.
                        if (dtaReader["B"].Equals("1") && dtaReader["kod"].Equals(99)) {
                            vys = vys + dtaReader[5].ToString().Trim() + vystup + CrLf;
                        }
                        else {
                            vys = vys + dtaReader[5].ToString().Trim() + CrLf;
                        }
                        advRtbVirtual.AppendText(vys);
                    }
                }
                // A closing rule, then the item's trailing line breaks.
                vys = underlin + udaje[position, 1];
                advRtbVirtual.AppendText(vys);
                prv = "*";
            }
            else {
                // With no rows the label is followed by "žiadne", a rule and the line breaks, so
                // the section layout stays the same.
                advRtbVirtual.AppendText(nic + CrLf + underlin + udaje[position, 1]);
                prv = "";
            }
            dtaReader.Close();
            dtaReader.Dispose();
            conGp.Close();
            return prv;
        }

        /// <summary>
        /// Returns the rows as text instead of writing them: fields joined by tabs, each row ending
        /// with a line break, and an empty string when there are no rows. The isVym flag selects
        /// area-table formatting.
        /// </summary>
        private string getSur(string cmdtext, bool isVym)
        {
            conGp.Open();
            SqlCeCommand cmd = new SqlCeCommand(cmdtext, conGp);
            SqlCeResultSet dtaReader = cmd.ExecuteResultSet(ResultSetOptions.Scrollable);

            string vysledok = "";
            string zazn = "";

            string tmpl = "~~";
            string frg = "";

            // When VymFrag is set, vymVgi and vymFrag are merged into one value; when it is not,
            // vymFrag is left out.
            Boolean priznakVym = Settings.Default.VymFrag;
            int vyMv = 0;

            if (dtaReader.HasRows)
            {
                while (dtaReader.Read()) {
                    zazn = "";
                    frg = "";
                    vyMv = 0;

                    for (int i = 0; i < dtaReader.FieldCount; i++) {
                        if (isVym) {
                            // Boolean columns become "Áno", "Nie", or "???" for null.
                            if (dtaReader.GetFieldType(i) == typeof(bool)) {
                                if (dtaReader[i] == DBNull.Value) {
                                    zazn = zazn + "???\t";
                                }
                                else if ((bool)dtaReader[i]) {
                                    zazn = zazn + "Áno\t";
                                }
                                else {
                                    zazn = zazn + "Nie\t";
                                }
                            }
                            else if (priznakVym) 
                            {
                                // vymVgi writes the "~~" placeholder, which vymFrag replaces
                                // later; this only works because vymFrag comes after vymVgi in the
                                // query.
                                if (dtaReader.GetName(i) == "vymVgi") {
                                    vyMv = dtaReader[i] == DBNull.Value ? 0 : (int)dtaReader[i];
                                    zazn = zazn + tmpl + "\t";
                                }
                                else if (dtaReader.GetName(i) == "vymFrag") {
                                    // The casts expect vymVgi to be an int column and vymFrag a
                                    // tinyint column; a null counts as 0.
                                    int ul = dtaReader.IsDBNull(i) ? 0 : (byte)dtaReader[i];
                                    // A fraction of 50 or more lowers the whole part by one. For
                                    // example, 125 with 70 becomes "124.70", while 125 with 5
                                    // becomes "125.05".
                                    if (ul >= 50) {
                                        vyMv--;
                                    }
                                    frg = vyMv.ToString() + "." + ul.ToString().PadLeft(2, '0');
                                    zazn = zazn.Replace(tmpl, frg);
                                }
                                else {
                                    zazn = zazn + dtaReader[i].ToString().Trim() + "\t";
                                }
                            }
                            else {
                                // Without the VymFrag setting the vymFrag column is skipped, so
                                // the row has one column fewer.
                                if (dtaReader.GetName(i) != "vymFrag") {
                                    zazn = zazn + dtaReader[i].ToString().Trim() + "\t";
                                }
                            }
                        }
                        else {
                            zazn = zazn + dtaReader[i].ToString().Trim() + "\t";
                        }
                    }

                    // Drops the tab after the last field so that rows do not end in an empty
                    // column.
                    if (zazn.EndsWith("\t")) {
                        zazn = zazn.Substring(0, zazn.Length - 1);
                    }
                    zazn = zazn + CrLf;
                    vysledok = vysledok + zazn;
                }
            }
            else {
                // When there are no rows an empty string is returned, and the caller prints
                // "žiadne" after its label.
                vysledok = "";
            }

            dtaReader.Close();
            dtaReader.Dispose();
            conGp.Close();
            return vysledok;
        }

        /// <summary>
        /// Writes the terrestrial field book directly into the box: a label, both headers, then
        /// rows grouped under method captions. It always returns "*".
        /// </summary>
        private string getFB2013(string cmdtext, int position)
        {
            conGp.Open();
            SqlCeCommand cmd = new SqlCeCommand(cmdtext, conGp);
            // The reader is opened as Updatable as well, but rows are only read here.
            SqlCeResultSet dtaReader = cmd.ExecuteResultSet(ResultSetOptions.Scrollable | ResultSetOptions.Updatable);

            string vysledok = "";
            if (dtaReader.HasRows) 
            {
                // Fills the dictionary only once, because Dictionary.Add throws on a key that
                // already exists.
                if (dict2ColStr.Count == 0) {
                    fillDictTypUl(dict2ColStr);
                }

                int anu = 0;
                int jkod = dtaReader.GetOrdinal("kod");
                int jkva = dtaReader.GetOrdinal("kvalita");
                int iB = dtaReader.GetOrdinal("B");
                int kod = 0;

                string bp = "";
                string kva = "";
                string priznKval = "dany"; // dane
                string prKval = priznKval;


                advRtbVirtual.AppendText(CrLf + udaje[position, 0] + CrLf + hlavZapPol + hlavZapOrt);


                while (dtaReader.Read()) {
                    try {
                        // A null or non-integer kod counts as 0.
                        kod = (int)dtaReader[jkod];
                    }
                    catch {
                        kod = 0;
                    }

                    // anu holds the previous row's kod. A caption is written when a nonzero kod
                    // follows a zero, and at the first row. For example, kods 11, 11, 0, 12 give
                    // captions before the first 11 and before 12 only.
                    if (kod > 0 && anu == 0) {
                        vysledok = vysledok + CrLf + underlin2 + CrLf
                            + translatTypUl(kod.ToString().PadLeft(2, '0'), dict2ColStr) + CrLf + underlin + CrLf;
                    }

                    anu = kod;
                    kva = dtaReader[jkva].ToString().Trim();
                    // A single rule is drawn where the quality changes away from "dany" (given) to
                    // any other value, separating given points from measured ones.
                    if ((kva != priznKval) && (prKval == priznKval)) {
                        vysledok = vysledok + underlin + CrLf;
                    }
                    prKval = kva;

                    // Pending caption and rule text is flushed before the row, so it appears above
                    // it.
                    advRtbVirtual.AppendText(vysledok);
                    vysledok = "";

                    
                    // Rows with kod 0 print nothing beyond any pending separators.
                    if (anu != 0) {
                        bp = "";
                        if (dtaReader[iB].Equals("1")) {
                            setRtbFont(fntFam, fntSize, false, false, false, true);
                            bp = dtaReader[2].ToString().Trim();
                            advRtbVirtual.AppendText(bp);
                            advRtbVirtual.SelectionFont = fntDefault;
                        }
                        else {
                            bp = dtaReader[2].ToString().Trim();
                            advRtbVirtual.AppendText(bp);
                        }

                        bp = "\t";
                        // Prints columns 3 up to, but not including, the last one (Y, X, poz in
                        // the query used here), so B is never printed.
                        for (int i = 3; i < dtaReader.FieldCount - 1; i++) {
                            bp = bp + dtaReader[i].ToString() + "\t";
                        }
                        bp = bp + CrLf;

                        advRtbVirtual.AppendText(bp);
                    }

                }
                // A blank line and then the item's trailing line breaks close the table.
                advRtbVirtual.AppendText(CrLf + udaje[position, 1]);
            }
            else {
                // With no rows, "žiadny" follows the label directly.
                advRtbVirtual.AppendText(udaje[position, 0] + "žiadny" + udaje[position, 1]);
            }

            vysledok = "*";
            dtaReader.Close();
            dtaReader.Dispose();
            conGp.Close();
            return vysledok;
        }

        /// <summary>
        /// Builds the same grouped field-book text as getFB2013, but returns it as a string with no
        /// label or headers. Every column from index 2 onward is included, and there is no
        /// strikeout.
        /// </summary>
        private string getFielBook(string cmdtext)
        {
            conGp.Open();
            SqlCeCommand cmd = new SqlCeCommand(cmdtext, conGp);
            SqlCeResultSet dtaReader = cmd.ExecuteResultSet(ResultSetOptions.Scrollable | ResultSetOptions.Updatable);

            string vysledok = "";
            if (dtaReader.HasRows) 
            {
                if (dict2ColStr.Count == 0) {
                    fillDictTypUl(dict2ColStr);
                }

                int anu = 0;
                int jkod = dtaReader.GetOrdinal("kod");
                int jkva = dtaReader.GetOrdinal("kvalita");
                int kod = 0;

                string bp = "";
                string kva = "";
                string priznKval = "dany"; // dane
                string prKval = priznKval;

 
                while (dtaReader.Read()) {
                    try {
                        kod = (int)dtaReader[jkod];
                    }
                    catch {
                        kod = 0;
                    }

                    if (kod > 0 && anu == 0) {
                        vysledok = vysledok + CrLf + underlin2 + CrLf
                            + translatTypUl(kod.ToString().PadLeft(2, '0'), dict2ColStr) + CrLf + underlin + CrLf;
                    }

                    anu = kod;
                    kva = dtaReader[jkva].ToString().Trim();
                    if ((kva != priznKval) && (prKval == priznKval)) {
                        vysledok = vysledok + underlin + CrLf;
                    }
                    prKval = kva;

                    if (anu != 0) {
                        bp = "";
                        // Each field is followed by a tab, including the last one.
                        for (int i = 2; i < dtaReader.FieldCount; i++) {
                            bp = bp + dtaReader[i].ToString() + "\t";
                        }
                        bp = bp + CrLf;

                        vysledok = vysledok + bp;
                    }

                }
            }
            dtaReader.Close();
            dtaReader.Dispose();
            conGp.Close();
            return vysledok;
        }

        /// <summary>
        /// Returns an area protocol in which each parcel (cpaVgi) is named once and its following
        /// points are indented beneath it. Rows must arrive grouped by cpaVgi, since only adjacent
        /// rows are merged.
        /// </summary>
        private string getVymBod(string cmdtext)
        {
            string vysledok = "";
            conGp.Open();
            SqlCeCommand cmd = new SqlCeCommand(cmdtext, conGp);
            SqlCeResultSet dtaReader = cmd.ExecuteResultSet(ResultSetOptions.Scrollable);

            if (dtaReader.HasRows) 
            {
                int jCpv = dtaReader.GetOrdinal("cpaVgi");
                int jBod = dtaReader.GetOrdinal("cb");
                int jY = dtaReader.GetOrdinal("Y");
                int jX = dtaReader.GetOrdinal("X");
                int jOm = dtaReader.GetOrdinal("omerna");

                string cPav;
                // The column header is followed by a double rule.
                vysledok = vysledok + CrLf + "Parcela\tč.bodu\tY [m]\tX [m]\tomerná" + CrLf + underlin2;
                while (dtaReader.Read())
                {
                    cPav = dtaReader[jCpv].ToString().Trim();
                    vysledok = vysledok + CrLf + dtaReader[jCpv].ToString().Trim()
                        + "\t" + dtaReader[jBod] + "\t" + dtaReader[jY] + "\t" + dtaReader[jX] + "\t" + dtaReader[jOm] + CrLf;
                    // The inner loop consumes rows while the parcel stays the same. For parcels A,
                    // A, B it prints A with its first point, the second point with a leading tab,
                    // and then B.
                    while (dtaReader.Read() && dtaReader[jCpv].ToString().Trim() == cPav)
                    {
                        vysledok = vysledok + "\t" + dtaReader[jBod] + "\t" + dtaReader[jY]
                            + "\t" + dtaReader[jX] + "\t" + dtaReader[jOm] + CrLf;
                    }
                    // The inner loop has already read the first row of the next parcel, so
                    // stepping back one row lets the outer Read return to it. At the end, stepping
                    // back from past the end makes the outer Read end the loop.
                    dtaReader.ReadPrevious();
                }
            }
            dtaReader.Dispose();
            conGp.Close();
            return vysledok;
        }

        
        ///
        /// rtb properties
        /// 
        private void setRtbFont(FontFamily fntFamily, float fontSize, Boolean fontBold, Boolean fontItalic, Boolean fontUnderlin,
                Boolean fontStrikeout)
        {
            // Flags are added to the current selection's style rather than replacing it; only a
            // call with all flags false resets the style to Regular.
            FontStyle fs = advRtbVirtual.SelectionFont.Style;

            if (!fontBold && !fontItalic && !fontUnderlin && !fontStrikeout) 
            {
                fs = FontStyle.Regular;
            }
            else 
            {
                if (fontBold) fs = fs | FontStyle.Bold;
                if (fontItalic) fs = fs | FontStyle.Italic;
                if (fontUnderlin) fs = fs | FontStyle.Underline;
                if (fontStrikeout) fs = fs | FontStyle.Strikeout;
            }

            Font fnt = new Font(fntFamily, fontSize, fs);
            advRtbVirtual.SelectionFont = fnt;
        } // setRtbFont

        /// <summary>
        /// Maps a one-letter code to the box's paragraph alignment: L, R, C or J.
        /// </summary>
        private void setAlign(string alig)
        {
            switch (alig)
            {
                case "L":
                    advRtbVirtual.SelectionAlignment = Funkcie.TextAlign.Left;
                    break;
                case "R":
                    advRtbVirtual.SelectionAlignment = Funkcie.TextAlign.Right;
                    break;
                case "C":
                    advRtbVirtual.SelectionAlignment = Funkcie.TextAlign.Center;
                    break;
                case "J":
                    advRtbVirtual.SelectionAlignment = Funkcie.TextAlign.Justify;
                    break;
                // Any other code leaves the alignment unchanged.
                default:
                    break;
            } //-switch
        }

        /// <summary>
        /// Returns tab positions in pixels, starting at 0 and spaced colDistMm apart. It stops
        /// before any stop that would lie within one spacing of the page width, and returns at most
        /// 32 stops.
        /// </summary>
        private int[] ComputeTabs(float dpiX, int colDistMm, float pgWidth)
        {
            float mm2inch = 0.0393701f;

            List<int> barListLst = new List<int>();
            // Example: at 96 DPI, 21 mm gives 21 × 0.0393701 × 96 ≈ 79.4, which rounds to 79
            // pixels.
            int colDist = Convert.ToInt32(colDistMm * mm2inch * dpiX); // v dpi
            int leftIndent = 0;
            int i;
            for (i = 0; i < 32; i++) {
                leftIndent = i * colDist;
                // With a 793.7-pixel page and 79-pixel spacing the limit is 714.7, so stops 0 to
                // 711 are kept and there are ten of them. With 23 mm (87 pixels) there are nine.
                if (leftIndent >= pgWidth - colDist)
                {
                    break;
                }
                else
                {
                    barListLst.Add(leftIndent);
                }
            }

            int[] barList = barListLst.ToArray();
            return barList;
        }

        /// <summary>
        /// Keys are zero-padded to two digits, so that codes formatted with PadLeft(2, '0') in the
        /// field-book methods find them.
        /// </summary>
        private void fillDictTypUl(Dictionary<string, string> dictName)
        {
            char pad = '0';
            int width = 2;
            dictName.Add("1".PadLeft(width, pad), "01 - Ortogonálna metóda");
            dictName.Add("3".PadLeft(width, pad), "03 - Konštrukčné omerné miery");
            dictName.Add("9".PadLeft(width, pad), "09 - Kontrolné omerné miery");
            dictName.Add("11".PadLeft(width, pad), "11 - Polárna metóda na známom bode");
            dictName.Add("12".PadLeft(width, pad), "12 - Polárna metóda na neznámom bode");
            dictName.Add("21".PadLeft(width, pad), "21 - Priesečník priamok");
            dictName.Add("24".PadLeft(width, pad), "24 - Pretínanie z dĺžok");
            dictName.Add("95".PadLeft(width, pad), "95 - Výmery parciel");
            dictName.Add("97".PadLeft(width, pad), "97 - Zoznam súradníc meraných GNSS");
            dictName.Add("98".PadLeft(width, pad), "98 - Zoznam súradníc novourčených bodov");
            dictName.Add("99".PadLeft(width, pad), "99 - Zoznam súradníc daných bodov");
        }

        /// <summary>
        /// Returns the caption for a code, or the untrimmed code itself when the code is missing;
        /// for example "11" gives "11 - Polárna metóda na známom bode" and "05" gives "05".
        /// </summary>
        private string translatTypUl(string message, Dictionary<string, string> dictName)
        {
            string vys = message.Trim();
            try
            {
                // A missing key throws KeyNotFoundException, and the catch turns that into the
                // fallback.
                vys = dictName[message];
            }
            catch
            {
                vys = message;
            }
            return vys;
        }

/// <summary>
/// Creates the rich text box that all formatting methods write to; it is created here and is not
/// placed on any form.
/// </summary>
private void InitializeComponent()
{
this.advRtbVirtual = new Funkcie.AdvRichTextBox();

// 
// advRtbVirtual
// 
this.advRtbVirtual.Location = new System.Drawing.Point(0, 0);
this.advRtbVirtual.Name = "advRtbVirtual";
this.advRtbVirtual.SelectionAlignment = Funkcie.TextAlign.Left;
this.advRtbVirtual.Size = new System.Drawing.Size(100, 96);
this.advRtbVirtual.TabIndex = 0;
this.advRtbVirtual.Text = "";

}

/// <summary>
/// Disposes the components container when there is one, then lets the base Component finish its
/// disposal.
/// </summary>
protected override void Dispose(bool disposing)
{
    if (disposing && components != null) {
        components.Dispose();
    }
    base.Dispose(disposing);
}
    }
}
