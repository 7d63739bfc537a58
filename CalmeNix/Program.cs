using System;
using System.IO;
using System.Windows.Forms;
using EncodingGetter;

namespace CalmeNix
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。A file argument is opened by the rules of the open handler:
        /// .rtf, .rtf-pg and .rtm are rich text, .rtm and .ptm are templates, and any other file
        /// loads in the encoding TextCode finds.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Length == 0)
            {
                Application.Run(new Form1());
                return;
            }
            string ext = new FileInfo(args[0]).Extension;
            bool IsRTF = ext == ".rtf" || ext == ".rtf-pg" || ext == ".rtm";
            bool FromModule = ext == ".rtm" || ext == ".ptm";
            Application.Run(new Form1(args[0], IsRTF, FromModule, IsRTF ? RichTextBoxAdvance.RichTextBoxStreamType.RichText : TextCode.GetEncoding(args[0])));
        }
    }
}
