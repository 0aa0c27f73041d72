/*
 * Declares the technical-report screen purely as a field list for frmUdaje. Each Pridaj call adds
 * one labelled control bound to a TS_POPIS column, and the base form loads and saves that single
 * row. The four DateTime fields get date pickers with a check box, so an unchecked date is stored
 * as NULL. The other nine fields are text boxes.
 */
using System;

namespace GeoTab5
{
    /// <summary>Technická správa: údaje o meraní a transformácii v TS_POPIS, ktoré číta rtbTS_template.</summary>
    public class frmTechSprava : frmUdaje
    {
        public frmTechSprava() : base("Technická správa")
        {
            Pridaj("TS_POPIS", "zakres", "Zákres do mapy");
            Pridaj("TS_POPIS", "meral_dna", "Meranie dňa", typeof(DateTime));
            Pridaj("TS_POPIS", "pridelene_dna", "Čísla pridelené dňa", typeof(DateTime));
            Pridaj("TS_POPIS", "Transf_Jtsk", "Transformácia do S-JTSK");
            Pridaj("TS_POPIS", "Gnss_metoda", "GNSS - metóda");
            Pridaj("TS_POPIS", "Gnss_baza", "GNSS - referenčná služba");
            Pridaj("TS_POPIS", "Gnss_login", "GNSS - prihlasovacie meno");
            Pridaj("TS_POPIS", "Gnss_pristroj", "GNSS - prístroj");
            Pridaj("TS_POPIS", "Gnss_pristroj_vc", "GNSS - výrobné číslo");
            Pridaj("TS_POPIS", "Gnss_datcas", "GNSS - dátum merania", typeof(DateTime));
            Pridaj("TS_POPIS", "Ter_pristroj", "Terestrické meranie - prístroj");
            Pridaj("TS_POPIS", "Ter_pristroj_vc", "Terestrické meranie - výrobné číslo");
            Pridaj("TS_POPIS", "Ter_datcas", "Terestrické meranie - dátum", typeof(DateTime));
        }
    }
}
