/*
 * A preview window whose browser fills the client area; the constructor puts the path in the title
 * and starts navigation before the form is shown.
 */
using System.Windows.Forms;

namespace CalmeNix
{
    /// <summary>
    /// 网页预览: a WebBrowser navigated to the saved file FN.
    /// </summary>
    public class HTMLTest : Form
    {
        public HTMLTest(string FN)
        {
            InitializeComponent();
            this.Text = "网页预览--" + FN;
            this.webBrowser1.Navigate(FN);
        }

        private void InitializeComponent()
        {
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Name = "webBrowser1";
            // 
            // HTMLTest
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.webBrowser1);
            this.Name = "HTMLTest";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.WebBrowser webBrowser1;
    }
}
