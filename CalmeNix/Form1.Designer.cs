namespace CalmeNix
{
    partial class Form1
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        public string FN = "";
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.文件FToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新建NToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rTFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.纯文本TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unicode纯文本UToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uTF8纯文本FToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保存SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.另存为AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.页面设置PtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打印预览VtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打印PtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.关闭XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.编辑EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.撤销UToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.恢复RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.剪切CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.复制OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.粘贴PToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.全选AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.编译CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nET20ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nET35ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nET40ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.网页ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.格式RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.字体OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.颜色CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.BoldtoolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.ItalictoolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.UnderLinetoolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助HtoolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助主题HtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.注册产品RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于AtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.Newtool = new System.Windows.Forms.ToolStripSplitButton();
            this.rTFToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.纯文本TToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.unicode纯文本UToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.uTF8纯文本FToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Opentool = new System.Windows.Forms.ToolStripButton();
            this.Savetool = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.BackTool = new System.Windows.Forms.ToolStripButton();
            this.RedoTool = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.Fonttool = new System.Windows.Forms.ToolStripButton();
            this.FontColortool = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.BoldtoolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.ItalictoolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.UnderlinetoolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.fileencoding = new System.Windows.Forms.ToolStripLabel();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.dotnetversion = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.vsstyle = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.htmlversion = new System.Windows.Forms.ToolStripStatusLabel();
            this.richTextBox1 = new RichTextBoxAdvance.RichTextBoxAdv();
            this.contextMenuStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(119, 92);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(118, 22);
            this.toolStripMenuItem1.Text = "剪切(&C)";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.剪切CToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(118, 22);
            this.toolStripMenuItem2.Text = "复制(&O)";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.复制OToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(118, 22);
            this.toolStripMenuItem3.Text = "粘贴(&P)";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.粘贴PToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(118, 22);
            this.toolStripMenuItem4.Text = "全选(&A)";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.全选AToolStripMenuItem_Click);
            // 
            // fontDialog1
            // 
            this.fontDialog1.Color = System.Drawing.SystemColors.ControlText;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = resources.GetString("openFileDialog1.Filter");
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "喜羊羊文本编辑器文档(*.rtf-pg)|*.rtf-pg|RTF 文档(*.rtf)|*.rtf";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.文件FToolStripMenuItem,
            this.编辑EToolStripMenuItem,
            this.编译CToolStripMenuItem,
            this.格式RToolStripMenuItem,
            this.帮助HtoolStripMenuItem5});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(746, 25);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 文件FToolStripMenuItem
            // 
            this.文件FToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新建NToolStripMenuItem,
            this.打开OToolStripMenuItem,
            this.保存SToolStripMenuItem,
            this.另存为AToolStripMenuItem,
            this.toolStripSeparator6,
            this.页面设置PtoolStripMenuItem,
            this.打印预览VtoolStripMenuItem,
            this.打印PtoolStripMenuItem,
            this.toolStripSeparator2,
            this.关闭XToolStripMenuItem});
            this.文件FToolStripMenuItem.Name = "文件FToolStripMenuItem";
            this.文件FToolStripMenuItem.Size = new System.Drawing.Size(58, 21);
            this.文件FToolStripMenuItem.Text = "文件(&F)";
            // 
            // 新建NToolStripMenuItem
            // 
            this.新建NToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rTFToolStripMenuItem,
            this.纯文本TToolStripMenuItem,
            this.unicode纯文本UToolStripMenuItem,
            this.uTF8纯文本FToolStripMenuItem});
            this.新建NToolStripMenuItem.Image = ((System.Drawing.Image)(Resources.New1));
            this.新建NToolStripMenuItem.Name = "新建NToolStripMenuItem";
            this.新建NToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.新建NToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.新建NToolStripMenuItem.Text = "新建(&N)";
            // 
            // rTFToolStripMenuItem
            // 
            this.rTFToolStripMenuItem.Name = "rTFToolStripMenuItem";
            this.rTFToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+R";
            this.rTFToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control)));
            this.rTFToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            this.rTFToolStripMenuItem.Text = "&RTF";
            this.rTFToolStripMenuItem.Click += new System.EventHandler(this.rTFToolStripMenuItem_Click);
            // 
            // 纯文本TToolStripMenuItem
            // 
            this.纯文本TToolStripMenuItem.Name = "纯文本TToolStripMenuItem";
            this.纯文本TToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+T";
            this.纯文本TToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Control)));
            this.纯文本TToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            this.纯文本TToolStripMenuItem.Text = "ANSI 纯文本(&T)";
            this.纯文本TToolStripMenuItem.Click += new System.EventHandler(this.纯文本TToolStripMenuItem_Click);
            // 
            // unicode纯文本UToolStripMenuItem
            // 
            this.unicode纯文本UToolStripMenuItem.Name = "unicode纯文本UToolStripMenuItem";
            this.unicode纯文本UToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)));
            this.unicode纯文本UToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            this.unicode纯文本UToolStripMenuItem.Text = "Unicode 纯文本(&U)";
            this.unicode纯文本UToolStripMenuItem.Click += new System.EventHandler(this.unicode纯文本UToolStripMenuItem_Click);
            // 
            // uTF8纯文本FToolStripMenuItem
            // 
            this.uTF8纯文本FToolStripMenuItem.Name = "uTF8纯文本FToolStripMenuItem";
            this.uTF8纯文本FToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Alt+T";
            this.uTF8纯文本FToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
            this.uTF8纯文本FToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            this.uTF8纯文本FToolStripMenuItem.Text = "UTF-8 纯文本(&F)";
            this.uTF8纯文本FToolStripMenuItem.Click += new System.EventHandler(this.uTF8纯文本FToolStripMenuItem_Click);
            // 
            // 打开OToolStripMenuItem
            // 
            this.打开OToolStripMenuItem.Image = ((System.Drawing.Image)(Resources.Open1));
            this.打开OToolStripMenuItem.Name = "打开OToolStripMenuItem";
            this.打开OToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+O";
            this.打开OToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
            this.打开OToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.打开OToolStripMenuItem.Text = "打开(&O)...";
            this.打开OToolStripMenuItem.Click += new System.EventHandler(this.打开OToolStripMenuItem_Click);
            // 
            // 保存SToolStripMenuItem
            // 
            this.保存SToolStripMenuItem.Image = ((System.Drawing.Image)(Resources.Save1));
            this.保存SToolStripMenuItem.Name = "保存SToolStripMenuItem";
            this.保存SToolStripMenuItem.ShortcutKeyDisplayString = "Alt+S";
            this.保存SToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Alt)));
            this.保存SToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.保存SToolStripMenuItem.Text = "保存(&S)...";
            this.保存SToolStripMenuItem.Click += new System.EventHandler(this.保存SToolStripMenuItem_Click);
            // 
            // 另存为AToolStripMenuItem
            // 
            this.另存为AToolStripMenuItem.Image = ((System.Drawing.Image)(Resources.SaveAs1));
            this.另存为AToolStripMenuItem.Name = "另存为AToolStripMenuItem";
            this.另存为AToolStripMenuItem.ShortcutKeyDisplayString = "Alt+Shift+S";
            this.另存为AToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Alt)));
            this.另存为AToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.另存为AToolStripMenuItem.Text = "另存为(&A)...";
            this.另存为AToolStripMenuItem.Click += new System.EventHandler(this.另存为AToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(220, 6);
            // 
            // 页面设置PtoolStripMenuItem
            // 
            this.页面设置PtoolStripMenuItem.Name = "页面设置PtoolStripMenuItem";
            this.页面设置PtoolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+E";
            this.页面设置PtoolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Control)));
            this.页面设置PtoolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.页面设置PtoolStripMenuItem.Text = "页面设置(&E)...";
            this.页面设置PtoolStripMenuItem.Click += new System.EventHandler(this.页面设置PtoolStripMenuItem_Click);
            // 
            // 打印预览VtoolStripMenuItem
            // 
            this.打印预览VtoolStripMenuItem.Name = "打印预览VtoolStripMenuItem";
            this.打印预览VtoolStripMenuItem.ShortcutKeyDisplayString = "Alt+Shift+V";
            this.打印预览VtoolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Alt)));
            this.打印预览VtoolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.打印预览VtoolStripMenuItem.Text = "打印预览(&V)...";
            this.打印预览VtoolStripMenuItem.Click += new System.EventHandler(this.打印预览VtoolStripMenuItem_Click);
            // 
            // 打印PtoolStripMenuItem
            // 
            this.打印PtoolStripMenuItem.Name = "打印PtoolStripMenuItem";
            this.打印PtoolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+P";
            this.打印PtoolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control)));
            this.打印PtoolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.打印PtoolStripMenuItem.Text = "打印(&P)...";
            this.打印PtoolStripMenuItem.Click += new System.EventHandler(this.打印PtoolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(220, 6);
            // 
            // 关闭XToolStripMenuItem
            // 
            this.关闭XToolStripMenuItem.Image = ((System.Drawing.Image)(Resources.Close1));
            this.关闭XToolStripMenuItem.Name = "关闭XToolStripMenuItem";
            this.关闭XToolStripMenuItem.ShortcutKeyDisplayString = "Alt+F4";
            this.关闭XToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.关闭XToolStripMenuItem.Size = new System.Drawing.Size(223, 22);
            this.关闭XToolStripMenuItem.Text = "关闭(&X)";
            this.关闭XToolStripMenuItem.Click += new System.EventHandler(this.关闭XToolStripMenuItem_Click);
            // 
            // 编辑EToolStripMenuItem
            // 
            this.编辑EToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.撤销UToolStripMenuItem,
            this.恢复RToolStripMenuItem,
            this.剪切CToolStripMenuItem,
            this.复制OToolStripMenuItem,
            this.粘贴PToolStripMenuItem,
            this.toolStripSeparator1,
            this.全选AToolStripMenuItem});
            this.编辑EToolStripMenuItem.Name = "编辑EToolStripMenuItem";
            this.编辑EToolStripMenuItem.Size = new System.Drawing.Size(59, 21);
            this.编辑EToolStripMenuItem.Text = "编辑(&E)";
            // 
            // 撤销UToolStripMenuItem
            // 
            this.撤销UToolStripMenuItem.Enabled = false;
            this.撤销UToolStripMenuItem.Image = ((System.Drawing.Image)(Resources.Undo1));
            this.撤销UToolStripMenuItem.Name = "撤销UToolStripMenuItem";
            this.撤销UToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Z";
            this.撤销UToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Control)));
            this.撤销UToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.撤销UToolStripMenuItem.Text = "撤销(&U)";
            this.撤销UToolStripMenuItem.Click += new System.EventHandler(this.撤销UToolStripMenuItem_Click);
            // 
            // 恢复RToolStripMenuItem
            // 
            this.恢复RToolStripMenuItem.Enabled = false;
            this.恢复RToolStripMenuItem.Image = ((System.Drawing.Image)(Resources.Redo1));
            this.恢复RToolStripMenuItem.Name = "恢复RToolStripMenuItem";
            this.恢复RToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Y";
            this.恢复RToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Y | System.Windows.Forms.Keys.Control)));
            this.恢复RToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.恢复RToolStripMenuItem.Text = "恢复(&R)";
            this.恢复RToolStripMenuItem.Click += new System.EventHandler(this.恢复RToolStripMenuItem_Click);
            // 
            // 剪切CToolStripMenuItem
            // 
            this.剪切CToolStripMenuItem.Image = ((System.Drawing.Image)(Resources.Cut1));
            this.剪切CToolStripMenuItem.Name = "剪切CToolStripMenuItem";
            this.剪切CToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+X";
            this.剪切CToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control)));
            this.剪切CToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.剪切CToolStripMenuItem.Text = "剪切(&C)";
            this.剪切CToolStripMenuItem.Click += new System.EventHandler(this.剪切CToolStripMenuItem_Click);
            // 
            // 复制OToolStripMenuItem
            // 
            this.复制OToolStripMenuItem.Image = ((System.Drawing.Image)(Resources.Copy1));
            this.复制OToolStripMenuItem.Name = "复制OToolStripMenuItem";
            this.复制OToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+C";
            this.复制OToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
            this.复制OToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.复制OToolStripMenuItem.Text = "复制(&O)";
            this.复制OToolStripMenuItem.Click += new System.EventHandler(this.复制OToolStripMenuItem_Click);
            // 
            // 粘贴PToolStripMenuItem
            // 
            this.粘贴PToolStripMenuItem.Image = ((System.Drawing.Image)(Resources.Paste1));
            this.粘贴PToolStripMenuItem.Name = "粘贴PToolStripMenuItem";
            this.粘贴PToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+V";
            this.粘贴PToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control)));
            this.粘贴PToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.粘贴PToolStripMenuItem.Text = "粘贴(&P)";
            this.粘贴PToolStripMenuItem.Click += new System.EventHandler(this.粘贴PToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(160, 6);
            // 
            // 全选AToolStripMenuItem
            // 
            this.全选AToolStripMenuItem.Image = ((System.Drawing.Image)(Resources.SelectAll1));
            this.全选AToolStripMenuItem.Name = "全选AToolStripMenuItem";
            this.全选AToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+A";
            this.全选AToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control)));
            this.全选AToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.全选AToolStripMenuItem.Text = "全选(&A)";
            this.全选AToolStripMenuItem.Click += new System.EventHandler(this.全选AToolStripMenuItem_Click);
            // 
            // 编译CToolStripMenuItem
            // 
            this.编译CToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nET20ToolStripMenuItem,
            this.nET35ToolStripMenuItem,
            this.nET40ToolStripMenuItem,
            this.网页ToolStripMenuItem});
            this.编译CToolStripMenuItem.Name = "编译CToolStripMenuItem";
            this.编译CToolStripMenuItem.Size = new System.Drawing.Size(60, 21);
            this.编译CToolStripMenuItem.Text = "编译(&C)";
            // 
            // nET20ToolStripMenuItem
            // 
            this.nET20ToolStripMenuItem.Name = "nET20ToolStripMenuItem";
            this.nET20ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Control)));
            this.nET20ToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.nET20ToolStripMenuItem.Text = ".NET 2.0 ...";
            this.nET20ToolStripMenuItem.Click += new System.EventHandler(this.nET20ToolStripMenuItem_Click);
            // 
            // nET35ToolStripMenuItem
            // 
            this.nET35ToolStripMenuItem.Name = "nET35ToolStripMenuItem";
            this.nET35ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Shift)));
            this.nET35ToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.nET35ToolStripMenuItem.Text = ".NET 3.5 ...";
            this.nET35ToolStripMenuItem.Click += new System.EventHandler(this.nET35ToolStripMenuItem_Click);
            // 
            // nET40ToolStripMenuItem
            // 
            this.nET40ToolStripMenuItem.Name = "nET40ToolStripMenuItem";
            this.nET40ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.nET40ToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.nET40ToolStripMenuItem.Text = ".NET 4.0 ...";
            this.nET40ToolStripMenuItem.Click += new System.EventHandler(this.nET40ToolStripMenuItem_Click);
            // 
            // 网页ToolStripMenuItem
            // 
            this.网页ToolStripMenuItem.Enabled = false;
            this.网页ToolStripMenuItem.Name = "网页ToolStripMenuItem";
            this.网页ToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+F3";
            this.网页ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F3 | System.Windows.Forms.Keys.Control)));
            this.网页ToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.网页ToolStripMenuItem.Text = "网页 ...";
            this.网页ToolStripMenuItem.Click += new System.EventHandler(this.网页ToolStripMenuItem_Click);
            // 
            // 格式RToolStripMenuItem
            // 
            this.格式RToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.字体OToolStripMenuItem,
            this.颜色CToolStripMenuItem,
            this.toolStripSeparator7,
            this.BoldtoolStripMenuItem5,
            this.ItalictoolStripMenuItem6,
            this.UnderLinetoolStripMenuItem7});
            this.格式RToolStripMenuItem.Name = "格式RToolStripMenuItem";
            this.格式RToolStripMenuItem.Size = new System.Drawing.Size(60, 21);
            this.格式RToolStripMenuItem.Text = "格式(&R)";
            // 
            // 字体OToolStripMenuItem
            // 
            this.字体OToolStripMenuItem.Image = ((System.Drawing.Image)(Resources.Font1));
            this.字体OToolStripMenuItem.Name = "字体OToolStripMenuItem";
            this.字体OToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+1";
            this.字体OToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.ShiftKey)
            | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control)));
            this.字体OToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.字体OToolStripMenuItem.Text = "字体(&O)...";
            this.字体OToolStripMenuItem.Click += new System.EventHandler(this.字体OToolStripMenuItem_Click);
            // 
            // 颜色CToolStripMenuItem
            // 
            this.颜色CToolStripMenuItem.Image = ((System.Drawing.Image)(Resources.ForeColor1));
            this.颜色CToolStripMenuItem.Name = "颜色CToolStripMenuItem";
            this.颜色CToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+2";
            this.颜色CToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.ShiftKey)
            | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control)));
            this.颜色CToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.颜色CToolStripMenuItem.Text = "颜色(&C)...";
            this.颜色CToolStripMenuItem.Click += new System.EventHandler(this.颜色CToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(172, 6);
            // 
            // BoldtoolStripMenuItem5
            // 
            this.BoldtoolStripMenuItem5.Name = "BoldtoolStripMenuItem5";
            this.BoldtoolStripMenuItem5.ShortcutKeyDisplayString = "Ctrl+B";
            this.BoldtoolStripMenuItem5.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.B | System.Windows.Forms.Keys.Control)));
            this.BoldtoolStripMenuItem5.Size = new System.Drawing.Size(175, 22);
            this.BoldtoolStripMenuItem5.Text = "加粗(&B)";
            this.BoldtoolStripMenuItem5.Click += new System.EventHandler(this.BoldtoolStripMenuItem5_Click);
            // 
            // ItalictoolStripMenuItem6
            // 
            this.ItalictoolStripMenuItem6.Name = "ItalictoolStripMenuItem6";
            this.ItalictoolStripMenuItem6.ShortcutKeyDisplayString = "Ctrl+I";
            this.ItalictoolStripMenuItem6.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Control)));
            this.ItalictoolStripMenuItem6.Size = new System.Drawing.Size(175, 22);
            this.ItalictoolStripMenuItem6.Text = "斜体(&I)";
            this.ItalictoolStripMenuItem6.Click += new System.EventHandler(this.ItalictoolStripMenuItem6_Click);
            // 
            // UnderLinetoolStripMenuItem7
            // 
            this.UnderLinetoolStripMenuItem7.Name = "UnderLinetoolStripMenuItem7";
            this.UnderLinetoolStripMenuItem7.ShortcutKeyDisplayString = "Ctrl+U";
            this.UnderLinetoolStripMenuItem7.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.U | System.Windows.Forms.Keys.Control)));
            this.UnderLinetoolStripMenuItem7.Size = new System.Drawing.Size(175, 22);
            this.UnderLinetoolStripMenuItem7.Text = "下划线(&U)";
            this.UnderLinetoolStripMenuItem7.Click += new System.EventHandler(this.UnderLinetoolStripMenuItem7_Click);
            // 
            // 帮助HtoolStripMenuItem5
            // 
            this.帮助HtoolStripMenuItem5.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.帮助主题HtoolStripMenuItem,
            this.toolStripSeparator5,
            this.注册产品RToolStripMenuItem,
            this.关于AtoolStripMenuItem});
            this.帮助HtoolStripMenuItem5.Name = "帮助HtoolStripMenuItem5";
            this.帮助HtoolStripMenuItem5.Size = new System.Drawing.Size(61, 21);
            this.帮助HtoolStripMenuItem5.Text = "帮助(&H)";
            // 
            // 帮助主题HtoolStripMenuItem
            // 
            this.帮助主题HtoolStripMenuItem.Name = "帮助主题HtoolStripMenuItem";
            this.帮助主题HtoolStripMenuItem.ShortcutKeyDisplayString = "F1";
            this.帮助主题HtoolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.帮助主题HtoolStripMenuItem.Size = new System.Drawing.Size(284, 22);
            this.帮助主题HtoolStripMenuItem.Text = "帮助主题(&H)...";
            this.帮助主题HtoolStripMenuItem.Click += new System.EventHandler(this.帮助主题HtoolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(281, 6);
            // 
            // 注册产品RToolStripMenuItem
            // 
            this.注册产品RToolStripMenuItem.Name = "注册产品RToolStripMenuItem";
            this.注册产品RToolStripMenuItem.ShortcutKeyDisplayString = "Alt+Shift+R";
            this.注册产品RToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Alt)));
            this.注册产品RToolStripMenuItem.Size = new System.Drawing.Size(284, 22);
            this.注册产品RToolStripMenuItem.Text = "注册产品(&R)...";
            this.注册产品RToolStripMenuItem.Click += new System.EventHandler(this.注册产品RToolStripMenuItem_Click);
            // 
            // 关于AtoolStripMenuItem
            // 
            this.关于AtoolStripMenuItem.Name = "关于AtoolStripMenuItem";
            this.关于AtoolStripMenuItem.ShortcutKeyDisplayString = "Shift+F1";
            this.关于AtoolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F1 | System.Windows.Forms.Keys.Shift)));
            this.关于AtoolStripMenuItem.Size = new System.Drawing.Size(284, 22);
            this.关于AtoolStripMenuItem.Text = "关于 喜羊羊文档编辑器(&A) ...";
            this.关于AtoolStripMenuItem.Click += new System.EventHandler(this.关于ToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Newtool,
            this.Opentool,
            this.Savetool,
            this.toolStripSeparator4,
            this.BackTool,
            this.RedoTool,
            this.toolStripSeparator3,
            this.Fonttool,
            this.FontColortool,
            this.toolStripSeparator8,
            this.BoldtoolStripButton1,
            this.ItalictoolStripButton2,
            this.UnderlinetoolStripButton3,
            this.toolStripLabel1,
            this.fileencoding});
            this.toolStrip1.Location = new System.Drawing.Point(0, 25);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(746, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // Newtool
            // 
            this.Newtool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Newtool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rTFToolStripMenuItem1,
            this.纯文本TToolStripMenuItem1,
            this.unicode纯文本UToolStripMenuItem1,
            this.uTF8纯文本FToolStripMenuItem1});
            this.Newtool.Image = ((System.Drawing.Image)(Resources.New1));
            this.Newtool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Newtool.Name = "Newtool";
            this.Newtool.Size = new System.Drawing.Size(32, 22);
            this.Newtool.Text = "新建";
            this.Newtool.ButtonClick += new System.EventHandler(this.Newtool_ButtonClick);
            // 
            // rTFToolStripMenuItem1
            // 
            this.rTFToolStripMenuItem1.Name = "rTFToolStripMenuItem1";
            this.rTFToolStripMenuItem1.Size = new System.Drawing.Size(181, 22);
            this.rTFToolStripMenuItem1.Text = "&RTF";
            this.rTFToolStripMenuItem1.Click += new System.EventHandler(this.rTFToolStripMenuItem_Click);
            // 
            // 纯文本TToolStripMenuItem1
            // 
            this.纯文本TToolStripMenuItem1.Name = "纯文本TToolStripMenuItem1";
            this.纯文本TToolStripMenuItem1.Size = new System.Drawing.Size(181, 22);
            this.纯文本TToolStripMenuItem1.Text = "ANSI 纯文本(&T)";
            this.纯文本TToolStripMenuItem1.Click += new System.EventHandler(this.纯文本TToolStripMenuItem_Click);
            // 
            // unicode纯文本UToolStripMenuItem1
            // 
            this.unicode纯文本UToolStripMenuItem1.Name = "unicode纯文本UToolStripMenuItem1";
            this.unicode纯文本UToolStripMenuItem1.Size = new System.Drawing.Size(181, 22);
            this.unicode纯文本UToolStripMenuItem1.Text = "Unicode 纯文本(&U)";
            this.unicode纯文本UToolStripMenuItem1.Click += new System.EventHandler(this.unicode纯文本UToolStripMenuItem_Click);
            // 
            // uTF8纯文本FToolStripMenuItem1
            // 
            this.uTF8纯文本FToolStripMenuItem1.Name = "uTF8纯文本FToolStripMenuItem1";
            this.uTF8纯文本FToolStripMenuItem1.Size = new System.Drawing.Size(181, 22);
            this.uTF8纯文本FToolStripMenuItem1.Text = "UTF-8 纯文本(&F)";
            this.uTF8纯文本FToolStripMenuItem1.Click += new System.EventHandler(this.uTF8纯文本FToolStripMenuItem_Click);
            // 
            // Opentool
            // 
            this.Opentool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Opentool.Image = ((System.Drawing.Image)(Resources.Open1));
            this.Opentool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Opentool.Name = "Opentool";
            this.Opentool.Size = new System.Drawing.Size(23, 22);
            this.Opentool.Text = "打开";
            this.Opentool.Click += new System.EventHandler(this.打开OToolStripMenuItem_Click);
            // 
            // Savetool
            // 
            this.Savetool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Savetool.Image = ((System.Drawing.Image)(Resources.Save1));
            this.Savetool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Savetool.Name = "Savetool";
            this.Savetool.Size = new System.Drawing.Size(23, 22);
            this.Savetool.Text = "保存";
            this.Savetool.Click += new System.EventHandler(this.保存SToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // BackTool
            // 
            this.BackTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BackTool.Enabled = false;
            this.BackTool.Image = ((System.Drawing.Image)(Resources.Undo1));
            this.BackTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BackTool.Name = "BackTool";
            this.BackTool.Size = new System.Drawing.Size(23, 22);
            this.BackTool.Text = "撤销";
            this.BackTool.Click += new System.EventHandler(this.撤销UToolStripMenuItem_Click);
            // 
            // RedoTool
            // 
            this.RedoTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.RedoTool.Enabled = false;
            this.RedoTool.Image = ((System.Drawing.Image)(Resources.Redo1));
            this.RedoTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.RedoTool.Name = "RedoTool";
            this.RedoTool.Size = new System.Drawing.Size(23, 22);
            this.RedoTool.Text = "恢复";
            this.RedoTool.Click += new System.EventHandler(this.恢复RToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // Fonttool
            // 
            this.Fonttool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Fonttool.Image = ((System.Drawing.Image)(Resources.Font1));
            this.Fonttool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Fonttool.Name = "Fonttool";
            this.Fonttool.Size = new System.Drawing.Size(23, 22);
            this.Fonttool.Text = "字体";
            this.Fonttool.Click += new System.EventHandler(this.字体OToolStripMenuItem_Click);
            // 
            // FontColortool
            // 
            this.FontColortool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.FontColortool.Image = ((System.Drawing.Image)(Resources.ForeColor1));
            this.FontColortool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FontColortool.Name = "FontColortool";
            this.FontColortool.Size = new System.Drawing.Size(23, 22);
            this.FontColortool.Text = "字体颜色";
            this.FontColortool.Click += new System.EventHandler(this.颜色CToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // BoldtoolStripButton1
            // 
            this.BoldtoolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BoldtoolStripButton1.Image = ((System.Drawing.Image)(Resources.Bold1));
            this.BoldtoolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BoldtoolStripButton1.Name = "BoldtoolStripButton1";
            this.BoldtoolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.BoldtoolStripButton1.Text = "加粗";
            this.BoldtoolStripButton1.Click += new System.EventHandler(this.BoldtoolStripMenuItem5_Click);
            // 
            // ItalictoolStripButton2
            // 
            this.ItalictoolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ItalictoolStripButton2.Image = ((System.Drawing.Image)(Resources.Italic1));
            this.ItalictoolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ItalictoolStripButton2.Name = "ItalictoolStripButton2";
            this.ItalictoolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.ItalictoolStripButton2.Text = "斜体";
            this.ItalictoolStripButton2.Click += new System.EventHandler(this.ItalictoolStripMenuItem6_Click);
            // 
            // UnderlinetoolStripButton3
            // 
            this.UnderlinetoolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.UnderlinetoolStripButton3.Image = ((System.Drawing.Image)(Resources.Underline1));
            this.UnderlinetoolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.UnderlinetoolStripButton3.Name = "UnderlinetoolStripButton3";
            this.UnderlinetoolStripButton3.Size = new System.Drawing.Size(23, 22);
            this.UnderlinetoolStripButton3.Text = "下划线";
            this.UnderlinetoolStripButton3.Click += new System.EventHandler(this.UnderLinetoolStripMenuItem7_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(59, 22);
            this.toolStripLabel1.Text = "文件编码:";
            // 
            // fileencoding
            // 
            this.fileencoding.Name = "fileencoding";
            this.fileencoding.Size = new System.Drawing.Size(0, 22);
            // 
            // pageSetupDialog1
            // 
            this.pageSetupDialog1.Document = this.printDocument1;
            this.pageSetupDialog1.EnableMetric = true;
            // 
            // printDocument1
            // 
            this.printDocument1.DocumentName = "";
            this.printDocument1.OriginAtMargins = true;
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printDialog1
            // 
            this.printDialog1.AllowCurrentPage = true;
            this.printDialog1.AllowSelection = true;
            this.printDialog1.AllowSomePages = true;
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
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.dotnetversion,
            this.toolStripStatusLabel2,
            this.vsstyle,
            this.toolStripStatusLabel3,
            this.htmlversion});
            this.statusStrip1.Location = new System.Drawing.Point(0, 406);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(746, 22);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(107, 17);
            this.toolStripStatusLabel1.Text = "已安装.NET版本：";
            // 
            // dotnetversion
            // 
            this.dotnetversion.Name = "dotnetversion";
            this.dotnetversion.Size = new System.Drawing.Size(58, 17);
            this.dotnetversion.Text = "<None>";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(71, 17);
            this.toolStripStatusLabel2.Text = ".NET类型：";
            // 
            // vsstyle
            // 
            this.vsstyle.Name = "vsstyle";
            this.vsstyle.Size = new System.Drawing.Size(58, 17);
            this.vsstyle.Text = "<None>";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(59, 17);
            this.toolStripStatusLabel3.Text = "网页类型:";
            // 
            // htmlversion
            // 
            this.htmlversion.Name = "htmlversion";
            this.htmlversion.Size = new System.Drawing.Size(62, 17);
            this.htmlversion.Text = "<非网页>";
            // 
            // richTextBox1
            // 
            this.richTextBox1.AcceptsTab = true;
            this.richTextBox1.AccessibleDescription = "PG Editor 5.0";
            this.richTextBox1.AccessibleName = "PG Editor 5.0";
            this.richTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.richTextBox1.EnableAutoDragDrop = true;
            this.richTextBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.richTextBox1.HideSelection = false;
            this.richTextBox1.Location = new System.Drawing.Point(7, 53);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(728, 350);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "";
            this.richTextBox1.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richTextBox1_LinkClicked);
            this.richTextBox1.SelectionChanged += new System.EventHandler(this.richTextBox1_SelectionChanged);
            this.richTextBox1.TextChanged += new System.EventHandler(this.richTextBox1_TextChanged);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(746, 428);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.richTextBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "喜羊羊文本编辑器 2012";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public RichTextBoxAdvance.RichTextBoxAdv richTextBox1;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 文件FToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 新建NToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 保存SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 另存为AToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关闭XToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 编辑EToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 剪切CToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 复制OToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 粘贴PToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打开OToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 撤销UToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 恢复RToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 全选AToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripMenuItem 格式RToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 字体OToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 颜色CToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton Opentool;
        private System.Windows.Forms.ToolStripButton Savetool;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton BackTool;
        private System.Windows.Forms.ToolStripButton RedoTool;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton Fonttool;
        private System.Windows.Forms.ToolStripButton FontColortool;
        private System.Windows.Forms.ToolStripMenuItem rTFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 纯文本TToolStripMenuItem;
        public bool RTF;
        private System.Windows.Forms.ToolStripSplitButton Newtool;
        private System.Windows.Forms.ToolStripMenuItem rTFToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 纯文本TToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 帮助HtoolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem 帮助主题HtoolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem 关于AtoolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem 页面设置PtoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 打印PtoolStripMenuItem;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Windows.Forms.ToolStripMenuItem 打印预览VtoolStripMenuItem;
        public bool menuclose;
        public bool cancel;
        public bool OldRTF;
        public int checkPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem BoldtoolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem ItalictoolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem UnderLinetoolStripMenuItem7;
        private System.Windows.Forms.ToolStripButton BoldtoolStripButton1;
        private System.Windows.Forms.ToolStripButton ItalictoolStripButton2;
        private System.Windows.Forms.ToolStripButton UnderlinetoolStripButton3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel dotnetversion;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel vsstyle;
        private System.Windows.Forms.ToolStripMenuItem 编译CToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nET20ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nET35ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nET40ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 注册产品RToolStripMenuItem;
        public string title;
        private SoftwareActivation.SoftwareLiveActivationClient cli = new SoftwareActivation.SoftwareLiveActivationClient("tokens.dat", "YOUR_PRODUCT_ID", @"HKEY_LOCAL_MACHINE\SOFTWARE\JalreVia\CalmeNix\", "SN");
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel htmlversion;
        private System.Windows.Forms.ToolStripMenuItem 网页ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem unicode纯文本UToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem unicode纯文本UToolStripMenuItem1;
        public RichTextBoxAdvance.RichTextBoxStreamType TXTType;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel fileencoding;
        private System.Windows.Forms.ToolStripMenuItem uTF8纯文本FToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uTF8纯文本FToolStripMenuItem1;
        public int SafeMode;
        public string dotnetframeworkdir = @"C:\Windows\Microsoft.NET\Framework\";
    }
}
