namespace EnviorEib3._5
{
    partial class FrmProgressShow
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
            this.proSave = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // proSave
            // 
            this.proSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.proSave.Location = new System.Drawing.Point(0, 0);
            this.proSave.Name = "proSave";
            this.proSave.Size = new System.Drawing.Size(400, 20);
            this.proSave.TabIndex = 0;
            // 
            // FrmProgressShow
            // 
            this.ClientSize = new System.Drawing.Size(400, 20);
            this.ControlBox = false;
            this.Controls.Add(this.proSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmProgressShow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Saving the picture list";
            this.Load += new System.EventHandler(this.FrmProgressShow_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ProgressBar proSave;
    }
}
