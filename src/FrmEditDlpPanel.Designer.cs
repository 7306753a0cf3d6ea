namespace EnviorEib3._5
{
    partial class FrmEditDlpPanel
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditDlpPanel));
            this.grpAltDevice = new System.Windows.Forms.GroupBox();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblRemark = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.nuAddress2 = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.nuAddress3 = new System.Windows.Forms.NumericUpDown();
            this.nuAddress1 = new System.Windows.Forms.NumericUpDown();
            this.lblSplit1 = new System.Windows.Forms.Label();
            this.grpDevice = new System.Windows.Forms.GroupBox();
            this.cboDeviceItems = new System.Windows.Forms.ComboBox();
            this.lblDevice = new System.Windows.Forms.Label();
            this.tsDevice = new System.Windows.Forms.ToolStrip();
            this.tslblAddress = new System.Windows.Forms.ToolStripLabel();
            this.tslblAddressValue = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tslblRemark = new System.Windows.Forms.ToolStripLabel();
            this.tslblRemarkValue = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tslModel = new System.Windows.Forms.ToolStripLabel();
            this.tslModelValue = new System.Windows.Forms.ToolStripLabel();
            this.msPanelMain = new System.Windows.Forms.MenuStrip();
            this.tsmiBasicSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPicDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBagManage = new System.Windows.Forms.ToolStripMenuItem();
            this.tcDLPPanel = new System.Windows.Forms.TabControl();
            this.tpBasicInfo = new System.Windows.Forms.TabPage();
            this.tpDownload = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgvDeviceList = new System.Windows.Forms.DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnDownlaodPicAll = new System.Windows.Forms.Button();
            this.llbClearPicList = new System.Windows.Forms.LinkLabel();
            this.btnUpPic = new System.Windows.Forms.Button();
            this.btnDownPic = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAddPic = new System.Windows.Forms.Button();
            this.btnSaveList = new System.Windows.Forms.Button();
            this.btnBagPic = new System.Windows.Forms.Button();
            this.cmdPicList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiEditpic = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiDownloadSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDownloadAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiBagSelectPic = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBagAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiDeleteSelectPic = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiClearList = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ofdPic = new System.Windows.Forms.OpenFileDialog();
            this.ofdReadBagFile = new System.Windows.Forms.OpenFileDialog();
            this.clIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clButtonID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clButtonMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clButtonStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clPicSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.clID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clDeviceType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpAltDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuAddress2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuAddress3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuAddress1)).BeginInit();
            this.grpDevice.SuspendLayout();
            this.tsDevice.SuspendLayout();
            this.msPanelMain.SuspendLayout();
            this.tcDLPPanel.SuspendLayout();
            this.tpBasicInfo.SuspendLayout();
            this.tpDownload.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeviceList)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.cmdPicList.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAltDevice
            // 
            this.grpAltDevice.Controls.Add(this.txtRemark);
            this.grpAltDevice.Controls.Add(this.lblAddress);
            this.grpAltDevice.Controls.Add(this.lblRemark);
            this.grpAltDevice.Controls.Add(this.btnSave);
            this.grpAltDevice.Controls.Add(this.nuAddress2);
            this.grpAltDevice.Controls.Add(this.label1);
            this.grpAltDevice.Controls.Add(this.nuAddress3);
            this.grpAltDevice.Controls.Add(this.nuAddress1);
            this.grpAltDevice.Controls.Add(this.lblSplit1);
            this.grpAltDevice.Location = new System.Drawing.Point(8, 90);
            this.grpAltDevice.Name = "grpAltDevice";
            this.grpAltDevice.Size = new System.Drawing.Size(460, 112);
            this.grpAltDevice.TabIndex = 14;
            this.grpAltDevice.TabStop = false;
            this.grpAltDevice.Text = "Edit device information";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(102, 76);
            this.txtRemark.MaxLength = 50;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(264, 26);
            this.txtRemark.TabIndex = 8;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(13, 31);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(62, 18);
            this.lblAddress.TabIndex = 1;
            this.lblAddress.Text = "Address:";
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.Location = new System.Drawing.Point(13, 80);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(59, 18);
            this.lblRemark.TabIndex = 2;
            this.lblRemark.Text = "Remark:";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(379, 77);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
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
            this.nuAddress2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nuAddress2.Leave += new System.EventHandler(this.nuAddress2_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(211, 34);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(12, 18);
            this.label1.TabIndex = 7;
            this.label1.Text = ".";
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
            this.nuAddress3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nuAddress3.Leave += new System.EventHandler(this.nuAddress3_Leave);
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
            this.nuAddress1.TabIndex = 4;
            this.nuAddress1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nuAddress1.Leave += new System.EventHandler(this.nuAddress1_Leave);
            // 
            // lblSplit1
            // 
            this.lblSplit1.AutoSize = true;
            this.lblSplit1.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold);
            this.lblSplit1.Location = new System.Drawing.Point(148, 34);
            this.lblSplit1.Margin = new System.Windows.Forms.Padding(0);
            this.lblSplit1.Name = "lblSplit1";
            this.lblSplit1.Size = new System.Drawing.Size(12, 18);
            this.lblSplit1.TabIndex = 6;
            this.lblSplit1.Text = ".";
            // 
            // grpDevice
            // 
            this.grpDevice.Controls.Add(this.cboDeviceItems);
            this.grpDevice.Controls.Add(this.lblDevice);
            this.grpDevice.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.grpDevice.Location = new System.Drawing.Point(8, 11);
            this.grpDevice.Name = "grpDevice";
            this.grpDevice.Size = new System.Drawing.Size(460, 68);
            this.grpDevice.TabIndex = 13;
            this.grpDevice.TabStop = false;
            this.grpDevice.Text = "Select device";
            // 
            // cboDeviceItems
            // 
            this.cboDeviceItems.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDeviceItems.FormattingEnabled = true;
            this.cboDeviceItems.Location = new System.Drawing.Point(102, 25);
            this.cboDeviceItems.Name = "cboDeviceItems";
            this.cboDeviceItems.Size = new System.Drawing.Size(264, 26);
            this.cboDeviceItems.TabIndex = 1;
            this.cboDeviceItems.SelectedIndexChanged += new System.EventHandler(this.cboDeviceItems_SelectedIndexChanged);
            // 
            // lblDevice
            // 
            this.lblDevice.AutoSize = true;
            this.lblDevice.Location = new System.Drawing.Point(13, 28);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(54, 18);
            this.lblDevice.TabIndex = 0;
            this.lblDevice.Text = "Device:";
            // 
            // tsDevice
            // 
            this.tsDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tsDevice.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.tsDevice.GripMargin = new System.Windows.Forms.Padding(2, 2, 0, 0);
            this.tsDevice.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblAddress,
            this.tslblAddressValue,
            this.toolStripSeparator1,
            this.tslblRemark,
            this.tslblRemarkValue,
            this.toolStripSeparator2,
            this.tslModel,
            this.tslModelValue});
            this.tsDevice.Location = new System.Drawing.Point(0, 0);
            this.tsDevice.Name = "tsDevice";
            this.tsDevice.ShowItemToolTips = false;
            this.tsDevice.Size = new System.Drawing.Size(1004, 20);
            this.tsDevice.TabIndex = 1;
            this.tsDevice.Text = "tsDevice";
            // 
            // tslblAddress
            // 
            this.tslblAddress.Name = "tslblAddress";
            this.tslblAddress.Size = new System.Drawing.Size(105, 17);
            this.tslblAddress.Text = "Device address:";
            // 
            // tslblAddressValue
            // 
            this.tslblAddressValue.Name = "tslblAddressValue";
            this.tslblAddressValue.Size = new System.Drawing.Size(37, 17);
            this.tslblAddressValue.Text = "1.1.1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 20);
            // 
            // tslblRemark
            // 
            this.tslblRemark.Name = "tslblRemark";
            this.tslblRemark.Size = new System.Drawing.Size(59, 17);
            this.tslblRemark.Text = "Remark:";
            // 
            // tslblRemarkValue
            // 
            this.tslblRemarkValue.Name = "tslblRemarkValue";
            this.tslblRemarkValue.Size = new System.Drawing.Size(56, 17);
            this.tslblRemarkValue.Text = "                ";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 20);
            // 
            // tslModel
            // 
            this.tslModel.Name = "tslModel";
            this.tslModel.Size = new System.Drawing.Size(52, 17);
            this.tslModel.Text = "Model:";
            // 
            // tslModelValue
            // 
            this.tslModelValue.Name = "tslModelValue";
            this.tslModelValue.Size = new System.Drawing.Size(111, 17);
            this.tslModelValue.Text = "M/DLP04.1(V1.0)";
            // 
            // msPanelMain
            // 
            this.msPanelMain.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.msPanelMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiBasicSetup,
            this.tsmiPicDownload,
            this.tsmiBagManage});
            this.msPanelMain.Location = new System.Drawing.Point(0, 0);
            this.msPanelMain.Name = "msPanelMain";
            this.msPanelMain.Size = new System.Drawing.Size(1004, 26);
            this.msPanelMain.TabIndex = 2;
            this.msPanelMain.Tag = "9999";
            this.msPanelMain.Text = "menuStrip1";
            // 
            // tsmiBasicSetup
            // 
            this.tsmiBasicSetup.Name = "tsmiBasicSetup";
            this.tsmiBasicSetup.Size = new System.Drawing.Size(96, 22);
            this.tsmiBasicSetup.Tag = "9999";
            this.tsmiBasicSetup.Text = "Basic setting";
            this.tsmiBasicSetup.Click += new System.EventHandler(this.tsmiBasicSetup_Click);
            // 
            // tsmiPicDownload
            // 
            this.tsmiPicDownload.Name = "tsmiPicDownload";
            this.tsmiPicDownload.Size = new System.Drawing.Size(129, 22);
            this.tsmiPicDownload.Tag = "9999";
            this.tsmiPicDownload.Text = "Picture download";
            this.tsmiPicDownload.Click += new System.EventHandler(this.tsmiPicDownload_Click);
            // 
            // tsmiBagManage
            // 
            this.tsmiBagManage.Name = "tsmiBagManage";
            this.tsmiBagManage.Size = new System.Drawing.Size(149, 22);
            this.tsmiBagManage.Text = "Picture management";
            this.tsmiBagManage.Click += new System.EventHandler(this.tsmiBagManage_Click);
            // 
            // tcDLPPanel
            // 
            this.tcDLPPanel.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tcDLPPanel.Controls.Add(this.tpBasicInfo);
            this.tcDLPPanel.Controls.Add(this.tpDownload);
            this.tcDLPPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcDLPPanel.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.tcDLPPanel.ItemSize = new System.Drawing.Size(60, 21);
            this.tcDLPPanel.Location = new System.Drawing.Point(0, 0);
            this.tcDLPPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tcDLPPanel.Name = "tcDLPPanel";
            this.tcDLPPanel.SelectedIndex = 0;
            this.tcDLPPanel.Size = new System.Drawing.Size(1004, 635);
            this.tcDLPPanel.TabIndex = 16;
            this.tcDLPPanel.SelectedIndexChanged += new System.EventHandler(this.tcDLPPanel_SelectedIndexChanged);
            // 
            // tpBasicInfo
            // 
            this.tpBasicInfo.Controls.Add(this.grpDevice);
            this.tpBasicInfo.Controls.Add(this.grpAltDevice);
            this.tpBasicInfo.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.tpBasicInfo.Location = new System.Drawing.Point(4, 25);
            this.tpBasicInfo.Margin = new System.Windows.Forms.Padding(0);
            this.tpBasicInfo.Name = "tpBasicInfo";
            this.tpBasicInfo.Size = new System.Drawing.Size(996, 606);
            this.tpBasicInfo.TabIndex = 0;
            this.tpBasicInfo.Text = "Basic information";
            this.tpBasicInfo.UseVisualStyleBackColor = true;
            // 
            // tpDownload
            // 
            this.tpDownload.Controls.Add(this.panel3);
            this.tpDownload.Controls.Add(this.panel2);
            this.tpDownload.Controls.Add(this.panel1);
            this.tpDownload.Location = new System.Drawing.Point(4, 25);
            this.tpDownload.Margin = new System.Windows.Forms.Padding(0);
            this.tpDownload.Name = "tpDownload";
            this.tpDownload.Size = new System.Drawing.Size(996, 606);
            this.tpDownload.TabIndex = 1;
            this.tpDownload.Text = "Picture download";
            this.tpDownload.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dgvDeviceList);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 34);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(996, 535);
            this.panel3.TabIndex = 16;
            // 
            // dgvDeviceList
            // 
            this.dgvDeviceList.AllowDrop = true;
            this.dgvDeviceList.AllowUserToAddRows = false;
            this.dgvDeviceList.AllowUserToDeleteRows = false;
            this.dgvDeviceList.AllowUserToResizeRows = false;
            this.dgvDeviceList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDeviceList.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvDeviceList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightSkyBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 11.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDeviceList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDeviceList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDeviceList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clIndex,
            this.clMode,
            this.clButtonID,
            this.clButtonMode,
            this.clButtonStatus,
            this.clPicSize,
            this.clImage,
            this.clID,
            this.clDeviceType});
            this.dgvDeviceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDeviceList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvDeviceList.EnableHeadersVisualStyles = false;
            this.dgvDeviceList.Location = new System.Drawing.Point(0, 0);
            this.dgvDeviceList.Name = "dgvDeviceList";
            this.dgvDeviceList.RowHeadersVisible = false;
            this.dgvDeviceList.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Peru;
            this.dgvDeviceList.RowTemplate.Height = 50;
            this.dgvDeviceList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDeviceList.Size = new System.Drawing.Size(996, 535);
            this.dgvDeviceList.TabIndex = 2;
            this.dgvDeviceList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDeviceList_CellDoubleClick);
            this.dgvDeviceList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDeviceList_CellMouseDown);
            this.dgvDeviceList.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvDeviceList_RowsAdded);
            this.dgvDeviceList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvDeviceList_KeyDown);
            this.dgvDeviceList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvDeviceList_MouseDown);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnDownlaodPicAll);
            this.panel2.Controls.Add(this.llbClearPicList);
            this.panel2.Controls.Add(this.btnUpPic);
            this.panel2.Controls.Add(this.btnDownPic);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 569);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(996, 37);
            this.panel2.TabIndex = 15;
            // 
            // btnDownlaodPicAll
            // 
            this.btnDownlaodPicAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownlaodPicAll.Image = ((System.Drawing.Image)(resources.GetObject("btnDownlaodPicAll.Image")));
            this.btnDownlaodPicAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDownlaodPicAll.Location = new System.Drawing.Point(814, 6);
            this.btnDownlaodPicAll.Name = "btnDownlaodPicAll";
            this.btnDownlaodPicAll.Size = new System.Drawing.Size(165, 25);
            this.btnDownlaodPicAll.TabIndex = 8;
            this.btnDownlaodPicAll.Text = "Download picture";
            this.btnDownlaodPicAll.UseVisualStyleBackColor = true;
            this.btnDownlaodPicAll.Click += new System.EventHandler(this.btnDownlaodPicAll_Click);
            // 
            // llbClearPicList
            // 
            this.llbClearPicList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.llbClearPicList.AutoSize = true;
            this.llbClearPicList.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llbClearPicList.Location = new System.Drawing.Point(99, 9);
            this.llbClearPicList.Name = "llbClearPicList";
            this.llbClearPicList.Size = new System.Drawing.Size(62, 18);
            this.llbClearPicList.TabIndex = 5;
            this.llbClearPicList.TabStop = true;
            this.llbClearPicList.Text = "Clear list";
            this.llbClearPicList.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbClearPicList_LinkClicked);
            // 
            // btnUpPic
            // 
            this.btnUpPic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUpPic.Image = global::EnviorEib3._5.Properties.Resources.Up;
            this.btnUpPic.Location = new System.Drawing.Point(8, 4);
            this.btnUpPic.Name = "btnUpPic";
            this.btnUpPic.Size = new System.Drawing.Size(25, 25);
            this.btnUpPic.TabIndex = 10;
            this.btnUpPic.TabStop = false;
            this.btnUpPic.UseVisualStyleBackColor = true;
            this.btnUpPic.Click += new System.EventHandler(this.btnUpPic_Click);
            // 
            // btnDownPic
            // 
            this.btnDownPic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDownPic.Image = global::EnviorEib3._5.Properties.Resources.Down;
            this.btnDownPic.Location = new System.Drawing.Point(50, 4);
            this.btnDownPic.Name = "btnDownPic";
            this.btnDownPic.Size = new System.Drawing.Size(25, 25);
            this.btnDownPic.TabIndex = 10;
            this.btnDownPic.TabStop = false;
            this.btnDownPic.UseVisualStyleBackColor = true;
            this.btnDownPic.Click += new System.EventHandler(this.btnDownPic_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAddPic);
            this.panel1.Controls.Add(this.btnSaveList);
            this.panel1.Controls.Add(this.btnBagPic);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(996, 34);
            this.panel1.TabIndex = 14;
            // 
            // btnAddPic
            // 
            this.btnAddPic.Location = new System.Drawing.Point(3, 4);
            this.btnAddPic.Name = "btnAddPic";
            this.btnAddPic.Size = new System.Drawing.Size(140, 25);
            this.btnAddPic.TabIndex = 11;
            this.btnAddPic.Text = "Add picture";
            this.btnAddPic.UseVisualStyleBackColor = true;
            this.btnAddPic.Click += new System.EventHandler(this.btnAddPic_Click);
            // 
            // btnSaveList
            // 
            this.btnSaveList.Location = new System.Drawing.Point(164, 4);
            this.btnSaveList.Name = "btnSaveList";
            this.btnSaveList.Size = new System.Drawing.Size(140, 25);
            this.btnSaveList.TabIndex = 13;
            this.btnSaveList.Text = "Save current list";
            this.btnSaveList.UseVisualStyleBackColor = true;
            this.btnSaveList.Click += new System.EventHandler(this.btnSaveList_Click);
            // 
            // btnBagPic
            // 
            this.btnBagPic.Location = new System.Drawing.Point(330, 4);
            this.btnBagPic.Name = "btnBagPic";
            this.btnBagPic.Size = new System.Drawing.Size(140, 25);
            this.btnBagPic.TabIndex = 12;
            this.btnBagPic.Text = "Package picture";
            this.btnBagPic.UseVisualStyleBackColor = true;
            this.btnBagPic.Visible = false;
            this.btnBagPic.Click += new System.EventHandler(this.btnBagPic_Click);
            // 
            // cmdPicList
            // 
            this.cmdPicList.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.cmdPicList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiEditpic,
            this.tsmiCopy,
            this.toolStripSeparator3,
            this.tsmiDownloadSelect,
            this.tsmiDownloadAll,
            this.toolStripSeparator4,
            this.tsmiBagSelectPic,
            this.tsmiBagAll,
            this.toolStripSeparator5,
            this.tsmiDeleteSelectPic,
            this.tsmiClearList});
            this.cmdPicList.Name = "cmdPicList";
            this.cmdPicList.Size = new System.Drawing.Size(319, 198);
            // 
            // tsmiEditpic
            // 
            this.tsmiEditpic.Name = "tsmiEditpic";
            this.tsmiEditpic.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.tsmiEditpic.Size = new System.Drawing.Size(318, 22);
            this.tsmiEditpic.Text = "Edit the selected pictures";
            this.tsmiEditpic.Click += new System.EventHandler(this.tsmiEditpic_Click);
            // 
            // tsmiCopy
            // 
            this.tsmiCopy.Name = "tsmiCopy";
            this.tsmiCopy.Size = new System.Drawing.Size(318, 22);
            this.tsmiCopy.Text = "Copy the selected button pictures ";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(315, 6);
            // 
            // tsmiDownloadSelect
            // 
            this.tsmiDownloadSelect.Name = "tsmiDownloadSelect";
            this.tsmiDownloadSelect.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.tsmiDownloadSelect.Size = new System.Drawing.Size(318, 22);
            this.tsmiDownloadSelect.Text = "Download the selected pictures";
            this.tsmiDownloadSelect.Click += new System.EventHandler(this.tsmiDownloadSelect_Click);
            // 
            // tsmiDownloadAll
            // 
            this.tsmiDownloadAll.Name = "tsmiDownloadAll";
            this.tsmiDownloadAll.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.D)));
            this.tsmiDownloadAll.Size = new System.Drawing.Size(318, 22);
            this.tsmiDownloadAll.Text = "Download all";
            this.tsmiDownloadAll.Click += new System.EventHandler(this.btnDownlaodPicAll_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(315, 6);
            // 
            // tsmiBagSelectPic
            // 
            this.tsmiBagSelectPic.Name = "tsmiBagSelectPic";
            this.tsmiBagSelectPic.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
            this.tsmiBagSelectPic.Size = new System.Drawing.Size(318, 22);
            this.tsmiBagSelectPic.Text = "Package the selected pictures";
            this.tsmiBagSelectPic.Click += new System.EventHandler(this.tsmiBagSelectPic_Click);
            // 
            // tsmiBagAll
            // 
            this.tsmiBagAll.Name = "tsmiBagAll";
            this.tsmiBagAll.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.B)));
            this.tsmiBagAll.Size = new System.Drawing.Size(318, 22);
            this.tsmiBagAll.Text = "Package all";
            this.tsmiBagAll.Click += new System.EventHandler(this.tsmiBagAll_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(315, 6);
            // 
            // tsmiDeleteSelectPic
            // 
            this.tsmiDeleteSelectPic.Name = "tsmiDeleteSelectPic";
            this.tsmiDeleteSelectPic.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Delete)));
            this.tsmiDeleteSelectPic.Size = new System.Drawing.Size(318, 22);
            this.tsmiDeleteSelectPic.Text = "Delete the selected pictures";
            this.tsmiDeleteSelectPic.Click += new System.EventHandler(this.tsmiDeleteSelectPic_Click);
            // 
            // tsmiClearList
            // 
            this.tsmiClearList.Name = "tsmiClearList";
            this.tsmiClearList.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.Delete)));
            this.tsmiClearList.Size = new System.Drawing.Size(318, 22);
            this.tsmiClearList.Text = "Clear list";
            this.tsmiClearList.Click += new System.EventHandler(this.tsmiClearList_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 26);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tcDLPPanel);
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tsDevice);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainer1.Panel2MinSize = 20;
            this.splitContainer1.Size = new System.Drawing.Size(1004, 656);
            this.splitContainer1.SplitterDistance = 635;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 17;
            // 
            // ofdPic
            // 
            this.ofdPic.DefaultExt = "bmp";
            this.ofdPic.Filter = "BMP File (*.bmp)|*.bmp";
            // 
            // ofdReadBagFile
            // 
            this.ofdReadBagFile.Filter = "INI File (*.ini)|*.ini";
            // 
            // clIndex
            // 
            this.clIndex.FillWeight = 45.82074F;
            this.clIndex.HeaderText = "Index";
            this.clIndex.Name = "clIndex";
            this.clIndex.ReadOnly = true;
            this.clIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clMode
            // 
            this.clMode.FillWeight = 122.5761F;
            this.clMode.HeaderText = "Mode";
            this.clMode.Name = "clMode";
            this.clMode.ReadOnly = true;
            this.clMode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clButtonID
            // 
            this.clButtonID.FillWeight = 142.1659F;
            this.clButtonID.HeaderText = "Button ID";
            this.clButtonID.Name = "clButtonID";
            this.clButtonID.ReadOnly = true;
            this.clButtonID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clButtonMode
            // 
            this.clButtonMode.FillWeight = 98.39173F;
            this.clButtonMode.HeaderText = "Button mode";
            this.clButtonMode.Name = "clButtonMode";
            this.clButtonMode.ReadOnly = true;
            this.clButtonMode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clButtonStatus
            // 
            this.clButtonStatus.FillWeight = 125.3144F;
            this.clButtonStatus.HeaderText = "Button status";
            this.clButtonStatus.Name = "clButtonStatus";
            this.clButtonStatus.ReadOnly = true;
            this.clButtonStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clPicSize
            // 
            this.clPicSize.FillWeight = 71.33816F;
            this.clPicSize.HeaderText = "Picture size";
            this.clPicSize.Name = "clPicSize";
            this.clPicSize.ReadOnly = true;
            this.clPicSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clImage
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.NullValue = resources.GetObject("dataGridViewCellStyle2.NullValue");
            this.clImage.DefaultCellStyle = dataGridViewCellStyle2;
            this.clImage.FillWeight = 94.39295F;
            this.clImage.HeaderText = "Picture";
            this.clImage.Name = "clImage";
            this.clImage.ReadOnly = true;
            // 
            // clID
            // 
            this.clID.HeaderText = "ID";
            this.clID.Name = "clID";
            this.clID.ReadOnly = true;
            this.clID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clID.Visible = false;
            // 
            // clDeviceType
            // 
            this.clDeviceType.HeaderText = "DeviceType";
            this.clDeviceType.Name = "clDeviceType";
            this.clDeviceType.ReadOnly = true;
            this.clDeviceType.Visible = false;
            // 
            // FrmEditDlpPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1004, 682);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.msPanelMain);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.MainMenuStrip = this.msPanelMain;
            this.MinimizeBox = false;
            this.Name = "FrmEditDlpPanel";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit device";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEditDlpPanel_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmEditDlpPanel_FormClosed);
            this.Load += new System.EventHandler(this.FrmEditDlpPanel_Load);
            this.grpAltDevice.ResumeLayout(false);
            this.grpAltDevice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuAddress2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuAddress3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuAddress1)).EndInit();
            this.grpDevice.ResumeLayout(false);
            this.grpDevice.PerformLayout();
            this.tsDevice.ResumeLayout(false);
            this.tsDevice.PerformLayout();
            this.msPanelMain.ResumeLayout(false);
            this.msPanelMain.PerformLayout();
            this.tcDLPPanel.ResumeLayout(false);
            this.tpBasicInfo.ResumeLayout(false);
            this.tpDownload.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeviceList)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.cmdPicList.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblSplit1;
        private System.Windows.Forms.NumericUpDown nuAddress1;
        private System.Windows.Forms.NumericUpDown nuAddress3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nuAddress2;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.GroupBox grpAltDevice;
        private System.Windows.Forms.GroupBox grpDevice;
        private System.Windows.Forms.ComboBox cboDeviceItems;
        private System.Windows.Forms.Label lblDevice;
        private System.Windows.Forms.ToolStrip tsDevice;
        private System.Windows.Forms.ToolStripLabel tslblAddress;
        private System.Windows.Forms.ToolStripLabel tslblAddressValue;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel tslblRemark;
        private System.Windows.Forms.ToolStripLabel tslblRemarkValue;
        private System.Windows.Forms.MenuStrip msPanelMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiBasicSetup;
        private System.Windows.Forms.ToolStripMenuItem tsmiPicDownload;
        private System.Windows.Forms.TabControl tcDLPPanel;
        private System.Windows.Forms.TabPage tpBasicInfo;
        private System.Windows.Forms.TabPage tpDownload;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView dgvDeviceList;
        private System.Windows.Forms.LinkLabel llbClearPicList;
        private System.Windows.Forms.ContextMenuStrip cmdPicList;
        private System.Windows.Forms.ToolStripMenuItem tsmiEditpic;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeleteSelectPic;
        private System.Windows.Forms.ToolStripMenuItem tsmiClearList;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem tsmiDownloadSelect;
        private System.Windows.Forms.ToolStripMenuItem tsmiDownloadAll;
        private System.Windows.Forms.ToolStripMenuItem tsmiBagSelectPic;
        private System.Windows.Forms.ToolStripMenuItem tsmiBagAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.OpenFileDialog ofdPic;
        private System.Windows.Forms.ToolStripMenuItem tsmiBagManage;
        private System.Windows.Forms.OpenFileDialog ofdReadBagFile;
        private System.Windows.Forms.Button btnDownPic;
        private System.Windows.Forms.Button btnUpPic;
        private System.Windows.Forms.Button btnAddPic;
        private System.Windows.Forms.Button btnBagPic;
        private System.Windows.Forms.Button btnSaveList;
        private System.Windows.Forms.ToolStripMenuItem tsmiCopy;
        private System.Windows.Forms.Button btnDownlaodPicAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel tslModel;
        private System.Windows.Forms.ToolStripLabel tslModelValue;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridViewTextBoxColumn clIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn clMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn clButtonID;
        private System.Windows.Forms.DataGridViewTextBoxColumn clButtonMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn clButtonStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn clPicSize;
        private System.Windows.Forms.DataGridViewImageColumn clImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn clID;
        private System.Windows.Forms.DataGridViewTextBoxColumn clDeviceType;
    }
}
