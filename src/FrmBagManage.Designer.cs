namespace EnviorEib3._5
{
    partial class FrmBagManage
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvBagList = new System.Windows.Forms.DataGridView();
            this.clBagID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clBagName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPicList = new System.Windows.Forms.DataGridView();
            this.clMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clButtonStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clPicSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnAddToList = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.sfdBagFile = new System.Windows.Forms.SaveFileDialog();
            this.ofdBagFile = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBagList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPicList)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvBagList
            // 
            this.dgvBagList.AllowUserToAddRows = false;
            this.dgvBagList.AllowUserToDeleteRows = false;
            this.dgvBagList.AllowUserToResizeRows = false;
            this.dgvBagList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvBagList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBagList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clBagID,
            this.clBagName});
            this.dgvBagList.Location = new System.Drawing.Point(12, 12);
            this.dgvBagList.MultiSelect = false;
            this.dgvBagList.Name = "dgvBagList";
            this.dgvBagList.ReadOnly = true;
            this.dgvBagList.RowHeadersVisible = false;
            this.dgvBagList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBagList.Size = new System.Drawing.Size(200, 300);
            this.dgvBagList.TabIndex = 0;
            this.dgvBagList.SelectionChanged += new System.EventHandler(this.dgvBagList_SelectionChanged);
            // 
            // clBagID
            // 
            this.clBagID.HeaderText = "ID";
            this.clBagID.Name = "clBagID";
            this.clBagID.ReadOnly = true;
            this.clBagID.Visible = false;
            // 
            // clBagName
            // 
            this.clBagName.HeaderText = "Package name";
            this.clBagName.Name = "clBagName";
            this.clBagName.ReadOnly = true;
            // 
            // dgvPicList
            // 
            this.dgvPicList.AllowUserToAddRows = false;
            this.dgvPicList.AllowUserToDeleteRows = false;
            this.dgvPicList.AllowUserToResizeRows = false;
            this.dgvPicList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPicList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPicList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clMode,
            this.clButtonStatus,
            this.clPicSize,
            this.clImage});
            this.dgvPicList.Location = new System.Drawing.Point(224, 12);
            this.dgvPicList.MultiSelect = false;
            this.dgvPicList.Name = "dgvPicList";
            this.dgvPicList.ReadOnly = true;
            this.dgvPicList.RowHeadersVisible = false;
            this.dgvPicList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPicList.Size = new System.Drawing.Size(420, 300);
            this.dgvPicList.TabIndex = 1;
            // 
            // clMode
            // 
            this.clMode.HeaderText = "Mode";
            this.clMode.Name = "clMode";
            this.clMode.ReadOnly = true;
            // 
            // clButtonStatus
            // 
            this.clButtonStatus.HeaderText = "Button status";
            this.clButtonStatus.Name = "clButtonStatus";
            this.clButtonStatus.ReadOnly = true;
            // 
            // clPicSize
            // 
            this.clPicSize.HeaderText = "Picture size";
            this.clPicSize.Name = "clPicSize";
            this.clPicSize.ReadOnly = true;
            // 
            // clImage
            // 
            dataGridViewCellStyle1.NullValue = null;
            this.clImage.DefaultCellStyle = dataGridViewCellStyle1;
            this.clImage.HeaderText = "Picture";
            this.clImage.Name = "clImage";
            this.clImage.ReadOnly = true;
            // 
            // btnAddToList
            // 
            this.btnAddToList.Location = new System.Drawing.Point(12, 324);
            this.btnAddToList.Name = "btnAddToList";
            this.btnAddToList.Size = new System.Drawing.Size(130, 25);
            this.btnAddToList.TabIndex = 2;
            this.btnAddToList.Text = "Add to list";
            this.btnAddToList.UseVisualStyleBackColor = true;
            this.btnAddToList.Click += new System.EventHandler(this.btnAddToList_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(152, 324);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(130, 25);
            this.btnExport.TabIndex = 3;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(292, 324);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(130, 25);
            this.btnImport.TabIndex = 4;
            this.btnImport.Text = "Import";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(544, 324);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 25);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // sfdBagFile
            // 
            this.sfdBagFile.DefaultExt = "ini";
            this.sfdBagFile.Filter = "INI File (*.ini)|*.ini";
            // 
            // ofdBagFile
            // 
            this.ofdBagFile.Filter = "INI File (*.ini)|*.ini";
            // 
            // FrmBagManage
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(656, 361);
            this.Controls.Add(this.dgvBagList);
            this.Controls.Add(this.dgvPicList);
            this.Controls.Add(this.btnAddToList);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBagManage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Picture management";
            this.Load += new System.EventHandler(this.FrmBagManage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBagList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPicList)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvBagList;
        private System.Windows.Forms.DataGridViewTextBoxColumn clBagID;
        private System.Windows.Forms.DataGridViewTextBoxColumn clBagName;
        private System.Windows.Forms.DataGridView dgvPicList;
        private System.Windows.Forms.DataGridViewTextBoxColumn clMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn clButtonStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn clPicSize;
        private System.Windows.Forms.DataGridViewImageColumn clImage;
        private System.Windows.Forms.Button btnAddToList;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.SaveFileDialog sfdBagFile;
        private System.Windows.Forms.OpenFileDialog ofdBagFile;
    }
}
