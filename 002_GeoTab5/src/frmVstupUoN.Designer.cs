namespace GeoTab5
{
    partial class frmVstupUoN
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVstupUoN));
            this.dsVstupy1 = new GeoTab5.dsVstupy();
            this.bsParDs = new System.Windows.Forms.BindingSource(this.components);
            this.dgvDs = new System.Windows.Forms.DataGridView();
            this.drn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pkv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cpa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vym = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.drp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.poznamka = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DS_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cpanDs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsParNs = new System.Windows.Forms.BindingSource(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.tbDrp = new System.Windows.Forms.TextBox();
            this.bsDsDrp = new System.Windows.Forms.BindingSource(this.components);
            this.dgvNs = new System.Windows.Forms.DataGridView();
            this.drnNs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cpaNs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vymNs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.drpNs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pozNs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cpanNs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ds_cpan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbDrpNs = new System.Windows.Forms.TextBox();
            this.tbDrpDs = new System.Windows.Forms.TextBox();
            this.tbVymNs = new System.Windows.Forms.TextBox();
            this.tbVymDs = new System.Windows.Forms.TextBox();
            this.tbParcNs = new System.Windows.Forms.TextBox();
            this.tbParcDs = new System.Windows.Forms.TextBox();
            this.tbLv = new System.Windows.Forms.TextBox();
            this.pnlDs = new System.Windows.Forms.Panel();
            this.cmbPovod = new System.Windows.Forms.ComboBox();
            this.lblDs = new System.Windows.Forms.Label();
            this.btnDrpDs = new System.Windows.Forms.Button();
            this.tbPkv = new System.Windows.Forms.TextBox();
            this.pnlNs = new System.Windows.Forms.Panel();
            this.lblNs = new System.Windows.Forms.Label();
            this.btnDrpNs = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnAcceptChanges = new System.Windows.Forms.Button();
            this.btnZmeny = new System.Windows.Forms.Button();
            this.tbDielCount = new System.Windows.Forms.TextBox();
            this.btnPozn = new System.Windows.Forms.Button();
            this.taParDs = new GeoTab5.dsVstupyTableAdapters.PARCELA_DSTableAdapter();
            this.taParNs = new GeoTab5.dsVstupyTableAdapters.PARCELA_NSTableAdapter();
            this.taDs_drp = new GeoTab5.dsVstupyTableAdapters.ds_drpTableAdapter();
            this.taDiel = new GeoTab5.dsVstupyTableAdapters.DIELTableAdapter();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.chbIskn = new System.Windows.Forms.CheckBox();
            this.tbSumVymNs = new System.Windows.Forms.TextBox();
            this.tbSumVymDs = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tbPoznNov = new System.Windows.Forms.TextBox();
            this.tbPoznDot = new System.Windows.Forms.TextBox();
            this.tbPozNadPa = new System.Windows.Forms.TextBox();
            this.bsPdsExtras = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.taExtras = new GeoTab5.dsVstupyTableAdapters.VVextrasTableAdapter();
            this.btnPozNadPa = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.tbInaParc = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dsVstupy1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsParNs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDsDrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNs)).BeginInit();
            this.pnlDs.SuspendLayout();
            this.pnlNs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPdsExtras)).BeginInit();
            this.SuspendLayout();
            // 
            // dsVstupy1
            // 
            this.dsVstupy1.DataSetName = "dsVstupy";
            this.dsVstupy1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bsParDs
            // 
            this.bsParDs.DataMember = "PARCELA_DS";
            this.bsParDs.DataSource = this.dsVstupy1;
            this.bsParDs.Filter = "drn >1";
            this.bsParDs.CurrentChanged += new System.EventHandler(this.bsParDs_CurrentChanged);
            // 
            // dgvDs
            // 
            this.dgvDs.AllowUserToAddRows = false;
            this.dgvDs.AutoGenerateColumns = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDs.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.drn,
            this.clv,
            this.pkv,
            this.cpa,
            this.vym,
            this.drp,
            this.poznamka,
            this.DS_Id,
            this.cpanDs});
            this.dgvDs.DataSource = this.bsParDs;
            this.dgvDs.Location = new System.Drawing.Point(22, 67);
            this.dgvDs.Name = "dgvDs";
            this.dgvDs.ReadOnly = true;
            this.dgvDs.RowHeadersWidth = 22;
            this.dgvDs.Size = new System.Drawing.Size(335, 346);
            this.dgvDs.TabIndex = 7;
            this.dgvDs.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDs_ColumnHeaderMouseClick);
            this.dgvDs.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDs_RowEnter);
            this.dgvDs.Enter += new System.EventHandler(this.dgvDs_Enter);
            // 
            // drn
            // 
            this.drn.DataPropertyName = "drn";
            this.drn.HeaderText = "Pô- vod";
            this.drn.Name = "drn";
            this.drn.ReadOnly = true;
            this.drn.Width = 30;
            // 
            // clv
            // 
            this.clv.DataPropertyName = "clv";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clv.DefaultCellStyle = dataGridViewCellStyle2;
            this.clv.HeaderText = "LV č.";
            this.clv.Name = "clv";
            this.clv.ReadOnly = true;
            this.clv.Width = 56;
            // 
            // pkv
            // 
            this.pkv.DataPropertyName = "pkv";
            this.pkv.HeaderText = "Pk vl. č.";
            this.pkv.Name = "pkv";
            this.pkv.ReadOnly = true;
            this.pkv.Width = 56;
            // 
            // cpa
            // 
            this.cpa.DataPropertyName = "cpa";
            this.cpa.HeaderText = "Parcela";
            this.cpa.Name = "cpa";
            this.cpa.ReadOnly = true;
            this.cpa.Width = 63;
            // 
            // vym
            // 
            this.vym.DataPropertyName = "vym";
            this.vym.HeaderText = "Výmera";
            this.vym.Name = "vym";
            this.vym.ReadOnly = true;
            this.vym.Width = 55;
            // 
            // drp
            // 
            this.drp.DataPropertyName = "drp";
            this.drp.HeaderText = "Druh poz.";
            this.drp.Name = "drp";
            this.drp.ReadOnly = true;
            this.drp.Width = 31;
            // 
            // poznamka
            // 
            this.poznamka.DataPropertyName = "poznamka";
            this.poznamka.HeaderText = "poznamka";
            this.poznamka.Name = "poznamka";
            this.poznamka.ReadOnly = true;
            this.poznamka.Visible = false;
            // 
            // DS_Id
            // 
            this.DS_Id.DataPropertyName = "DS_Id";
            this.DS_Id.HeaderText = "DS_Id";
            this.DS_Id.Name = "DS_Id";
            this.DS_Id.ReadOnly = true;
            this.DS_Id.Visible = false;
            // 
            // cpanDs
            // 
            this.cpanDs.DataPropertyName = "cpan";
            this.cpanDs.HeaderText = "cpan";
            this.cpanDs.Name = "cpanDs";
            this.cpanDs.ReadOnly = true;
            this.cpanDs.Visible = false;
            // 
            // bsParNs
            // 
            this.bsParNs.DataMember = "PARCELA_NS";
            this.bsParNs.DataSource = this.dsVstupy1;
            this.bsParNs.Filter = "drn >1";
            this.bsParNs.CurrentChanged += new System.EventHandler(this.bsParNs_CurrentChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(91, 445);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 26;
            this.label2.Text = "Druh pozemku";
            // 
            // tbDrp
            // 
            this.tbDrp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsDsDrp, "popis", true));
            this.tbDrp.Location = new System.Drawing.Point(173, 442);
            this.tbDrp.Name = "tbDrp";
            this.tbDrp.ReadOnly = true;
            this.tbDrp.Size = new System.Drawing.Size(163, 20);
            this.tbDrp.TabIndex = 25;
            // 
            // bsDsDrp
            // 
            this.bsDsDrp.DataMember = "PARCELA_DS_ds_drp";
            this.bsDsDrp.DataSource = this.bsParDs;
            // 
            // dgvNs
            // 
            this.dgvNs.AllowUserToAddRows = false;
            this.dgvNs.AutoGenerateColumns = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvNs.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvNs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.drnNs,
            this.cpaNs,
            this.vymNs,
            this.drpNs,
            this.pozNs,
            this.cpanNs,
            this.ds_cpan});
            this.dgvNs.DataSource = this.bsParNs;
            this.dgvNs.Location = new System.Drawing.Point(364, 67);
            this.dgvNs.Name = "dgvNs";
            this.dgvNs.ReadOnly = true;
            this.dgvNs.RowHeadersWidth = 22;
            this.dgvNs.Size = new System.Drawing.Size(222, 346);
            this.dgvNs.TabIndex = 8;
            this.dgvNs.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvNs_ColumnHeaderMouseClick);
            this.dgvNs.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dgvNs_RowPrePaint);
            this.dgvNs.Enter += new System.EventHandler(this.dgvNs_Enter);
            // 
            // drnNs
            // 
            this.drnNs.DataPropertyName = "drn";
            this.drnNs.HeaderText = "Pô- vod";
            this.drnNs.Name = "drnNs";
            this.drnNs.ReadOnly = true;
            this.drnNs.Width = 30;
            // 
            // cpaNs
            // 
            this.cpaNs.DataPropertyName = "cpa";
            this.cpaNs.HeaderText = "Parcela";
            this.cpaNs.Name = "cpaNs";
            this.cpaNs.ReadOnly = true;
            this.cpaNs.Width = 63;
            // 
            // vymNs
            // 
            this.vymNs.DataPropertyName = "vym";
            this.vymNs.HeaderText = "Výmera";
            this.vymNs.Name = "vymNs";
            this.vymNs.ReadOnly = true;
            this.vymNs.Width = 55;
            // 
            // drpNs
            // 
            this.drpNs.DataPropertyName = "drp";
            this.drpNs.HeaderText = "Druh poz.";
            this.drpNs.Name = "drpNs";
            this.drpNs.ReadOnly = true;
            this.drpNs.Width = 31;
            // 
            // pozNs
            // 
            this.pozNs.DataPropertyName = "poznamka";
            this.pozNs.HeaderText = "poznamka";
            this.pozNs.Name = "pozNs";
            this.pozNs.ReadOnly = true;
            this.pozNs.Visible = false;
            // 
            // cpanNs
            // 
            this.cpanNs.DataPropertyName = "cpan";
            this.cpanNs.HeaderText = "cpan";
            this.cpanNs.Name = "cpanNs";
            this.cpanNs.ReadOnly = true;
            this.cpanNs.Visible = false;
            // 
            // ds_cpan
            // 
            this.ds_cpan.DataPropertyName = "ds_cpan";
            this.ds_cpan.HeaderText = "ds_cpan";
            this.ds_cpan.Name = "ds_cpan";
            this.ds_cpan.ReadOnly = true;
            this.ds_cpan.Visible = false;
            // 
            // tbDrpNs
            // 
            this.tbDrpNs.Location = new System.Drawing.Point(149, 28);
            this.tbDrpNs.MaxLength = 2;
            this.tbDrpNs.Name = "tbDrpNs";
            this.tbDrpNs.ReadOnly = true;
            this.tbDrpNs.Size = new System.Drawing.Size(31, 20);
            this.tbDrpNs.TabIndex = 3;
            // 
            // tbDrpDs
            // 
            this.tbDrpDs.Location = new System.Drawing.Point(299, 26);
            this.tbDrpDs.MaxLength = 2;
            this.tbDrpDs.Name = "tbDrpDs";
            this.tbDrpDs.Size = new System.Drawing.Size(31, 20);
            this.tbDrpDs.TabIndex = 6;
            this.tbDrpDs.TextChanged += new System.EventHandler(this.tbDrpDs_Leave);
            // 
            // tbVymNs
            // 
            this.tbVymNs.Location = new System.Drawing.Point(94, 28);
            this.tbVymNs.MaxLength = 8;
            this.tbVymNs.Name = "tbVymNs";
            this.tbVymNs.ReadOnly = true;
            this.tbVymNs.Size = new System.Drawing.Size(55, 20);
            this.tbVymNs.TabIndex = 2;
            // 
            // tbVymDs
            // 
            this.tbVymDs.Location = new System.Drawing.Point(244, 26);
            this.tbVymDs.MaxLength = 8;
            this.tbVymDs.Name = "tbVymDs";
            this.tbVymDs.Size = new System.Drawing.Size(55, 20);
            this.tbVymDs.TabIndex = 5;
            // 
            // tbParcNs
            // 
            this.tbParcNs.Location = new System.Drawing.Point(31, 28);
            this.tbParcNs.MaxLength = 15;
            this.tbParcNs.Name = "tbParcNs";
            this.tbParcNs.ReadOnly = true;
            this.tbParcNs.Size = new System.Drawing.Size(63, 20);
            this.tbParcNs.TabIndex = 1;
            // 
            // tbParcDs
            // 
            this.tbParcDs.Location = new System.Drawing.Point(181, 26);
            this.tbParcDs.MaxLength = 15;
            this.tbParcDs.Name = "tbParcDs";
            this.tbParcDs.Size = new System.Drawing.Size(63, 20);
            this.tbParcDs.TabIndex = 4;
            this.tbParcDs.Leave += new System.EventHandler(this.tbParcela_Leave);
            // 
            // tbLv
            // 
            this.tbLv.Location = new System.Drawing.Point(71, 26);
            this.tbLv.MaxLength = 5;
            this.tbLv.Name = "tbLv";
            this.tbLv.Size = new System.Drawing.Size(56, 20);
            this.tbLv.TabIndex = 2;
            // 
            // pnlDs
            // 
            this.pnlDs.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.pnlDs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlDs.Controls.Add(this.cmbPovod);
            this.pnlDs.Controls.Add(this.lblDs);
            this.pnlDs.Controls.Add(this.btnDrpDs);
            this.pnlDs.Controls.Add(this.tbPkv);
            this.pnlDs.Controls.Add(this.tbLv);
            this.pnlDs.Controls.Add(this.tbDrpDs);
            this.pnlDs.Controls.Add(this.tbParcDs);
            this.pnlDs.Controls.Add(this.tbVymDs);
            this.pnlDs.Location = new System.Drawing.Point(4, 8);
            this.pnlDs.Name = "pnlDs";
            this.pnlDs.Size = new System.Drawing.Size(338, 53);
            this.pnlDs.TabIndex = 0;
            this.pnlDs.Click += new System.EventHandler(this.pnlDs_Click);
            // 
            // cmbPovod
            // 
            this.cmbPovod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPovod.FormattingEnabled = true;
            this.cmbPovod.Location = new System.Drawing.Point(1, 26);
            this.cmbPovod.Name = "cmbPovod";
            this.cmbPovod.Size = new System.Drawing.Size(69, 21);
            this.cmbPovod.TabIndex = 1;
            // 
            // lblDs
            // 
            this.lblDs.AutoSize = true;
            this.lblDs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblDs.Location = new System.Drawing.Point(15, 2);
            this.lblDs.Name = "lblDs";
            this.lblDs.Size = new System.Drawing.Size(94, 15);
            this.lblDs.TabIndex = 0;
            this.lblDs.Text = "Doterajší stav";
            // 
            // btnDrpDs
            // 
            this.btnDrpDs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnDrpDs.Image = global::GeoTab5.Properties.Resources.Lupa16;
            this.btnDrpDs.Location = new System.Drawing.Point(301, 3);
            this.btnDrpDs.Name = "btnDrpDs";
            this.btnDrpDs.Size = new System.Drawing.Size(24, 24);
            this.btnDrpDs.TabIndex = 7;
            this.btnDrpDs.UseVisualStyleBackColor = true;
            this.btnDrpDs.Click += new System.EventHandler(this.btnDrpDs_Click);
            // 
            // tbPkv
            // 
            this.tbPkv.Location = new System.Drawing.Point(127, 26);
            this.tbPkv.MaxLength = 5;
            this.tbPkv.Name = "tbPkv";
            this.tbPkv.Size = new System.Drawing.Size(54, 20);
            this.tbPkv.TabIndex = 3;
            // 
            // pnlNs
            // 
            this.pnlNs.BackColor = System.Drawing.SystemColors.Control;
            this.pnlNs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlNs.Controls.Add(this.lblNs);
            this.pnlNs.Controls.Add(this.btnDrpNs);
            this.pnlNs.Controls.Add(this.tbParcNs);
            this.pnlNs.Controls.Add(this.tbVymNs);
            this.pnlNs.Controls.Add(this.tbDrpNs);
            this.pnlNs.Location = new System.Drawing.Point(385, 8);
            this.pnlNs.Name = "pnlNs";
            this.pnlNs.Size = new System.Drawing.Size(201, 53);
            this.pnlNs.TabIndex = 1;
            this.pnlNs.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlNs_MouseClick);
            // 
            // lblNs
            // 
            this.lblNs.AutoSize = true;
            this.lblNs.BackColor = System.Drawing.Color.Transparent;
            this.lblNs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblNs.Location = new System.Drawing.Point(2, 2);
            this.lblNs.Name = "lblNs";
            this.lblNs.Size = new System.Drawing.Size(155, 15);
            this.lblNs.TabIndex = 0;
            this.lblNs.Text = "Nový stav - automaticky";
            // 
            // btnDrpNs
            // 
            this.btnDrpNs.Enabled = false;
            this.btnDrpNs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnDrpNs.Image = global::GeoTab5.Properties.Resources.Lupa16;
            this.btnDrpNs.Location = new System.Drawing.Point(170, 3);
            this.btnDrpNs.Name = "btnDrpNs";
            this.btnDrpNs.Size = new System.Drawing.Size(24, 24);
            this.btnDrpNs.TabIndex = 4;
            this.btnDrpNs.UseVisualStyleBackColor = true;
            this.btnDrpNs.Visible = false;
            this.btnDrpNs.Click += new System.EventHandler(this.btnDrpNs_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Image = global::GeoTab5.Properties.Resources.Delete16;
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(629, 10);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(24, 24);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Image = global::GeoTab5.Properties.Resources.Add16;
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(602, 10);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(24, 24);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnAcceptChanges
            // 
            this.btnAcceptChanges.Image = global::GeoTab5.Properties.Resources.OK16;
            this.btnAcceptChanges.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAcceptChanges.Location = new System.Drawing.Point(656, 10);
            this.btnAcceptChanges.Name = "btnAcceptChanges";
            this.btnAcceptChanges.Size = new System.Drawing.Size(90, 24);
            this.btnAcceptChanges.TabIndex = 4;
            this.btnAcceptChanges.Text = "Zapíš riadok";
            this.btnAcceptChanges.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAcceptChanges.UseVisualStyleBackColor = true;
            this.btnAcceptChanges.Click += new System.EventHandler(this.btnAcceptChanges_Click);
            // 
            // btnZmeny
            // 
            this.btnZmeny.Image = global::GeoTab5.Properties.Resources.Zmeny161;
            this.btnZmeny.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnZmeny.Location = new System.Drawing.Point(602, 90);
            this.btnZmeny.Name = "btnZmeny";
            this.btnZmeny.Size = new System.Drawing.Size(75, 22);
            this.btnZmeny.TabIndex = 6;
            this.btnZmeny.Text = "Zmeny";
            this.btnZmeny.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZmeny.UseVisualStyleBackColor = true;
            this.btnZmeny.Click += new System.EventHandler(this.btnZmeny_Click);
            // 
            // tbDielCount
            // 
            this.tbDielCount.Location = new System.Drawing.Point(683, 92);
            this.tbDielCount.MaxLength = 2;
            this.tbDielCount.Name = "tbDielCount";
            this.tbDielCount.ReadOnly = true;
            this.tbDielCount.Size = new System.Drawing.Size(31, 20);
            this.tbDielCount.TabIndex = 96;
            this.tbDielCount.Text = "0";
            // 
            // btnPozn
            // 
            this.btnPozn.Image = global::GeoTab5.Properties.Resources.Notepad;
            this.btnPozn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPozn.Location = new System.Drawing.Point(602, 60);
            this.btnPozn.Name = "btnPozn";
            this.btnPozn.Size = new System.Drawing.Size(80, 23);
            this.btnPozn.TabIndex = 5;
            this.btnPozn.Text = "Poznámky";
            this.btnPozn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPozn.UseVisualStyleBackColor = true;
            this.btnPozn.Click += new System.EventHandler(this.btnPozn_Click);
            // 
            // taParDs
            // 
            this.taParDs.ClearBeforeFill = true;
            // 
            // taParNs
            // 
            this.taParNs.ClearBeforeFill = true;
            // 
            // taDs_drp
            // 
            this.taDs_drp.ClearBeforeFill = true;
            // 
            // taDiel
            // 
            this.taDiel.ClearBeforeFill = true;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // chbIskn
            // 
            this.chbIskn.AutoSize = true;
            this.chbIskn.Location = new System.Drawing.Point(606, 39);
            this.chbIskn.Name = "chbIskn";
            this.chbIskn.Size = new System.Drawing.Size(111, 17);
            this.chbIskn.TabIndex = 98;
            this.chbIskn.Text = "Predvoľby z ISKN";
            this.chbIskn.UseVisualStyleBackColor = true;
            this.chbIskn.CheckedChanged += new System.EventHandler(this.chbIskn_CheckedChanged);
            // 
            // tbSumVymNs
            // 
            this.tbSumVymNs.Location = new System.Drawing.Point(480, 414);
            this.tbSumVymNs.MaxLength = 2;
            this.tbSumVymNs.Name = "tbSumVymNs";
            this.tbSumVymNs.ReadOnly = true;
            this.tbSumVymNs.Size = new System.Drawing.Size(55, 20);
            this.tbSumVymNs.TabIndex = 101;
            this.tbSumVymNs.Text = "0";
            // 
            // tbSumVymDs
            // 
            this.tbSumVymDs.Location = new System.Drawing.Point(250, 416);
            this.tbSumVymDs.MaxLength = 2;
            this.tbSumVymDs.Name = "tbSumVymDs";
            this.tbSumVymDs.ReadOnly = true;
            this.tbSumVymDs.Size = new System.Drawing.Size(55, 20);
            this.tbSumVymDs.TabIndex = 100;
            this.tbSumVymDs.Text = "0";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(110, 417);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(66, 13);
            this.label11.TabIndex = 99;
            this.label11.Text = "Súčet výmer";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(592, 317);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(174, 13);
            this.label9.TabIndex = 105;
            this.label9.Text = "Poznámka k parcele Nového stavu";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(599, 206);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(195, 13);
            this.label8.TabIndex = 104;
            this.label8.Text = "Poznámka k parcele Doterajšieho stavu";
            // 
            // tbPoznNov
            // 
            this.tbPoznNov.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsParNs, "poznamka", true));
            this.tbPoznNov.Location = new System.Drawing.Point(592, 333);
            this.tbPoznNov.Multiline = true;
            this.tbPoznNov.Name = "tbPoznNov";
            this.tbPoznNov.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbPoznNov.Size = new System.Drawing.Size(202, 80);
            this.tbPoznNov.TabIndex = 103;
            // 
            // tbPoznDot
            // 
            this.tbPoznDot.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsParDs, "poznamka", true));
            this.tbPoznDot.Location = new System.Drawing.Point(592, 222);
            this.tbPoznDot.Multiline = true;
            this.tbPoznDot.Name = "tbPoznDot";
            this.tbPoznDot.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbPoznDot.Size = new System.Drawing.Size(202, 80);
            this.tbPoznDot.TabIndex = 102;
            // 
            // tbPozNadPa
            // 
            this.tbPozNadPa.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsPdsExtras, "poz_nad_p", true));
            this.tbPozNadPa.Location = new System.Drawing.Point(592, 176);
            this.tbPozNadPa.Name = "tbPozNadPa";
            this.tbPozNadPa.Size = new System.Drawing.Size(202, 20);
            this.tbPozNadPa.TabIndex = 106;
            // 
            // bsPdsExtras
            // 
            this.bsPdsExtras.DataMember = "PARCELA_DS_VVextras";
            this.bsPdsExtras.DataSource = this.bsParDs;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(636, 157);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 13);
            this.label1.TabIndex = 104;
            this.label1.Text = "Poz. nad parcelou Ds";
            // 
            // taExtras
            // 
            this.taExtras.ClearBeforeFill = true;
            // 
            // btnPozNadPa
            // 
            this.btnPozNadPa.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnPozNadPa.Image = global::GeoTab5.Properties.Resources.Lupa16;
            this.btnPozNadPa.Location = new System.Drawing.Point(592, 152);
            this.btnPozNadPa.Name = "btnPozNadPa";
            this.btnPozNadPa.Size = new System.Drawing.Size(24, 24);
            this.btnPozNadPa.TabIndex = 4;
            this.btnPozNadPa.UseVisualStyleBackColor = true;
            this.btnPozNadPa.Click += new System.EventHandler(this.btnPozNadPa_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(589, 132);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(143, 13);
            this.label3.TabIndex = 104;
            this.label3.Text = "Parc. č. podľa iného operátu";
            // 
            // tbInaParc
            // 
            this.tbInaParc.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsPdsExtras, "poz_nad_lv", true));
            this.tbInaParc.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.bsPdsExtras, "cpanEx", true));
            this.tbInaParc.Location = new System.Drawing.Point(731, 129);
            this.tbInaParc.MaxLength = 15;
            this.tbInaParc.Name = "tbInaParc";
            this.tbInaParc.Size = new System.Drawing.Size(63, 20);
            this.tbInaParc.TabIndex = 4;
            // 
            // frmVstupUoN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(803, 479);
            this.Controls.Add(this.tbInaParc);
            this.Controls.Add(this.tbPozNadPa);
            this.Controls.Add(this.btnPozNadPa);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tbPoznNov);
            this.Controls.Add(this.tbPoznDot);
            this.Controls.Add(this.tbSumVymNs);
            this.Controls.Add(this.tbSumVymDs);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.chbIskn);
            this.Controls.Add(this.btnZmeny);
            this.Controls.Add(this.tbDielCount);
            this.Controls.Add(this.btnPozn);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnAcceptChanges);
            this.Controls.Add(this.pnlDs);
            this.Controls.Add(this.pnlNs);
            this.Controls.Add(this.dgvNs);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbDrp);
            this.Controls.Add(this.dgvDs);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmVstupUoN";
            this.Text = "Vstup údajov určeného operátu (E, Pk)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmVstupUo_FormClosing);
            this.Load += new System.EventHandler(this.frmVstupUo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dsVstupy1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsParNs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDsDrp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNs)).EndInit();
            this.pnlDs.ResumeLayout(false);
            this.pnlDs.PerformLayout();
            this.pnlNs.ResumeLayout(false);
            this.pnlNs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPdsExtras)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private dsVstupy dsVstupy1;
        private System.Windows.Forms.BindingSource bsParDs;
        private System.Windows.Forms.DataGridView dgvDs;
        private System.Windows.Forms.BindingSource bsParNs;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbDrp;
        private System.Windows.Forms.DataGridViewTextBoxColumn drn;
        private System.Windows.Forms.DataGridViewTextBoxColumn clv;
        private System.Windows.Forms.DataGridViewTextBoxColumn pkv;
        private System.Windows.Forms.DataGridViewTextBoxColumn cpa;
        private System.Windows.Forms.DataGridViewTextBoxColumn vym;
        private System.Windows.Forms.DataGridViewTextBoxColumn drp;
        private System.Windows.Forms.DataGridViewTextBoxColumn poznamka;
        private System.Windows.Forms.DataGridViewTextBoxColumn DS_Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn cpanDs;
        private System.Windows.Forms.DataGridView dgvNs;
        private System.Windows.Forms.TextBox tbDrpNs;
        private System.Windows.Forms.TextBox tbDrpDs;
        private System.Windows.Forms.TextBox tbVymNs;
        private System.Windows.Forms.TextBox tbVymDs;
        private System.Windows.Forms.TextBox tbParcNs;
        private System.Windows.Forms.TextBox tbParcDs;
        private System.Windows.Forms.TextBox tbLv;
        private System.Windows.Forms.Panel pnlDs;
        private System.Windows.Forms.Label lblDs;
        private System.Windows.Forms.Button btnDrpDs;
        private System.Windows.Forms.Panel pnlNs;
        private System.Windows.Forms.Label lblNs;
        private System.Windows.Forms.Button btnDrpNs;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnAcceptChanges;
        private System.Windows.Forms.Button btnZmeny;
        private System.Windows.Forms.TextBox tbDielCount;
        private System.Windows.Forms.Button btnPozn;
        private System.Windows.Forms.BindingSource bsDsDrp;
        private System.Windows.Forms.ComboBox cmbPovod;
        private GeoTab5.dsVstupyTableAdapters.PARCELA_DSTableAdapter taParDs;
        private GeoTab5.dsVstupyTableAdapters.PARCELA_NSTableAdapter taParNs;
        private GeoTab5.dsVstupyTableAdapters.ds_drpTableAdapter taDs_drp;
        private GeoTab5.dsVstupyTableAdapters.DIELTableAdapter taDiel;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.CheckBox chbIskn;
        private System.Windows.Forms.DataGridViewTextBoxColumn drnNs;
        private System.Windows.Forms.DataGridViewTextBoxColumn cpaNs;
        private System.Windows.Forms.DataGridViewTextBoxColumn vymNs;
        private System.Windows.Forms.DataGridViewTextBoxColumn drpNs;
        private System.Windows.Forms.DataGridViewTextBoxColumn pozNs;
        private System.Windows.Forms.DataGridViewTextBoxColumn cpanNs;
        private System.Windows.Forms.DataGridViewTextBoxColumn ds_cpan;
        private System.Windows.Forms.TextBox tbPkv;
        private System.Windows.Forms.TextBox tbSumVymNs;
        private System.Windows.Forms.TextBox tbSumVymDs;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbPoznNov;
        private System.Windows.Forms.TextBox tbPoznDot;
        private System.Windows.Forms.TextBox tbPozNadPa;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.BindingSource bsPdsExtras;
        private GeoTab5.dsVstupyTableAdapters.VVextrasTableAdapter taExtras;
        private System.Windows.Forms.Button btnPozNadPa;
        private System.Windows.Forms.TextBox tbInaParc;
        private System.Windows.Forms.Label label3;
    }
}
