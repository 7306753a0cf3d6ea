namespace EnviorEib3._5
{
    partial class FrmMPTLC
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grpDevice = new System.Windows.Forms.GroupBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.nuAddress1 = new System.Windows.Forms.NumericUpDown();
            this.lblSplit1 = new System.Windows.Forms.Label();
            this.nuAddress2 = new System.Windows.Forms.NumericUpDown();
            this.lblSplit2 = new System.Windows.Forms.Label();
            this.nuAddress3 = new System.Windows.Forms.NumericUpDown();
            this.lblRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.grpPicture = new System.Windows.Forms.GroupBox();
            this.lblWorkMode = new System.Windows.Forms.Label();
            this.cboWorkMode = new System.Windows.Forms.ComboBox();
            this.lblButton = new System.Windows.Forms.Label();
            this.cboButton = new System.Windows.Forms.ComboBox();
            this.lblSize = new System.Windows.Forms.Label();
            this.lblSizeValue = new System.Windows.Forms.Label();
            this.dgvPicList = new System.Windows.Forms.DataGridView();
            this.clIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clTemplate = new System.Windows.Forms.DataGridViewImageColumn();
            this.clPicture = new System.Windows.Forms.DataGridViewImageColumn();
            this.clImageIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clPosition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnReplace = new System.Windows.Forms.Button();
            this.btnDownload = new System.Windows.Forms.Button();
            this.ofdPic = new System.Windows.Forms.OpenFileDialog();
            this.grpDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuAddress1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuAddress2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuAddress3)).BeginInit();
            this.grpPicture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPicList)).BeginInit();
            this.SuspendLayout();
            // 
            // grpDevice
            // 
            this.grpDevice.Controls.Add(this.lblAddress);
            this.grpDevice.Controls.Add(this.nuAddress1);
            this.grpDevice.Controls.Add(this.lblSplit1);
            this.grpDevice.Controls.Add(this.nuAddress2);
            this.grpDevice.Controls.Add(this.lblSplit2);
            this.grpDevice.Controls.Add(this.nuAddress3);
            this.grpDevice.Controls.Add(this.lblRemark);
            this.grpDevice.Controls.Add(this.txtRemark);
            this.grpDevice.Controls.Add(this.btnSave);
            this.grpDevice.Location = new System.Drawing.Point(8, 8);
            this.grpDevice.Name = "grpDevice";
            this.grpDevice.Size = new System.Drawing.Size(620, 112);
            this.grpDevice.TabIndex = 0;
            this.grpDevice.TabStop = false;
            this.grpDevice.Text = "Edit device information";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(13, 31);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.TabIndex = 0;
            this.lblAddress.Text = "Address:";
            // 
            // nuAddress1
            // 
            this.nuAddress1.Location = new System.Drawing.Point(102, 29);
            this.nuAddress1.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nuAddress1.Name = "nuAddress1";
            this.nuAddress1.Size = new System.Drawing.Size(41, 26);
            this.nuAddress1.TabIndex = 1;
            // 
            // lblSplit1
            // 
            this.lblSplit1.AutoSize = true;
            this.lblSplit1.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblSplit1.Location = new System.Drawing.Point(148, 34);
            this.lblSplit1.Name = "lblSplit1";
            this.lblSplit1.TabIndex = 2;
            this.lblSplit1.Text = ".";
            // 
            // nuAddress2
            // 
            this.nuAddress2.Location = new System.Drawing.Point(165, 29);
            this.nuAddress2.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nuAddress2.Name = "nuAddress2";
            this.nuAddress2.Size = new System.Drawing.Size(41, 26);
            this.nuAddress2.TabIndex = 3;
            // 
            // lblSplit2
            // 
            this.lblSplit2.AutoSize = true;
            this.lblSplit2.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblSplit2.Location = new System.Drawing.Point(211, 34);
            this.lblSplit2.Name = "lblSplit2";
            this.lblSplit2.TabIndex = 4;
            this.lblSplit2.Text = ".";
            // 
            // nuAddress3
            // 
            this.nuAddress3.Location = new System.Drawing.Point(229, 29);
            this.nuAddress3.Maximum = new decimal(new int[] {
            254,
            0,
            0,
            0});
            this.nuAddress3.Name = "nuAddress3";
            this.nuAddress3.Size = new System.Drawing.Size(41, 26);
            this.nuAddress3.TabIndex = 5;
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.Location = new System.Drawing.Point(13, 80);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.TabIndex = 6;
            this.lblRemark.Text = "Remark:";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(102, 76);
            this.txtRemark.MaxLength = 50;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(264, 26);
            this.txtRemark.TabIndex = 7;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(379, 77);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // grpPicture
            // 
            this.grpPicture.Controls.Add(this.lblWorkMode);
            this.grpPicture.Controls.Add(this.cboWorkMode);
            this.grpPicture.Controls.Add(this.lblButton);
            this.grpPicture.Controls.Add(this.cboButton);
            this.grpPicture.Controls.Add(this.lblSize);
            this.grpPicture.Controls.Add(this.lblSizeValue);
            this.grpPicture.Controls.Add(this.dgvPicList);
            this.grpPicture.Controls.Add(this.btnReplace);
            this.grpPicture.Controls.Add(this.btnDownload);
            this.grpPicture.Location = new System.Drawing.Point(8, 128);
            this.grpPicture.Name = "grpPicture";
            this.grpPicture.Size = new System.Drawing.Size(620, 392);
            this.grpPicture.TabIndex = 1;
            this.grpPicture.TabStop = false;
            this.grpPicture.Text = "Pictures";
            // 
            // lblWorkMode
            // 
            this.lblWorkMode.AutoSize = true;
            this.lblWorkMode.Location = new System.Drawing.Point(13, 31);
            this.lblWorkMode.Name = "lblWorkMode";
            this.lblWorkMode.TabIndex = 0;
            this.lblWorkMode.Text = "Work mode:";
            // 
            // cboWorkMode
            // 
            this.cboWorkMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWorkMode.Location = new System.Drawing.Point(102, 28);
            this.cboWorkMode.Name = "cboWorkMode";
            this.cboWorkMode.Size = new System.Drawing.Size(160, 26);
            this.cboWorkMode.TabIndex = 1;
            this.cboWorkMode.SelectedIndexChanged += new System.EventHandler(this.cboWorkMode_SelectedIndexChanged);
            // 
            // lblButton
            // 
            this.lblButton.AutoSize = true;
            this.lblButton.Location = new System.Drawing.Point(280, 31);
            this.lblButton.Name = "lblButton";
            this.lblButton.TabIndex = 2;
            this.lblButton.Text = "Button:";
            // 
            // cboButton
            // 
            this.cboButton.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboButton.Location = new System.Drawing.Point(350, 28);
            this.cboButton.Name = "cboButton";
            this.cboButton.Size = new System.Drawing.Size(120, 26);
            this.cboButton.TabIndex = 3;
            this.cboButton.SelectedIndexChanged += new System.EventHandler(this.cboButton_SelectedIndexChanged);
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(480, 31);
            this.lblSize.Name = "lblSize";
            this.lblSize.TabIndex = 4;
            this.lblSize.Text = "Size:";
            // 
            // lblSizeValue
            // 
            this.lblSizeValue.AutoSize = true;
            this.lblSizeValue.Location = new System.Drawing.Point(530, 31);
            this.lblSizeValue.Name = "lblSizeValue";
            this.lblSizeValue.TabIndex = 5;
            this.lblSizeValue.Text = "";
            // 
            // dgvPicList
            // 
            this.dgvPicList.AllowUserToAddRows = false;
            this.dgvPicList.AllowUserToDeleteRows = false;
            this.dgvPicList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clIndex,
            this.clName,
            this.clSize,
            this.clTemplate,
            this.clPicture,
            this.clImageIndex,
            this.clPosition});
            this.dgvPicList.Location = new System.Drawing.Point(13, 64);
            this.dgvPicList.MultiSelect = false;
            this.dgvPicList.Name = "dgvPicList";
            this.dgvPicList.ReadOnly = true;
            this.dgvPicList.RowHeadersVisible = false;
            this.dgvPicList.RowTemplate.Height = 56;
            this.dgvPicList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPicList.Size = new System.Drawing.Size(594, 280);
            this.dgvPicList.TabIndex = 6;
            // 
            // clIndex
            // 
            this.clIndex.HeaderText = "Index";
            this.clIndex.Name = "clIndex";
            this.clIndex.ReadOnly = true;
            this.clIndex.Width = 50;
            // 
            // clName
            // 
            this.clName.HeaderText = "Name";
            this.clName.Name = "clName";
            this.clName.ReadOnly = true;
            this.clName.Width = 130;
            // 
            // clSize
            // 
            this.clSize.HeaderText = "Picture size";
            this.clSize.Name = "clSize";
            this.clSize.ReadOnly = true;
            this.clSize.Width = 90;
            // 
            // clTemplate
            // 
            this.clTemplate.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.clTemplate.HeaderText = "Template picture";
            this.clTemplate.Name = "clTemplate";
            this.clTemplate.ReadOnly = true;
            this.clTemplate.Width = 160;
            // 
            // clPicture
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.NullValue = null;
            this.clPicture.DefaultCellStyle = dataGridViewCellStyle1;
            this.clPicture.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.clPicture.HeaderText = "Device picture";
            this.clPicture.Name = "clPicture";
            this.clPicture.ReadOnly = true;
            this.clPicture.Width = 160;
            // 
            // clImageIndex
            // 
            this.clImageIndex.HeaderText = "ImageIndex";
            this.clImageIndex.Name = "clImageIndex";
            this.clImageIndex.ReadOnly = true;
            this.clImageIndex.Visible = false;
            // 
            // clPosition
            // 
            this.clPosition.HeaderText = "ImagePosition";
            this.clPosition.Name = "clPosition";
            this.clPosition.ReadOnly = true;
            this.clPosition.Visible = false;
            // 
            // btnReplace
            // 
            this.btnReplace.Location = new System.Drawing.Point(13, 354);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(150, 25);
            this.btnReplace.TabIndex = 7;
            this.btnReplace.Text = "Replace picture";
            this.btnReplace.UseVisualStyleBackColor = true;
            this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(457, 354);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(150, 25);
            this.btnDownload.TabIndex = 8;
            this.btnDownload.Text = "Download";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // ofdPic
            // 
            this.ofdPic.DefaultExt = "bmp";
            this.ofdPic.Filter = "BMP File (*.bmp)|*.bmp";
            // 
            // FrmMPTLC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(636, 528);
            this.Controls.Add(this.grpPicture);
            this.Controls.Add(this.grpDevice);
            this.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMPTLC";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit device";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMPTLC_FormClosed);
            this.Load += new System.EventHandler(this.FrmMPTLC_Load);
            this.grpDevice.ResumeLayout(false);
            this.grpDevice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuAddress1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuAddress2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuAddress3)).EndInit();
            this.grpPicture.ResumeLayout(false);
            this.grpPicture.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPicList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpDevice;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.NumericUpDown nuAddress1;
        private System.Windows.Forms.Label lblSplit1;
        private System.Windows.Forms.NumericUpDown nuAddress2;
        private System.Windows.Forms.Label lblSplit2;
        private System.Windows.Forms.NumericUpDown nuAddress3;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox grpPicture;
        private System.Windows.Forms.Label lblWorkMode;
        private System.Windows.Forms.ComboBox cboWorkMode;
        private System.Windows.Forms.Label lblButton;
        private System.Windows.Forms.ComboBox cboButton;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.Label lblSizeValue;
        private System.Windows.Forms.DataGridView dgvPicList;
        private System.Windows.Forms.DataGridViewTextBoxColumn clIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn clName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSize;
        private System.Windows.Forms.DataGridViewImageColumn clTemplate;
        private System.Windows.Forms.DataGridViewImageColumn clPicture;
        private System.Windows.Forms.DataGridViewTextBoxColumn clImageIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn clPosition;
        private System.Windows.Forms.Button btnReplace;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.OpenFileDialog ofdPic;
    }
}
