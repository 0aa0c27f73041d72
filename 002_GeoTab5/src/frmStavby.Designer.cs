namespace GeoTab5 {
    partial class frmStavby {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStavby));
            this.dscpaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pecDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.drsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.popisDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pARCELANSIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stavbaIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label11 = new System.Windows.Forms.Label();
            this.tbStavPopis = new System.Windows.Forms.TextBox();
            this.bsStavba = new System.Windows.Forms.BindingSource(this.components);
            this.dsVstupyStvb = new GeoTab5.dsVstupyDielStavba();
            this.btnAddStav = new System.Windows.Forms.Button();
            this.btnZrusStav = new System.Windows.Forms.Button();
            this.dgvStavba = new System.Windows.Forms.DataGridView();
            this.dscpa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.drs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cpaNs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zrus = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.bsStDrs = new System.Windows.Forms.BindingSource(this.components);
            this.tbPec = new System.Windows.Forms.TextBox();
            this.tbDrs = new System.Windows.Forms.TextBox();
            this.chbRusParc = new System.Windows.Forms.CheckBox();
            this.btnAcceptChanges = new System.Windows.Forms.Button();
            this.btnDrpNs = new System.Windows.Forms.Button();
            this.cmbParcDs = new System.Windows.Forms.ComboBox();
            this.cmbParcNs = new System.Windows.Forms.ComboBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.taStavba = new GeoTab5.dsVstupyDielStavbaTableAdapters.STAVBATableAdapter();
            this.drsTableAdapter = new GeoTab5.dsVstupyDielStavbaTableAdapters.drsTableAdapter();
            this.chbNova = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dsVstupyStvb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStavba)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsStDrs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // dscpaDataGridViewTextBoxColumn
            // 
            this.dscpaDataGridViewTextBoxColumn.DataPropertyName = "ds_cpa";
            this.dscpaDataGridViewTextBoxColumn.HeaderText = "ds_cpa";
            this.dscpaDataGridViewTextBoxColumn.Name = "dscpaDataGridViewTextBoxColumn";
            // 
            // pecDataGridViewTextBoxColumn
            // 
            this.pecDataGridViewTextBoxColumn.DataPropertyName = "pec";
            this.pecDataGridViewTextBoxColumn.HeaderText = "pec";
            this.pecDataGridViewTextBoxColumn.Name = "pecDataGridViewTextBoxColumn";
            // 
            // drsDataGridViewTextBoxColumn
            // 
            this.drsDataGridViewTextBoxColumn.DataPropertyName = "drs";
            this.drsDataGridViewTextBoxColumn.HeaderText = "drs";
            this.drsDataGridViewTextBoxColumn.Name = "drsDataGridViewTextBoxColumn";
            // 
            // popisDataGridViewTextBoxColumn
            // 
            this.popisDataGridViewTextBoxColumn.DataPropertyName = "popis";
            this.popisDataGridViewTextBoxColumn.HeaderText = "popis";
            this.popisDataGridViewTextBoxColumn.Name = "popisDataGridViewTextBoxColumn";
            // 
            // pARCELANSIdDataGridViewTextBoxColumn
            // 
            this.pARCELANSIdDataGridViewTextBoxColumn.DataPropertyName = "PARCELA_NS_Id";
            this.pARCELANSIdDataGridViewTextBoxColumn.HeaderText = "PARCELA_NS_Id";
            this.pARCELANSIdDataGridViewTextBoxColumn.Name = "pARCELANSIdDataGridViewTextBoxColumn";
            // 
            // stavbaIdDataGridViewTextBoxColumn
            // 
            this.stavbaIdDataGridViewTextBoxColumn.DataPropertyName = "Stavba_Id";
            this.stavbaIdDataGridViewTextBoxColumn.HeaderText = "Stavba_Id";
            this.stavbaIdDataGridViewTextBoxColumn.Name = "stavbaIdDataGridViewTextBoxColumn";
            this.stavbaIdDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(11, 193);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(67, 13);
            this.label11.TabIndex = 51;
            this.label11.Text = "Popis stavby";
            // 
            // tbStavPopis
            // 
            this.tbStavPopis.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsStavba, "popis", true));
            this.tbStavPopis.Location = new System.Drawing.Point(12, 209);
            this.tbStavPopis.Name = "tbStavPopis";
            this.tbStavPopis.Size = new System.Drawing.Size(310, 20);
            this.tbStavPopis.TabIndex = 50;
            // 
            // bsStavba
            // 
            this.bsStavba.DataMember = "STAVBA";
            this.bsStavba.DataSource = this.dsVstupyStvb;
            this.bsStavba.CurrentChanged += new System.EventHandler(this.bsStavba_CurrentChanged);
            // 
            // dsVstupyStvb
            // 
            this.dsVstupyStvb.DataSetName = "dsVstupyDielStavba";
            this.dsVstupyStvb.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnAddStav
            // 
            this.btnAddStav.AutoSize = true;
            this.btnAddStav.Image = global::GeoTab5.Properties.Resources.Add16;
            this.btnAddStav.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddStav.Location = new System.Drawing.Point(178, 6);
            this.btnAddStav.Name = "btnAddStav";
            this.btnAddStav.Size = new System.Drawing.Size(24, 24);
            this.btnAddStav.TabIndex = 49;
            this.btnAddStav.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddStav.UseVisualStyleBackColor = true;
            this.btnAddStav.Click += new System.EventHandler(this.btnAddStav_Click);
            // 
            // btnZrusStav
            // 
            this.btnZrusStav.AutoSize = true;
            this.btnZrusStav.Image = global::GeoTab5.Properties.Resources.Delete16;
            this.btnZrusStav.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnZrusStav.Location = new System.Drawing.Point(205, 6);
            this.btnZrusStav.Name = "btnZrusStav";
            this.btnZrusStav.Size = new System.Drawing.Size(24, 24);
            this.btnZrusStav.TabIndex = 47;
            this.btnZrusStav.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZrusStav.UseVisualStyleBackColor = true;
            this.btnZrusStav.Click += new System.EventHandler(this.btnZrusStav_Click);
            // 
            // dgvStavba
            // 
            this.dgvStavba.AllowDrop = true;
            this.dgvStavba.AllowUserToAddRows = false;
            this.dgvStavba.AllowUserToDeleteRows = false;
            this.dgvStavba.AutoGenerateColumns = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvStavba.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvStavba.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvStavba.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dscpa,
            this.pec,
            this.drs,
            this.cpaNs,
            this.zrus});
            this.dgvStavba.DataSource = this.bsStavba;
            this.dgvStavba.Location = new System.Drawing.Point(12, 57);
            this.dgvStavba.MultiSelect = false;
            this.dgvStavba.Name = "dgvStavba";
            this.dgvStavba.ReadOnly = true;
            this.dgvStavba.RowHeadersWidth = 20;
            this.dgvStavba.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvStavba.Size = new System.Drawing.Size(310, 133);
            this.dgvStavba.TabIndex = 46;
            this.dgvStavba.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvStavba_MouseClick);
            // 
            // dscpa
            // 
            this.dscpa.DataPropertyName = "ds_cpa";
            this.dscpa.HeaderText = "Parcela DS";
            this.dscpa.Name = "dscpa";
            this.dscpa.ReadOnly = true;
            this.dscpa.Width = 70;
            // 
            // pec
            // 
            this.pec.DataPropertyName = "pec";
            this.pec.HeaderText = "Súpis. číslo";
            this.pec.Name = "pec";
            this.pec.ReadOnly = true;
            this.pec.Width = 50;
            // 
            // drs
            // 
            this.drs.DataPropertyName = "drs";
            this.drs.HeaderText = "Druh stavby";
            this.drs.Name = "drs";
            this.drs.ReadOnly = true;
            this.drs.Width = 50;
            // 
            // cpaNs
            // 
            this.cpaNs.DataPropertyName = "cpa";
            this.cpaNs.HeaderText = "Parcela NS";
            this.cpaNs.Name = "cpaNs";
            this.cpaNs.ReadOnly = true;
            this.cpaNs.Width = 70;
            // 
            // zrus
            // 
            this.zrus.DataPropertyName = "zrus";
            this.zrus.HeaderText = "Zruš";
            this.zrus.Name = "zrus";
            this.zrus.ReadOnly = true;
            this.zrus.Width = 30;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 232);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 53;
            this.label1.Text = "Druh stavby";
            // 
            // textBox1
            // 
            this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsStDrs, "popall", true));
            this.textBox1.Location = new System.Drawing.Point(14, 248);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(310, 40);
            this.textBox1.TabIndex = 52;
            // 
            // bsStDrs
            // 
            this.bsStDrs.DataMember = "STAVBA_drs";
            this.bsStDrs.DataSource = this.bsStavba;
            // 
            // tbPec
            // 
            this.tbPec.Location = new System.Drawing.Point(105, 35);
            this.tbPec.Name = "tbPec";
            this.tbPec.Size = new System.Drawing.Size(46, 20);
            this.tbPec.TabIndex = 55;
            // 
            // tbDrs
            // 
            this.tbDrs.Location = new System.Drawing.Point(154, 35);
            this.tbDrs.Name = "tbDrs";
            this.tbDrs.Size = new System.Drawing.Size(23, 20);
            this.tbDrs.TabIndex = 56;
            this.tbDrs.Leave += new System.EventHandler(this.tbDrs_Leave);
            // 
            // chbRusParc
            // 
            this.chbRusParc.AutoSize = true;
            this.chbRusParc.Location = new System.Drawing.Point(292, 39);
            this.chbRusParc.Name = "chbRusParc";
            this.chbRusParc.Size = new System.Drawing.Size(15, 14);
            this.chbRusParc.TabIndex = 58;
            this.chbRusParc.UseVisualStyleBackColor = true;
            this.chbRusParc.CheckedChanged += new System.EventHandler(this.chbRusParc_CheckedChanged);
            // 
            // btnAcceptChanges
            // 
            this.btnAcceptChanges.Image = global::GeoTab5.Properties.Resources.OK16;
            this.btnAcceptChanges.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAcceptChanges.Location = new System.Drawing.Point(232, 6);
            this.btnAcceptChanges.Name = "btnAcceptChanges";
            this.btnAcceptChanges.Size = new System.Drawing.Size(90, 24);
            this.btnAcceptChanges.TabIndex = 59;
            this.btnAcceptChanges.Text = "Zapíš riadok";
            this.btnAcceptChanges.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAcceptChanges.UseVisualStyleBackColor = true;
            this.btnAcceptChanges.Click += new System.EventHandler(this.btnAcceptChanges_Click);
            // 
            // btnDrpNs
            // 
            this.btnDrpNs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnDrpNs.Image = global::GeoTab5.Properties.Resources.Lupa16;
            this.btnDrpNs.Location = new System.Drawing.Point(177, 33);
            this.btnDrpNs.Name = "btnDrpNs";
            this.btnDrpNs.Size = new System.Drawing.Size(24, 23);
            this.btnDrpNs.TabIndex = 65;
            this.btnDrpNs.UseVisualStyleBackColor = true;
            this.btnDrpNs.Click += new System.EventHandler(this.btnDrpNs_Click);
            // 
            // cmbParcDs
            // 
            this.cmbParcDs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParcDs.FormattingEnabled = true;
            this.cmbParcDs.Location = new System.Drawing.Point(14, 34);
            this.cmbParcDs.Name = "cmbParcDs";
            this.cmbParcDs.Size = new System.Drawing.Size(88, 21);
            this.cmbParcDs.TabIndex = 66;
            // 
            // cmbParcNs
            // 
            this.cmbParcNs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParcNs.FormattingEnabled = true;
            this.cmbParcNs.Location = new System.Drawing.Point(202, 34);
            this.cmbParcNs.Name = "cmbParcNs";
            this.cmbParcNs.Size = new System.Drawing.Size(88, 21);
            this.cmbParcNs.TabIndex = 66;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // taStavba
            // 
            this.taStavba.ClearBeforeFill = true;
            // 
            // drsTableAdapter
            // 
            this.drsTableAdapter.ClearBeforeFill = true;
            // 
            // chbNova
            // 
            this.chbNova.AutoSize = true;
            this.chbNova.Location = new System.Drawing.Point(17, 15);
            this.chbNova.Name = "chbNova";
            this.chbNova.Size = new System.Drawing.Size(55, 17);
            this.chbNova.TabIndex = 67;
            this.chbNova.Text = "Nová ";
            this.chbNova.UseVisualStyleBackColor = true;
            this.chbNova.CheckedChanged += new System.EventHandler(this.chbNova_CheckedChanged);
            // 
            // frmStavby
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 294);
            this.Controls.Add(this.chbNova);
            this.Controls.Add(this.cmbParcNs);
            this.Controls.Add(this.cmbParcDs);
            this.Controls.Add(this.btnDrpNs);
            this.Controls.Add(this.btnAcceptChanges);
            this.Controls.Add(this.chbRusParc);
            this.Controls.Add(this.tbDrs);
            this.Controls.Add(this.tbPec);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tbStavPopis);
            this.Controls.Add(this.btnAddStav);
            this.Controls.Add(this.btnZrusStav);
            this.Controls.Add(this.dgvStavba);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmStavby";
            this.Text = "Stavby";
            this.Deactivate += new System.EventHandler(this.frmStavby_Deactivate);
            this.Load += new System.EventHandler(this.frmStavby_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dsVstupyStvb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStavba)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsStDrs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private dsVstupyDielStavba dsVstupyStvb;
        private System.Windows.Forms.BindingSource bsStavba;
        private System.Windows.Forms.DataGridViewTextBoxColumn dscpaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pecDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn drsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn popisDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pARCELANSIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn stavbaIdDataGridViewTextBoxColumn;
        private GeoTab5.dsVstupyDielStavbaTableAdapters.STAVBATableAdapter taStavba;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbStavPopis;
        private System.Windows.Forms.Button btnAddStav;
        private System.Windows.Forms.Button btnZrusStav;
        private System.Windows.Forms.DataGridView dgvStavba;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.BindingSource bsStDrs;
        private GeoTab5.dsVstupyDielStavbaTableAdapters.drsTableAdapter drsTableAdapter;
        private System.Windows.Forms.TextBox tbPec;
        private System.Windows.Forms.TextBox tbDrs;
        private System.Windows.Forms.CheckBox chbRusParc;
        private System.Windows.Forms.Button btnAcceptChanges;
        private System.Windows.Forms.Button btnDrpNs;
        private System.Windows.Forms.ComboBox cmbParcDs;
        private System.Windows.Forms.ComboBox cmbParcNs;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.CheckBox chbNova;
        private System.Windows.Forms.DataGridViewTextBoxColumn dscpa;
        private System.Windows.Forms.DataGridViewTextBoxColumn pec;
        private System.Windows.Forms.DataGridViewTextBoxColumn drs;
        private System.Windows.Forms.DataGridViewTextBoxColumn cpaNs;
        private System.Windows.Forms.DataGridViewCheckBoxColumn zrus;
    }
}
