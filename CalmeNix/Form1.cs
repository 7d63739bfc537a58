/*
 * Runs the editor's main window: a rich-text control holds the document, and the menu, toolbar and
 * context-menu handlers open, save, create, print, format and compile it. Open, save and new share
 * state fields: FN is the current path, RTF picks RichText saving over TXTType, and cancel reports
 * whether the last save prompt or load failed. Before any prompt, openFileDialog1.FileName and
 * then saveFileDialog1.FileName serve as the save target. A document counts as modified while the
 * control can undo or redo, so each successful load, save or new clears the undo history and
 * disables the undo and redo items. Form1_Load checks installation and activation, reads and
 * resets the safe-mode flag, then lets dotnetini and htmlini set the status labels and the compile
 * and web items from FN's extension.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using EncodingGetter;
using Microsoft.Win32;
using RichTextBoxAdvance;
using SoftwareActivation;
using System.Windows.Forms;
using dotnet;
using vsbuilder;
using CalmeNix.Print;
namespace CalmeNix
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Chooses the compiler in the three compile handlers: true runs the C# paths, false the VB
        /// paths. Only dotnetini sets it, to true for a .cs file and false for a .vb file; other
        /// files leave it unchanged, but dotnetini disables every compile item for them.
        /// </summary>
        public bool cs = false;
        /// <summary>
        /// Sets the web-type status label from FN's extension and enables the web preview item only
        /// for the listed web extensions. FN must be non-empty, since the FileInfo constructor
        /// throws on an empty path; Form1_Load checks this, and the save and open paths set FN
        /// before calling. The switch is case-sensitive, so "PAGE.HTML" takes the default case and
        /// disables the item.
        /// </summary>
        public void htmlini()
        {
            System.IO.FileInfo f = new System.IO.FileInfo(FN);
            // Enabled up front so each matched case leaves it on; only the default case turns it
            // back off.
            网页ToolStripMenuItem.Enabled = true;
            switch (f.Extension)
            {
                case ".htm":
                case ".html":
                case ".mht":
                case ".shtm":
                case ".shtml":
                    htmlversion.Text = dotnet.HTMLType.html;
                    break;
                case ".wml":
                    htmlversion.Text = dotnet.HTMLType.wml;
                    break;
                case ".asp":
                    htmlversion.Text = dotnet.HTMLType.asp;
                    break;
                case ".aspx":
                    htmlversion.Text = dotnet.HTMLType.aspx;
                    // Callers run dotnetini before this method, so for "site.aspx" dotnetini first
                    // writes the non-.NET label to vsstyle and this case then replaces it with the
                    // ASP .NET label.
                    vsstyle.Text = "ASP .NET";
                    break;
                case ".jsp":
                    htmlversion.Text = dotnet.HTMLType.java;
                    break;
                case ".php":
                    htmlversion.Text = dotnet.HTMLType.php;
                    break;
                case ".xml":
                    htmlversion.Text = dotnet.HTMLType.xml;
                    break;
                // Reached for every other extension, including a file with none, which resets the
                // label to the non-web text.
                default:
                    htmlversion.Text = "<非网页>";
                    网页ToolStripMenuItem.Enabled = false;
                    break;
            }

        }
        #region 初始化
        /// <summary>
        /// Starts an empty, unnamed plain-text document. title is still null here because
        /// Form1_Load assigns it, and concatenating null adds nothing, so the caption reads only
        /// the unnamed suffix until Form1_Load rebuilds it.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            RTF = false;
            openFileDialog1.FileName = "";
            saveFileDialog1.FileName = "";
            FN = "";
            if (FN != "")
            {
                this.Text = title + "--" + new System.IO.FileInfo(FN).Name;
            }
            else
            {
                this.Text = title + "--未命名文档";
            }
            // TextTextOEM is the stream type a plain save uses for this document, and Form1_Load
            // shows its name in fileencoding.
            TXTType = RichTextBoxAdvance.RichTextBoxStreamType.TextTextOEM;
        }
        /// <summary>
        /// Loads arg into the editor at construction. IsRTF true uses the control's single-argument
        /// LoadFile and records RichText as TXTType; otherwise Type is used both to load and,
        /// later, to save. FromModule true keeps the loaded text but clears FN and both dialog
        /// names, so the first save prompts for a new file; FromModule false makes arg the current
        /// document path.
        /// </summary>
        public Form1(string arg, bool IsRTF, bool FromModule, RichTextBoxAdvance.RichTextBoxStreamType Type)
        {
            InitializeComponent();
            if (IsRTF)
            {
                this.richTextBox1.LoadFile(arg);
                openFileDialog1.FileName = arg;
                this.TXTType = RichTextBoxAdvance.RichTextBoxStreamType.RichText;
                RTF = IsRTF;
            }
            else
            {
                this.richTextBox1.LoadFile(arg, Type);
                TXTType = Type;
                openFileDialog1.FileName = arg;
                RTF = IsRTF;
            }
            // Cleared so the freshly loaded text does not count as a modification, since the
            // close, open and new prompts test CanUndo and CanRedo.
            richTextBox1.ClearUndo();
            if (FromModule == true)
            {
                openFileDialog1.FileName = "";
                saveFileDialog1.FileName = "";
                FN = "";
            }
            if (FromModule == false)
            {
                // Form1_Load later passes FN to the Loading dialog and, when it is non-empty, to
                // htmlini, so the name set here decides the initial web label and caption.
                FN = arg;
            }
            if (FN != "")
            {
                this.Text = title + "--" + new System.IO.FileInfo(FN).Name;
            }
            else
            {
                this.Text = title + "--未命名文档";
            }
        }
        #endregion
        #region "帮助"
        /// <summary>
        /// Shows the about box modally; the editor waits until it closes.
        /// </summary>
        private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About1 ad = new About1();
            ad.ShowDialog();
        }
        #endregion
        #region "编辑"
        /// <summary>
        /// Shared by the edit menu item and the first context-menu item, both wired to this
        /// handler.
        /// </summary>
        private void 剪切CToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.richTextBox1.Cut();
        }
        #endregion
        #region "文件"
        /// <summary>
        /// Saves without asking when a target is known. The target is the opened file name if set,
        /// otherwise the last Save As or prompted name, otherwise the user is prompted; a set RTF
        /// flag forces RichText, else TXTType is used. After a plain save, FN is updated and,
        /// outside safe mode, dotnetini and htmlini re-read the extension, so saving as "Main.cs"
        /// can turn the compile items on. The compile and web handlers call this before they act
        /// and read FN afterwards.
        /// </summary>
        private void 保存SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the prompted branch can set it true, through its catch; the two direct branches
            // leave it false, so their undo reset below runs once SaveFile returns.
            cancel = false;
            if (this.openFileDialog1.FileName != "")
            {
                if (RTF == true)
                {
                    this.richTextBox1.SaveFile(openFileDialog1.FileName, RichTextBoxAdvance.RichTextBoxStreamType.RichText);
                    // Rich-text saves set the non-.NET label and skip dotnetini and htmlini, so
                    // the compile and web items keep their previous states.
                    vsstyle.Text = "<非.NET>";
                }
                else
                {

                    this.richTextBox1.SaveFile(this.openFileDialog1.FileName, this.TXTType);
                    FN = this.openFileDialog1.FileName;
                    // SafeMode 1 keeps the compile items off; otherwise dotnetini re-checks FN,
                    // then htmlini runs, and its .aspx case must come after dotnetini to keep its
                    // label.
                    if (SafeMode == 1)
                    {
                        nET20ToolStripMenuItem.Enabled = false;
                        nET35ToolStripMenuItem.Enabled = false;
                        nET40ToolStripMenuItem.Enabled = false;
                    }
                    else
                    {
                        dotnetini();
                        htmlini();
                    }



                }
            }
            else if (this.saveFileDialog1.FileName != "")
            {
                if (RTF == true)
                {
                    this.richTextBox1.SaveFile(saveFileDialog1.FileName, RichTextBoxAdvance.RichTextBoxStreamType.RichText);
                    FN = saveFileDialog1.FileName;
                    vsstyle.Text = "<非.NET>";
                }
                else
                {
                    this.richTextBox1.SaveFile(saveFileDialog1.FileName, this.TXTType);
                    FN = saveFileDialog1.FileName;
                    if (SafeMode == 1)
                    {
                        nET20ToolStripMenuItem.Enabled = false;
                        nET35ToolStripMenuItem.Enabled = false;
                        nET40ToolStripMenuItem.Enabled = false;
                    }
                    else
                    {
                        dotnetini();
                        htmlini();
                    }
                }
            }
            else
            {
                // No name is known yet. setsave fits the filter list to the RTF flag before the
                // prompt; the dialog's answer is not read, and any exception from the save lands
                // in the catch, which sets cancel and leaves the caption and undo history as they
                // were.
                setsave();
                saveFileDialog1.ShowDialog();
                try
                {
                    if (RTF == true)
                    {
                        this.richTextBox1.SaveFile(saveFileDialog1.FileName, RichTextBoxAdvance.RichTextBoxStreamType.RichText);
                        FN = saveFileDialog1.FileName;
                        vsstyle.Text = "<非.NET>";
                    }
                    else
                    {
                        this.richTextBox1.SaveFile(saveFileDialog1.FileName, this.TXTType);
                        FN = saveFileDialog1.FileName;
                        if (SafeMode == 1)
                        {
                            this.Text += " [安全模式]";
                            nET20ToolStripMenuItem.Enabled = false;
                            nET35ToolStripMenuItem.Enabled = false;
                            nET40ToolStripMenuItem.Enabled = false;
                        }
                        else
                        {
                            dotnetini();
                            htmlini();
                        }
                    }
                }
                catch
                {
                    cancel = true;
                }
                // The caption is rebuilt from title and the file's bare name: with title "T" and
                // FN C:\docs\note.txt it becomes "T--note.txt".
                if (cancel == false)
                {
                    if (FN != "")
                    {
                        this.Text = title + "--" + new System.IO.FileInfo(FN).Name;
                    }
                    else
                    {
                        this.Text = title + "--未命名文档";
                    }
                }
            }

            // Clearing the undo history marks the text as saved, because the modified test used by
            // close, open and new is CanUndo or CanRedo; the four items are disabled to match.
            if (cancel == false)
            {
                撤销UToolStripMenuItem.Enabled = false;
                BackTool.Enabled = false;
                恢复RToolStripMenuItem.Enabled = false;
                RedoTool.Enabled = false;
                this.richTextBox1.ClearUndo();
            }
        }

        /// <summary>
        /// This always prompts, even when the document already has a name, and a cancelled prompt
        /// writes nothing. Success clears the undo history, which marks the text as saved, and the
        /// opened name, so that later saves go to the new name.
        /// </summary>
        private void 另存为AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            cancel = false;
            setsave();
            // A cancelled prompt returns before any write, with cancel still false and nothing
            // else changed.
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {
                if (RTF == true)
                {
                    richTextBox1.SaveFile(saveFileDialog1.FileName, RichTextBoxAdvance.RichTextBoxStreamType.RichText);
                    FN = saveFileDialog1.FileName;
                    vsstyle.Text = "<非.NET>";
                }
                else
                {
                    // The stream type stays as the document was opened or created, whatever
                    // extension is picked: a UTF-8 document saved as "tool.cs" is written as UTF-8
                    // and, outside safe mode, dotnetini then enables the compile items that
                    // dotnetcheck reports.
                    richTextBox1.SaveFile(saveFileDialog1.FileName, TXTType);
                    FN = saveFileDialog1.FileName;
                    if (SafeMode == 1)
                    {
                        this.Text += " [安全模式]";
                        nET20ToolStripMenuItem.Enabled = false;
                        nET35ToolStripMenuItem.Enabled = false;
                        nET40ToolStripMenuItem.Enabled = false;
                    }
                    else
                    {
                        dotnetini();
                        htmlini();
                    }
                }
            }
            catch
            {
                cancel = true;
            }
            if (cancel == false)
            {
                if (FN != "")
                {
                    this.Text = title + "--" + new System.IO.FileInfo(FN).Name;
                }
                else
                {
                    this.Text = title + "--未命名文档";
                }
            }

            if (cancel == false)
            {
                // With the open name cleared, Save's first branch is skipped and its second branch
                // writes to saveFileDialog1.FileName, the name just chosen.
                openFileDialog1.FileName = "";
                撤销UToolStripMenuItem.Enabled = false;
                BackTool.Enabled = false;
                恢复RToolStripMenuItem.Enabled = false;
                RedoTool.Enabled = false;
                this.richTextBox1.ClearUndo();
            }
        }

        /// <summary>
        /// Closes from the menu. A modified document first gets a Yes/No/Cancel prompt: Yes saves
        /// in the same target order Save uses, No closes without saving, and Cancel returns with
        /// the form open. These writes do not touch FN, the caption or the undo history, because
        /// the form is about to close.
        /// </summary>
        private void 关闭XToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (this.richTextBox1.CanUndo == true || this.richTextBox1.CanRedo == true)
            {
                switch (MessageBox.Show("文档已经修改，保存吗？", "关闭", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1))
                {
                    case DialogResult.Yes:
                        if (openFileDialog1.FileName != "")
                        {
                            if (RTF == true)
                            {
                                this.richTextBox1.SaveFile(openFileDialog1.FileName, RichTextBoxAdvance.RichTextBoxStreamType.RichText);
                            }
                            else
                            {
                                this.richTextBox1.SaveFile(openFileDialog1.FileName, TXTType);
                            }
                        }
                        else
                        {
                            if (saveFileDialog1.FileName != "")
                            {
                                if (RTF == true)
                                {
                                    this.richTextBox1.SaveFile(saveFileDialog1.FileName, RichTextBoxAdvance.RichTextBoxStreamType.RichText);
                                }
                                else
                                {
                                    this.richTextBox1.SaveFile(saveFileDialog1.FileName, TXTType);
                                }
                            }
                            else
                            {
                                setsave();
                                saveFileDialog1.ShowDialog();
                                try
                                {
                                    if (RTF == true)
                                    {
                                        this.richTextBox1.SaveFile(saveFileDialog1.FileName, RichTextBoxAdvance.RichTextBoxStreamType.RichText);
                                    }
                                    else
                                    {
                                        this.richTextBox1.SaveFile(saveFileDialog1.FileName, TXTType);
                                    }
                                }
                                catch
                                {
                                    // A failed prompted save returns before menuclose is set, so
                                    // the form stays open and the document is untouched.
                                    return;
                                }
                            }

                        }

                        break;

                    case DialogResult.Cancel:
                        return;

                }
            }
            // Set before Close so Form1_FormClosing skips its own prompt instead of asking a
            // second time.
            menuclose = true;
            Close();
        }
        #endregion
        #region "编辑"
        private void 复制OToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.richTextBox1.Copy();
        }

        /// <summary>
        /// Wired to both the edit menu item and the context-menu item, as are copy, cut and
        /// select-all.
        /// </summary>
        private void 粘贴PToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.richTextBox1.Paste();
        }
        
        #endregion
        #region "格式"
        /// <summary>
        /// The chosen font is applied through SelectionFont; a cancelled dialog changes nothing.
        /// The toolbar font button shares this handler.
        /// </summary>
        private void 字体OToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                this.richTextBox1.SelectionFont = fontDialog1.Font;
            }
        }

        /// <summary>
        /// Same pattern as the font handler, applying the colour through SelectionColor; the
        /// toolbar colour button shares this handler.
        /// </summary>
        private void 颜色CToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.richTextBox1.SelectionColor = colorDialog1.Color;
            }

        }
        #endregion
        #region "文件"
        /// <summary>
        /// Opens a file, first offering to save a modified document to the same target Save would
        /// use. Cancel, or a failing prompted save, sets cancel, refreshes fileencoding and returns
        /// before the open dialog. After the dialog, the extension picks the load path; any
        /// exception while loading is caught, sets cancel and leaves the undo items as they were.
        /// </summary>
        private void 打开OToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.richTextBox1.CanUndo == true || this.richTextBox1.CanRedo == true)
            {
                // Reset only when the modified prompt is shown; the load's catch further down is
                // the other place that sets it.
                cancel = false;
                switch (MessageBox.Show("文档已经修改，保存吗?", "打开", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1))
                {
                    case DialogResult.Yes:
                        if (openFileDialog1.FileName != "")
                        {
                            if (RTF == true)
                            {
                                this.richTextBox1.SaveFile(openFileDialog1.FileName, RichTextBoxAdvance.RichTextBoxStreamType.RichText);
                            }
                            else
                            {
                                this.richTextBox1.SaveFile(openFileDialog1.FileName, TXTType);
                            }
                        }
                        else
                        {
                            if (saveFileDialog1.FileName != "")
                            {
                                if (RTF == true)
                                {
                                    this.richTextBox1.SaveFile(saveFileDialog1.FileName, RichTextBoxAdvance.RichTextBoxStreamType.RichText);
                                }
                                else
                                {
                                    this.richTextBox1.SaveFile(saveFileDialog1.FileName, TXTType);
                                }
                            }
                            else
                            {
                                setsave();
                                saveFileDialog1.ShowDialog();
                                try
                                {
                                    if (RTF == true)
                                    {
                                        this.richTextBox1.SaveFile(saveFileDialog1.FileName, RichTextBoxAdvance.RichTextBoxStreamType.RichText);
                                    }
                                    else
                                    {
                                        this.richTextBox1.SaveFile(saveFileDialog1.FileName, TXTType);
                                    }
                                }
                                catch
                                {
                                    cancel = true;
                                    fileencoding.Text = TXTType.ToString();
                                    return;
                                }
                            }

                        }

                        break;

                    case DialogResult.Cancel:
                        cancel = true;
                        fileencoding.Text = TXTType.ToString();
                        return;

                }
            }
            // The dialog's answer is not read; if FileName is empty, the FileInfo constructor
            // throws on the empty path and the catch below sets cancel.
            openFileDialog1.ShowDialog();
            try
            {

                // Routing is by exact, case-sensitive extension: .rtf, .rtf-pg and .rtm load as
                // RichText, .ptm loads as a plain template, and everything else loads as plain
                // text with a detected stream type, so "memo.RTF" takes the plain path.
                System.IO.FileInfo ioFile = new System.IO.FileInfo(this.openFileDialog1.FileName);
                string strPath = this.openFileDialog1.FileName;
                // FN takes the new path before loading, so the caption code in each branch sees
                // the chosen name.
                FN = strPath;
                if (ioFile.Extension == ".rtf" || ioFile.Extension == ".rtf-pg" || ioFile.Extension == ".rtm")
                {
                    TXTType = RichTextBoxAdvance.RichTextBoxStreamType.RichText;
                    // .rtm is a rich-text template. After loading, the opened name, the last Save
                    // As name and FN are cleared so the next save prompts for a new file rather
                    // than writing back to the template or to an earlier file.
                    if (ioFile.Extension == ".rtm")
                    {
                        this.richTextBox1.LoadFile(strPath, RichTextBoxAdvance.RichTextBoxStreamType.RichText);
                        this.richTextBox1.ClearUndo();
                        openFileDialog1.FileName = "";
                        saveFileDialog1.FileName = "";
                        RTF = true;
                        FN = "";
                        if (FN != "")
                        {
                            this.Text = title + "--" + new System.IO.FileInfo(FN).Name;
                        }
                        else
                        {
                            this.Text = title + "--未命名文档";
                        }
                    }
                    else
                    {
                        this.richTextBox1.LoadFile(strPath, RichTextBoxAdvance.RichTextBoxStreamType.RichText);
                        this.richTextBox1.ClearUndo();
                        RTF = true;
                        if (FN != "")
                        {
                            this.Text = title + "--" + new System.IO.FileInfo(FN).Name;
                        }
                        else
                        {
                            this.Text = title + "--未命名文档";
                        }
                    }
                }
                else if (ioFile.Extension == ".ptm")
                {
                    // The stream type for a plain template comes from TextCode.GetEncoding on the
                    // chosen file and is reused by the next save.
                    TXTType = TextCode.GetEncoding(this.openFileDialog1.FileName);
                    this.richTextBox1.LoadFile(strPath, TXTType);
                    this.richTextBox1.ClearUndo();
                    // .ptm is a plain-text template. Clearing both dialogs' names makes 保存 prompt
                    // instead of writing back to the template or to an earlier file, while FN keeps
                    // the path so the caption still shows the template name.
                    openFileDialog1.FileName = "";
                    saveFileDialog1.FileName = "";
                    RTF = false;
                    if (FN != "")
                    {
                        this.Text = title + "--" + new System.IO.FileInfo(FN).Name;
                    }
                    else
                    {
                        this.Text = title + "--未命名文档";
                    }
                }
                else
                {
                    TXTType = TextCode.GetEncoding(this.openFileDialog1.FileName);
                    this.richTextBox1.LoadFile(strPath, TXTType);
                    this.richTextBox1.ClearUndo();
                    // Only this ordinary plain-text branch refreshes the compile and web items;
                    // the rich-text and template branches leave the labels and items as they were.
                    if (SafeMode == 1)
                    {
                        this.Text += " [安全模式]";
                        nET20ToolStripMenuItem.Enabled = false;
                        nET35ToolStripMenuItem.Enabled = false;
                        nET40ToolStripMenuItem.Enabled = false;
                    }
                    else
                    {
                        dotnetini();
                        htmlini();
                    }
                    RTF = false;
                    
                    if (FN != "")
                    {
                        this.Text = title + "--" + new System.IO.FileInfo(FN).Name;
                    }
                    else
                    {
                        this.Text = title + "--未命名文档";
                    }
                }

                // Each successful branch already called ClearUndo; these items are turned off to
                // match, since a fresh load counts as unmodified.
                撤销UToolStripMenuItem.Enabled = false;
                BackTool.Enabled = false;
                恢复RToolStripMenuItem.Enabled = false;
                RedoTool.Enabled = false;
            }
            catch
            {
                cancel = true;
            }
            // Runs after both a successful and a failed load, so the label always shows TXTType as
            // it stands at this point.
            fileencoding.Text = TXTType.ToString();

        }
        #endregion
        #region "编辑"
        /// <summary>
        /// Undoes one step. The undo item turns off only when nothing is left to undo, and redo is
        /// enabled afterwards because the step just undone can be redone. The toolbar undo button
        /// shares this handler.
        /// </summary>
        private void 撤销UToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (this.richTextBox1.CanUndo == true)
            {
                this.richTextBox1.Undo();
                if (this.richTextBox1.CanUndo == false)
                {
                    撤销UToolStripMenuItem.Enabled = false;
                    BackTool.Enabled = false;
                }
                恢复RToolStripMenuItem.Enabled = true;
                RedoTool.Enabled = true;

            }
        }

        /// <summary>
        /// Mirror of undo: redo turns off when nothing is left to redo, and undo is enabled because
        /// the redone step can be undone again.
        /// </summary>
        private void 恢复RToolStripMenuItem_Click(object sender, EventArgs e)
        {

            if (this.richTextBox1.CanRedo == true)
            {
                this.richTextBox1.Redo();
                if (this.richTextBox1.CanRedo == false)
                {
                    恢复RToolStripMenuItem.Enabled = false;
                    RedoTool.Enabled = false;
                }
                撤销UToolStripMenuItem.Enabled = true;
                BackTool.Enabled = true;

            }
        }
        #endregion

        /// <summary>
        /// Any text change enables undo; the load, save and new paths disable the items again after
        /// they clear the undo history.
        /// </summary>
        private void richTextBox1_TextChanged(object sender, EventArgs e)
        {
            撤销UToolStripMenuItem.Enabled = true;
            BackTool.Enabled = true;
        }

        /// <summary>
        /// Runs once when the form first loads, in a fixed order: installation check, activation
        /// and title, the Loading dialog, the .NET version label, the safe-mode flag, then the
        /// compile and web items and the caption. title is assigned here and every later caption is
        /// built from it, so it must be set before the caption code at the end and before any save
        /// or open.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            richTextBox1.EnableAutoDragDrop = true;
            // Registry.GetValue returns null both when the key is absent and, with a null default,
            // when InstallDir is absent, so either case stops the load.
            object CalmeNixinstalldir = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\JalreVia\CalmeNix", "InstallDir", null);
            if (CalmeNixinstalldir == null)
            {
                MessageBox.Show("喜羊羊文档编辑器没有正确安装，\r\n\r\n请重新安装后再试。", "喜羊羊文档编辑器加载器", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // The return skips everything after it, so title stays unset and no activation
                // dialog is shown.
                this.Close();
                return;
            }
            SoftwareActivation.ActivationResult result;
            // FREE, Activation_Failed (no serial) and Activation_Pending (a serial, not activated)
            // show the activation window, Expire shows the expiry dialog, and only
            // Activation_Success is treated as activated.
            result = cli.ShowResult();
            // Starts false, so any activation result or dialog answer not handled below leaves the
            // editor read-only; only two paths set it true.
            Boolean istry = false;
            if (result == ActivationResult.FREE || result == ActivationResult.Activation_Failed || result == ActivationResult.Activation_Pending)
            {
                this.注册产品RToolStripMenuItem.Enabled = true;
                SoftwareActivation.DialogResultForLAS s2;
                // When the answer is neither of those tested below, istry stays false and the
                // final block still makes the editor read-only.
                s2 = cli.ShowDialog(Dialog.ActivationWindow);
                if (s2 == DialogResultForLAS.Yes || s2 == DialogResultForLAS.Register)
                {
                    istry = false;
                    this.richTextBox1.ReadOnly = true;
                    this.Text = "喜羊羊文档编辑器 2012 阅读器[评估版本]";
                }
                else if (s2 == DialogResultForLAS.No)
                {
                    istry = false;
                    this.richTextBox1.ReadOnly = true;
                    this.Text = "喜羊羊文档编辑器 2012 阅读器[评估版本]";
                }
            }
            else if (result == ActivationResult.Expire)
            {
                this.注册产品RToolStripMenuItem.Enabled = false;
                SoftwareActivation.DialogResultForLAS s;
                s = cli.ShowDialog(Dialog.ExpireEndDialogTryAgainNow);
                if (s == DialogResultForLAS.Register)
                {
                    istry = false;
                    this.richTextBox1.ReadOnly = true;
                    this.注册产品RToolStripMenuItem.Enabled = true;
                    this.Text = "喜羊羊文档编辑器 2012 阅读器[评估版本]";
                }
                else if (s == DialogResultForLAS.No)
                {
                    istry = true;
                    this.richTextBox1.ReadOnly = false;
                    this.注册产品RToolStripMenuItem.Enabled = false;
                    this.Text = "喜羊羊文档编辑器 2012 [已注册]";
                }
            }
            else
            {
                istry = true;
                this.richTextBox1.ReadOnly = false;
                this.注册产品RToolStripMenuItem.Enabled = false;
                this.Text = "喜羊羊文档编辑器 2012 [已注册]";
            }
            // This block has the last word on activation. Whatever the branches above set, the
            // read-only state, the register item and the title follow istry alone. Editing is
            // enabled only for Activation_Success, or for Expire answered with No.
            if (istry == false)
            {
                this.richTextBox1.ReadOnly = true;
                this.注册产品RToolStripMenuItem.Enabled = true;
                this.Text = "喜羊羊文档编辑器 2012 阅读器[评估版本]";
            }
            else
            {
                this.richTextBox1.ReadOnly = false;
                this.Text = "喜羊羊文档编辑器 2012 [已注册]";
                this.注册产品RToolStripMenuItem.Enabled = false;
            }
            // Captured after the activation block, so it carries the registered or evaluation
            // wording; the safe-mode marker is appended further down.
            title = this.Text;
            // The Loading dialog receives FN, which is empty for the default constructor and for
            // FromModule starts. When it answers Cancel, Close is requested but this method still
            // runs to the end.
            Loading l = new Loading(FN);
            l.ShowDialog();
            if (l.DialogResult == DialogResult.Cancel)
            {
                this.Close();
            }
            // dotnetcheck.Version() fills the installed-version label; dotnetini reads
            // dotnetcheck's v20, v35 and v40 flags separately.
            dotnetversion.Text = dotnetcheck.Version();

            // The flag is read with a default of 1 and then written back as 0, so it is 1 only for
            // a start that found it 1 or missing: a first start with no value runs in safe mode
            // and stores 0, and the next start reads 0. The InstallDir check above means the key
            // exists, so GetValue returns the default rather than null; the cast needs a DWORD
            // value.
            SafeMode = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\JalreVia\CalmeNix", "SafeMode", 1);
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\JalreVia\CalmeNix", "SafeMode", 0, RegistryValueKind.DWord);
            // In safe mode the marker joins title, so every caption of this start shows it, and
            // dotnetini is not run, so the compile items stay disabled whatever the file type.
            // The save and open handlers check SafeMode the same way before calling dotnetini and
            // htmlini.
            if (SafeMode == 1)
            {
                title += " [安全模式]";
                nET20ToolStripMenuItem.Enabled = false;
                nET35ToolStripMenuItem.Enabled = false;
                nET40ToolStripMenuItem.Enabled = false;
            }
            else
            {
                dotnetini();
            }
            // htmlini needs a non-empty FN for its FileInfo and runs even in safe mode, so a web
            // file passed at start still enables the web item.
            if (FN != "")
            {
                htmlini();
            }
            if (FN != "")
            {
                this.Text = title + "--" + new System.IO.FileInfo(FN).Name;
            }
            else
            {
                this.Text = title + "--未命名文档";
            }
            // Undo state is reset so the starting text counts as unmodified when close, open or
            // new test CanUndo and CanRedo.
            撤销UToolStripMenuItem.Enabled = false;
            BackTool.Enabled = false;
            恢复RToolStripMenuItem.Enabled = false;
            RedoTool.Enabled = false;
            // RTF is false from here whatever the constructor set. A file opened as rich text
            // through the four-argument constructor still saves as rich text, because that
            // constructor also set TXTType to RichText and the plain save path writes TXTType.
            RTF = false;
            richTextBox1.ClearUndo();
            // Shows the stream type's enum name, such as TextTextOEM for a new document.
            fileencoding.Text = TXTType.ToString();
        }
        #region NB功能
        /// <summary>
        /// Sets the language label and the three compile items from FN. For a .cs or .vb file each
        /// item follows dotnetcheck's matching flag: "App.cs" with v20 true, v35 false and v40 true
        /// enables the 2.0 and 4.0 items only. Any other extension, or an empty FN, sets the
        /// non-.NET label and disables all three. The extension test is case-sensitive.
        /// </summary>
        public void dotnetini()
        {
            // FN is empty for an unnamed document, so FileInfo is built only when there is a path.
            if (FN != "")
            {
                System.IO.FileInfo f = new System.IO.FileInfo(FN);
                if (f.Extension == ".cs" || f.Extension == ".vb")
                {
                    if (f.Extension == ".cs")
                    {
                        cs = true;
                        vsstyle.Text = dotnet.VSType.vcs;
                        if (dotnetcheck.v20 == true)
                        {
                            nET20ToolStripMenuItem.Enabled = true;
                        }
                        else
                        {
                            nET20ToolStripMenuItem.Enabled = false;
                        }
                        if (dotnetcheck.v35 == true)
                        {
                            nET35ToolStripMenuItem.Enabled = true;
                        }
                        else
                        {
                            nET35ToolStripMenuItem.Enabled = false;
                        }
                        if (dotnetcheck.v40 == true)
                        {
                            nET40ToolStripMenuItem.Enabled = true;
                        }
                        else
                        {
                            nET40ToolStripMenuItem.Enabled = false;
                        }

                    }
                    else
                    {
                        vsstyle.Text = dotnet.VSType.vb;
                        cs = false;
                        if (dotnetcheck.v20 == true)
                        {
                            nET20ToolStripMenuItem.Enabled = true;
                        }
                        else
                        {
                            nET20ToolStripMenuItem.Enabled = false;
                        }
                        if (dotnetcheck.v35 == true)
                        {
                            nET35ToolStripMenuItem.Enabled = true;
                        }
                        else
                        {
                            nET35ToolStripMenuItem.Enabled = false;
                        }
                        if (dotnetcheck.v40 == true)
                        {
                            nET40ToolStripMenuItem.Enabled = true;
                        }
                        else
                        {
                            nET40ToolStripMenuItem.Enabled = false;
                        }
                    }
                }
                else
                {
                    // Both outcomes of each flag test disable the item, so a non-.NET file never
                    // offers compiling whatever is installed.
                    vsstyle.Text = "<非.NET>";
                    if (dotnetcheck.v20 == true)
                    {
                        nET20ToolStripMenuItem.Enabled = false;
                    }
                    else
                    {
                        nET20ToolStripMenuItem.Enabled = false;
                    }
                    if (dotnetcheck.v35 == true)
                    {
                        nET35ToolStripMenuItem.Enabled = false;
                    }
                    else
                    {
                        nET35ToolStripMenuItem.Enabled = false;
                    }
                    if (dotnetcheck.v40 == true)
                    {
                        nET40ToolStripMenuItem.Enabled = false;
                    }
                    else
                    {
                        nET40ToolStripMenuItem.Enabled = false;
                    }
                }
            }
            else
            {
                // Same outcome for an unnamed document: no compile item is enabled.
                vsstyle.Text = "<非.NET>";
                if (dotnetcheck.v20 == true)
                {
                    nET20ToolStripMenuItem.Enabled = false;
                }
                else
                {
                    nET20ToolStripMenuItem.Enabled = false;
                }
                if (dotnetcheck.v35 == true)
                {
                    nET35ToolStripMenuItem.Enabled = false;
                }
                else
                {
                    nET35ToolStripMenuItem.Enabled = false;
                }
                if (dotnetcheck.v40 == true)
                {
                    nET40ToolStripMenuItem.Enabled = false;
                }
                else
                {
                    nET40ToolStripMenuItem.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Compiles FN with the 2.0 toolchain, bound to Ctrl+F5. cs picks csc.exe or vbc.exe under
        /// dotnetframeworkdir's v2.0.50727 folder; if that file is absent only a message appears.
        /// Otherwise the document is saved through the Save handler, the user picks DLL or console
        /// program, and VSBuilder.Build receives "v2.0", the language tag, FN, the log path and
        /// that choice. The log is then shown in a modal Complie window.
        /// </summary>
        private void nET20ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (cs == true)
            {
                if (File.Exists(dotnetframeworkdir + @"v2.0.50727\csc.exe"))
                {
                    // Saved first so the build reads the current text from FN; this may prompt for
                    // a name when the document has none.
                    保存SToolStripMenuItem_Click(sender, e);
                    DialogResult s1;
                    // Yes passes true to VSBuilder.Build, No passes false; the four branches of
                    // each compile handler differ only in that flag and the language tag.
                    s1 = MessageBox.Show("生成DLL请按是，生成控制台程序请按否。", "生成", MessageBoxButtons.YesNo);
                    if (s1 == DialogResult.Yes)
                    {
                        string txtout = FN + ".log";
                        // Creates the log or empties an existing one before the build writes to
                        // it.
                        File.WriteAllText(txtout, "");
                        VSBuilder.Build("v2.0", "VCS", FN, txtout, true);
                        // Constructing Complie on the log is retried until its constructor stops
                        // throwing, with no pause between tries; that instance is discarded and a
                        // fresh one is shown after the loop.
                        bool opened = false;
                        //如果没有成功打开，就一直打开
                        while (opened == false)
                        {
                            try
                            {
                                new Print.Complie(txtout);
                                opened = true;
                            }
                            catch
                            {
                            }
                        }
                        Complie a = new Complie(txtout);
                        a.ShowDialog();
                    }
                    else
                    {
                        string txtout = FN + ".log";
                        File.WriteAllText(txtout, "");
                        VSBuilder.Build("v2.0", "VCS", FN, txtout, false);
                        bool opened = false;
                        //如果没有成功打开，就一直打开
                        while (opened == false)
                        {
                            try
                            {
                                new Print.Complie(txtout);
                                opened = true;
                            }
                            catch
                            {
                            }
                        }
                        Complie a = new Complie(txtout);
                        a.ShowDialog();
                    }

                }
                else
                {
                    MessageBox.Show("没有C# .NET编译器");
                }
            }
            else
            {
                // The VB branch mirrors the C# branch, checking for vbc.exe and passing the "VB"
                // tag instead of "VCS".
                if (File.Exists(dotnetframeworkdir + @"v2.0.50727\vbc.exe"))
                {
                    保存SToolStripMenuItem_Click(sender, e);
                    DialogResult s1;
                    s1 = MessageBox.Show("生成DLL请按是，生成控制台程序请按否。", "生成", MessageBoxButtons.YesNo);
                    if (s1 == DialogResult.Yes)
                    {
                        string txtout = FN + ".log";
                        File.WriteAllText(txtout, "");
                        VSBuilder.Build("v2.0", "VB", FN, txtout, true);
                        bool opened = false;
                        //如果没有成功打开，就一直打开
                        while (opened == false)
                        {
                            try
                            {
                                new Print.Complie(txtout);
                                opened = true;
                            }
                            catch
                            {
                            }
                        }
                        Complie a = new Complie(txtout);
                        a.ShowDialog();
                    }
                    else
                    {
                        string txtout = FN + ".log";
                        File.WriteAllText(txtout, "");
                        VSBuilder.Build("v2.0", "VB", FN, txtout, false);
                        bool opened = false;
                        //如果没有成功打开，就一直打开
                        while (opened == false)
                        {
                            try
                            {
                                new Print.Complie(txtout);
                                opened = true;
                            }
                            catch
                            {
                            }
                        }
                        Complie a = new Complie(txtout);
                        a.ShowDialog();
                    }

                }
                else
                {
                    MessageBox.Show("没有VB .NET编译器");
                }
            }
        }

        /// <summary>
        /// Same flow as the 2.0 handler, bound to Shift+F5, with csc.exe or vbc.exe under the v3.5
        /// folder and "v3.5" passed to VSBuilder.Build.
        /// </summary>
        private void nET35ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (cs == true)
            {
                if (File.Exists(dotnetframeworkdir + @"v3.5\csc.exe"))
                {
                    // Save first, as in the 2.0 handler, so the build reads the saved file named
                    // by FN.
                    保存SToolStripMenuItem_Click(sender, e);
                    DialogResult s1;
                    s1 = MessageBox.Show("生成DLL请按是，生成控制台程序请按否。", "生成", MessageBoxButtons.YesNo);
                    if (s1 == DialogResult.Yes)
                    {
                        string txtout = FN + ".log";
                        File.WriteAllText(txtout, "");
                        VSBuilder.Build("v3.5", "VCS", FN, txtout, true);
                        bool opened = false;
                        //如果没有成功打开，就一直打开
                        while (opened == false)
                        {
                            try
                            {
                                new Print.Complie(txtout);
                                opened = true;
                            }
                            catch
                            {
                            }
                        }
                        Complie a = new Complie(txtout);
                        a.ShowDialog();
                    }
                    else
                    {
                        string txtout = FN + ".log";
                        File.WriteAllText(txtout, "");
                        VSBuilder.Build("v3.5", "VCS", FN, txtout, false);
                        bool opened = false;
                        //如果没有成功打开，就一直打开
                        while (opened == false)
                        {
                            try
                            {
                                new Print.Complie(txtout);
                                opened = true;
                            }
                            catch
                            {
                            }
                        }
                        Complie a = new Complie(txtout);
                        a.ShowDialog();
                    }

                }
                else
                {
                    MessageBox.Show("没有C# .NET编译器");
                }
            }
            else
            {
                if (File.Exists(dotnetframeworkdir + @"v3.5\vbc.exe"))
                {
                    保存SToolStripMenuItem_Click(sender, e);
                    DialogResult s1;
                    s1 = MessageBox.Show("生成DLL请按是，生成控制台程序请按否。", "生成", MessageBoxButtons.YesNo);
                    if (s1 == DialogResult.Yes)
                    {
                        string txtout = FN + ".log";
                        File.WriteAllText(txtout, "");
                        VSBuilder.Build("v3.5", "VB", FN, txtout, true);
                        bool opened = false;
                        //如果没有成功打开，就一直打开
                        while (opened == false)
                        {
                            try
                            {
                                new Print.Complie(txtout);
                                opened = true;
                            }
                            catch
                            {
                            }
                        }
                        Complie a = new Complie(txtout);
                        a.ShowDialog();
                    }
                    else
                    {
                        string txtout = FN + ".log";
                        File.WriteAllText(txtout, "");
                        VSBuilder.Build("v3.5", "VB", FN, txtout, false);
                        bool opened = false;
                        //如果没有成功打开，就一直打开
                        while (opened == false)
                        {
                            try
                            {
                                new Print.Complie(txtout);
                                opened = true;
                            }
                            catch
                            {
                            }
                        }
                        Complie a = new Complie(txtout);
                        a.ShowDialog();
                    }

                }
                else
                {
                    MessageBox.Show("没有VB .NET编译器");
                }
            }
        }

        /// <summary>
        /// Same flow as the 2.0 handler, bound to F5, using the v4.0.30319 folder and passing
        /// "v4.0".
        /// </summary>
        private void nET40ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (cs == true)
            {
                if (File.Exists(dotnetframeworkdir + @"v4.0.30319\csc.exe"))
                {
                    保存SToolStripMenuItem_Click(sender, e);
                    DialogResult s1;
                    s1 = MessageBox.Show("生成DLL请按是，生成控制台程序请按否。", "生成", MessageBoxButtons.YesNo);
                    if (s1 == DialogResult.Yes)
                    {
                        string txtout = FN + ".log";
                        File.WriteAllText(txtout, "");
                        VSBuilder.Build("v4.0", "VCS", FN, txtout, true);
                        bool opened = false;
                        //如果没有成功打开，就一直打开
                        while (opened == false)
                        {
                            try
                            {
                                new Print.Complie(txtout);
                                opened = true;
                            }
                            catch
                            {
                            }
                        }
                        Complie a = new Complie(txtout);
                        a.ShowDialog();
                    }
                    else
                    {
                        string txtout = FN + ".log";
                        File.WriteAllText(txtout, "");
                        VSBuilder.Build("v4.0", "VCS", FN, txtout, false);
                        bool opened = false;
                        //如果没有成功打开，就一直打开
                        while (opened == false)
                        {
                            try
                            {
                                new Print.Complie(txtout);
                                opened = true;
                            }
                            catch
                            {
                            }
                        }
                        Complie a = new Complie(txtout);
                        a.ShowDialog();
                    }

                }
                else
                {
                    MessageBox.Show("没有C# .NET编译器");
                }
            }
            else
            {
                // As in the other handlers, the VB path checks for vbc.exe in the same folder and
                // passes the "VB" tag.
                if (File.Exists(dotnetframeworkdir + @"v4.0.30319\vbc.exe"))
                {
                    保存SToolStripMenuItem_Click(sender, e);
                    DialogResult s1;
                    s1 = MessageBox.Show("生成DLL请按是，生成控制台程序请按否。", "生成", MessageBoxButtons.YesNo);
                    if (s1 == DialogResult.Yes)
                    {
                        string txtout = FN + ".log";
                        File.WriteAllText(txtout, "");
                        VSBuilder.Build("v4.0", "VB", FN, txtout, true);
                        bool opened = false;
                        //如果没有成功打开，就一直打开
                        while (opened == false)
                        {
                            try
                            {
                                new Print.Complie(txtout);
                                opened = true;
                            }
                            catch
                            {
                            }
                        }
                        Complie a = new Complie(txtout);
                        a.ShowDialog();
                    }
                    else
                    {
                        string txtout = FN + ".log";
                        File.WriteAllText(txtout, "");
                        VSBuilder.Build("v4.0", "VB", FN, txtout, false);
                        bool opened = false;
                        //如果没有成功打开，就一直打开
                        while (opened == false)
                        {
                            try
                            {
                                new Print.Complie(txtout);
                                opened = true;
                            }
                            catch
                            {
                            }
                        }
                        Complie a = new Complie(txtout);
                        a.ShowDialog();
                    }

                }
                else
                {
                    MessageBox.Show("没有VB .NET编译器");
                }
            }
        }
        #endregion
        /// <summary>
        /// Opens the activation window on request; the result is not read, so the read-only state
        /// and the title stay as Form1_Load set them.
        /// </summary>
        private void 注册产品RToolStripMenuItem_Click(object sender, EventArgs e)
        {
            cli.ShowDialog(Dialog.ActivationWindow,true);
        }

        /// <summary>
        /// Prompts on window close unless the Close menu already did, which it signals through
        /// menuclose. Yes saves to the open name, the last save name or a prompted name; No lets
        /// the window close; Cancel sets e.Cancel to keep it open. An unmodified document closes
        /// without a prompt.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.richTextBox1.CanUndo == true || this.richTextBox1.CanRedo == true)
            {
                if (menuclose != true)
                {
                    switch (MessageBox.Show("文档已经修改，保存吗？", "关闭", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1))
                    {
                        case DialogResult.Yes:
                            if (openFileDialog1.FileName != "")
                            {
                                if (RTF == true)
                                {
                                    this.richTextBox1.SaveFile(openFileDialog1.FileName, RichTextBoxAdvance.RichTextBoxStreamType.RichText);
                                }
                                else
                                {
                                    this.richTextBox1.SaveFile(openFileDialog1.FileName, TXTType);
                                }
                            }
                            else
                            {
                                if (saveFileDialog1.FileName != "")
                                {
                                    if (RTF == true)
                                    {
                                        this.richTextBox1.SaveFile(saveFileDialog1.FileName, RichTextBoxAdvance.RichTextBoxStreamType.RichText);
                                    }
                                    else
                                    {
                                        this.richTextBox1.SaveFile(saveFileDialog1.FileName, TXTType);
                                    }
                                }
                                else
                                {
                                    // A prompted save that is cancelled or fails keeps the form
                                    // open, as the Cancel answer does.
                                    setsave();
                                    saveFileDialog1.ShowDialog();
                                    try
                                    {
                                        if (RTF == true)
                                        {
                                            this.richTextBox1.SaveFile(saveFileDialog1.FileName, RichTextBoxAdvance.RichTextBoxStreamType.RichText);
                                        }
                                        else
                                        {
                                            this.richTextBox1.SaveFile(saveFileDialog1.FileName, TXTType);
                                        }
                                    }
                                    catch
                                    {
                                        e.Cancel = true;
                                    }
                                }

                            }

                            break;

                        case DialogResult.Cancel:
                            e.Cancel = true;
                            break;

                    }
                }
            }
        }

        /// <summary>
        /// Wired to the menu item and the context-menu item.
        /// </summary>
        private void 全选AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.richTextBox1.SelectAll();
        }
        /// <summary>
        /// New rich-text document from the menu or from the toolbar split button's list. OldRTF
        /// holds the current format because newfile sets RTF to the new one even when its save
        /// prompt is cancelled; on cancel RTF is restored so the open document keeps saving in its
        /// own format.
        /// </summary>
        private void rTFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OldRTF = RTF;
            newfile(true);
            if (cancel == false)
            {
                撤销UToolStripMenuItem.Enabled = false;
                BackTool.Enabled = false;
                恢复RToolStripMenuItem.Enabled = false;
                RedoTool.Enabled = false;
                // TXTType is set to RichText too, so a later save through the TXTType path also
                // writes rich text.
                TXTType = RichTextBoxAdvance.RichTextBoxStreamType.RichText;
                fileencoding.Text = TXTType.ToString();
                // The new document has no path, so the caption always takes the unnamed form.
                FN = "";
                if (FN != "")
                {
                    this.Text = title + "--" + new System.IO.FileInfo(FN).Name;
                }
                else
                {
                    this.Text = title + "--未命名文档";
                }
                richTextBox1.ClearUndo();
            }
            else
            {
                RTF = OldRTF;
            }
        }

        /// <summary>
        /// New plain document with TextTextOEM, the same default the parameterless constructor
        /// uses; cancel handling matches the rich-text handler.
        /// </summary>
        private void 纯文本TToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OldRTF = RTF;
            newfile(false);
            if (cancel == false)
            {
                撤销UToolStripMenuItem.Enabled = false;
                BackTool.Enabled = false;
                恢复RToolStripMenuItem.Enabled = false;
                RedoTool.Enabled = false;
                richTextBox1.ClearUndo();
                TXTType = RichTextBoxAdvance.RichTextBoxStreamType.TextTextOEM;
                fileencoding.Text = TXTType.ToString();
                FN = "";
                if (FN != "")
                {
                    this.Text = title + "--" + new System.IO.FileInfo(FN).Name;
                }
                else
                {
                    this.Text = title + "--未命名文档";
                }
            }
            else
            {
                RTF = OldRTF;
            }
        }
        /// <summary>
        /// This asks to save a modified document, then clears the editor and both dialog names only
        /// when cancel stays false. The RTF assignment and the disabling of the compile and web
        /// items run even when cancelled. Callers read cancel afterwards to decide whether to reset
        /// their own state. The save uses RTF as it stands, the open document's format, so callers
        /// pass the new format in IsRTF and leave RTF to this method.
        /// </summary>
        public void newfile(bool IsRTF)
        {
            // Recorded before RTF changes below, so it holds the open document's format when a
            // caller restores it.
            OldRTF = RTF;
            cancel = false;
            // A document is treated as modified while undo or redo is possible; an unmodified one
            // is cleared without asking.
            if (this.richTextBox1.CanUndo == true || this.richTextBox1.CanRedo == true)
            {
                switch (MessageBox.Show("文档已经修改，保存吗？", "新建", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1))
                {
                    case DialogResult.Yes:
                        if (openFileDialog1.FileName != "")
                        {
                            if (RTF == true)
                            {
                                this.richTextBox1.SaveFile(openFileDialog1.FileName, RichTextBoxAdvance.RichTextBoxStreamType.RichText);
                            }
                            else
                            {
                                this.richTextBox1.SaveFile(openFileDialog1.FileName, TXTType);
                            }
                        }
                        else
                        {
                            if (saveFileDialog1.FileName != "")
                            {
                                if (RTF == true)
                                {
                                    this.richTextBox1.SaveFile(saveFileDialog1.FileName, RichTextBoxAdvance.RichTextBoxStreamType.RichText);
                                }
                                else
                                {
                                    this.richTextBox1.SaveFile(saveFileDialog1.FileName, TXTType);
                                }
                            }
                            else
                            {
                                // A prompted save that fails sets cancel, so the text and names
                                // are kept; the dialog's answer itself is not read.
                                setsave();
                                saveFileDialog1.ShowDialog();
                                try
                                {
                                    if (RTF == true)
                                    {
                                        this.richTextBox1.SaveFile(saveFileDialog1.FileName, RichTextBoxAdvance.RichTextBoxStreamType.RichText);
                                    }
                                    else
                                    {
                                        this.richTextBox1.SaveFile(saveFileDialog1.FileName, TXTType);
                                    }
                                }
                                catch
                                {
                                    cancel = true;
                                }
                            }

                        }
                        break;

                    // Cancel keeps the document; No leaves cancel false, so the text is discarded
                    // unsaved.
                    case DialogResult.Cancel:
                        cancel = true;
                        break;

                }
            }
            if (cancel == false)
            {
                richTextBox1.Clear();
                this.richTextBox1.ClearUndo();
                // Setting FileName to null makes the FileDialog getter return an empty string, so
                // the next Save skips both named branches and prompts.
                openFileDialog1.FileName = null;
                saveFileDialog1.FileName = null;
            }
            // Assigned after the save above, which therefore wrote the old document in its own
            // format.
            RTF = IsRTF;
            // A new document has no path, so the compile and web items and the language label are
            // reset directly rather than through dotnetini and htmlini.
            vsstyle.Text = "<非.NET>";
            nET20ToolStripMenuItem.Enabled = false;
            nET35ToolStripMenuItem.Enabled = false;
            nET40ToolStripMenuItem.Enabled = false;
            网页ToolStripMenuItem.Enabled = false;
        }
        /// <summary>
        /// A click on the toolbar split button itself starts a rich-text document. It neither
        /// records OldRTF nor sets TXTType or fileencoding, so TXTType keeps the previous
        /// document's value and, on cancel, RTF stays true as newfile left it.
        /// </summary>
        private void Newtool_ButtonClick(object sender, EventArgs e)
        {
            newfile(true);
            if (cancel == false)
            {
                撤销UToolStripMenuItem.Enabled = false;
                BackTool.Enabled = false;
                恢复RToolStripMenuItem.Enabled = false;
                RedoTool.Enabled = false;
                this.richTextBox1.ClearUndo();
                FN = "";
                if (FN != "")
                {
                    this.Text = title + "--" + new System.IO.FileInfo(FN).Name;
                }
                else
                {
                    this.Text = title + "--未命名文档";
                }
            }
        }
        /// <summary>
        /// Fills the save dialog's filter list from RTF just before a prompt: rich-text documents
        /// are offered .rtf-pg, .rtf and .rtm, plain ones a long list of text and source types with
        /// .txt first. A file saved as .rtm or .ptm here is loaded by the open handler with the
        /// names cleared, so the next save prompts.
        /// </summary>
        private void setsave()
        {
            if (RTF == true)
            {
                this.saveFileDialog1.Filter = "喜羊羊文本编辑器文档(*.rtf-pg)|*.rtf-pg|RTF 文档(*.rtf)|*.rtf|喜羊羊文本编辑器RTF模板(*.rtm)|*.rtm";
            }
            else
            {
                this.saveFileDialog1.Filter = "文本文档(*.txt)|*.txt|逗号分隔符表格文件(*.csv)|*.csv|喜羊羊文本编辑器纯文本模板(*.ptm)|*.ptm|日志文件(*.log)|*.log|配置信息(*.ini)|*.ini|安装信息(*.inf)|*.inf|注册表设置文件(*.reg)|*.reg|C#源码文件(*.cs)|*.cs|C++源码文件(*.c;*.h;*.cpp;*.hpp)|*.c;*.h;*.cpp;*.hpp|VB源码文件(*.vb)|*.vb|VBS脚本(*.vbs)|*.vbs|JavaScript脚本(*.js)|*.js|SQL Server 查询脚本(*.sql;*.sqlce)|*.sql;*.sqlce|批处理程序(*.bat;*.cmd)|*.bat;*.cmd|静态网页(*.htm;*.html;*.mht;*.shtm;*.shtml;*.wml)|*.htm;*.html;*.mht;*.shtm;*.shtml;*.wml|CSS样式表(*.css)|*.css|动态网页(*.asp;*.aspx*.jsp;*.php)|*.asp;*.aspx;*.jsp;*.php|XML文档(*.xml)|*.xml|Visual Studio 程序设置文件(*.config)|*.config|Visual Studio 程序设置文件(*.settings)|*.settings|Visual Studio 程序用户信息文件(*.user)|*.user";
            }
        }
        private void 帮助主题HtoolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("这是帮助模块。", "帮助主题");
        }
        /// <summary>
        /// pageSetupDialog1 is bound to printDocument1, so the page settings chosen here apply to
        /// later prints and previews.
        /// </summary>
        private void 页面设置PtoolStripMenuItem_Click(object sender, EventArgs e)
        {
            pageSetupDialog1.ShowDialog();

        }

        /// <summary>
        /// Printing runs only when the dialog, also bound to printDocument1, returns OK; pages are
        /// produced by the BeginPrint and PrintPage handlers below.
        /// </summary>
        private void 打印PtoolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A preview leaves its own controller on the document; printing needs the printer's.
            printDocument1.PrintController = new StandardPrintController();
            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                printDocument1.Print();
            }

        }

        private void 打印预览VtoolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no controller set, the preview puts in its own instead of keeping a print's.
            printDocument1.PrintController = null;
            printPreviewDialog1.ShowDialog();
        }

        /// <summary>
        /// Each print or preview run raises BeginPrint, so resetting the offset here makes every
        /// run start at the first character rather than where the last one stopped.
        /// </summary>
        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            checkPrint = 0;
        }

        /// <summary>
        /// Prints one page from checkPrint up to TextLength and stores the returned value as the
        /// next page's start. Pages continue while that value is below TextLength: if a
        /// 5000-character text returns 2100, then 4300, then 5000, three pages print and the third
        /// ends the job. A return of 0 for empty text is not below 0, so one page prints.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {

            checkPrint = this.richTextBox1.Print(checkPrint, this.richTextBox1.TextLength, e);
            if (checkPrint < this.richTextBox1.TextLength)
            {
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }

        }

        /// <summary>
        /// Opens a clicked link with the shell only when it parses as an absolute URI with the
        /// http, https, ftp or mailto scheme; text without a scheme and other schemes such as file
        /// are ignored. AbsoluteUri passes the parsed, normalised form rather than the raw link
        /// text.
        /// </summary>
        private void richTextBox1_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            Uri link;
            if (Uri.TryCreate(e.LinkText, UriKind.Absolute, out link)
                && (link.Scheme == Uri.UriSchemeHttp
                    || link.Scheme == Uri.UriSchemeHttps
                    || link.Scheme == Uri.UriSchemeFtp
                    || link.Scheme == Uri.UriSchemeMailto))
            {
                System.Diagnostics.Process.Start(link.AbsoluteUri);
            }
        }

        /// <summary>
        /// Toggles bold on the selection. SelectionFont is null when the selection spans more than
        /// one font, and the handler then returns without change. The new font copies family and
        /// size from the selection's font, so the whole selection ends up in that one font. The
        /// menu item and toolbar button share this handler, and both check marks are set to the
        /// result.
        /// </summary>
        private void BoldtoolStripMenuItem5_Click(object sender, EventArgs e)
        {
            // Get the font of the selection
            Font selFont = richTextBox1.SelectionFont;
            if (selFont == null)
            {
                return;
            }
            // Get the style of the font
            FontStyle style = selFont.Style;

            // Bold is added or removed with bit operations so the other style flags survive:
            // Italic|Underline without bold becomes Italic|Underline|Bold, and Bold|Italic becomes
            // Italic.
            if (!selFont.Bold)
            {
                // Set the style to Bold
                selFont = new Font(selFont, style | FontStyle.Bold);
            }
            else
            {
                // Remove the bold style
                selFont = new Font(selFont, style & ~FontStyle.Bold);
            }

            BoldtoolStripButton1.Checked = selFont.Bold;
            BoldtoolStripMenuItem5.Checked = selFont.Bold;
            richTextBox1.SelectionFont = selFont;

        }

        /// <summary>
        /// Same toggle as bold, for italics, with the same early return when the selection mixes
        /// fonts.
        /// </summary>
        private void ItalictoolStripMenuItem6_Click(object sender, EventArgs e)
        {
            // Get the font of the selection
            Font selFont = richTextBox1.SelectionFont;
            if (selFont == null)
            {
                return;
            }
            // Get the style of the font
            FontStyle style = selFont.Style;

            // For example, Bold|Italic becomes Bold, and Regular becomes Italic.
            if (!selFont.Italic)
            {
                // Set the style to Italic
                selFont = new Font(selFont, style | FontStyle.Italic);
            }
            else
            {
                // Remove the italic style
                selFont = new Font(selFont, style & ~FontStyle.Italic);
            }

            ItalictoolStripButton2.Checked = selFont.Italic;
            ItalictoolStripMenuItem6.Checked = selFont.Italic;
            richTextBox1.SelectionFont = selFont;
        }

        /// <summary>
        /// Same toggle for underline, including the early return when SelectionFont is null.
        /// </summary>
        private void UnderLinetoolStripMenuItem7_Click(object sender, EventArgs e)
        {
            // Get the font of the selection
            Font selFont = richTextBox1.SelectionFont;
            if (selFont == null)
            {
                return;
            }
            // Get the style of the font
            FontStyle style = selFont.Style;

            if (!selFont.Underline)
            {
                // Set the style to Underline
                selFont = new Font(selFont, style | FontStyle.Underline);
            }
            else
            {
                // Remove the underline style
                selFont = new Font(selFont, style & ~FontStyle.Underline);
            }

            UnderlinetoolStripButton3.Checked = selFont.Underline;
            UnderLinetoolStripMenuItem7.Checked = selFont.Underline;
            richTextBox1.SelectionFont = selFont;

        }

        /// <summary>
        /// Keeps the six check marks in line with the font at the new selection. When SelectionFont
        /// is null over mixed fonts, the first read throws, so the catch leaves all six as they
        /// were, since no assignment has run yet.
        /// </summary>
        private void richTextBox1_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                UnderlinetoolStripButton3.Checked = richTextBox1.SelectionFont.Underline;
                UnderLinetoolStripMenuItem7.Checked = richTextBox1.SelectionFont.Underline;
                BoldtoolStripButton1.Checked = richTextBox1.SelectionFont.Bold;
                BoldtoolStripMenuItem5.Checked = richTextBox1.SelectionFont.Bold;
                ItalictoolStripButton2.Checked = richTextBox1.SelectionFont.Italic;
                ItalictoolStripMenuItem6.Checked = richTextBox1.SelectionFont.Italic;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Saves through the Save handler, then opens HTMLTest on FN at the system's default
        /// location. Only htmlini enables this item, for the web extensions it lists, and newfile
        /// disables it.
        /// </summary>
        private void 网页ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Saving first makes the file at FN match the editor text before HTMLTest reads the
            // path.
            保存SToolStripMenuItem_Click(sender, e);
            HTMLTest html = new HTMLTest(FN);
            html.StartPosition = FormStartPosition.WindowsDefaultLocation;
            html.ShowDialog();
        }

        /// <summary>
        /// New plain document saved as TextTextUnicode; otherwise the same as the ANSI handler,
        /// including the OldRTF restore on cancel.
        /// </summary>
        private void unicode纯文本UToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OldRTF = RTF;
            newfile(false);
            if (cancel == false)
            {
                撤销UToolStripMenuItem.Enabled = false;
                BackTool.Enabled = false;
                恢复RToolStripMenuItem.Enabled = false;
                RedoTool.Enabled = false;
                richTextBox1.ClearUndo();
                TXTType = RichTextBoxAdvance.RichTextBoxStreamType.TextTextUnicode;
                fileencoding.Text = TXTType.ToString();
                FN = "";
                if (FN != "")
                {
                    this.Text = title + "--" + new System.IO.FileInfo(FN).Name;
                }
                else
                {
                    this.Text = title + "--未命名文档";
                }
            }
            else
            {
                RTF = OldRTF;
            }
        }

        /// <summary>
        /// New plain document saved as TextUTF8; otherwise the same as the ANSI and Unicode
        /// handlers.
        /// </summary>
        private void uTF8纯文本FToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OldRTF = RTF;
            newfile(false);
            if (cancel == false)
            {
                撤销UToolStripMenuItem.Enabled = false;
                BackTool.Enabled = false;
                恢复RToolStripMenuItem.Enabled = false;
                RedoTool.Enabled = false;
                richTextBox1.ClearUndo();
                TXTType = RichTextBoxAdvance.RichTextBoxStreamType.TextUTF8;
                fileencoding.Text = TXTType.ToString();
                FN = "";
                if (FN != "")
                {
                    this.Text = title + "--" + new System.IO.FileInfo(FN).Name;
                }
                else
                {
                    this.Text = title + "--未命名文档";
                }
            }
            else
            {
                RTF = OldRTF;
            }
        }
    }
}
