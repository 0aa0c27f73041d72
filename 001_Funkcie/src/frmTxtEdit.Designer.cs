namespace Funkcie
{
    partial class frmTxtEdit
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTxtEdit));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnFont = new System.Windows.Forms.ToolStripButton();
            this.tsLblFont = new System.Windows.Forms.ToolStripLabel();
            this.tsBtnBold = new System.Windows.Forms.ToolStripButton();
            this.tsBtnItal = new System.Windows.Forms.ToolStripButton();
            this.tsBtnUnderlin = new System.Windows.Forms.ToolStripButton();
            this.tsBtnColor = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnAlignLeft = new System.Windows.Forms.ToolStripButton();
            this.tsBtnAlignCenter = new System.Windows.Forms.ToolStripButton();
            this.tsBtnAlignRight = new System.Windows.Forms.ToolStripButton();
            this.tsBtnAlignJustify = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnSave = new System.Windows.Forms.ToolStripButton();
            this.tsTbMargin = new System.Windows.Forms.ToolStripTextBox();
            this.tsBtnPageSetup = new System.Windows.Forms.ToolStripButton();
            this.tsBtnPrintPrev = new System.Windows.Forms.ToolStripButton();
            this.tsBtnPrint = new System.Windows.Forms.ToolStripButton();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.panelPage = new System.Windows.Forms.Panel();
            this.rtbAdvTextedit = new Funkcie.AdvRichTextBox();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.toolStrip2.SuspendLayout();
            this.panelPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator2,
            this.tsBtnFont,
            this.tsLblFont,
            this.tsBtnBold,
            this.tsBtnItal,
            this.tsBtnUnderlin,
            this.tsBtnColor,
            this.toolStripSeparator1,
            this.toolStripSeparator3,
            this.tsBtnAlignLeft,
            this.tsBtnAlignCenter,
            this.tsBtnAlignRight,
            this.tsBtnAlignJustify,
            this.toolStripSeparator4,
            this.tsBtnSave,
            this.tsTbMargin,
            this.tsBtnPageSetup,
            this.tsBtnPrintPrev,
            this.tsBtnPrint});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip2.Size = new System.Drawing.Size(529, 25);
            this.toolStrip2.TabIndex = 2;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtnFont
            // 
            this.tsBtnFont.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnFont.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnFont.Image")));
            this.tsBtnFont.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnFont.Name = "tsBtnFont";
            this.tsBtnFont.Size = new System.Drawing.Size(23, 22);
            this.tsBtnFont.Text = "toolStripButton2";
            this.tsBtnFont.ToolTipText = "Výber fontu";
            this.tsBtnFont.Click += new System.EventHandler(this.tsBtnFont_Click);
            // 
            // tsLblFont
            // 
            this.tsLblFont.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.tsLblFont.ImageTransparentColor = System.Drawing.Color.Black;
            this.tsLblFont.Name = "tsLblFont";
            this.tsLblFont.Size = new System.Drawing.Size(85, 22);
            this.tsLblFont.Text = "nastavený font";
            // 
            // tsBtnBold
            // 
            this.tsBtnBold.CheckOnClick = true;
            this.tsBtnBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnBold.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnBold.Image")));
            this.tsBtnBold.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnBold.Name = "tsBtnBold";
            this.tsBtnBold.Size = new System.Drawing.Size(23, 22);
            this.tsBtnBold.Text = "toolStripButton3";
            this.tsBtnBold.ToolTipText = "Tučné";
            this.tsBtnBold.Click += new System.EventHandler(this.tsBtnBold_Click);
            // 
            // tsBtnItal
            // 
            this.tsBtnItal.CheckOnClick = true;
            this.tsBtnItal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnItal.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnItal.Image")));
            this.tsBtnItal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnItal.Name = "tsBtnItal";
            this.tsBtnItal.Size = new System.Drawing.Size(23, 22);
            this.tsBtnItal.Text = "toolStripButton4";
            this.tsBtnItal.ToolTipText = "Kurzíva";
            this.tsBtnItal.Click += new System.EventHandler(this.tsBtnItal_Click);
            // 
            // tsBtnUnderlin
            // 
            this.tsBtnUnderlin.CheckOnClick = true;
            this.tsBtnUnderlin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnUnderlin.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnUnderlin.Image")));
            this.tsBtnUnderlin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnUnderlin.Name = "tsBtnUnderlin";
            this.tsBtnUnderlin.Size = new System.Drawing.Size(23, 22);
            this.tsBtnUnderlin.Text = "toolStripButton1";
            this.tsBtnUnderlin.ToolTipText = "Podčiarknuté";
            this.tsBtnUnderlin.Click += new System.EventHandler(this.tsBtnUnderlin_Click);
            // 
            // tsBtnColor
            // 
            this.tsBtnColor.BackColor = System.Drawing.SystemColors.Control;
            this.tsBtnColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.tsBtnColor.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnColor.Image")));
            this.tsBtnColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnColor.Name = "tsBtnColor";
            this.tsBtnColor.Size = new System.Drawing.Size(23, 22);
            this.tsBtnColor.Text = "C";
            this.tsBtnColor.ToolTipText = "Farba písma";
            this.tsBtnColor.Click += new System.EventHandler(this.tsBtnColor_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtnAlignLeft
            // 
            this.tsBtnAlignLeft.Checked = true;
            this.tsBtnAlignLeft.CheckOnClick = true;
            this.tsBtnAlignLeft.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsBtnAlignLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnAlignLeft.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnAlignLeft.Image")));
            this.tsBtnAlignLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnAlignLeft.Name = "tsBtnAlignLeft";
            this.tsBtnAlignLeft.Size = new System.Drawing.Size(23, 22);
            this.tsBtnAlignLeft.Text = "toolStripButton2";
            this.tsBtnAlignLeft.ToolTipText = "Zarovnať vľavo";
            this.tsBtnAlignLeft.Click += new System.EventHandler(this.tsBtnAlignLeft_Click);
            // 
            // tsBtnAlignCenter
            // 
            this.tsBtnAlignCenter.CheckOnClick = true;
            this.tsBtnAlignCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnAlignCenter.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnAlignCenter.Image")));
            this.tsBtnAlignCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnAlignCenter.Name = "tsBtnAlignCenter";
            this.tsBtnAlignCenter.Size = new System.Drawing.Size(23, 22);
            this.tsBtnAlignCenter.Text = "toolStripButton1";
            this.tsBtnAlignCenter.ToolTipText = "Zarovnať na stred";
            this.tsBtnAlignCenter.Click += new System.EventHandler(this.tsBtnAlignCenter_Click);
            // 
            // tsBtnAlignRight
            // 
            this.tsBtnAlignRight.CheckOnClick = true;
            this.tsBtnAlignRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnAlignRight.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnAlignRight.Image")));
            this.tsBtnAlignRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnAlignRight.Name = "tsBtnAlignRight";
            this.tsBtnAlignRight.Size = new System.Drawing.Size(23, 22);
            this.tsBtnAlignRight.Text = "toolStripButton1";
            this.tsBtnAlignRight.ToolTipText = "Zarovnať vpravo";
            this.tsBtnAlignRight.Click += new System.EventHandler(this.tsBtnAlignRight_Click);
            // 
            // tsBtnAlignJustify
            // 
            this.tsBtnAlignJustify.AccessibleName = "tsBtnAlignJustify";
            this.tsBtnAlignJustify.CheckOnClick = true;
            this.tsBtnAlignJustify.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnAlignJustify.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnAlignJustify.Image")));
            this.tsBtnAlignJustify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnAlignJustify.Name = "tsBtnAlignJustify";
            this.tsBtnAlignJustify.Size = new System.Drawing.Size(23, 22);
            this.tsBtnAlignJustify.Text = "toolStripButton1";
            this.tsBtnAlignJustify.ToolTipText = "Zarovnať do bloku";
            this.tsBtnAlignJustify.Click += new System.EventHandler(this.tsBtnAlignJustify_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtnSave
            // 
            this.tsBtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnSave.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnSave.Image")));
            this.tsBtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnSave.Name = "tsBtnSave";
            this.tsBtnSave.Size = new System.Drawing.Size(23, 22);
            this.tsBtnSave.Text = "toolStripButton1";
            this.tsBtnSave.ToolTipText = "Ulož súbor v RTF formáte";
            this.tsBtnSave.Click += new System.EventHandler(this.tsBtnSave_Click);
            // 
            // tsTbMargin
            // 
            this.tsTbMargin.Name = "tsTbMargin";
            this.tsTbMargin.Size = new System.Drawing.Size(25, 25);
            this.tsTbMargin.Text = "10";
            this.tsTbMargin.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tsTbMargin.ToolTipText = "Okraje textu [mm]";
            this.tsTbMargin.TextChanged += new System.EventHandler(this.tsTbMargin_TextChanged);
            // 
            // tsBtnPageSetup
            // 
            this.tsBtnPageSetup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnPageSetup.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnPageSetup.Image")));
            this.tsBtnPageSetup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnPageSetup.Name = "tsBtnPageSetup";
            this.tsBtnPageSetup.Size = new System.Drawing.Size(23, 22);
            this.tsBtnPageSetup.Text = "toolStripButton1";
            this.tsBtnPageSetup.ToolTipText = "Nastavenie strany";
            this.tsBtnPageSetup.Click += new System.EventHandler(this.tsBtnPageSetup_Click);
            // 
            // tsBtnPrintPrev
            // 
            this.tsBtnPrintPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnPrintPrev.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnPrintPrev.Image")));
            this.tsBtnPrintPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnPrintPrev.Name = "tsBtnPrintPrev";
            this.tsBtnPrintPrev.Size = new System.Drawing.Size(23, 22);
            this.tsBtnPrintPrev.Text = "toolStripButton1";
            this.tsBtnPrintPrev.ToolTipText = "Náhľad tlače";
            this.tsBtnPrintPrev.Click += new System.EventHandler(this.tsBtnPrintPrev_Click);
            // 
            // tsBtnPrint
            // 
            this.tsBtnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnPrint.Image")));
            this.tsBtnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnPrint.Name = "tsBtnPrint";
            this.tsBtnPrint.Size = new System.Drawing.Size(23, 22);
            this.tsBtnPrint.Text = "toolStripButton1";
            this.tsBtnPrint.ToolTipText = "Tlač dokumentu";
            this.tsBtnPrint.Click += new System.EventHandler(this.tsBtnPrint_Click);
            // 
            // panelPage
            // 
            this.panelPage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelPage.AutoScroll = true;
            this.panelPage.AutoScrollMargin = new System.Drawing.Size(50, 60);
            this.panelPage.BackColor = System.Drawing.SystemColors.Window;
            this.panelPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPage.Controls.Add(this.rtbAdvTextedit);
            this.panelPage.Location = new System.Drawing.Point(3, 28);
            this.panelPage.Name = "panelPage";
            this.panelPage.Size = new System.Drawing.Size(519, 207);
            this.panelPage.TabIndex = 3;
            // 
            // rtbAdvTextedit
            // 
            this.rtbAdvTextedit.Location = new System.Drawing.Point(3, 3);
            this.rtbAdvTextedit.Name = "rtbAdvTextedit";
            this.rtbAdvTextedit.SelectionAlignment = Funkcie.TextAlign.Left;
            this.rtbAdvTextedit.Size = new System.Drawing.Size(494, 177);
            this.rtbAdvTextedit.TabIndex = 4;
            this.rtbAdvTextedit.Text = "";
            // 
            // pageSetupDialog1
            // 
            this.pageSetupDialog1.Document = this.printDocument1;
            this.pageSetupDialog1.EnableMetric = true;
            // 
            // printDocument1
            // 
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Rich Text |*.rtf";
            this.saveFileDialog1.RestoreDirectory = true;
            // 
            // printDialog1
            // 
            this.printDialog1.Document = this.printDocument1;
            this.printDialog1.UseEXDialog = true;
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Document = this.printDocument1;
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // frmTxtEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(529, 577);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.panelPage);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmTxtEdit";
            this.Text = "Textový editor";
            this.Load += new System.EventHandler(this.frmTxtEdit_Load);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.panelPage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsBtnFont;
        private System.Windows.Forms.ToolStripLabel tsLblFont;
        private System.Windows.Forms.ToolStripButton tsBtnBold;
        private System.Windows.Forms.ToolStripButton tsBtnItal;
        private System.Windows.Forms.ToolStripButton tsBtnUnderlin;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.ToolStripButton tsBtnColor;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.ToolStripButton tsBtnPageSetup;
        private System.Windows.Forms.Panel panelPage;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        private System.Windows.Forms.ToolStripButton tsBtnAlignLeft;
        private System.Windows.Forms.ToolStripButton tsBtnAlignCenter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsBtnAlignRight;
        private System.Windows.Forms.ToolStripButton tsBtnAlignJustify;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripTextBox tsTbMargin;
        private System.Windows.Forms.ToolStripButton tsBtnSave;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripButton tsBtnPrint;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.ToolStripButton tsBtnPrintPrev;
        private Funkcie.AdvRichTextBox rtbAdvTextedit;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
    }
}
