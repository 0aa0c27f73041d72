/*
 * Checks a VGI drawing text file line by line, collects the parcels it describes with their
 * boundary points, and then compares the areas computed from those points with areas held in a SQL
 * Server CE table. CheckVgi takes a path or asks for one, and iterateVgi then drives the checks:
 * chkHeader for the &V header, chkRozsahVyk for the &R extent record, chkObjekt and vetaLinie for
 * each &O object with its &A attributes and &L line records, and a count of &K terminators. Layer,
 * key and symbol rules come from lookup tables reached through conCis. Findings are appended as
 * messages to errList instead of being thrown, parcels go into dtVymVgi and points into dtObjVgi.
 * doplnTab must run after CheckVgi: it computes each area (vypocetVym), checks the deviation
 * against limits loaded by getOdVymKoef, validates symbols and adds table rows that the file does
 * not cover.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlServerCe;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;
using System.Data.SQLite;

namespace Funkcie
{
    /// <summary>
    /// The parsing state lives in instance fields (the line array, the axis order, the header
    /// flags, the collected symbols) and is shared by the check methods; the settings properties
    /// must be filled before CheckVgi.
    /// </summary>
    public class vgiCheck
    {
        /// <summary>
        /// Used only when CheckVgi receives a null path.
        /// </summary>
        OpenFileDialog openFilDlg = new OpenFileDialog();
        /// <summary>
        /// Every check appends a readable message here; nothing in the class clears it, so callers
        /// read it after CheckVgi and doplnTab.
        /// </summary>
        private List<string> errList = new List<string>();

        /// <summary>
        /// The two scales are compared with the &amp;R record and are also placed in the mierka
        /// condition of the vymOdch queries in getOdVymKoef.
        /// </summary>
        private string partNameVGI, mierkaKnM = "", mierkaUoM = "";
        /// <summary>
        /// Sent as mapaKod when getOdVymKoef reads the KN deviation coefficients.
        /// </summary>
        private byte cisNecisMap;
        /// <summary>
        /// The value 2 together with mapaKnUo 1 makes vetaLinie require a C= point number on every
        /// line that has no symbol.
        /// </summary>
        private int merTranVgi;
        DataTable dtVymVgi = new DataTable("TS_VYMPAR");
        DataTable dtObjVgi = new DataTable("TS_VYMBOD");
        /// <summary>
        /// sepCdbk is the list delimiter: lists are wrapped in commas on both sides so that
        /// Contains matches whole items only; odd is the single space the records are split on.
        /// </summary>
        private string colsDtObjVgi = "", sepCdbk = ",", odd = " ", symbols = "", povinAtr = "";
        /// <summary>
        /// Allowed T= qualities: ",1,2,3,4,5," contains ",3," but not ",12,". sepSymb wraps items
        /// in the vgiSymboly lists the same way.
        /// </summary>
        private string povolKval = ",1,2,3,4,5,", sepSymb = ";";
        private char[] sepChVgiSym = new char[] {','};
        /// <summary>
        /// Symbols that never raise the unknown-symbol message in doplnTab; the test is a substring
        /// search in this string.
        /// </summary>
        private string symbolsIgnore = "488;489;265;268";
        /// <summary>
        /// A negative value makes the KN limit come from the a*sqrt(area)-b formula; any other
        /// value is used directly as the limit.
        /// </summary>
        private int vymOdch0 = -1;
        /// <summary>
        /// VGI numbers use a dot; when the current culture uses another separator, vetaLinie
        /// rewrites the line before parsing.
        /// </summary>
        private string curDecPoint = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, vgiDecPoint = ".";
        /// <summary>
        /// 1 selects KN and 2 selects UO for the layer set, the scale, the povod text and the
        /// coefficients; the KN layer set is used for any value other than 2.
        /// </summary>
        private int KnUomap;
        private char[] sepCh;
        private string[] afile;
        /// <summary>
        /// Both flags go true once their record has been handled, so a later &amp;V or &amp;R
        /// record is reported as a duplicate.
        /// </summary>
        private bool headVgi, rozsahVgi;
        private string osiVgi = "YX";
        /// <summary>
        /// Token positions of each axis in the header's axis string; the default "YX" gives Y at 0
        /// and X at 1, and -1 means no Z. chkHeader overwrites them.
        /// </summary>
        private int ordY, ordX = 1, ordZ = -1;
        /// <summary>
        /// Coefficients of the allowed area deviation, filled by getOdVymKoef and used in doplnTab.
        /// </summary>
        public decimal aKnOdch, bKnOdch, aUoOdch, bUoOdch;
        /// <summary>
        /// The methods open and close this connection themselves, so it must be closed when
        /// CheckVgi or doplnTab is called.
        /// </summary>
        private SqlCeConnection conCdbks;
        Upravy upr = new Upravy();
            
        public string NameVgi
        {
            get { return partNameVGI; }
            set { partNameVGI = value; }
        }
        public byte mapaCisNecis
        {
            get { return cisNecisMap; }
            set { cisNecisMap = value; }
        }
        public int mapaKnUo
        {
            get { return KnUomap; }
            set { KnUomap = value; }
        }
        public int vgiMerTran
        {
            get { return merTranVgi; }
            set { merTranVgi = value; }
        }
        public string mierkaKN
        {
            get { return mierkaKnM; }
            set { mierkaKnM = value; }
        }
        public string mierkaUO
        {
            get { return mierkaUoM; }
            set { mierkaUoM = value; }
        }
        public DataTable dtVgiVym
        {
            get { return dtVymVgi; }
            set { dtVymVgi = value; }
        }
        public DataTable dtVgiObj
        {
            get{ return dtObjVgi; }
            set{ dtObjVgi = value; }
        }
        public SqlCeConnection conCis
        {
            get { return conCdbks; }
            set { conCdbks = value; }
        }
        public List<string> errListProp
        {
            get { return errList; }
            set { errList = value; }
        }
        public int vymOdch0p
        {
            get { return vymOdch0; }
            set { vymOdch0 = value; }
        }

        /// <summary>
        /// Returns a message only when no file name is given or the file does not exist; otherwise
        /// it returns what iterateVgi returns, which is an empty string, and all findings are in
        /// errList.
        /// </summary>
        public string CheckVgi(string filName)
        {
            string ret = "";
            
            if (filName == null)
            {
            // vyber suboru
                openFilDlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                openFilDlg.Title = "Otvoriť VGI súbor";
                openFilDlg.Filter = "súbor VGI (*.vgi)|*.vgi";
                // Clearing FileName stops a name left from an earlier selection from being
                // offered; a cancelled dialog leaves filName null, which is reported below.
                openFilDlg.FileName = null;
                if (openFilDlg.ShowDialog() == DialogResult.OK)
                {
                    filName = openFilDlg.FileName;
                }
            }
            if (string.IsNullOrEmpty(filName))
            {
                ret = "Nezadaný názov súboru";
            }
            else if (!File.Exists(filName))
            {
                ret = "Zadaný súbor neexistuje. ";
            }
            else
            {
                // spracovanie suboru
                ret = iterateVgi(filName);
            }
            return ret;
        }

        private string iterateVgi(string fleName)
        {
            createDtVgiCols(); // vymery
            colsDtObjVgi = createDtObjVgiCols();  // objekty
            string ret = "", entryLn = "", k, l;
            // Split on a single space means that doubled spaces produce empty tokens and shift the
            // positions of all later tokens.
            sepCh = odd.ToArray();
            string[] splitted;
            int cntrK = 0;

            // Reads the comma-separated list of allowed layer names for the "UO" row when mapaKnUo
            // is 2 and for the "KN" row otherwise.
            string vrstvy = mapaKnUo == 2 ? "UO" : "KN", sqlCheckvrstv = "Select [vrstvy] From [vgiFiles] Where [subor] = '" + vrstvy + "'";
            SqlCeCommand cmdChckVdzVrst = new SqlCeCommand(sqlCheckvrstv, conCis);
            conCis.Open();
            string vzrVrstvy = Convert.ToString(cmdChckVdzVrst.ExecuteScalar());
            conCis.Close();
            cmdChckVdzVrst.Dispose();
            if (string.IsNullOrEmpty(vzrVrstvy))
                errList.Add("Neviem načítať definíciu vrstiev pre zvolený typ súboru (povolené hodnoty KN, UO.)");
            else {
                // Encoding.Default is the system ANSI code page on .NET Framework, so the file is
                // expected to be in that encoding.
                afile = File.ReadAllLines(fleName, Encoding.Default);
                // chkHeader returns the index just after the &V line, or 0 when the header failed;
                // with 0 no other records are checked.
                int nextL = chkHeader(afile);
                if (nextL > 0)  //> 0 značí úspech!
                {
                    // Every handler returns the index of the last line it consumed, so the loop's
                    // i++ continues with the first unconsumed line.
                    for (int i = nextL; i < afile.Length; i++) // nextL obsahuje index vety rozsahu
                    {
                        entryLn = afile[i].Trim();
                        splitted = entryLn.Split(sepCh);
                        // Only the first two characters are compared, uppercased, so "&o" counts
                        // as "&O"; a line shorter than two characters is compared whole.
                        l = entryLn.Length < 2 ? entryLn.ToUpper() : entryLn.Substring(0, 2).ToUpper();
                        k = "&V";
                        if (l == k)
                        {
                            // headVgi is already true after chkHeader, so every &V after the first
                            // one lands here.
                            if (headVgi == true) { errList.Add("Duplicitná veta hlavičky výkresu na riadku " + (i + 1).ToString() + "). "); }
                        }
                        k = "&R";
                        if (l == k)
                        {
                            if (rozsahVgi == true) { errList.Add("Duplicitná veta rozsahu výkresu na riadku " + (i + 1).ToString() + "). "); }
                            else { i = chkRozsahVyk(splitted, i); }
                        }
                        k = "&O";
                        if (l == k)
                        {
                            string objName = splitted[1].Trim().ToUpper();
                            // The layer list is wrapped in commas before the test: for list "A,B",
                            // objName "B" is found as ",B," inside ",A,B,", while "AB" is not
                            // found.
                            if ((sepCdbk + vzrVrstvy + sepCdbk).Contains(sepCdbk + objName + sepCdbk))
                            {
                                i = chkObjekt(i);
                            }
                            else { errList.Add("Objekt " + objName + " " + splitted[2] + ", riadok " + (i + 1).ToString() + ": Neznáma vrstva, objekt sa nespracuje."); }
                        }
                        k = "&K";
                        if (l == k)
                        {
                            // The scan stops at the second &K, so the count reported below is
                            // never more than 2.
                            cntrK++;
                            if (cntrK > 1)
                            { break; }
                        }
                    }
                    if (cntrK == 0) { errList.Add("V súbore chýba koncová sekvencia &K."); }
                    if (cntrK > 1) { errList.Add("Koncová sekvencia &K sa v súbore vyskytuje viackrát (" + cntrK.ToString() + ")."); }
                }
            }
            return ret;
        }

        /// <summary>
        /// The first non-empty line must be the &amp;V record. On success it returns that line's
        /// index + 1, otherwise 0; a file with only empty lines also returns 0 and adds no message.
        /// </summary>
        private int chkHeader(string[] lines)
        {
            int lnr = 0;
            string msg = "", errPrfx = ", kontrola prerušená. ";
            char[] ch = odd.ToArray();
            string entryLn, key;
            for (int i = 0; i < lines.Length; i++)
            {
                entryLn = lines[i].Trim();
                if (!string.IsNullOrEmpty(entryLn))
                {
                    key = entryLn.Length < 2 ? entryLn.ToUpper() : entryLn.Substring(0, 2).ToUpper();
                    if (key == "&V")  // key je prve slovo riadku
                    {
                        string[] splitted;
                        splitted = entryLn.Split(ch);
                        string txt1, txt2;
                        txt1 = splitted[1];
                        // Only the first 6 characters of the name are compared, ignoring case; a
                        // shorter name is compared whole.
                        if (txt1.Substring(0, Math.Min(6, txt1.Length)).ToUpper() != NameVgi.Substring(0, Math.Min(6, NameVgi.Length)).ToUpper())
                        {
                            msg = "Chybný názov súboru (" + txt1 + ") vo vete hlavičky výkresu, prvých 6 znakov má byť (" + NameVgi + "). ";
                            errList.Add(msg);
                        }
                        bool nextChk = false;
                        string preTxt4OsSS = "Určenie osí súradnicového systému v hlavičke výkresu obsahuje ";
                        txt2 = splitted[2].Trim().ToUpper();
                        // The pattern checks only the start of the string; the exact length and
                        // the letter counts are tested separately below.
                        string kody = "^[X|Y|Z]{2,3}";
                        if (!Regex.IsMatch(txt2, kody))
                        {
                            errList.Add(preTxt4OsSS + "Nepovolené znaky okrem (XYZ) pre osi súradnicového systému. " + errPrfx);
                            nextChk = true;
                        }
                        if (txt2.Length > 3 || txt2.Length < 2)
                        {
                            errList.Add(preTxt4OsSS + "Viac ako 3 znaky alebo menej ako 2 znaky pre osi súradnicového systému. " + errPrfx);
                            nextChk = true;
                        }
                        int cnt1 = Upravy.Occurs('X', txt2);
                        int cnt2 = Upravy.Occurs('Y', txt2);
                        int cnt3 = Upravy.Occurs('Z', txt2);
                        if (cnt1 > 1 || cnt2 > 1 || cnt3 > 1)
                        {
                            errList.Add("V definícii osí súradnicového systému sa znaky XYZ opakujú viackrát. ");
                            nextChk = true;
                        }
                        // Z is optional, X and Y are both required.
                        if (cnt1 < 1 || cnt2 < 1)
                        { 
                            errList.Add("V definícii osí súradnicového systému chýba X resp. Y. ");
                            nextChk = true;
                        }

                        // Any axis error stops the whole check, because a lnr of 0 makes
                        // iterateVgi skip all other records.
                        if (nextChk)
                        {
                            lnr = 0;
                            break;
                        }
                        // Example: "YXZ" gives ordY 0, ordX 1 and ordZ 2; "XY" gives ordX 0, ordY
                        // 1 and ordZ -1.
                        osiVgi = txt2; ordX = osiVgi.IndexOf('X'); ordY = osiVgi.IndexOf('Y'); ordZ = osiVgi.IndexOf('Z'); 
                        lnr = i + 1;
                        break;
                    }
                    else
                    {
                        msg = "Chýba povinná veta hlavičky výkresu (&V ....) na začiatku" + errPrfx;
                        errList.Add(msg);
                        lnr = 0;
                        break;
                    }
                }
            }
            // Set even when the header failed.
            headVgi = true;
            return lnr;
        }

        /// <summary>
        /// Token 5 of the split &amp;R record must equal the scale of the selected map type. The
        /// returned index is the same line, because the record takes one line.
        /// </summary>
        private int chkRozsahVyk(string[] riadok, int irang)
        {
            string preTxt = " vo vete rozsahu výkresu ";
            string errTxt = "", mierkaM="";
            int minLen = 6;
            if (riadok.Length >= minLen)
            {
                string txtMier = riadok[5].Trim();
                if (!string.IsNullOrEmpty(txtMier)) 
                {    
                    // For a mapaKnUo other than 1 or 2 the expected scale is "", so any given
                    // scale is reported as a mismatch with "??".
                    switch (mapaKnUo) 
                    {
                        case 1:
                            mierkaM = mierkaKN; break;
                        case 2:
                            mierkaM = mierkaUO; break;
                        default:
                            mierkaM = ""; break;
                     }
                    if (mierkaM != txtMier)
                        errList.Add("Mierka" + preTxt + "(" + txtMier + ") nesúhlasí s mierkou mapy " +
                            (mapaKnUo == 1 ? "KN" : mapaKnUo == 2 ? "UO" : "??") + " (" + mierkaM + "). ");
                }
                else { errList.Add("Neuvedená mierka" + preTxt); }
                
            } else { errList.Add("Počet prvkov" + preTxt + "je menej ako " + minLen.ToString()); }
            rozsahVgi = true;
            return irang;
        }
        
        /// <summary>
        /// Reads the properties of the object's layer from vgiLayers, then walks the following
        /// lines up to the next &amp;O, &amp;K, &amp;V or &amp;R record, handling &amp;A attributes
        /// and &amp;L line blocks. It returns the index of the object's last line.
        /// </summary>
        private int chkObjekt(int iLn)
        {
            this.symbols = "";
            string sepEq = "=", errHead, dbks = sepCdbk;
            string[] spl = afile[iLn].Trim().Split(sepCh);
            string key = spl[1].Trim().ToUpper();   //vrstva
            string par1txt = "", entryLn;
            string objName = spl[1] + " " + spl[2]; // vrstva + čísloObjektu
            string sqlTyp = "Select * From [vgiLayers] Where [vrstva] = @vrstva";
            SqlCeCommand cmdTyp = new SqlCeCommand(sqlTyp, conCis);
            cmdTyp.Parameters.AddWithValue("@vrstva", key);
            conCis.Open();
            SqlCeDataReader rdrTyp = cmdTyp.ExecuteReader(CommandBehavior.SingleRow);
            rdrTyp.Read();
            // Only layers whose typ contains "OBJ" have their points collected for area
            // computation.
            bool isBod = rdrTyp["typ"].ToString().Contains("OBJ") ? true : false;
            bool symb = rdrTyp["znacky"].ToString() == "1" ? true : false;
            // kluc holds the allowed drawing keys, parcis the attribute tag that carries the
            // parcel number, and atributy the mandatory tags (read on the next line).
            string kluce = rdrTyp["kluc"].ToString();
            string parcTxt = rdrTyp["parcis"].ToString();
            povinAtr = rdrTyp["atributy"].ToString();
            conCis.Close();
            int jLn = iLn + 1;
            for (int idx = jLn; idx < afile.Length; idx++)
            {
                iLn = idx;
                entryLn = afile[idx].Trim();

                spl = entryLn.Split(sepCh);
                errHead = spl[0].Trim().ToUpper();
                if (errHead == "&O" || errHead == "&K" || errHead == "&V" || errHead == "&R")
                {
                    // Steps back one line so that the caller's i++ lands on the record that ends
                    // this object.
                    iLn = idx - 1;
                    break;
                }

                if (errHead == "&A")
                {
                    // Expects spl[1] to have the form TAG=value; the tag and the value are trimmed
                    // and uppercased.
                    string txt = spl[1];
                    int pos = txt.IndexOf(sepEq);
                    string tag = txt.Substring(0, pos).Trim().ToUpper();
                    string val = txt.Substring(pos + 1).Trim().ToUpper();
                    // dbks starts as "," and grows to ",TAG1,TAG2,", which allows the whole-item
                    // membership test on mandatory attributes below.
                    dbks = dbks + tag + sepCdbk;
                    // Other &A tags leave par1txt as it is, so the parcel number counts wherever
                    // its attribute stands before the &L records.
                    if (tag == parcTxt)  // atribút obsahujúci text číslo parcely
                    {
                        par1txt = upr.cpVgi2Txt(val);
                    }
                }
                if (errHead == "&L")
                {
                    // isBod is passed by ref and vetaLinie clears it when its block ends at
                    // another record, so any later &L block of the same object adds no more
                    // points.
                    idx = vetaLinie(idx, ref isBod, kluce, par1txt, objName, symb);
                    //veta linie
                }
            }
            string[] arrAtr;
            if (!string.IsNullOrEmpty(povinAtr)) 
            {
                if (!string.IsNullOrEmpty(dbks)) 
                {
                    // Stripping the outer commas keeps Split from producing empty attribute names.
                    povinAtr = povinAtr.StartsWith(sepCdbk) ? povinAtr.Substring(1) : povinAtr;
                    povinAtr = povinAtr.EndsWith(sepCdbk) ? povinAtr.Substring(0, povinAtr.Length - 1) : povinAtr;
                    arrAtr = povinAtr.Split(sepCdbk.ToCharArray());
                    for (int ia = 0; ia < arrAtr.Length; ia++)
                    {
                        string txtHd = string.IsNullOrEmpty(par1txt) ? "" :  "Parcela č. " + par1txt + ", ";
                        string txt = "";
                        if (!dbks.Contains(sepCdbk + arrAtr[ia] + sepCdbk))
                        {
                            // iLn here is the object's last line, so the message points at the end
                            // of the object.
                            txt = txtHd + "Objekt " + objName + ", riadok " + (iLn + 1).ToString() + ": V objekte chýba povinný atribút " + arrAtr[ia] + ". ";
                            errList.Add(txt);
                        }
                    }
                }
            }
            // Only objects that carry a parcel number produce a parcel row. An object with no
            // stored points later gets area 0 from vypocetVym.
            if (par1txt != "")
            {
                DataRow dr = dtVymVgi.NewRow();
                dr["cpan"] = upr.NormParcStr(par1txt, mapaKnUo.ToString());
                dr["drn"] = mapaKnUo;
                dr["povod"] = mapaKnUo == 1 ? "C-kn" : "E-kn" ;
                dr["cpa"] = par1txt;
                // The collected symbols lose their trailing comma: "410,488," becomes "410,488".
                dr["symbol"] = symbols.EndsWith(sepCdbk) ? symbols.Substring(0, symbols.Length - 1) : symbols;
                dr["vrstva"] = key;
                dr["objekt"] = objName;
                dtVymVgi.Rows.Add(dr);
                dtVymVgi.AcceptChanges();
            }
            return iLn;
        }

        /// <summary>
        /// Handles the &amp;L line at iL and every line after it that either starts with &amp;L or
        /// does not start with &amp; at all. It stops before the first other &amp; record and
        /// returns the index of the last line consumed.
        /// </summary>
        private int vetaLinie(int iL, ref bool vymery, string povKluce, string parctxt1, string objName, bool symboly)
        {
            string errInf = parctxt1 == "" ? "" : "Parcela č." + parctxt1 + " ", errMsg = "", pom;
            // The check for measured point numbers applies only to a measured file (vgiMerTran 2)
            // on the KN map.
            bool isMerTranVgi = (vgiMerTran == 2 && mapaKnUo == 1); // uloha C vzdy na KN, teraz overime ci merane body su v mape KN
            string keyVGI = "&L", testo = "", txtVym;
            for (int idx = iL; idx < afile.Length; idx++)
            {
                iL = idx;
                string enLn = afile[iL].Trim();
                if (enLn.StartsWith(keyVGI))
                    enLn = enLn.Replace(keyVGI, "").Trim();
                if (enLn.StartsWith("&"))
                {
                    iL = idx - 1;
                    // Clears the caller's isBod through the ref parameter (see chkObjekt).
                    vymery = false;
                    break;
                }
                // Kontrola povinného kľúča z DBF súboru - KLUC -----------------------------------------------------------------------------
                if (!string.IsNullOrEmpty(povKluce))
                {
                    // getKeywordVal returns "-1" when K= is absent, so lines without a key pass; a
                    // present but empty key is reported.
                    pom = getKeywordVal("K=", enLn);
                    if (pom != "-1")
                    {
                        // kontrola prázdneho - nevyplneného kresliaceho kľúča  
                        if (string.IsNullOrEmpty(pom))
                        {
                            errMsg = errInf + "- objekt " + objName + ", riadok " + (idx + 1).ToString() + ": Chýba hodnota kresliaceho kľúča (uvedená sekvencia K=). ";
                            errList.Add(errMsg);
                        }
                        else if (!(sepCdbk + povKluce + sepCdbk).Contains(sepCdbk + pom + sepCdbk))  // ak je kľuč mimo povolených upozorni
                        {
                            errMsg = errInf + "- objekt " + objName + ", riadok " + (idx + 1).ToString() + ": Nepovolený kresliaci kľúč K=" + pom;
                            errList.Add(errMsg);
                        }
                    }
                }
                // Kontrola kvalitu bodov -------------------------------------------------------------------------------------------
                pom = getKeywordVal("T=", enLn);
                // T= that is absent or empty is not checked.
                if (!string.IsNullOrEmpty(pom) && pom != "-1") { if (!povolKval.Contains(sepCdbk + pom + sepCdbk)) errList.Add("Kvalita bodu T = " + pom + " má nepovolenú hodnotu. "); }

                // Kontorola v tack metódach povinných atributov - Symboly a body/čísla -----------------------------------------------
                pom = getKeywordVal("S=", enLn);

                // With a symbol the line is added to the object's symbols when the layer uses
                // symbols; without one, a measured KN file requires C= on the line instead.
                if (!string.IsNullOrEmpty(pom) && pom != "-1")
                {
                    if (symboly) { this.symbols = this.symbols + pom + sepCdbk; }
                }
                else
                {
                    if (isMerTranVgi && !enLn.Contains("C=")) errList.Add(errInf + "- objekt " + objName + ", riadok " + (idx + 1).ToString() + ": Chýba číslo bodu v meranom VGI." );
                }

                // Points are stored only for area layers and only once the parcel number is known.
                if (vymery && !string.IsNullOrEmpty(parctxt1))
                {
                    // Arc records are still stored only by their points, so the area uses the
                    // straight chords between them.
                    if (enLn.StartsWith("R")) { errMsg = errInf + "- objekt " + objName + ", riadok " + (idx + 1).ToString() + ": Použitý oblúk, výmera počítaná po lomových bodoch."; errList.Add(errMsg); }
                    pom = getKeywordVal("B=", enLn);
                    if (pom != "-1")
                    {
                        // The last B= value stays in force for the following lines of this call.
                        if (pom != "") { testo = pom; }
                    }

                    txtVym = getKeywordVal("C=", enLn);
                    string pb = "";
                    if (txtVym != "-1")
                    {
                        // Example: B=12 then C=5 gives "120005"; with no B= seen yet it gives "5";
                        // a C= with no value gives "".
                        pb = string.IsNullOrEmpty(txtVym) ? "" : testo + (testo != "" ? txtVym.PadLeft(4, '0') : txtVym);
                    }

                    // Every dot in the line is replaced, keyword values included, before the line
                    // is split.
                    if (curDecPoint != vgiDecPoint) { enLn = enLn.Replace(vgiDecPoint, curDecPoint); }
                    string[] vetaObj = enLn.Split(sepCh);
                    DataRow row = dtObjVgi.NewRow();
                    // A Z coordinate is read only when the header named three axes.
                    bool dim23 = osiVgi.Length <= 2 ? false : true;
                    row["cb"] = pb;
                    // The layer is the part of objName before the first space.
                    row["vrstva"] = objName.Substring(0, objName.IndexOf(odd));
                    row["cpaVgi"] = parctxt1;
                    row["objekt"] = objName;
                    row["drn"] = mapaKnUo; 
                    // rozdelovať podľa XYZ YXZ

                    try
                    {
                        // The coordinates follow token 0 in the header's axis order, hence +1.
                        // AllowDecimalPoint accepts digits with one decimal separator and no sign,
                        // spaces or thousands separators; a missing token also lands in the catch.
                        row["Y"] = decimal.Parse(vetaObj[ordY + 1], System.Globalization.NumberStyles.AllowDecimalPoint);  //index Y
                        row["X"] = decimal.Parse(vetaObj[ordX + 1], System.Globalization.NumberStyles.AllowDecimalPoint);  // index X
                        if (dim23) { row["Z"] = decimal.Parse(vetaObj[ordZ + 1], System.Globalization.NumberStyles.AllowDecimalPoint); }
                    }
                    catch
                    {
                        errMsg = errInf + "- objekt " + objName + ", riadok " + (idx + 1).ToString() + ": Chybný tvar súradníc, spracovanie objektu prerušené. ";
                        errList.Add(errMsg);
                        row["Y"] = new decimal(0); row["X"] = new decimal(0); // nastavenie na nulu aby sa v gp nevypisovali veľké súradnice
                        if (dim23) { row["Z"] = new decimal(0); }
                    }
                    // The row is added even after a parse failure, so it takes part in the area
                    // computation with its zeroed coordinates.
                    dtObjVgi.Rows.Add(row);
                }
            }
            dtObjVgi.AcceptChanges();
            return iL;
        }

        /// <summary>
        /// vymVgi and vymFrag are filled in doplnTab from the computed area; vym, drp, pkk and ries
        /// are copied there from the other table.
        /// </summary>
        private void createDtVgiCols()
        {
            dtVymVgi.Columns.Add("cpan", typeof(string)); //parcelné číslo normalizované
            dtVymVgi.Columns.Add("drn", typeof(int));
            dtVymVgi.Columns.Add("povod", typeof(string));
            dtVymVgi.Columns.Add("cpa", typeof(string));//parcelné číslo 11-18 znakov   STRING/POVOD/CPA
            dtVymVgi.Columns.Add("vymVgi", typeof(int)); // vymera v parcele so sucastami INT/VYMVGI/VYM_VGIPAR  0
            dtVymVgi.Columns.Add("vym", typeof(int)); // vymera v parcele INT/VYM/VYM_PAR  0
            dtVymVgi.Columns.Add("drp", typeof(byte));
            dtVymVgi.Columns.Add("pkk", typeof(int));
            dtVymVgi.Columns.Add("symbol", typeof(string));
            dtVymVgi.Columns.Add("vrstva", typeof(string));
            dtVymVgi.Columns.Add("pozn", typeof(string));
            dtVymVgi.Columns.Add("odchSk", typeof(string));
            dtVymVgi.Columns.Add("odchKr", typeof(string));
            dtVymVgi.Columns.Add("ries", typeof(bool));
            dtVymVgi.Columns.Add("objekt", typeof(string));
            dtVymVgi.Columns.Add("vymFrag",typeof(byte));

           }

        /// <summary>
        /// Returns the column names joined by commas, "cb,Y,X,Z,vrstva,omerna,cpaVgi,drn,objekt".
        /// </summary>
        private string createDtObjVgiCols()
        {
            dtObjVgi.Columns.Add("cb", typeof(string)); // cislo bodu
            dtObjVgi.Columns.Add("Y", typeof(decimal));
            dtObjVgi.Columns.Add("X", typeof(decimal));
            dtObjVgi.Columns.Add("Z", typeof(string));
            dtObjVgi.Columns.Add("vrstva", typeof(string));
            dtObjVgi.Columns.Add("omerna", typeof(string));
            dtObjVgi.Columns.Add("cpaVgi", typeof(string));
            dtObjVgi.Columns.Add("drn", typeof(int));
            dtObjVgi.Columns.Add("objekt", typeof(string));
            string cols = "";
            for (int i = 0; i < dtObjVgi.Columns.Count; i++)
            {
                cols += dtObjVgi.Columns[i].ColumnName;
                if (i < dtObjVgi.Columns.Count - 1) { cols += sepCdbk; }
            }
            return cols;
        }

        /// <summary>
        /// Returns the text after the first occurrence of keyWord up to the next space, "" when
        /// nothing follows it, and "-1" when it is absent. Example: "P 1.5 2.5 K=7 C=12" with "C="
        /// gives "12".
        /// </summary>
        private string getKeywordVal(string keyWord, string prvok)
        {
            string val = ""; 
            if(prvok.Contains(keyWord))
            {
                // The +2 assumes a two-character keyword such as "K=".
                val = prvok.Substring(prvok.IndexOf(keyWord)+2);
                if (val.Contains(odd))
                {
                    val = val.Substring(0, val.IndexOf(odd));
                }
            }
            else { val = "-1"; }
            return val;
        }

        /// <summary>
        /// Completes dtVymVgi built by CheckVgi: loads coefficients, reads the other table, matches
        /// parcels by cpan, checks area deviation and symbols, then imports rows missing from the
        /// file. It returns an empty string; findings are in errList.
        /// </summary>
        public string doplnTab(SqlCeConnection conGp, SqlCeConnection connCis, string tableName)
        {
            getOdVymKoef(connCis);
            // načítanie dat z tab gp do a spojenie veľkého datatablu dataTabGp
            string cols = "Select [cpan],[drn],[cpa],[vym],[drp],[pkk],[riesena] From " + tableName;
            SqlCeCommand readTbl4gp2 = new SqlCeCommand(cols, conGp);
            conGp.Open();
            SqlCeDataReader rdrTbl =  readTbl4gp2.ExecuteReader();
            DataTable dataTab4Gp = new DataTable("dtGp");
            dataTab4Gp.Load(rdrTbl);
            conGp.Close();
            DataRow dr;
            string errText = "", drpPlac = "", pkk4Plac = "", symb4Plac = "";
            // flg marks the table rows matched by a parcel from the file; rows left null are
            // imported at the end.
            dataTab4Gp.Columns.Add("flg", typeof(bool));
            dataTab4Gp.AcceptChanges();

            // Setting the key requires unique, non-null cpan values in the table; Rows.Find below
            // relies on it and returns null when there is no match.
            dataTab4Gp.PrimaryKey = new DataColumn[] { dataTab4Gp.Columns["cpan"] };
            int intKeyCol = dtVymVgi.Columns.IndexOf("cpan");
            SqlCeCommand cmdChkSym = new SqlCeCommand();
            cmdChkSym.Connection = connCis;
            // The connection stays open for the whole loop, and cmdChkSym is reused for each
            // symbol query.
            connCis.Open();
            
            
            foreach (DataRow drVym in dtVymVgi.Rows)
            {
                // vypocitat vymeru aj pre VGI
                string txtParc1 = drVym["cpa"].ToString(), drn = drVym["drn"].ToString(), objName = drVym["objekt"].ToString();
                dr = dataTab4Gp.Rows.Find(drVym[intKeyCol]);

                long posVym = vypocetVym(txtParc1, drn, objName);
                // posVym is split into whole units and the remaining hundredths. Example: 123456
                // gives vymVgi 1235 (1234.56 rounded away from zero) and vymFrag 56.
                // posVym -1 (coordinates not read, already reported) leaves both unset, so the
                // deviation check below skips the parcel.
                if (posVym >= 0)
                {
                    int vymVgi1 = (int)Math.Round(((decimal)posVym / 100), 0, MidpointRounding.AwayFromZero);
                    drVym["vymVgi"] = vymVgi1;
                    drVym["vymFrag"] = Convert.ToByte(posVym % 100);
                }

                
                if (dr != null)
                {
                    drVym["vym"] = dr["vym"];
                    drVym["drp"] = dr["drp"];
                    drVym["pkk"] = dr["pkk"];
                    // riesena greater than 0 becomes true; a DBNull leaves ries unset.
                    if (dr["riesena"] != DBNull.Value) { drVym["ries"] = (int)dr["riesena"] > 0 ? true : false; }  // znak, že parcela by vecny vymer

                    dr["flg"] = true;
                    // Without a table area or a computed area the deviation check is skipped for
                    // this parcel.
                    if (drVym["vym"] != DBNull.Value && drVym["vymVgi"] != DBNull.Value)
                    {
                        int vym1 = (int)drVym["vym"], vym2 = (int)drVym["vymVgi"];
                        int chybaP = vym1 - vym2;
                        drVym["odchSk"] = chybaP;
                        decimal kritchyba = new decimal(0);
                        // Example: with a = 0.3, b = 1 and vym1 = 400 the limit is
                        // Math.Round(0.3*20 - 1) = 5, so an absolute difference of 6 m² or more is
                        // reported. Math.Round on a decimal rounds halves to even.
                        if (KnUomap == 1)
                        {
                            if (vymOdch0 < 0)
                            { kritchyba = Math.Round(aKnOdch * (decimal)Math.Sqrt((double)vym1) - bKnOdch, 0); }
                            else
                            { kritchyba =  vymOdch0; }

                        }
                        else
                        {
                            kritchyba = Math.Round(aUoOdch * (decimal)Math.Sqrt((double)vym1) - bUoOdch, 0);
                        }
                        drVym["odchKr"] = kritchyba.ToString(); 
                        if (Math.Abs(chybaP) > kritchyba)
                        {
                            drVym["pozn"] = "Chyba!";
                            errList.Add("Parcela č." + drVym["cpa"].ToString() + ", druh.poz. = " + drVym["drp"].ToString() + ", spôsob využ. = " + drVym["pkk"].ToString() + " - odchylka vymer medzi Výkazom výmer a VGI (" + chybaP.ToString() +
                            ") prekročila krajnú (" + kritchyba.ToString() + ").");
                        }
                    }
                    drpPlac = drVym["drp"].ToString();
                    pkk4Plac = drVym["pkk"].ToString();
                    symb4Plac = drVym["symbol"].ToString();
                    // A missing symbol is reported only when KnUomap is not 2.
                    if (string.IsNullOrEmpty(symb4Plac))
                    {
                        // ak sa jedná už o kreslenie uo tak symboly vo vgi nie sú povinné a symbol je prevzatý z gp
                        if (this.KnUomap != 2) { errList.Add("Parcela č." + drVym["cpa"].ToString() + ", druh.poz. = " + drpPlac + ", spôsob využ. = " + pkk4Plac + " - vo VGI súbore chýba symbol."); };
                    }
                    else
                    {
                        string[] partSym = symb4Plac.Split(sepChVgiSym); string slcryDB = null;
                        for (int iPass = 0; iPass < partSym.Length; iPass++)
                        {
                            // Lists in vgiSymboly are wrapped in ";" so LIKE '%;12;%' matches the
                            // item 12 in ";5;12;" but not in ";125;". drpPlac is inserted into the
                            // SQL text directly.
                            cmdChkSym.CommandText = "Select [sym] From [vgiSymboly] Where [drp] = " + drpPlac + " And [pkk] Like '%" + sepSymb + pkk4Plac + sepSymb + "%' And [sym] Like @sym";
                            cmdChkSym.Parameters.Clear();
                            cmdChkSym.Parameters.AddWithValue("@sym", "%" + sepSymb + partSym[iPass] + sepSymb + "%");
                            object ojRslt = cmdChkSym.ExecuteScalar();
                            slcryDB = ojRslt == null ? null : ojRslt.ToString();
                            // A symbol counts as ignored when it occurs anywhere inside
                            // symbolsIgnore.
                            if (string.IsNullOrEmpty(slcryDB) && !symbolsIgnore.Contains(partSym[iPass]))
                            {
                                errList.Add("Parcela č." + drVym["cpa"].ToString() + ", druh.poz. = " + drpPlac + ", spôsob využ. = " + pkk4Plac + " - nepovolený symbol (" + partSym[iPass] + ") vo VGI.");
                            }
                        }
                    }
                }
            }
            connCis.Close();
            // ak nemám vo vgi dat data sa odpočítajú z GP
            DataRow[] rws4Ad = dataTab4Gp.Select("[flg] Is Null And [drn] = " + KnUomap.ToString());
            if (rws4Ad.Length > 0)
            {
                for (int iPass = 0; iPass < rws4Ad.Length; iPass++)
                {
                    // ImportRow copies the values of columns with matching names; riesena and flg
                    // have no counterpart and are dropped, and vymVgi stays empty.
                    dtVymVgi.ImportRow(rws4Ad[iPass]);
                    dtVymVgi.Rows[dtVymVgi.Rows.Count - 1]["povod"] = KnUomap == 1 ? "C-kn" : "E-kn";
                    dtVymVgi.Rows[dtVymVgi.Rows.Count - 1]["pozn"] = "odpočítaním";
                }

            }

            return errText;
        }

        /// <summary>
        /// Area of one parcel by the shoelace formula over the stored points, in the order they
        /// were added. The last row must repeat the first, because the closing step takes row 1 as
        /// the successor of the last row. With fewer than two rows the result is 0.
        /// </summary>
        private long vypocetVym(string cpa1, string drn1, string objName1)
        {
            DataRow[] rws = this.dtObjVgi.Select("cpaVgi = '" + cpa1.Replace("'", "''") + "' And drn = " + drn1 + " And objekt = '" + objName1.Replace("'", "''") + "'");
            long pos = 0;
            if (rws.Length > 0)
            {
                bool skipP = false;
                decimal som = new decimal(), b1, pomY1 = new decimal(), pomX2 = new decimal(), pomY2 = 0;
                for (int iPass = 1; iPass < rws.Length; iPass++)
                {
                    try {
                        decimal x1 = (decimal)rws[iPass]["X"], y2 = (decimal)rws[iPass - 1]["Y"];
                        // pomY1 already holds the Y of row 1 when the last row is reached, so the
                        // sum wraps round the closed boundary.
                        if (iPass < rws.Length - 1) { pomY2 = (decimal)rws[iPass + 1]["Y"]; } else { pomY2 = pomY1; }
                        if (iPass == 1) { pomY1 = (decimal)rws[iPass]["Y"]; }
                        som += x1 * (pomY2 - y2);
                        decimal x2 = (decimal)rws[iPass - 1]["X"], y1 = (decimal)rws[iPass]["Y"];
                        // The length of the segment from the previous point is rounded to 2
                        // decimals and stored as text in omerna on the later point; row 0 gets no
                        // length.
                        b1 = (decimal)Math.Sqrt(Math.Pow((double)(y1 - y2), 2) + Math.Pow((double)(x1 - x2), 2));
                        b1 = Math.Round(b1, 2);
                        rws[iPass]["omerna"] = b1.ToString();
                    }
                    catch {
                        errList.Add("Chyba v súradniciach parcely č. " + cpa1); 
                        skipP = true;
                        break;
                    }
                }
                // Area in hundredths of a square unit, with the sign set by the point order.
                // Example: rows (Y,X) = (0,0), (0,10), (10,10), (10,0), (0,0) give som = 200, area
                // 100 and pos = 10000. Convert.ToInt32 rounds a decimal to the nearest integer,
                // with halves going to even. pos = -1 marks coordinates that could not be read.
                // A boundary drawn either way round gives the same area.
                if (skipP) { pos = -1; } else { pos = Math.Abs(Convert.ToInt32((som / 2) * 100)); }
            }
            return pos;
        }

        /// <summary>
        /// Loads the KN coefficients for mapaKod cisNecisMap at the KN scale, and the UO
        /// coefficients for mapaKod 2 at the UO scale. The scales are inserted into the SQL text
        /// without quotes. When no row matches, the previous values remain; on a new instance they
        /// are 0, which gives a limit of 0.
        /// </summary>
        public void getOdVymKoef(SqlCeConnection connCis)
        {
            SqlCeCommand rdVym = connCis.CreateCommand();
            rdVym.CommandText = "Select * from vymOdch Where mapaKod = " + cisNecisMap.ToString() + " And mierka = " + mierkaKnM;
          
            connCis.Open();
            
            SqlCeDataReader rdrs = rdVym.ExecuteReader();
            if (rdrs.Read())
            {
                this.aKnOdch = (decimal)rdrs["a"];
                this.bKnOdch = (decimal)rdrs["b"];
            }
            rdrs.Close();
            rdVym.CommandText = "Select * from vymOdch Where mapaKod = 2 And mierka = " + mierkaUoM;
            SqlCeDataReader rdrs2 = rdVym.ExecuteReader();
            if (rdrs2.Read())
            {
                this.aUoOdch = (decimal)rdrs2["a"];
                this.bUoOdch = (decimal)rdrs2["b"];
            }
            rdrs2.Close();
            connCis.Close();

        }
        
    

    }
}
