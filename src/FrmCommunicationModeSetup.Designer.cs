namespace EnviorEib3._5
{
    partial class FrmCommunicationModeSetup
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.lblSaveHint = new System.Windows.Forms.Label();
            this.grpNetip = new System.Windows.Forms.GroupBox();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.lblIP = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.grpSetUSB = new System.Windows.Forms.GroupBox();
            this.lblUsbDevice = new System.Windows.Forms.Label();
            this.cboUsbDevice = new System.Windows.Forms.ComboBox();
            this.grpMode = new System.Windows.Forms.GroupBox();
            this.rbNetip = new System.Windows.Forms.RadioButton();
            this.rbUsb = new System.Windows.Forms.RadioButton();
            this.grploadway = new System.Windows.Forms.GroupBox();
            this.rbBroadcast = new System.Windows.Forms.RadioButton();
            this.rbPtoP = new System.Windows.Forms.RadioButton();
            this.panelserver = new System.Windows.Forms.Panel();
            this.cbServer = new System.Windows.Forms.ComboBox();
            this.lbsever = new System.Windows.Forms.Label();
            this.grpNetip.SuspendLayout();
            this.grpSetUSB.SuspendLayout();
            this.grpMode.SuspendLayout();
            this.grploadway.SuspendLayout();
            this.panelserver.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSaveHint
            // 
            this.lblSaveHint.AutoSize = true;
            this.lblSaveHint.ForeColor = System.Drawing.Color.DarkRed;
            this.lblSaveHint.Location = new System.Drawing.Point(12, 239);
            this.lblSaveHint.Name = "lblSaveHint";
            this.lblSaveHint.Size = new System.Drawing.Size(35, 13);
            this.lblSaveHint.TabIndex = 17;
            this.lblSaveHint.Text = "label1";
            this.lblSaveHint.Visible = false;
            // 
            // grpNetip
            // 
            this.grpNetip.Controls.Add(this.txtPort);
            this.grpNetip.Controls.Add(this.txtIP);
            this.grpNetip.Controls.Add(this.lblPort);
            this.grpNetip.Controls.Add(this.lblIP);
            this.grpNetip.Location = new System.Drawing.Point(329, 152);
            this.grpNetip.Name = "grpNetip";
            this.grpNetip.Size = new System.Drawing.Size(301, 79);
            this.grpNetip.TabIndex = 16;
            this.grpNetip.TabStop = false;
            this.grpNetip.Text = "netip参数";
            // 
            // txtPort
            // 
            this.txtPort.Enabled = false;
            this.txtPort.Location = new System.Drawing.Point(120, 49);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(132, 20);
            this.txtPort.TabIndex = 2;
            this.txtPort.Text = "3671";
            this.txtPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_KeyPress);
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(120, 20);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(132, 20);
            this.txtIP.TabIndex = 2;
            this.txtIP.Text = "224.0.23.12";
            this.txtIP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIP_KeyPress);
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(29, 52);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(67, 13);
            this.lblPort.TabIndex = 1;
            this.lblPort.Text = "路由端口：";
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Location = new System.Drawing.Point(29, 23);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(53, 13);
            this.lblIP.TabIndex = 0;
            this.lblIP.Text = "路由IP：";
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(214, 234);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 25);
            this.btnExit.TabIndex = 15;
            this.btnExit.Text = "退出";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(119, 234);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "储存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // grpSetUSB
            // 
            this.grpSetUSB.Controls.Add(this.lblUsbDevice);
            this.grpSetUSB.Controls.Add(this.cboUsbDevice);
            this.grpSetUSB.Location = new System.Drawing.Point(7, 111);
            this.grpSetUSB.Name = "grpSetUSB";
            this.grpSetUSB.Size = new System.Drawing.Size(301, 85);
            this.grpSetUSB.TabIndex = 13;
            this.grpSetUSB.TabStop = false;
            this.grpSetUSB.Text = "选择USB设备";
            // 
            // lblUsbDevice
            // 
            this.lblUsbDevice.AutoSize = true;
            this.lblUsbDevice.Location = new System.Drawing.Point(19, 40);
            this.lblUsbDevice.Name = "lblUsbDevice";
            this.lblUsbDevice.Size = new System.Drawing.Size(65, 13);
            this.lblUsbDevice.TabIndex = 1;
            this.lblUsbDevice.Text = "USB设备：";
            // 
            // cboUsbDevice
            // 
            this.cboUsbDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUsbDevice.FormattingEnabled = true;
            this.cboUsbDevice.Location = new System.Drawing.Point(101, 37);
            this.cboUsbDevice.Name = "cboUsbDevice";
            this.cboUsbDevice.Size = new System.Drawing.Size(173, 21);
            this.cboUsbDevice.TabIndex = 0;
            // 
            // grpMode
            // 
            this.grpMode.Controls.Add(this.rbNetip);
            this.grpMode.Controls.Add(this.rbUsb);
            this.grpMode.Location = new System.Drawing.Point(7, 13);
            this.grpMode.Name = "grpMode";
            this.grpMode.Size = new System.Drawing.Size(301, 60);
            this.grpMode.TabIndex = 12;
            this.grpMode.TabStop = false;
            this.grpMode.Text = "选择通讯方式";
            // 
            // rbNetip
            // 
            this.rbNetip.AutoSize = true;
            this.rbNetip.Location = new System.Drawing.Point(179, 26);
            this.rbNetip.Name = "rbNetip";
            this.rbNetip.Size = new System.Drawing.Size(52, 17);
            this.rbNetip.TabIndex = 0;
            this.rbNetip.TabStop = true;
            this.rbNetip.Tag = "1";
            this.rbNetip.Text = "NetIP";
            this.rbNetip.UseVisualStyleBackColor = true;
            this.rbNetip.CheckedChanged += new System.EventHandler(this.rbNetip_CheckedChanged);
            // 
            // rbUsb
            // 
            this.rbUsb.AutoSize = true;
            this.rbUsb.Location = new System.Drawing.Point(22, 26);
            this.rbUsb.Name = "rbUsb";
            this.rbUsb.Size = new System.Drawing.Size(47, 17);
            this.rbUsb.TabIndex = 0;
            this.rbUsb.TabStop = true;
            this.rbUsb.Tag = "0";
            this.rbUsb.Text = "USB";
            this.rbUsb.UseVisualStyleBackColor = true;
            this.rbUsb.CheckedChanged += new System.EventHandler(this.rbUsb_CheckedChanged);
            // 
            // grploadway
            // 
            this.grploadway.Controls.Add(this.rbBroadcast);
            this.grploadway.Controls.Add(this.rbPtoP);
            this.grploadway.Location = new System.Drawing.Point(329, 75);
            this.grploadway.Name = "grploadway";
            this.grploadway.Size = new System.Drawing.Size(301, 70);
            this.grploadway.TabIndex = 18;
            this.grploadway.TabStop = false;
            this.grploadway.Text = "选择下载方式";
            // 
            // rbBroadcast
            // 
            this.rbBroadcast.Location = new System.Drawing.Point(30, 44);
            this.rbBroadcast.Name = "rbBroadcast";
            this.rbBroadcast.Size = new System.Drawing.Size(265, 17);
            this.rbBroadcast.TabIndex = 1;
            this.rbBroadcast.TabStop = true;
            this.rbBroadcast.Text = "路由帧方式(KNX/IP Router)";
            this.rbBroadcast.UseVisualStyleBackColor = true;
            // 
            // rbPtoP
            // 
            this.rbPtoP.Location = new System.Drawing.Point(31, 21);
            this.rbPtoP.Name = "rbPtoP";
            this.rbPtoP.Size = new System.Drawing.Size(264, 17);
            this.rbPtoP.TabIndex = 0;
            this.rbPtoP.TabStop = true;
            this.rbPtoP.Text = "点对点方式(KNX/IP Interface)";
            this.rbPtoP.UseVisualStyleBackColor = true;
            this.rbPtoP.CheckedChanged += new System.EventHandler(this.rbPtoP_CheckedChanged);
            // 
            // panelserver
            // 
            this.panelserver.Controls.Add(this.cbServer);
            this.panelserver.Controls.Add(this.lbsever);
            this.panelserver.Location = new System.Drawing.Point(329, 13);
            this.panelserver.Name = "panelserver";
            this.panelserver.Size = new System.Drawing.Size(295, 55);
            this.panelserver.TabIndex = 19;
            // 
            // cbServer
            // 
            this.cbServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbServer.FormattingEnabled = true;
            this.cbServer.Location = new System.Drawing.Point(120, 12);
            this.cbServer.Name = "cbServer";
            this.cbServer.Size = new System.Drawing.Size(121, 21);
            this.cbServer.TabIndex = 1;
            this.cbServer.TextChanged += new System.EventHandler(this.cbServer_TextChanged);
            // Mono raises no TextChanged when a DropDownList item is selected
            this.cbServer.SelectedIndexChanged += new System.EventHandler(this.cbServer_TextChanged);
            // 
            // lbsever
            // 
            this.lbsever.AutoSize = true;
            this.lbsever.Location = new System.Drawing.Point(6, 15);
            this.lbsever.Name = "lbsever";
            this.lbsever.Size = new System.Drawing.Size(98, 13);
            this.lbsever.TabIndex = 0;
            this.lbsever.Text = "KNXnet/IP 设备：";
            // 
            // FrmCommunicationModeSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(647, 270);
            this.Controls.Add(this.panelserver);
            this.Controls.Add(this.grploadway);
            this.Controls.Add(this.lblSaveHint);
            this.Controls.Add(this.grpNetip);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grpSetUSB);
            this.Controls.Add(this.grpMode);
            this.Name = "FrmCommunicationModeSetup";
            this.Text = "FrmCommunicationModeSetup";
            this.Load += new System.EventHandler(this.FrmCommunicationModeSetup_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCommunicationModeSetup_FormClosing);
            this.grpNetip.ResumeLayout(false);
            this.grpNetip.PerformLayout();
            this.grpSetUSB.ResumeLayout(false);
            this.grpSetUSB.PerformLayout();
            this.grpMode.ResumeLayout(false);
            this.grpMode.PerformLayout();
            this.grploadway.ResumeLayout(false);
            this.panelserver.ResumeLayout(false);
            this.panelserver.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSaveHint;
        private System.Windows.Forms.GroupBox grpNetip;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox grpSetUSB;
        private System.Windows.Forms.Label lblUsbDevice;
        private System.Windows.Forms.ComboBox cboUsbDevice;
        private System.Windows.Forms.GroupBox grpMode;
        private System.Windows.Forms.RadioButton rbNetip;
        private System.Windows.Forms.RadioButton rbUsb;
        private System.Windows.Forms.GroupBox grploadway;
        private System.Windows.Forms.RadioButton rbBroadcast;
        private System.Windows.Forms.RadioButton rbPtoP;
        private System.Windows.Forms.Panel panelserver;
        private System.Windows.Forms.ComboBox cbServer;
        private System.Windows.Forms.Label lbsever;
    }
}
