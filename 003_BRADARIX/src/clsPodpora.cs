namespace BRADARIX
{
    /// <summary>
    /// Podpora väzby hostiteľa a modulu: aktivačný kód vstupných bodov (ten istý výpočet, ktorým
    /// hostiteľ kód vytvára) a pripojenie k databáze ISKN.
    /// </summary>
    public class clsPodpora
    {
        /// <summary>Reťazec pripojenia k databáze ISKN.</summary>
        public string cisKnConStr
        {
            get { return Properties.Settings.Default.CodebooksKNConnectionString; }
        }

        /// <summary>Platí, ak psw je aktivačný kód textu text.</summary>
        public static bool chkPsw(int psw, string text)
        {
            return chkPsw(text) == psw.ToString();
        }

        public static string chkPsw(string valEnter)
        {
            int ns = 0;
            int ns1 = 0;
            int abok = 0;

            char[] iTc = valEnter.ToCharArray();

            for (int j = 0; j < valEnter.Length; j++)
            {
                ns = ns ^ iTc[j];
                ns1 = ns1 + iTc[j];
            }
            ns1 = ns1 ^ 45278;
            // Masking with 31 keeps the index in the range 0..31, so partTwo reads three
            // characters at offset 3*index+1, at most 94, which lies inside the fixed string.
            abok = ns & 31;

            return partTwo(ns, ns1, abok);
        }

        private static string partTwo(int lNs, int lNs1, int lAbOk)
        {
            string pSl = "x562662772882801450555172105998322372345790674592663563873883704554354174250895125375465896401596";

            int vAbc = 0;
            string strE = pSl.Substring(3 * lAbOk + 1, 3);
            if (int.TryParse(strE, out vAbc))
            {
                // If the three characters are not digits, vAbc stays 0 and lNs is not added.
                vAbc = vAbc + lNs;
            }
            vAbc = lNs1 ^ vAbc;
            return vAbc.ToString();
        }
    }
}
