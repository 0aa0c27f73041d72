/*
 * Builds on frmUdaje by registering fields of GP_POPIS, VYHOTOVIL and AUT_OVER with their labels,
 * and typing the two date fields as DateTime. Pridaj returns the field object so that a button can
 * be attached to it. The purpose and boundary-marking fields open frmCombo on the field's text and
 * take its result back. The authorization-number field opens frmAutOver and fills the overseer
 * fields from the chosen row.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace GeoTab5
{
    /// <summary>
    /// Popisové polia GP: údaje GP_POPIS, vyhotovil (VYHOTOVIL) a autorizačne overil (AUT_OVER, výber
    /// cez frmAutOver); opakujúce sa texty účelu a označenia hraníc cez frmCombo.
    /// </summary>
    public class frmPopis : frmUdaje
    {
        public frmPopis() : base("Popisové polia")
        {
            Pridaj("GP_POPIS", "cku", "Číslo kat. územia");
            Pridaj("GP_POPIS", "nku", "Katastrálne územie");
            Pridaj("GP_POPIS", "cok", "Číslo okresu");
            Pridaj("GP_POPIS", "nok", "Okres");
            Pridaj("GP_POPIS", "zpmz", "Číslo ZPMZ");
            Pridaj("GP_POPIS", "clm", "Číslo listu mapy");
            Pridaj("GP_POPIS", "gpc", "Číslo GP");
            Pole ucel = Pridaj("GP_POPIS", "ucel", "Účel GP");
            Tlacidlo(ucel, (s, e) => Combo(ucel, "ucel"));
            Pole hranice = Pridaj("GP_POPIS", "ozn_hranic", "Označenie hraníc");
            Tlacidlo(hranice, (s, e) => Combo(hranice, "ozn_hranic"));
            Pridaj("GP_POPIS", "poznamka", "Poznámka");
            Pridaj("VYHOTOVIL", "meno", "Vyhotovil");
            Pridaj("VYHOTOVIL", "datum", "Dátum vyhotovenia", typeof(DateTime));
            Pridaj("AUT_OVER", "titul_pred", "Overil - titul pred");
            Pridaj("AUT_OVER", "meno", "Overil - meno");
            Pridaj("AUT_OVER", "priezvisko", "Overil - priezvisko");
            Pridaj("AUT_OVER", "titul_za", "Overil - titul za");
            Pole opr = Pridaj("AUT_OVER", "cislo_opravnenia", "Číslo oprávnenia");
            Tlacidlo(opr, (s, e) => Overovatel());
            Pridaj("AUT_OVER", "ico", "IČO overovateľa");
            Pridaj("AUT_OVER", "datum", "Dátum overenia", typeof(DateTime));
        }

        /// <summary>
        /// Finds a registered field by table and column. It returns null when no such field exists,
        /// so the names used below must match the Pridaj calls.
        /// </summary>
        private Pole Najdi(string tab, string stlpec) { return polia.Find(p => p.Tabulka == tab && p.Stlpec == stlpec); }

        private void Combo(Pole p, string tabulka)
        {
            frmCombo fc = new frmCombo(p.Ovladac.Text, tabulka);
            fc.ShowDialog(this);
            // Copies the dialog's udajProperty into the field whatever the dialog result was.
            p.Ovladac.Text = fc.udajProperty;
        }

        /// <summary>Výber autorizačne overujúceho z číselníka AoverCdb do polí AUT_OVER.</summary>
        private void Overovatel()
        {
            // These six columns are all the AUT_OVER fields registered in the constructor except
            // datum, so each Najdi call finds a field.
            string[] st = { "ico", "cislo_opravnenia", "meno", "priezvisko", "titul_pred", "titul_za" };
            DataTable dt = new DataTable("AUT_OVER");
            foreach (string s in st) dt.Columns.Add(s);
            DataRow dr = dt.NewRow();
            // Puts the current field texts into a DataRow so that frmAutOver receives the values
            // already entered.
            foreach (string s in st) dr[s] = Najdi("AUT_OVER", s).Ovladac.Text;
            frmAutOver fa = new frmAutOver(dr);
            fa.ShowDialog(this);
            DataRow vyber = fa.autOvProperty;
            // Fields are overwritten only when a row comes back with a non-empty cislo_opravnenia.
            // A column is copied only if the returned table has it, so fields for missing columns
            // keep their text.
            if (vyber != null && vyber.Table.Columns.Contains("cislo_opravnenia") && vyber["cislo_opravnenia"].ToString() != "")
                foreach (string s in st)
                    if (vyber.Table.Columns.Contains(s)) Najdi("AUT_OVER", s).Ovladac.Text = vyber[s].ToString();
        }
    }
}
