/*
 * A small splash centred on the screen, labelled with the document's name, or with a fixed
 * placeholder when the name is the empty string.
 */
using System;
using System.Windows.Forms;

namespace CalmeNix
{
    /// <summary>
    /// The splash Form1_Load shows: it names the document and closes itself with OK once shown;
    /// closed by hand it gives Cancel.
    /// </summary>
    public class Loading : Form
    {
        public Loading(string FN)
        {
            InitializeComponent();
            this.label1.Text = "正在加载 " + (FN != "" ? FN : "未命名文档") + " ...";
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Name = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Loading
            // 
            this.ClientSize = new System.Drawing.Size(360, 90);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Loading";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "喜羊羊文档编辑器";
            this.Shown += new System.EventHandler(this.Loading_Shown);
            this.ResumeLayout(false);
        }

        private void Loading_Shown(object sender, EventArgs e)
        {
            // When the form is shown with ShowDialog, setting DialogResult ends the modal loop,
            // and that is what closes the splash.
            this.DialogResult = DialogResult.OK;
        }

        private System.Windows.Forms.Label label1;
    }
}
