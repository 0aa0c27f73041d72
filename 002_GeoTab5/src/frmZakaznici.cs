/*
 * A customer-maintenance dialog over the SQLite table Zakaznici. ReadData fills dtZoz through a
 * data adapter and hands it to bsObj, which feeds both the list box and the bound text boxes, so
 * picking a row in the list also moves the edited record. Adds, deletes and edits stay in dtZoz
 * until Accept sends them through the adapter's generated commands, or Reject reverts them. In
 * maintenance mode several customers can be selected and their orders in Zakazky reassigned to one
 * dropped-in id, or customers without orders can be listed and deleted. On closing, the chosen id
 * and name are left in idProperty and nameProperty.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;

namespace GeoTab5
{
  public partial class frmZakaznici : Form
  {
    /// <summary>
    /// Opened by hand only in addId and the merge; the data adapter opens and closes it itself in
    /// Fill and Update.
    /// </summary>
    SQLiteConnection conLite = new SQLiteConnection(Properties.Settings.Default.ZakazkyConnectionString);
    /// <summary>
    /// Every ReadData call replaces this table together with da and cbuild, so code must not keep
    /// an older reference after a reload.
    /// </summary>
    DataTable dtZoz = new DataTable("dtZoz");
    BindingSource bsObj = new BindingSource();

    SQLiteCommand cmd;
    SQLiteDataAdapter da;
    SQLiteCommandBuilder cbuild;
    /// <summary>
    /// The id to preselect on entry; after closing, the chosen id, or 0 when nothing is chosen or a
    /// generated id is declined.
    /// </summary>
    int ico;
    /// <summary>
    /// Set by add, delete and a successful save, never reset, and exposed as addedRow.
    /// </summary>
    bool editRow;
    bool readKniha;
    string nameZak = "";
    DataRow drCis;
    /// <summary>
    /// Set once the no-orders query has replaced the list, so leaving maintenance mode reloads the
    /// full editable list.
    /// </summary>
    bool joinTable;
    string mesIco = "Nie je zadané IČO zákazníka. Priradiť interný identifikátor?";
    /// <summary>
    /// The base height leaves out the maintenance controls placed below the editing area, and the
    /// extended height shows them.
    /// </summary>
    int frmHbase = 386;
    int frmHExt = 480;
    string cmdTxtBase = "SELECT * FROM Zakaznici ORDER BY meno COLLATE UTF8CI ASC";

    static frmZakaznici()
    {
      // The list sorts with COLLATE UTF8CI, which SQLite learns here.
      SQLiteFunction.RegisterFunction(typeof(Utf8CiCollation));
    }

    /// <summary>
    /// ico1 is the customer selected once Load has filled the list.
    /// </summary>
    public frmZakaznici(Int32 ico1)
    {
      InitializeComponent();
      ico = ico1;
      // Mono re-sorts an edited row at once while the position stays: the row stays current, as under .NET.
      bsObj.ListChanged += (s, e) => { if (e.ListChangedType == ListChangedType.ItemMoved && e.OldIndex == bsObj.Position) bsObj.Position = e.NewIndex; };
    }
    public Int32 idProperty
    {
        get { return ico; }
        set { ico = value; }
    }

    public string nameProperty
    {
      get { return nameZak; }
    }
    /// <summary>
    /// True after any add, delete or save in this session, even if the change was later rejected.
    /// </summary>
    public bool addedRow
    {
      get { return editRow; }
    }
    
    /// <summary>
    /// True after a merge has rewritten Zakazky rows, so the caller's order data is out of date.
    /// </summary>
    public bool reReadZakazky
    {
      get { return readKniha; }
    }

    /// <summary>
    /// The data is loaded before the list and the bindings, and every text box binds to the same
    /// bsObj, so the boxes follow the list's current row.
    /// </summary>
    private void frmZakaznici_Load(object sender, EventArgs e)
    {
      ReadData(cmdTxtBase, true);
      drCis = dtZoz.Rows.Find(ico);
      setListBox();
      chbMaintenance.Checked = false;
      this.Height = frmHbase;
      tbIco.DataBindings.Add("Text", bsObj, "id");
      tbNaz.DataBindings.Add("Text", bsObj, "meno");
      tbNaz2.DataBindings.Add("Text", bsObj, "menokrst");
      tbUl.DataBindings.Add("Text", bsObj, "ulica");
      tbCis.DataBindings.Add("Text", bsObj, "cislo");
      tbMesto.DataBindings.Add("Text", bsObj, "mesto");
      tbPsc.DataBindings.Add("Text", bsObj, "psc");
      tbTel.DataBindings.Add("Text", bsObj, "tel");
      tbMail.DataBindings.Add("Text", bsObj, "email");
      tbDic.DataBindings.Add("Text", bsObj, "dic");
      tbUcet.DataBindings.Add("Text", bsObj, "ucet");
      tbPozn.DataBindings.Add("Text", bsObj, "pozn");
    }

    /// <summary>
    /// With upd false no write commands are built, which suits the join query that does not map
    /// onto a single table.
    /// </summary>
    private void ReadData(string cmdTxt, bool upd)
    {
      dtZoz = new DataTable("dtZoz");
      cmd = conLite.CreateCommand();
      cmd.CommandText = cmdTxt;
      da = new SQLiteDataAdapter(cmd);
      da.Fill(dtZoz);
      if (upd)
      {
        cbuild = new SQLiteCommandBuilder(da);
        da.InsertCommand = cbuild.GetInsertCommand();
        da.UpdateCommand = cbuild.GetUpdateCommand();
        da.DeleteCommand = cbuild.GetDeleteCommand();
      }

      // The key on id lets Rows.Find work and rejects a duplicate id when a row is added;
      // CaseSensitive false makes filter and sort comparisons ignore case.
      DataColumn[] keys = new DataColumn[1];
      keys[0] = dtZoz.Columns["id"];
      dtZoz.PrimaryKey = keys;
      dtZoz.CaseSensitive = false;
      bsObj.Position = 0;   // Mono keeps the old position past the end of a shorter table
      bsObj.DataSource = dtZoz;
      bsObj.Sort = "meno";

    }

    private void setListBox()
    {
      lbxVyber.DataSource = bsObj;
      lbxVyber.DisplayMember = "meno";
      lbxVyber.ValueMember = "id";
      lbxVyber.SelectedValue = ico;
    }

    /// <summary>
    /// The filter is cleared so the new, nameless row stays visible, and both search boxes stay
    /// locked until Accept or Reject.
    /// </summary>
    private void btnAdd_Click(object sender, EventArgs e)
    {
      bsObj.Filter = "";
      tbFindName.Text = "";
      DataRow dr = dtZoz.NewRow();
      dr["id"] = addId();
      editRow = true;
      tbFindName.ReadOnly = true;
      tbFindIco.ReadOnly = true;
      try
      {
        dtZoz.Rows.Add(dr);
      }
      catch (Exception myException)
      {
        if (myException.Message.Contains("unique"))
        {
          MessageBox.Show("V zozname je uvedený zákazník s rovnakým IČO. Pred pridaním záznamu opravte.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        else
          MessageBox.Show("Chyba pri pridaní záznamu.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      try 
      {
        // Moves the list to the new row; a failure to select it is ignored.
        lbxVyber.SelectedValue = dr["id"]; 
      }
      catch { }
    }

    /// <summary>
    /// The row is only marked Deleted and leaves the database at the next Accept; reusing the old
    /// index selects the row that followed it.
    /// </summary>
    private void btnDel_Click(object sender, EventArgs e)
    {
      Int32 nextIndex = lbxVyber.SelectedIndex;
      DataRow dr = dtZoz.Rows.Find(lbxVyber.SelectedValue);
      if (dr == null) return;
      dr.Delete();
      lbxVyber.Refresh();
      editRow = true;
      try { lbxVyber.SelectedIndex = nextIndex; }
      catch { }
    }

    private void btnAcceptChanges_Click(object sender, EventArgs e)
    {
      try
      {
        // EndEdit commits the value still being typed into the row; without it the last edit would
        // not reach Update.
        bsObj.EndEdit();
        da.Update(dtZoz);
        dtZoz.AcceptChanges();
        tbFindName.ReadOnly = false;
        tbFindIco.ReadOnly = false;
        editRow = true;
      }
      catch (Exception myException)
      {
        // On failure the changes stay pending and the search boxes stay locked.
        if (myException.Message.Contains("unique"))
        {
          MessageBox.Show("V zozname je uvedený zákazník s rovnakým IČO. Pred pridaním záznamu opravte.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        else
          MessageBox.Show("Chyba pri zápise riadku.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void btnRejectChanges_Click(object sender, EventArgs e)
    {
      // Drops added rows, restores deleted ones and undoes edits made since the last save.
      dtZoz.RejectChanges();
      tbFindName.ReadOnly = false;
      tbFindIco.ReadOnly = false;
    }

    private void tbNaz_TextChanged(object sender, EventArgs e)
    {
      // Repaints the list so the name being typed shows there at once.
      lbxVyber.Refresh();
    }

    private void frmDodavatel_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Closing is refused while maintenance mode is on.
      if(!chbMaintenance.Checked)
      { 
      ico = 0;
      if (lbxVyber.SelectedIndex > -1)
      {
        try
        {
          ico = (Int32)lbxVyber.SelectedValue;
          if (ico <= 0)
          { if (MessageBox.Show(mesIco, this.Text,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            { ico = addId(); }
          }
        }
        catch 
        { 
          if (MessageBox.Show(mesIco, this.Text,
          MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
          { ico = addId(); }
        }
        if (ico > 0)
        {
          // If the id was just generated and matches no row, nameZak keeps its earlier value.
          DataRow dr = dtZoz.Rows.Find(ico);
          if (dr != null)
          {
            nameZak = dr["meno"] == System.DBNull.Value ? "" : dr["meno"].ToString();
          }
        }
        }
      }
      else
      {
        MessageBox.Show("Je zapnutá údržba vlastníkov. Najprv ju ukončite. ", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        e.Cancel = true;
      }
    }

    /// <summary>
    /// Generated ids stay above 100000000. An empty table gives DBNull, so 100000001; a saved
    /// maximum of 5 also gives 100000001; a maximum of 100000007, saved or only in dtZoz, gives
    /// 100000008.
    /// </summary>
    private Int32 addId()
    {
      Int32 idMin = 100000000;
      Int32 newIco = 0;
      SQLiteCommand cmd1 = conLite.CreateCommand();
      cmd1.CommandText = "Select Max(Id) From Zakaznici";
      conLite.Open();
      try
      {
        object obj = cmd1.ExecuteScalar();
        newIco = obj == System.DBNull.Value ? idMin : Convert.ToInt32(obj);
      }
      finally { conLite.Close(); }
      // Rows added and not yet saved count as well.
      object unsaved = dtZoz.Compute("Max(id)", "");
      if (unsaved != System.DBNull.Value) newIco = Math.Max(newIco, Convert.ToInt32(unsaved));
      newIco = newIco < idMin ? idMin + 1 : newIco + 1;
      return newIco;
    }

    private void tbFindName_TextChanged(object sender, EventArgs e)
    {
      if (!string.IsNullOrEmpty(tbFindName.Text))
      {
        // Doubling quotes keeps the expression valid: O'Neil becomes meno like '%O''Neil%', which
        // matches the text anywhere in the surname or the first name.
        string findText = tbFindName.Text.Replace("'", "''");
        bsObj.Filter = "meno like '%" + findText + "%' OR menokrst Like '%" + findText + "%'";
      }
      else bsObj.Filter = "";
    }
    private void tbFindName_Leave(object sender, EventArgs e)
    {
    }

    private void tbFindIco_Leave(object sender, EventArgs e)
    {
      if (!string.IsNullOrEmpty(tbFindIco.Text))
      {
        if (!bsObj.SupportsSearching)
        {
          MessageBox.Show("Zoznam sa nedá prehľadávať.");
          return;
        }
        // Finds the first row whose Id equals the typed text; when there is no match the position
        // does not change.
        Int32 pos = bsObj.Find("Id", tbFindIco.Text);
        if (pos > -1)
        { bsObj.Position = pos; }
        else
          MessageBox.Show("Nenájdené.");
      }
    }


    private void chbMaintenance_CheckedChanged(object sender, EventArgs e)
    {
      // Editing buttons are disabled in maintenance mode so that pending edits do not mix with
      // merges and deletions, and multi-selection is allowed for the merge.
      bool enab = true;
      if (chbMaintenance.Checked)
      {
        this.Height = frmHExt;
        enab = false;
        lbxVyber.SelectionMode = SelectionMode.MultiExtended;
      }
      else
      {
        this.Height = frmHbase;
        enab = true;
        lbxVyber.SelectionMode = SelectionMode.One;
        if (joinTable)
        {
          // Reloads the editable table, because the no-orders list was read without write
          // commands.
          ReadData(cmdTxtBase, true);
        }
      }
      btnAdd.Enabled = enab;
      btnDel.Enabled = enab;
      btnAcceptChanges.Enabled = enab;
      btnRejectChanges.Enabled = enab;
    }


    private void tbIco_MouseDown(object sender, MouseEventArgs e)
    {
      if (tbIco.SelectionLength == 0) tbIco.SelectAll();
      // The id and name travel together as a string array, which the merge target accepts on drop.
      string[] tmp = { tbIco.Text, tbNaz.Text };
      if(tmp!=null)
        tbIco.DoDragDrop(tmp, DragDropEffects.Copy);
    }

    private void tbIcoTotoz_DragEnter(object sender, DragEventArgs e)
    {
      if (e.Data.GetDataPresent(typeof(string[])))
        e.Effect = DragDropEffects.Copy;
    }

    private void tbIcoTotoz_DragDrop(object sender, DragEventArgs e)
    {
      if (e.Data.GetDataPresent(typeof(string[])))
      {
        string[] stm = (string[])e.Data.GetData(typeof(string[]));
        // The name box is read-only, so a drop is its only source.
        tbIcoTotoz.Text = stm[0];
        tbNameTotoz.Text = stm[1];
      }
    }



    private void btnBezZak_Click(object sender, EventArgs e)
    {
      // The outer join with Having z.czak_ind Is Null keeps only customers without any order row.
      string cmdTxt = "Select o.*, z.czak_ind "
      + " From Zakaznici o Left Outer Join Zakazky z On o.Id=z.zakaznik_Id "
      + " Group By o.Id Having z.czak_ind Is Null "
      + " ORDER BY meno COLLATE UTF8CI ASC";

      ReadData(cmdTxt, false);
      joinTable = true;
      if (chbZrusBezZak.Checked && bsObj.Count > 0)
      {
        if (MessageBox.Show("Naozaj zrušiť zákazníkov? ", this.Text,
        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
          // The copy holds the ids to delete, since ReadData then replaces dtZoz with the full
          // editable table, whose adapter can write the deletes.
          DataTable dtTmp = dtZoz.Copy();
          ReadData(cmdTxtBase, true);
          DataRow dr;
          foreach (DataRow drr in dtTmp.Rows)
          {
            dr = dtZoz.Rows.Find(drr["Id"]);
            if (dr != null) dr.Delete();
          }
          bsObj.EndEdit();
          da.Update(dtZoz);
        }
      }
    }

    private void btnZluc_Click(object sender, EventArgs e)
    {
      if (!string.IsNullOrEmpty(tbIcoTotoz.Text))
      {
        if (MessageBox.Show("Naozaj vykonať stotožnenie označených osôb s vybratou osobou?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
          // Moves every order of each selected customer to the target id and name; the customer
          // rows themselves stay.
          string s = "Update Zakazky Set zakaznik_Id = @pIdNew, zakaznik_Name = @pNameNew Where zakaznik_Id = @pIdOld";
          SQLiteCommand cmd1 = conLite.CreateCommand();
          cmd1.CommandText = s;
          cmd1.Parameters.Add(new SQLiteParameter("pIdOld", DbType.Int32));
          cmd1.Parameters.AddWithValue("pIdNew", tbIcoTotoz.Text);
          cmd1.Parameters.AddWithValue("pNameNew", tbNameTotoz.Text);
          conLite.Open();
          SQLiteTransaction trx = conLite.BeginTransaction();
          try
          {
            // All updates share one transaction: if any of them throws, Commit is never reached
            // and the whole merge is undone.
            foreach (DataRowView drv in lbxVyber.SelectedItems)
            {
              cmd1.Parameters[0].Value = drv["Id"];
              cmd1.ExecuteNonQuery();
            }
            trx.Commit();
          }
          finally
          {
            // A failed move is rolled back and the connection is free again.
            trx.Dispose();
            conLite.Close();
          }
          readKniha = true;
        }
      }
      else
        MessageBox.Show("Prázdne ID zákazníka pre zlúčenie. ", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

  }
}
