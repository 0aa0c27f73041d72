namespace GeoTab5
{
    partial class frmKontrola
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.Label label48;
            System.Windows.Forms.Label label3;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKontrola));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button1 = new System.Windows.Forms.Button();
            this.rtbErrors = new Funkcie.AdvRichTextBox();
            this.btnMierkaUO = new System.Windows.Forms.Button();
            this.btnMierkaKN = new System.Windows.Forms.Button();
            this.tbMierkaUO = new System.Windows.Forms.TextBox();
            this.tbMierkaKn = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbMapaKn = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.tbOkres = new System.Windows.Forms.TextBox();
            this.tbCku = new System.Windows.Forms.TextBox();
            this.tbKu = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnVgiFileCkn = new System.Windows.Forms.Button();
            label48 = new System.Windows.Forms.Label();
            this.tbVgiFileCkn = new System.Windows.Forms.TextBox();
            this.btnVgiFileUo = new System.Windows.Forms.Button();
            label3 = new System.Windows.Forms.Label();
            this.tbVgiFileUo = new System.Windows.Forms.TextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tbZpmz = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbKuSkratka = new System.Windows.Forms.TextBox();
            this.tbPracCku = new System.Windows.Forms.TextBox();
            this.btnProtokol = new System.Windows.Forms.Button();
            this.btnSendEmail = new System.Windows.Forms.Button();
            this.tbEmailAddress = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSetEmail = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::GeoTab5.Properties.Resources.Gears1;
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(95, 75);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // button1
            // 
            this.button1.Image = global::GeoTab5.Properties.Resources.OK_16x16;
            this.button1.Location = new System.Drawing.Point(24, 95);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(72, 28);
            this.button1.TabIndex = 1;
            this.button1.Text = "Štart";
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // rtbErrors
            // 
            this.rtbErrors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbErrors.Location = new System.Drawing.Point(12, 147);
            this.rtbErrors.Name = "rtbErrors";
            this.rtbErrors.Size = new System.Drawing.Size(861, 304);
            this.rtbErrors.TabIndex = 6;
            this.rtbErrors.Text = "";
            // 
            // btnMierkaUO
            // 
            this.btnMierkaUO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnMierkaUO.Image = global::GeoTab5.Properties.Resources.Lupa16;
            this.btnMierkaUO.Location = new System.Drawing.Point(640, 114);
            this.btnMierkaUO.Name = "btnMierkaUO";
            this.btnMierkaUO.Size = new System.Drawing.Size(24, 21);
            this.btnMierkaUO.TabIndex = 39;
            this.btnMierkaUO.UseVisualStyleBackColor = true;
            this.btnMierkaUO.Click += new System.EventHandler(this.btnMierkaUO_Click);
            // 
            // btnMierkaKN
            // 
            this.btnMierkaKN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnMierkaKN.Image = global::GeoTab5.Properties.Resources.Lupa16;
            this.btnMierkaKN.Location = new System.Drawing.Point(640, 68);
            this.btnMierkaKN.Name = "btnMierkaKN";
            this.btnMierkaKN.Size = new System.Drawing.Size(24, 21);
            this.btnMierkaKN.TabIndex = 38;
            this.btnMierkaKN.UseVisualStyleBackColor = true;
            this.btnMierkaKN.Click += new System.EventHandler(this.btnMierkaKN_Click);
            // 
            // tbMierkaUO
            // 
            this.tbMierkaUO.Location = new System.Drawing.Point(578, 115);
            this.tbMierkaUO.Name = "tbMierkaUO";
            this.tbMierkaUO.ReadOnly = true;
            this.tbMierkaUO.Size = new System.Drawing.Size(62, 20);
            this.tbMierkaUO.TabIndex = 37;
            // 
            // tbMierkaKn
            // 
            this.tbMierkaKn.Location = new System.Drawing.Point(578, 69);
            this.tbMierkaKn.Name = "tbMierkaKn";
            this.tbMierkaKn.ReadOnly = true;
            this.tbMierkaKn.Size = new System.Drawing.Size(62, 20);
            this.tbMierkaKn.TabIndex = 36;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(522, 119);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(54, 13);
            this.label20.TabIndex = 35;
            this.label20.Text = "Mierka 1 :";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(522, 73);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(54, 13);
            this.label19.TabIndex = 34;
            this.label19.Text = "Mierka 1 :";
            // 
            // cmbMapaKn
            // 
            this.cmbMapaKn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMapaKn.FormattingEnabled = true;
            this.cmbMapaKn.Items.AddRange(new object[] {
            "číselná",
            "nečíselná"});
            this.cmbMapaKn.Location = new System.Drawing.Point(578, 42);
            this.cmbMapaKn.Name = "cmbMapaKn";
            this.cmbMapaKn.Size = new System.Drawing.Size(91, 21);
            this.cmbMapaKn.TabIndex = 33;
            this.cmbMapaKn.SelectedIndexChanged += new System.EventHandler(this.cmbMapaKn_SelectedIndexChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(578, 95);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(54, 13);
            this.label18.TabIndex = 32;
            this.label18.Text = "nečíselná";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(522, 95);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 13);
            this.label17.TabIndex = 31;
            this.label17.Text = "Mapa UO";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(522, 37);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(59, 31);
            this.label16.TabIndex = 30;
            this.label16.Text = "Mapa katastrálna";
            // 
            // tbOkres
            // 
            this.tbOkres.Location = new System.Drawing.Point(183, 25);
            this.tbOkres.Name = "tbOkres";
            this.tbOkres.ReadOnly = true;
            this.tbOkres.Size = new System.Drawing.Size(211, 20);
            this.tbOkres.TabIndex = 42;
            // 
            // tbCku
            // 
            this.tbCku.Location = new System.Drawing.Point(404, 4);
            this.tbCku.Name = "tbCku";
            this.tbCku.ReadOnly = true;
            this.tbCku.Size = new System.Drawing.Size(59, 20);
            this.tbCku.TabIndex = 41;
            // 
            // tbKu
            // 
            this.tbKu.Location = new System.Drawing.Point(183, 4);
            this.tbKu.Name = "tbKu";
            this.tbKu.ReadOnly = true;
            this.tbKu.Size = new System.Drawing.Size(219, 20);
            this.tbKu.TabIndex = 40;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(115, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 43;
            this.label1.Text = "Kat. územie";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(115, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 44;
            this.label2.Text = "Okres";
            // 
            // btnVgiFileCkn
            // 
            this.btnVgiFileCkn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnVgiFileCkn.Image = global::GeoTab5.Properties.Resources.Lupa16;
            this.btnVgiFileCkn.Location = new System.Drawing.Point(259, 51);
            this.btnVgiFileCkn.Name = "btnVgiFileCkn";
            this.btnVgiFileCkn.Size = new System.Drawing.Size(24, 21);
            this.btnVgiFileCkn.TabIndex = 123;
            this.btnVgiFileCkn.UseVisualStyleBackColor = true;
            this.btnVgiFileCkn.Click += new System.EventHandler(this.btnVgiFileCkn_Click);
            // 
            // label48
            // 
            label48.AutoSize = true;
            label48.Location = new System.Drawing.Point(119, 55);
            label48.Name = "label48";
            label48.Size = new System.Drawing.Size(137, 13);
            label48.TabIndex = 122;
            label48.Text = "VGI súbor s výmerami C-KN";
            // 
            // tbVgiFileCkn
            // 
            this.tbVgiFileCkn.Location = new System.Drawing.Point(119, 73);
            this.tbVgiFileCkn.Name = "tbVgiFileCkn";
            this.tbVgiFileCkn.ReadOnly = true;
            this.tbVgiFileCkn.Size = new System.Drawing.Size(337, 20);
            this.tbVgiFileCkn.TabIndex = 121;
            // 
            // btnVgiFileUo
            // 
            this.btnVgiFileUo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnVgiFileUo.Image = global::GeoTab5.Properties.Resources.Lupa16;
            this.btnVgiFileUo.Location = new System.Drawing.Point(259, 95);
            this.btnVgiFileUo.Name = "btnVgiFileUo";
            this.btnVgiFileUo.Size = new System.Drawing.Size(24, 21);
            this.btnVgiFileUo.TabIndex = 126;
            this.btnVgiFileUo.UseVisualStyleBackColor = true;
            this.btnVgiFileUo.Click += new System.EventHandler(this.btnVgiFileUo_Click);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(119, 99);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(128, 13);
            label3.TabIndex = 125;
            label3.Text = "VGI súbor s výmerami UO";
            // 
            // tbVgiFileUo
            // 
            this.tbVgiFileUo.Location = new System.Drawing.Point(119, 117);
            this.tbVgiFileUo.Name = "tbVgiFileUo";
            this.tbVgiFileUo.ReadOnly = true;
            this.tbVgiFileUo.Size = new System.Drawing.Size(337, 20);
            this.tbVgiFileUo.TabIndex = 124;
            // 
            // tbZpmz
            // 
            this.tbZpmz.Location = new System.Drawing.Point(438, 25);
            this.tbZpmz.Name = "tbZpmz";
            this.tbZpmz.ReadOnly = true;
            this.tbZpmz.Size = new System.Drawing.Size(57, 20);
            this.tbZpmz.TabIndex = 127;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(399, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 13);
            this.label4.TabIndex = 128;
            this.label4.Text = "ZPMZ";
            // 
            // tbKuSkratka
            // 
            this.tbKuSkratka.Location = new System.Drawing.Point(465, 4);
            this.tbKuSkratka.Name = "tbKuSkratka";
            this.tbKuSkratka.ReadOnly = true;
            this.tbKuSkratka.Size = new System.Drawing.Size(29, 20);
            this.tbKuSkratka.TabIndex = 129;
            // 
            // tbPracCku
            // 
            this.tbPracCku.Location = new System.Drawing.Point(496, 4);
            this.tbPracCku.Name = "tbPracCku";
            this.tbPracCku.ReadOnly = true;
            this.tbPracCku.Size = new System.Drawing.Size(29, 20);
            this.tbPracCku.TabIndex = 130;
            // 
            // btnProtokol
            // 
            this.btnProtokol.Image = global::GeoTab5.Properties.Resources.Notepad;
            this.btnProtokol.Location = new System.Drawing.Point(568, 0);
            this.btnProtokol.Name = "btnProtokol";
            this.btnProtokol.Size = new System.Drawing.Size(72, 28);
            this.btnProtokol.TabIndex = 131;
            this.btnProtokol.Text = "Protokol";
            this.btnProtokol.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnProtokol.UseVisualStyleBackColor = true;
            this.btnProtokol.Click += new System.EventHandler(this.btnProtokol_Click);
            // 
            // btnSendEmail
            // 
            this.btnSendEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnSendEmail.Image = global::GeoTab5.Properties.Resources.Email;
            this.btnSendEmail.Location = new System.Drawing.Point(6, 58);
            this.btnSendEmail.Name = "btnSendEmail";
            this.btnSendEmail.Size = new System.Drawing.Size(72, 28);
            this.btnSendEmail.TabIndex = 132;
            this.btnSendEmail.Text = "Poslať";
            this.btnSendEmail.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSendEmail.UseVisualStyleBackColor = true;
            this.btnSendEmail.Click += new System.EventHandler(this.btnSendEmail_Click);
            // 
            // tbEmailAddress
            // 
            this.tbEmailAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbEmailAddress.Location = new System.Drawing.Point(6, 34);
            this.tbEmailAddress.Name = "tbEmailAddress";
            this.tbEmailAddress.Size = new System.Drawing.Size(183, 20);
            this.tbEmailAddress.TabIndex = 133;
            this.tbEmailAddress.TextChanged += new System.EventHandler(this.tbEmailAddress_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(6, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 13);
            this.label5.TabIndex = 134;
            this.label5.Text = "Adresa ";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSetEmail);
            this.groupBox1.Controls.Add(this.tbEmailAddress);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.btnSendEmail);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(683, 21);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(194, 93);
            this.groupBox1.TabIndex = 136;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "E - mail zhotoviteľovi :";
            // 
            // btnSetEmail
            // 
            this.btnSetEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnSetEmail.Image = global::GeoTab5.Properties.Resources.gear;
            this.btnSetEmail.Location = new System.Drawing.Point(117, 58);
            this.btnSetEmail.Name = "btnSetEmail";
            this.btnSetEmail.Size = new System.Drawing.Size(72, 28);
            this.btnSetEmail.TabIndex = 135;
            this.btnSetEmail.Text = "Nastaviť";
            this.btnSetEmail.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSetEmail.UseVisualStyleBackColor = true;
            this.btnSetEmail.Click += new System.EventHandler(this.btnSetEmail_Click);
            // 
            // frmKontrola
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(885, 459);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnProtokol);
            this.Controls.Add(this.tbPracCku);
            this.Controls.Add(this.tbKuSkratka);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbZpmz);
            this.Controls.Add(this.btnVgiFileUo);
            this.Controls.Add(label3);
            this.Controls.Add(this.tbVgiFileUo);
            this.Controls.Add(this.btnVgiFileCkn);
            this.Controls.Add(label48);
            this.Controls.Add(this.tbVgiFileCkn);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbOkres);
            this.Controls.Add(this.tbCku);
            this.Controls.Add(this.tbKu);
            this.Controls.Add(this.btnMierkaUO);
            this.Controls.Add(this.btnMierkaKN);
            this.Controls.Add(this.tbMierkaUO);
            this.Controls.Add(this.tbMierkaKn);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.cmbMapaKn);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.rtbErrors);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.pictureBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmKontrola";
            this.Text = "Kontrola údajov";
            this.Load += new System.EventHandler(this.frmKontrola_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button button1;
        private Funkcie.AdvRichTextBox rtbErrors;
        private System.Windows.Forms.Button btnMierkaUO;
        private System.Windows.Forms.Button btnMierkaKN;
        private System.Windows.Forms.TextBox tbMierkaUO;
        private System.Windows.Forms.TextBox tbMierkaKn;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cmbMapaKn;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tbOkres;
        private System.Windows.Forms.TextBox tbCku;
        private System.Windows.Forms.TextBox tbKu;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnVgiFileCkn;
        private System.Windows.Forms.TextBox tbVgiFileCkn;
        private System.Windows.Forms.Button btnVgiFileUo;
        private System.Windows.Forms.TextBox tbVgiFileUo;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TextBox tbZpmz;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbKuSkratka;
        private System.Windows.Forms.TextBox tbPracCku;
        private System.Windows.Forms.Button btnProtokol;
        private System.Windows.Forms.Button btnSendEmail;
        private System.Windows.Forms.TextBox tbEmailAddress;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnSetEmail;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;

    }
}
