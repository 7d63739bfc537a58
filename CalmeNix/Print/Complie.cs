/*
 * A read-only log viewer with word wrap off and scroll bars in both directions.
 */
using System.IO;
using System.Windows.Forms;

namespace CalmeNix.Print
{
    /// <summary>
    /// 显示生成日志。The constructor reads the log and throws while it cannot be read yet.
    /// </summary>
    public class Complie : Form
    {
        public Complie(string logPath)
        {
            // The file is read before any control is built, so a failed read throws out of the
            // constructor and no form is returned.
            string log = File.ReadAllText(logPath);
            InitializeComponent();
            this.textBox1.Text = log;
        }

        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.WordWrap = false;
            // 
            // Complie
            // 
            this.ClientSize = new System.Drawing.Size(600, 360);
            this.Controls.Add(this.textBox1);
            this.Name = "Complie";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "生成日志";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBox1;
    }
}
