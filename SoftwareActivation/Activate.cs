/*
 * A dialog that shows the registry's stored serial read-only. On 在线激活 it runs the activation
 * exchange: a greeting check, then key verification, then product info and activation, and finally
 * writes the combined result to RegFile. The outcome is kept in DialogResultLAS rather than the
 * form's DialogResult, and the caller reads it after the window closes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SoftwareActivation
{
    /// <summary>
    /// 在线激活: activates the stored serial through the online activation service and writes
    /// the activation file RegFile.
    /// </summary>
    public class Activate : Form
    {
        private string RegRoot, SNName, Identifier, RegFile;

        /// <summary>
        /// Starts as Cancel, so closing the window by its frame without pressing a button reports
        /// Cancel.
        /// </summary>
        private DialogResultForLAS dialogResultLAS = DialogResultForLAS.Cancel;

        public DialogResultForLAS DialogResultLAS { get { return dialogResultLAS; } }

        public Activate(string RegRoot, string SNName, string Identifier, string RegFile)
        {
            this.RegRoot = RegRoot;
            this.SNName = SNName;
            this.Identifier = Identifier;
            this.RegFile = RegFile;
            InitializeComponent();
            // Registry.GetValue returns null when the key itself is absent and the default when
            // only the value is absent; both cases become an empty field.
            this.keyTextBox.Text = (Registry.GetValue(RegRoot, SNName, "") ?? "").ToString();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.keyTextBox = new System.Windows.Forms.TextBox();
            this.activateButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(300, 20);
            this.label1.Text = "产品密钥：";
            // 
            // keyTextBox
            // 
            this.keyTextBox.Location = new System.Drawing.Point(12, 36);
            this.keyTextBox.Name = "keyTextBox";
            this.keyTextBox.ReadOnly = true;
            this.keyTextBox.Size = new System.Drawing.Size(300, 21);
            // 
            // activateButton
            // 
            this.activateButton.Location = new System.Drawing.Point(156, 68);
            this.activateButton.Name = "activateButton";
            this.activateButton.Size = new System.Drawing.Size(75, 23);
            this.activateButton.Text = "在线激活";
            this.activateButton.Click += new System.EventHandler(this.activateButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(237, 68);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.Text = "取消";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // Activate
            // 
            this.AcceptButton = this.activateButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(324, 103);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.keyTextBox);
            this.Controls.Add(this.activateButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Activate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "激活产品";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void activateButton_Click(object sender, EventArgs e)
        {
            SoftwareLiveActivationClient client = new SoftwareLiveActivationClient(RegFile, Identifier, RegRoot, SNName);
            string key = keyTextBox.Text;
            if (!client.HELO())
            {
                MessageBox.Show("无法连接到激活服务器，请稍后再试。", "激活产品");
                dialogResultLAS = DialogResultForLAS.Cancel;
            }
            else
            {
                string verify = client.VerifyKey(key);
                // Only the exact string True counts as a valid key; any other reply is shown to
                // the user as the reason.
                if (verify != "True")
                {
                    MessageBox.Show(verify, "激活产品");
                    dialogResultLAS = DialogResultForLAS.Invalid;
                }
                else
                {
                    string info = client.GetProInfo(key);
                    string result = client.Activate(key);
                    MessageBox.Show(client.ConvertToMsg(info, result), "激活产品");
                    File.WriteAllText(RegFile, client.ConvertToInfoBinary(info, result, key));
                    dialogResultLAS = DialogResultForLAS.Complete;
                }
            }
            this.Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            dialogResultLAS = DialogResultForLAS.Cancel;
            this.Close();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox keyTextBox;
        private System.Windows.Forms.Button activateButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
