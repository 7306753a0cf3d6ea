namespace EnviorEib3._5
{
    partial class FrmMain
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.tsiSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiCommunicationMode = new System.Windows.Forms.ToolStripMenuItem();
            this.tsSerial = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiChinese = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEnglish = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiSkin = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiSkinDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiSkin1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiSkin2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiSkin3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiSkin4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiEditDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.grpDeviceInfo = new System.Windows.Forms.GroupBox();
            this.dgvDeviceList = new System.Windows.Forms.DataGridView();
            this.clIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clEditIs = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cmsDeviceList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsiCmsEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiN1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsiCmsDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsiCmsDeleteAll = new System.Windows.Forms.ToolStripMenuItem();
            this.skinMain = new Sunisoft.IrisSkin.SkinEngine(((System.ComponentModel.Component)(this)));
            this.tsDevice = new System.Windows.Forms.ToolStrip();
            this.tslCount = new System.Windows.Forms.ToolStripLabel();
            this.tslCountValue = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tslConn = new System.Windows.Forms.ToolStripLabel();
            this.tslConnValue = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.panel1 = new System.Windows.Forms.Panel();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.msMain.SuspendLayout();
            this.grpDeviceInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeviceList)).BeginInit();
            this.cmsDeviceList.SuspendLayout();
            this.tsDevice.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // msMain
            // 
            this.msMain.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.msMain.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsiSetup,
            this.tsiAdd,
            this.tsiDelete,
            this.tsiEditDevice});
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(1004, 58);
            this.msMain.TabIndex = 0;
            this.msMain.Text = "msMain";
            this.msMain.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.msMain_ItemClicked);
            // 
            // tsiSetup
            // 
            this.tsiSetup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsiCommunicationMode,
            this.tsSerial,
            this.tsmiLanguage,
            this.tsiSkin,
            this.testToolStripMenuItem});
            this.tsiSetup.Image = global::EnviorEib3._5.Properties.Resources.Setup;
            this.tsiSetup.Name = "tsiSetup";
            this.tsiSetup.Size = new System.Drawing.Size(63, 54);
            this.tsiSetup.Text = "Setting";
            this.tsiSetup.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.tsiSetup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsiSetup.Click += new System.EventHandler(this.tsiSetup_Click);
            // 
            // tsiCommunicationMode
            // 
            this.tsiCommunicationMode.Name = "tsiCommunicationMode";
            this.tsiCommunicationMode.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
            | System.Windows.Forms.Keys.C)));
            this.tsiCommunicationMode.Size = new System.Drawing.Size(282, 22);
            this.tsiCommunicationMode.Text = "Communication mode";
            this.tsiCommunicationMode.Click += new System.EventHandler(this.tsiCommunicationMode_Click);
            // 
            // tsSerial
            // 
            this.tsSerial.Name = "tsSerial";
            this.tsSerial.Size = new System.Drawing.Size(282, 22);
            this.tsSerial.Text = "Serial number management";
            this.tsSerial.Click += new System.EventHandler(this.tsSerial_Click);
            // 
            // tsmiLanguage
            // 
            this.tsmiLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiChinese,
            this.tsmiEnglish});
            this.tsmiLanguage.Name = "tsmiLanguage";
            this.tsmiLanguage.Size = new System.Drawing.Size(282, 22);
            this.tsmiLanguage.Text = "Language";
            this.tsmiLanguage.Click += new System.EventHandler(this.tsmiLanguage_Click);
            // 
            // tsmiChinese
            // 
            this.tsmiChinese.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiChinese.Name = "tsmiChinese";
            this.tsmiChinese.Size = new System.Drawing.Size(140, 22);
            this.tsmiChinese.Text = "简体中文";
            this.tsmiChinese.Click += new System.EventHandler(this.tsmiChinese_Click);
            // 
            // tsmiEnglish
            // 
            this.tsmiEnglish.Checked = true;
            this.tsmiEnglish.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiEnglish.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiEnglish.Name = "tsmiEnglish";
            this.tsmiEnglish.Size = new System.Drawing.Size(140, 22);
            this.tsmiEnglish.Text = "English";
            this.tsmiEnglish.Click += new System.EventHandler(this.tsmiEnglish_Click);
            // 
            // tsiSkin
            // 
            this.tsiSkin.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsiSkinDefault,
            this.tsiSkin1,
            this.tsiSkin2,
            this.tsiSkin3,
            this.tsiSkin4});
            this.tsiSkin.Name = "tsiSkin";
            this.tsiSkin.Size = new System.Drawing.Size(282, 22);
            this.tsiSkin.Text = "Skin";
            // 
            // tsiSkinDefault
            // 
            this.tsiSkinDefault.Checked = true;
            this.tsiSkinDefault.CheckOnClick = true;
            this.tsiSkinDefault.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsiSkinDefault.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsiSkinDefault.Name = "tsiSkinDefault";
            this.tsiSkinDefault.Size = new System.Drawing.Size(152, 22);
            this.tsiSkinDefault.Tag = "0";
            this.tsiSkinDefault.Text = "Default";
            this.tsiSkinDefault.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.tsiSkinDefault.Click += new System.EventHandler(this.tsiSkinDefault_Click);
            // 
            // tsiSkin1
            // 
            this.tsiSkin1.CheckOnClick = true;
            this.tsiSkin1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsiSkin1.Name = "tsiSkin1";
            this.tsiSkin1.Size = new System.Drawing.Size(152, 22);
            this.tsiSkin1.Tag = "1";
            this.tsiSkin1.Text = "1";
            this.tsiSkin1.Click += new System.EventHandler(this.tsiSkinDefault_Click);
            // 
            // tsiSkin2
            // 
            this.tsiSkin2.CheckOnClick = true;
            this.tsiSkin2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsiSkin2.Name = "tsiSkin2";
            this.tsiSkin2.Size = new System.Drawing.Size(152, 22);
            this.tsiSkin2.Tag = "2";
            this.tsiSkin2.Text = "2";
            this.tsiSkin2.Click += new System.EventHandler(this.tsiSkinDefault_Click);
            // 
            // tsiSkin3
            // 
            this.tsiSkin3.CheckOnClick = true;
            this.tsiSkin3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsiSkin3.Name = "tsiSkin3";
            this.tsiSkin3.Size = new System.Drawing.Size(152, 22);
            this.tsiSkin3.Tag = "3";
            this.tsiSkin3.Text = "3";
            this.tsiSkin3.Click += new System.EventHandler(this.tsiSkinDefault_Click);
            // 
            // tsiSkin4
            // 
            this.tsiSkin4.CheckOnClick = true;
            this.tsiSkin4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsiSkin4.Name = "tsiSkin4";
            this.tsiSkin4.Size = new System.Drawing.Size(152, 22);
            this.tsiSkin4.Tag = "4";
            this.tsiSkin4.Text = "4";
            this.tsiSkin4.Click += new System.EventHandler(this.tsiSkinDefault_Click);
            // 
            // tsiAdd
            // 
            this.tsiAdd.Image = global::EnviorEib3._5.Properties.Resources.Add;
            this.tsiAdd.Name = "tsiAdd";
            this.tsiAdd.Size = new System.Drawing.Size(89, 54);
            this.tsiAdd.Text = "Add device";
            this.tsiAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsiAdd.Click += new System.EventHandler(this.tsiAdd_Click);
            // 
            // tsiDelete
            // 
            this.tsiDelete.Image = global::EnviorEib3._5.Properties.Resources.Delete;
            this.tsiDelete.Name = "tsiDelete";
            this.tsiDelete.Size = new System.Drawing.Size(96, 54);
            this.tsiDelete.Text = "Clear device";
            this.tsiDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsiDelete.Click += new System.EventHandler(this.tsiDelete_Click);
            // 
            // tsiEditDevice
            // 
            this.tsiEditDevice.DoubleClickEnabled = true;
            this.tsiEditDevice.Image = global::EnviorEib3._5.Properties.Resources.Edit;
            this.tsiEditDevice.Name = "tsiEditDevice";
            this.tsiEditDevice.Size = new System.Drawing.Size(88, 54);
            this.tsiEditDevice.Text = "Edit device";
            this.tsiEditDevice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsiEditDevice.Click += new System.EventHandler(this.tsiEditDevice_Click);
            // 
            // grpDeviceInfo
            // 
            this.grpDeviceInfo.Controls.Add(this.dgvDeviceList);
            this.grpDeviceInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDeviceInfo.Location = new System.Drawing.Point(0, 0);
            this.grpDeviceInfo.Name = "grpDeviceInfo";
            this.grpDeviceInfo.Size = new System.Drawing.Size(1004, 602);
            this.grpDeviceInfo.TabIndex = 6;
            this.grpDeviceInfo.TabStop = false;
            this.grpDeviceInfo.Text = "Device information";
            this.grpDeviceInfo.Enter += new System.EventHandler(this.grpDeviceInfo_Enter);
            // 
            // dgvDeviceList
            // 
            this.dgvDeviceList.AllowUserToAddRows = false;
            this.dgvDeviceList.AllowUserToDeleteRows = false;
            this.dgvDeviceList.AllowUserToResizeRows = false;
            this.dgvDeviceList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDeviceList.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvDeviceList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightSkyBlue;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDeviceList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDeviceList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDeviceList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clIndex,
            this.clAddress,
            this.clType,
            this.clRemark,
            this.clID,
            this.clEditIs});
            this.dgvDeviceList.ContextMenuStrip = this.cmsDeviceList;
            this.dgvDeviceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDeviceList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvDeviceList.EnableHeadersVisualStyles = false;
            this.dgvDeviceList.Location = new System.Drawing.Point(3, 22);
            this.dgvDeviceList.MultiSelect = false;
            this.dgvDeviceList.Name = "dgvDeviceList";
            this.dgvDeviceList.RowHeadersVisible = false;
            this.dgvDeviceList.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Peru;
            this.dgvDeviceList.RowTemplate.Height = 20;
            this.dgvDeviceList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDeviceList.Size = new System.Drawing.Size(998, 577);
            this.dgvDeviceList.TabIndex = 1;
            this.dgvDeviceList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDeviceList_CellContentClick);
            this.dgvDeviceList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDeviceList_CellDoubleClick);
            this.dgvDeviceList.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDeviceList_CellMouseDown);
            this.dgvDeviceList.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvDeviceList_RowsAdded);
            this.dgvDeviceList.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvDeviceList_RowsRemoved);
            // 
            // clIndex
            // 
            this.clIndex.FillWeight = 40.201F;
            this.clIndex.HeaderText = "Index";
            this.clIndex.Name = "clIndex";
            this.clIndex.ReadOnly = true;
            // 
            // clAddress
            // 
            this.clAddress.FillWeight = 85.39091F;
            this.clAddress.HeaderText = "Physical address";
            this.clAddress.Name = "clAddress";
            this.clAddress.ReadOnly = true;
            // 
            // clType
            // 
            this.clType.FillWeight = 81.2964F;
            this.clType.HeaderText = "Device model";
            this.clType.Name = "clType";
            this.clType.ReadOnly = true;
            // 
            // clRemark
            // 
            this.clRemark.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.clRemark.DefaultCellStyle = dataGridViewCellStyle2;
            this.clRemark.FillWeight = 193.1117F;
            this.clRemark.HeaderText = "Remark";
            this.clRemark.Name = "clRemark";
            this.clRemark.ReadOnly = true;
            this.clRemark.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clRemark.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clID
            // 
            this.clID.HeaderText = "Device index";
            this.clID.Name = "clID";
            this.clID.ReadOnly = true;
            this.clID.Visible = false;
            // 
            // clEditIs
            // 
            this.clEditIs.HeaderText = "Is editing";
            this.clEditIs.Name = "clEditIs";
            this.clEditIs.Visible = false;
            // 
            // cmsDeviceList
            // 
            this.cmsDeviceList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsiCmsEdit,
            this.tsiN1,
            this.tsiCmsDelete,
            this.tsiCmsDeleteAll});
            this.cmsDeviceList.Name = "cmsDeviceList";
            this.cmsDeviceList.Size = new System.Drawing.Size(176, 76);
            this.cmsDeviceList.Opening += new System.ComponentModel.CancelEventHandler(this.cmsDeviceList_Opening);
            // 
            // tsiCmsEdit
            // 
            this.tsiCmsEdit.Name = "tsiCmsEdit";
            this.tsiCmsEdit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.tsiCmsEdit.Size = new System.Drawing.Size(175, 22);
            this.tsiCmsEdit.Text = "Edit";
            this.tsiCmsEdit.Click += new System.EventHandler(this.tsiCmsEdit_Click);
            // 
            // tsiN1
            // 
            this.tsiN1.Name = "tsiN1";
            this.tsiN1.Size = new System.Drawing.Size(172, 6);
            // 
            // tsiCmsDelete
            // 
            this.tsiCmsDelete.Name = "tsiCmsDelete";
            this.tsiCmsDelete.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.tsiCmsDelete.Size = new System.Drawing.Size(175, 22);
            this.tsiCmsDelete.Text = "Delete";
            this.tsiCmsDelete.Click += new System.EventHandler(this.tsiCmsDelete_Click);
            // 
            // tsiCmsDeleteAll
            // 
            this.tsiCmsDeleteAll.Name = "tsiCmsDeleteAll";
            this.tsiCmsDeleteAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.tsiCmsDeleteAll.Size = new System.Drawing.Size(175, 22);
            this.tsiCmsDeleteAll.Text = "Delete all";
            this.tsiCmsDeleteAll.Click += new System.EventHandler(this.tsiCmsDeleteAll_Click);
            // 
            // skinMain
            // 
            this.skinMain.SerialNumber = "";
            this.skinMain.SkinFile = null;
            // 
            // tsDevice
            // 
            this.tsDevice.AutoSize = false;
            this.tsDevice.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tsDevice.Enabled = false;
            this.tsDevice.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.tsDevice.GripMargin = new System.Windows.Forms.Padding(2, 2, 0, 0);
            this.tsDevice.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsDevice.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslCount,
            this.tslCountValue,
            this.toolStripSeparator1,
            this.tslConn,
            this.tslConnValue,
            this.toolStripSeparator6});
            this.tsDevice.Location = new System.Drawing.Point(0, 660);
            this.tsDevice.Name = "tsDevice";
            this.tsDevice.ShowItemToolTips = false;
            this.tsDevice.Size = new System.Drawing.Size(1004, 22);
            this.tsDevice.TabIndex = 2;
            this.tsDevice.Text = "tsDevice";
            // 
            // tslCount
            // 
            this.tslCount.Name = "tslCount";
            this.tslCount.Size = new System.Drawing.Size(92, 19);
            this.tslCount.Text = "Device count:";
            // 
            // tslCountValue
            // 
            this.tslCountValue.Name = "tslCountValue";
            this.tslCountValue.Size = new System.Drawing.Size(15, 19);
            this.tslCountValue.Text = "0";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 22);
            // 
            // tslConn
            // 
            this.tslConn.Name = "tslConn";
            this.tslConn.Size = new System.Drawing.Size(122, 19);
            this.tslConn.Text = "Connection status:";
            // 
            // tslConnValue
            // 
            this.tslConnValue.Name = "tslConnValue";
            this.tslConnValue.Size = new System.Drawing.Size(124, 19);
            this.tslConnValue.Text = "No communication";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 22);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grpDeviceInfo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 58);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1004, 602);
            this.panel1.TabIndex = 7;
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Size = new System.Drawing.Size(282, 22);
            this.testToolStripMenuItem.Text = "Test";
            this.testToolStripMenuItem.Visible = false;
            this.testToolStripMenuItem.Click += new System.EventHandler(this.testToolStripMenuItem_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1004, 682);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tsDevice);
            this.Controls.Add(this.msMain);
            this.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.msMain;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RENVETO KNX Assistant Software";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.grpDeviceInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeviceList)).EndInit();
            this.cmsDeviceList.ResumeLayout(false);
            this.tsDevice.ResumeLayout(false);
            this.tsDevice.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip msMain;
        private System.Windows.Forms.ToolStripMenuItem tsiAdd;
        private System.Windows.Forms.ToolStripMenuItem tsiDelete;
        private System.Windows.Forms.ToolStripMenuItem tsiEditDevice;
        private System.Windows.Forms.ToolStripMenuItem tsiSetup;
        private System.Windows.Forms.ToolStripMenuItem tsiCommunicationMode;
        private System.Windows.Forms.ToolStripMenuItem tsiSkin;
        private System.Windows.Forms.ToolStripMenuItem tsiSkinDefault;
        private System.Windows.Forms.ToolStripMenuItem tsiSkin1;
        private System.Windows.Forms.ToolStripMenuItem tsiSkin2;
        private System.Windows.Forms.ToolStripMenuItem tsiSkin3;
        private System.Windows.Forms.ToolStripMenuItem tsiSkin4;
        private System.Windows.Forms.GroupBox grpDeviceInfo;
        private System.Windows.Forms.DataGridView dgvDeviceList;
        private System.Windows.Forms.ContextMenuStrip cmsDeviceList;
        private System.Windows.Forms.ToolStripMenuItem tsiCmsEdit;
        private System.Windows.Forms.ToolStripSeparator tsiN1;
        private System.Windows.Forms.ToolStripMenuItem tsiCmsDelete;
        private System.Windows.Forms.ToolStripMenuItem tsiCmsDeleteAll;
        private System.Windows.Forms.ToolStripMenuItem tsmiLanguage;
        private System.Windows.Forms.ToolStripMenuItem tsmiChinese;
        private System.Windows.Forms.ToolStripMenuItem tsmiEnglish;
        private Sunisoft.IrisSkin.SkinEngine skinMain;
        private System.Windows.Forms.ToolStrip tsDevice;
        private System.Windows.Forms.ToolStripLabel tslCountValue;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel tslConn;
        private System.Windows.Forms.ToolStripLabel tslConnValue;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem tsSerial;
        public System.Windows.Forms.ToolStripLabel tslCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn clIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn clAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn clType;
        private System.Windows.Forms.DataGridViewTextBoxColumn clRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn clID;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clEditIs;
        private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem;
    }
}
