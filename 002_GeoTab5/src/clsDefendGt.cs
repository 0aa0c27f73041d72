/*
 * Works out which of three license sources the program runs under and checks it again while
 * running: a hardware key read through sk, a second key type driven through clsSpApi, or a
 * registration code kept in the application settings and tied to this machine. The result lives in
 * the static fields GeoTab.whichLc (11, 22 or 33) and GeoTab.lha, so setWhichLc must run before
 * chInProg, which dispatches on those fields. String-returning checks give "" on success and a
 * Slovak error text otherwise, while int-returning checks use -1 for "no license". The getVer*
 * methods decode the same stored numbers into version and module text for display.
 */
namespace GeoTab5
{
    using System;
    using System.Globalization;
    using System.Windows.Forms;
    using Funkcie;
    using System.Security.Cryptography;

    class clsDefendGt
    {
        #region prv state

        /// <summary>
        /// Helper objects shared by all checks; sk.lha is copied from GeoTab.lha before each sk
        /// call, so the key handle found by setLha is the one that gets read.
        /// </summary>
        private clsSkJobs skJob = new clsSkJobs();
        private clsSK sk = new clsSK();
        private clsCrDec2 crdcr = new clsCrDec2();

        #endregion prv state

        #region public

        /// <summary>
        /// Vracia chybovy retazec, ak by sa nedalo.
        /// </summary>
        /// <returns></returns>
        public string setWhichLc()
        {
            // Sources are tried in order (sk key, registration code, clsSpApi key), and each later
            // step runs only while whichLc is still 0.
            string retVal = "";

            retVal = setLha();
            if (retVal == "")
            {
                if (readSkInt() <= -1)
                    retVal = "Program alebo modul programu nie je licencovaný.";
                if (retVal == "")
                    GeoTab.whichLc = 11;
            }

            // When the sk key was not found, the earlier error text is overwritten here by
            // compRC's result, so a valid registration code succeeds even without any key.
            if (GeoTab.whichLc == 0)
            {
                string s1 = getSerModLess();
                retVal = compRC(s1);
            }

            if (GeoTab.whichLc == 0)
            {
                // spFrmtInit sets GeoTab.lha to uint.MaxValue only after it finds a unit, which is
                // what lets chInProg get past its lha > 0 guard for source 22.
                int reslt = -1;
                retVal = spFrmtInit();
                if (retVal == "")
                {
                    reslt = spRdVal(0);
                    if (reslt > -1 && reslt <= 9)
                        GeoTab.whichLc = 22;
                    else
                        retVal = "Program alebo modul programu nie je licencovaný.";
                }
            }

            return retVal;
        }

        /// <summary>
        /// Kontroluje, ci nejaky rezim(prevadzkovy) moze bezat. Ak sa nedari v danom rezime, 
        /// skusa sa scitat dalsi rezim. Nakoniec vracia integer hodnotu licencie.
        /// </summary>
        /// <returns></returns>
        public int chInProg()
        {
            // Each pass re-reads the source chosen by setWhichLc, and the loop stops at the first
            // non-negative value; if whichLc is none of 11, 22 or 33, all five passes leave
            // res_val at -1.
            byte maxTry = 5;
            int res_val = -1; //vrati hw concrete hodnotu licencie; ak (-1) tak none

            if (GeoTab.lha > 0)
                for (int i = 0; i < maxTry; i++)
                {
                    switch (GeoTab.whichLc)
                    {
                        case 11:// kontrola HW keya
                            res_val = chShk();
                            break;

                        case 22:// kontrola spiknoveho keya
                            res_val = CheckSproValue();
                            break;

                        case 33:// kontrola reg. kodu
                            res_val = chRcs();
                            break;
                    }

                    if (res_val > -1)
                        break;
                    
                }

            // On failure both statics drop to 0, so later calls skip the loop until setWhichLc is
            // run again.
            if (res_val <= -1)
            {
                GeoTab.whichLc = 0;
                GeoTab.lha = GeoTab.whichLc;
                res_val = -1;
            }

            return res_val;
        }//chInProg

        #endregion public

        #region HW key

        /// <summary>
        /// Precita a vracia svoju verziu a razhranic. modulu. Vracia integer, error=formatu -1.
        /// </summary>
        /// <returns></returns>
        public int readSkInt()
        {
            // Worked example: raw value 2005123 gives 2005123 % 10000 / 100 = 51, which passes the
            // >= 50 test, and 2005123 / 1000000 = 2 is returned; for 1000150 the middle digits are
            // 1 and the result is -1.
            int reslt = -1;
            uint u_val = 0;
            u_val = getSkIntVal();
            if ((u_val % 10000 / 100) >= 50)
                reslt = Convert.ToInt32(u_val / 1000000);
            return reslt;
        }//readSkInt

        /// <summary>
        /// Precita a vracia sk hodnotu. Vracia integer.
        /// </summary>
        /// <returns></returns>
        public int readSkRaw()
        {
            sk.lha = GeoTab.lha;
            int reslt = -1;
            byte[] data = new byte[16];
            // Reads 5 bytes starting at offset 7; the first two characters must map to 126 through
            // myCrt and the next two must be the text "50", and whatever text follows is parsed as
            // the module number.
            if (sk.SFNTReadRawData(8, data, 7, 5) == 0)
            {
                string sd = skJob.byteAr2String(data).Substring(0, 5);
                int iv = myCrt(sd.Substring(0, 2));
                if (iv == 126 && sd.Substring(2, 2) == ((byte)50).ToString())
                {
                    if (! int.TryParse(sd.Substring(4), out reslt)) 
                        reslt = -1;
                }
                else
                    reslt = -1;
            }
            else
                reslt = -1;
            return reslt;
        }

        /// <summary>
        /// cv is reassigned on every pass, so only the last character affects the result, which is
        /// its character code plus the integer square root of that code; for example 'A' (65) gives
        /// 65 + 8 = 73, and an empty string gives 0.
        /// </summary>
        private int myCrt(string lval)
        {
            char[] cva = lval.ToCharArray();
            int cv = 0;
            foreach (char c in cva)
            {
                cv = Convert.ToInt32(c);
                cv = cv + (int)Math.Sqrt(cv);
            }
            return cv;
        }//myCrt

        /// <summary>
        /// Precita a vracia sk refz string. Vracia string, ak error, tak chybovy string.
        /// </summary>
        /// <returns></returns>
        public string readSkStr()
        {
            string reslt = "";

            sk.lha = GeoTab.lha;
            byte[] data = new byte[16];
            if (sk.SFNTReadString(15, data, 16) == 0)
            {
                // Characters 7 to 11 of the string read from the key are compared with a decrypted
                // reference value, and any mismatch or read failure gives the error text.
                string tmp = skJob.byteAr2String(data).Substring(7, 5);
                string dgt = crdcr.decryptStringFromBytes_AES("");
                if (tmp != dgt)
                    reslt = "Program alebo modul programu nie je licencovaný.";
            }
            else
                reslt = "Program alebo modul programu nie je licencovaný.";

            return reslt;
        }//readSkStr

        /// <summary>
        /// Overuje, ci to je sk. ak hej, tak vracia hodnotu, ak nie vracia -1.
        /// </summary>
        /// <returns></returns>
        private int chShk()
        {
            int reslt = -1;

            // The decoded integer and the raw string field are stored separately on the key, and
            // the key counts as valid only when both are readable and give the same module number.
            int val1 = readSkInt();
            int val2 = readSkRaw();

            if (val1 > -1 && val2 > -1 && val1 == val2)
                reslt = val1;

            return reslt;
        }//chShk

        /// <summary>
        /// Vsunie hodnotu do prem. g.lha pokial hw existuje. Vracia chybovy string.
        /// </summary>
        /// <returns></returns>
        public string setLha()
        {
            string rslt = "";

            // geli returns 0 when no key is present, and that value also makes chInProg skip its
            // checks.
            GeoTab.lha = skJob.geli();

            if (GeoTab.lha == 0)
                rslt = "HW kľúč nenájdený.";

            return rslt;
        }//setLha

        /// <summary>
        /// Parsuje hodnotu resp. vracia konstantu.
        /// </summary>
        /// <returns></returns>
        public uint getSkIntVal()
        {
            uint data = 0;
            sk.lha = GeoTab.lha;

            // When the extra decrypt call succeeds, the first four bytes of its output are
            // subtracted from the stored integer as a uint; if it fails, the integer is returned
            // unchanged.
            if (sk.SFNTReadInteger(9, out data) == 0)
            {
                byte[] tmp = new byte[16];
                uint uVal = 0;
                if (sk.SFNTDecrypt(7, clsSkConst.CN_MIN_CR, ref tmp) == 0)
                    uVal = BitConverter.ToUInt32(tmp, 0);
                data = data - uVal;
            }
            return data;
        }

        /// <summary>
        /// Parsuje a dekoduje verziu a modul.
        /// </summary>
        /// <returns></returns>
        public string[] getVerMod()
        {
            uint data = 0;
            string[] Rslt = new string[] { "", "?" };

            data = getSkIntVal();

            string fvlr; uint itmp;

            // Digits in the thousands and hundreds places hold the version; for example 51 becomes
            // "5.1".
            uint uitmp = (data % 10000 / 100);
            fvlr = uitmp.ToString();
            Rslt[0] = "HW kľúč GeoTab5 s verziou " + fvlr.Substring(0, 1) + "." + fvlr.Substring(1);

            // Digits in the millions place and above hold the module, where 1 means all modules
            // and 2 means the control program.
            itmp = (data / 1000000);
            switch (itmp)
            {
                case 1: Rslt[1] = "Všetky"; break;
                case 2: Rslt[1] = "Kontrolný program"; break;
                default:
                    Rslt[1] = ""; break;
            }

            return Rslt;
        }
        #endregion HW key

        #region BRADARIX HW key

        /// <summary>
        /// Overuje, ci to je bradarix-HW keyom a nejake spust. hodnoty mozeme precitat. Vracia int.
        /// </summary>
        /// <returns></returns>
        public int CheckSproValue()
        {
            int reslt = -1;

            // Uses the same rule as setWhichLc, where only a module number from 0 to 9 counts as a
            // license.
            int val1 = spRdVal(0);

            if (val1 > -1 && val1 <= 9)
                reslt = val1;

            return reslt;
        }//CheckSproValue

        /// <summary>
        /// Format packet, Inicializacia a Hladanie gpK. Vracia chybovy string.
        /// </summary>
        /// <returns></returns>
        public string spFrmtInit()
        {
            string sret = "";

            // The packet is formatted with size 4112 and then initialized, and any failure clears
            // GeoTab.lha so that chInProg will not run its checks.
            if (clsSpApi.RNBOsproFormatPacket(clsSpApi.packet, 4112) == 0)
            {
                if (clsSpApi.RNBOsproInitialize(clsSpApi.packet) == 0)
                {
                    sret = spFind1GpK();
                }
                else
                {
                    GeoTab.lha = 0;
                    sret = "Program alebo modul programu nie je licencovaný.";
                }
            }
            else
            {
                GeoTab.lha = 0;
                sret = "Program alebo modul programu nie je licencovaný.";

            }
            return sret;
        }//spFrmtInit()

        /// <summary>
        /// Hlada 1. gumpK. Vracia chybovy string.
        /// </summary>
        /// <returns></returns>
        public string spFind1GpK()
        {
            string s1 = "";
            // The decrypted text is parsed as the ushort argument for the unit search, and text
            // that is not numeric falls back to 0.
            string rd_s = crdcr.decryptStringFromBytes_AES(s1);
            ushort tcmd = 0;
            try
            {
                tcmd = ushort.Parse(rd_s);
            }
            catch
            {
                tcmd = 0;
            }
            string sret = "";
            if (clsSpApi.RNBOsproFindFirstUnit(clsSpApi.packet, tcmd) == 0)
                GeoTab.lha = uint.MaxValue;
            else
            {
                GeoTab.lha = 0;
                sret = "Program alebo modul programu nie je licencovaný.";
            }
            return sret;
        }//spFind1GpK

        /// <summary>
        ///  integer reader. Vracia integer, error=-1.
        /// </summary>
        /// <param name="what"></param>
        /// <returns></returns>
        public int spRdVal(byte what)
        {
            int reslt = -1;

            string pvlr = crdcr.decryptStringFromBytes_AES("");
            ushort utemp1 = 0; ushort utemp2 = 0;
            ushort rdval = 0;

            // The cell address comes from decrypted text; if it does not parse as a ushort,
            // nothing is read and -1 (or 0 for what == 1) is returned.
            if (ushort.TryParse(pvlr, out utemp1))
            {
                if (clsSpApi.RNBOsproRead(clsSpApi.packet, utemp1, ref utemp2) == 0)
                {
                    // The raw word is formatted as hex and that text is then parsed as decimal, so
                    // 0x0251 becomes 251; 251 % 100 = 51 passes and 251 / 100 = 2 is the module,
                    // while a word with hex letters fails to parse and leaves the result at -1.
                    if (ushort.TryParse(utemp2.ToString("X"), out rdval))
                    {
                        if (rdval % 100 >= 50) 
                            reslt = Convert.ToInt32(rdval / 100);
                    }
                }
            }
            // With what == 1 the decimal value is returned without the >= 50 check, and
            // getVerSPMod relies on this.
            if (what == 1) return rdval;
            return reslt;
        }//spRdVal

        /// <summary>
        /// Parsuje a dekoduje verziu a modul.
        /// </summary>
        /// <returns></returns>
        public string[] getVerSPMod()
        {
            int data = 0;
            string[] Rslt = new string[] { "", "?" };
            data = spRdVal(1);

            string fvlr; int itmp;

            // For 251 the version digits are 51, giving "5.1", and the module is 2; a value of 0
            // gives the version text "0.".
            int uitmp = (data % 100);
            fvlr = uitmp.ToString();
            Rslt[0] = "HW kľúč Geoplot s verziou " + fvlr.Substring(0, 1) + "." + fvlr.Substring(1);

            itmp = (data / 100);
            switch (itmp)
            {
                case 1: Rslt[1] = "Všetky"; break;
                case 2: Rslt[1] = "Kontrolný program"; break;
                default:
                    Rslt[1] = ""; break;
            }
            return Rslt;
        }

        #endregion BRADARIX HW key

        #region reg. code

        /// <summary>
        /// Overuje pritomnost hodnoty rc a jeho format. Vracia -1, ak je reg. kod zneuzivajuci; inak hodnotu modulu.
        /// </summary>
        /// <returns></returns>
        private int chRcs()
        {
            int reslt = -1;
            // Format 1 returns the module number as plain text in slot 1, or "" when the code
            // could not be read, which leads to -1 here.
            string[] mp = getRcVerMod(1);
            if (int.TryParse(mp[1], out reslt))
            {
                if (reslt <= -1) 
                    reslt = -1;
            }
            else
                reslt = -1;

            return reslt;
        }//chRcs

        /// <summary>
        /// Vracia serCislo PLNE.
        /// </summary>
        /// <returns></returns>
        public string getSerModLess()
        {
            Defend defend = new Defend();
            // Result is indexed up to 5, so getSysInfo has to return at least six entries.
            string[] ssi = defend.getSysInfo();

            string rslt = "";
            ssi[5] = string.Format("{0:X2}", 205);
            ulong L1 = 0, tmpU = 0;
            int i;
            string tmpStr;
            for (i = 0; i < 5; i++)
            {
                tmpStr = "";
                // Only the last 16 hex digits of each of the first five entries are used, since
                // that is as many as a ulong can hold; entries that do not parse count as 0 in the
                // XOR.
                if (ssi[i].Length > 16) tmpStr = ssi[i].Substring(ssi[i].Length - 16);
                else tmpStr = ssi[i];
                try
                {
                    tmpU = ulong.Parse(tmpStr, NumberStyles.HexNumber);
                }
                catch
                {
                    tmpU = 0;
                }
                L1 = L1 ^ tmpU;
            }
            rslt = string.Format("{0:X}", L1);
            int outInt = rslt.Length / 2;
            // The fixed pair "CD" and a dash are placed in the middle of the hex text; for example
            // L1 = 0x1A2B3C gives "1A2" + "CD" + "-" + "B3C".
            rslt = rslt.Substring(0, outInt) + ssi[5] + "-" + rslt.Substring(outInt);
            return rslt;
        }//getSerModLess

        /// <summary>
        /// Vracia rslt v nejakom formate (verz.+modul.), alebo cislo verz+ mod
        /// </summary>
        /// <param name="fmt"></param>
        /// <returns></returns>
        public string[] getRcVerMod(byte fmt)
        {
            string[] res = new string[] { "", "" };

            string strC = ""; string tserc = ""; string sc1 = "";
            sc1 = GeoTab5.Properties.Settings.Default.RegC;
            if (!String.IsNullOrEmpty(sc1))
            {
                strC = crdcr.decryptStringFromBytes_AES(sc1);
                if (!String.IsNullOrEmpty(strC))
                {
                    int i;
                    // The two hex digits just before the dash hold the version and the two just
                    // after it hold the module, each XOR 255; for example "CD-FD" gives 205 ^ 255
                    // = 50 ("5.0") and 253 ^ 255 = 2.
                    int j = strC.IndexOf('-');
                    int verz; int mod;
                    try
                    {
                        tserc = strC.Substring(j - 2, 2);
                        string s1 = strC.Substring(j + 1, 2);
                        verz = int.Parse(tserc, NumberStyles.HexNumber); verz ^= 255; i = int.Parse(s1, NumberStyles.HexNumber); mod = i ^ 255;
                        tserc = verz.ToString();
                        if (fmt == 0)
                        {
                            res[0] = "Registračný kód GeoTab5 s verziou " + tserc.Substring(0, 1) + "." + tserc.Substring(1);
                            switch (mod)
                            {
                                case 1: res[1] = "Všetky"; break;
                                case 2: res[1] = "Kontrolný program"; break;
                                default:
                                    res[1] = ""; break;
                            }
                        }
                        if (fmt == 1)
                        {
                            res[0] = tserc;
                            res[1] = mod.ToString();
                        }
                    }
                    catch
                    {
                        tserc = "";
                    }
                }
            }
            return res;//zaklad na vypis
        }//getRcVerMod

        /// <summary>
        /// registrovacie cislo.
        /// </summary>

        public string compRC(string serc)
        {
            // mame string serz .. serial number
            // vratime chybovy string, ak cokolvek zle, vratime "" ak je vsetko v poriadku.
            string allErr = "Program alebo modul programu nie je licencovaný.";

            string sc1 = "";
            sc1 = GeoTab5.Properties.Settings.Default.RegC;
            // If no code is stored at all, the default error text is returned and the state is
            // left unchanged.
            if (!String.IsNullOrEmpty(sc1))
            {
                string s1 = rcModless();
                // The stored code matches when it equals the machine serial from getSerModLess
                // once its two module digits are removed, for example "1A2CD-FDB3C" becomes
                // "1A2CD-B3C".
                if (serc == s1)
                {
                    GeoTab.whichLc = 33;
                    // lha is set to a non-zero value here so that chInProg will run its checks for
                    // source 33.
                    GeoTab.lha = GeoTab.whichLc;
                    allErr = "";
                }
                else
                    allErr = "Program alebo modul programu nie je licencovaný.";
            }
            return allErr;
        }//compRC

        private string rcModless()
        {
            string s1 = "";
            string strC;
            string sc1 = "";
            sc1 = GeoTab5.Properties.Settings.Default.RegC;
            if (!String.IsNullOrEmpty(sc1))
            {
                try
                {
                    strC = crdcr.decryptStringFromBytes_AES(sc1);
                    int j = strC.IndexOf('-');
                    // Keeps everything up to and including the dash, then skips the two characters
                    // after it; any exception leaves s1 as "", and that never equals a serial that
                    // contains a dash.
                    s1 =  strC.Substring(0, j + 1) + strC.Substring(j + 3);
                }
                catch
                {
                }
            }
            return s1;
        }
        #endregion reg. code

    }//class
}//namespace
