/*
 * Modal dialog that edits a one-column lookup table in the SQL Server Compact database, where the
 * table and its single column share the name passed in. On load the column is read sorted into
 * dtZdroj, which the drop-down list is bound to. Adding, renaming and deleting change dtZdroj
 * first and then push the change through the adapter, whose insert, update and delete commands
 * come from the command builder. The text box mirrors the current selection and can be edited, and
 * its text is copied to udajProperty when the form closes, which is how the caller gets the chosen
 * value back.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Windows.Forms;

namespace GeoTab5
{
  public class frmCombo : Form
  {
    Konstanty knst = new Konstanty();
    SqlCeConnection conCe = new SqlCeConnection(GeoTab5.Properties.Settings.Default.GPdataConStr);
    SqlCeDataAdapter daUdaj = new SqlCeDataAdapter();
    SqlCeCommandBuilder cbuildUdaj = new SqlCeCommandBuilder();
    DataTable dtZdroj = new DataTable();

    private string udaj1;
    private string tableName1;

    /// <summary>
    /// udaj is the value to preselect and tableName names both the table and its column.
    /// </summary>
    public frmCombo(string udaj, string tableName)
    {
      InitializeComponent();
      udaj1 = udaj;
      tableName1 = tableName;
    }

    public string udajProperty
    {
      get { return udaj1; }
      set { udaj1 = value; }
    }

    private void frmCombo_Load(object sender, EventArgs e)
    {
      dtZdroj.TableName = tableName1;
      // The adapter and builder made at field level are replaced here because the table name is
      // only known now.
      daUdaj = new SqlCeDataAdapter("SELECT " + tableName1 + " FROM " + tableName1 + " ORDER BY " + tableName1, conCe);
      cbuildUdaj = new SqlCeCommandBuilder(daUdaj);
      daUdaj.Fill(dtZdroj);

      setDataSource();
      // A value already in the list is selected as it is; only a new one goes through AddItem.
      int ind = cmbVyber.FindStringExact(udaj1);
      if (!String.IsNullOrEmpty(udaj1)) cmbVyber.SelectedIndex = ind > -1 ? ind : AddItem(udaj1);
      tbUdaj.Text = cmbVyber.Text;
    }

    private void btnAdd_Click(object sender, EventArgs e)
    {
      if (tbUdaj.Text != "")
      {
        cmbVyber.SelectedIndex = AddItem(tbUdaj.Text);
        cmbVyber.Refresh();
      }
      else MessageBox.Show("Prázdny údaj, nezapíše sa.", knst.MesTit, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    private void btnEdit_Click(object sender, EventArgs e)
    {
      if (MessageBox.Show("Prepísať údaj v tabuľke ?", knst.MesTit, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
      {
        // The selected value is quoted for the DataTable filter with quotes doubled, so it's
        // becomes 'it''s'.
        DataRow[] drv = dtZdroj.Select(tableName1 + " = '" + Convert.ToString(cmbVyber.SelectedValue).Replace("'", "''") + "'");
        if (drv.Length > 0)
        {
          drv[0][tableName1] = tbUdaj.Text;
          cmbVyber.Refresh();
          // Reselects by the new text so the list stays on the renamed entry.
          cmbVyber.SelectedValue = tbUdaj.Text;
          daUdaj.Update(dtZdroj);
          dtZdroj.AcceptChanges();
        }
      }
    }

    private void btnDel_Click(object sender, EventArgs e)
    {
      int ind = cmbVyber.SelectedIndex;
      if (ind < 0) return;
      // Row index equals list index because the list is bound straight to dtZdroj and
      // AcceptChanges after each save removes deleted rows from Rows.
      dtZdroj.Rows[ind].Delete();
      cmbVyber.Refresh();
      // The next entry moves into the deleted one's index; if the last entry was deleted, that
      // index no longer exists, the setter throws and the selection is cleared instead.
      try { cmbVyber.SelectedIndex = ind; }
      catch { cmbVyber.SelectedIndex = -1; }
      tbUdaj.Text = cmbVyber.Text;

      daUdaj.Update(dtZdroj);
      dtZdroj.AcceptChanges();
    }

    private void frmCombo_FormClosing(object sender, FormClosingEventArgs e)
    {
      udajProperty = tbUdaj.Text;
    }

    /// <summary>
    /// Returns the index to select: the existing index when the text is already listed, the new
    /// last index after the user agrees to save it, or -1 when the user declines, which clears the
    /// selection. The new row is appended, so with five entries it lands at index 5 and stays
    /// unsorted until the next load.
    /// </summary>
    private int AddItem(string udaj)
    {
      int retNum = 0;
      int ind = cmbVyber.FindStringExact(udaj);
      if (ind == -1)
      {
        if (MessageBox.Show("Zapísať nový údaj do tabuľky [" + udaj + "]?", knst.MesTit, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
          DataRow dr = dtZdroj.NewRow();
          dr[0] = udaj;
          dtZdroj.Rows.Add(dr);

          cmbVyber.Refresh();
          daUdaj.Update(dtZdroj);
          dtZdroj.AcceptChanges();
          retNum = cmbVyber.Items.Count - 1;
        }
        else retNum = -1;
      }
      else
      {
        MessageBox.Show("Rovnaký údaj je už zapísaný.", knst.MesTit, MessageBoxButtons.OK, MessageBoxIcon.Information);
        retNum = ind;
      }
      return retNum;
    }

    /// <summary>
    /// Keeps the text box in step with the list, so edit and close both work on the shown entry.
    /// </summary>
    private void cmbVyber_SelectedIndexChanged(object sender, EventArgs e)
    {
      tbUdaj.Text = cmbVyber.Text;
    }

    private void setDataSource()
    {
      cmbVyber.DataSource = dtZdroj; 						// binding combo
      cmbVyber.DisplayMember = tableName1;
      cmbVyber.ValueMember = tableName1;
    }

    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCombo));
      this.cmbVyber = new System.Windows.Forms.ComboBox();
      this.tbUdaj = new System.Windows.Forms.TextBox();
      this.btnAdd = new System.Windows.Forms.Button();
      this.btnDel = new System.Windows.Forms.Button();
      this.btnEdit = new System.Windows.Forms.Button();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.bsCombo = new System.Windows.Forms.BindingSource(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.bsCombo)).BeginInit();
      this.SuspendLayout();
      // 
      // cmbVyber
      // 
      this.cmbVyber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbVyber.FormattingEnabled = true;
      this.cmbVyber.Location = new System.Drawing.Point(12, 12);
      this.cmbVyber.Name = "cmbVyber";
      this.cmbVyber.Size = new System.Drawing.Size(397, 21);
      this.cmbVyber.TabIndex = 0;
      this.cmbVyber.SelectedIndexChanged += new System.EventHandler(this.cmbVyber_SelectedIndexChanged);
      // 
      // tbUdaj
      // 
      this.tbUdaj.Location = new System.Drawing.Point(12, 39);
      this.tbUdaj.Multiline = true;
      this.tbUdaj.Name = "tbUdaj";
      this.tbUdaj.Size = new System.Drawing.Size(397, 47);
      this.tbUdaj.TabIndex = 1;
      // 
      // btnAdd
      // 
      this.btnAdd.Image = GeoTab5.Properties.Resources.Plus_Green_16x16;
      this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnAdd.Location = new System.Drawing.Point(107, 91);
      this.btnAdd.Name = "btnAdd";
      this.btnAdd.Size = new System.Drawing.Size(66, 24);
      this.btnAdd.TabIndex = 19;
      this.btnAdd.Text = "Pridaj";
      this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnAdd.UseVisualStyleBackColor = true;
      this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
      // 
      // btnDel
      // 
      this.btnDel.Image = GeoTab5.Properties.Resources.Delete16;
      this.btnDel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnDel.Location = new System.Drawing.Point(239, 92);
      this.btnDel.Name = "btnDel";
      this.btnDel.Size = new System.Drawing.Size(66, 23);
      this.btnDel.TabIndex = 18;
      this.btnDel.Text = "Zmazať";
      this.btnDel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnDel.UseVisualStyleBackColor = true;
      this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
      // 
      // btnEdit
      // 
      this.btnEdit.Image = GeoTab5.Properties.Resources.Edit16;
      this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnEdit.Location = new System.Drawing.Point(173, 92);
      this.btnEdit.Name = "btnEdit";
      this.btnEdit.Size = new System.Drawing.Size(66, 23);
      this.btnEdit.TabIndex = 17;
      this.btnEdit.Text = "Uprav";
      this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnEdit.UseVisualStyleBackColor = true;
      this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
      // 
      // frmCombo
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(418, 118);
      this.Controls.Add(this.btnAdd);
      this.Controls.Add(this.btnDel);
      this.Controls.Add(this.btnEdit);
      this.Controls.Add(this.tbUdaj);
      this.Controls.Add(this.cmbVyber);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmCombo";
      this.Text = "Výber údaju";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCombo_FormClosing);
      this.Load += new System.EventHandler(this.frmCombo_Load);
      ((System.ComponentModel.ISupportInitialize)(this.bsCombo)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.ComboBox cmbVyber;
    private System.Windows.Forms.TextBox tbUdaj;
    private System.Windows.Forms.Button btnAdd;
    private System.Windows.Forms.Button btnDel;
    private System.Windows.Forms.Button btnEdit;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.BindingSource bsCombo;
  }
}
