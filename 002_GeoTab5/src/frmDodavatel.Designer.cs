using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using System;
using System.IO;
using System.Drawing;

namespace GeoTab5
{
    public class frmDodavatel : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnRejectChanges;
        private System.Windows.Forms.Button btnAcceptChanges;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbIco;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbPsc;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbMesto;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbUl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbNaz2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbNaz;
        private System.Windows.Forms.ListBox lbxVyber;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbTel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbMail;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbCis;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnLogo;
        private OpenFileDialog openFileDialog1;
        private PictureBox pctBoxLogo;

        private SqlCeConnection conCe = new SqlCeConnection(Properties.Settings.Default.GPdataConStr);
        private DataTable dtZoz = new DataTable("dtZoz");
        SqlCeCommand cmd;
        SqlCeDataAdapter da;
        SqlCeCommandBuilder cbuild;


        private int ico;
        private Funkcie.ImageHandler imgHnd = new Funkcie.ImageHandler();

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDodavatel));
            this.btnRejectChanges = new System.Windows.Forms.Button();
            this.btnAcceptChanges = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.tbIco = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbPsc = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbMesto = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbUl = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbNaz2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbNaz = new System.Windows.Forms.TextBox();
            this.lbxVyber = new System.Windows.Forms.ListBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbTel = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbMail = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbCis = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label10 = new System.Windows.Forms.Label();
            this.btnLogo = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pctBoxLogo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pctBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRejectChanges
            // 
            this.btnRejectChanges.Image = global::GeoTab5.Properties.Resources.Redo16;
            this.btnRejectChanges.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRejectChanges.Location = new System.Drawing.Point(254, 193);
            this.btnRejectChanges.Name = "btnRejectChanges";
            this.btnRejectChanges.Size = new System.Drawing.Size(81, 23);
            this.btnRejectChanges.TabIndex = 12;
            this.btnRejectChanges.Text = "Vráť zmeny";
            this.btnRejectChanges.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRejectChanges.UseVisualStyleBackColor = true;
            this.btnRejectChanges.Click += new System.EventHandler(this.btnRejectChanges_Click);
            // 
            // btnAcceptChanges
            // 
            this.btnAcceptChanges.Image = global::GeoTab5.Properties.Resources.OK16;
            this.btnAcceptChanges.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAcceptChanges.Location = new System.Drawing.Point(334, 193);
            this.btnAcceptChanges.Name = "btnAcceptChanges";
            this.btnAcceptChanges.Size = new System.Drawing.Size(87, 23);
            this.btnAcceptChanges.TabIndex = 13;
            this.btnAcceptChanges.Text = "Zapíš zmeny";
            this.btnAcceptChanges.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAcceptChanges.UseVisualStyleBackColor = true;
            this.btnAcceptChanges.Click += new System.EventHandler(this.btnAcceptChanges_Click);
            // 
            // btnDel
            // 
            this.btnDel.Image = global::GeoTab5.Properties.Resources.Delete16;
            this.btnDel.Location = new System.Drawing.Point(218, 193);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(34, 23);
            this.btnDel.TabIndex = 10;
            this.toolTip1.SetToolTip(this.btnDel, "Zruš záznam");
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Image = global::GeoTab5.Properties.Resources.Add16;
            this.btnAdd.Location = new System.Drawing.Point(185, 193);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(34, 23);
            this.btnAdd.TabIndex = 9;
            this.toolTip1.SetToolTip(this.btnAdd, "Pridaj záznam");
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(273, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(25, 13);
            this.label6.TabIndex = 43;
            this.label6.Text = "IČO";
            // 
            // tbIco
            // 
            this.tbIco.Location = new System.Drawing.Point(336, 3);
            this.tbIco.Name = "tbIco";
            this.tbIco.Size = new System.Drawing.Size(119, 20);
            this.tbIco.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(466, 108);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(28, 13);
            this.label5.TabIndex = 41;
            this.label5.Text = "PSČ";
            // 
            // tbPsc
            // 
            this.tbPsc.Location = new System.Drawing.Point(498, 105);
            this.tbPsc.Name = "tbPsc";
            this.tbPsc.Size = new System.Drawing.Size(52, 20);
            this.tbPsc.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(273, 108);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 13);
            this.label4.TabIndex = 39;
            this.label4.Text = "Mesto";
            // 
            // tbMesto
            // 
            this.tbMesto.Location = new System.Drawing.Point(336, 105);
            this.tbMesto.Name = "tbMesto";
            this.tbMesto.Size = new System.Drawing.Size(127, 20);
            this.tbMesto.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(272, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 13);
            this.label3.TabIndex = 37;
            this.label3.Text = "Ulica";
            // 
            // tbUl
            // 
            this.tbUl.Location = new System.Drawing.Point(336, 80);
            this.tbUl.Name = "tbUl";
            this.tbUl.Size = new System.Drawing.Size(127, 20);
            this.tbUl.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(273, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 13);
            this.label2.TabIndex = 35;
            this.label2.Text = "Názov 2";
            // 
            // tbNaz2
            // 
            this.tbNaz2.Location = new System.Drawing.Point(336, 55);
            this.tbNaz2.Name = "tbNaz2";
            this.tbNaz2.Size = new System.Drawing.Size(214, 20);
            this.tbNaz2.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(273, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 33;
            this.label1.Text = "Názov";
            // 
            // tbNaz
            // 
            this.tbNaz.Location = new System.Drawing.Point(336, 29);
            this.tbNaz.Name = "tbNaz";
            this.tbNaz.Size = new System.Drawing.Size(214, 20);
            this.tbNaz.TabIndex = 1;
            this.tbNaz.TextChanged += new System.EventHandler(this.tbNaz_TextChanged);
            // 
            // lbxVyber
            // 
            this.lbxVyber.FormattingEnabled = true;
            this.lbxVyber.Location = new System.Drawing.Point(12, 3);
            this.lbxVyber.Name = "lbxVyber";
            this.lbxVyber.Size = new System.Drawing.Size(247, 173);
            this.lbxVyber.TabIndex = 31;
            this.lbxVyber.SelectedIndexChanged += new System.EventHandler(this.lbxVyber_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(272, 134);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(43, 13);
            this.label7.TabIndex = 49;
            this.label7.Text = "Telefón";
            // 
            // tbTel
            // 
            this.tbTel.Location = new System.Drawing.Point(336, 131);
            this.tbTel.Name = "tbTel";
            this.tbTel.Size = new System.Drawing.Size(127, 20);
            this.tbTel.TabIndex = 7;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(273, 160);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(34, 13);
            this.label8.TabIndex = 51;
            this.label8.Text = "e-mail";
            // 
            // tbMail
            // 
            this.tbMail.Location = new System.Drawing.Point(336, 157);
            this.tbMail.Name = "tbMail";
            this.tbMail.Size = new System.Drawing.Size(127, 20);
            this.tbMail.TabIndex = 8;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(465, 84);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(31, 13);
            this.label9.TabIndex = 53;
            this.label9.Text = "Číslo";
            // 
            // tbCis
            // 
            this.tbCis.Location = new System.Drawing.Point(498, 80);
            this.tbCis.Name = "tbCis";
            this.tbCis.Size = new System.Drawing.Size(52, 20);
            this.tbCis.TabIndex = 4;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(469, 134);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(31, 13);
            this.label10.TabIndex = 54;
            this.label10.Text = "Logo";
            // 
            // btnLogo
            // 
            this.btnLogo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnLogo.Image = global::GeoTab5.Properties.Resources.Lupa16; 
            this.btnLogo.Location = new System.Drawing.Point(512, 129);
            this.btnLogo.Name = "btnLogo";
            this.btnLogo.Size = new System.Drawing.Size(24, 24);
            this.btnLogo.TabIndex = 55;
            this.btnLogo.UseVisualStyleBackColor = true;
            this.btnLogo.Click += new System.EventHandler(this.btnLogo_Click);
            // 
            // pctBoxLogo
            // 
            this.pctBoxLogo.Location = new System.Drawing.Point(468, 166);
            this.pctBoxLogo.Name = "pctBoxLogo";
            this.pctBoxLogo.Size = new System.Drawing.Size(104, 50);
            this.pctBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctBoxLogo.TabIndex = 56;
            this.pctBoxLogo.TabStop = false;
            // 
            // frmDodavatel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(575, 222);
            this.Controls.Add(this.pctBoxLogo);
            this.Controls.Add(this.btnLogo);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tbCis);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tbMail);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbTel);
            this.Controls.Add(this.btnRejectChanges);
            this.Controls.Add(this.btnAcceptChanges);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbIco);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbPsc);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbMesto);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbUl);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbNaz2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbNaz);
            this.Controls.Add(this.lbxVyber);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDodavatel";
            this.Text = "firma dodávateľa";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDodavatel_FormClosing);
            this.Load += new System.EventHandler(this.frmDodavatel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pctBoxLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public frmDodavatel(int ico1)
        {
            InitializeComponent();
            this.ico = ico1;
        }

        DataRow drCis;
        DataRow drDod;

        public DataRow dodProperty
        {
            get { return drDod; }
            set { drDod = value; }
        }
        private void frmDodavatel_Load(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "Obrázky|*.bmp;*.jpg;*.gif;*.png";
            ReadData();

            drCis = dtZoz.Rows.Find(ico);
            
            tbIco.DataBindings.Add("Text", dtZoz, "ico");
            tbNaz.DataBindings.Add("Text", dtZoz, "nazov");
            tbNaz2.DataBindings.Add("Text", dtZoz, "nazov2");
            tbUl.DataBindings.Add("Text", dtZoz, "ulica");
            tbCis.DataBindings.Add("Text", dtZoz, "cislo");
            tbMesto.DataBindings.Add("Text", dtZoz, "mesto");
            tbPsc.DataBindings.Add("Text", dtZoz, "psc");
            tbTel.DataBindings.Add("Text", dtZoz, "tel");
            tbMail.DataBindings.Add("Text", dtZoz, "email");
            
            btnLogo.DataBindings.Add("Tag", dtZoz, "logo");
            pctBoxLogo.DataBindings.Add("Tag", dtZoz, "logoimg");
            setListBox();
        }

        private void ReadData()
        {
           dtZoz = new DataTable("dtZoz");
            cmd = conCe.CreateCommand();
            cmd.CommandText = "SELECT * FROM Dodavatel ORDER BY nazov";
            da = new SqlCeDataAdapter(cmd);
            cbuild = new SqlCeCommandBuilder(da);
            da.Fill(dtZoz);
            da.InsertCommand = cbuild.GetInsertCommand();
            da.UpdateCommand = cbuild.GetUpdateCommand();
            da.DeleteCommand = cbuild.GetDeleteCommand();

            dtZoz.PrimaryKey = new DataColumn[] { dtZoz.Columns["ico"] };

        }

        private void setListBox()
        {
            lbxVyber.DataSource = dtZoz;
            lbxVyber.DisplayMember = "nazov";
            lbxVyber.ValueMember = "ico";
            lbxVyber.SelectedValue = ico;
        }


        private void btnAdd_Click(object sender, EventArgs e)
        {
            DataRow dd = dtZoz.NewRow();
            dd["ico"] = 0;
            try
            {
                dtZoz.Rows.Add(dd);
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("unique"))
                {
                    MessageBox.Show("V zozname je uvedená firma dodávateľa bez IČO. Pred pridaním záznamu opravte.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("Chyba pri pridaní záznamu.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            try
            {
                lbxVyber.SelectedValue = 0;
            }
            catch { }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            int ss = lbxVyber.SelectedIndex;
            if (ss < 0) return;
            DataRow dd = dtZoz.Rows.Find(lbxVyber.SelectedValue);
            dd.Delete();
            lbxVyber.Refresh();
            try
            {
                lbxVyber.SelectedIndex = ss;
            }
            catch { }
        }

        private void btnAcceptChanges_Click(object sender, EventArgs e)
        {
            foreach (DataRow dr in dtZoz.Rows)
            {
                if (dr.HasVersion(DataRowVersion.Proposed))
                {
                    dr.EndEdit();
                }
            }
            int ss = lbxVyber.SelectedIndex;
            try
            {
                da.Update(dtZoz);
                dtZoz.AcceptChanges();
            }
            catch (Exception ex)
            {
                // The edits stay in the list, so they can be corrected and saved again.
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            lbxVyber.SelectedIndex = ss;   // Mono's bound list drops its selection here
        }

        private void btnRejectChanges_Click(object sender, EventArgs e)
        {
            dtZoz.RejectChanges();
        }

        private void lbxVyber_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (pctBoxLogo.Image != null)
                {
                    pctBoxLogo.Image.Dispose();
                    pctBoxLogo.Image = null;
                }
                string lPath = System.IO.Path.Combine(AppDomain.CurrentDomain.GetData("DataDirectory").ToString(), @"Gt5Img", btnLogo.Tag.ToString());
                pctBoxLogo.Image = System.Drawing.Image.FromFile(lPath);
            }
            catch
            {
                pctBoxLogo.Image = null;
            }
        }


        private void tbNaz_TextChanged(object sender, EventArgs e)
        {
            lbxVyber.Refresh();
        }

        private void frmDodavatel_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (lbxVyber.SelectedIndex > -1)
                {
                    drCis = ((DataRowView)lbxVyber.SelectedItem).Row;   // the list leaves deleted rows out
                    drDod = drCis;
                }
                try
                {
                    if (pctBoxLogo.Image != null)
                    {
                        pctBoxLogo.Image.Dispose();
                        pctBoxLogo.Image = null;
                    }
                }
                catch
                {
                    pctBoxLogo.Image = null;
                }
            }
            catch
            {
                drDod = dtZoz.NewRow();
            }
        }

        private void btnLogo_Click(object sender, EventArgs e)
        {
            if (btnLogo.Tag != DBNull.Value)
            {
                string pathF = Path.Combine(AppDomain.CurrentDomain.GetData("DataDirectory").ToString(), "Gt5Img", btnLogo.Tag.ToString());
                if (File.Exists(pathF))
                {
                    openFileDialog1.InitialDirectory = Path.GetDirectoryName(pathF);
                }
            }

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (pctBoxLogo.Image != null)
                {
                    pctBoxLogo.Image.Dispose();
                    pctBoxLogo.Image = null;
                    btnLogo.Tag = DBNull.Value;
                }
                pctBoxLogo.Image = System.Drawing.Image.FromFile(openFileDialog1.FileName);

                string gt5Directory = Path.Combine(AppDomain.CurrentDomain.GetData("DataDirectory").ToString(), @"Gt5Img");
                string gt5FileName = Path.GetFileName(openFileDialog1.FileName);
                if (!Directory.Exists(gt5Directory))
                {
                    Directory.CreateDirectory(gt5Directory);
                }

                string gt5FilePath = Path.Combine(gt5Directory, gt5FileName);
                try
                {
                    File.Copy(openFileDialog1.FileName, gt5FilePath, true);
                }
                catch { }
                btnLogo.Tag = gt5FileName;
            }
            else
            {
                btnLogo.Tag = DBNull.Value;
                pctBoxLogo.Tag = DBNull.Value;
                pctBoxLogo.Image = null;
            }
        }

        private bool upravLogo(string filePath, string gt5FilePath)
        {
            bool result = false;
            if (File.Exists(filePath))
            {
                Graphics g = this.CreateGraphics();
                Size size = imgHnd.dpiHandler(g, 54, 16, .0393700787f);
                if (imgHnd.Save(filePath, size.Width, size.Height, 100, gt5FilePath, false))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            return result;
        }

    }
}
