using System.Collections.Generic;
using System.Drawing;

namespace GeoTab5
{
    /// <summary>
    /// Konštanty programu: nadpis hlásení, farby vstupných obrazoviek, kódy stavieb a preklad
    /// hlásení kontroly XML súboru podľa schémy.
    /// </summary>
    public class Konstanty
    {
        public string MesTit = "GeoTab";
        public Color activPnlColor = Color.LightYellow;
        public Color dynGridColor2 = Color.LightSkyBlue;
        public Color dynGridDefaultColor = Color.White;
        public int[] kodStav = clsCnst2.kodStav;

        /// <summary>Úseky anglických hlásení validácie XML a ich slovenský preklad.</summary>
        public Dictionary<string, string> xmlValid = new Dictionary<string, string>();

        public void fillDictionary()
        {
            xmlValid["The element"] = "Element";
            xmlValid["has invalid child element"] = "má neplatný vnorený element";
            xmlValid["has incomplete content. List of possible elements expected:"] = "má neúplný obsah. Očakávané elementy:";
            xmlValid["List of possible elements expected:"] = "Očakávané elementy:";
            xmlValid["The"] = "Element";
            xmlValid["element is not declared."] = "nie je deklarovaný.";
            xmlValid["attribute is not declared."] = "atribút nie je deklarovaný.";
            xmlValid["The required attribute"] = "Chýba povinný atribút";
            xmlValid["is missing."] = ".";
            xmlValid["is invalid - The value"] = "má neplatnú hodnotu";
            xmlValid["is invalid according to its datatype"] = "nezodpovedá dátovému typu";
            xmlValid["- The string"] = "- text";
            xmlValid["is not a valid"] = "nie je platná hodnota typu";
            xmlValid["value."] = ".";
            xmlValid["The 'http://www.w3.org/2001/XMLSchema:"] = "Typ";
            xmlValid["cannot contain text. List of possible elements expected:"] = "nemôže obsahovať text. Očakávané elementy:";
            xmlValid["The Enumeration constraint failed."] = "Hodnota nie je v zozname povolených.";
            xmlValid["The actual length is greater than the MaxLength value."] = "Text je dlhší ako povolená dĺžka.";
        }

        /// <summary>Skratka pôvodu parcely (druhu registra) podľa kódu.</summary>
        public static string getPovod(byte povod)
        {
            switch (povod)
            {
                case 1: return "C-KN";
                case 2: return "E-KN";
                case 5: return "PK";
                default: return "neznámy pôvod";
            }
        }
    }

    /// <summary>Tabuľky databáz a kódy katastra, ktoré program overuje a prenáša.</summary>
    public static class clsCnst2
    {
        /// <summary>Tabuľky údajov zákazky v databáze GP, ktoré sa pri novej zákazke vymažú.</summary>
        public static readonly string[] gpDataTables = { "ROOT", "KU", "DS", "NS", "ZMENY", "GP_POPIS", "TS_POPIS", "VYHOTOVITEL", "ADRESA", "VYHOTOVIL", "AUT_OVER", "PARCELA_DS", "PARCELA_NS", "DIEL", "STAVBA", "RUSENE_STAVBY", "gpNadob", "VVextras", "VVtab1", "printVV", "TS_VYMPAR", "TS_VYMBOD", "suradnice" };
        /// <summary>Číselníky GP, ktoré sa aktualizujú z centrálnej databázy CisGP.db3.</summary>
        public static readonly string[] gpCiselniky = { "drp", "pkk", "drs", "povod", "Dodavatel", "AoverCdb", "gpTsCiselnik", "ucel", "ozn_hranic" };
        /// <summary>Číselníky katastra, ktoré sa aktualizujú z centrálnej databázy CisKN.db3 (aj do databázy ISKN).</summary>
        public static readonly string[] knCiselniky = { "reku", "reob", "rekr", "reok" };
        /// <summary>Kódy pôvodu parcely: 1 register C, 2 register E, 5 pozemková kniha.</summary>
        public static readonly byte[] kodPovod = { 1, 2, 5 };
        /// <summary>Kódy druhu pozemku.</summary>
        public static readonly byte[] kodDrp = Funkcie.Upravy.kodDrp;
        /// <summary>Kódy spôsobu využívania pozemku.</summary>
        public static readonly int[] kodPkk = { 1, 2, 3, 4, 5, 6, 7, 10, 11, 12, 15, 16, 17, 18, 20, 22, 25, 29, 37 };
        /// <summary>Kódy druhu stavby.</summary>
        public static readonly int[] kodStav = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20 };
    }
}
