/*
 * A fixed-size dialog that names the editor; its OK button is also the form's accept button, so
 * Enter closes the dialog as well.
 */
using System;
using System.Windows.Forms;

namespace CalmeNix
{
    /// <summary>
    /// 关于 喜羊羊文档编辑器。
    /// </summary>
    public class About1 : Form
    {
        public About1()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(260, 60);
            this.label1.Text = "喜羊羊文档编辑器\r\n\r\n版本 2012";
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(197, 80);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Text = "确定";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // About1
            // 
            this.AcceptButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(284, 115);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "关于 喜羊羊文档编辑器";
            this.ResumeLayout(false);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button okButton;
    }
}
