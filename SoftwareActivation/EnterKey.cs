/*
 * A dialog for typing a product key; by default it starts filled with the serial already stored at
 * RegRoot/SNName. Its outcome is kept in DialogResultLAS, which starts as Cancel, so a window
 * closed by its frame reports Cancel.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SoftwareActivation
{
    /// <summary>
    /// 输入产品密钥: OK stores the key at RegRoot/SNName and gives Complete; an empty key gives
    /// Invalid and stores nothing; Cancel gives Cancel.
    /// </summary>
    public class EnterKey : Form
    {
        private string RegRoot, SNName;

        private DialogResultForLAS dialogResultLAS = DialogResultForLAS.Cancel;

        public DialogResultForLAS DialogResultLAS { get { return dialogResultLAS; } }

        public EnterKey(string RegRoot, string SNName) : this(RegRoot, SNName, false)
        {
        }

        /// <summary>
        /// With ignore the field starts empty instead of showing the stored serial.
        /// </summary>
        public EnterKey(string RegRoot, string SNName, bool ignore)
        {
            this.RegRoot = RegRoot;
            this.SNName = SNName;
            InitializeComponent();
            if (!ignore)
            {
                // An absent key yields null and an absent value yields the default, so either case
                // shows an empty field.
                this.keyTextBox.Text = (Registry.GetValue(RegRoot, SNName, "") ?? "").ToString();
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.keyTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(300, 20);
            this.label1.Text = "请输入产品密钥：";
            // 
            // keyTextBox
            // 
            this.keyTextBox.Location = new System.Drawing.Point(12, 36);
            this.keyTextBox.Name = "keyTextBox";
            this.keyTextBox.Size = new System.Drawing.Size(300, 21);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(156, 68);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Text = "确定";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(237, 68);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.Text = "取消";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // EnterKey
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(324, 103);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.keyTextBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnterKey";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "注册产品";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Only an exactly empty string is refused, so a key made of spaces is stored as typed.
            // On refusal the window stays open so the user can try again.
            if (keyTextBox.Text == "")
            {
                dialogResultLAS = DialogResultForLAS.Invalid;
                MessageBox.Show("产品密钥不能为空。", "注册产品");
                return;
            }
            // Registry.SetValue creates the key if it does not exist and stores the text as a
            // string value.
            Registry.SetValue(RegRoot, SNName, keyTextBox.Text);
            dialogResultLAS = DialogResultForLAS.Complete;
            this.Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            dialogResultLAS = DialogResultForLAS.Cancel;
            this.Close();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox keyTextBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
