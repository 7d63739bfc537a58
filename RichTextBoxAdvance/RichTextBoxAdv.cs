using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace RichTextBoxAdvance
{
    /// <summary>
    /// RichText is rich text. PlainText and TextTextOEM are the ANSI code page, UnicodePlainText
    /// and TextTextUnicode UTF-16, UTF8PlainText and TextUTF8 UTF-8. Custom is text whose byte
    /// order mark names another encoding.
    /// </summary>
    public enum RichTextBoxStreamType
    {
        RichText,
        PlainText,
        UnicodePlainText,
        UTF8PlainText,
        Custom,
        TextTextOEM,
        TextTextUnicode,
        TextUTF8
    }

    public class RichTextBoxAdv : RichTextBox
    {
        /// <summary>
        /// The encoding that the byte order mark of the last Custom file named; a Custom save
        /// writes it back in the same.
        /// </summary>
        private Encoding customEncoding;

        private Encoding GetEncoding(RichTextBoxStreamType type)
        {
            switch (type)
            {
                case RichTextBoxStreamType.UnicodePlainText:
                case RichTextBoxStreamType.TextTextUnicode:
                    return Encoding.Unicode;
                case RichTextBoxStreamType.UTF8PlainText:
                case RichTextBoxStreamType.TextUTF8:
                    return Encoding.UTF8;
                case RichTextBoxStreamType.Custom:
                    return customEncoding;
                default:
                    return Encoding.Default;
            }
        }

        public void LoadFile(string path, RichTextBoxStreamType type)
        {
            if (type == RichTextBoxStreamType.RichText)
            {
                LoadFile(path, System.Windows.Forms.RichTextBoxStreamType.RichText);
                return;
            }
            // A byte order mark decides the encoding where there is one; this is how a Custom
            // file finds its own.
            using (StreamReader reader = new StreamReader(path, GetEncoding(type) ?? Encoding.Default, true))
            {
                Text = reader.ReadToEnd();
                if (type == RichTextBoxStreamType.Custom)
                {
                    customEncoding = reader.CurrentEncoding;
                }
            }
        }

        /// <summary>
        /// Unicode, UTF-8 and Custom text is written with its encoding's byte order mark, so that
        /// TextCode finds the encoding again; the ANSI types, PlainText and TextTextOEM, with none.
        /// </summary>
        public void SaveFile(string path, RichTextBoxStreamType type)
        {
            if (type == RichTextBoxStreamType.RichText)
            {
                SaveFile(path, System.Windows.Forms.RichTextBoxStreamType.RichText);
                return;
            }
            if (type == RichTextBoxStreamType.PlainText || type == RichTextBoxStreamType.TextTextOEM)
            {
                File.WriteAllBytes(path, Encoding.Default.GetBytes(Text));
                return;
            }
            using (StreamWriter writer = new StreamWriter(path, false, GetEncoding(type)))
            {
                writer.Write(Text);
            }
        }

        /// <summary>
        /// Draws the text from charFrom into the page's margin bounds, whole lines only, and
        /// returns the index of the first character that did not fit (charTo when all did).
        /// </summary>
        public int Print(int charFrom, int charTo, PrintPageEventArgs e)
        {
            string text = Text.Substring(charFrom, charTo - charFrom);
            // On the printer's own Graphics, the one at the printer's resolution, the text is
            // measured and drawn in points, the margin bounds converted from hundredths of an
            // inch: in its default unit not every line measured as fitting is drawn. A preview's
            // Graphics keeps its unit, in which points would clip the lines.
            RectangleF bounds = e.MarginBounds;
            if (e.Graphics.DpiX == e.PageSettings.PrinterResolution.X)
            {
                e.Graphics.PageUnit = GraphicsUnit.Point;
                bounds = new RectangleF(bounds.X * 0.72f, bounds.Y * 0.72f, bounds.Width * 0.72f, bounds.Height * 0.72f);
            }
            using (StringFormat format = new StringFormat(StringFormatFlags.LineLimit))
            {
                int fitted, lines;
                e.Graphics.MeasureString(text, Font, bounds.Size, format, out fitted, out lines);
                e.Graphics.DrawString(text.Substring(0, fitted), Font, Brushes.Black, bounds, format);
                return charFrom + fitted;
            }
        }
    }
}
