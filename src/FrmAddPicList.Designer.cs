namespace EnviorEib3._5
{
    partial class FrmAddPicList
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
            this.lblShowMode = new System.Windows.Forms.Label();
            this.lblWorkMode = new System.Windows.Forms.Label();
            this.lblButton = new System.Windows.Forms.Label();
            this.lblPage = new System.Windows.Forms.Label();
            this.lblSide = new System.Windows.Forms.Label();
            this.lblCombin = new System.Windows.Forms.Label();
            this.cboShowMode = new System.Windows.Forms.ComboBox();
            this.cboWorkMode = new System.Windows.Forms.ComboBox();
            this.cboButton = new System.Windows.Forms.ComboBox();
            this.cboSide = new System.Windows.Forms.ComboBox();
            this.cboCombin = new System.Windows.Forms.ComboBox();
            this.nuPage = new System.Windows.Forms.NumericUpDown();
            this.dgvPicList = new System.Windows.Forms.DataGridView();
            this.clStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clPicture = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnChoosePic = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.ofdPic = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.nuPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPicList)).BeginInit();
            this.SuspendLayout();
            // 
            // lblShowMode
            // 
            this.lblShowMode.AutoSize = true;
            this.lblShowMode.Location = new System.Drawing.Point(12, 18);
            this.lblShowMode.Name = "lblShowMode";
            this.lblShowMode.Text = "Show mode:";
            // 
            // cboShowMode
            // 
            this.cboShowMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboShowMode.Location = new System.Drawing.Point(130, 14);
            this.cboShowMode.Name = "cboShowMode";
            this.cboShowMode.Size = new System.Drawing.Size(170, 21);
            this.cboShowMode.TabIndex = 0;
            this.cboShowMode.SelectedIndexChanged += new System.EventHandler(this.cboShowMode_SelectedIndexChanged);
            // 
            // lblWorkMode
            // 
            this.lblWorkMode.AutoSize = true;
            this.lblWorkMode.Location = new System.Drawing.Point(12, 50);
            this.lblWorkMode.Name = "lblWorkMode";
            this.lblWorkMode.Text = "Work mode:";
            // 
            // cboWorkMode
            // 
            this.cboWorkMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWorkMode.Location = new System.Drawing.Point(130, 46);
            this.cboWorkMode.Name = "cboWorkMode";
            this.cboWorkMode.Size = new System.Drawing.Size(170, 21);
            this.cboWorkMode.TabIndex = 1;
            this.cboWorkMode.SelectedIndexChanged += new System.EventHandler(this.cboWorkMode_SelectedIndexChanged);
            // 
            // lblButton
            // 
            this.lblButton.AutoSize = true;
            this.lblButton.Location = new System.Drawing.Point(12, 82);
            this.lblButton.Name = "lblButton";
            this.lblButton.Text = "Button:";
            // 
            // cboButton
            // 
            this.cboButton.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboButton.Location = new System.Drawing.Point(130, 78);
            this.cboButton.Name = "cboButton";
            this.cboButton.Size = new System.Drawing.Size(170, 21);
            this.cboButton.TabIndex = 2;
            // 
            // lblPage
            // 
            this.lblPage.AutoSize = true;
            this.lblPage.Location = new System.Drawing.Point(12, 114);
            this.lblPage.Name = "lblPage";
            this.lblPage.Text = "Page:";
            // 
            // lblSide
            // 
            this.lblSide.AutoSize = true;
            this.lblSide.Location = new System.Drawing.Point(12, 146);
            this.lblSide.Name = "lblSide";
            this.lblSide.Text = "Left/right button:";
            // 
            // cboSide
            // 
            this.cboSide.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSide.Location = new System.Drawing.Point(130, 142);
            this.cboSide.Name = "cboSide";
            this.cboSide.Size = new System.Drawing.Size(170, 21);
            this.cboSide.TabIndex = 4;
            // 
            // lblCombin
            // 
            this.lblCombin.AutoSize = true;
            this.lblCombin.Location = new System.Drawing.Point(12, 178);
            this.lblCombin.Name = "lblCombin";
            this.lblCombin.Text = "Single/combined:";
            // 
            // cboCombin
            // 
            this.cboCombin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCombin.Location = new System.Drawing.Point(130, 174);
            this.cboCombin.Name = "cboCombin";
            this.cboCombin.Size = new System.Drawing.Size(170, 21);
            this.cboCombin.TabIndex = 5;
            // 
            // nuPage
            // 
            this.nuPage.Location = new System.Drawing.Point(130, 110);
            this.nuPage.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.nuPage.Name = "nuPage";
            this.nuPage.Size = new System.Drawing.Size(60, 20);
            this.nuPage.TabIndex = 3;
            // 
            // dgvPicList
            // 
            this.dgvPicList.AllowUserToAddRows = false;
            this.dgvPicList.AllowUserToDeleteRows = false;
            this.dgvPicList.AllowUserToResizeRows = false;
            this.dgvPicList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPicList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPicList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clStatus,
            this.clSize,
            this.clPicture});
            this.dgvPicList.Location = new System.Drawing.Point(320, 14);
            this.dgvPicList.MultiSelect = false;
            this.dgvPicList.Name = "dgvPicList";
            this.dgvPicList.ReadOnly = true;
            this.dgvPicList.RowHeadersVisible = false;
            this.dgvPicList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPicList.Size = new System.Drawing.Size(380, 260);
            this.dgvPicList.TabIndex = 6;
            this.dgvPicList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPicList_CellDoubleClick);
            // 
            // clStatus
            // 
            this.clStatus.HeaderText = "Button status";
            this.clStatus.Name = "clStatus";
            this.clStatus.ReadOnly = true;
            // 
            // clSize
            // 
            this.clSize.HeaderText = "Picture size";
            this.clSize.Name = "clSize";
            this.clSize.ReadOnly = true;
            // 
            // clPicture
            // 
            dataGridViewCellStyle1.NullValue = null;
            this.clPicture.DefaultCellStyle = dataGridViewCellStyle1;
            this.clPicture.HeaderText = "Picture";
            this.clPicture.Name = "clPicture";
            this.clPicture.ReadOnly = true;
            // 
            // ofdPic
            // 
            this.ofdPic.DefaultExt = "bmp";
            this.ofdPic.Filter = "BMP File (*.bmp)|*.bmp";
            // 
            // btnChoosePic
            // 
            this.btnChoosePic.Location = new System.Drawing.Point(320, 282);
            this.btnChoosePic.Name = "btnChoosePic";
            this.btnChoosePic.Size = new System.Drawing.Size(140, 25);
            this.btnChoosePic.TabIndex = 7;
            this.btnChoosePic.Text = "Choose picture";
            this.btnChoosePic.UseVisualStyleBackColor = true;
            this.btnChoosePic.Click += new System.EventHandler(this.btnChoosePic_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(490, 318);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(100, 25);
            this.btnAdd.TabIndex = 8;
            this.btnAdd.Text = "Add to list";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(600, 318);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 25);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmAddPicList
            // 
            this.AcceptButton = this.btnAdd;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(712, 356);
            this.Controls.Add(this.lblShowMode);
            this.Controls.Add(this.lblWorkMode);
            this.Controls.Add(this.lblButton);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.lblSide);
            this.Controls.Add(this.lblCombin);
            this.Controls.Add(this.cboShowMode);
            this.Controls.Add(this.cboWorkMode);
            this.Controls.Add(this.cboButton);
            this.Controls.Add(this.cboSide);
            this.Controls.Add(this.cboCombin);
            this.Controls.Add(this.nuPage);
            this.Controls.Add(this.dgvPicList);
            this.Controls.Add(this.btnChoosePic);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddPicList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add picture";
            ((System.ComponentModel.ISupportInitialize)(this.nuPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPicList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblShowMode;
        private System.Windows.Forms.Label lblWorkMode;
        private System.Windows.Forms.Label lblButton;
        private System.Windows.Forms.Label lblPage;
        private System.Windows.Forms.Label lblSide;
        private System.Windows.Forms.Label lblCombin;
        private System.Windows.Forms.ComboBox cboShowMode;
        private System.Windows.Forms.ComboBox cboWorkMode;
        private System.Windows.Forms.ComboBox cboButton;
        private System.Windows.Forms.ComboBox cboSide;
        private System.Windows.Forms.ComboBox cboCombin;
        private System.Windows.Forms.NumericUpDown nuPage;
        private System.Windows.Forms.DataGridView dgvPicList;
        private System.Windows.Forms.DataGridViewTextBoxColumn clStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSize;
        private System.Windows.Forms.DataGridViewImageColumn clPicture;
        private System.Windows.Forms.Button btnChoosePic;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.OpenFileDialog ofdPic;
    }
}
