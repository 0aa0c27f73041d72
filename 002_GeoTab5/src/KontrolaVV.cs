/*
 * Runs consistency checks over one geometric plan held in a SQL Server Compact database and
 * returns the findings as message text, where an empty string means no finding. Most checks query
 * the parcel tables of the old and new state (PARCELA_DS, PARCELA_NS), the parts table (DIEL),
 * buildings (STAVBA) and the description tables. They compare codes against constant lists, areas
 * against each other, and dates against each other. chkVgi reads a VGI drawing through vgiCheck
 * and may write its area tables into the plan database. chkBradarix compares the plan with
 * cadastre tables fetched through the BRADARIX module. All checks share one connection field.
 * chkBradarix also reads the plan note that chkPopPole stores, so chkPopPole must run first on the
 * same instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Funkcie;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Text.RegularExpressions;
using GeoTab5.Properties;

namespace GeoTab5
{
    /// <summary>
    /// Holds one connection to the plan database plus a few fields that carry results from one
    /// check to the next. Every public method returns text made of finished message lines, each
    /// ending in CrLf, so a caller can join several results together. Nothing here throws on
    /// purpose: bad values are mostly caught by try/catch and replaced with a default (0, -1 or
    /// ""), and the later tests then report them.
    /// </summary>
    class KontrolaVV
    {
        /// <summary>
        /// chkPopPole resets these to DateTime.MinValue and sets them from valid dates. The
        /// comparison of plan dates against survey dates runs only when both have been set.
        /// </summary>
        private DateTime datAutOver;
        private DateTime datVyhot;
        /// <summary>
        /// Helper object whose areBannedChar method is used by chkUplneDsNS to test parcel numbers.
        /// Its returned text, when not empty, is put straight into the message.
        /// </summary>
        private Upravy upr = new Upravy();
        /// <summary>
        /// One connection shared by every method that reads the plan database. Most methods open it
        /// at the start and close it before they return. Because SqlCeConnection.Open throws when
        /// the connection is already open, checks on one instance must run one after another and
        /// never overlap.
        /// </summary>
        private SqlCeConnection conGp = new SqlCeConnection(Settings.Default.GPdataConStr);
        /// <summary>
        /// Line separator appended to every message line. It is a bare newline despite the name, so
        /// callers that need Windows line breaks must convert it.
        /// </summary>
        private string CrLf = "\n";
        /// <summary>
        /// This field is filled by chkPopPole and later read by chkBradarix when it looks for
        /// ownership sheets mentioned in the note. Call chkPopPole first on the same instance.
        /// </summary>
        private string poznGp = "";

        /// <summary>
        /// kontroluje duplicitu parciel, voči základným kódom prvkov
        /// </summary>
        /// <returns></returns>
        public string chkDupl()
        {
            // Runs three separate grouped queries on one open connection and adds one line per
            // duplicate group. The first two find old-state and new-state parcels that repeat the
            // same cpan/cpa pair. The third finds parts (cdi) that occur more than once.
            string gr = "";
            SqlCeCommand cmd = conGp.CreateCommand();
            // Grouping uses both cpan and cpa, so two rows count as duplicates only when both
            // match. The message shows cpa and how many times it occurs; for example, a pair
            // stored three times gives one line with count 3.
            cmd.CommandText = "Select [cpan],[cpa], Count(*) as pocDupl From PARCELA_DS Group By [cpan],[cpa] Having (Count(cpan)>1)";
            conGp.Open();
            SqlCeDataReader drDupl = cmd.ExecuteReader();
            while (drDupl.Read())
            {
                gr += string.Format("Duplicitná parcela doterajšieho stavu {0}, uvedená {1} krát. "+CrLf, drDupl["cpa"], drDupl["pocDupl"]);
            }
            // Each reader is closed before the command text changes, because the same command and
            // connection are reused for the next query.
            drDupl.Close();

            cmd.CommandText = "Select [cpan],[cpa], Count(*) as pocDupl From PARCELA_NS Group By [cpan],[cpa] Having (Count(cpan)>1)";
            drDupl = cmd.ExecuteReader();
            while (drDupl.Read())
            {
                gr += string.Format("Duplicitná parcela nového stavu {0}, uvedená {1} krát. " + CrLf, drDupl["cpa"], drDupl["pocDupl"]);
            }
            drDupl.Close();

            cmd.CommandText = "Select [cdi], Count(*) as pocDupl From DIEL Group By [cdi] Having (Count(cdi)>1)";
            drDupl = cmd.ExecuteReader();
            while (drDupl.Read())
            {
                gr += string.Format("Duplicitný diel {0} v časti Zmeny, uvedený {1} krát. " + CrLf, drDupl["cdi"], drDupl["pocDupl"]);
            }
            drDupl.Close();
            conGp.Close();
            return gr;
        }

        /// <summary>
        /// kontroluje nedomykaciu, podielové parcely, voči základným kódom prvkov
        /// </summary>
        /// <returns></returns>
        public string chkOdvodeneParc()
        {
            // For each state, finds parcels that have no sub-number but whose stem also appears
            // with a sub-number among the parcels of that state, and reports how many such derived
            // parcels exist. Only parcels with a positive area are tested.
            string ers = "";
            // Row 0 is the old state and row 1 is the new state. Column 0 is the table to query
            // and column 1 is the label used in the message.
            string[,] tabP = new string[,] { { "PARCELA_DS", "Doterajší" }, { "PARCELA_NS", "Nový" } };
            conGp.Open();
            for (int j = 0; j < 2; j++ )
            {
                string filName = tabP[j, 0];
                SqlCeCommand cmd = conGp.CreateCommand();
                // Key kmenn/kmenP is cpan characters 1–5 plus character 12. Characters 6–12 read
                // as an integer exceed 9999 exactly when characters 6–8 are not all zero. Example:
                // "001230010001" gives 10001 and counts as derived under key "001231", while
                // "001230000001" gives 1, is tested as the undivided parcel with the same key, and
                // is reported with pocPodl 1.
                cmd.CommandText = "Select N.[cpan],N.[cpa],N.[vym], Case N.[drn] When 1 Then 'C-Kn' When 2 Then 'E-Kn' When 5 Then 'PK' Else 'Neznámy pôvod' End As pov, Substring(N.[cpan],1,5)+substring(N.[cpan],12,1) as [kmenn],pocPodl From "
                    + filName
                    +" N Left Join (select (substring([cpan],1,5)+substring([cpan],12,1)) as [kmenP], Count(*) as pocPodl From "
                    + filName + " Where (Cast(substring(cpan,6,7) As int)%10000000>9999) Group By substring([cpan],1,5)+substring([cpan],12,1)) as P On Substring(N.[cpan],1,5)+substring(N.[cpan],12,1) = kmenP Where ((N.vym > 0) And Cast(substring(N.cpan,6,7) As int)%10000000<9999)";
                SqlCeDataReader cPodlomenie = cmd.ExecuteReader();
                while (cPodlomenie.Read())
                {
                    // pocPodl is NULL from the left join when no derived parcel shares the key, so
                    // only matched parcels produce a message.
                    if (cPodlomenie["pocPodl"] != DBNull.Value)
                    {
                        
                        // Origin text comes from the CASE in the query: drn 1, 2 and 5 map to
                        // C-Kn, E-Kn and PK, and anything else maps to the unknown-origin text.
                        ers += string.Format("{0} stav: Nepodlomená parcela {1} č. {2} má vo výkaze výmer uvedené odvodené parcely s podlomením, v počte {3}. " + CrLf, new string[,] { { "PARCELA_DS", "Doterajší" }, { "PARCELA_NS", "Nový" } }[j, 1], cPodlomenie["pov"], cPodlomenie["cpa"], cPodlomenie["pocPodl"]);
                    }
                }
                cPodlomenie.Close();
            }
            conGp.Close();
            return ers;
        }

        /// <summary>
        /// kontroluje zakladne udaje prvkov - druh pozemku, druh pôvodu, parcelne cislo, vymera,, voči základným kódom prvkov
        /// </summary>
        /// <returns></returns>
        public string chkUplneDsNS()
        {
            // Reads every row of both states and builds one message line per parcel, listing all
            // of its problems. It also adds up the C-Kn areas of each state and reports a
            // difference at the end. The connection is opened and closed once per state inside the
            // loop.
            string err = "";
            string[,] tabP = new string[,] { { "PARCELA_DS", "Doterajší stav" }, { "PARCELA_NS", "Nový stav" } };
            // Upper bound for an ownership-sheet (LV) number in the old state; any larger parsed
            // number is reported.
            int maxClvInt = 99999;
            // Running totals of positive areas of parcels with origin 1, for the old state and the
            // new state. They are compared after both loops.
            int sumVymDsC = 0; 
            int sumVymNsC = 0; 
            for (int j = 0; j < tabP.GetLength(0); j++)
            {
                string filName = "";
                filName = tabP[j, 0]; //nastavenie tabulky na kontrolu - doterajši stav alebo novy stav
                SqlCeCommand cmdPa = conGp.CreateCommand();
                cmdPa.CommandText = "Select * From " + filName;
                conGp.Open();
                SqlCeDataReader drPa = cmdPa.ExecuteReader();
                while (drPa.Read())
                {
                    string pom = "";
                    // A row without cpa gets only this message. The remaining tests need the
                    // parcel number for the message prefix, so they are skipped.
                    if (drPa["cpa"] == DBNull.Value)
                    {
                        pom += string.Format("{0}: Chýba parcelné číslo, zvyšné údaje nekontrolované. " + CrLf, tabP[j,1]);
                        err += pom;
                    }
                    else
                    {
                        byte povodP = 0;
                        byte drpP = 0;
                        
                        // A missing or non-byte drn makes the cast throw, and the origin then
                        // falls back to 0. Whether 0 is allowed depends on the clsCnst2.kodPovod
                        // list tested next.
                        try
                        { povodP = (byte)drPa["drn"];}
                        catch
                        { povodP = 0; }
                        string parc = drPa["cpa"].ToString() + " " + Konstanty.getPovod(povodP);
                        string parcPrefix = tabP[j, 1] + ", " + parc;

                        if (Array.IndexOf(clsCnst2.kodPovod, povodP) == -1)
                        { pom += "Nepovolený kód pôvodu. "; }

                        string vse ="Povod";
                        // Origins above 2 use the default form of the banned-character test, and
                        // origins 0–2 pass false as the second argument. A non-empty result is
                        // appended after the words "Parcelné číslo".
                        if (povodP > (byte)2)
                        {
                            vse = upr.areBannedChar(drPa["cpa"].ToString());
                        }
                        else
                        {
                            vse = upr.areBannedChar(drPa["cpa"].ToString(), false);
                        }
                        if (vse != string.Empty)
                        {
                            pom += "Parcelné číslo " + vse+" ";
                        }

                        // Area must be an integer from 0 to 99 999 999. A NULL or non-integer
                        // value lands in the catch, gets the same message, and keeps vym at -1 so
                        // it adds nothing to the totals.
                        vse = "Výmera musí byť číslo od 0 do 99 999 999. ";
                        int vym = -1;
                        try { vym = (int)drPa["vym"]; if (vym > 99999999 || vym < 0) pom += vse; }
                        catch {pom += vse; vym = -1;}

                        // Land-type code is read the same way as the origin: a failed cast gives
                        // 0, and the value is then looked up in clsCnst2.kodDrp.
                        try { drpP = (byte)drPa["drp"]; }
                        catch { drpP = 0; }
                        if (Array.IndexOf(clsCnst2.kodDrp, drpP) == -1)
                        { pom += string.Format("Neznámy kód druhu pozemku ({0}). ",drpP); }
                        // The j == 0 branch runs only for the old state. It checks LV and PK-entry
                        // numbers, which are tested only in this state.
                        if (j == 0)
                        {
                            if (vym > 0 && povodP == 1)
                            { 
                                sumVymDsC += vym;
                            }
                            int clv_num = 0;
                            string clv_txt = "";
                            try {
                                    // An empty clv string counts as 0 and any other text must
                                    // parse as an integer. Parse failures go to the catch, which
                                    // resets clv_num to 0 and adds its own message. A NULL clv
                                    // leaves clv_num at 0.
                                    if (drPa["clv"] != DBNull.Value)
                                    {
                                        if (drPa["clv"].ToString() == "")
                                        {
                                            clv_num = 0;
                                        }
                                        else
                                        {
                                            clv_num = int.Parse(drPa["clv"].ToString());
                                        }
                                        
                                        if (clv_num > maxClvInt)
                                        {
                                            pom += "Číslo LV je väčšie ako " + maxClvInt + " (" + clv_num + "). ";
                                        }
                                    }
                                }
                            catch
                            {
                                clv_num = 0;
                                pom += "Chyba v spracovaní čísla LV. ";
                            }

                            try
                            {
                                clv_txt = drPa["pkv"].ToString();
                            }
                            catch
                            {
                                clv_txt = "";
                            }
                            // E-Kn parcels (origin 2) need a non-zero LV number. A NULL, empty or
                            // unparsable clv therefore also triggers this line, in addition to any
                            // parse message.
                            if (povodP == 2 && clv_num == 0)
                            {
                                pom += tabP[j, 1] + ", " + parc + ", nie je uvedené číslo LV. ";
                            }

                            // PK parcels (origin 5) need a PK entry number in pkv. Both an empty
                            // text and the literal "0" count as missing.
                            if (povodP == 5 && (string.IsNullOrEmpty(clv_txt) || clv_txt == "0"))
                            {
                                pom += tabP[j, 1] + ", " + parc + ", nie je uvedené číslo Pk vložky. ";
                            }
                        }
                        else if (j == 1)
                        {
                            if (vym > 0 && povodP == 1)
                            { sumVymNsC += vym; }

                            if (povodP == (byte)1 && vym > 0)
                            {
                                int pkkInt = 0;
                                try { pkkInt = (int)drPa["pkk"]; }
                                catch { pkkInt = 0; }
                                if (Array.IndexOf(clsCnst2.kodPkk, pkkInt) == -1)
                                { pom += string.Format("Neznámy kód spôsobu využívania pozemku ({0}). ", pkkInt); }
                            }

                            
                        }
                        // All problems of one parcel are joined on one line after the state and
                        // parcel prefix. A parcel with no problems adds nothing.
                        if (!string.IsNullOrEmpty(pom))
                        {
                            err += parcPrefix + ": " + pom + CrLf;
                        }
                    }
                }
                conGp.Close();
            }
            // Example: old-state C-Kn areas of 1 200 m2 against 1 195 m2 in the new state give a
            // reported difference of 5 m2. Totals include only rows with a valid positive area and
            // origin 1.
            if (sumVymDsC != sumVymNsC)
            {
                err += string.Format("Súčet výmer parciel C-Kn Doterajšieho stavu ({0} m2) a súčet výmer parciel C-Kn Nového stavu ({1} m2) vykazuje rozdiel ({2} m2). " + CrLf, sumVymDsC, sumVymNsC, sumVymDsC - sumVymNsC);
            }

            return err;
        }

        /// <summary>
        /// kontroluje zakladne údaje dielov - číslo dielu, druh pozemiku, druh pozemiku KN, parcelné čísla, výmery - povinne a voči základným kódom prvkov
        /// </summary>
        /// <returns></returns>
        public string ChkDielIntegrity()
        {
            // Reads every part together with the old-state and new-state parcels it points to
            // through left joins. It then reports a missing area and links to parcels that do not
            // exist in the matching state.
            string err = "";
            string sql = " SELECT DIEL.cdi, DIEL.ds_cpa, DIEL.ds_drn, DIEL.ns_cpa, DIEL.vym, PARCELA_DS.cpa AS dcpa, PARCELA_DS.drn AS ddrn, PARCELA_NS.cpa AS ncpa FROM DIEL LEFT OUTER JOIN PARCELA_DS ON DIEL.ds_cpan = PARCELA_DS.cpan LEFT OUTER JOIN PARCELA_NS ON DIEL.ns_cpan = PARCELA_NS.cpan";
            SqlCeCommand cmd = conGp.CreateCommand();
            cmd.CommandText = sql;
            conGp.Open();
            SqlCeResultSet rsCHkDiel = cmd.ExecuteResultSet(ResultSetOptions.Scrollable);
            while (rsCHkDiel.Read())
            {
                string bola = "";
                int vei = 0;
                // A NULL or non-integer area becomes 0, so zero, negative and unreadable areas all
                // give the "missing area" message.
                try { vei = (int)rsCHkDiel["vym"]; }
                catch { vei = 0; }
                if (vei <= 0)
                {
                    bola = bola + "Chýba výmera dielu. ";
                }

                // dcpa is NULL when no old-state row has the part's ds_cpan, and the message then
                // shows the part's own ds_cpa text.
                if (rsCHkDiel["dcpa"] == DBNull.Value)
                {
                    bola = bola + "Od parcely " + rsCHkDiel["ds_cpa"].ToString() + "- parcela nie je v Doterajšom stave. ";
                }

                // When GeoTab.vecneBrem is set, a part need not point to an existing new-state
                // parcel, so this test is skipped.
                if (rsCHkDiel["ncpa"] == DBNull.Value && !GeoTab.vecneBrem)
                {
                    bola = bola + "K parcele " + rsCHkDiel["ns_cpa"].ToString() + " - parcela nie je v Novom stave. ";
                }

                if (!string.IsNullOrEmpty(bola))
                {
                    // The part number prefix is added only when at least one problem was found,
                    // and appending an empty bola adds nothing.
                    bola = "Diel " + rsCHkDiel["cdi"].ToString() + ": " + bola + CrLf;
                }
                err += bola;
            }
            conGp.Close();
            return err;
        }
        /// <summary>
        /// kontroluje či súčet dielov sa rovná výmere pôvodnej parcely a popr rozdiel výmer je rovný výmere v Novom stave - parcele zvyšku
        /// </summary>
        /// <returns></returns>
        public string ChkDielVymDs()
        {
            string err = "";
            // The whole check is skipped, returning an empty string, when GeoTab.vecneBrem is set.
            if (!GeoTab.vecneBrem) 
            {
                string bola = "";
                string parc = "";
                int vymSumDiel = 0;

                int poc = 0;

                int vymDs = 0; 
                int vymNs = 0; 

                SqlCeCommand cmd = conGp.CreateCommand();
                // One row per old-state parcel that has at least one part. The parcel is
                // left-joined to the new-state parcel with the same cpan, which is the remainder
                // of that parcel. Parcels with no parts drop out through the HAVING clause;
                // chkDielAllDs reports those.
                cmd.CommandText = "SELECT  PARCELA_DS.cpa AS dcpa, PARCELA_DS.drn AS ddrn, PARCELA_DS.vym AS dvym, Count(DIEL.cdi) As pocDiel, Sum(DIEL.vym) As sumDiel, PARCELA_NS.cpa AS ncpa, PARCELA_NS.drn AS ndrn, PARCELA_NS.vym AS nvym From PARCELA_DS Left Outer Join DIEL ON PARCELA_DS.cpan = DIEL.ds_cpan Left Outer Join PARCELA_NS On PARCELA_DS.cpan = PARCELA_NS.cpan Group By PARCELA_DS.cpan,PARCELA_DS.cpa, PARCELA_DS.drn, PARCELA_DS.vym, PARCELA_NS.cpa, PARCELA_NS.drn, PARCELA_NS.vym Having Count(DIEL.cdi)>0 Order by PARCELA_DS.cpan";
                conGp.Open();
                SqlCeDataReader drChkVymDS = cmd.ExecuteReader();
                while (drChkVymDS.Read())
                {
                    bola = ""; //chybový text v rámci jednej zostavovanej parcely Doteraz platného alebo Nového stavu
                    string dps = ""; //text označujúci doterajší stav danej parcely
                    byte povodP = 0;
                    try { dps = drChkVymDS["dcpa"].ToString(); }
                    catch { dps = ""; }
                    try { povodP = (byte)drChkVymDS["ddrn"]; }
                    catch { povodP = 0; }

                    parc = string.Format("Doterajší stav, parcela {0} {1}: ", dps, Konstanty.getPovod(povodP));

                    // Each aggregated or joined value falls back to 0 when it is NULL or of
                    // another type. A missing remainder parcel therefore counts as area 0.
                    try { vymSumDiel = (int)drChkVymDS["sumDiel"]; }
                    catch { vymSumDiel = 0; }

                    try { poc = (int)drChkVymDS["pocDiel"]; }
                    catch { poc = 0; }

                    try { vymDs = (int)drChkVymDS["dvym"]; }
                    catch { vymDs = 0; }
                    try { vymNs = (int)drChkVymDS["nvym"]; }
                    catch { vymNs = 0; }

                    // The parts taken from a parcel may not exceed its area. Example: parts of 600
                    // and 500 m2 from a 1 000 m2 parcel give 1 100 > 1 000 and are reported.
                    if (vymSumDiel > vymDs)
                    {
                        bola += string.Format("Súčet výmer dielov v počte {0} z parcely ({1} m2) je väčší ako výmera parcely ({2} m2) .", poc, vymSumDiel, vymDs);
                    }
                    // Only for origins above 1, the area left after the parts must equal the
                    // remainder's area in the new state. Example: 1 000 − 300 = 700 passes against
                    // a 700 m2 remainder. With no remainder row, nvym falls back to 0, so 700 ≠ 0
                    // is reported.
                    if (povodP > (byte)1 && vymDs - vymSumDiel != vymNs)
                    {
                        bola += string.Format("Výmera parcely po odpočítaní výmer dielov (počet dielov {1}, {0} m2 - {2} m2 = {4} m2) nedáva výmeru zvyšku parcely ({3} m2). ", vymDs, poc, vymSumDiel, vymNs, (vymDs - vymSumDiel));
                    }
                    if (bola != "")
                    {
                        err += parc + bola + CrLf;
                    }
                }
                conGp.Close();
            }
            return err;
        }
        /// <summary>
        /// kontroluje súčet len ak parcela nie je geometricky a vecne 
        /// </summary>
        /// <returns></returns>
        public string chkDielVymNs()
        {
            // Totals the parts that go into each new-state parcel and compares the sum with that
            // parcel's area. Unlike ChkDielVymDs, this check runs whatever GeoTab.vecneBrem is.
            string err = "";

            string bola = "";
            string parc = "";
            int vymSumDiel = 0;

            int poc = 0;

            int vymNs = 0;

            SqlCeCommand cmd = conGp.CreateCommand();
            // One row per new-state parcel that receives at least one part (matched by ns_cpan).
            // Parcels without parts are not tested.
            cmd.CommandText = "SELECT  Count(DIEL.cdi) As pocDiel, Sum(DIEL.vym) As sumDiel, PARCELA_NS.cpa AS ncpa, PARCELA_NS.drn AS ndrn, PARCELA_NS.vym AS nvym From PARCELA_NS Left Outer Join DIEL ON PARCELA_NS.cpan = DIEL.ns_cpan Group By PARCELA_NS.cpan, PARCELA_NS.cpa, PARCELA_NS.drn, PARCELA_NS.vym Having Count(DIEL.cdi)>0 Order by PARCELA_NS.cpan";
            conGp.Open();
            SqlCeDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                bola = "";
                string nps = "";
                byte povodP = 0;
                try { nps = dr["ncpa"].ToString(); }
                catch { nps = ""; }
                try { povodP = (byte)dr["ndrn"]; }
                catch { povodP = 0; }

                parc = string.Format("Nový stav, parcela {0} {1}: ", nps, Konstanty.getPovod(povodP));

                try { vymSumDiel = (int)dr["sumDiel"]; }
                catch { vymSumDiel = 0; }

                try { poc = (int)dr["pocDiel"]; }
                catch { poc = 0; }

                try { vymNs = (int)dr["nvym"]; }
                catch { vymNs = 0; }



                // When knDiely is positive, each new parcel receives parts in both the legal and
                // the KN state. The parts then sum to twice the parcel area, so a 400 m2 parcel
                // expects 800 m2, and the message gives twice the area minus the sum.
                if (GeoTab.knDiely>0)
                {
                    if (vymSumDiel != (vymNs * 2))
                    {
                        bola += string.Format("Rozdiel dvojnásobku výmery zostavovanej parcely  ({2} m2) a súčtu výmer dielov v Právnom aj KN stave v počte {0} k parcele ({1} m2) je ({3} m2). ", poc, vymSumDiel, vymNs, (vymNs * 2 - vymSumDiel));
                    }
                }
                else
                {
                    // Plain case: the parts must add up to the parcel area. Example: a 400 m2
                    // parcel with parts of 250 and 140 m2 gives the reported difference 400 − 390
                    // = 10 m2.
                    if (vymSumDiel != vymNs)
                    {
                        bola += string.Format("Rozdiel výmery zostavovanej parcely ({2} m2) a súčtu výmer dielov v počte {0} k parcele ({1} m2) je ({3} m2). ", poc, vymSumDiel, vymNs, (vymNs - vymSumDiel));
                    }
                }
                if (bola != "")
                {
                    err += parc + bola + CrLf;
                }
            }
            conGp.Close();
            return err;
        }

        /// <summary>
        /// Reports old-state parcels that should give away parts in a plan that uses parts, but
        /// from which no part leaves.
        /// </summary>
        public string chkDielAllDs()
        {
            string err = "";


            string bola = "";

            SqlCeCommand cmd = conGp.CreateCommand();
            // AND binds tighter than OR, so a parcel is selected when it has a non-empty LV number
            // other than "0", or when its origin is above 1. The left join with COUNT gives 0 for
            // parcels that no part references.
            cmd.CommandText = "SELECT Ds.cpa,Ds.drn,Ds.cpan,Count(Zm.cdi) As pocDiel FROM PARCELA_DS Ds LEFT OUTER JOIN DIEL Zm ON Ds.cpan = Zm.ds_cpan WHERE Ds.clv IS NOT NULL AND Ds.clv != '' AND Ds.clv !='0' OR Ds.drn > 1 Group By Ds.cpa,Ds.drn,Ds.cpan ORDER BY DS.cpan";
            conGp.Open();
            SqlCeDataReader dr = cmd.ExecuteReader();
            int povodP = 1;
            while (dr.Read())
            {
                bola = "";
                // A parcel without an origin code is taken as C-Kn.
                povodP = dr["drn"] == DBNull.Value ? 1 : (byte)dr["drn"];
                if ((int)dr["pocdiel"] == 0)
                {
                    // Origin 5 is shown as Pk, origin 2 as E-Kn, and anything else as C-Kn. The
                    // label comes first and the parcel number second.
                    bola+= string.Format("V GP s použitím dielov je v doterajšom stave právna parcela {0} {1}, z ktorej neodchádza žiadny diel.",povodP==5? "Pk": povodP==2?"E-Kn":"C-Kn", dr["cpa"].ToString());
                   
                }
                if (bola != "")
                {
                    err += bola + CrLf;
                }
            }
            conGp.Close();
            return err;
        }

        /// <summary>
        /// kontroluje dáta 
        /// </summary>
        /// <returns></returns>
        public string chkStavba()
        {
            // Checks every building against its old-state and new-state parcels. It also checks
            // building codes against a codebook table that lists, per building code, the allowed
            // land-use codes of the new-state parcel.
            string err = "";

            string bola = "";
            DataTable dtK = new DataTable();

            // The codebook is loaded with its own connection and closed before conGp opens, so the
            // table stays in memory for lookups during the main loop.
            using (SqlCeConnection conSetC = new SqlCeConnection(Properties.Settings.Default.CodebookConnectionString))
            {
                SqlCeCommand cmdK = conSetC.CreateCommand();
                cmdK.CommandText = "Select * From kntrStavbaPkk";
                conSetC.Open();
                SqlCeDataReader drK = cmdK.ExecuteReader();
                dtK.Load(drK);
                drK.Close();
                conSetC.Close();
            }
            // Keying the codebook table on drs lets Rows.Find look up a building code directly.
            // Duplicate drs values in the codebook would make setting this key throw.
            DataColumn[] colKeysDK = { dtK.Columns["drs"] };
            dtK.PrimaryKey = colKeysDK;

            SqlCeCommand cmd = conGp.CreateCommand();
            // Each building is joined to the old-state parcel by ds_cpan and to the new-state
            // parcel by PARCELA_NS_Id. A failed join leaves dcpa or ncpa NULL, and the tests below
            // use that to detect missing parcels.
            cmd.CommandText = "SELECT  st.ds_cpa,st.pec,st.drs,st.popis,st.PARCELA_NS_Id,st.RUSENE_STAVBY_Id,st.ds_cpan, ds.cpa As dcpa,ds.drn As ddrn,ds.cpan AS dcpan, ds.drp As ddrp, ns.cpa As ncpa,ns.drn As ndrn,ns.cpan AS ncpan, ns.drp As ndrp, ns.pkk As npkk From STAVBA st Left Outer Join PARCELA_DS ds On st.ds_cpan = ds.cpan Left Outer Join PARCELA_NS ns On st.PARCELA_NS_Id = ns.PARCELA_NS_Id Order By st.ds_cpan";
            conGp.Open();
            SqlCeDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                bola = "";
                int drs = 0;
                string pop1 = "";
                string parcDs = "";
                string parcAll = "";
                int i1 = -1;
                int i2 = -1;
                // An unreadable code becomes -1, which then fails the kodStav lookup and is
                // reported as an unknown code.
                try { drs = int.Parse(dr["drs"].ToString()); }
                catch { drs = -1; }

                try { pop1 = dr["popis"].ToString(); }
                catch { pop1 = ""; }

                try { parcDs = dr["ds_cpa"].ToString(); }
                catch { parcDs = ""; }
                
                if(parcDs!="")
                {parcAll = string.Format("Stavba s kódom {0} - {1}, na parcele Doterajšieho stavu {2}: ", drs, pop1, parcDs);}
                else {parcAll = string.Format("Stavba s kódom {0} - {1}: ", drs, pop1); }

                // NULL link IDs make the casts throw, and they become -1. i1 ≥ 0 means the
                // building names a new-state parcel, and i2 ≥ 0 means it is linked to a
                // removed-building record.
                try { i1 = (int)dr["PARCELA_NS_Id"]; }
                catch { i1 = -1; }

                try { i2 = (int)dr["RUSENE_STAVBY_Id"]; }
                catch { i2 = -1; }

                if (dr["dcpa"]==DBNull.Value && dr["ncpa"]==DBNull.Value)
                {
                    bola+="Nie je pripísaná k žiadnej parcele Doterajšieho alebo Nového stavu. ";
                }
                // A ds_cpa of "0" or empty marks a building with no old-state parcel, which is a
                // new building. Such a building must name a new-state parcel.
                if ((parcDs == "0" || parcDs =="") && i1 < 0)
                {
                    bola += " - novovytvorená, nemá uvedenú príslušnosť k parcele nového stavu. ";
                }

                // A building without an old-state parcel that is nevertheless marked as removed is
                // reported, because a removed building must stand on an old-state parcel.
                if ((parcDs == "0" || parcDs == "") && i2 >= 0)
                {
                    bola += " - rušená, nemá uvedenú príslušnosť k parcele doterajšieho stavu. ";
                }

                
                // A named old-state parcel that the join did not find is absent from the old state
                // of the area statement.
                if (parcDs != "0" && parcDs != "" && dr["dcpa"] == DBNull.Value)
                {
                    bola += string.Format("na parcele Doterajšieho stavu {0}: Parcela nie je v Doterajšom stave výkazu výmer. ", parcDs);
                }

                if (i1 > -1 && dr["ncpa"] == DBNull.Value)
                {
                    bola+="má väzbu na neexistujúcu parcelu Nového stavu výkazu výmer. ";
                }

                if (pop1 == "")
                {
                    bola+="Chýba popis stavby. ";
                }

                // The land-use combination and the land-type test run only when the code is known
                // and the new-state parcel exists. An unknown code reports only the code problem.
                if (Array.IndexOf(clsCnst2.kodStav, drs) == -1)
                { bola += string.Format("Neznámy kód druhu stavby ({0}). ", drs); }


                else if (dr["ncpa"] != DBNull.Value)
                {
                    string spr = ",";
                    int npkkV;
                    try { npkkV = (int)dr["npkk"]; }
                    catch { npkkV = 0; }

                    byte drp;
                    string parc;

                    try { parc = dr["ncpa"].ToString(); }
                    catch { parc = ""; }

                    try { drp = (byte)dr["ndrp"]; }
                    catch { drp = 0; }
                    

                    DataRow drKod = dtK.Rows.Find(drs.ToString());
                    if (drKod != null)
                    {
                        // The codebook pkk text is searched for the code wrapped in commas.
                        // Example: a list ",15,16," accepts land use 16 but reports 17. An empty
                        // list accepts every land use.
                        if (!drKod["pkk"].ToString().Contains(spr + npkkV.ToString() + spr) && !string.IsNullOrEmpty(drKod["pkk"].ToString()))
                        {
                            bola += string.Format("nepovolená kombinácia spôsobu využívania ({0}) a kódu stavby ({2}) na parcele Nového stavu {1}. ", npkkV, parc, drs);
                        }
                    }
                    else
                    {
                        // A code that is present in clsCnst2.kodStav but missing from the codebook
                        // table is still reported as unknown here.
                        bola += string.Format("neznámy kód druhu stavby ({0}). ", drs);
                    }

                    // Any land-type code other than 13 on the new-state parcel gives this warning.
                    // It is marked as a warning (Upozornenie) rather than an error but is
                    // collected the same way.
                    if (drp != (byte)13)
                    {
                        bola += string.Format("Upozornenie: Druh pozemku na parcele Nového stavu ({0}) nie je zastavaná plocha ({1}). ", parc, drp);
                    }
                }



                if (bola != "")
                {
                    err += parcAll + bola + CrLf;
                }
            }
            conGp.Close();
            return err;

        }

        /// <summary>
        /// kontroluje či parcely SO spôsobom využívania (pkk) 15-rekreacna pobytova, 16-obytna zastavba vidieckeho charakteru, 17-ostatne plochy obyvania, 26-rozostavana stavba v Novom stave
        /// obsahuju stavbu s drs-21
        /// </summary>
        /// <returns></returns>
        public string chkPkkStav()
        {
            // Finds new-state parcels with land use 15, 16, 17 or 26 and checks their buildings.
            // Such parcels must carry a building, and land use 26 and building code 21 must occur
            // together.
            string err = "";

            
            string bola = "";

            string[] kodP = new string[] {"15","16","17","26"};
            string filtr = "";
            // Builds the WHERE clause from the code list: every code but the last is followed by "
            // Or ", and the last one closes it. The result is ns.pkk = '15' Or ns.pkk = '16' Or
            // ns.pkk = '17' Or ns.pkk = '26'.
            for (int i = 0; i < kodP.Length-1; i++)
            {
                filtr += "ns.pkk = '" + kodP[i] + "' Or ";
            }
            filtr += "ns.pkk = '" + kodP[kodP.Length-1] + "'";

            SqlCeCommand cmd = conGp.CreateCommand();
            // The left join gives one row per building on the parcel, or a single row with NULL
            // drs when there is none. A parcel with several buildings is therefore tested once per
            // building.
            cmd.CommandText = "SELECT  ns.cpa,ns.pkk,st.drs From PARCELA_NS ns Left Outer Join STAVBA st On ns.PARCELA_NS_Id = st.PARCELA_NS_Id  Where " + filtr + " Order By ns.cpan";
            conGp.Open();
            SqlCeDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                bola = "";

                // A NULL drs means the parcel has no building at all, so only the "building
                // expected" message applies and the pairing tests are skipped.
                if (dr["drs"].Equals(DBNull.Value))
                {
                    bola += string.Format("Na parcele {0} so spôsobom využívania {1} sa predpokladá stavba. Skontrolujte. ", dr["cpa"], dr["pkk"]);
                }
                else
                {
                    if (dr["pkk"].Equals(26) && !dr["drs"].Equals("21"))
                    {
                        bola += string.Format("Na parcele {0}  so spôsobom využívania {1} nie je uvedená rozostavaná stavba.", dr["cpa"], dr["pkk"]);
                    }

                    if (dr["drs"].Equals("21") && !dr["pkk"].Equals(26))
                    {
                        bola += string.Format("Na parcele {0}  s rozostavanou stavbou nie je uvedený správny kód spôsobu využívania.", dr["cpa"]);
                    }
                }
                if (bola != "")
                {
                    err += bola + CrLf;
                }
            }
            conGp.Close();


            return err;
        }

        /// <summary>
        /// kontroluje či sú vyplnené popisové pole a či zadané údaje zodpovedajú číselníkovým hodnotám v predvyplnenom období
        /// </summary>
        /// <param name="cku"></param>
        /// <param name="nku"></param>
        /// <returns></returns>
        public string chkPopPole(int cku, string nku)
        {
            // Reads the first row of each description table: plan header, author, author address,
            // author in person and authorised verifier. It checks required fields and collects
            // every problem into one text. It also stores the plan note and the two dates that are
            // compared at the end.
            string err = "";

            string bola = "";
            datVyhot = DateTime.MinValue;
            datAutOver = DateTime.MinValue;
            // Suffix shared by the "missing or wrong format" messages. Each message that uses it
            // already ends with a line break, while some other messages add CrLf themselves.
            string stdman = ": Chýba alebo chybný formát. " + CrLf;
            SqlCeCommand cmd = conGp.CreateCommand();
            conGp.Open();
            cmd.CommandText = "SELECT *From GP_POPIS";
            SqlCeDataReader dr = cmd.ExecuteReader();

            // Only the first GP_POPIS row is checked. If the table is empty, no header field is
            // reported and poznGp keeps whatever value it had before.
            if (dr.Read())
            {
                int cku1 = 0;
                try{cku1 = (int)dr["cku"];}
                catch{cku1=0;}
                
                // A positive area number must equal the expected number passed in. A zero, NULL or
                // unreadable number is reported as missing instead.
                if (cku1 > 0)
                {
                    if (cku1 != cku)
                    { bola += string.Format("Číslo kat. územia v popisovom poli ({0}) nesúhlasí s číslom podľa číselníka ({1}). ", cku1, cku) + CrLf; }
                }
                else
                {bola += string.Format("Číslo kat. územia ({0})", cku1) + stdman;}

                string nku1 = "";
                try { nku1 = dr["nku"].ToString(); }
                catch { nku1 = ""; }

                // Names are compared without regard to letter case, so a stored name that differs
                // from nku only in case is accepted.
                if (nku1 == "")
                { bola += string.Format("Názov kat. územia ({0})", nku1) + stdman; }
                else if (nku1.ToUpper() != nku.ToUpper())
                {
                    bola += string.Format("Názov kat. územia v popisovom poli ({0}) nesúhlasí s názvom podľa číselníka ({1}). ", nku1, nku);
                }
                
                int cok = 0;
                try { cok = (int)dr["cok"]; }
                catch { cok = 0; }
                if (cok == 0)
                { bola += string.Format("Číslo okresu ({0})", cok) + stdman; }

                string nok = "";
                try { nok = dr["nok"].ToString(); }
                catch { nok = ""; }
                if (nok == "")
                { bola += string.Format("Názov okresu ({0})", nok) + stdman; }


                int zpmzClCis = 0;
                try { zpmzClCis = (int)dr["zpmz"]; }
                catch { zpmzClCis = 0; }
                // ZPMZ number must be between 1 and 9999. A 0 or unreadable value is reported as
                // missing, and anything above 9999 is reported as too large.
                if (zpmzClCis == 0)
                { bola += string.Format("Číslo ZPMZ ({0})", zpmzClCis) + stdman; }
                else if (zpmzClCis > 9999)
                { bola += string.Format("Číslo ZPMZ ({0}) je väčšie ako 9999. ", zpmzClCis); }

                string clmTxt = "";
                try { clmTxt = dr["clm"].ToString(); }
                catch { clmTxt = ""; }
                if (clmTxt == "")
                { bola += string.Format("Číslo mapového listu ({0})", clmTxt) + stdman; }
                
                string gpc1 = "";
                try { gpc1 = dr["gpc"].ToString(); }
                catch { gpc1 = ""; }
                if (gpc1 == "")
                { bola += string.Format("Číslo zákazky ({0})", gpc1) + stdman; }


                string ucel = "";
                try { ucel = dr["ucel"].ToString(); }
                catch { ucel = ""; }
                if (ucel == "")
                { bola += string.Format("Účel geometrického plánu ({0})", ucel) + stdman; }

                string ozn_hr = "";
                try { ozn_hr = dr["ozn_hranic"].ToString(); }
                catch { ozn_hr = ""; }
                if (ozn_hr == "")
                { bola += string.Format("Označenie hraníc ({0})", ozn_hr) + stdman; }

                

                // Stored for chkBradarix, which searches this note for LV numbers of partly owned
                // sheets.
                try { poznGp = dr["poznamka"].ToString(); }
                catch { poznGp = ""; }

            }
            dr.Close();

            cmd.CommandText = "Select nazov,ico From VYHOTOVITEL";
            dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                string nazov = "";
                try { nazov = dr["nazov"].ToString(); }
                catch { nazov = ""; }
                if (nazov == "")
                { bola += string.Format("Názov vyhotoviteľa ({0})", nazov) + stdman; }

                string ico = "";
                try { ico = dr["ico"].ToString(); }
                catch { ico = ""; }
                if (ico == "")
                { bola += string.Format("IČO vyhotoviteľa ({0})", ico) + stdman; }
            }
            dr.Close();

            cmd.CommandText = "Select * From ADRESA";
            dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                string cisD = "";
                try { cisD = dr["cislo"].ToString(); }
                catch { cisD = ""; }
                if (cisD == "")
                { bola += string.Format("Číslo domu sídla vyhotoviteľa ({0})", cisD) + stdman; }

                string mesto = "";
                try { mesto = dr["mesto"].ToString(); }
                catch { mesto = ""; }
                if (mesto == "")
                { bola += string.Format("Mesto sídla vyhotoviteľa ({0})", mesto) + stdman; }

                string psc = "";
                try { psc = dr["psc"].ToString(); }
                catch { psc = ""; }
                if (psc == "")
                { bola += string.Format("PSČ vyhotoviteľa ({0})", psc) + stdman; }
            }
            dr.Close();

            cmd.CommandText = "Select * From VYHOTOVIL";
            dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                string datumS = "";
                try { datumS = dr["datum"].ToString(); }
                catch { datumS = ""; }
                DateTime datum = DateTime.MinValue;
                
                // TryParse uses the current culture. An empty or unparsable date is reported as
                // missing, and a date after today is reported separately but is still kept.
                if (datumS == "" || !DateTime.TryParse(datumS, out datum))
                { bola += string.Format("Dátum vyhotovenia ({0})",datumS) + stdman; }
                else if (datum > DateTime.Today)
                { bola += string.Format("Dátum vyhotovenia ({0}) je neskorší ako dnešný. ", datumS) + CrLf; }

                // TryParse leaves datum at MinValue on failure, so only a readable date is stored.
                // The final comparison runs only when both dates were stored.
                if (datum != DateTime.MinValue)
                { datVyhot = datum; }


                string meno = "";
                try { meno = dr["meno"].ToString(); }
                catch { meno = ""; }
                if (meno == "")
                { bola += string.Format("Meno vyhotoviteľa ({0})", meno) + stdman; }
               
            }
            dr.Close();

            cmd.CommandText = "Select * From AUT_OVER";
            dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                string datumS = "";
                try { datumS = dr["datum"].ToString(); }
                catch { datumS = ""; }
                DateTime datum = DateTime.MinValue;
                if (datumS == "" || !DateTime.TryParse(datumS, out datum))
                { bola += string.Format("Dátum autorizačného overenia ({0})", datumS) + stdman; }
                else if (datum > DateTime.Today) { bola += string.Format("Dátum autorizačného overenia ({0}) je neskorší ako dnešný. ", datumS) + CrLf; }

                if (datum != DateTime.MinValue)
                { datAutOver = datum; }

                string meno = "";
                try { meno = dr["meno"].ToString(); }
                catch { meno = ""; }
                if (meno == "")
                { bola += string.Format("Meno autorizačného overovateľa ({0})", meno) + stdman; }

                string priezvisko = "";
                try { priezvisko = dr["priezvisko"].ToString(); }
                catch { priezvisko = ""; }
                if (priezvisko == "")
                { bola += string.Format("Priezvisko autorizačného overovateľa ({0})", priezvisko) + stdman; }

                string ciOpr = "";
                try { ciOpr = dr["cislo_opravnenia"].ToString(); }
                catch {ciOpr = ""; }
                int ciOpr_i = 0;
                // Authorisation number must parse as an integer greater than 0. Empty, non-numeric
                // and non-positive values each get their own message.
                if (ciOpr == "")
                { bola += string.Format("Číslo oprávnenia autorizačného overovateľa ({0})", ciOpr) + stdman; }
                else if (int.TryParse(ciOpr, out ciOpr_i))
                {
                    if (ciOpr_i <= 0)
                    { bola += string.Format("Číslo oprávnenia autorizačného overovateľa ({0}) nie je kladné číslo. ", ciOpr) + CrLf; }
                }
                else
                { bola += string.Format("Číslo oprávnenia autorizačného overovateľa ({0}) nie je číslo. ", ciOpr) + CrLf; }

            }
            dr.Close();

            if (datVyhot != DateTime.MinValue && datAutOver != DateTime.MinValue)
            {
                // Dates are compared without time of day. Example: made on the 10th and verified
                // on the 9th of the same month is reported.
                if (datVyhot.Date > datAutOver.Date)
                {
                    bola += string.Format("Dátum vyhotovenia ({0}) je neskorší ako dátum autorizačného overenia ({1}). ", datVyhot.Date.ToString("d"), datAutOver.Date.ToString("d")) + CrLf;
                }

                // Each survey date present in TS_POPIS (GNSS, terrestrial, ZPMZ survey date, data
                // allocation date) must not be later than the date the plan was made. NULL fields
                // are skipped.
                cmd.CommandText = "Select * From TS_POPIS";
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    DateTime datum;
                    if (dr["Gnss_datcas"] != DBNull.Value)
                    {
                        datum = (DateTime)dr["Gnss_datcas"];
                        if (datum.Date > datVyhot.Date)
                        { bola += string.Format("Dátum Gnss merania ({0}) je neskorší ako dátum vyhotovenia ({1}). ", datum.Date.ToString("d"), datVyhot.Date.ToString("d")) + CrLf; }
                    }
                    if (dr["Ter_datcas"] != DBNull.Value)
                    {
                        datum = (DateTime)dr["Ter_datcas"];
                        if (datum.Date > datVyhot.Date)
                        { bola += string.Format("Dátum terestrického merania ({0}) je neskorší ako dátum vyhotovenia ({1}). ", datum.Date.ToString("d"), datVyhot.Date.ToString("d")) + CrLf; }
                    }

                    if (dr["meral_dna"] != DBNull.Value)
                    {
                        datum = (DateTime)dr["meral_dna"];
                        if (datum.Date > datVyhot.Date)
                        { bola += string.Format("Dátum Meral dňa v ZPMZ ({0}) je neskorší ako dátum vyhotovenia ({1}). ", datum.Date.ToString("d"), datVyhot.Date.ToString("d")) + CrLf; }
                    }
                    if (dr["pridelene_dna"] != DBNull.Value)
                    {
                        datum = (DateTime)dr["pridelene_dna"];
                        if (datum.Date > datVyhot.Date)
                        { bola += string.Format("Dátum pridelenia údajov z SK ({0}) je neskorší ako dátum vyhotovenia ({1}). ", datum.Date.ToString("d"), datVyhot.Date.ToString("d")) + CrLf; }
                    }
                }
            }
            dr.Close();


            conGp.Close();

            // Returns the collected text, or an empty string when nothing was found.
            if (bola != "")
            {
                err = bola;
            }
            return err;
        }

        /// <summary>
        /// kontroluje vstup VGI
        /// </summary>
        /// <param name="mapaKN"></param>
        /// <param name="mierkaKN"></param>
        /// <param name="mierkaUO"></param>
        /// <param name="KnUo"></param>
        /// <param name="filName"></param>
        /// <returns></returns>
        public string chkVgi(byte mapaKN, string mierkaKN, string mierkaUO, int KnUo, string filName)
        {
            // Decides from the file name whether the drawing is transformed or only its
            // coordinates are shown. The choice is stored as an int on vgiCheck.
            byte vgiMerTran;
            string err_vgi = "";

            string mapkntrans = Path.GetFileNameWithoutExtension(filName);
            // Example: a name without extension such as "abcdefgh_t1" (11 characters, contains
            // "_t") selects transformation. A short name such as "ab_t" does not, because it has 9
            // or fewer characters.
            if (mapkntrans.Length>9 && mapkntrans.Contains("_t"))
            {
                vgiMerTran = (byte)GeoTab5.MerTranMap.transform_map_file;
            }
            else
            {
                vgiMerTran = (byte)GeoTab5.MerTranMap.just_show_coordinates;
            }


            // vgiCheck is set up with its own codebook connection and the map type and scale
            // values before any reading starts.
            vgiCheck cekVgi = new vgiCheck();
            cekVgi.conCis = new SqlCeConnection(Settings.Default.CodebookConnectionString);
            cekVgi.mapaCisNecis = mapaKN;
            cekVgi.mierkaKN = mierkaKN;
            cekVgi.mierkaUO = mierkaUO;
            cekVgi.vgiMerTran = (int)vgiMerTran;
            cekVgi.mapaKnUo = KnUo;
            cekVgi.NameVgi = Path.GetFileNameWithoutExtension(filName);
            
            string err_vgi1 = "";
            if (!string.IsNullOrEmpty(filName))
            {
                // Call order matters: the file is read first, then getOdVymKoef runs on the
                // codebook connection, then doplnTab gets the plan connection and the new-state
                // table. The error texts from reading and from doplnTab are joined together.
                err_vgi1 = cekVgi.CheckVgi(filName); // výstup textový zoznam chýb zistených pri čítaní VGI

                cekVgi.getOdVymKoef(cekVgi.conCis);

                err_vgi1 += cekVgi.doplnTab(conGp,cekVgi.conCis, "PARCELA_NS");

                List<string> chyby_v_nacitani = cekVgi.errListProp; //zoznam chýb z kontroly VGI
                
                DataTable vgiObj = cekVgi.dtVgiObj;
                DataTable vgiVym = cekVgi.dtVgiVym;
                // Only when KnUo is 1 are the VGI object and area tables put into a new DataSet
                // and written into the plan database. Any text returned by that write is shown in
                // a message box rather than added to the result.
                if (KnUo == 1)
                {
                    DataSet dstsVym = new DataSet("dsTsVym");
                    dstsVym.Tables.Add(vgiVym);
                    dstsVym.Tables.Add(vgiObj);
                    DataFiles df = new DataFiles();
                    string vlozVgi = df.FillSqlCeFromDataSet(Settings.Default.GPdataConStr, dstsVym, true, true);
                    // The processed drawing is the report's digital attachment and the graphic base of its areas.
                    GeoTab.tsPrilohy = Path.GetFileName(filName);
                    GeoTab.VgpMerTran = Path.GetFileName(filName);

                    if (!string.IsNullOrEmpty(vlozVgi))
                    {
                        MessageBox.Show(vlozVgi, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }

                string GL_CrLf = CrLf;

                // The result is built in order: reading and doplnTab errors, then the error list,
                // then the area overview after a "|" separator.
                if (err_vgi1 != "")
                {
                    err_vgi += err_vgi1 + GL_CrLf;
                }

                string pom = "";
                if (chyby_v_nacitani.Count > 0)
                {
                    
                    for (int j = 0; j < chyby_v_nacitani.Count; j++)
                    {
                        pom += chyby_v_nacitani[j] + GL_CrLf;
                    }
                    err_vgi += pom;
                    
                }


                //nasleduje prehľad výmer z TS_VYMPAR 
                if (vgiVym.Rows.Count > 0)
                {
                    err_vgi += "|" + prehladVymer(vgiVym, KnUo);
                }
                else
                {
                    err_vgi += "Žiadne údaje o výpočte výmer. " + CrLf;
                }


            }
            else
            {
                // With no file name nothing is read, and the result is this single message.
                err_vgi = "Nezadaný súbor VGI. " + CrLf;
            }
            return err_vgi;
        }

        /// <summary>
        /// kontroluje údaje uvedené vo VGI voči záznamom v module správa katastra BRADARIX
        /// </summary>
        /// <param name="mapaKN"></param>
        /// <param name="mierkaKN"></param>
        /// <param name="mierkaUO"></param>
        /// <param name="ckuz"></param>
        /// <param name="nkuz"></param>
        /// <returns></returns>
        public string chkBradarix(byte mapaKN, string mierkaKN, string mierkaUO, int ckuz, string nkuz)
        {
            // Compares the plan with cadastre data from the BRADARIX module in four parts:
            // old-state C parcels, old-state E parcels, new-state C parcels and old-state
            // buildings. Parts 1, 2 and 4 add their lines to err_all. Part 3 adds its list to
            // lineBradaRix, which is returned last.
            string err_all = "";
            string lineBradaRix = "";
            BRADARIX.clsEnterPoint bradarix = new BRADARIX.clsEnterPoint();
            
            // Comparison runs only when the area number of the open plan equals the one loaded in
            // the module. Otherwise the result is a single mismatch message naming both areas.
            if (GeoTab.cisKu == bradarix.cisKu)
            {
                GtHlavFnc spdb = new GtHlavFnc();
                DateTime d1 = DateTime.Now;
                string workData = d1.ToString();
                int iCkuz = 0;
                

                // chkPsw gets the area number joined with the current time text, and its result
                // must parse as an integer. That integer and the same time text are passed to
                // every getTable call below. If parsing fails, the method returns an empty result.
                if (int.TryParse(spdb.chkPsw(string.Concat(GeoTab.cisKu, workData)), out iCkuz))
                {
                    //Part 1 - kontrola parciel registra C doterajšieho stavu GP
                    bool overMat = true;
                    DataTable dtParGp = new DataTable();
                    SqlCeCommand cmdparaGp = conGp.CreateCommand();
                    cmdparaGp.CommandText = "Select * From PARCELA_DS Where drn=1";
                    conGp.Open();
                    SqlCeDataReader drparaGp = cmdparaGp.ExecuteReader();
                    dtParGp.Load(drparaGp);
                    drparaGp.Close();
                    conGp.Close();
                    // Part 1 compares only when both sides have rows. When either is empty, a
                    // message is added and the parcel comparison is skipped.
                    if (dtParGp.Rows.Count <= 0)
                    {
                        overMat = false;
                        err_all += "Žiadne parcely registra C v doterajšom stave. " + CrLf;
                    }
                    string pomFields = "cpatxt,vym,drp,clv,drv,lvPerc";
                    DataTable dtCkn = bradarix.getTable(iCkuz, GeoTab.cisKu, "Parcely", pomFields, workData);
                    if (dtCkn.Rows.Count <= 0)
                    {
                        overMat = false;
                        err_all += "Žiadne parcely registra C v databáze ISKN. " + CrLf;
                    }
                    if (overMat)
                    {
                        // Detached placeholder row used by DefaultIfEmpty. A plan parcel with no
                        // cadastre match gets this row, and its NULL cpatxt marks it as not found.
                        DataRow drowC = dtCkn.NewRow();
                        drowC["cpatxt"] = null;
                        drowC["vym"] = 0;
                        drowC["drp"] = 0;
                        drowC["clv"] = 0;
                        drowC["drv"] = 0;
                        drowC["lvPerc"] = 0;

                        // Left outer join of old-state C parcels to cadastre parcels on the parcel
                        // number text. A parcel with several cadastre matches yields one result
                        // per match.
                        var rozdielyC = from cgp in dtParGp.AsEnumerable()
                                       join ckn in dtCkn.AsEnumerable() on cgp.Field<string>("cpa") equals ckn.Field<string>("cpatxt") into dtDm
                                       from ckn1 in dtDm.DefaultIfEmpty(drowC)
                                       select new
                                       {
                                           cpaGp = cgp.Field<string>("cpa"),
                                           vymGp = cgp.Field<int>("vym"),
                                           drpGp = cgp.Field<byte>("drp"),
                                           clvGp = cgp.Field<string>("clv"),
                                           poznamka = cgp.Field<string>("poznamka"),
                                           cpaCkn = ckn1.Field<string>("cpatxt"),
                                           vymCkn = ckn1.Field<decimal>("vym"),
                                           drpCkn = ckn1.Field<byte>("drp"),
                                           clvCkn = ckn1.Field<decimal>("clv"),
                                           drvCkn = ckn1.Field<decimal>("drv"),
                                           lvPercCkn = ckn1.Field<decimal>("lvPerc")
                                       };

                        foreach (var rozdielC in rozdielyC)
                        {

                            string lineer = "";
                            string rozdielG = string.Format("Parcela C-Kn {0} doterajšieho stavu: ", rozdielC.cpaGp);
                            if (rozdielC.cpaCkn == null)
                            {
                                lineer += "V ISKN nenájdená. ";
                            }
                            else
                            {
                                // Plan values are int, byte and string, while cadastre values are
                                // decimal and byte. Area is compared numerically, and the LV
                                // number is compared as text against the decimal's ToString form.
                                if (rozdielC.vymGp != rozdielC.vymCkn)
                                {
                                    lineer += string.Format("Výmera vo výkaze výmer ({0}) sa nerovná výmere v ISKN ({1}). ", rozdielC.vymGp, rozdielC.vymCkn);
                                }
                                if (rozdielC.drpGp != rozdielC.drpCkn)
                                {
                                    lineer += string.Format("Druh pozemku vo výkaze výmer ({0}) sa nerovná druhu pozemku v ISKN ({1}). ", rozdielC.drpGp, rozdielC.drpCkn);
                                }
                                if (rozdielC.clvGp != rozdielC.clvCkn.ToString())
                                {
                                    lineer += string.Format("Číslo LV vo výkaze výmer ({0}) sa nerovná číslu LV v ISKN ({1}). ", rozdielC.clvGp, rozdielC.clvCkn);
                                }
                                // For a sheet with an LV number, the ownership share is rounded to
                                // 5 decimal places. A share other than 100 must have the LV number
                                // appear somewhere in the plan note. Example: LV 512 at 50 %
                                // passes only if poznGp contains "512".
                                if (rozdielC.clvCkn > (decimal)0)
                                {
                                    decimal percLV = Math.Round(rozdielC.lvPercCkn,5);
                                    string pozn = poznGp;
                                    if ( percLV != 100)
                                    {
                                        if (!pozn.Contains(rozdielC.clvCkn.ToString()))
                                        {
                                            lineer += string.Format("LV č. ({0}) nie je úplné ({1} %), ale nie je spomenuté v spoločnej poznámke ku GP. ", rozdielC.clvCkn, percLV);
                                        }
                                    }
                                }


                            }
                            if (lineer != "")
                            {
                                err_all += rozdielG + lineer + CrLf;
                            }
                        }

                    }


                    //Part 2 - kontrola výmer parciel registra E doterajšieho stavu GP

                    overMat = true;


                    // Part 2 repeats the comparison for origin 2 parcels. The cadastre E table is
                    // fetched only when the plan has such parcels, and the comparison runs only
                    // when both sides have rows.
                    DataTable dtParGpE = new DataTable();
                    SqlCeCommand cmdparaGpE = conGp.CreateCommand();
                    cmdparaGpE.CommandText = "Select * From PARCELA_DS Where drn=2";
                    conGp.Open();
                    SqlCeDataReader drparaGpE = cmdparaGpE.ExecuteReader();
                    dtParGpE.Load(drparaGpE);
                    drparaGpE.Close();
                    conGp.Close();
                    if (dtParGpE.Rows.Count <= 0)
                    {
                        overMat = false;
                        err_all += "Žiadne parcely registra E v doterajšom stave. " + CrLf;
                    }
                    DataTable dtCknE = new DataTable();
                    if (overMat)
                    {
                        pomFields = "cpa,cpu,vym,drp,clv,lvPerc";
                        dtCknE = bradarix.getTable(iCkuz, GeoTab.cisKu, "ParcelyE", pomFields, workData);
                        if (dtCknE.Rows.Count <= 0)
                        {
                            overMat = false;
                            err_all += "Žiadne parcely registra E v databáze ISKN. " + CrLf;
                        }
                    }
                    if (overMat)
                    { 
                            // Placeholder with cpa 0, so an unmatched plan parcel is recognised by
                            // cpaEkn == 0.
                            DataRow drowE = dtCknE.NewRow();
                            drowE["cpa"] = 0;
                            drowE["cpu"] = 0;
                            drowE["vym"] = 0;
                            drowE["drp"] = 0;
                            drowE["clv"] = 0;
                            drowE["lvPerc"] = 0;
                        try
                        {
                            // E-register parcels are matched by rebuilding the 12-character cpan
                            // key from the cadastre data: cpa*10000 + cpu*10 + 2, zero-padded on
                            // the left (cpa fills the stem and sub-number places, the sub-part
                            // place stays 0, cpu is the prefix). For example, cpa 345 and cpu 1
                            // give 3450000 + 10 + 2 = 3450012, which becomes "000003450012". The
                            // trailing 2 is the origin code for E-register parcels, so this
                            // matching is only valid for drn=2 rows.
                            var rozdielyE = from egp in dtParGpE.AsEnumerable()
                                            join ekn in dtCknE.AsEnumerable() on egp.Field<string>("cpan") equals (ekn.Field<long>("cpa") * 10000 + ekn.Field<byte>("cpu") * 10 + 2).ToString().PadLeft(12, '0') into dtDm
                                            from ekn1 in dtDm.DefaultIfEmpty(drowE)
                                            select new
                                            {
                                                cpaGp = egp.Field<string>("cpa"),
                                                vymGp = egp.Field<int>("vym"),
                                                drpGp = egp.Field<byte>("drp"),
                                                clvGp = egp.Field<string>("clv"),
                                                poznamka = egp.Field<string>("poznamka"),
                                                cpaEkn = ekn1.Field<long>("cpa"),
                                                cpuEkn = ekn1.Field<byte>("cpu"),
                                                vymEkn = ekn1.Field<decimal>("vym"),
                                                drpEkn = ekn1.Field<byte>("drp"),
                                                clvEkn = ekn1.Field<int>("clv"),
                                                lvPercEkn = ekn1.Field<decimal>("lvPerc")
                                            };

                            // The query runs lazily inside this loop, so cast errors from NULL or
                            // differently typed fields surface here and go to the catch. Lines
                            // added before the failure stay in err_all.
                            foreach (var rozdielE in rozdielyE)
                            {
                                string lineer = "";
                                string rozdielG = string.Format("Parcela E-Kn {0} doterajšieho stavu: ", rozdielE.cpaGp);
                                // A cadastre E parcel with cpa 0 would also read as not found,
                                // because 0 is the placeholder value.
                                if (rozdielE.cpaEkn == 0)
                                {
                                    lineer += "V ISKN nenájdená. ";
                                }
                                else
                                {
                                    if (rozdielE.vymGp != rozdielE.vymEkn)
                                    {
                                        lineer += string.Format("Výmera vo výkaze výmer ({0}) sa nerovná výmere v ISKN ({1}). ", rozdielE.vymGp, rozdielE.vymEkn);
                                    }
                                    if (rozdielE.drpGp != rozdielE.drpEkn)
                                    {
                                        lineer += string.Format("Druh pozemku vo výkaze výmer ({0}) sa nerovná druhu pozemku v ISKN ({1}). ", rozdielE.drpGp, rozdielE.drpEkn);
                                    }
                                    if (rozdielE.clvGp != rozdielE.clvEkn.ToString())
                                    {
                                        lineer += string.Format("Číslo LV vo výkaze výmer ({0}) sa nerovná číslu LV v ISKN ({1}). ", rozdielE.clvGp, rozdielE.clvEkn);
                                    }
                                    if (rozdielE.clvEkn > 0)
                                    {
                                        decimal percLV = Math.Round(rozdielE.lvPercEkn,5);
                                        string pozn = poznGp;
                                        if (percLV != 100)
                                        {
                                            if (!pozn.Contains(rozdielE.clvEkn.ToString()))
                                            {
                                                lineer += string.Format("LV č. ({0}) nie je úplné ({1} %), ale nie je spomenuté v spoločnej poznámke ku GP. ", rozdielE.clvEkn, percLV);
                                            }
                                        }
                                    }
                                }
                                if (lineer != "")
                                {
                                    err_all += rozdielG + lineer + CrLf;
                                }
                            }
                        }
                        catch
                        {
                            err_all += "Neúplné údaje parciel registra E, neviem skontrolovať súlad so BRADARIX. "+CrLf;
                        }

                    }

                    //Part 3 - kontrola parciel Nového stavu v BRADARIX
                    overMat = true;

                    // Part 3 loads only the number and cpan of every new-state parcel. The origin
                    // filter is applied later, in the LINQ query.
                    DataTable dtIden = new DataTable();
                    SqlCeCommand cmdIden = conGp.CreateCommand();
                    cmdIden.CommandText = "Select cpa,cpan From PARCELA_NS";
                    conGp.Open();
                    SqlCeDataReader drIden = cmdIden.ExecuteReader();
                    dtIden.Load(drIden);
                    drIden.Close();
                    conGp.Close();
                    if (dtIden.Rows.Count <= 0)
                    {
                        overMat = false;
                        err_all += "Žiadne parcely Nového stavu. " + CrLf;
                    }
                    // dtCkn comes from the C-register query in part 1. It is reused here for the
                    // C new-state parcels; E parcels are checked in part 2.
                    if (overMat && dtCkn.Rows.Count <= 0)
                    {
                        overMat = false;
                        err_all += "Žiadne parcely registra C v databáze ISKN. " + CrLf;
                    }
                    if (overMat)
                    {
                        // Same placeholder shape as in part 1. A NULL cpatxt after the join means
                        // the new-state parcel number is not among the cadastre C parcels.
                        DataRow drowN = dtCkn.NewRow();
                        drowN["cpatxt"] = null;
                        drowN["vym"] = 0;
                        drowN["drp"] = 0;
                        drowN["clv"] = 0;
                        drowN["drv"] = 0;
                        drowN["lvPerc"] = 0;
                        // New-state parcel numbers not present in the cadastre are collected into
                        // one comma-separated list. The list goes into lineBradaRix, which is
                        // appended after all other findings on return.
                        var rozdielyN = from ngp in dtIden.AsEnumerable().Where(r => r.Field<string>("cpan").EndsWith("1"))   // C parcels: cpan ends with origin 1
                                        join ckn in dtCkn.AsEnumerable() on ngp.Field<string>("cpa") equals ckn.Field<string>("cpatxt") into dtDm
                                        from ckn1 in dtDm.DefaultIfEmpty(drowN)
                                        select new
                                        {
                                            cpaGp = ngp.Field<string>("cpa"),
                                            cpaCkn = ckn1.Field<string>("cpatxt")
                                        };

                        string reteaz = "";
                        foreach (var rozdielN in rozdielyN)
                        {
                            if (rozdielN.cpaCkn == null)
                            {
                                reteaz += string.Format("{0}, ", rozdielN.cpaGp);
                            }
                        }
                        if (reteaz != "")
                        {
                            // Only the last comma is removed and its trailing space stays.
                            // Example: "12/1, 12/2, " becomes "12/1, 12/2 ". The leading "|" in
                            // the message matches the separator used in chkVgi.
                            if (reteaz.EndsWith(", "))
                            {
                                reteaz = reteaz.Remove(reteaz.LastIndexOf(','), 1);
                            }
                            lineBradaRix += string.Format("|Parcely Nového stavu Výkazu výmer {0} nie sú v BRADARIX. Skontrolujte ich súlad s pridelenými parcelnými číslami. {1}", reteaz, CrLf);
                        }
                    }


                    //Part 4 - kontrola stavieb v BRADARIX
                    overMat = true;

                    DataTable dtstavGp = new DataTable();
                    SqlCeCommand cmdstGp = conGp.CreateCommand();
                    // New buildings (ds_cpan '0') and rows without ds_cpan have no old-state parcel
                    // and are left out.
                    cmdstGp.CommandText = "Select ds_cpa, ds_cpan From STAVBA Where ds_cpan Is not Null And ds_cpan <> '0'";
                    conGp.Open();
                    SqlCeDataReader drstGp = cmdstGp.ExecuteReader();
                    dtstavGp.Load(drstGp);
                    drstGp.Close();
                    conGp.Close();
                    // Part 4 runs only when the plan has buildings on old-state parcels. Without
                    // any, it adds no message, not even the empty-cadastre one.
                    if (dtstavGp.Rows.Count > 0)
                    {
                        // This adds a third column, index 2, which holds the cpan with its last
                        // four characters removed. Those characters carry the sub-part, prefix and
                        // origin digits, so what remains is the base parcel number matched against
                        // the cadastre building list.
                        dtstavGp.Columns.Add("cpa", typeof(long));
                        foreach (DataRow drSta in dtstavGp.Rows)
                        {
                            string cpanS = drSta[1].ToString();
                            // Any cpan shorter than 4 characters makes Substring throw.
                            // Non-numeric text makes long.Parse throw, and nothing catches either
                            // exception here.
                            cpanS = cpanS.Substring(0, cpanS.Length - 4);
                            long cpanL = long.Parse(cpanS);
                            drSta[2] = cpanL;
                        }


                        overMat = true;

                        pomFields = "cpa";
                        DataTable dtStaCkn = bradarix.getTable(iCkuz, GeoTab.cisKu, "Stavby", pomFields, workData);
                        if (dtStaCkn.Rows.Count <= 0)
                        {
                            overMat = false;
                            err_all += "Žiadne stavby v databáze ISKN. " + CrLf;
                        }
                        if (overMat)
                        {
                            // Placeholder with cpa 0, so a building parcel without a cadastre
                            // building match gives cpaCkn 0 and goes into the list.
                            DataRow drowS = dtStaCkn.NewRow();
                            drowS["cpa"] = 0;
                            var rozdielyS = from sgp in dtstavGp.AsEnumerable()
                                            join skn in dtStaCkn.AsEnumerable() on sgp.Field<long>("cpa") equals skn.Field<long>("cpa") into dtDm
                                            from ckn1 in dtDm.DefaultIfEmpty(drowS)
                                            select new
                                            {
                                                cpaGp = sgp.Field<string>("ds_cpa"),
                                                cpaCkn = ckn1.Field<long>("cpa")
                                            };

                            string reteaz = "";
                            foreach (var rozdielN in rozdielyS)
                            {
                                if (rozdielN.cpaCkn == 0)
                                {
                                    reteaz += string.Format("{0}, ", rozdielN.cpaGp);
                                }
                            }
                            if (reteaz != "")
                            {
                                if (reteaz.EndsWith(", "))
                                {
                                    reteaz = reteaz.Remove(reteaz.LastIndexOf(','), 1);
                                }
                                err_all += string.Format("Stavba na parcele {0} Doterajšieho stavu Výkazu výmer nie je evidovaná v BRADARIX. {1}", reteaz, CrLf);
                            }
                        }
                    }




                }
            }
            else
            {err_all = string.Format("Nie je pripojené správne katastrálne územie {2} ({0}) v module ISKN {3} ({1}). ",ckuz,bradarix.cisKu,nkuz,bradarix.nameKu) + CrLf;}
            
            
            // Findings from parts 1, 2 and 4 come first, and the new-state list from part 3 is
            // appended at the end.
            return err_all + lineBradaRix;
        }
        /// <summary>
        /// kontroluje presnosť zápisu vo VGI totožné body medzi zozname parciel a zozname bodov dielu 
        /// </summary>
        /// <returns></returns>
        public string chkVgiVsBody()
        {
            // Lists the numbered points used in the VGI area table whose point number does not
            // appear in the coordinate list with code 98 or 99.
            string err_all = "";
            
            string tabP = "TS_VYMBOD";
            string tabS = "suradnice";
            SqlCeCommand cmdSolo = conGp.CreateCommand();
            // Point numbers are trimmed on both sides before matching, and points with an empty
            // number are left out. DISTINCT keeps one row per point number and parcel, so a point
            // missing for two parcels is reported twice.
            cmdSolo.CommandText = "Select Distinct v.[cb] as cbv, b.[cb] as cbb, v.[cpaVgi] From "+tabP+" v Left Outer Join " + tabS + " b On Ltrim(Rtrim(v.[cb])) = Ltrim(Rtrim(b.[cb])) And (b.[kod] Between 98 And 99) Where (v.[cb] <> '') Order by v.[cb]";
            conGp.Open();
            SqlCeResultSet rsSolo = cmdSolo.ExecuteResultSet(ResultSetOptions.Scrollable);
            // When the VGI area table has no numbered points, the result is just the "no numbered
            // points" text.
            if (rsSolo.HasRows)
            {
                while (rsSolo.Read())
                {

                    if (rsSolo["cbb"] == DBNull.Value)
                    {
                        err_all += string.Format("Bod {0} uvedený vo VGI (parcela {1}) nie je v zozname súradníc daných a nových bodov.\n", rsSolo["cbv"],rsSolo["cpavgi"]);

                    }

                }
            }
            else
            { err_all = "Žiadne očíslované body vo VGI."; }
            conGp.Close();
            
            return err_all;
        }
        /// <summary>
        /// kontroluje priori novovytyčované body, či majú uvedený spôsob ich určenia v podobe merania DPV, GNSS alebo terestrické metódy.
        /// </summary>
        /// <returns></returns>
        public string chkNovBodVsVypocet()
        {
            // Reports points with code 98 and no value in column B for which no coordinate-list
            // row with a code below 98 exists under the same point number.
            string err_all = "";
            string tabS = "suradnice";
            SqlCeCommand cmdNov = conGp.CreateCommand();
            // Point numbers are compared after removing all spaces, so "1 2" and "12" match.
            cmdNov.CommandText = "Select b.[cb] As cbb, z.[cb] As cbz From " + tabS + " b Left Outer Join (Select cb From " + tabS + " Where [kod] < 98) As z On Replace(b.[cb],' ','') = Replace(z.[cb],' ','') Where b.[kod]=98 And ([B] Is Null)";
            conGp.Open();
            SqlCeResultSet rsNov = cmdNov.ExecuteResultSet(ResultSetOptions.Scrollable);
            // When no point with code 98 and an empty B exists, the result is a fixed message
            // rather than an empty string, so callers cannot treat "" as the only clean result
            // here.
            if (rsNov.HasRows)
            {
                while (rsNov.Read())
                {
                    if (rsNov["cbz"] == DBNull.Value)
                    {
                        err_all += string.Format("Bod {0} zo zoznamu súradníc nových bodov nemá uvedený spôsob určenia.\n", rsNov["cbb"]);
                    }
                }
            }
            else
            { err_all = "Žiadne body na porovnanie zoznamu súradníc nových bodov a záznamu merania (GNSS a terestrické mer.)."; }
            conGp.Close();

            return err_all;

        }

        /// <summary>
        /// vypíše prehľad výmer z tabuľky TS_VYMPAR s VGI výstupmi
        /// </summary>
        /// <param name="TS_VYMPAR"></param>
        /// <param name="KnUoVgi"></param>
        /// <returns></returns>
        private string prehladVymer(DataTable TS_VYMPAR, int KnUoVgi)
        {
            // Builds a tab-separated table: a title, an 80-character '=' rule, two header lines,
            // another rule, and then one line per area row.
            string delim = "".PadRight(80, '=');
            string retText = CrLf + "Prehľad výmer v Novom stave výkazu výmer a VGI " + CrLf + delim + CrLf +
                "Parcela\tpôvod\tvýmera\t\todchýlka\tkrajná\tpoznámka\triešená" + CrLf    +
                "číslo\t\tGP [m2]\tVGI [m2]\t[m2]\todch.[m2]\t\tparcela" + CrLf +
                delim + CrLf;
            string prgText = "";

            string pom = "";
            string cr = "";
            foreach (DataRow dr in TS_VYMPAR.Rows)
            {
                
                cr = "";
                // The last column shows whether the parcel is the one being handled. It reads ries
                // as NULL "???", true "Áno" or false "Nie", except for the DataSource_UO source,
                // which shows "---" for every row.
                if (KnUoVgi != (int)ZupTabmapUoM.DataSource_UO)
                {
                    if (dr["ries"] == DBNull.Value)
                    {
                        cr += "???\t";
                    }
                    else if ((bool)dr["ries"])
                    {
                        cr += "Áno\t";
                    }
                    else
                    {
                        cr += "Nie\t";
                    }

                }
                else
                {
                    cr = "---\t";
                }
                pom = string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}", dr["cpa"], dr["povod"], dr["vym"], dr["vymVgi"], dr["odchSk"], dr["odchKr"], dr["pozn"],cr);

                // Every cr value ends with a tab, so each formatted line ends with one. That tab
                // is removed before the line break is added.
                if (pom.EndsWith("\t"))
                {
                    pom = pom.Substring(0, pom.Length - 1);
                }

                pom += CrLf;
                prgText += pom;

            }
            return retText + prgText;


        }

    }
    
}
