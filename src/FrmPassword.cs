/*
 * A borderless password prompt. The constructor builds a label, a text box and a button, then
 * passes the finished form to Localization. Clicking the button compares the typed text with a
 * configured code, then either closes the form or shows an information message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EnviorEib3._5
{
    public class FrmPassword : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        private Label lbPassword;
        private TextBox txtPassword;
        private Button btnSure;
        public FrmPassword()
        {
            InitializeComponent();
            // Called after InitializeComponent, so the form's controls already exist when
            // Localization receives the form.
            Localization.ReadLanguage(this);
        }

        private void btnSure_Click(object sender, EventArgs e)
        {
            // Input is trimmed, so surrounding spaces are ignored; the accepted code closes the
            // dialog. It is the [Password] Code setting of CommunicationMode.ini, none is built in,
            // and while that setting is empty no input is accepted.
            string code = new IniReaderWriter(Application.StartupPath + @"\ConfigureInfo\CommunicationMode.ini").ReadValue("Password", "Code");
            if (code != "" && txtPassword.Text.Trim() == code)
            {
                this.Close();
            }
            else
            {
                // A rejected entry leaves the form open and the typed text in place; the message
                // body is the Public 00011 entry of the shared iniOthers reader.
                MessageBox.Show(PublicVariable.iniOthers.ReadValue("Public", "00011"), PublicVariable.StrInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Nothing in this class assigns components, so this branch is skipped and only
            // base.Dispose releases the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.lbPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnSure = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbPassword
            // 
            this.lbPassword.AutoSize = true;
            this.lbPassword.Location = new System.Drawing.Point(12, 9);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new System.Drawing.Size(110, 18);
            this.lbPassword.TabIndex = 0;
            this.lbPassword.Text = "Input  Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(143, 6);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(193, 26);
            this.txtPassword.TabIndex = 1;
            // 
            // btnSure
            // 
            this.btnSure.Location = new System.Drawing.Point(353, 7);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(99, 23);
            this.btnSure.TabIndex = 2;
            this.btnSure.Text = "Sure";
            this.btnSure.UseVisualStyleBackColor = true;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // FrmPassword
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(464, 40);
            this.Controls.Add(this.btnSure);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lbPassword);
            this.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmPassword";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmPassword";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

}
