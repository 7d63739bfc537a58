/*
 * Guesses a RichTextBoxStreamType for a text file by reading it as both ASCII and UTF-16.
 * Different texts give plain text. Matching texts are classed by the UTF-16 reader's final
 * encoding.
 */
using System.IO;
using System.Text;
using RichTextBoxAdvance;

namespace EncodingGetter
{
    /// <summary>
    /// テキストファイルの文字コードを取得
    /// </summary>
    public static class TextCode
    {
        /// <summary>
        /// ファイルのパスを指定して、読み込んだエンコードの種類を返す
        /// </summary>
        public static RichTextBoxStreamType GetEncoding(string FilePath)
        {
            // Each reader also checks for a byte order mark, which replaces the encoding passed
            // in.
            StreamReader srTextFileASCII = new StreamReader(FilePath, Encoding.ASCII);
            StreamReader srTextFileUTF16 = new StreamReader(FilePath, Encoding.Unicode);

            string sASCII = srTextFileASCII.ReadToEnd();
            string sUTF16 = srTextFileUTF16.ReadToEnd();

            if (sASCII != sUTF16)
            {

                srTextFileASCII.Close();
                srTextFileUTF16.Close();
                return RichTextBoxStreamType.PlainText;
            }
            // After ReadToEnd, CurrentEncoding holds whatever encoding the byte order mark check
            // chose.
            if (srTextFileUTF16.CurrentEncoding == Encoding.Unicode)
            {

                srTextFileASCII.Close();
                srTextFileUTF16.Close();
                return RichTextBoxStreamType.UnicodePlainText;
            }
            if (srTextFileUTF16.CurrentEncoding == Encoding.UTF8)
            {

                srTextFileASCII.Close();
                srTextFileUTF16.Close();
                return RichTextBoxStreamType.UTF8PlainText;
            }
            srTextFileASCII.Close();
            srTextFileUTF16.Close();
            // Reached when the texts match but the encoding is neither UTF-16 nor UTF-8.
            return RichTextBoxStreamType.Custom;
        }
    }
}
