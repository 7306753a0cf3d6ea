namespace EnviorEib3._5
{
    partial class FrmMACList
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
            this.dgvMACList = new System.Windows.Forms.DataGridView();
            this.clMAC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clHex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMACList)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvMACList
            // 
            this.dgvMACList.AllowUserToAddRows = false;
            this.dgvMACList.AllowUserToDeleteRows = false;
            this.dgvMACList.AllowUserToResizeRows = false;
            this.dgvMACList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMACList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clMAC,
            this.clHex,
            this.clAddress,
            this.clTime,
            this.clRemark,
            this.clModel});
            this.dgvMACList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMACList.Name = "dgvMACList";
            this.dgvMACList.ReadOnly = true;
            this.dgvMACList.RowHeadersVisible = false;
            this.dgvMACList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMACList.TabIndex = 0;
            // 
            // clMAC
            // 
            this.clMAC.HeaderText = "Serial number (decimal)";
            this.clMAC.Name = "clMAC";
            this.clMAC.ReadOnly = true;
            // 
            // clHex
            // 
            this.clHex.HeaderText = "Serial number (hexadecimal)";
            this.clHex.Name = "clHex";
            this.clHex.ReadOnly = true;
            // 
            // clAddress
            // 
            this.clAddress.HeaderText = "Physical address";
            this.clAddress.Name = "clAddress";
            this.clAddress.ReadOnly = true;
            // 
            // clTime
            // 
            this.clTime.HeaderText = "Time";
            this.clTime.Name = "clTime";
            this.clTime.ReadOnly = true;
            // 
            // clRemark
            // 
            this.clRemark.HeaderText = "Remark";
            this.clRemark.Name = "clRemark";
            this.clRemark.ReadOnly = true;
            // 
            // clModel
            // 
            this.clModel.HeaderText = "Model";
            this.clModel.Name = "clModel";
            this.clModel.ReadOnly = true;
            // 
            // FrmMACList
            // 
            this.ClientSize = new System.Drawing.Size(760, 360);
            this.Controls.Add(this.dgvMACList);
            this.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.MinimizeBox = false;
            this.Name = "FrmMACList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Serial number history";
            this.Load += new System.EventHandler(this.FrmMACList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMACList)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvMACList;
        private System.Windows.Forms.DataGridViewTextBoxColumn clMAC;
        private System.Windows.Forms.DataGridViewTextBoxColumn clHex;
        private System.Windows.Forms.DataGridViewTextBoxColumn clAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn clTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn clRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn clModel;
    }
}
