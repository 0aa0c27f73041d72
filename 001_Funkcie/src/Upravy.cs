using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Funkcie
{
    /// <summary>
    /// Úpravy a kontroly parcelných čísel a kódov: prevod medzi číselným tvarom ISKN
    /// (kmeňové číslo * 1000 + poddelenie, krát 100 plus cpu), textom a kľúčom cpan.
    /// </summary>
    public class Upravy
    {
        /// <summary>Kódy druhov pozemkov katastra.</summary>
        public static readonly byte[] kodDrp = { 2, 3, 4, 5, 6, 7, 10, 11, 13, 14 };

        /// <summary>Číselné parcelné číslo ISKN (cpa * 100 + cpu) na text "[cpu-]kmeň[/poddelenie]", cpu ako predčíslie.</summary>
        public static string cpstr(ulong cpa)
        {
            ulong cpu = cpa % 100;
            ulong num = cpa / 100;
            ulong kmen = num / 1000;
            ulong podl = num % 1000;
            return (cpu > 0 ? cpu + "-" : "") + kmen.ToString() + (podl > 0 ? "/" + podl : "");
        }

        /// <summary>Text "[predčíslie-]kmeň[/poddelenie]" na číselný tvar ISKN (cpa * 100 + predčíslie); 0 pri chybnom texte.</summary>
        public static ulong cpnum(string cpa)
        {
            if (string.IsNullOrEmpty(cpa)) return 0;
            string txt = cpa.Trim();
            ulong cpu = 0, kmen = 0, podl = 0;
            int pomlcka = txt.IndexOf('-');
            if (pomlcka >= 0)
            {
                if (!ulong.TryParse(txt.Substring(0, pomlcka), out cpu)) return 0;
                txt = txt.Substring(pomlcka + 1);
            }
            string[] casti = txt.Split('/');
            if (!ulong.TryParse(casti[0], out kmen)) return 0;
            if (casti.Length > 1 && !ulong.TryParse(casti[1], out podl)) return 0;
            return (kmen * 1000 + podl) * 100 + cpu;
        }

        /// <summary>Počet výskytov znaku v texte.</summary>
        public static int Occurs(char znak, string text)
        {
            return string.IsNullOrEmpty(text) ? 0 : text.Count(c => c == znak);
        }

        public string NormParcStr(string cpa, string povod)
        {
            string cpan = string.Empty;

            // An empty number or an empty origin gives an empty key rather than a padded one, so
            // callers can treat "" as no parcel.
            if (String.IsNullOrEmpty(cpa) || String.IsNullOrEmpty(povod))
            {
                cpan = "";
            }
            else
            {
                char chSam = '0';
                Char[] cOdd = { '-', '/' };

                string minR = "-";
                // A missing dash prefix is filled in as "0-", so the first split part is always
                // the prefix and the later parts line up with the widths in lPd.
                cpa = ((cpa.Contains(minR) ? "" : chSam + "-") + cpa).Trim();

                string[] cpaT = cpa.Split(cOdd);
                string[] cpaS = { "", "", "", "" };

                int[] lPd = { 2, 5, 3, 1 };

                // More than four parts after splitting would index past lPd and throw, so only
                // numbers with at most three separators are accepted.
                for (int i = 0; i < cpaT.Length; i++)
                {
                    // A part longer than its width is left empty rather than truncated. An
                    // oversized number therefore yields a key with a missing segment, not a wrong
                    // one.
                    if (cpaT[i].Length <= lPd[i])
                    {
                        cpaS[i] = cpaT[i].PadLeft(lPd[i], chSam);
                    }
                }
                if (cpaT.Length < cpaS.Length)
                {
                    for (int i = cpaT.Length; i <= cpaS.Length - 1; i++)
                    {
                        cpaS[i] = string.Empty.PadLeft(lPd[i], chSam);
                    }
                }

                cpan = cpaS[1] + cpaS[2] + cpaS[3] + cpaS[0] + povod;
            }

            return cpan;
        }

        /// <summary>
        /// Parcelné číslo z atribútu VGI výkresu: text "1234/5" ostáva (bez úvodných núl),
        /// číselný tvar ISKN (kmeň * 1000 + poddelenie) sa prevedie na text.
        /// </summary>
        public string cpVgi2Txt(string val)
        {
            string txt = (val ?? "").Trim().Trim('"');
            ulong num;
            if (txt.Length > 0 && txt.All(char.IsDigit) && ulong.TryParse(txt, out num))
                return cpstr(num * 100);
            return string.Join("/", txt.Split('/').Select(s => s.TrimStart('0') == "" && s.Length > 0 ? "0" : s.TrimStart('0')));
        }

        /// <summary>Kontrola parcelného čísla so zvláštnym tvarom parcely PK (štyri časti).</summary>
        public string areBannedChar(string cpa)
        {
            return areBannedChar(cpa, true);
        }

        /// <summary>
        /// Kontrola parcelného čísla "[predčíslie-]kmeň[/poddelenie]"; pkTvar pripúšťa aj štvrtú
        /// časť parcely PK. Vracia "" alebo text chyby.
        /// </summary>
        public string areBannedChar(string cpa, bool pkTvar)
        {
            string txt = (cpa ?? "").Trim();
            if (txt == "") return "chýba. ";
            if (txt.Any(c => !char.IsDigit(c) && c != '-' && c != '/'))
                return "obsahuje nepovolené znaky (povolené sú číslice, - a /). ";
            if (Occurs('-', txt) > 1) return "obsahuje viac ako jedno predčíslie. ";
            string[] casti = txt.Split('-');
            string[] cislo = casti[casti.Length - 1].Split('/');
            if (casti.Length > 1 && (casti[0].Length == 0 || casti[0].Length > 2)) return "má chybné predčíslie. ";
            if (cislo.Length > (pkTvar ? 3 : 2)) return "obsahuje priveľa lomiek. ";
            int[] dlzky = { 5, 3, 1 };
            for (int i = 0; i < cislo.Length; i++)
            {
                if (cislo[i].Length == 0 || cislo[i].Length > dlzky[i]) return "má chybnú časť " + (i + 1) + ". ";
            }
            if (cislo[0].TrimStart('0') == "") return "nemôže mať kmeňové číslo 0. ";
            return string.Empty;
        }

        /// <summary>Kontrola kódu druhu pozemku; vracia "" alebo text chyby.</summary>
        public string checkDrp(string drp)
        {
            byte kod;
            if (!byte.TryParse((drp ?? "").Trim(), out kod)) return "Druh pozemku musí byť číslo. ";
            if (Array.IndexOf(kodDrp, kod) < 0) return "Nepovolený kód druhu pozemku " + kod + ". ";
            return string.Empty;
        }

        /// <summary>
        /// Triedenie mriežky podľa stĺpca hlavičky; stĺpec parcelného čísla (colText) sa triedi podľa
        /// normovaného kľúča (colKey), aby 2/1 nasledovalo po 2 a nie po 19.
        /// </summary>
        public void SortGridCol(DataGridView dgv, string colText, string colKey, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewColumn clicked = dgv.Columns[e.ColumnIndex];
            DataGridViewColumn sortBy = clicked.Name == colText && dgv.Columns.Contains(colKey) ? dgv.Columns[colKey] : clicked;
            ListSortDirection dir = dgv.SortedColumn == sortBy && dgv.SortOrder == SortOrder.Ascending
                ? ListSortDirection.Descending : ListSortDirection.Ascending;
            dgv.Sort(sortBy, dir);
            clicked.HeaderCell.SortGlyphDirection = dir == ListSortDirection.Ascending ? SortOrder.Ascending : SortOrder.Descending;
        }
    }
}
