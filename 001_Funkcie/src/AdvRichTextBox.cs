using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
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
                if (justified.Contains(Odsek(SelectionStart))) return TextAlign.Justify;
                switch (base.SelectionAlignment)
                {
                    case HorizontalAlignment.Right: return TextAlign.Right;
                    case HorizontalAlignment.Center: return TextAlign.Center;
                    default: return TextAlign.Left;
                }
            }
            set
            {
                for (int i = Odsek(SelectionStart), po = Odsek(SelectionStart + SelectionLength); i <= po; i++)
                    if (value == TextAlign.Justify) justified.Add(i); else justified.Remove(i);
                base.SelectionAlignment = value == TextAlign.Right ? HorizontalAlignment.Right
                    : value == TextAlign.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
            }
        }
        private readonly HashSet<int> justified = new HashSet<int>();   // poradové čísla odsekov do bloku

        private int Odsek(int znak) { return Text.Take(znak).Count(c => c == '\n'); }
        private string predtym = "";   // text pred poslednou zmenou

        /// <summary>
        /// Odseky do bloku idú so svojím textom: po vložení alebo zmazaní odsekov nad nimi sa ich
        /// poradové čísla posunú; rozdelený odsek ostáva do bloku v oboch častiach.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            string text = Text;
            int posun = Upravy.Occurs('\n', text) - Upravy.Occurs('\n', predtym);
            if (posun != 0 && justified.Count > 0)
            {
                // Zmena sa začína najneskôr pred kurzorom bez vložených znakov.
                int od = 0, max = Math.Max(0, Math.Min(SelectionStart - Math.Max(0, text.Length - predtym.Length), Math.Min(text.Length, predtym.Length)));
                while (od < max && text[od] == predtym[od]) od++;
                int odsek = predtym.Take(od).Count(c => c == '\n');
                List<int> nove = justified.Where(i => i <= odsek).ToList();
                if (justified.Contains(odsek)) nove.AddRange(Enumerable.Range(odsek + 1, Math.Max(0, posun)));
                nove.AddRange(justified.Where(i => i > odsek && i + posun > odsek).Select(i => i + posun));
                justified.Clear();
                justified.UnionWith(nove);
            }
            predtym = text;
            base.OnTextChanged(e);
        }

        /// <summary>
        /// Doplní do RTF zarovnanie každého odseku (\ql, \qc, \qr, \qj): zapisovač RTF pod Mono ho
        /// vynecháva. Odseky sa v ňom začínajú za \pard a za každým \par.
        /// </summary>
        private string Zarovnaj(string rtf)
        {
            int selStart = SelectionStart, selLength = SelectionLength, odsek = 0, zaciatok = 0;
            string[] odseky = Text.Split('\n'), kody = new string[odseky.Length];
            for (int i = 0; i < odseky.Length; zaciatok += odseky[i++].Length + 1)
            {
                Select(zaciatok, 0);
                kody[i] = justified.Contains(i) ? "\\qj" : base.SelectionAlignment == HorizontalAlignment.Right ? "\\qr"
                    : base.SelectionAlignment == HorizontalAlignment.Center ? "\\qc" : "\\ql";
            }
            Select(selStart, selLength);
            return System.Text.RegularExpressions.Regex.Replace(rtf, @"(?<!\\)\\par(d?)(?![a-z])", m =>
                m.Groups[1].Value == "d" ? m.Value + kody[Math.Min(odsek, kody.Length - 1)]
                : ++odsek < kody.Length ? m.Value + "\\pard" + kody[odsek] : m.Value);
        }

        /// <summary>
        /// Text vo formáte RTF so zarovnaním odsekov. Znaky nad 255 (č, ď, ľ, ň, š, ť, ž ...) sa
        /// zapíšu ako \uN?, lebo zapisovač RTF pod Mono ich zapisuje nejednoznačne.
        /// </summary>
        public new string Rtf
        {
            get
            {
                string text = Text;
                List<int> wide = new List<int>();
                for (int i = 0; i < text.Length; i++) if (text[i] > 255) wide.Add(i);
                char mark = new[] { '\u00A4', '\u00B6', '\u00AC', '\u00A6' }.FirstOrDefault(c => text.IndexOf(c) < 0);
                if (wide.Count == 0 || mark == '\0') return Zarovnaj(base.Rtf);
                int selStart = SelectionStart, selLength = SelectionLength;
                foreach (int i in wide) { Select(i, 1); SelectedText = mark.ToString(); }
                string rtf = base.Rtf;
                foreach (int i in wide) { Select(i, 1); SelectedText = text[i].ToString(); }
                Select(selStart, selLength);
                string tag = "\\'" + ((int)mark).ToString("X2");
                StringBuilder sb = new StringBuilder();
                int from = 0, n = 0, at;
                while ((at = rtf.IndexOf(tag, from, StringComparison.OrdinalIgnoreCase)) >= 0 && n < wide.Count)
                {
                    sb.Append(rtf, from, at - from).Append("\\u").Append((int)text[wide[n++]]).Append('?');
                    from = at + tag.Length;
                }
                return Zarovnaj(sb.Append(rtf, from, rtf.Length - from).ToString());
            }
            set
            {
                base.Rtf = value;
                predtym = Text;
                // Čítač RTF pod Mono berie \qj ako na stred: odseky do bloku sa zistia z RTF.
                justified.Clear();
                List<int> qj = new List<int>();
                int odsek = 0;
                bool blok = false;
                foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(value ?? "", @"(?<!\\)\\(pard|par|ql|qc|qr|qj)(?![a-z])"))
                    if (m.Groups[1].Value != "par") blok = m.Groups[1].Value == "qj";
                    else { if (blok) qj.Add(odsek); odsek++; }
                if (blok) qj.Add(odsek);
                string[] odseky = Text.Split('\n');
                for (int i = 0, zaciatok = 0; i < odseky.Length; zaciatok += odseky[i++].Length + 1)
                    if (qj.Contains(i)) { Select(zaciatok, 0); SelectionAlignment = TextAlign.Justify; }
                Select(0, 0);
            }
        }

        /// <summary>Uloží text do súboru RTF.</summary>
        public new void SaveFile(string path)
        {
            File.WriteAllText(path, Rtf, Encoding.ASCII);
        }

        /// <summary>Uloží text do súboru RTF (bez vložených objektov, ktoré sa nepoužívajú).</summary>
        public new void SaveFile(string path, RichTextBoxStreamType fileType)
        {
            if (fileType == RichTextBoxStreamType.PlainText || fileType == RichTextBoxStreamType.UnicodePlainText) base.SaveFile(path, fileType);
            else SaveFile(path);
        }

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
