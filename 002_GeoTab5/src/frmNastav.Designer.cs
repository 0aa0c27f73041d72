namespace GeoTab5
{
    partial class frmNastav
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNastav));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabZakazka = new System.Windows.Forms.TabPage();
            this.label30 = new System.Windows.Forms.Label();
            this.btnPracAdr1 = new System.Windows.Forms.Button();
            this.tbPracAdr1 = new System.Windows.Forms.TextBox();
            this.tbGpc = new System.Windows.Forms.TextBox();
            this.tbZpmz = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.tbGrafSoft = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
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
            this.label15 = new System.Windows.Forms.Label();
            this.tbOkres = new System.Windows.Forms.TextBox();
            this.tbCku = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.btnKu = new System.Windows.Forms.Button();
            this.tbKu = new System.Windows.Forms.TextBox();
            this.chbIcoz = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tbRokz = new System.Windows.Forms.TextBox();
            this.tbCisz = new System.Windows.Forms.TextBox();
            this.tbPrefixz = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnFirm = new System.Windows.Forms.Button();
            this.tbFirma = new System.Windows.Forms.TextBox();
            this.tabSubory = new System.Windows.Forms.TabPage();
            this.chbChngWorkDir = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnCisGp = new System.Windows.Forms.Button();
            this.tbCisGP = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCisKn = new System.Windows.Forms.Button();
            this.tbCisKN = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnPracAdr = new System.Windows.Forms.Button();
            this.tbPracAdresar = new System.Windows.Forms.TextBox();
            this.tabNadpisy = new System.Windows.Forms.TabPage();
            this.label28 = new System.Windows.Forms.Label();
            this.tbVbRozsah = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbKN = new System.Windows.Forms.TextBox();
            this.tbTotoz = new System.Windows.Forms.TextBox();
            this.tbPS = new System.Windows.Forms.TextBox();
            this.tabBradarix = new System.Windows.Forms.TabPage();
            this.cmbFormatIskn = new System.Windows.Forms.ComboBox();
            this.lblPripojene = new System.Windows.Forms.Label();
            this.chbPripojAut = new System.Windows.Forms.CheckBox();
            this.btnIsknReRead = new System.Windows.Forms.Button();
            this.btnBradarixNew = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.tbDatAktual = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.tbNkuProp = new System.Windows.Forms.TextBox();
            this.tbDataPathProp = new System.Windows.Forms.TextBox();
            this.tbCkuProp = new System.Windows.Forms.TextBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.chbCheckUpd = new System.Windows.Forms.CheckBox();
            this.gbSortVv = new System.Windows.Forms.GroupBox();
            this.rbSortVvLvParc = new System.Windows.Forms.RadioButton();
            this.rbSortVvParc = new System.Windows.Forms.RadioButton();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.chbVecneBrem = new System.Windows.Forms.CheckBox();
            this.btnIsknPath = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.tabZakazka.SuspendLayout();
            this.tabSubory.SuspendLayout();
            this.tabNadpisy.SuspendLayout();
            this.tabBradarix.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gbSortVv.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabZakazka);
            this.tabControl.Controls.Add(this.tabSubory);
            this.tabControl.Controls.Add(this.tabNadpisy);
            this.tabControl.Controls.Add(this.tabBradarix);
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Location = new System.Drawing.Point(12, 35);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(475, 280);
            this.tabControl.TabIndex = 0;
            // 
            // tabZakazka
            // 
            this.tabZakazka.Controls.Add(this.label30);
            this.tabZakazka.Controls.Add(this.btnPracAdr1);
            this.tabZakazka.Controls.Add(this.tbPracAdr1);
            this.tabZakazka.Controls.Add(this.tbGpc);
            this.tabZakazka.Controls.Add(this.tbZpmz);
            this.tabZakazka.Controls.Add(this.label29);
            this.tabZakazka.Controls.Add(this.tbGrafSoft);
            this.tabZakazka.Controls.Add(this.label21);
            this.tabZakazka.Controls.Add(this.btnMierkaUO);
            this.tabZakazka.Controls.Add(this.btnMierkaKN);
            this.tabZakazka.Controls.Add(this.tbMierkaUO);
            this.tabZakazka.Controls.Add(this.tbMierkaKn);
            this.tabZakazka.Controls.Add(this.label20);
            this.tabZakazka.Controls.Add(this.label19);
            this.tabZakazka.Controls.Add(this.cmbMapaKn);
            this.tabZakazka.Controls.Add(this.label18);
            this.tabZakazka.Controls.Add(this.label17);
            this.tabZakazka.Controls.Add(this.label16);
            this.tabZakazka.Controls.Add(this.label15);
            this.tabZakazka.Controls.Add(this.tbOkres);
            this.tabZakazka.Controls.Add(this.tbCku);
            this.tabZakazka.Controls.Add(this.label14);
            this.tabZakazka.Controls.Add(this.btnKu);
            this.tabZakazka.Controls.Add(this.tbKu);
            this.tabZakazka.Controls.Add(this.chbIcoz);
            this.tabZakazka.Controls.Add(this.label13);
            this.tabZakazka.Controls.Add(this.label12);
            this.tabZakazka.Controls.Add(this.label11);
            this.tabZakazka.Controls.Add(this.label10);
            this.tabZakazka.Controls.Add(this.label9);
            this.tabZakazka.Controls.Add(this.tbRokz);
            this.tabZakazka.Controls.Add(this.tbCisz);
            this.tabZakazka.Controls.Add(this.tbPrefixz);
            this.tabZakazka.Controls.Add(this.label8);
            this.tabZakazka.Controls.Add(this.label7);
            this.tabZakazka.Controls.Add(this.btnFirm);
            this.tabZakazka.Controls.Add(this.tbFirma);
            this.tabZakazka.Location = new System.Drawing.Point(4, 22);
            this.tabZakazka.Name = "tabZakazka";
            this.tabZakazka.Padding = new System.Windows.Forms.Padding(3);
            this.tabZakazka.Size = new System.Drawing.Size(467, 254);
            this.tabZakazka.TabIndex = 2;
            this.tabZakazka.Text = "Zákazka";
            this.tabZakazka.UseVisualStyleBackColor = true;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(7, 84);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(132, 13);
            this.label30.TabIndex = 35;
            this.label30.Text = "Pracovný adresár zákazky";
            // 
            // btnPracAdr1
            // 
            this.btnPracAdr1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnPracAdr1.Image = global::GeoTab5.Properties.Resources.Lupa16;
            this.btnPracAdr1.Location = new System.Drawing.Point(431, 100);
            this.btnPracAdr1.Name = "btnPracAdr1";
            this.btnPracAdr1.Size = new System.Drawing.Size(29, 23);
            this.btnPracAdr1.TabIndex = 34;
            this.btnPracAdr1.UseVisualStyleBackColor = true;
            this.btnPracAdr1.Click += new System.EventHandler(this.btnPracAdr_Click);
            // 
            // tbPracAdr1
            // 
            this.tbPracAdr1.Location = new System.Drawing.Point(7, 101);
            this.tbPracAdr1.Name = "tbPracAdr1";
            this.tbPracAdr1.ReadOnly = true;
            this.tbPracAdr1.Size = new System.Drawing.Size(420, 20);
            this.tbPracAdr1.TabIndex = 33;
            // 
            // tbGpc
            // 
            this.tbGpc.Location = new System.Drawing.Point(325, 59);
            this.tbGpc.Name = "tbGpc";
            this.tbGpc.ReadOnly = true;
            this.tbGpc.Size = new System.Drawing.Size(131, 20);
            this.tbGpc.TabIndex = 32;
            this.tbGpc.TextChanged += new System.EventHandler(this.tbGpc_TextChanged);
            // 
            // tbZpmz
            // 
            this.tbZpmz.Location = new System.Drawing.Point(99, 181);
            this.tbZpmz.MaxLength = 11;
            this.tbZpmz.Name = "tbZpmz";
            this.tbZpmz.Size = new System.Drawing.Size(56, 20);
            this.tbZpmz.TabIndex = 31;
            this.tbZpmz.Validating += new System.ComponentModel.CancelEventHandler(this.tbZpmz_Validating);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(48, 185);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(49, 13);
            this.label29.TabIndex = 30;
            this.label29.Text = "ZPMZ č.";
            // 
            // tbGrafSoft
            // 
            this.tbGrafSoft.Location = new System.Drawing.Point(304, 180);
            this.tbGrafSoft.MaxLength = 11;
            this.tbGrafSoft.Name = "tbGrafSoft";
            this.tbGrafSoft.Size = new System.Drawing.Size(148, 20);
            this.tbGrafSoft.TabIndex = 31;
            this.tbGrafSoft.TextChanged += new System.EventHandler(this.tbGrafSoft_TextChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(219, 184);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(81, 13);
            this.label21.TabIndex = 30;
            this.label21.Text = "Grafický softvér";
            // 
            // btnMierkaUO
            // 
            this.btnMierkaUO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnMierkaUO.Image = global::GeoTab5.Properties.Resources.Lupa16;
            this.btnMierkaUO.Location = new System.Drawing.Point(405, 226);
            this.btnMierkaUO.Name = "btnMierkaUO";
            this.btnMierkaUO.Size = new System.Drawing.Size(29, 23);
            this.btnMierkaUO.TabIndex = 29;
            this.btnMierkaUO.UseVisualStyleBackColor = true;
            this.btnMierkaUO.Click += new System.EventHandler(this.btnMierkaUO_Click);
            // 
            // btnMierkaKN
            // 
            this.btnMierkaKN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnMierkaKN.Image = global::GeoTab5.Properties.Resources.Lupa16;
            this.btnMierkaKN.Location = new System.Drawing.Point(164, 226);
            this.btnMierkaKN.Name = "btnMierkaKN";
            this.btnMierkaKN.Size = new System.Drawing.Size(29, 23);
            this.btnMierkaKN.TabIndex = 28;
            this.btnMierkaKN.UseVisualStyleBackColor = true;
            this.btnMierkaKN.Click += new System.EventHandler(this.btnMierkaKN_Click);
            // 
            // tbMierkaUO
            // 
            this.tbMierkaUO.Location = new System.Drawing.Point(340, 227);
            this.tbMierkaUO.Name = "tbMierkaUO";
            this.tbMierkaUO.ReadOnly = true;
            this.tbMierkaUO.Size = new System.Drawing.Size(62, 20);
            this.tbMierkaUO.TabIndex = 27;
            // 
            // tbMierkaKn
            // 
            this.tbMierkaKn.Location = new System.Drawing.Point(99, 227);
            this.tbMierkaKn.Name = "tbMierkaKn";
            this.tbMierkaKn.ReadOnly = true;
            this.tbMierkaKn.Size = new System.Drawing.Size(62, 20);
            this.tbMierkaKn.TabIndex = 26;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(284, 231);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(54, 13);
            this.label20.TabIndex = 25;
            this.label20.Text = "Mierka 1 :";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(43, 231);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(54, 13);
            this.label19.TabIndex = 24;
            this.label19.Text = "Mierka 1 :";
            // 
            // cmbMapaKn
            // 
            this.cmbMapaKn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMapaKn.FormattingEnabled = true;
            this.cmbMapaKn.Items.AddRange(new object[] {
            "číselná",
            "nečíselná"});
            this.cmbMapaKn.Location = new System.Drawing.Point(99, 204);
            this.cmbMapaKn.Name = "cmbMapaKn";
            this.cmbMapaKn.Size = new System.Drawing.Size(104, 21);
            this.cmbMapaKn.TabIndex = 23;
            this.cmbMapaKn.SelectedIndexChanged += new System.EventHandler(this.cmbMapaKn_SelectedIndexChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(337, 208);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(54, 13);
            this.label18.TabIndex = 22;
            this.label18.Text = "nečíselná";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(278, 208);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 13);
            this.label17.TabIndex = 21;
            this.label17.Text = "Mapa UO";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(8, 208);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(89, 13);
            this.label16.TabIndex = 20;
            this.label16.Text = "Mapa katastrálna";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(65, 154);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(35, 13);
            this.label15.TabIndex = 19;
            this.label15.Text = "Okres";
            // 
            // tbOkres
            // 
            this.tbOkres.Location = new System.Drawing.Point(106, 151);
            this.tbOkres.Name = "tbOkres";
            this.tbOkres.ReadOnly = true;
            this.tbOkres.Size = new System.Drawing.Size(211, 20);
            this.tbOkres.TabIndex = 18;
            // 
            // tbCku
            // 
            this.tbCku.Location = new System.Drawing.Point(364, 128);
            this.tbCku.Name = "tbCku";
            this.tbCku.ReadOnly = true;
            this.tbCku.Size = new System.Drawing.Size(62, 20);
            this.tbCku.TabIndex = 17;
            this.tbCku.TextChanged += new System.EventHandler(this.tbCku_TextChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 131);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(96, 13);
            this.label14.TabIndex = 16;
            this.label14.Text = "Katastrálne územie";
            // 
            // btnKu
            // 
            this.btnKu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnKu.Image = global::GeoTab5.Properties.Resources.Lupa16;
            this.btnKu.Location = new System.Drawing.Point(431, 126);
            this.btnKu.Name = "btnKu";
            this.btnKu.Size = new System.Drawing.Size(29, 23);
            this.btnKu.TabIndex = 15;
            this.btnKu.UseVisualStyleBackColor = true;
            this.btnKu.Click += new System.EventHandler(this.btnKu_Click);
            // 
            // tbKu
            // 
            this.tbKu.Location = new System.Drawing.Point(106, 128);
            this.tbKu.Name = "tbKu";
            this.tbKu.ReadOnly = true;
            this.tbKu.Size = new System.Drawing.Size(252, 20);
            this.tbKu.TabIndex = 14;
            // 
            // chbIcoz
            // 
            this.chbIcoz.AutoSize = true;
            this.chbIcoz.Location = new System.Drawing.Point(11, 42);
            this.chbIcoz.Name = "chbIcoz";
            this.chbIcoz.Size = new System.Drawing.Size(44, 17);
            this.chbIcoz.TabIndex = 13;
            this.chbIcoz.Text = "IČO";
            this.chbIcoz.UseVisualStyleBackColor = true;
            this.chbIcoz.CheckedChanged += new System.EventHandler(this.chbIcoz_CheckedChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(259, 62);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(12, 13);
            this.label13.TabIndex = 12;
            this.label13.Text = "/";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(197, 63);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(10, 13);
            this.label12.TabIndex = 11;
            this.label12.Text = "-";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(265, 43);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 13);
            this.label11.TabIndex = 10;
            this.label11.Text = "Rok (2012)";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(202, 43);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(58, 13);
            this.label10.TabIndex = 9;
            this.label10.Text = "Číslo (999)";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(83, 43);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(114, 13);
            this.label9.TabIndex = 8;
            this.label9.Text = "Predčíslie (max 11 zn.)";
            // 
            // tbRokz
            // 
            this.tbRokz.Location = new System.Drawing.Point(272, 59);
            this.tbRokz.MaxLength = 4;
            this.tbRokz.Name = "tbRokz";
            this.tbRokz.Size = new System.Drawing.Size(47, 20);
            this.tbRokz.TabIndex = 7;
            this.tbRokz.Leave += new System.EventHandler(this.tbRokz_Leave);
            // 
            // tbCisz
            // 
            this.tbCisz.Location = new System.Drawing.Point(210, 59);
            this.tbCisz.MaxLength = 3;
            this.tbCisz.Name = "tbCisz";
            this.tbCisz.Size = new System.Drawing.Size(47, 20);
            this.tbCisz.TabIndex = 6;
            this.tbCisz.Leave += new System.EventHandler(this.tbCisz_Leave);
            // 
            // tbPrefixz
            // 
            this.tbPrefixz.Location = new System.Drawing.Point(85, 59);
            this.tbPrefixz.MaxLength = 11;
            this.tbPrefixz.Name = "tbPrefixz";
            this.tbPrefixz.Size = new System.Drawing.Size(110, 20);
            this.tbPrefixz.TabIndex = 5;
            this.tbPrefixz.Leave += new System.EventHandler(this.tbPrefixz_Leave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 62);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(73, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "Číslo zákazky";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 3);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "Firma";
            // 
            // btnFirm
            // 
            this.btnFirm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnFirm.Image = global::GeoTab5.Properties.Resources.Lupa16;
            this.btnFirm.Location = new System.Drawing.Point(431, 17);
            this.btnFirm.Name = "btnFirm";
            this.btnFirm.Size = new System.Drawing.Size(29, 23);
            this.btnFirm.TabIndex = 2;
            this.btnFirm.UseVisualStyleBackColor = true;
            this.btnFirm.Click += new System.EventHandler(this.btnFirm_Click);
            // 
            // tbFirma
            // 
            this.tbFirma.Location = new System.Drawing.Point(8, 19);
            this.tbFirma.Name = "tbFirma";
            this.tbFirma.Size = new System.Drawing.Size(417, 20);
            this.tbFirma.TabIndex = 0;
            // 
            // tabSubory
            // 
            this.tabSubory.Controls.Add(this.chbChngWorkDir);
            this.tabSubory.Controls.Add(this.label3);
            this.tabSubory.Controls.Add(this.btnCisGp);
            this.tabSubory.Controls.Add(this.tbCisGP);
            this.tabSubory.Controls.Add(this.label2);
            this.tabSubory.Controls.Add(this.btnCisKn);
            this.tabSubory.Controls.Add(this.tbCisKN);
            this.tabSubory.Controls.Add(this.label1);
            this.tabSubory.Controls.Add(this.btnPracAdr);
            this.tabSubory.Controls.Add(this.tbPracAdresar);
            this.tabSubory.Location = new System.Drawing.Point(4, 22);
            this.tabSubory.Name = "tabSubory";
            this.tabSubory.Padding = new System.Windows.Forms.Padding(3);
            this.tabSubory.Size = new System.Drawing.Size(467, 254);
            this.tabSubory.TabIndex = 0;
            this.tabSubory.Text = "Súbory a adresáre";
            this.tabSubory.UseVisualStyleBackColor = true;
            // 
            // chbChngWorkDir
            // 
            this.chbChngWorkDir.AutoSize = true;
            this.chbChngWorkDir.Checked = true;
            this.chbChngWorkDir.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbChngWorkDir.Location = new System.Drawing.Point(10, 14);
            this.chbChngWorkDir.Name = "chbChngWorkDir";
            this.chbChngWorkDir.Size = new System.Drawing.Size(238, 17);
            this.chbChngWorkDir.TabIndex = 9;
            this.chbChngWorkDir.Text = "Zmeniť pracovný adresár po načítaní súboru";
            this.chbChngWorkDir.UseVisualStyleBackColor = true;
            this.chbChngWorkDir.CheckedChanged += new System.EventHandler(this.chbChngWorkDir_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(185, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Centrálne číselníky GeoTab - adresár";
            // 
            // btnCisGp
            // 
            this.btnCisGp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnCisGp.Location = new System.Drawing.Point(431, 114);
            this.btnCisGp.Name = "btnCisGp";
            this.btnCisGp.Size = new System.Drawing.Size(29, 23);
            this.btnCisGp.TabIndex = 7;
            this.btnCisGp.Text = "...";
            this.btnCisGp.UseVisualStyleBackColor = true;
            this.btnCisGp.Click += new System.EventHandler(this.btnCisGp_Click);
            // 
            // tbCisGP
            // 
            this.tbCisGP.Location = new System.Drawing.Point(7, 116);
            this.tbCisGP.Name = "tbCisGP";
            this.tbCisGP.ReadOnly = true;
            this.tbCisGP.Size = new System.Drawing.Size(420, 20);
            this.tbCisGP.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 142);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(161, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Centrálne číselníky KN - adresár";
            // 
            // btnCisKn
            // 
            this.btnCisKn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnCisKn.Location = new System.Drawing.Point(431, 156);
            this.btnCisKn.Name = "btnCisKn";
            this.btnCisKn.Size = new System.Drawing.Size(29, 23);
            this.btnCisKn.TabIndex = 4;
            this.btnCisKn.Text = "...";
            this.btnCisKn.UseVisualStyleBackColor = true;
            this.btnCisKn.Click += new System.EventHandler(this.btnCisAdr_Click);
            // 
            // tbCisKN
            // 
            this.tbCisKN.Location = new System.Drawing.Point(7, 158);
            this.tbCisKN.Name = "tbCisKN";
            this.tbCisKN.ReadOnly = true;
            this.tbCisKN.Size = new System.Drawing.Size(420, 20);
            this.tbCisKN.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Pracovný adresár ";
            // 
            // btnPracAdr
            // 
            this.btnPracAdr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnPracAdr.Location = new System.Drawing.Point(430, 54);
            this.btnPracAdr.Name = "btnPracAdr";
            this.btnPracAdr.Size = new System.Drawing.Size(29, 23);
            this.btnPracAdr.TabIndex = 1;
            this.btnPracAdr.Text = "...";
            this.btnPracAdr.UseVisualStyleBackColor = true;
            this.btnPracAdr.Click += new System.EventHandler(this.btnPracAdr_Click);
            // 
            // tbPracAdresar
            // 
            this.tbPracAdresar.Location = new System.Drawing.Point(6, 56);
            this.tbPracAdresar.Name = "tbPracAdresar";
            this.tbPracAdresar.ReadOnly = true;
            this.tbPracAdresar.Size = new System.Drawing.Size(420, 20);
            this.tbPracAdresar.TabIndex = 0;
            // 
            // tabNadpisy
            // 
            this.tabNadpisy.Controls.Add(this.label28);
            this.tabNadpisy.Controls.Add(this.tbVbRozsah);
            this.tabNadpisy.Controls.Add(this.label6);
            this.tabNadpisy.Controls.Add(this.label5);
            this.tabNadpisy.Controls.Add(this.label4);
            this.tabNadpisy.Controls.Add(this.tbKN);
            this.tabNadpisy.Controls.Add(this.tbTotoz);
            this.tabNadpisy.Controls.Add(this.tbPS);
            this.tabNadpisy.Location = new System.Drawing.Point(4, 22);
            this.tabNadpisy.Name = "tabNadpisy";
            this.tabNadpisy.Padding = new System.Windows.Forms.Padding(3);
            this.tabNadpisy.Size = new System.Drawing.Size(467, 254);
            this.tabNadpisy.TabIndex = 1;
            this.tabNadpisy.Text = "Nadpisy pre tlač";
            this.tabNadpisy.UseVisualStyleBackColor = true;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(18, 157);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(145, 13);
            this.label28.TabIndex = 7;
            this.label28.Text = "Vyčíslenie vecného bremena";
            // 
            // tbVbRozsah
            // 
            this.tbVbRozsah.Location = new System.Drawing.Point(21, 173);
            this.tbVbRozsah.Name = "tbVbRozsah";
            this.tbVbRozsah.Size = new System.Drawing.Size(381, 20);
            this.tbVbRozsah.TabIndex = 6;
            this.tbVbRozsah.TextChanged += new System.EventHandler(this.tbVbRozsah_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(18, 109);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(191, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Stav právny je totožný so stavom C KN";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(18, 67);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Stav podľa C KN";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Právny stav (zvlášť)\r\n";
            // 
            // tbKN
            // 
            this.tbKN.Location = new System.Drawing.Point(21, 83);
            this.tbKN.Name = "tbKN";
            this.tbKN.Size = new System.Drawing.Size(381, 20);
            this.tbKN.TabIndex = 2;
            this.tbKN.TextChanged += new System.EventHandler(this.tbKN_TextChanged);
            // 
            // tbTotoz
            // 
            this.tbTotoz.Location = new System.Drawing.Point(21, 125);
            this.tbTotoz.Name = "tbTotoz";
            this.tbTotoz.Size = new System.Drawing.Size(381, 20);
            this.tbTotoz.TabIndex = 1;
            this.tbTotoz.TextChanged += new System.EventHandler(this.tbTotoz_TextChanged);
            // 
            // tbPS
            // 
            this.tbPS.Location = new System.Drawing.Point(21, 38);
            this.tbPS.Name = "tbPS";
            this.tbPS.Size = new System.Drawing.Size(381, 20);
            this.tbPS.TabIndex = 0;
            this.tbPS.TextChanged += new System.EventHandler(this.tbPS_TextChanged);
            // 
            // tabBradarix
            // 
            this.tabBradarix.Controls.Add(this.btnIsknPath);
            this.tabBradarix.Controls.Add(this.cmbFormatIskn);
            this.tabBradarix.Controls.Add(this.lblPripojene);
            this.tabBradarix.Controls.Add(this.chbPripojAut);
            this.tabBradarix.Controls.Add(this.btnIsknReRead);
            this.tabBradarix.Controls.Add(this.btnBradarixNew);
            this.tabBradarix.Controls.Add(this.label22);
            this.tabBradarix.Controls.Add(this.label23);
            this.tabBradarix.Controls.Add(this.label24);
            this.tabBradarix.Controls.Add(this.tbDatAktual);
            this.tabBradarix.Controls.Add(this.label25);
            this.tabBradarix.Controls.Add(this.label26);
            this.tabBradarix.Controls.Add(this.label27);
            this.tabBradarix.Controls.Add(this.tbNkuProp);
            this.tabBradarix.Controls.Add(this.tbDataPathProp);
            this.tabBradarix.Controls.Add(this.tbCkuProp);
            this.tabBradarix.Location = new System.Drawing.Point(4, 22);
            this.tabBradarix.Name = "tabBradarix";
            this.tabBradarix.Padding = new System.Windows.Forms.Padding(3);
            this.tabBradarix.Size = new System.Drawing.Size(467, 254);
            this.tabBradarix.TabIndex = 3;
            this.tabBradarix.Text = "ISKN";
            this.tabBradarix.UseVisualStyleBackColor = true;
            this.tabBradarix.Enter += new System.EventHandler(this.tabBradarix_Enter);
            // 
            // cmbFormatIskn
            // 
            this.cmbFormatIskn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormatIskn.FormattingEnabled = true;
            this.cmbFormatIskn.Items.AddRange(new object[] {
            "Tabuľky Dbf (*.DBF)",
            "FÚVI Iskn (*.FPU)"});
            this.cmbFormatIskn.Location = new System.Drawing.Point(108, 178);
            this.cmbFormatIskn.Name = "cmbFormatIskn";
            this.cmbFormatIskn.Size = new System.Drawing.Size(121, 21);
            this.cmbFormatIskn.TabIndex = 32;
            this.cmbFormatIskn.SelectedIndexChanged += new System.EventHandler(this.cmbFormatIskn_SelectedIndexChanged);
            // 
            // lblPripojene
            // 
            this.lblPripojene.ForeColor = System.Drawing.Color.Red;
            this.lblPripojene.Image = global::GeoTab5.Properties.Resources.plug_exclamation;
            this.lblPripojene.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPripojene.Location = new System.Drawing.Point(12, 136);
            this.lblPripojene.Name = "lblPripojene";
            this.lblPripojene.Size = new System.Drawing.Size(138, 23);
            this.lblPripojene.TabIndex = 31;
            this.lblPripojene.Text = "Nepripojené k zákazke ";
            this.lblPripojene.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chbPripojAut
            // 
            this.chbPripojAut.AutoSize = true;
            this.chbPripojAut.Checked = true;
            this.chbPripojAut.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbPripojAut.Location = new System.Drawing.Point(174, 140);
            this.chbPripojAut.Name = "chbPripojAut";
            this.chbPripojAut.Size = new System.Drawing.Size(279, 17);
            this.chbPripojAut.TabIndex = 30;
            this.chbPripojAut.Text = "Pokúsiť sa pripájať automaticky pri zmene kat. územia";
            this.chbPripojAut.UseVisualStyleBackColor = true;
            this.chbPripojAut.CheckedChanged += new System.EventHandler(this.chbPripojAut_CheckedChanged);
            // 
            // btnIsknReRead
            // 
            this.btnIsknReRead.AutoSize = true;
            this.btnIsknReRead.Image = global::GeoTab5.Properties.Resources.Redo16;
            this.btnIsknReRead.Location = new System.Drawing.Point(235, 174);
            this.btnIsknReRead.Name = "btnIsknReRead";
            this.btnIsknReRead.Size = new System.Drawing.Size(205, 28);
            this.btnIsknReRead.TabIndex = 29;
            this.btnIsknReRead.Text = "Znova načítať (rovnaké nastavenia)";
            this.btnIsknReRead.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnIsknReRead.UseVisualStyleBackColor = true;
            this.btnIsknReRead.Click += new System.EventHandler(this.btnIsknReRead_Click);
            // 
            // btnBradarixNew
            // 
            this.btnBradarixNew.AutoSize = true;
            this.btnBradarixNew.Image = global::GeoTab5.Properties.Resources.plug_arrow;
            this.btnBradarixNew.Location = new System.Drawing.Point(235, 207);
            this.btnBradarixNew.Name = "btnBradarixNew";
            this.btnBradarixNew.Size = new System.Drawing.Size(203, 28);
            this.btnBradarixNew.TabIndex = 29;
            this.btnBradarixNew.Text = "Pripoj nové údaje (nové nastavenia)";
            this.btnBradarixNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBradarixNew.UseVisualStyleBackColor = true;
            this.btnBradarixNew.Click += new System.EventHandler(this.btnBradarixNew_Click);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label22.Location = new System.Drawing.Point(10, 14);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(200, 13);
            this.label22.TabIndex = 28;
            this.label22.Text = "Aktuálne nastavenia modulu ISKN";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(379, 65);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(70, 13);
            this.label23.TabIndex = 27;
            this.label23.Text = "(Db vlastníci)";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(290, 46);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(145, 13);
            this.label24.TabIndex = 26;
            this.label24.Text = "Dátum poslednej aktualizácie";
            // 
            // tbDatAktual
            // 
            this.tbDatAktual.Location = new System.Drawing.Point(290, 61);
            this.tbDatAktual.Name = "tbDatAktual";
            this.tbDatAktual.ReadOnly = true;
            this.tbDatAktual.Size = new System.Drawing.Size(88, 20);
            this.tbDatAktual.TabIndex = 25;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(106, 46);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(73, 13);
            this.label25.TabIndex = 24;
            this.label25.Text = "Názov kat.úz.";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(12, 86);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(75, 13);
            this.label26.TabIndex = 23;
            this.label26.Text = "Cesta k dátam";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(12, 46);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(66, 13);
            this.label27.TabIndex = 22;
            this.label27.Text = "Číslo kat.úz.";
            // 
            // tbNkuProp
            // 
            this.tbNkuProp.Location = new System.Drawing.Point(106, 61);
            this.tbNkuProp.Name = "tbNkuProp";
            this.tbNkuProp.ReadOnly = true;
            this.tbNkuProp.Size = new System.Drawing.Size(176, 20);
            this.tbNkuProp.TabIndex = 21;
            // 
            // tbDataPathProp
            // 
            this.tbDataPathProp.Location = new System.Drawing.Point(6, 102);
            this.tbDataPathProp.Name = "tbDataPathProp";
            this.tbDataPathProp.ReadOnly = true;
            this.tbDataPathProp.Size = new System.Drawing.Size(431, 20);
            this.tbDataPathProp.TabIndex = 20;
            this.tbDataPathProp.TextChanged += new System.EventHandler(this.tbDataPathProp_TextChanged);
            // 
            // tbCkuProp
            // 
            this.tbCkuProp.Location = new System.Drawing.Point(12, 61);
            this.tbCkuProp.Name = "tbCkuProp";
            this.tbCkuProp.ReadOnly = true;
            this.tbCkuProp.Size = new System.Drawing.Size(88, 20);
            this.tbCkuProp.TabIndex = 19;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.chbCheckUpd);
            this.tabPage1.Controls.Add(this.gbSortVv);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(467, 254);
            this.tabPage1.TabIndex = 4;
            this.tabPage1.Text = "Rôzne";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // chbCheckUpd
            // 
            this.chbCheckUpd.AutoSize = true;
            this.chbCheckUpd.Checked = true;
            this.chbCheckUpd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbCheckUpd.Location = new System.Drawing.Point(7, 76);
            this.chbCheckUpd.Name = "chbCheckUpd";
            this.chbCheckUpd.Size = new System.Drawing.Size(250, 17);
            this.chbCheckUpd.TabIndex = 2;
            this.chbCheckUpd.Text = "Kontrolovať aktualizácie pri ukončení programu";
            this.chbCheckUpd.UseVisualStyleBackColor = true;
            this.chbCheckUpd.CheckedChanged += new System.EventHandler(this.chbCheckUpd_CheckedChanged);
            // 
            // gbSortVv
            // 
            this.gbSortVv.AutoSize = true;
            this.gbSortVv.Controls.Add(this.rbSortVvLvParc);
            this.gbSortVv.Controls.Add(this.rbSortVvParc);
            this.gbSortVv.Location = new System.Drawing.Point(6, 15);
            this.gbSortVv.Name = "gbSortVv";
            this.gbSortVv.Size = new System.Drawing.Size(223, 55);
            this.gbSortVv.TabIndex = 1;
            this.gbSortVv.TabStop = false;
            this.gbSortVv.Text = "Triedenie Dot. stavu výkazu výmer";
            // 
            // rbSortVvLvParc
            // 
            this.rbSortVvLvParc.AutoSize = true;
            this.rbSortVvLvParc.Location = new System.Drawing.Point(104, 19);
            this.rbSortVvLvParc.Name = "rbSortVvLvParc";
            this.rbSortVvLvParc.Size = new System.Drawing.Size(111, 17);
            this.rbSortVvLvParc.TabIndex = 0;
            this.rbSortVvLvParc.Text = "LV, parcelné číslo";
            this.rbSortVvLvParc.UseVisualStyleBackColor = true;
            // 
            // rbSortVvParc
            // 
            this.rbSortVvParc.AutoSize = true;
            this.rbSortVvParc.Checked = true;
            this.rbSortVvParc.Location = new System.Drawing.Point(6, 19);
            this.rbSortVvParc.Name = "rbSortVvParc";
            this.rbSortVvParc.Size = new System.Drawing.Size(92, 17);
            this.rbSortVvParc.TabIndex = 0;
            this.rbSortVvParc.TabStop = true;
            this.rbSortVvParc.Text = "parcelné číslo";
            this.rbSortVvParc.UseVisualStyleBackColor = true;
            this.rbSortVvParc.CheckedChanged += new System.EventHandler(this.rbSortVvParc_CheckedChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "db3";
            // 
            // chbVecneBrem
            // 
            this.chbVecneBrem.AutoSize = true;
            this.chbVecneBrem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chbVecneBrem.Location = new System.Drawing.Point(12, 12);
            this.chbVecneBrem.Name = "chbVecneBrem";
            this.chbVecneBrem.Size = new System.Drawing.Size(233, 17);
            this.chbVecneBrem.TabIndex = 1;
            this.chbVecneBrem.Text = "Geometrický plán na vecné bremeno";
            this.chbVecneBrem.UseVisualStyleBackColor = true;
            this.chbVecneBrem.CheckedChanged += new System.EventHandler(this.chbVecneBrem_CheckedChanged);
            // 
            // btnIsknPath
            // 
            this.btnIsknPath.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnIsknPath.Image = global::GeoTab5.Properties.Resources.Lupa16;
            this.btnIsknPath.Location = new System.Drawing.Point(438, 100);
            this.btnIsknPath.Name = "btnIsknPath";
            this.btnIsknPath.Size = new System.Drawing.Size(24, 24);
            this.btnIsknPath.TabIndex = 54;
            this.btnIsknPath.UseVisualStyleBackColor = true;
            this.btnIsknPath.Click += new System.EventHandler(this.btnIsknPath_Click);
            // 
            // frmNastav
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(499, 322);
            this.Controls.Add(this.chbVecneBrem);
            this.Controls.Add(this.tabControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmNastav";
            this.Text = "Nastavenia";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmNastav_FormClosing);
            this.Load += new System.EventHandler(this.frmNastav_Load);
            this.tabControl.ResumeLayout(false);
            this.tabZakazka.ResumeLayout(false);
            this.tabZakazka.PerformLayout();
            this.tabSubory.ResumeLayout(false);
            this.tabSubory.PerformLayout();
            this.tabNadpisy.ResumeLayout(false);
            this.tabNadpisy.PerformLayout();
            this.tabBradarix.ResumeLayout(false);
            this.tabBradarix.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.gbSortVv.ResumeLayout(false);
            this.gbSortVv.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabSubory;
        private System.Windows.Forms.TabPage tabNadpisy;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnPracAdr;
        private System.Windows.Forms.TextBox tbPracAdresar;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnCisKn;
        private System.Windows.Forms.TextBox tbCisKN;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnCisGp;
        private System.Windows.Forms.TextBox tbCisGP;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbKN;
        private System.Windows.Forms.TextBox tbTotoz;
        private System.Windows.Forms.TextBox tbPS;
        private System.Windows.Forms.TabPage tabZakazka;
        private System.Windows.Forms.TextBox tbRokz;
        private System.Windows.Forms.TextBox tbCisz;
        private System.Windows.Forms.TextBox tbPrefixz;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnFirm;
        private System.Windows.Forms.TextBox tbFirma;
        private System.Windows.Forms.CheckBox chbIcoz;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btnKu;
        private System.Windows.Forms.TextBox tbKu;
        private System.Windows.Forms.TextBox tbCku;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tbOkres;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cmbMapaKn;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button btnMierkaUO;
        private System.Windows.Forms.Button btnMierkaKN;
        private System.Windows.Forms.TextBox tbMierkaUO;
        private System.Windows.Forms.TextBox tbMierkaKn;
        private System.Windows.Forms.TextBox tbGrafSoft;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TabPage tabBradarix;
        private System.Windows.Forms.CheckBox chbPripojAut;
        private System.Windows.Forms.Button btnBradarixNew;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox tbDatAktual;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox tbNkuProp;
        private System.Windows.Forms.TextBox tbDataPathProp;
        private System.Windows.Forms.TextBox tbCkuProp;
        private System.Windows.Forms.Label lblPripojene;
        private System.Windows.Forms.ComboBox cmbFormatIskn;
        private System.Windows.Forms.TextBox tbGpc;
        private System.Windows.Forms.CheckBox chbChngWorkDir;
        private System.Windows.Forms.CheckBox chbVecneBrem;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox tbVbRozsah;
        private System.Windows.Forms.TextBox tbZpmz;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Button btnPracAdr1;
        private System.Windows.Forms.TextBox tbPracAdr1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox gbSortVv;
        private System.Windows.Forms.RadioButton rbSortVvLvParc;
        private System.Windows.Forms.RadioButton rbSortVvParc;
        private System.Windows.Forms.CheckBox chbCheckUpd;
        private System.Windows.Forms.Button btnIsknReRead;
        private System.Windows.Forms.Button btnIsknPath;
    }
}
