/*
 * Copies contractor and job records into a SQLite database. A contractor row is read by its ico
 * from the SQL Server Compact database named in the settings and copied over. Job rows arrive as
 * one delimited string of ready SQL values and become an insert or an update. Job number strings
 * are also reduced to one integer, and a customer id and name are picked through a modal dialog.
 * Each write runs as one statement inside its own transaction on the caller's SQLite connection,
 * and expected failures such as a missing contractor come back as returned message strings.
 */
using System;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Data.SQLite;
using System.Windows.Forms;

namespace GeoTab5
{
  public class clsKnihaZak
  {
    /// <summary>
    /// Returns an empty string when the row was copied, or a message when no contractor with that
    /// ico exists in the compact database. The SQLite connection is opened here only if it arrived
    /// closed, and isOpen makes only that case close it again, so a connection the caller left open
    /// stays open.
    /// </summary>
    public string createFirm(SQLiteConnection connLite, int lIco)
    {
      bool isOpen = false;
      string retS = "";
      // Column list shared by the select and the insert, so reader index n lines up with parameter
      // @pn; changing the order or count here must be matched in the parameter block below.
      string values = "ico, nazov, nazov2, ulica, cislo, mesto, psc, ucet, dic, logo, tel, email";

      SqlCeConnection conn = new SqlCeConnection(GeoTab5.Properties.Settings.Default.GPdataConStr);
      SqlCeCommand cmd = conn.CreateCommand();
      cmd.CommandText = "Select " + values + " From Dodavatel Where ico = " + lIco;
      conn.Open();
      SqlCeDataReader dr = cmd.ExecuteReader();
      // Only the first matching row is used.
      if (dr.Read())
      {
        if (connLite.State == ConnectionState.Closed)
        {
          connLite.Open();
          isOpen = true;
        }
        using (SQLiteTransaction tr = connLite.BeginTransaction())
        {
          //-- cast 2: zapis zaznamu do firemnej tabulky
          SQLiteCommand cmd1 = connLite.CreateCommand();
          // The ico comes from the argument instead of dr[0]; every other column keeps a database
          // null as null and is otherwise stored as trimmed text.
          cmd1.Parameters.AddWithValue("@p0", lIco);
          cmd1.Parameters.AddWithValue("@p1", dr[1].Equals(DBNull.Value) ? (object)DBNull.Value : dr[1].ToString().Trim());
          cmd1.Parameters.AddWithValue("@p2", dr[2].Equals(DBNull.Value) ? (object)DBNull.Value : dr[2].ToString().Trim());
          cmd1.Parameters.AddWithValue("@p3", dr[3].Equals(DBNull.Value) ? (object)DBNull.Value : dr[3].ToString().Trim());
          cmd1.Parameters.AddWithValue("@p4", dr[4].Equals(DBNull.Value) ? (object)DBNull.Value : dr[4].ToString().Trim());
          cmd1.Parameters.AddWithValue("@p5", dr[5].Equals(DBNull.Value) ? (object)DBNull.Value : dr[5].ToString().Trim());
          cmd1.Parameters.AddWithValue("@p6", dr[6].Equals(DBNull.Value) ? (object)DBNull.Value : dr[6].ToString().Trim());
          cmd1.Parameters.AddWithValue("@p7", dr[7].Equals(DBNull.Value) ? (object)DBNull.Value : dr[7].ToString().Trim());
          cmd1.Parameters.AddWithValue("@p8", dr[8].Equals(DBNull.Value) ? (object)DBNull.Value : dr[8].ToString().Trim());
          cmd1.Parameters.AddWithValue("@p9", dr[9].Equals(DBNull.Value) ? (object)DBNull.Value : dr[9].ToString().Trim());
          cmd1.Parameters.AddWithValue("@p10", dr[10].Equals(DBNull.Value) ? (object)DBNull.Value : dr[10].ToString().Trim());
          cmd1.Parameters.AddWithValue("@p11", dr[11].Equals(DBNull.Value) ? (object)DBNull.Value : dr[11].ToString().Trim());

          cmd1.CommandText = "Insert Into Dodavatel (" + values + ") Values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11)";
          lIco = cmd1.ExecuteNonQuery();
          tr.Commit();
        }
      
        if(isOpen) connLite.Close();
      }
      else
      {
        retS = "Nepodarilo sa otvoriť tabuľku dodávateľov v GP databáze.";
      }
      conn.Close();
      return retS;
    }

    /// <summary>
    /// Decodes a job number into r2*100000 + r1*10 + r3, ignoring everything up to the first '-'.
    /// For example "X-12.3/2021" leaves "12.3/2021", giving r2 = 2021, r1 = 12 and r3 = 3, so
    /// 202100000 + 120 + 3 = 202100123; "15/2020" without a dot gives 202000150. Negative results
    /// mark where parsing stopped: -101 no '/', -102 text after '/' not a number, -103 number
    /// before the dot (or the whole left part) not a number, -104 text after the dot not a number.
    /// </summary>
    public int getCzakInd(string czak)
    {
      char dm = '/';
      char tkb = '.';
      int retNum = 0;

      int pos = czak.IndexOf('-');

      czak = pos == -1 ? czak.Trim() : czak.Substring(pos + 1).Trim();
      pos = czak.IndexOf(dm);
      if (pos > -1)
      {
        int r1 = 0;
        int r2 = 0;
        int r3 = 0;
        if (int.TryParse(czak.Substring(pos + 1), out r2))
        {
          // From here czak holds only the part left of the '/', so the Substring(0, pos) below
          // takes all of it.
          czak = czak.Substring(0, pos);
          int posTkb = czak.IndexOf(tkb);
          if (posTkb > -1)
          {
            if (int.TryParse(czak.Substring(0, posTkb), out r1))
            {
              if (int.TryParse(czak.Substring(posTkb + 1), out r3)) retNum = r2 * 100000 + r1 * 10 + r3;
              else retNum = -104;
            }
            else retNum = -103;
          }
          else
          {
            if (int.TryParse(czak.Substring(0, pos), out r1)) retNum = r2 * 100000 + r1 * 10;
            else retNum = -103;
          }
        }
        else retNum = -102;
      }
      else retNum = -101;


      return retNum;
    }

    /// <summary>
    /// values must hold one already formatted SQL literal per name, in the same order and separated
    /// by splitChar, and the connection must already be open because a transaction is begun on it.
    /// A negative dodZak inserts a new row and returns an empty string; otherwise the row with that
    /// dod_zak is updated and "Zapísané." is returned.
    /// </summary>
    public string writeZak(SQLiteConnection connLite, long dodZak, string values, char splitChar)
    {
      string retS = "";
      string names = "dod_zak" + splitChar + "icodod" + splitChar + "kraj" + splitChar + "okres" + splitChar + "obec" + splitChar + "ku" + splitChar + "jcz" + splitChar
        + "ucel" + splitChar + "datum" + splitChar + "autor" + splitChar + "meral" + splitChar + "overil" + splitChar + "cnac" + splitChar + "czak_ind" + splitChar
        + "datov" + splitChar + "zakaznik_Id" + splitChar + "zakaznik_Name";

      SQLiteCommand cmd2 = connLite.CreateCommand(); // command pre insert do SQLite Dodávateľ
      using (SQLiteTransaction tr = connLite.BeginTransaction())
      {
        if (dodZak < 0)
        {
          cmd2.CommandText = "Insert Into Zakazky (" + names.Replace(splitChar, ',') + ") Values (" + values.Replace(splitChar, ',') + ")";
        }
        else
        {
          string[] arrNam = names.Split(splitChar);
          string[] arrVal = values.Split(splitChar);
          if (arrNam.Length == arrVal.Length)
          {
            for (int x = 1; x < arrNam.Length; x++) // vynechava sa prvy prvok - autoincrement pole
            {
              // Pairs are appended as name=value followed by a comma, and the trailing comma is
              // cut off right after the loop.
              cmd2.CommandText += arrNam[x] + "=" + arrVal[x] + ",";
            }
            cmd2.CommandText = cmd2.CommandText.Substring(0, cmd2.CommandText.Length - 1);
            cmd2.CommandText = "Update Zakazky Set " + cmd2.CommandText + " Where dod_zak = " + dodZak;
            retS = "Zapísané.";
          }
          else retS = "Chyba pri zápise zákazky.";
        }
        cmd2.ExecuteNonQuery();
        tr.Commit();
      }
      return retS;
    }

    /// <summary>
    /// Blocks until the customer dialog closes, then returns its selected id as text at [0] and its
    /// name at [1]; the dialog is disposed here only after its values are read.
    /// </summary>
    public string[] getZakaznikIdName(SQLiteConnection connLite, int ico)
    {
      string[] retArrS = new string[2];
      frmZakaznici f1 = new frmZakaznici(ico);
      f1.ShowDialog();
      retArrS[0] = f1.idProperty.ToString();
      retArrS[1] = f1.nameProperty;
      f1.Dispose();

      return retArrS;
    }
  }
}
