/*
 * Dialog that collects how a TXT coordinate file is laid out: column order, separator, sign
 * inversion, an optional quality code and cadastral-area and ZPMZ numbers. The constructor sets
 * the preselected format, and Load applies it to the combo box. The Deactivate handler, which
 * FormClosing also runs, turns control values into the backing fields that polia, doplnKval, cKu
 * and cZpmz return. By contrast, separ, invertXY and trimSpaces read the controls at the moment
 * they are called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Funkcie
{
    public class frmSurTxt : Form
    {
        int surSys;
        string dopKval1;   //doplnenie kodu kvality
        string polia1 = "";
        string cKu1 = "";
        string cZpmz1 = "";
        public byte format = 1;     //default format 1

        /// <summary>
        /// format1 becomes cmbFormat.SelectedIndex on Load, so it must be 0–6 to match the seven
        /// listed layouts.
        /// </summary>
        public frmSurTxt(int ss, byte format1)
        {
            InitializeComponent();
            surSys = ss;
            format = format1;
        }

        //nazvy stlpcov v TXT
        public string polia 
        {
            get { return polia1;}
            set { polia1 = value; }
        }
        //vracia oddelovac stlpcov
        public string separ   
        {
            get { return getSepar();}
        }
        public bool invertXY
        {
            get { return chbInvertXY.Checked; }
        }
        public string doplnKval
        {
            get { return dopKval1; }
        }
        public string cKu
        {
            get { return cKu1; }
        }
        public string cZpmz
        {
            get { return cZpmz1; }
        }
        public bool trimSpaces //odstranit ak viac ako jeden oddelovac
        {
            get { return rbNspaces.Checked; }
        }
        private void frmSurTxt_Load(object sender, EventArgs e)
        {
            cmbFormat.SelectedIndex = format; //default
            cmbKodKval.SelectedIndex = 0;
        }

        /// <summary>
        /// The public properties read these fields, so they keep their old values until the form
        /// has been deactivated or closed once.
        /// </summary>
        private void frmSurTxt_Deactivate(object sender, EventArgs e)
        {
            this.Tag = cmbFormat.SelectedIndex;
            polia1 = getPolia(cmbFormat.Text);
            // Null when the checkbox is unchecked; otherwise one of "1", "3", "4" or "5".
            dopKval1 = chbKodKval.Checked ? cmbKodKval.SelectedItem.ToString() : null;

            // Example: CKU "5" gives " 5". ZPMZ "12" gives "0012" when CKU is filled and "  12"
            // when CKU is blank.
            cKu1 = tbCku.Text.PadLeft(2, ' ');
            Char znak = (string.IsNullOrEmpty(tbCku.Text.Trim())) ? ' ' : '0';      //doplnit z lava medzery alebo nuly podla toho ci je CKU vyplnene
            cZpmz1 = tbCzpmz.Text.PadLeft(4, znak);
           
        }

        string getSepar() //vracia oddelovac stlpcov
        {
            string separ = "";
            // Both space options return a single space. trimSpaces then tells the caller whether
            // runs of spaces count as one separator.
            if (rbSpace.Checked || rbNspaces.Checked) { separ = " "; }
            else if (rbTab.Checked) { separ = "\t"; }
            else if (rbChar.Checked) { separ = tbChar.Text; }
            return separ;
        }
        string getPolia(string stlpce) //vracia polia
        {
            // Example: "č. bodu, Y, X, Výška, Poznámka, Kvalita" becomes "cb, Y, X, Z, poz,
            // Kvalita". Other column names pass through unchanged.
            stlpce = stlpce.Replace("č. bodu", "cb");
            stlpce = stlpce.Replace("Výška", "Z");
            stlpce = stlpce.Replace("Poznámka", "poz");
            return stlpce;
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSurTxt));
            this.label1 = new System.Windows.Forms.Label();
            this.cmbFormat = new System.Windows.Forms.ComboBox();
            this.chbInvertXY = new System.Windows.Forms.CheckBox();
            this.tbChar = new System.Windows.Forms.TextBox();
            this.rbSpace = new System.Windows.Forms.RadioButton();
            this.rbTab = new System.Windows.Forms.RadioButton();
            this.rbChar = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chbKodKval = new System.Windows.Forms.CheckBox();
            this.cmbKodKval = new System.Windows.Forms.ComboBox();
            this.chbDoplCb = new System.Windows.Forms.CheckBox();
            this.tbCku = new System.Windows.Forms.TextBox();
            this.tbCzpmz = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.rbNspaces = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(195, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Formát súboru (stĺpcov môže byť menej)";
            // 
            // cmbFormat
            // 
            this.cmbFormat.FormattingEnabled = true;
            this.cmbFormat.Items.AddRange(new object[] {
            "č. bodu, Y, X, Výška, Poznámka, Kvalita",
            "č. bodu, Y, X, Výška, Kvalita, Poznámka",
            "č. bodu, X, Y, Výška, Poznámka, Kvalita",
            "č. bodu, X, Y, Výška, Kvalita, Poznámka",
            "č. bodu, Y, X, Poznámka, Kvalita",
            "č. bodu, Y, X, Kvalita, Poznámka",
            "č. bodu, Y, X, Výška, B, L, H, Kvalita, Poznámka"});
            this.cmbFormat.Location = new System.Drawing.Point(15, 35);
            this.cmbFormat.Name = "cmbFormat";
            this.cmbFormat.Size = new System.Drawing.Size(227, 21);
            this.cmbFormat.TabIndex = 1;
            // 
            // chbInvertXY
            // 
            this.chbInvertXY.AutoSize = true;
            this.chbInvertXY.Location = new System.Drawing.Point(19, 62);
            this.chbInvertXY.Name = "chbInvertXY";
            this.chbInvertXY.Size = new System.Drawing.Size(152, 17);
            this.chbInvertXY.TabIndex = 2;
            this.chbInvertXY.Text = "Invertovať znamienko Y, X";
            this.chbInvertXY.UseVisualStyleBackColor = true;
            // 
            // tbChar
            // 
            this.tbChar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbChar.Location = new System.Drawing.Point(66, 62);
            this.tbChar.MaxLength = 1;
            this.tbChar.Name = "tbChar";
            this.tbChar.Size = new System.Drawing.Size(15, 26);
            this.tbChar.TabIndex = 5;
            this.tbChar.Text = ",";
            // 
            // rbSpace
            // 
            this.rbSpace.AutoSize = true;
            this.rbSpace.Checked = true;
            this.rbSpace.Location = new System.Drawing.Point(6, 20);
            this.rbSpace.Name = "rbSpace";
            this.rbSpace.Size = new System.Drawing.Size(65, 17);
            this.rbSpace.TabIndex = 0;
            this.rbSpace.Text = "medzera";
            this.rbSpace.UseVisualStyleBackColor = true;
            // 
            // rbTab
            // 
            this.rbTab.AutoSize = true;
            this.rbTab.Location = new System.Drawing.Point(6, 43);
            this.rbTab.Name = "rbTab";
            this.rbTab.Size = new System.Drawing.Size(66, 17);
            this.rbTab.TabIndex = 1;
            this.rbTab.Text = "tabelátor";
            this.rbTab.UseVisualStyleBackColor = true;
            // 
            // rbChar
            // 
            this.rbChar.AutoSize = true;
            this.rbChar.Location = new System.Drawing.Point(6, 66);
            this.rbChar.Name = "rbChar";
            this.rbChar.Size = new System.Drawing.Size(48, 17);
            this.rbChar.TabIndex = 3;
            this.rbChar.Text = "znak";
            this.rbChar.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbNspaces);
            this.groupBox1.Controls.Add(this.tbChar);
            this.groupBox1.Controls.Add(this.rbChar);
            this.groupBox1.Controls.Add(this.rbTab);
            this.groupBox1.Controls.Add(this.rbSpace);
            this.groupBox1.Location = new System.Drawing.Point(20, 85);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(120, 122);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Oddeľovač";
            // 
            // chbKodKval
            // 
            this.chbKodKval.AutoSize = true;
            this.chbKodKval.Location = new System.Drawing.Point(148, 92);
            this.chbKodKval.Name = "chbKodKval";
            this.chbKodKval.Size = new System.Drawing.Size(117, 17);
            this.chbKodKval.TabIndex = 5;
            this.chbKodKval.Text = "Doplniť kód kvality ";
            this.chbKodKval.UseVisualStyleBackColor = true;
            // 
            // cmbKodKval
            // 
            this.cmbKodKval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKodKval.FormattingEnabled = true;
            this.cmbKodKval.Items.AddRange(new object[] {
            "1",
            "3",
            "4",
            "5"});
            this.cmbKodKval.Location = new System.Drawing.Point(268, 90);
            this.cmbKodKval.Name = "cmbKodKval";
            this.cmbKodKval.Size = new System.Drawing.Size(45, 21);
            this.cmbKodKval.TabIndex = 6;
            // 
            // chbDoplCb
            // 
            this.chbDoplCb.AutoSize = true;
            this.chbDoplCb.Location = new System.Drawing.Point(148, 126);
            this.chbDoplCb.Name = "chbDoplCb";
            this.chbDoplCb.Size = new System.Drawing.Size(157, 17);
            this.chbDoplCb.TabIndex = 7;
            this.chbDoplCb.Text = "Doplniť skrátené číslo bodu";
            this.chbDoplCb.UseVisualStyleBackColor = true;
            // 
            // tbCku
            // 
            this.tbCku.Location = new System.Drawing.Point(169, 161);
            this.tbCku.MaxLength = 2;
            this.tbCku.Name = "tbCku";
            this.tbCku.Size = new System.Drawing.Size(38, 20);
            this.tbCku.TabIndex = 8;
            // 
            // tbCzpmz
            // 
            this.tbCzpmz.Location = new System.Drawing.Point(224, 161);
            this.tbCzpmz.MaxLength = 4;
            this.tbCzpmz.Name = "tbCzpmz";
            this.tbCzpmz.Size = new System.Drawing.Size(38, 20);
            this.tbCzpmz.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(161, 145);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "č. kat.úz.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(218, 145);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "č. ZPMZ";
            // 
            // rbNspaces
            // 
            this.rbNspaces.AutoSize = true;
            this.rbNspaces.Location = new System.Drawing.Point(6, 89);
            this.rbNspaces.Name = "rbNspaces";
            this.rbNspaces.Size = new System.Drawing.Size(84, 17);
            this.rbNspaces.TabIndex = 6;
            this.rbNspaces.Text = "viac medzier";
            this.rbNspaces.UseVisualStyleBackColor = true;
            // 
            // frmSurTxt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(329, 219);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbCzpmz);
            this.Controls.Add(this.tbCku);
            this.Controls.Add(this.chbDoplCb);
            this.Controls.Add(this.cmbKodKval);
            this.Controls.Add(this.chbKodKval);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chbInvertXY);
            this.Controls.Add(this.cmbFormat);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSurTxt";
            this.Text = "Pravouhlé súradnice";
            this.Deactivate += new System.EventHandler(this.frmSurTxt_Deactivate);
            this.FormClosing += (s, e) => this.frmSurTxt_Deactivate(s, e);   // Mono raises no Deactivate when the dialog closes
            this.Load += new System.EventHandler(this.frmSurTxt_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private IContainer components;
        private Label label1;
        private ComboBox cmbFormat;
        private CheckBox chbInvertXY;
        private TextBox tbChar;
        private RadioButton rbSpace;
        private RadioButton rbTab;
        private RadioButton rbChar;
        private GroupBox groupBox1;
        private CheckBox chbKodKval;
        private ComboBox cmbKodKval;
        private CheckBox chbDoplCb;
        private TextBox tbCku;
        private TextBox tbCzpmz;
        private Label label2;
        private Label label3;
        private RadioButton rbNspaces;

    }
}
