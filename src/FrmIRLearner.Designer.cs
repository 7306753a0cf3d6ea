namespace EnviorEib3._5
{
    partial class FrmIRLearner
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
            this.lbRemote = new System.Windows.Forms.Label();
            this.cboRemote = new System.Windows.Forms.ComboBox();
            this.dgvCodes = new System.Windows.Forms.DataGridView();
            this.clKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pbLearn = new System.Windows.Forms.ProgressBar();
            this.btnLearn = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCodes)).BeginInit();
            this.SuspendLayout();
            // 
            // lbRemote
            // 
            this.lbRemote.AutoSize = true;
            this.lbRemote.Location = new System.Drawing.Point(12, 16);
            this.lbRemote.Name = "lbRemote";
            this.lbRemote.Text = "Remote:";
            // 
            // cboRemote
            // 
            this.cboRemote.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRemote.Location = new System.Drawing.Point(90, 12);
            this.cboRemote.Name = "cboRemote";
            this.cboRemote.Size = new System.Drawing.Size(250, 21);
            this.cboRemote.TabIndex = 0;
            this.cboRemote.SelectedIndexChanged += new System.EventHandler(this.cboRemote_SelectedIndexChanged);
            // 
            // dgvCodes
            // 
            this.dgvCodes.AllowUserToAddRows = false;
            this.dgvCodes.AllowUserToDeleteRows = false;
            this.dgvCodes.AllowUserToResizeRows = false;
            this.dgvCodes.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgvCodes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCodes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clKey,
            this.clCode,
            this.clLength});
            this.dgvCodes.Location = new System.Drawing.Point(12, 44);
            this.dgvCodes.MultiSelect = false;
            this.dgvCodes.Name = "dgvCodes";
            this.dgvCodes.ReadOnly = true;
            this.dgvCodes.RowHeadersVisible = false;
            this.dgvCodes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCodes.Size = new System.Drawing.Size(560, 260);
            this.dgvCodes.TabIndex = 1;
            // 
            // clKey
            // 
            this.clKey.HeaderText = "Key";
            this.clKey.Name = "clKey";
            this.clKey.Width = 120;
            // 
            // clCode
            // 
            this.clCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clCode.HeaderText = "Code";
            this.clCode.Name = "clCode";
            // 
            // clLength
            // 
            this.clLength.HeaderText = "Length";
            this.clLength.Name = "clLength";
            this.clLength.Width = 70;
            // 
            // pbLearn
            // 
            this.pbLearn.Location = new System.Drawing.Point(12, 314);
            this.pbLearn.Name = "pbLearn";
            this.pbLearn.Size = new System.Drawing.Size(560, 20);
            // 
            // btnLearn
            // 
            this.btnLearn.Location = new System.Drawing.Point(12, 344);
            this.btnLearn.Name = "btnLearn";
            this.btnLearn.Size = new System.Drawing.Size(90, 25);
            this.btnLearn.TabIndex = 2;
            this.btnLearn.Text = "Learn";
            this.btnLearn.Click += new System.EventHandler(this.btnLearn_Click);
            // 
            // btnStop
            // 
            this.btnStop.Enabled = false;
            this.btnStop.Location = new System.Drawing.Point(110, 344);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(90, 25);
            this.btnStop.TabIndex = 3;
            this.btnStop.Text = "Stop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(482, 344);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(90, 25);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FrmIRLearner
            // 
            this.ClientSize = new System.Drawing.Size(584, 380);
            this.Controls.Add(this.lbRemote);
            this.Controls.Add(this.cboRemote);
            this.Controls.Add(this.dgvCodes);
            this.Controls.Add(this.pbLearn);
            this.Controls.Add(this.btnLearn);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmIRLearner";
            this.Text = "IR learner";
            this.Load += new System.EventHandler(this.FrmIRLearner_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmIRLearner_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCodes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbRemote;
        private System.Windows.Forms.ComboBox cboRemote;
        private System.Windows.Forms.DataGridView dgvCodes;
        private System.Windows.Forms.DataGridViewTextBoxColumn clKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn clCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn clLength;
        private System.Windows.Forms.ProgressBar pbLearn;
        private System.Windows.Forms.Button btnLearn;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnExit;
    }
}
