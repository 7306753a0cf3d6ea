/*
 * Runs a DALI read or write on a BackgroundWorker while this borderless dialog shows its progress
 * and result. The Load handler clears three outcome flags on PublicVariable, builds a fresh worker
 * in PublicVariable.calculationWorker, wires its DoWork, ProgressChanged and RunWorkerCompleted
 * events to this form, and starts it. DoWork picks one DALI method from the communication mode,
 * the net-IP download way and DownOrUpload, then records the outcome only in those shared flags.
 * The completion handler reads the flags back on the UI thread to choose the message, saves the
 * current EmiID to an ini file and stops the DALI object.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using KnxCommunication;

namespace EnviorEib3._5
{
    /// <summary>
    /// 下载显示窗体
    /// </summary>
    public class FrmDownloadShowForDALI : System.Windows.Forms.Form
    {
        /// <summary>
        /// 目标MAC地址
        /// </summary>
        private string dstAddress;
        /// <summary>
        /// 下载内容
        /// </summary>
        private byte[] data;
        /// <summary>
        /// DALI同EIB3.0的内容下载类对象
        /// </summary>
        private DALI DL;
        /// <summary>
        /// Designer-created controls; InitializeComponent builds them, and the constructor replaces
        /// the group, label and stop-button captions with text read from the ini file.
        /// </summary>
        private System.Windows.Forms.Label lblProgressValue;
        private System.Windows.Forms.ProgressBar probStatus;
        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.GroupBox grpDownloadStatus;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Label lblDownloadResult;
        /// <summary>
        /// 下载或上传
        /// 若为下载，传0
        /// 若为上传，传1
        /// </summary>
        private byte DownOrUpload = 0;
        /// <summary>
        /// Holds designer components so that Dispose can release them; no component is added to it
        /// here.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 初始化类 FrmDownloadShow的新实例
        /// </summary>
        /// <param name="dstAddress">目标MAC地址</param>
        /// <param name="data">下载内容</param>
        /// <param name="tslbl">显示窗口中的ToolStripLabel</param>
        /// <param name="dl">DALI下载类对象</param>
        /// <param name="downorupload">下载或上传</param>
        public FrmDownloadShowForDALI(string dstAddress, byte[] data, ToolStripLabel tslbl, DALI dl, byte downorupload)
        {
            // Controls must exist before Localization and the caption assignments below touch
            // them. strSection is a field initializer, so it is already set when this body runs.
            InitializeComponent();
            Localization.ReadLanguage(this);
            this.dstAddress = dstAddress;
            this.data = data;
            DL = dl;
            DownOrUpload = downorupload;
            // The status-strip label is optional; when given, it shows which transport the shared
            // communication mode will use.
            if (tslbl != null)
            {
                if (PublicVariable.CommunicateMode == CommunicationMode.USB)
                {
                    tslbl.Text = "USB";
                }
                else
                {
                    tslbl.Text = "NET IP";
                }
            }
            // Only the value 0 takes the first caption set; any other value takes the second set,
            // matching the else branches used in the completion handler.
            if (DownOrUpload == 0)
            {
                grpDownloadStatus.Text = PublicVariable.iniOthers.ReadValue(strSection, "00000");//下载状态
                lblProgress.Text = PublicVariable.iniOthers.ReadValue(strSection, "00001");//下载进度：
                btnStop.Text = PublicVariable.iniOthers.ReadValue(strSection, "00002");//停止下载
            }
            else
            { 
                grpDownloadStatus.Text = PublicVariable.iniOthers.ReadValue(strSection, "00003");//上传状态
                lblProgress.Text = PublicVariable.iniOthers.ReadValue(strSection, "00004");//上传进度：
                btnStop.Text = PublicVariable.iniOthers.ReadValue(strSection, "00005");//停止上传
            }
        }

        /// <summary>
        /// 开启下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DownloadInfoToDevice(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on the worker thread, so it touches no controls. Each branch calls one DALI
            // method: readAddressInfo... when DownOrUpload is 0 and DownInfoto... when it is 1. A
            // value other than 0 or 1 runs nothing and leaves all flags false.
            if (PublicVariable.CommunicateMode == CommunicationMode.USB)
            {
                if (DownOrUpload == 0)
                {
                    if (DL.readAddressInfoAsUSB())
                    {
                        PublicVariable.DownLoadSuccee = true;
                    }
                    else
                    {
                        // A failed call is recorded as a failure only when the shared cancel flag
                        // is not set, so the completion handler reports a stopped run as cancelled
                        // rather than failed.
                        if (!PublicVariable.DownLoadCancel)
                            PublicVariable.DownLoadFail = true;
                    }
                }
                if (DownOrUpload == 1)
                {
                    if (DL.DownInfotoDALIasUSB())//§4 EIB2.0/EIB3.0项目软件通信协议
                    {
                        PublicVariable.DownLoadSuccee = true;
                    }
                    else
                    {
                        if (!PublicVariable.DownLoadCancel)
                            PublicVariable.DownLoadFail = true;
                    }
                }
            }
            else
            {
                // Set to true before any net-IP operation starts, both for broadcast and for
                // point-to-point.
                KnxNetIPAnotherCommunicate.ContinueThd = true;
                // Any download way other than Broadcast falls through to the point-to-point
                // methods.
                if (PublicVariable.netipdownloadways == NetipDownLoadWays.Broadcast)
                {
                    if (DownOrUpload == 0)
                    {
                        if (DL.readAddressInfoAsNetIPBroad())
                        {
                            PublicVariable.DownLoadSuccee = true;
                        }
                        else
                        {
                            if (!PublicVariable.DownLoadCancel)
                                PublicVariable.DownLoadFail = true;
                        }
                    }
                    if (DownOrUpload == 1)
                    {
                        if (DL.DownInfotoDALIasBrocast())//§4 EIB2.0/EIB3.0项目软件通信协议
                        {
                            PublicVariable.DownLoadSuccee = true;
                        }
                        else
                        {
                            if (!PublicVariable.DownLoadCancel)
                                PublicVariable.DownLoadFail = true;
                        }
                    }
                }
                else
                {
                    if (DownOrUpload == 0)
                    {
                        if (DL.readAddressInfoAsPTP())
                        {
                            PublicVariable.DownLoadSuccee = true;
                        }
                        else
                        {
                            if (!PublicVariable.DownLoadCancel)
                                PublicVariable.DownLoadFail = true;
                        }
                    }
                    if (DownOrUpload == 1)
                    {
                        if (DL.DownInfotoDALIasPTP())//§4 EIB2.0/EIB3.0项目软件通信协议
                        {
                            PublicVariable.DownLoadSuccee = true;
                        }
                        else
                        {
                            if (!PublicVariable.DownLoadCancel)
                                PublicVariable.DownLoadFail = true;
                        }
                    }
                } 
            }
        }


        /// <summary>
        /// 下载结果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dali_DownloadResult(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Flags are checked in a fixed order, success, then failure, then cancel. If none is
            // set, no message is chosen, but the code after these branches still runs.
            if (PublicVariable.DownLoadSuccee)
            {
                probStatus.Value = 100;
                lblProgressValue.Text = "100%";
                if (DownOrUpload == 0)
                {
                    lblDownloadResult.Text = PublicVariable.iniOthers.ReadValue(strSection, "00007");//下载成功
                }
                else
                {
                    lblDownloadResult.Text = PublicVariable.iniOthers.ReadValue(strSection, "00010");//上传成功
                }
                // Close is called here, and the steps after the branches still execute once it
                // returns.
                Close();
            }
            else if (PublicVariable.DownLoadFail)
            {
                if (DownOrUpload == 0)
                {
                    // After a failed read, the address list is replaced with an empty list so that
                    // partly read entries are not kept.
                    DL.addressinfo = new System.Collections.Generic.List<DALI.AddressInfo>();
                    MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00006"), PublicVariable.StrError, MessageBoxButtons.OK, MessageBoxIcon.Error);//读取信息失败
                    Close();
                    lblDownloadResult.Text = PublicVariable.iniOthers.ReadValue(strSection, "00006");//读取信息失败
                }
                else
                {
                    MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00009"), PublicVariable.StrError, MessageBoxButtons.OK, MessageBoxIcon.Error);//上传失败
                    Close();
                    lblDownloadResult.Text = PublicVariable.iniOthers.ReadValue(strSection, "00009");//上传失败
                }
            }
            else if (PublicVariable.DownLoadCancel)
            {
                if (DownOrUpload == 0)
                {
                    // A cancelled read drops its partial address list in the same way as a failed
                    // one.
                    DL.addressinfo = new System.Collections.Generic.List<DALI.AddressInfo>();
                    lblDownloadResult.Text = PublicVariable.iniOthers.ReadValue(strSection, "00008");//读取信息中断
                }
                else
                {
                    lblDownloadResult.Text = PublicVariable.iniOthers.ReadValue(strSection, "000011");//用户取消上传
                }
            }
            //刷新emi_id
            int emiID = (KnxUSBCommunicate.EmiIDSta);
            IniReaderWriter ini = new IniReaderWriter(Application.StartupPath + "\\ConfigureInfo\\CommunicationMode.ini");
            ini.WriteValue("Others", "EmiID", emiID.ToString());
            // Stops the DALI object even after success, and then enables Exit and disables Stop so
            // the run cannot be stopped twice.
            DL.StopDownload();
            lblDownloadResult.Visible = true;
            btnExit.Enabled = true;
            btnStop.Enabled = false;
        }
        /// <summary>
        /// 下载进度改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dali_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // ProgressBar keeps its default range of 0 to 100, so a reported percentage outside
            // that range throws here.
            probStatus.Value = e.ProgressPercentage;
            lblProgressValue.Text = probStatus.Value.ToString() + "%";
            if (PublicVariable.netipdownloadways == NetipDownLoadWays.PointToPoint)
            {
                // In point-to-point mode, the "conneting to server" text set in Load is cleared
                // once a progress report arrives and the server connection flag is true.
                if (KnxNetIPAnotherCommunicate.isconnsurver)
                {
                    lblDownloadResult.Text = "";
                }
            }
        }

        /// <summary>
        /// 停止下载按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStop_Click(object sender, EventArgs e)
        {
            // The wait cursor covers only the StopDownload call. Stop stays enabled until the
            // completion handler runs.
            Cursor.Current = Cursors.WaitCursor;
            if(DL != null)
            DL.StopDownload();
            btnExit.Enabled = true;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The three shared flags must be cleared before the worker starts, because DoWork only
        /// ever sets them to true. A new worker replaces any worker already held in
        /// PublicVariable.calculationWorker.
        /// </summary>
        private void FrmDownloadShow_Load(object sender, EventArgs e)
        {
            lblDownloadResult.Visible = false;
            lblProgressValue.Text = "";
            btnExit.Enabled = false;
            PublicVariable.DownLoadCancel = false;
            PublicVariable.DownLoadFail = false;
            PublicVariable.DownLoadSuccee = false;
            PublicVariable.calculationWorker = new System.ComponentModel.BackgroundWorker();
            PublicVariable.calculationWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.DownloadInfoToDevice);
            PublicVariable.calculationWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.dali_ProgressChanged);
            PublicVariable.calculationWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.dali_DownloadResult);
            PublicVariable.calculationWorker.WorkerReportsProgress = true;
            PublicVariable.calculationWorker.WorkerSupportsCancellation = true;
            //开始下载
            PublicVariable.calculationWorker.RunWorkerAsync();
            // In net-IP point-to-point mode, the result label is shown early with a connecting
            // message that the progress handler later clears.
            if (PublicVariable.CommunicateMode == CommunicationMode.NetIP)
            {
                if (PublicVariable.netipdownloadways == NetipDownLoadWays.PointToPoint)
                {
                    lblDownloadResult.Visible = true;
                    if (PublicVariable.netipdownloadways == NetipDownLoadWays.PointToPoint)
                    {
                        lblDownloadResult.Text = "conneting to server";
                    }
                }
            }
        }

        /// <summary>
        /// Exit stays disabled until Stop is pressed or the run completes.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void grpDownloadStatus_Enter(object sender, EventArgs e)
        {

        }

        private void FrmDownloadShowForDALI_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// Ini section name used for every caption and message lookup on this form.
        /// </summary>
        private string strSection = "FrmDownloadShowForDALI";

        /// <summary>
        /// Standard designer disposal: releases the components container, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The Chinese captions set here are defaults that the constructor
        /// overwrites from the ini file.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblProgressValue = new System.Windows.Forms.Label();
            this.probStatus = new System.Windows.Forms.ProgressBar();
            this.lblProgress = new System.Windows.Forms.Label();
            this.grpDownloadStatus = new System.Windows.Forms.GroupBox();
            this.lblDownloadResult = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.grpDownloadStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblProgressValue
            // 
            this.lblProgressValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProgressValue.AutoSize = true;
            this.lblProgressValue.Location = new System.Drawing.Point(400, 19);
            this.lblProgressValue.Name = "lblProgressValue";
            this.lblProgressValue.Size = new System.Drawing.Size(41, 12);
            this.lblProgressValue.TabIndex = 5;
            this.lblProgressValue.Text = "label2";
            // 
            // probStatus
            // 
            this.probStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.probStatus.Location = new System.Drawing.Point(15, 34);
            this.probStatus.Name = "probStatus";
            this.probStatus.Size = new System.Drawing.Size(426, 19);
            this.probStatus.TabIndex = 4;
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.Location = new System.Drawing.Point(13, 19);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(65, 12);
            this.lblProgress.TabIndex = 3;
            this.lblProgress.Text = "下载进度：";
            // 
            // grpDownloadStatus
            // 
            this.grpDownloadStatus.Controls.Add(this.lblDownloadResult);
            this.grpDownloadStatus.Controls.Add(this.btnExit);
            this.grpDownloadStatus.Controls.Add(this.btnStop);
            this.grpDownloadStatus.Controls.Add(this.lblProgressValue);
            this.grpDownloadStatus.Controls.Add(this.lblProgress);
            this.grpDownloadStatus.Controls.Add(this.probStatus);
            this.grpDownloadStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDownloadStatus.Location = new System.Drawing.Point(0, 0);
            this.grpDownloadStatus.Name = "grpDownloadStatus";
            this.grpDownloadStatus.Size = new System.Drawing.Size(455, 98);
            this.grpDownloadStatus.TabIndex = 6;
            this.grpDownloadStatus.TabStop = false;
            this.grpDownloadStatus.Text = "下载状态";
            this.grpDownloadStatus.Enter += new System.EventHandler(this.grpDownloadStatus_Enter);
            // 
            // lblDownloadResult
            // 
            this.lblDownloadResult.AutoSize = true;
            this.lblDownloadResult.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDownloadResult.ForeColor = System.Drawing.Color.Red;
            this.lblDownloadResult.Location = new System.Drawing.Point(6, 68);
            this.lblDownloadResult.Name = "lblDownloadResult";
            this.lblDownloadResult.Size = new System.Drawing.Size(63, 14);
            this.lblDownloadResult.TabIndex = 8;
            this.lblDownloadResult.Text = "下载结果";
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(366, 65);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 7;
            this.btnExit.Text = "退    出";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(183, 65);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(121, 23);
            this.btnStop.TabIndex = 6;
            this.btnStop.Text = "停止下载";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // FrmDownloadShowForDALI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(455, 98);
            this.Controls.Add(this.grpDownloadStatus);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDownloadShowForDALI";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "下载管理";
            this.Load += new System.EventHandler(this.FrmDownloadShow_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDownloadShowForDALI_FormClosing);
            this.grpDownloadStatus.ResumeLayout(false);
            this.grpDownloadStatus.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
