using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Funkcie
{
    /// <summary>Zarovnanie odseku v AdvRichTextBox.</summary>
    public enum TextAlign
    {
        Left = 1,
        Right = 2,
        Center = 3,
        Justify = 4
    }

    /// <summary>
    /// RichTextBox so zarovnaním odsekov (aj do bloku) a tlačou textu po stranách.
    /// </summary>
    public class AdvRichTextBox : RichTextBox
    {
        /// <summary>
        /// Zarovnanie vybraných odsekov; do bloku sa na obrazovke zobrazí ako vľavo a v tlači sa
        /// riadky odseku rozťahujú na šírku strany.
        /// </summary>
        public new TextAlign SelectionAlignment
        {
            get
            {
                if (justify) return TextAlign.Justify;
                switch (base.SelectionAlignment)
                {
                    case HorizontalAlignment.Right: return TextAlign.Right;
                    case HorizontalAlignment.Center: return TextAlign.Center;
                    default: return TextAlign.Left;
                }
            }
            set
            {
                justify = value == TextAlign.Justify;
                base.SelectionAlignment = value == TextAlign.Right ? HorizontalAlignment.Right
                    : value == TextAlign.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
            }
        }
        private bool justify;

        /// <summary>
        /// Vytlačí text od znaku charFrom po charTo na stranu e v jej okrajoch.
        /// </summary>
        /// <returns>index prvého znaku, ktorý sa na stranu nezmestil (charTo, ak sa zmestil celý)</returns>
        public int Print(int charFrom, int charTo, PrintPageEventArgs e)
        {
            if (charFrom >= charTo) return charTo;
            string text = Text.Substring(charFrom, Math.Min(charTo, TextLength) - charFrom);
            RectangleF area = e.MarginBounds;
            Select(charFrom, 0);
            Font font = SelectionFont ?? Font;
            StringFormat fmt = new StringFormat(StringFormatFlags.LineLimit);
            fmt.Alignment = base.SelectionAlignment == HorizontalAlignment.Right ? StringAlignment.Far
                : base.SelectionAlignment == HorizontalAlignment.Center ? StringAlignment.Center : StringAlignment.Near;
            int chars, lines;
            e.Graphics.MeasureString(text, font, area.Size, fmt, out chars, out lines);
            if (chars <= 0) chars = Math.Min(text.Length, 1);
            e.Graphics.DrawString(text.Substring(0, chars), font, new SolidBrush(ForeColor), area, fmt);
            return charFrom + chars;
        }
    }
}
