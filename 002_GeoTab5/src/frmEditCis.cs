/*
 * A Windows Forms dialog that lets the user pick a territorial-unit codebook and open it for
 * editing in frmCisGrid. On load it builds a table pairing each display name with a table name and
 * binds it to the combo box. The edit button passes the selected table name, display name and the
 * shared codebook connection to the grid dialog, then records the table name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Windows.Forms;

namespace GeoTab5
{
    public class frmEditCis : Form
    {
        private IContainer components;
        private GroupBox groupBox1;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private ComboBox cmbCis;
        private Label label1;
        private Button btnEditCis;
        private ToolTip toolTip1;
        private Label label2;

        /// <summary>
        /// One connection per form instance, passed to every grid dialog this form opens.
        /// </summary>
        SqlCeConnection connCDb = new SqlCeConnection(GeoTab5.Properties.Settings.Default.CodebookConnectionString);
        DataTable dtUz = new DataTable("dtUz");

        /// <summary>
        /// Gets one entry per edit click, so repeats appear; nothing in this file reads it.
        /// </summary>
        List<string> lstEditedTablesGp = new List<string>();

        public frmEditCis()
        {
            InitializeComponent();
        }

        private void frmEditCis_Load(object sender, EventArgs e)
        {
            dtUz.Columns.Add("nazov", typeof(String));
            dtUz.Columns.Add("tableName", typeof(String));

              dtUz.Rows.Add(new Object[] { "Kraj", "rekr" });
              dtUz.Rows.Add(new Object[] { "Okres", "reok" });
              dtUz.Rows.Add(new Object[] { "Obec", "reob" });
              dtUz.Rows.Add(new Object[] { "Katastrálne územie", "reku"});

            cmbCis.DataSource = dtUz;
            // The combo box shows column 0 and returns column 1 as SelectedValue, e.g. "Okres"
            // shows while "reok" is the value.
            cmbCis.DisplayMember = dtUz.Columns[0].ToString();
            cmbCis.ValueMember = dtUz.Columns[1].ToString();
            cmbCis.SelectedIndex = 0;
        }

        private void btnEditCis_Click(object sender, EventArgs e)
        {
            // SelectedIndex can index dtUz rows directly because the combo box is bound to dtUz in
            // row order.
            frmCisGrid frmCisGrid = new frmCisGrid(connCDb,dtUz.Rows[cmbCis.SelectedIndex][1].ToString(), dtUz.Rows[cmbCis.SelectedIndex][0].ToString());
            frmCisGrid.ShowDialog();
            frmCisGrid.Dispose();

            // Runs once the modal dialog closes, whether or not anything was changed.
            lstEditedTablesGp.Add(cmbCis.SelectedValue.ToString());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmEditCis));
            this.groupBox1 = new GroupBox();
            this.radioButton2 = new RadioButton();
            this.radioButton1 = new RadioButton();
            this.cmbCis = new ComboBox();
            this.label1 = new Label();
            this.btnEditCis = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.label2 = new Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(222, 43);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Druh číselníka";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Enabled = false;
            this.radioButton2.Location = new Point(117, 21);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(103, 17);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = "Číselníky kódov";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new Point(7, 21);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(107, 17);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Územné jednotky";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // cmbCis
            // 
            this.cmbCis.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCis.FormattingEnabled = true;
            this.cmbCis.Location = new Point(274, 30);
            this.cmbCis.Name = "cmbCis";
            this.cmbCis.Size = new Size(268, 21);
            this.cmbCis.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(274, 11);
            this.label1.Name = "label1";
            this.label1.Size = new Size(47, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Číselník";
            // 
            // btnEditCis
            // 
            this.btnEditCis.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.btnEditCis.Image = GeoTab5.Properties.Resources.IssueTracking_16x16;
            this.btnEditCis.Location = new Point(548, 27);
            this.btnEditCis.Name = "btnEditCis";
            this.btnEditCis.Size = new Size(24, 24);
            this.btnEditCis.TabIndex = 85;
            this.toolTip1.SetToolTip(this.btnEditCis, "Edituj");
            this.btnEditCis.UseVisualStyleBackColor = true;
            this.btnEditCis.Click += new EventHandler(this.btnEditCis_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 69);
            this.label2.Name = "label2";
            this.label2.Size = new Size(395, 52);
            this.label2.TabIndex = 86;
            this.label2.Text = "- Nový údaj zapíšte do posledného prázdneho riadku\r\n- Údaj upravte prepísaním\r\n- Riadok zmažte jeho vyznačením (plôška na ľavej strane riadku) a stlačením DEL\r\n- Triedite kliknutím na príslušný stĺpec";
            // 
            // frmEditCis
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(581, 127);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnEditCis);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbCis);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmEditCis";
            this.Text = "Editácia číselníkov";
            this.Load += new EventHandler(this.frmEditCis_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
