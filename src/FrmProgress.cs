/*
 * A borderless marquee progress form that stays on screen while background work runs, then closes
 * itself. The constructor that takes ways arms a BackgroundWorker, which starts in Load. DoWork
 * either polls a shared PublicVariable flag chosen by Ways until the flag turns true or a time
 * limit passes, or, for Ways 3, writes scene information through the supplied DALI object. The
 * completion handler closes the form on the UI thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EnviorEib3._5
{
    /// <summary>
    /// 进度条的窗体
    /// </summary>
    public class FrmProgress : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set by each constructor: the parameterless one sets it false, so Load starts no worker
        /// and nothing in this class closes the form.
        /// </summary>
        bool isLoad = true;

        BackgroundWorker calculationWorkerImport;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Picks the DoWork branch; any value other than 0 to 3 skips every branch, so the worker
        /// finishes at once.
        /// </summary>
        int Ways = 0;

        public FrmProgress()
        {
            InitializeComponent();

            isLoad = false;
        }

        public FrmProgress(int ways)
        {
            this.Ways = ways;
            InitializeComponent();
            isLoad = true;
        }

        /// <summary>
        /// Supplies oDL and bytAddress, which only the Ways 3 branch reads.
        /// </summary>
        public FrmProgress(int ways, DALI dl, byte bytaddress)
        {
            this.Ways = ways;
            oDL = dl;
            bytAddress = bytaddress;
            InitializeComponent();
            isLoad = true;
        }

        private void FrmProgress_Load(object sender, EventArgs e)
        {
            if (isLoad)
            {
                // The worker is created when the form loads, so its RunWorkerCompleted handler is
                // raised back on the UI thread, where Close is allowed.
                calculationWorkerImport = new BackgroundWorker();
                calculationWorkerImport.DoWork += new DoWorkEventHandler(calculationWorkerBag_DoWork);
                calculationWorkerImport.ProgressChanged += new ProgressChangedEventHandler(calculationWorkerBag_ProgressChanged);
                calculationWorkerImport.WorkerReportsProgress = true;
                calculationWorkerImport.RunWorkerCompleted += new RunWorkerCompletedEventHandler(calculationWorkerBag_RunWorkerCompleted);

                calculationWorkerImport.RunWorkerAsync();
            }
        }

        private void calculationWorkerBag_DoWork(object sender, DoWorkEventArgs e)
        {
            DateTime fristDt = DateTime.Now;
            DateTime current = DateTime.Now;
            // Each polling loop spins without sleeping, re-reading a flag that other code must
            // set; it exits when the flag turns true or when Compare of the current time against
            // the start exceeds 960000.
            if (Ways == 0)
            {
                while (PublicVariable.IsAddressManageSuccess2 == false)
                {
                    current = DateTime.Now;
                    if (PublicFunction.Compare(current, fristDt) > 960000)
                    {
                        break;
                    }
                }
            }
            else if (Ways == 1)
            {
                while (PublicVariable.IsAddressManageSuccess6 == false)
                {
                    current = DateTime.Now;
                    if (PublicFunction.Compare(current, fristDt) > 960000)
                    {
                        break;
                    }
                }
            }
            else if (Ways == 2)
            {
                while (PublicVariable.IsAddressManageSuccess7 == false)
                {
                    current = DateTime.Now;
                    if (PublicFunction.Compare(current, fristDt) > 960000)
                    {
                        break;
                    }
                }
            }
            else if (Ways == 3)
            {
                // Runs on the worker thread; if this throws, DoWork ends here, the report below is
                // skipped and the exception reaches the completion handler as e.Error.
                oDL.WriteSceneInfo(bytAddress);
            }
            
            calculationWorkerImport.ReportProgress(100);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void calculationWorkerBag_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Closing here ends the dialog once any Ways branch has finished or timed out. A scene
        /// write that threw counts as failed for the caller.
        /// </summary>
        private void calculationWorkerBag_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A polling branch that times out raises no error, so its flag simply stays false and
            // nothing here records the failure.
            if (e.Error != null && Ways == 3)
                PublicVariable.IsManageScenesInfoSuccess = false;
            try
            {
                this.Close();
            }
            catch
            {
                this.Close();
            }
        }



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
            this.proImport = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // proImport
            // 
            this.proImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.proImport.Location = new System.Drawing.Point(0, 0);
            this.proImport.Name = "proImport";
            this.proImport.Size = new System.Drawing.Size(417, 22);
            this.proImport.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.proImport.TabIndex = 3;
            this.proImport.Tag = "9999";
            // 
            // FrmProgress
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(417, 22);
            this.Controls.Add(this.proImport);
            this.Font = new System.Drawing.Font("Calibri", 11.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmProgress";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmProgress";
            this.Load += new System.EventHandler(this.FrmProgress_Load);
            this.ResumeLayout(false);

        }


        /// <summary>
        /// Assigned only by the three-argument constructor; the other constructors leave it null.
        /// </summary>
        DALI oDL;
        byte bytAddress;
        private System.Windows.Forms.ProgressBar proImport;
    }
}
