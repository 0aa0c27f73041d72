/*
 * A page-shaped rich-text editor form: it sizes a panel to A4 width at the screen's DPI, insets
 * the rich text box by a margin in millimetres, and loads the RTF handed to the constructor.
 * Toolbar handlers change the font, the style bits, the colour and the paragraph alignment of the
 * current selection. The margin box updates both the on-screen inset and the print margins. Saving
 * writes the box to a file chosen in a dialog seeded from intDir and fileName. Printing, preview
 * and page setup all share printDocument1, whose BeginPrint and PrintPage handlers walk the text
 * page by page through checkPrint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace Funkcie
{
    public partial class frmTxtEdit : Form
    {  // privatni hodnoty a nastavenia
        /// <summary>
        /// RTF given to the constructor; it is not applied there but only in frmTxtEdit_Load, after
        /// the layout is sized.
        /// </summary>
        private string rtfText = "";
        private string mesTitle = "Editor";
        /// <summary>
        /// Screen resolution, read once in Load; every millimetre-to-pixel conversion multiplies by
        /// it, so the margin handler gives wrong sizes if it runs before Load.
        /// </summary>
        private float dpiY, dpiX;
        /// <summary>
        /// Inches per millimetre; mm * mm2inch * dpi gives pixels, and mm * mm2inch * 100 gives the
        /// hundredths of an inch used by printing Margins.
        /// </summary>
        private float mm2inch = 0.0393701F;
        /// <summary>
        /// On-screen margin in millimetres, shown in tsTbMargin and changed only by the margin
        /// handler.
        /// </summary>
        private int okraje = 15;
        /// <summary>
        /// Page width and height in screen pixels, and okraje converted to pixels; A4widPix is
        /// computed once in Load and reused by the margin handler.
        /// </summary>
        private int A4widPix, A4highPix, initMargins = 15;
        /// <summary>
        /// Print margin in millimetres, kept equal to okraje once the user edits the margin box.
        /// </summary>
        private int prntMarg = 20;
        /// <summary>
        /// Index of the first character not yet printed; reset per print job and advanced by each
        /// PrintPage call.
        /// </summary>
        private int checkPrint;
        private string initDirectory = "";
        private string filName = "";

        public frmTxtEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the document for Load to put into the box once the form is laid out.
        /// </summary>
        public frmTxtEdit(string rtfText1)
        {
            InitializeComponent();
            rtfText = rtfText1;
        }

        // verejne vlastnosti objektu - pociatocny adresar vo FildDialogu a nazov suboru
        public string intDir
        {
            get { return initDirectory; }
            set { initDirectory = value; }
        }

        public string fileName
        {
            get { return filName; }
            set { filName = value; }
        }

        private void frmTxtEdit_Load(object sender, EventArgs e)
        {
            // The form's own Graphics gives the DPI of the screen it is created on; it is disposed
            // at once because only the two values are needed.
            Graphics g = this.CreateGraphics();
            dpiX = g.DpiX;
            dpiY = g.DpiY;
            g.Dispose();
            
            // At 96 dpi: 210 * 0.0393701 * 96 = 793.7, giving 794 px wide; 297 mm gives 1123 px;
            // 15 mm gives 57 px of margin.
            A4widPix = Convert.ToInt32(210F * mm2inch * dpiX);
            A4highPix = Convert.ToInt32(297F * mm2inch * dpiY);
            initMargins = Convert.ToInt32((float)okraje * mm2inch * dpiX);
            // Changing the text from the designer's "10" to "15" raises tsTbMargin_TextChanged,
            // which uses dpiX and A4widPix, so those must be set above this line.
            tsTbMargin.Text = okraje.ToString();

            // The panel is one A4 page wide and fills the form height below the toolbar, with 10
            // px spare; the box is then inset by the margin on every side.
            panelPage.Size = new Size(A4widPix, this.Height - panelPage.Top - 10);
            rtbAdvTextedit.Top = initMargins;
            rtbAdvTextedit.Left = initMargins;
            rtbAdvTextedit.Size = new Size(A4widPix - 2 * initMargins, panelPage.Height - 2 * initMargins);
            // The 16 extra pixels leave room for the window border around the page-wide panel.
            this.Width = panelPage.Width + 16;

            panelPage.AutoScroll = true;
            panelPage.AutoScrollMargin = new Size(initMargins, initMargins);
            rtbAdvTextedit.Anchor = AnchorStyles.Bottom | AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            panelPage.Anchor = AnchorStyles.Bottom | AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            rtbAdvTextedit.Rtf = rtfText;

            // Convert.ToByte rounds the size to a whole number for the label, and throws if the
            // rounded size is above 255.
            tsLblFont.Text = rtbAdvTextedit.SelectionFont.FontFamily.Name + ", " + Convert.ToByte(rtbAdvTextedit.SelectionFont.Size);
            tsLblFont.Font = rtbAdvTextedit.SelectionFont;
            // With prntMarg 20: 20 * 0.0393701 * 100 = 78.7, so each printed margin is 79
            // hundredths of an inch.
            int mrgTyp = Convert.ToInt32((float)prntMarg * mm2inch * 100F);
            pageSetupDialog1.PageSettings.Margins = new System.Drawing.Printing.Margins(mrgTyp, mrgTyp, mrgTyp, mrgTyp);
        }

        //----------------------------------------------------------------------------------
        // Premena Fonu textu
        private void tsBtnFont_Click(object sender, EventArgs e)
        {
            // With a mixed selection there is no single font to offer, so the dialog opens with
            // its default font.
            if (rtbAdvTextedit.SelectionFont != null)
            {
                fontDialog1.Font = rtbAdvTextedit.SelectionFont;
            }
            else
            {
                fontDialog1.Font = null;
            }
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                rtbAdvTextedit.SelectionFont = fontDialog1.Font;
                tsLblFont.Text = rtbAdvTextedit.SelectionFont.FontFamily.Name
                                    + ", " + Convert.ToByte(rtbAdvTextedit.SelectionFont.SizeInPoints);
                tsLblFont.Font = rtbAdvTextedit.SelectionFont;
            }
            else if (rtbAdvTextedit.SelectionFont != null)
            {
                tsLblFont.Text = rtbAdvTextedit.SelectionFont.FontFamily.Name
                                    + ", " + Convert.ToByte(rtbAdvTextedit.SelectionFont.SizeInPoints);
                tsLblFont.Font = rtbAdvTextedit.SelectionFont;
            }
        }

        // nastavenie Tucneho pisma
        private void tsBtnBold_Click(object sender, EventArgs e)
        {
            if (rtbAdvTextedit.SelectionFont != null)
            {
                Font curFont = rtbAdvTextedit.SelectionFont;
                // XOR flips only the bold bit and keeps the other style bits: Bold|Italic ^ Bold
                // gives Italic, and Italic ^ Bold gives Bold|Italic. The italic and underline
                // handlers below do the same with their own bits.
                FontStyle newFontStyle = rtbAdvTextedit.SelectionFont.Style ^ FontStyle.Bold;
                rtbAdvTextedit.SelectionFont = new Font(curFont.FontFamily, curFont.Size, newFontStyle);
            }
        }

        // nastavenie kurzivy
        private void tsBtnItal_Click(object sender, EventArgs e)
        {
            if (rtbAdvTextedit.SelectionFont != null)
            {
                Font curFont = rtbAdvTextedit.SelectionFont;
                FontStyle newFontStyle = rtbAdvTextedit.SelectionFont.Style ^ FontStyle.Italic;
                rtbAdvTextedit.SelectionFont = new Font(curFont.FontFamily, curFont.Size, newFontStyle);
            }
        }

        // nastavenie podciarknuteho
        private void tsBtnUnderlin_Click(object sender, EventArgs e)
        {
            if (rtbAdvTextedit.SelectionFont != null)
            {
                Font curFont = rtbAdvTextedit.SelectionFont;
                FontStyle newFontStyle = rtbAdvTextedit.SelectionFont.Style ^ FontStyle.Underline;
                rtbAdvTextedit.SelectionFont = new Font(curFont.FontFamily, curFont.Size, newFontStyle);
            }
        }

        // vratenie vsetkych premien fontu na normalny
        private void NormalFnt()
        {
            if (rtbAdvTextedit.SelectionFont != null)
            {
                Font curFont = rtbAdvTextedit.SelectionFont;
                FontStyle newFontStyle = FontStyle.Regular;
                rtbAdvTextedit.SelectionFont = new Font(curFont.FontFamily, curFont.Size, newFontStyle);
                tsLblFont.Font = rtbAdvTextedit.SelectionFont;
            }
        }

        // Nastavenie farby textu
        private void tsBtnColor_Click(object sender, EventArgs e)
        {
            // The dialog starts from the box's default text colour, not the colour of the
            // selection; only the selection's colour is changed.
            colorDialog1.Color = rtbAdvTextedit.ForeColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                rtbAdvTextedit.SelectionColor = colorDialog1.Color;
            }
        }

        // zarovnanie do bloku
        private void tsBtnAlignJustify_Click(object sender, EventArgs e)
        {
            rtbAdvTextedit.SelectionAlignment = Funkcie.TextAlign.Justify;
            // CheckOnClick has already toggled the button before Click runs; only when it ends up
            // checked are the other three cleared, so at most one alignment button is shown as
            // checked. The alignment itself is applied on either click.
            if (tsBtnAlignJustify.Checked)
            {
                tsBtnAlignLeft.Checked = tsBtnAlignRight.Checked = tsBtnAlignCenter.Checked = !tsBtnAlignJustify.Checked;
            }
        }

        // zarovnanie vlavo
        private void tsBtnAlignLeft_Click(object sender, EventArgs e)
        {
            rtbAdvTextedit.SelectionAlignment = Funkcie.TextAlign.Left;
            if (tsBtnAlignLeft.Checked)
            {
                tsBtnAlignJustify.Checked = tsBtnAlignRight.Checked = tsBtnAlignCenter.Checked = !tsBtnAlignLeft.Checked;
            }
        }

        // zarovnanie na stred
        private void tsBtnAlignCenter_Click(object sender, EventArgs e)
        {
            rtbAdvTextedit.SelectionAlignment = Funkcie.TextAlign.Center;
            if (tsBtnAlignCenter.Checked)
            {
                tsBtnAlignJustify.Checked = tsBtnAlignRight.Checked = tsBtnAlignLeft.Checked = !tsBtnAlignCenter.Checked;
            }
        }

        // zarovnanie vpravo
        private void tsBtnAlignRight_Click(object sender, EventArgs e)
        {
            rtbAdvTextedit.SelectionAlignment = Funkcie.TextAlign.Right;
            if (tsBtnAlignRight.Checked)
            {
                tsBtnAlignJustify.Checked = tsBtnAlignLeft.Checked = tsBtnAlignCenter.Checked = !tsBtnAlignRight.Checked;
            }
        }

        // okraje stranky v printeri a v textboxe je nastavovanie v mm
        private void tsTbMargin_TextChanged(object sender, EventArgs e)
        {
            // TryParse overwrites mrg, so this initial value never reaches the checks below.
            int mrg = okraje;
            string mes = "";
            if (Int32.TryParse(tsTbMargin.Text, out mrg))
            {
                // Only values from 0 to below 50 mm are accepted; screen and print margins are kept
                // equal.
                if (mrg < 0)
                {
                    mes = "Zadajte hodnotu od 0 do 50 mm.";
                }
                else if (mrg < 50)
                {
                    okraje = mrg;
                    prntMarg = mrg;
                }
                else
                {
                    mes = "Prekročená maximálna hodnota 50 mm.";
                }
            }
            else
            {
                // Empty or non-numeric text, for instance after the field is cleared while typing,
                // gives this error on every such change.
                mes = "Zadajte hodnotu od 0 do 50 mm.";
            }

            // On any error nothing is stored or resized, so the previous margins stay in effect.
            if (mes != "")
            {
                MessageBox.Show(mes, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // The panel keeps its size; only the box's inset and size change, and the print
                // margins are recomputed in hundredths of an inch as in Load.
                initMargins = Convert.ToInt32((float)okraje * mm2inch * dpiX);

                rtbAdvTextedit.Top = initMargins;
                rtbAdvTextedit.Left = initMargins;
                rtbAdvTextedit.Size = new Size(A4widPix - 2 * initMargins, panelPage.Height - 2 * initMargins);
                this.Width = panelPage.Width + 16;
                int mrgTyp = Convert.ToInt32((float)prntMarg * mm2inch * 100F);
                pageSetupDialog1.PageSettings.Margins = new System.Drawing.Printing.Margins(mrgTyp, mrgTyp, mrgTyp, mrgTyp);
                this.Refresh();
            }
        }

        private void rtbAdvTextedit_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectionFont is null when the selection mixes fonts; Convert.ToByte throws for
                // sizes over 255, which ends in the catch below.
                if (rtbAdvTextedit.SelectionStart + rtbAdvTextedit.SelectionLength < rtbAdvTextedit.TextLength)
                {
                    // A selection over differently formatted runs has no single font to show.
                    if (rtbAdvTextedit.SelectionFont == null) return;
                    tsBtnBold.Checked = rtbAdvTextedit.SelectionFont.Bold;
                    tsBtnItal.Checked = rtbAdvTextedit.SelectionFont.Italic;
                    tsBtnUnderlin.Checked = rtbAdvTextedit.SelectionFont.Underline;

                    tsLblFont.Text = rtbAdvTextedit.SelectionFont.OriginalFontName + ", "
                                     + Convert.ToByte(rtbAdvTextedit.SelectionFont.SizeInPoints);
                    tsLblFont.Font = rtbAdvTextedit.SelectionFont;

                }
                else
                {
                    rtbAdvTextedit.Select(rtbAdvTextedit.SelectionStart,
                              rtbAdvTextedit.TextLength - rtbAdvTextedit.SelectionStart);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Chyba vo vybranej oblasti - " + err.Message, mesTitle,
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        // Ulozit subor
        private void tsBtnSave_Click(object sender, EventArgs e)
        {
            // The dialog opens in the folder and with the name the caller set through intDir and
            // fileName; its filter offers only .rtf.
            saveFileDialog1.InitialDirectory = this.initDirectory;
            saveFileDialog1.FileName = fileName;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                rtbAdvTextedit.SaveFile(saveFileDialog1.FileName);
            }
        }

        // Parametre tlace a strany
        private void tsBtnPageSetup_Click(object sender, EventArgs e)
        {
            // pageSetupDialog1 is bound to printDocument1, so its choices apply to later prints
            // and previews.
            pageSetupDialog1.ShowDialog();
        }

        // print preview
        private void tsBtnPrintPrev_Click(object sender, EventArgs e)
        {
            // The preview renders through printDocument1, so BeginPrint and PrintPage run for it
            // just as for a real print.
            printPreviewDialog1.ShowIcon=false;
            printPreviewDialog1.ShowDialog();
        }

        // tlac textu
        private void tsBtnPrint_Click(object sender, EventArgs e)
        {
            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                printDocument1.Print();
            }
        }

        // Tlac listu
        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            // Each job, whether a preview or a print, starts from character 0; without this reset
            // a second job would begin where the last one ended.
            checkPrint = 0;
        }

        // Tlac listu
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The returned index is where the next page starts; a page that ends before TextLength
            // asks for another page, and reaching TextLength ends the job.
            checkPrint = rtbAdvTextedit.Print(checkPrint, rtbAdvTextedit.TextLength, e);

            if (checkPrint < rtbAdvTextedit.TextLength)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
        }
    }
}
