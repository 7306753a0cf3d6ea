namespace EnviorEib3._5
{
    partial class FrmSequence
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbDevice = new System.Windows.Forms.Label();
            this.lblSplit1 = new System.Windows.Forms.Label();
            this.nuAddress1 = new System.Windows.Forms.NumericUpDown();
            this.nuAddress3 = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.nuAddress2 = new System.Windows.Forms.NumericUpDown();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.lbRemark = new System.Windows.Forms.Label();
            this.txtHex1 = new System.Windows.Forms.TextBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnAuto = new System.Windows.Forms.Button();
            this.btnManually = new System.Windows.Forms.Button();
            this.txtInt3 = new System.Windows.Forms.TextBox();
            this.txtInt2 = new System.Windows.Forms.TextBox();
            this.txtInt1 = new System.Windows.Forms.TextBox();
            this.btnList = new System.Windows.Forms.Button();
            this.lb2 = new System.Windows.Forms.Label();
            this.lb1 = new System.Windows.Forms.Label();
            this.txtHex2 = new System.Windows.Forms.MaskedTextBox();
            this.txtHex3 = new System.Windows.Forms.MaskedTextBox();
            this.lbModel = new System.Windows.Forms.Label();
            this.txtModel = new System.Windows.Forms.TextBox();
            this.lbHint = new System.Windows.Forms.Label();
            this.lbRecord = new System.Windows.Forms.Label();
            this.lbRange = new System.Windows.Forms.Label();
            this.lb3 = new System.Windows.Forms.Label();
            this.txt1 = new System.Windows.Forms.TextBox();
            this.txt2 = new System.Windows.Forms.TextBox();
            this.btnEnable = new System.Windows.Forms.Button();
            this.btnRange = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nuAddress1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuAddress3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuAddress2)).BeginInit();
            this.SuspendLayout();
            // 
            // lbDevice
            // 
            this.lbDevice.AutoSize = true;
            this.lbDevice.Location = new System.Drawing.Point(12, 15);
            this.lbDevice.Name = "lbDevice";
            this.lbDevice.Size = new System.Drawing.Size(158, 18);
            this.lbDevice.TabIndex = 0;
            this.lbDevice.Text = "Device physical address:";
            // 
            // lblSplit1
            // 
            this.lblSplit1.AutoSize = true;
            this.lblSplit1.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblSplit1.Location = new System.Drawing.Point(253, 21);
            this.lblSplit1.Margin = new System.Windows.Forms.Padding(0);
            this.lblSplit1.Name = "lblSplit1";
            this.lblSplit1.Size = new System.Drawing.Size(12, 18);
            this.lblSplit1.TabIndex = 6;
            this.lblSplit1.Text = ".";
            // 
            // nuAddress1
            // 
            this.nuAddress1.Location = new System.Drawing.Point(211, 15);
            this.nuAddress1.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.nuAddress1.Name = "nuAddress1";
            this.nuAddress1.Size = new System.Drawing.Size(41, 26);
            this.nuAddress1.TabIndex = 4;
            this.nuAddress1.Value = new decimal(new int[] { 15, 0, 0, 0 });
            this.nuAddress1.ValueChanged += new System.EventHandler(this.nuAddress1_ValueChanged);
            // 
            // nuAddress3
            // 
            this.nuAddress3.Location = new System.Drawing.Point(328, 15);
            this.nuAddress3.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nuAddress3.Name = "nuAddress3";
            this.nuAddress3.Size = new System.Drawing.Size(41, 26);
            this.nuAddress3.TabIndex = 5;
            this.nuAddress3.Value = new decimal(new int[] { 255, 0, 0, 0 });
            this.nuAddress3.ValueChanged += new System.EventHandler(this.nuAddress3_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(312, 21);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(12, 18);
            this.label2.TabIndex = 7;
            this.label2.Text = ".";
            // 
            // nuAddress2
            // 
            this.nuAddress2.Location = new System.Drawing.Point(268, 15);
            this.nuAddress2.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.nuAddress2.Name = "nuAddress2";
            this.nuAddress2.Size = new System.Drawing.Size(41, 26);
            this.nuAddress2.TabIndex = 3;
            this.nuAddress2.Value = new decimal(new int[] { 15, 0, 0, 0 });
            this.nuAddress2.ValueChanged += new System.EventHandler(this.nuAddress2_ValueChanged);
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(211, 84);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(158, 26);
            this.txtRemark.TabIndex = 9;
            this.txtRemark.TextChanged += new System.EventHandler(this.txtRemark_TextChanged);
            // 
            // lbRemark
            // 
            this.lbRemark.AutoSize = true;
            this.lbRemark.Location = new System.Drawing.Point(12, 87);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new System.Drawing.Size(59, 18);
            this.lbRemark.TabIndex = 8;
            this.lbRemark.Text = "Remark:";
            // 
            // txtHex1
            // 
            this.txtHex1.Location = new System.Drawing.Point(211, 214);
            this.txtHex1.Name = "txtHex1";
            this.txtHex1.ReadOnly = true;
            this.txtHex1.Size = new System.Drawing.Size(158, 26);
            this.txtHex1.TabIndex = 11;
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(12, 212);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(169, 25);
            this.btnRead.TabIndex = 12;
            this.btnRead.Text = "Read device seiral number";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnAuto
            // 
            this.btnAuto.Location = new System.Drawing.Point(12, 255);
            this.btnAuto.Name = "btnAuto";
            this.btnAuto.Size = new System.Drawing.Size(169, 25);
            this.btnAuto.TabIndex = 13;
            this.btnAuto.Text = "Auto Modify serial number";
            this.btnAuto.UseVisualStyleBackColor = true;
            this.btnAuto.Click += new System.EventHandler(this.btnAuto_Click);
            // 
            // btnManually
            // 
            this.btnManually.Location = new System.Drawing.Point(12, 299);
            this.btnManually.Name = "btnManually";
            this.btnManually.Size = new System.Drawing.Size(169, 25);
            this.btnManually.TabIndex = 15;
            this.btnManually.Text = "Manually Modify serial number";
            this.btnManually.UseVisualStyleBackColor = true;
            this.btnManually.Click += new System.EventHandler(this.btnManually_Click);
            // 
            // txtInt3
            // 
            this.txtInt3.Location = new System.Drawing.Point(398, 301);
            this.txtInt3.Name = "txtInt3";
            this.txtInt3.Size = new System.Drawing.Size(158, 26);
            this.txtInt3.TabIndex = 19;
            this.txtInt3.Text = "1";
            this.txtInt3.TextChanged += new System.EventHandler(this.txtInt3_TextChanged);
            this.txtInt3.Leave += new System.EventHandler(this.txtInt3_Leave);
            this.txtInt3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInt2_KeyPress);
            // 
            // txtInt2
            // 
            this.txtInt2.Location = new System.Drawing.Point(398, 257);
            this.txtInt2.Name = "txtInt2";
            this.txtInt2.Size = new System.Drawing.Size(158, 26);
            this.txtInt2.TabIndex = 18;
            this.txtInt2.Text = "1";
            this.txtInt2.TextChanged += new System.EventHandler(this.txtInt2_TextChanged);
            this.txtInt2.Leave += new System.EventHandler(this.txtInt2_Leave);
            this.txtInt2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInt2_KeyPress);
            // 
            // txtInt1
            // 
            this.txtInt1.Location = new System.Drawing.Point(398, 214);
            this.txtInt1.Name = "txtInt1";
            this.txtInt1.ReadOnly = true;
            this.txtInt1.Size = new System.Drawing.Size(158, 26);
            this.txtInt1.TabIndex = 17;
            // 
            // btnList
            // 
            this.btnList.Location = new System.Drawing.Point(562, 150);
            this.btnList.Name = "btnList";
            this.btnList.Size = new System.Drawing.Size(206, 25);
            this.btnList.TabIndex = 20;
            this.btnList.Text = "Show history list";
            this.btnList.UseVisualStyleBackColor = true;
            this.btnList.Click += new System.EventHandler(this.btnList_Click);
            // 
            // lb2
            // 
            this.lb2.AutoSize = true;
            this.lb2.Location = new System.Drawing.Point(397, 188);
            this.lb2.Name = "lb2";
            this.lb2.Size = new System.Drawing.Size(155, 18);
            this.lb2.TabIndex = 21;
            this.lb2.Text = "Serial number(Decimal)";
            // 
            // lb1
            // 
            this.lb1.AutoSize = true;
            this.lb1.Location = new System.Drawing.Point(193, 188);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(185, 18);
            this.lb1.TabIndex = 22;
            this.lb1.Text = "Serial number(Hexadecimal)";
            // 
            // txtHex2
            // 
            this.txtHex2.Location = new System.Drawing.Point(211, 255);
            this.txtHex2.Mask = "AA.AA.AA.AA.AA.AA";
            this.txtHex2.Name = "txtHex2";
            this.txtHex2.PromptChar = ' ';
            this.txtHex2.Size = new System.Drawing.Size(158, 26);
            this.txtHex2.TabIndex = 23;
            this.txtHex2.Text = "000000000001";
            this.txtHex2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHex2_KeyPress);
            this.txtHex2.TextChanged += new System.EventHandler(this.txtHex2_TextChanged);
            // 
            // txtHex3
            // 
            this.txtHex3.Location = new System.Drawing.Point(211, 299);
            this.txtHex3.Mask = "AA.AA.AA.AA.AA.AA";
            this.txtHex3.Name = "txtHex3";
            this.txtHex3.PromptChar = ' ';
            this.txtHex3.Size = new System.Drawing.Size(158, 26);
            this.txtHex3.TabIndex = 24;
            this.txtHex3.Text = "000000000001";
            this.txtHex3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHex2_KeyPress);
            this.txtHex3.TextChanged += new System.EventHandler(this.txtHex3_TextChanged);
            // 
            // lbModel
            // 
            this.lbModel.AutoSize = true;
            this.lbModel.Location = new System.Drawing.Point(12, 52);
            this.lbModel.Name = "lbModel";
            this.lbModel.Size = new System.Drawing.Size(52, 18);
            this.lbModel.TabIndex = 25;
            this.lbModel.Text = "Model:";
            // 
            // txtModel
            // 
            this.txtModel.Location = new System.Drawing.Point(211, 50);
            this.txtModel.Name = "txtModel";
            this.txtModel.Size = new System.Drawing.Size(158, 26);
            this.txtModel.TabIndex = 26;
            this.txtModel.TextChanged += new System.EventHandler(this.txtModel_TextChanged);
            // 
            // lbHint
            // 
            this.lbHint.AutoSize = true;
            this.lbHint.Location = new System.Drawing.Point(12, 155);
            this.lbHint.Name = "lbHint";
            this.lbHint.Size = new System.Drawing.Size(153, 18);
            this.lbHint.TabIndex = 27;
            this.lbHint.Text = "The last modify recode:";
            // 
            // lbRecord
            // 
            this.lbRecord.AutoSize = true;
            this.lbRecord.Location = new System.Drawing.Point(208, 155);
            this.lbRecord.Name = "lbRecord";
            this.lbRecord.Size = new System.Drawing.Size(112, 18);
            this.lbRecord.TabIndex = 28;
            this.lbRecord.Text = "00.00.00.00.00.00";
            // 
            // lbRange
            // 
            this.lbRange.AutoSize = true;
            this.lbRange.Location = new System.Drawing.Point(12, 119);
            this.lbRange.Name = "lbRange";
            this.lbRange.Size = new System.Drawing.Size(190, 18);
            this.lbRange.TabIndex = 29;
            this.lbRange.Text = "Set a range for serial number:";
            // 
            // lb3
            // 
            this.lb3.AutoSize = true;
            this.lb3.Location = new System.Drawing.Point(377, 121);
            this.lb3.Name = "lb3";
            this.lb3.Size = new System.Drawing.Size(15, 18);
            this.lb3.TabIndex = 31;
            this.lb3.Text = "~";
            // 
            // txt1
            // 
            this.txt1.Enabled = false;
            this.txt1.Location = new System.Drawing.Point(211, 115);
            this.txt1.Name = "txt1";
            this.txt1.Size = new System.Drawing.Size(158, 26);
            this.txt1.TabIndex = 33;
            this.txt1.Text = "1";
            this.txt1.TextChanged += new System.EventHandler(this.txt1_TextChanged);
            this.txt1.Leave += new System.EventHandler(this.txt1_Leave);
            this.txt1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInt2_KeyPress);
            // 
            // txt2
            // 
            this.txt2.Enabled = false;
            this.txt2.Location = new System.Drawing.Point(398, 115);
            this.txt2.Name = "txt2";
            this.txt2.Size = new System.Drawing.Size(158, 26);
            this.txt2.TabIndex = 34;
            this.txt2.Text = "281474976710655";
            this.txt2.TextChanged += new System.EventHandler(this.txt2_TextChanged);
            this.txt2.Leave += new System.EventHandler(this.txt2_Leave);
            this.txt2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInt2_KeyPress);
            // 
            // btnEnable
            // 
            this.btnEnable.Location = new System.Drawing.Point(562, 114);
            this.btnEnable.Name = "btnEnable";
            this.btnEnable.Size = new System.Drawing.Size(100, 25);
            this.btnEnable.TabIndex = 36;
            this.btnEnable.Text = "Enable range";
            this.btnEnable.UseVisualStyleBackColor = true;
            this.btnEnable.Click += new System.EventHandler(this.btnEnable_Click);
            // 
            // btnRange
            // 
            this.btnRange.Location = new System.Drawing.Point(668, 114);
            this.btnRange.Name = "btnRange";
            this.btnRange.Size = new System.Drawing.Size(100, 25);
            this.btnRange.TabIndex = 35;
            this.btnRange.Text = "Save range";
            this.btnRange.UseVisualStyleBackColor = true;
            this.btnRange.Click += new System.EventHandler(this.btnRange_Click);
            // 
            // FrmSequence
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(769, 334);
            this.Controls.Add(this.btnEnable);
            this.Controls.Add(this.btnRange);
            this.Controls.Add(this.txt2);
            this.Controls.Add(this.txt1);
            this.Controls.Add(this.lb3);
            this.Controls.Add(this.lbRange);
            this.Controls.Add(this.lbRecord);
            this.Controls.Add(this.lbHint);
            this.Controls.Add(this.txtModel);
            this.Controls.Add(this.lbModel);
            this.Controls.Add(this.txtHex3);
            this.Controls.Add(this.txtHex2);
            this.Controls.Add(this.lb1);
            this.Controls.Add(this.lb2);
            this.Controls.Add(this.btnList);
            this.Controls.Add(this.txtInt3);
            this.Controls.Add(this.txtInt2);
            this.Controls.Add(this.txtInt1);
            this.Controls.Add(this.btnManually);
            this.Controls.Add(this.btnAuto);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.txtHex1);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.lbRemark);
            this.Controls.Add(this.lblSplit1);
            this.Controls.Add(this.nuAddress1);
            this.Controls.Add(this.nuAddress3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nuAddress2);
            this.Controls.Add(this.lbDevice);
            this.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.MaximizeBox = false;
            this.Name = "FrmSequence";
            this.Text = "Serial number management";
            this.Load += new System.EventHandler(this.FrmSequence_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nuAddress1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuAddress3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuAddress2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbDevice;
        private System.Windows.Forms.Label lblSplit1;
        private System.Windows.Forms.NumericUpDown nuAddress1;
        private System.Windows.Forms.NumericUpDown nuAddress3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nuAddress2;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label lbRemark;
        private System.Windows.Forms.TextBox txtHex1;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnAuto;
        private System.Windows.Forms.Button btnManually;
        private System.Windows.Forms.TextBox txtInt3;
        private System.Windows.Forms.TextBox txtInt2;
        private System.Windows.Forms.TextBox txtInt1;
        private System.Windows.Forms.Button btnList;
        private System.Windows.Forms.Label lb2;
        private System.Windows.Forms.Label lb1;
        private System.Windows.Forms.MaskedTextBox txtHex2;
        private System.Windows.Forms.MaskedTextBox txtHex3;
        private System.Windows.Forms.Label lbModel;
        private System.Windows.Forms.TextBox txtModel;
        private System.Windows.Forms.Label lbHint;
        private System.Windows.Forms.Label lbRecord;
        private System.Windows.Forms.Label lbRange;
        private System.Windows.Forms.Label lb3;
        private System.Windows.Forms.TextBox txt1;
        private System.Windows.Forms.TextBox txt2;
        private System.Windows.Forms.Button btnEnable;
        private System.Windows.Forms.Button btnRange;
    }
}
