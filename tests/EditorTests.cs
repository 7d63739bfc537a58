/*
 * End-to-end tests drive the editor form Form1 through its menu items, dialogs, registry values
 * and files. They check titles, status-bar labels, file bytes, the clipboard, printed output and
 * compiler output. xUnit builds a new instance for every test method, so the constructor's
 * Machine.Fresh call runs before each test. Most tests get a form from Editor.Start, act through
 * Editor.Click, Editor.Open, Editor.SaveAs or Editor.Paste, and close the form at the end.
 * Printing and compiling also run outside programs through Run and read what those programs write.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Timer = System.Windows.Forms.Timer;
using Xunit;

namespace CalmeNix.Tests
{
    public class EditorTests
    {
        public EditorTests()
        {
            Machine.Fresh();
        }

        [Fact]
        public void StartMeetsTheLicenceCheckAndFillsTheStatusBar()
        {
            Form1 editor = Editor.Start();
            Assert.Equal(Editor.Title + "未命名文档", editor.Text);
            Assert.True(editor.richTextBox1.ReadOnly);
            Assert.True(Ui.Get<ToolStripItem>(editor, "注册产品RToolStripMenuItem").Enabled);
            // Before any file is opened, the status bar already lists .NET versions and shows the
            // OEM text type, so these labels are filled at start rather than on open.
            Assert.Equal("2.0, 3.5, 4.0", Editor.Label(editor, "dotnetversion"));
            Assert.Equal("TextTextOEM", Editor.Label(editor, "fileencoding"));
            editor.Close();
        }

        [Fact]
        public void SafeModeLastsOneStartAndAMissingInstallStopsTheStart()
        {
            // SafeMode is written as a DWORD of 1 before the start. The later read expects 0, so a
            // start in safe mode rewrites the flag and the next start runs normally.
            Registry.SetValue(Machine.Key, "SafeMode", 1, RegistryValueKind.DWord);
            Form1 editor = Editor.Start();
            Editor.Open(editor, Machine.Write("Safe.cs", Encoding.UTF8.GetBytes("class S {}")));
            Editor.Click(editor, "保存SToolStripMenuItem");
            // In safe mode the title carries the evaluation and safe-mode tags plus the saved
            // file's name, so saving still works there.
            Assert.Equal("喜羊羊文档编辑器 2012 阅读器[评估版本] [安全模式]--Safe.cs", editor.Text);
            // A .cs file normally enables the compile items, but in safe mode they stay off.
            Assert.False(Ui.Get<ToolStripItem>(editor, "nET40ToolStripMenuItem").Enabled);
            // GetValue returns the default of 1 only when the value is absent, so reading 0 shows
            // the value was reset rather than deleted.
            Assert.Equal(0, Registry.GetValue(Machine.Key, "SafeMode", 1));
            editor.Close();

            // With InstallDir removed, the next Form1 run on its own message loop is expected to
            // stop with a not-installed message.
            Registry.LocalMachine.OpenSubKey(@"SOFTWARE\JalreVia\CalmeNix", true).DeleteValue("InstallDir");
            List<string> said = new List<string>();
            Ui.Drive(() => Application.Run(new Form1()), null, Ui.Answer(DialogResult.OK, said));
            Assert.StartsWith("喜羊羊文档编辑器没有正确安装", said[0]);
        }

        [Fact]
        public void ProgramOpensTheFileGivenOnTheCommandLine()
        {
            string txt = Machine.Write("命令行.txt", Encoding.UTF8.GetBytes("hello\nworld"));
            string rtf = Machine.Write("命令行.rtf", Encoding.ASCII.GetBytes(@"{\rtf1\ansi rich {\b text}}"));
            // Program and its Main are non-public, so Main is found by reflection; the object[]
            // wraps the string[] args as Main's single parameter.
            MethodInfo main = typeof(Form1).Assembly.GetType("CalmeNix.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            foreach (string path in new[] { txt, rtf })
            {
                string title = null, text = null;
                Ui.Drive(() => main.Invoke(null, new object[] { new[] { path } }), e => { title = e.Text; text = e.richTextBox1.Text; e.Close(); }, Ui.Press("取消"));
                Assert.Equal(Editor.Title + Path.GetFileName(path), title);
                // Loading the RTF drops the markup and the bold group, leaving "rich text".
                // TrimEnd allows for a trailing newline after the loaded text.
                Assert.Equal(path == txt ? "hello\nworld" : "rich text", text.TrimEnd('\n'));
            }
        }

        [Fact]
        public void NewPlainTextDocumentsSaveInTheirEncodingAndReopen()
        {
            Form1 editor = Editor.Start();
            // Each tuple holds the menu item, the label after choosing it, the body's encoding,
            // the expected preamble, and the label after reopening. OEM text is saved with
            // Encoding.Default and no preamble, while the Unicode and UTF-8 types write their BOM
            // first.
            var cases = new[]
            {
                Tuple.Create("纯文本TToolStripMenuItem", "TextTextOEM", Encoding.Default, new byte[0], "PlainText"),
                Tuple.Create("unicode纯文本UToolStripMenuItem", "TextTextUnicode", Encoding.Unicode, Encoding.Unicode.GetPreamble(), "UnicodePlainText"),
                Tuple.Create("uTF8纯文本FToolStripMenuItem", "TextUTF8", Encoding.UTF8, Encoding.UTF8.GetPreamble(), "UTF8PlainText"),
            };
            foreach (var c in cases)
            {
                Editor.Click(editor, c.Item1);
                Assert.Equal(c.Item2, Editor.Label(editor, "fileencoding"));
                editor.richTextBox1.Text = "新文档 " + c.Item2;
                string path = Path.Combine(Machine.Dir, c.Item2 + ".txt");
                Editor.SaveAs(editor, path);
                // The expected bytes are the preamble followed by the encoded body. For the OEM
                // case the preamble is empty, so the file holds only the body.
                Assert.Equal(c.Item4.Concat(c.Item3.GetBytes(editor.richTextBox1.Text)), File.ReadAllBytes(path));
                Assert.Equal(Editor.Title + c.Item2 + ".txt", editor.Text);

                // Plain text is chosen before each reopen, so the label on reopen must come from
                // the file's bytes rather than from the chosen type; a file without a BOM reads
                // back as PlainText.
                Editor.Click(editor, "纯文本TToolStripMenuItem");
                Editor.Open(editor, path);
                Assert.Equal("新文档 " + c.Item2, editor.richTextBox1.Text);
                // After opening, the label shows stream-type names such as PlainText, not the
                // names shown when a new document type is chosen.
                Assert.Equal(c.Item5, Editor.Label(editor, "fileencoding"));
            }
            editor.Close();
        }

        [Fact]
        public void NewDocumentSavesTheModifiedOneInItsOwnFormat()
        {
            Form1 editor = Editor.Start();
            string path = Machine.Write("keep-plain.txt", Encoding.UTF8.GetBytes("plain"));
            Editor.Open(editor, path);
            // The paste lands at the start of the text, which gives "more plain".
            Editor.Paste(editor, "more ");
            List<string> said = new List<string>();
            // Cancelling the modified-document prompt also cancels the switch, so the document
            // stays plain.
            Editor.Click(editor, "rTFToolStripMenuItem", Ui.Answer(DialogResult.Cancel, said));
            Assert.False(editor.RTF);
            // Answering Yes saves the edited text in its own plain format before switching, so the
            // file holds plain text, not RTF markup.
            Editor.Click(editor, "rTFToolStripMenuItem", Ui.Answer(DialogResult.Yes, said));
            // The second entry is checked because the cancelled attempt already recorded the first
            // prompt.
            Assert.Equal("文档已经修改，保存吗？", said[1]);
            Assert.Equal("more plain", File.ReadAllText(path));
            Assert.True(editor.RTF);
            editor.Close();
        }

        [Fact]
        public void SaveAsMovesLaterSavesToTheNewNameAndACancelledPromptWritesNothing()
        {
            Form1 editor = Editor.Start();
            string original = Machine.Write("original.txt", Encoding.UTF8.GetBytes("alpha"));
            string copy = Path.Combine(Machine.Dir, "copy.txt");
            Editor.Open(editor, original);
            // After Save As, later saves go to copy, and original keeps its old text.
            Editor.SaveAs(editor, copy);
            Editor.Paste(editor, "edited ");
            Editor.Click(editor, "保存SToolStripMenuItem");
            Assert.Equal("edited alpha", File.ReadAllText(copy));
            Assert.Equal("alpha", File.ReadAllText(original));

            Editor.Paste(editor, "again ");
            // Closing the Save As request without a name writes nothing, so copy keeps the
            // previous save.
            Editor.Click(editor, "另存为AToolStripMenuItem", Ui.Close);
            Assert.Equal("edited alpha", File.ReadAllText(copy));

            string template = Machine.Write("form.ptm", Encoding.UTF8.GetBytes("form"));
            // The open dialog's FileName is preset so that the open picks the template.
            Ui.Get<OpenFileDialog>(editor, "openFileDialog1").FileName = template;
            // The template opens with no name to save to. The save that follows, closed without a
            // name, must leave both copy and the template file unchanged.
            Editor.Click(editor, "打开OToolStripMenuItem", Ui.Answer(DialogResult.No, new List<string>()), Ui.Close);
            Editor.Paste(editor, "filled ");
            Editor.Click(editor, "保存SToolStripMenuItem", Ui.Close);
            Assert.Equal("edited alpha", File.ReadAllText(copy));
            Assert.Equal("form", File.ReadAllText(template));
            // Answering No drops the unsaved template text so the form can close.
            Editor.Click(editor, "关闭XToolStripMenuItem", Ui.Answer(DialogResult.No, new List<string>()));
        }

        [Fact]
        public void SavingAnUntitledDocumentAsksForANameAndANameLessAnswerWritesNothing()
        {
            Form1 editor = Editor.Start();
            Editor.Click(editor, "uTF8纯文本FToolStripMenuItem");
            // An untitled document asks for a name on save; closing that request writes nothing
            // and keeps the untitled title.
            Editor.Click(editor, "保存SToolStripMenuItem", Ui.Close);
            Assert.Equal(Editor.Title + "未命名文档", editor.Text);
            editor.Close();
        }

        [Fact]
        public void OpenPicksTheFormatByExtensionAndTemplatesOpenUntitled()
        {
            Form1 editor = Editor.Start();
            Editor.Open(editor, Machine.Write("plain.txt", Encoding.UTF8.GetBytes("no mark")));
            Assert.Equal("PlainText", Editor.Label(editor, "fileencoding"));
            Assert.Equal(Editor.Title + "plain.txt", editor.Text);

            // A .rtm file loads as RTF but opens untitled with RTF mode on, while a .txt file
            // keeps its own name.
            Editor.Open(editor, Machine.Write("letter.rtm", Encoding.ASCII.GetBytes(@"{\rtf1\ansi Dear {\b sir}}")));
            Assert.Equal("Dear sir", editor.richTextBox1.Text.TrimEnd('\n'));
            Assert.Equal("RichText", Editor.Label(editor, "fileencoding"));
            Assert.Equal(Editor.Title + "未命名文档", editor.Text);
            Assert.True(editor.RTF);

            // For the .ptm file the label comes from its UTF-16 little-endian BOM, not from the
            // extension.
            Editor.Open(editor, Machine.Write("memo.ptm", Encoding.Unicode.GetPreamble().Concat(Encoding.Unicode.GetBytes("memo")).ToArray()));
            Assert.Equal("UnicodePlainText", Editor.Label(editor, "fileencoding"));
            Assert.Equal(Editor.Title + "memo.ptm", editor.Text);
            Assert.Equal("", Ui.Get<OpenFileDialog>(editor, "openFileDialog1").FileName);
            editor.Close();
        }

        [Fact]
        public void ABigEndianFileOpensAsCustomAndSavesBackBigEndian()
        {
            // Big-endian UTF-16 has no stream type of its own, so it reads as Custom.
            Encoding bigEndian = Encoding.BigEndianUnicode;
            string path = Machine.Write("big.txt", bigEndian.GetPreamble().Concat(bigEndian.GetBytes("big endian")).ToArray());
            Form1 editor = Editor.Start();
            Editor.Open(editor, path);
            Assert.Equal("Custom", Editor.Label(editor, "fileencoding"));
            Assert.Equal("big endian", editor.richTextBox1.Text);

            editor.richTextBox1.Text = "still big endian";
            Editor.Click(editor, "保存SToolStripMenuItem");
            // Saving reuses the detected encoding: the big-endian preamble is written, then the
            // text encoded big-endian.
            Assert.Equal(bigEndian.GetPreamble().Concat(bigEndian.GetBytes("still big endian")), File.ReadAllBytes(path));
            editor.Close();
        }

        [Fact]
        public void BoldFollowsTheSelectionAndSurvivesAnRtfSave()
        {
            Form1 editor = Editor.Start();
            Editor.Click(editor, "rTFToolStripMenuItem");
            Assert.Equal("RichText", Editor.Label(editor, "fileencoding"));
            editor.richTextBox1.Text = "plain bold";
            // Characters 6 to 9 are "bold". Bolding them checks the menu item as well as the
            // button.
            editor.richTextBox1.Select(6, 4);
            Editor.Click(editor, "BoldtoolStripButton1");
            Assert.True(Ui.Get<ToolStripMenuItem>(editor, "BoldtoolStripMenuItem5").Checked);
            // Selecting 0 to 4 ("plain") clears the button check, so the checks follow the font of
            // the current selection.
            editor.richTextBox1.Select(0, 5);
            Assert.False(Ui.Get<ToolStripButton>(editor, "BoldtoolStripButton1").Checked);

            string path = Path.Combine(Machine.Dir, "bold.rtf");
            Editor.SaveAs(editor, path);
            Editor.Click(editor, "rTFToolStripMenuItem");
            Editor.Open(editor, path);
            // After the reopen, the same ranges show that the bold run was kept by the RTF file.
            editor.richTextBox1.Select(6, 4);
            Assert.True(editor.richTextBox1.SelectionFont.Bold);
            editor.richTextBox1.Select(0, 5);
            Assert.False(editor.richTextBox1.SelectionFont.Bold);
            editor.Close();
        }

        [Fact]
        public void SelectAllAndCopyPutTheTextOnTheClipboard()
        {
            Form1 editor = Editor.Start();
            Editor.Open(editor, Machine.Write("copy.txt", Encoding.UTF8.GetBytes("copy me")));
            Editor.Click(editor, "全选AToolStripMenuItem");
            Editor.Click(editor, "复制OToolStripMenuItem");
            Assert.Equal("copy me", Clipboard.GetText());
            editor.Close();
        }

        [Fact]
        public void PrintAndPreviewEachGoWhereAskedWithEveryLine()
        {
            // With 150 lines the job spans several pages; the preview part requires more than one
            // PrintPage call.
            string[] lines = Enumerable.Range(1, 150).Select(i => "line " + i).ToArray();
            Form1 editor = Editor.Start();
            Editor.Open(editor, Machine.Write("long.txt", Encoding.UTF8.GetBytes(string.Join("\n", lines))));
            PrintDocument document = Ui.Get<PrintDocument>(editor, "printDocument1");
            List<int> ends = new List<int>();
            bool done = false;
            // checkPrint is recorded at each page, which gives the text offset where that page
            // ended.
            document.PrintPage += (s, e) => ends.Add(editor.checkPrint);
            document.EndPrint += (s, e) => done = true;
            // The preview is closed only after EndPrint has fired. A WinForms timer polls every 50
            // ms, so the check and the Close run on the UI thread.
            Action<Form> closeWhenDone = preview =>
            {
                Timer wait = new Timer { Interval = 50 };
                wait.Tick += delegate { if (done) { wait.Stop(); preview.Close(); } };
                wait.Start();
            };
            // The PDF printer writes each job into PDF/ in its owner's home, as the user database has it.
            string pdfs = Path.Combine(Run("sh", "-c \"getent passwd $(id -u) | cut -d: -f6\"").Trim(), "PDF");
            // PDFs already present are put into seen, so Printed reports only jobs made by this
            // test.
            HashSet<string> seen = new HashSet<string>(Directory.Exists(pdfs) ? Directory.GetFiles(pdfs) : new string[0]);

            Editor.Click(editor, "打印PtoolStripMenuItem", Ui.Press("OK"));
            // Exactly one new PDF is expected, holding all 150 lines in order.
            Assert.Equal(new[] { lines }, Printed(pdfs, seen));

            ends.Clear();
            Editor.Click(editor, "打印预览VtoolStripMenuItem", closeWhenDone);
            Assert.True(ends.Count > 1);
            // The last page ends at TextLength, and every earlier page ends just after a newline,
            // so pages break on whole lines and together cover the whole text.
            Assert.Equal(editor.richTextBox1.TextLength, ends[ends.Count - 1]);
            foreach (int end in ends.Take(ends.Count - 1))
            {
                Assert.Equal('\n', editor.richTextBox1.Text[end - 1]);
            }
            // A preview sends nothing to the printer.
            Assert.Empty(Printed(pdfs, seen));

            Editor.Click(editor, "打印PtoolStripMenuItem", Ui.Press("OK"));
            // A second print must again hold every line, so the page position cannot carry over
            // from the preview into the next job.
            Assert.Equal(new[] { lines }, Printed(pdfs, seen));
            editor.Close();
        }

        /// <summary>
        /// Waits for the print queue to empty, then gives the text lines of each PDF that the PDF
        /// printer wrote into dir since seen.
        /// </summary>
        static List<string[]> Printed(string dir, HashSet<string> seen)
        {
            // lpstat -o prints nothing once no jobs are queued. The loop gives up after 300 waits
            // of 100 ms, about 30 seconds.
            for (int i = 0; i < 300 && Run("lpstat", "-o") != ""; i++)
            {
                System.Threading.Thread.Sleep(100);
            }
            List<string[]> printed = new List<string[]>();
            foreach (string pdf in Directory.Exists(dir) ? Directory.GetFiles(dir) : new string[0])
            {
                // HashSet.Add returns false for a path it already holds, so each PDF is read once
                // across calls.
                if (seen.Add(pdf))
                {
                    // pdftotext writes to standard output when given "-". Splitting on newlines
                    // and on the form feed it puts between pages, with empties dropped, yields the
                    // lines of all pages.
                    printed.Add(Run("pdftotext", "\"" + pdf + "\" -").Split(new[] { '\n', '\f' }, StringSplitOptions.RemoveEmptyEntries));
                }
            }
            return printed;
        }

        /// <summary>
        /// Starts the program without the shell and returns everything it wrote to standard output.
        /// The output is read to its end before WaitForExit, so a full pipe cannot block the child.
        /// </summary>
        static string Run(string file, string arguments)
        {
            Process run = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true });
            string output = run.StandardOutput.ReadToEnd();
            run.WaitForExit();
            return output;
        }

        [Fact]
        public void OpeningAFileSetsTheTypeLabelsAndTheCompileItems()
        {
            Form1 editor = Editor.Start();
            Editor.Open(editor, Machine.Write("App.cs", Encoding.UTF8.GetBytes("class A {}")));
            // Each open recomputes the type labels and compile items. The .cs file enables
            // compiling, .html enables web preview, and .txt resets both labels and disables both
            // items.
            Assert.Equal("Visual C#", Editor.Label(editor, "vsstyle"));
            Assert.True(Ui.Get<ToolStripItem>(editor, "nET20ToolStripMenuItem").Enabled);
            Editor.Open(editor, Machine.Write("page.html", Encoding.UTF8.GetBytes("<p/>")));
            Assert.Equal("HTML", Editor.Label(editor, "htmlversion"));
            Assert.True(Ui.Get<ToolStripItem>(editor, "网页ToolStripMenuItem").Enabled);
            Editor.Open(editor, Machine.Write("notes.txt", Encoding.UTF8.GetBytes("notes")));
            Assert.Equal("<非.NET>", Editor.Label(editor, "vsstyle"));
            Assert.Equal("<非网页>", Editor.Label(editor, "htmlversion"));
            Assert.False(Ui.Get<ToolStripItem>(editor, "nET20ToolStripMenuItem").Enabled);
            Assert.False(Ui.Get<ToolStripItem>(editor, "网页ToolStripMenuItem").Enabled);
            editor.Close();
        }

        [Fact]
        public void CompileBuildsTheOpenFileAndShowsTheLog()
        {
            Form1 editor = Editor.Start();
            List<string> said = new List<string>();
            string log = null;
            // readLog takes the text of the log window's textBox1, then closes that window.
            Action<Form> readLog = f => { log = Ui.Get<TextBox>(f, "textBox1").Text; f.Close(); };

            byte[] source = Encoding.UTF8.GetBytes("class A { static void Main() { System.Console.Write(\"hi\"); } }");
            string cs = Machine.Write("Hello.cs", source);
            Editor.Open(editor, cs);
            // Answering No at the DLL-or-console prompt builds a console program next to the
            // source, as Hello.cs.exe. The source bytes stay unchanged.
            Editor.Click(editor, "nET40ToolStripMenuItem", Ui.Answer(DialogResult.No, said), readLog);
            Assert.Equal(source, File.ReadAllBytes(cs));
            Assert.Equal("生成DLL请按是，生成控制台程序请按否。", said[0]);
            // Running the built program under mono and getting "hi" shows the build worked.
            Assert.Equal("hi", Run("mono", "\"" + cs + ".exe\""));

            string vb = Machine.Write("Lib.vb", Encoding.UTF8.GetBytes("Public Class Greeter\nEnd Class\n"));
            Editor.Open(editor, vb);
            Assert.Equal("Visual Basic", Editor.Label(editor, "vsstyle"));
            // Answering Yes builds a DLL, named by appending .dll to the source path.
            Editor.Click(editor, "nET20ToolStripMenuItem", Ui.Answer(DialogResult.Yes, said), readLog);
            Assert.True(File.Exists(vb + ".dll"));

            Editor.Open(editor, Machine.Write("Broken.cs", Encoding.UTF8.GetBytes("class B { int x = }")));
            // For a syntax error, the log is expected to contain a C# compiler error code.
            Editor.Click(editor, "nET35ToolStripMenuItem", Ui.Answer(DialogResult.Yes, said), readLog);
            Assert.Contains("error CS", log);
            editor.Close();
        }

        [Fact]
        public void WebPreviewSavesThePageAndOpensItInTheBrowser()
        {
            string page = Machine.Write("index.html", Encoding.UTF8.GetBytes("<html><body>hi</body></html>"));
            Form1 editor = Editor.Start();
            Editor.Open(editor, page);
            // The page is deleted first, so its reappearance shows that the preview saves the page
            // before showing it.
            File.Delete(page);
            string shown = null;
            Editor.Click(editor, "网页ToolStripMenuItem", f => { shown = f.Text; f.Close(); });
            Assert.True(File.Exists(page));
            Assert.Equal("网页预览--" + page, shown);
            editor.Close();
        }

        [Fact]
        public void HelpTopicAboutAndRegisterOpenTheirWindows()
        {
            Form1 editor = Editor.Start();
            List<string> said = new List<string>();
            Editor.Click(editor, "帮助主题HtoolStripMenuItem", Ui.Answer(DialogResult.OK, said));
            Assert.Equal("这是帮助模块。", said[0]);

            string about = null;
            Editor.Click(editor, "关于AtoolStripMenuItem", f => { about = f.Text; Ui.Press("确定")(f); });
            Assert.Equal("关于 喜羊羊文档编辑器", about);

            // Even with an SN stored, the register window's key box is expected to open empty.
            Registry.SetValue(Machine.Key, "SN", "ABC-123");
            string key = null;
            Editor.Click(editor, "注册产品RToolStripMenuItem", f => { key = Ui.Get<TextBox>(f, "keyTextBox").Text; Ui.Press("取消")(f); });
            Assert.Equal("", key);
            editor.Close();
        }

        [Fact]
        public void ActivationWindowStoresTheKeyAndTheEditorStaysReadOnlyWhileActivationIsPending()
        {
            List<string> said = new List<string>();
            Form enterKey = null;
            Form1 editor = new Form1();
            // The first OK press is made with an empty key, which brings up the empty-key message.
            // After that message is answered, BeginInvoke queues typing the key and pressing OK on
            // the key window's UI thread; the online activation then fails to reach the server.
            Ui.Drive(editor.Show, null,
                f => { enterKey = f; Ui.Press("确定")(f); },
                f =>
                {
                    Ui.Answer(DialogResult.OK, said)(f);
                    enterKey.BeginInvoke(new Action(() => { Ui.Get<TextBox>(enterKey, "keyTextBox").Text = "ABC-123"; Ui.Press("确定")(enterKey); }));
                },
                Ui.Press("在线激活"),
                Ui.Answer(DialogResult.OK, said));
            Assert.Equal("产品密钥不能为空。", said[0]);
            Assert.Equal("无法连接到激活服务器，请稍后再试。", said[1]);
            // The key is stored even though online activation fails; activation stays pending and
            // the editor stays read-only.
            Assert.Equal("ABC-123", Registry.GetValue(Machine.Key, "SN", ""));
            Assert.Equal(Editor.Title + "未命名文档", editor.Text);
            Assert.True(editor.richTextBox1.ReadOnly);
            editor.Close();

            string shown = null;
            editor = new Form1();
            // On the next start, the key window shows the stored key.
            Ui.Drive(editor.Show, null, f => { shown = Ui.Get<TextBox>(f, "keyTextBox").Text; Ui.Press("取消")(f); });
            Assert.Equal("ABC-123", shown);
            Assert.True(editor.richTextBox1.ReadOnly);
            editor.Close();
        }

        [Fact]
        public void ClosingAnUnchangedDocumentAsksNothing()
        {
            Form1 editor = Editor.Start();
            // An unchanged document closes without any prompt and disposes the form.
            Editor.Click(editor, "关闭XToolStripMenuItem");
            Assert.True(editor.IsDisposed);
        }

        [Fact]
        public void ClosingTheWindowStaysOpenWhenTheAskedForSaveIsCancelled()
        {
            Form1 editor = Editor.Start();
            Editor.Paste(editor, "未保存");
            List<string> said = new List<string>();
            // Yes leads to a name request for the untitled document. Closing that request cancels
            // the whole close, so the form and its text stay.
            Ui.Drive(editor.Close, null, Ui.Answer(DialogResult.Yes, said), Ui.Close);
            Assert.Equal("文档已经修改，保存吗？", said[0]);
            Assert.False(editor.IsDisposed);
            Assert.Equal("未保存", editor.richTextBox1.Text);
            Editor.Click(editor, "关闭XToolStripMenuItem", Ui.Answer(DialogResult.No, said));
            Assert.True(editor.IsDisposed);
        }
    }
}
