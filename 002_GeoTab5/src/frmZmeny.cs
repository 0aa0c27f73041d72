/*
 * Edits the DIEL rows (parts) that belong to one parcel. It fills the DIEL table, filters the
 * binding source by ds_cpan or ns_cpan depending on DsNs, and shows the result in a read-only
 * grid. Moving to a row copies its values into the text boxes and combo box (scatter2tb). The
 * accept button copies them back into a new or the current row (gather2Drow) and writes that row
 * to the database at once. pocty recalculates the row count, the area sum and the remainder, which
 * the caller reads through dielCnt and dielSum. When GeoTab.vecneBrem is set, the combo box is
 * disabled and the other-side parcel fields are stored empty.
 */
namespace GeoTab5
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmZmeny : Form
    {
        private IContainer components;
        private DataGridView dgvZmeny;
        private ComboBox cmbParc;
        private TextBox tbDiel;
        private TextBox tbVym;
        private Button btnDelete;
        private Button btnAdd;
        private Button btnAcceptChanges;
        private Label label1;
        private TextBox tbSumVym;
        private ErrorProvider errorProvider1;
        private Label label4;
        private Label lblZbyt;
        private TextBox tbZbyt;
        private Label label2;
        private dsVstupyDielStavba dsVstupyDlSt;
        private BindingSource bsDiel;
        private dsVstupyDielStavbaTableAdapters.DIELTableAdapter taDiel;
        private DataGridViewTextBoxColumn cdi;
        private DataGridViewTextBoxColumn vym;
        private DataGridViewTextBoxColumn dscpa;
        private DataGridViewTextBoxColumn dsdrn;
        private DataGridViewTextBoxColumn nscpa;
        private DataGridViewTextBoxColumn nsdrn;
        private DataGridViewTextBoxColumn ZmenyId;
        private DataGridViewTextBoxColumn dscpan;
        private DataGridViewTextBoxColumn nscpan;
        /// <summary>
        /// 1 means the edited parcel is on the ds side, so rows are filtered on ds_cpan and the
        /// combo box picks the ns parcel; any other value swaps the two sides.
        /// </summary>
        private byte DsNs;
        /// <summary>
        /// Compared with ds_cpan or ns_cpan in the binding filter, and written into that column for
        /// every row this form saves.
        /// </summary>
        private string cpanFilt;
        /// <summary>
        /// Shown in the heading label and written to ds_cpa or ns_cpa of saved rows.
        /// </summary>
        private string lcpa;
        private int vertScrollBarWidth = SystemInformation.VerticalScrollBarWidth;
        /// <summary>
        /// 1 adds " C - Kn" to the heading, 2 adds " E - Kn", and any other value adds " Pk"; it is
        /// also stored as ds_drn or ns_drn.
        /// </summary>
        private byte ldrn;
        /// <summary>
        /// Total area the parts are compared against; the remainder box shows lvym minus the sum of
        /// vym.
        /// </summary>
        private int lvym;
        private int lSumDiel;
        private GtHlavFnc hlFn = new GtHlavFnc();
        private IList cmbSrc;
        /// <summary>
        /// Read once when the form is created, so later changes to GeoTab.vecneBrem do not affect
        /// an open form.
        /// </summary>
        private bool vb = GeoTab.vecneBrem;
        private int pocdielov;
        /// <summary>
        /// Set by btnAdd_Click and by an empty grid; btnAcceptChanges_Click reads it to choose
        /// between a new and the current row, then resets it.
        /// </summary>
        private bool addRec;
        private bool edited;

        /// <summary>
        /// Only stores the arguments; nothing is loaded until the Load event, which calls
        /// fillData-like setup.
        /// </summary>
        public frmZmeny(byte DsNs1, string cpanFilt1, IList cmbSrc1, string popis1, byte ldrn1, int lvym1)
        {
            this.InitializeComponent();
            this.DsNs = DsNs1;
            this.cpanFilt = cpanFilt1;
            this.cmbSrc = cmbSrc1;
            this.lcpa = popis1;
            this.ldrn = ldrn1;
            this.lvym = lvym1;
        }

        /// <summary>
        /// Count of rows matching the current filter as of the last pocty call; the setter's value
        /// lasts only until pocty runs again.
        /// </summary>
        public int dielCnt
        {
            get
            {
                return this.pocdielov;
            }
            set
            {
                this.pocdielov = value;
            }
        }

        public int dielSum
        {
            get
            {
                return this.lSumDiel;
            }
            set
            {
                this.lSumDiel = value;
            }
        }

        /// <summary>
        /// Becomes true after any click of the accept button, whether or not the row was written;
        /// it resets to false when the data is reloaded.
        /// </summary>
        public bool wasEdited
        {
            get
            {
                return this.edited;
            }
            set
            {
                this.edited = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid's data source is bsDiel, which is bound to the DIEL table. Its hidden columns
        /// (nsdrn, ZmenyId, dscpan, nscpan) still carry values that the filter and scatter2tb read.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmZmeny));
            this.dgvZmeny = new DataGridView();
            this.cdi = new DataGridViewTextBoxColumn();
            this.vym = new DataGridViewTextBoxColumn();
            this.dscpa = new DataGridViewTextBoxColumn();
            this.dsdrn = new DataGridViewTextBoxColumn();
            this.nscpa = new DataGridViewTextBoxColumn();
            this.nsdrn = new DataGridViewTextBoxColumn();
            this.ZmenyId = new DataGridViewTextBoxColumn();
            this.dscpan = new DataGridViewTextBoxColumn();
            this.nscpan = new DataGridViewTextBoxColumn();
            this.bsDiel = new BindingSource(this.components);
            this.dsVstupyDlSt = new dsVstupyDielStavba();
            this.cmbParc = new ComboBox();
            this.tbDiel = new TextBox();
            this.tbVym = new TextBox();
            this.btnDelete = new Button();
            this.btnAdd = new Button();
            this.btnAcceptChanges = new Button();
            this.label1 = new Label();
            this.tbSumVym = new TextBox();
            this.errorProvider1 = new ErrorProvider(this.components);
            this.label2 = new Label();
            this.lblZbyt = new Label();
            this.tbZbyt = new TextBox();
            this.label4 = new Label();
            this.taDiel = new dsVstupyDielStavbaTableAdapters.DIELTableAdapter();
            ((ISupportInitialize) this.dgvZmeny).BeginInit();
            ((ISupportInitialize) this.bsDiel).BeginInit();
            ((ISupportInitialize) this.dsVstupyDlSt).BeginInit();
            ((ISupportInitialize) this.errorProvider1).BeginInit();
            base.SuspendLayout();
            this.dgvZmeny.AllowUserToAddRows = false;
            this.dgvZmeny.AllowUserToDeleteRows = false;
            this.dgvZmeny.AutoGenerateColumns = false;
            style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style.BackColor = SystemColors.GradientActiveCaption;
            style.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
            style.ForeColor = SystemColors.WindowText;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.True;
            this.dgvZmeny.ColumnHeadersDefaultCellStyle = style;
            this.dgvZmeny.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvZmeny.Columns.AddRange(new DataGridViewColumn[] { this.cdi, this.vym, this.dscpa, this.dsdrn, this.nscpa, this.nsdrn, this.ZmenyId, this.dscpan, this.nscpan });
            this.dgvZmeny.DataSource = this.bsDiel;
            this.dgvZmeny.Location = new Point(10, 70);
            this.dgvZmeny.MultiSelect = false;
            this.dgvZmeny.Name = "dgvZmeny";
            this.dgvZmeny.ReadOnly = true;
            this.dgvZmeny.RowHeadersWidth = 0x16;
            this.dgvZmeny.ScrollBars = ScrollBars.Vertical;
            this.dgvZmeny.Size = new Size(0x13f, 280);
            this.dgvZmeny.TabIndex = 7;
            this.cdi.DataPropertyName = "cdi";
            this.cdi.HeaderText = "Diel";
            this.cdi.Name = "cdi";
            this.cdi.ReadOnly = true;
            this.cdi.Width = 0x21;
            this.vym.DataPropertyName = "vym";
            this.vym.HeaderText = "Výmera";
            this.vym.Name = "vym";
            this.vym.ReadOnly = true;
            this.vym.Width = 0x3a;
            this.dscpa.DataPropertyName = "ds_cpa";
            this.dscpa.HeaderText = "Od parcely";
            this.dscpa.Name = "dscpa";
            this.dscpa.ReadOnly = true;
            this.dscpa.Width = 80;
            this.dsdrn.DataPropertyName = "ds_drn";
            this.dsdrn.HeaderText = "Pô- vod";
            this.dsdrn.Name = "dsdrn";
            this.dsdrn.ReadOnly = true;
            this.dsdrn.Width = 0x1c;
            this.nscpa.DataPropertyName = "ns_cpa";
            this.nscpa.HeaderText = "K parcele";
            this.nscpa.Name = "nscpa";
            this.nscpa.ReadOnly = true;
            this.nscpa.Width = 0x4b;
            this.nsdrn.DataPropertyName = "ns_drn";
            this.nsdrn.HeaderText = "ns_drn";
            this.nsdrn.Name = "nsdrn";
            this.nsdrn.ReadOnly = true;
            this.nsdrn.Visible = false;
            this.ZmenyId.DataPropertyName = "ZMENY_Id";
            this.ZmenyId.HeaderText = "ZMENY_Id";
            this.ZmenyId.Name = "ZmenyId";
            this.ZmenyId.ReadOnly = true;
            this.ZmenyId.Visible = false;
            this.dscpan.DataPropertyName = "ds_cpan";
            this.dscpan.HeaderText = "ds_cpan";
            this.dscpan.Name = "dscpan";
            this.dscpan.ReadOnly = true;
            this.dscpan.Visible = false;
            this.nscpan.DataPropertyName = "ns_cpan";
            this.nscpan.HeaderText = "ns_cpan";
            this.nscpan.Name = "nscpan";
            this.nscpan.ReadOnly = true;
            this.nscpan.Visible = false;
            this.bsDiel.DataMember = "DIEL";
            this.bsDiel.DataSource = this.dsVstupyDlSt;
            this.bsDiel.CurrentChanged += new EventHandler(this.bsDiel_CurrentChanged);
            this.dsVstupyDlSt.DataSetName = "dsVstupyDielStavba";
            this.dsVstupyDlSt.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.cmbParc.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbParc.FormattingEnabled = true;
            this.cmbParc.Location = new Point(0x7f, 0x2f);
            this.cmbParc.Name = "cmbParc";
            this.cmbParc.Size = new Size(0x69, 0x15);
            this.cmbParc.TabIndex = 0x18;
            this.tbDiel.Location = new Point(0x20, 0x30);
            this.tbDiel.MaxLength = 4;
            this.tbDiel.Name = "tbDiel";
            this.tbDiel.Size = new Size(0x22, 20);
            this.tbDiel.TabIndex = 0x15;
            this.tbDiel.Validating += new CancelEventHandler(this.tbDiel_Validating);
            this.tbDiel.Validated += new EventHandler(this.tbDiel_Validated);
            this.tbVym.Location = new Point(0x45, 0x30);
            this.tbVym.MaxLength = 8;
            this.tbVym.Name = "tbVym";
            this.tbVym.Size = new Size(0x37, 20);
            this.tbVym.TabIndex = 0x17;
            this.tbVym.Validating += new CancelEventHandler(this.tbVym_Validating);
            this.tbVym.Validated += new EventHandler(this.tbVym_Validated);
            this.btnDelete.Image = GeoTab5.Properties.Resources.Delete16;
            this.btnDelete.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new Point(0x63, 0x17);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(0x18, 0x18);
            this.btnDelete.TabIndex = 0x3e;
            this.btnDelete.TextAlign = ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnAdd.Image = GeoTab5.Properties.Resources.Add16;
            this.btnAdd.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new Point(0x48, 0x17);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(0x18, 0x18);
            this.btnAdd.TabIndex = 0x3d;
            this.btnAdd.TextAlign = ContentAlignment.MiddleRight;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnAcceptChanges.Image = GeoTab5.Properties.Resources.OK16;
            this.btnAcceptChanges.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnAcceptChanges.Location = new Point(0x7e, 0x17);
            this.btnAcceptChanges.Name = "btnAcceptChanges";
            this.btnAcceptChanges.Size = new Size(90, 0x18);
            this.btnAcceptChanges.TabIndex = 0x19;
            this.btnAcceptChanges.Text = "Zapíš riadok";
            this.btnAcceptChanges.TextAlign = ContentAlignment.MiddleRight;
            this.btnAcceptChanges.UseVisualStyleBackColor = true;
            this.btnAcceptChanges.Click += new EventHandler(this.btnAcceptChanges_Click);
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Bold, GraphicsUnit.Point, 0xee);
            this.label1.Location = new Point(12, 7);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x2f, 15);
            this.label1.TabIndex = 0x3f;
            this.label1.Text = "label1";
            this.tbSumVym.Location = new Point(0x2e, 0x161);
            this.tbSumVym.MaxLength = 8;
            this.tbSumVym.Name = "tbSumVym";
            this.tbSumVym.ReadOnly = true;
            this.tbSumVym.Size = new Size(0x37, 20);
            this.tbSumVym.TabIndex = 0x40;
            this.errorProvider1.ContainerControl = this;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(7, 0x165);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x23, 13);
            this.label2.TabIndex = 0x41;
            this.label2.Text = "Súčet";
            this.lblZbyt.AutoSize = true;
            this.lblZbyt.Location = new Point(0x6a, 0x165);
            this.lblZbyt.Name = "lblZbyt";
            this.lblZbyt.Size = new Size(0x2a, 13);
            this.lblZbyt.TabIndex = 0x41;
            this.lblZbyt.Text = "Zvyšok";
            this.tbZbyt.Location = new Point(0x97, 0x162);
            this.tbZbyt.MaxLength = 8;
            this.tbZbyt.Name = "tbZbyt";
            this.tbZbyt.ReadOnly = true;
            this.tbZbyt.Size = new Size(0x37, 20);
            this.tbZbyt.TabIndex = 0x40;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(205, 0x165);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x1b, 13);
            this.label4.TabIndex = 0x41;
            this.label4.Text = "[m2]";
            this.taDiel.ClearBeforeFill = true;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(340, 0x17d);
            base.Controls.Add(this.tbZbyt);
            base.Controls.Add(this.lblZbyt);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.tbSumVym);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.btnDelete);
            base.Controls.Add(this.btnAdd);
            base.Controls.Add(this.btnAcceptChanges);
            base.Controls.Add(this.cmbParc);
            base.Controls.Add(this.tbDiel);
            base.Controls.Add(this.tbVym);
            base.Controls.Add(this.dgvZmeny);
            base.Controls.Add(this.label4);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmZmeny";
            this.Text = "Zmeny";
            base.Deactivate += new EventHandler(this.frmZmeny_Deactivate);
            base.Load += new EventHandler(this.frmZmeny_Load);
            ((ISupportInitialize) this.dgvZmeny).EndInit();
            ((ISupportInitialize) this.bsDiel).EndInit();
            ((ISupportInitialize) this.dsVstupyDlSt).EndInit();
            ((ISupportInitialize) this.errorProvider1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void frmZmeny_Load(object sender, EventArgs e)
        {
            if (this.vb)
            {
                this.Text = this.Text + " - Vecné bremeno";
                this.disableControlsVb();
            }
            // ClearBeforeFill is true, so this replaces all earlier DIEL contents before the
            // filter is applied.
            this.taDiel.Fill((dsVstupyDielStavba.DIELDataTable) this.dsVstupyDlSt.DIEL);
            this.edited = false;
            if (this.DsNs == 1)
            {
                this.bsDiel.Filter = "ds_cpan = '" + this.cpanFilt + "'";
                this.dgvZmeny.Columns["dscpa"].Visible = false;
                this.dgvZmeny.Columns["dsdrn"].Visible = false;
                // Shrinks the grid by the hidden columns so the form can be sized from it below.
                // Example on the DS side: 319 - 80 - 28 = 211, giving a form width of 10 + 211 +
                // 28 = 249.
                this.dgvZmeny.Width = (this.dgvZmeny.Width - this.dgvZmeny.Columns["dscpa"].Width) - this.dgvZmeny.Columns["dsdrn"].Width;
                this.cmbParc.Width -= 10;
                this.label1.Text = "Parcela DS " + this.lcpa;
                this.lblZbyt.Text = "Zvyšok";
            }
            else
            {
                this.bsDiel.Filter = "ns_cpan = '" + this.cpanFilt + "'";
                this.dgvZmeny.Columns["nscpa"].Visible = false;
                // On the NS side only the target-parcel column hides: 319 - 75 = 244, and the form
                // width becomes 282.
                this.dgvZmeny.Width -= this.dgvZmeny.Columns["nscpa"].Width;
                this.label1.Text = "Parcela NS " + this.lcpa;
                this.lblZbyt.Text = "Rozdiel";
            }
            this.label1.Text = this.label1.Text + ((this.ldrn == 1) ? " C - Kn" : ((this.ldrn == 2) ? " E - Kn" : " Pk"));
            base.Width = (this.dgvZmeny.Location.X + this.dgvZmeny.Width) + 0x1c;
            // Items in cmbSrc must expose cpa (shown) and cpan (value); gather2Drow and scatter2tb
            // work with the cpan value.
            this.cmbParc.DataSource = this.cmbSrc;
            this.cmbParc.DisplayMember = "cpa";
            this.cmbParc.ValueMember = "cpan";
            this.pocty();
            // With no parts yet, the form starts in add mode with empty text boxes.
            if (this.dgvZmeny.RowCount == 0)
            {
                this.btnAdd_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Repeats the Load setup without the vecneBrem handling and without pocty. Widths are
        /// reduced from their current values, so each call narrows the grid and combo box again.
        /// </summary>
        public void fillData()
        {
            this.taDiel.Fill((dsVstupyDielStavba.DIELDataTable) this.dsVstupyDlSt.DIEL);
            this.edited = false;
            if (this.DsNs == 1)
            {
                this.bsDiel.Filter = "ds_cpan = '" + this.cpanFilt + "'";
                this.dgvZmeny.Columns["dscpa"].Visible = false;
                this.dgvZmeny.Columns["dsdrn"].Visible = false;
                this.dgvZmeny.Width = (this.dgvZmeny.Width - this.dgvZmeny.Columns["dscpa"].Width) - this.dgvZmeny.Columns["dsdrn"].Width;
                this.cmbParc.Width -= 10;
                this.label1.Text = "Parcela DS " + this.lcpa;
                this.lblZbyt.Text = "Zvyšok";
            }
            else
            {
                this.bsDiel.Filter = "ns_cpan = '" + this.cpanFilt + "'";
                this.dgvZmeny.Columns["nscpa"].Visible = false;
                this.dgvZmeny.Width -= this.dgvZmeny.Columns["nscpa"].Width;
                this.label1.Text = "Parcela NS " + this.lcpa;
                this.lblZbyt.Text = "Rozdiel";
            }
            this.label1.Text = this.label1.Text + ((this.ldrn == 1) ? " C - Kn" : ((this.ldrn == 2) ? " E - Kn" : " Pk"));
            base.Width = (this.dgvZmeny.Location.X + this.dgvZmeny.Width) + 0x1c;
            this.cmbParc.DataSource = this.cmbSrc;
            this.cmbParc.DisplayMember = "cpa";
            this.cmbParc.ValueMember = "cpan";
            if (this.dgvZmeny.RowCount == 0)
            {
                this.btnAdd_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Copies the editors into dtRow1 and returns true only if every step succeeds. A new row
        /// is also added to the table here, but nothing is sent to the database.
        /// </summary>
        private bool gather2Drow(dsVstupyDielStavba.DIELRow dtRow1, bool newRec)
        {
            bool flag = false;
            string text = string.Empty;
            try
            {
                // Parsing fails on empty or non-numeric text. For a row already in the table, a
                // duplicate cdi fails on this assignment; the message is recognised by the word
                // "unique".
                dtRow1["cdi"] = uint.Parse(this.tbDiel.Text);
                flag = true;
            }
            catch (Exception exception)
            {
                if (exception.Message.Contains("unique"))
                {
                    text = "Číslo dielu je už použité.";
                    this.tbDiel.Focus();
                }
                else
                {
                    text = exception.Message;
                }
                MessageBox.Show(text, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                flag = false;
            }
            if (flag)
            {
                // Empty area is stored as a database null; other text is converted by the column
                // itself.
                if (string.IsNullOrEmpty(this.tbVym.Text))
                {
                    dtRow1["vym"] = DBNull.Value;
                }
                else
                {
                    dtRow1["vym"] = this.tbVym.Text;
                }
                dtRow1["ZMENY_Id"] = 0;
                string parcString = string.Empty;
                // Defaults used when no combo item is selected, which is allowed only in vecneBrem
                // mode.
                byte num = 1;
                bool flag2 = true;
                if (this.cmbParc.SelectedIndex > -1)
                {
                    // StrParcStr turns the selected cpan into the parcel text and its drn code; a
                    // false result rejects the row.
                    flag2 = this.hlFn.StrParcStr(this.cmbParc.SelectedValue.ToString(), out parcString, out num);
                }
                else if (!this.vb)
                {
                    flag2 = false;
                }
                if (flag2)
                {
                    // The edited parcel fills its own side from lcpa, cpanFilt and ldrn, and the
                    // combo parcel fills the other side. In vecneBrem mode the row is always
                    // written as the ds side with empty ns text, whatever DsNs is.
                    if ((this.DsNs == 1) || this.vb)
                    {
                        dtRow1["ds_cpa"] = this.lcpa;
                        dtRow1["ds_cpan"] = this.cpanFilt;
                        dtRow1["ds_drn"] = this.ldrn;
                        if (this.vb)
                        {
                            dtRow1["ns_cpan"] = "";
                            dtRow1["ns_cpa"] = "";
                        }
                        else
                        {
                            dtRow1["ns_cpan"] = this.cmbParc.SelectedValue;
                            dtRow1["ns_cpa"] = parcString;
                        }
                        dtRow1["ns_drn"] = num;
                    }
                    else
                    {
                        dtRow1["ns_cpa"] = this.lcpa;
                        dtRow1["ns_cpan"] = this.cpanFilt;
                        dtRow1["ns_drn"] = this.ldrn;
                        dtRow1["ds_cpa"] = parcString;
                        dtRow1["ds_cpan"] = this.cmbParc.SelectedValue;
                        dtRow1["ds_drn"] = num;
                    }
                }
                else
                {
                    flag = false;
                    MessageBox.Show("Chyba údajov z roztváracieho zoznamu.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // Existing rows were changed in place above; only a new row still has to be added.
                // Adding it is where a detached row's null or duplicate cdi is detected.
                if (newRec && flag)
                {
                    try
                    {
                        this.dsVstupyDlSt.DIEL.Rows.Add(dtRow1);

                    }
                    catch (Exception exception2)
                    {
                        flag = false;
                        if (exception2.Message.Contains("null"))
                        {
                            text = text + "Číslo dielu nemôže byť prázdne. ";
                        }
                        else if (exception2.Message.Contains("unique"))
                        {
                            text = text + "Duplicita čísla dielu. ";
                        }
                        MessageBox.Show(text, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Uses the same filter expression as bsDiel, so the totals match the rows in the grid.
        /// </summary>
        private void pocty()
        {
            this.pocdielov = (int) this.dsVstupyDlSt.DIEL.Compute("Count(cdi)", this.bsDiel.Filter);
            try
            {
                // Sum yields DBNull when no row matches or all vym are null. Convert then throws,
                // and the sum becomes 0. Example: lvym 1200 with parts of 500 and 300 gives a sum
                // of 800 and a remainder of 400.
                this.lSumDiel = Convert.ToInt32(this.dsVstupyDlSt.DIEL.Compute("Sum(vym)", this.bsDiel.Filter));
            }
            catch
            {
                this.lSumDiel = 0;
            }
            this.tbSumVym.Text = this.lSumDiel.ToString();
            this.tbZbyt.Text = (this.lvym - this.lSumDiel).ToString();
        }

        private void scatter2tb()
        {
            if (this.bsDiel.Current != null)
            {
                DataRowView current = this.bsDiel.Current as DataRowView;
                this.tbDiel.Text = (current["cdi"] == DBNull.Value) ? "" : current["cdi"].ToString();
                this.tbVym.Text = (current["vym"] == DBNull.Value) ? "" : current["vym"].ToString();
                if (this.DsNs == 1)
                {
                    // Loads the other-side parcel into the combo box, mirroring the columns
                    // gather2Drow writes for this DsNs.
                    this.cmbParc.SelectedValue = current["ns_cpan"];
                }
                else
                {
                    this.cmbParc.SelectedValue = current["ds_cpan"];
                }
            }
            // Runs even when there is no current row, so the totals refresh after the filter
            // empties the grid.
            this.pocty();
        }

        private void disableControlsVb()
        {
            this.cmbParc.Enabled = false;
        }

        private void frmZmeny_Deactivate(object sender, EventArgs e)
        {
            // Refreshes the totals when focus leaves the form, so a caller reading dielCnt or
            // dielSum sees current values.
            this.pocty();
        }

        private void bsDiel_CurrentChanged(object sender, EventArgs e)
        {
            this.scatter2tb();
        }

        private void btnAcceptChanges_Click(object sender, EventArgs e)
        {
            // Commits any pending edit on the binding source before the row is read or replaced.
            this.bsDiel.EndEdit();
            if (this.dgvZmeny.RowCount == 0)
            {
                // An empty grid has no current row to overwrite, so a new row is forced.
                this.addRec = true;
            }
            dsVstupyDielStavba.DIELRow row;
            if (this.addRec)
            {
                row = this.dsVstupyDlSt.DIEL.NewDIELRow();
            }
            else
            {
                row = (dsVstupyDielStavba.DIELRow) ((DataRowView) this.dgvZmeny.CurrentRow.DataBoundItem).Row;
            }
            bool flag = true;
            flag = this.gather2Drow(row, this.addRec);
            if (!flag)
            {
                string text = "Riadok sa nedá zapísať, odstráňte chyby.";
                MessageBox.Show(text, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                // Writes only this row. AcceptChanges then marks the whole table unchanged so a
                // later Update does not send it again.
                this.taDiel.Update(row);
                this.dsVstupyDlSt.DIEL.AcceptChanges();
            }
            // Cleared even after a failed add, so the next accept overwrites the current row
            // unless Add is pressed again or the grid is empty.
            this.addRec = false;
            this.pocty();
            this.edited = true;
        }
        /// <summary>
        /// Only switches to add mode and clears the two text boxes; the combo box keeps its
        /// selection.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.addRec = true;
            this.tbDiel.Text = "";
            this.tbVym.Text = "";
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.DeleteGridRow(this.dgvZmeny) == string.Empty)
            {
                // DeleteGridRow returns an empty string on every path, so this always runs. It
                // sends only rows in the Deleted state, which is none when the user declined or
                // nothing was selected.
                this.taDiel.Update(this.dsVstupyDlSt.DIEL.Select("", "", DataViewRowState.Deleted));
                this.pocty();
            }
        }

        /// <summary>
        /// MultiSelect is off, so at most one row is selected. Rows must be selected by their row
        /// header.
        /// </summary>
        private string DeleteGridRow(DataGridView dgv)
        {
            string text = string.Empty;
            int count = dgv.SelectedRows.Count;
            if (count > 0)
            {
                if (MessageBox.Show("Naozaj zmazať " + dgv.SelectedRows.Count + " vybratých riadkov?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Walks backwards because each deleted row leaves the filtered view, which
                    // would shift the indexes of later selections.
                    for (int i = count - 1; i >= 0; i--)
                    {
                        ((DataRowView)dgv.SelectedRows[i].DataBoundItem).Delete();   // Mono's Rows.Remove leaves the bound row
                    }
                }
            }
            else
            {
                MessageBox.Show("Nie je vybratý žiadny riadok. (Riadok alebo riadky vyznačte pomocou oblasti na ľavej strane riadku tabuľky.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return text;
        }

        /// <summary>
        /// Accepts only 1 through 9999 (0x270f). Empty, signed or non-numeric text fails to parse
        /// and takes the catch path. Cancelling keeps the focus in the box until it is corrected.
        /// </summary>
        private void tbDiel_Validating(object sender, CancelEventArgs e)
        {
            string text = "Diel musí byť číslo od 1 do 9999.";
            try
            {
                uint num = uint.Parse(this.tbDiel.Text);
                if ((num > 0x270f) || (num < 1))
                {
                    e.Cancel = true;
                    this.errorProvider1.SetError(this.tbDiel, text);
                    this.tbDiel.Select(0, this.tbDiel.Text.Length);
                }
                else
                {
                    this.errorProvider1.SetError(this.tbDiel, "");
                }
            }
            catch
            {
                e.Cancel = true;
                this.errorProvider1.SetError(this.tbDiel, text);
            }
        }

        /// <summary>
        /// Clears the error mark once validation has passed.
        /// </summary>
        private void tbDiel_Validated(object sender, EventArgs e)
        {
            this.errorProvider1.SetError(this.tbDiel, "");
        }

        /// <summary>
        /// Accepts 0 through 99,999,999 (0x5f5e0ff). Empty text fails to parse, so the box cannot
        /// be left empty by the user.
        /// </summary>
        private void tbVym_Validating(object sender, CancelEventArgs e)
        {
            string text = "Výmera musí byť číslo od 0 do 99 999 999.";
            try
            {
                uint num = uint.Parse(this.tbVym.Text);
                if ((num > 0x5f5e0ffL) || (num < 0L))
                {
                    e.Cancel = true;
                    this.errorProvider1.SetError(this.tbVym, text);
                    this.tbVym.Select(0, this.tbVym.Text.Length);
                }
                else
                {
                    this.errorProvider1.SetError(this.tbVym, "");
                }
            }
            catch
            {
                e.Cancel = true;
                this.errorProvider1.SetError(this.tbVym, text);
            }
        }

        /// <summary>
        /// Clears the error mark once the area value has passed validation.
        /// </summary>
        private void tbVym_Validated(object sender, EventArgs e)
        {
            this.errorProvider1.SetError(this.tbVym, "");
        }
    }
}
