/*
 * Shows progress for a download to the device at dstAddress and reports its result. Whether a DALI
 * object was passed picks the path. Without one, Load gives data and the picture list to a KNX
 * communicator, whose progress and result events update the bar and label. With one, Load runs a
 * BackgroundWorker that calls one of four DALI operations chosen by DownOrUpload and records the
 * outcome in shared PublicVariable flags. The completion handler reads those flags to set texts
 * and close or stay open, and Stop ends either path.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
namespace EnviorEib3._5
{
	/// <summary>
	/// 设备下载管理窗口
	/// </summary>
	public class FrmDownloadShow : Form
	{
		#region 公共变量

		private string strSection = "FrmDownloadShow";   //配置ini文件对应的窗体名
		/// <summary>
		/// Chooses both the DALI operation the worker runs and which ini texts are shown: 0 and 2
		/// share one set, 1 and 3 another.
		/// </summary>
		private byte DownOrUpload = 0;   //0 为读取地址信息、1 为下载DALI类型设备地址信息、2 为场景下载、3 为写入场景信息

		string dstAddress = "0.0.0"; //设备地址
		byte[] data;  //下载数据
		/// <summary>
		/// Set only by the picture constructor and passed to the communicator together with data.
		/// </summary>
		List<PicInfo> picInfos;   //下载图片文件
		/// <summary>
		/// When null, Load and btnStop take the picture path; it is set only by the DALI
		/// constructor.
		/// </summary>
		DALI DL;  //类对象
		KnxCommunication.IKnxCommunicate knx;   //下载命令执行接口
		#endregion

		private System.Windows.Forms.Label lblProgressValue;
		private System.Windows.Forms.ProgressBar probStatus;
		private System.Windows.Forms.Label lblProgress;
		private System.Windows.Forms.GroupBox grpDownloadStatus;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Button btnStop;
		private System.Windows.Forms.Label lblDownloadResult;
		private System.ComponentModel.IContainer components = null;

		#region 事件驱动
		//窗口加载时 带图片
		public FrmDownloadShow(string dstAddress, byte[] data, List<PicInfo> picInfo)
		{
			InitializeComponent();
			Localization.ReadLanguage(this);
			this.dstAddress = dstAddress;
			this.data = data;
			picInfos = picInfo;
		}
		//带类的窗口加载
		public FrmDownloadShow(string dstAddress, byte[] data,DALI dl,byte downorupload)
		{
			InitializeComponent();
			Localization.ReadLanguage(this);
			this.dstAddress = dstAddress;
			this.data = data;
			this.DL = dl;
			DownOrUpload = downorupload;  

			// These ini texts are read after Localization.ReadLanguage, so they replace whatever
			// it set on the group, label and button.
			if (DownOrUpload == 0 || DownOrUpload == 2)
			{
				grpDownloadStatus.Text = PublicVariable.iniOthers.ReadValue(strSection, "00003");
				lblProgress.Text = PublicVariable.iniOthers.ReadValue(strSection, "00004");
				btnStop.Text = PublicVariable.iniOthers.ReadValue(strSection, "00005");
			}
			else if (DownOrUpload == 1 || DownOrUpload == 3)
			{
				grpDownloadStatus.Text = PublicVariable.iniOthers.ReadValue(strSection, "00006");
				lblProgress.Text = PublicVariable.iniOthers.ReadValue(strSection, "00007");
				btnStop.Text = PublicVariable.iniOthers.ReadValue(strSection, "00008");
			}
		}

		//类中事件，执行异步下载数据操作
		private void DL_DownloadInfoToDevice(object sender, DoWorkEventArgs e)
		{
			// Each branch maps the DALI call's bool to the shared flags. A false result counts as
			// failure only when the cancel flag is not already set, so a stopped run is reported
			// as cancelled.
			if (DownOrUpload == 0)
			{
				if (DL.readAddressInfoAsUSB())
					PublicVariable.DownLoadSuccee = true;
				else
					if (!PublicVariable.DownLoadCancel)
						PublicVariable.DownLoadFail = true;
			}
			else if (DownOrUpload == 1)
			{
				if (DL.DownInfotoDALIasUSB())
					PublicVariable.DownLoadSuccee = true;
				else
					if (!PublicVariable.DownLoadCancel)
						PublicVariable.DownLoadFail = true;
			}
			else if (DownOrUpload == 2)
			{
				if (DL.DownloadSceneInfo())
					PublicVariable.DownLoadSuccee = true;
				else
					if (!PublicVariable.DownLoadCancel)
						PublicVariable.DownLoadFail = true;
			}
			else if (DownOrUpload == 3)
			{
				if (DL.WriteSceneInfo())
					PublicVariable.DownLoadSuccee = true;
				else
					if (!PublicVariable.DownLoadCancel)
						PublicVariable.DownLoadFail = true;
			}
		}
		 
		//带图片 关键程序
		private void DownloadInfoToDevice(byte[] data)
		{
			// A new communicator is created on each call, and both handlers are attached before
			// DownloadInfoToDevice is called. Start index and device type are looked up from the
			// destination address.
			knx = new KnxCommunication.KnxFalconCommunicate();
			knx.ProgressChanged += new KnxCommunication.ProgressChangedHander(knx_ProgressChanged);   //下载进度条 事件
			knx.DownloadResult += new KnxCommunication.DownloadResultHander(knx_DownloadResult);     //下载结果 事件
			knx.IsSendReset = true;
			int startInex = DeviceInfo.GetStartAddressForAddress(dstAddress);
			int typeNO = DeviceInfo.GetDeviceTypeByAddress(dstAddress);
			knx.DownloadInfoToDevice(0, dstAddress, data, null, 0x0E57, startInex,typeNO, picInfos);  //下载函数
		}
		
		/// <summary>
		/// 异步中事件：下载完成值函数，线程抛出后的函数
		/// </summary>
		private void DL_DownloadResult(object sender, RunWorkerCompletedEventArgs e)
		{
			// Flags are checked in the order success, failure, cancel. If the worker threw, none
			// is set and only the shared lines at the end run.
			if (PublicVariable.DownLoadSuccee)
			{
				probStatus.Value = 100;
				lblProgressValue.Text = "100%" + "100";
				if (DownOrUpload == 0 || DownOrUpload == 2) //地址信息
				{
					lblDownloadResult.Text = PublicVariable.iniOthers.ReadValue(strSection, "00010");
				}
				else if (DownOrUpload == 1 || DownOrUpload == 3)
				{
					lblDownloadResult.Text = PublicVariable.iniOthers.ReadValue(strSection, "00013");
				}
				this.Close();
			}
			else if (PublicVariable.DownLoadFail)
			{
				if (DownOrUpload == 0 || DownOrUpload == 2)
				{
					// For reads (0 and 2), a failed run replaces DL.addressinfo with an empty
					// list; a cancelled one below does the same.
					DL.addressinfo = new List<DALI.AddressInfo>(); //更新地址
					MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00009"), PublicVariable.StrError, MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.Close();
					lblDownloadResult.Text = PublicVariable.iniOthers.ReadValue(strSection, "00009");
				}
				else if (DownOrUpload == 1 || DownOrUpload == 3)
				{
					MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00012"), PublicVariable.StrError, MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.Close();
					lblDownloadResult.Text = PublicVariable.iniOthers.ReadValue(strSection, "00012");
				}
			}
			else if (PublicVariable.DownLoadCancel)
			{
				if (DownOrUpload == 0 || DownOrUpload == 2) //地址信息
				{
					DL.addressinfo = new List<DALI.AddressInfo>(); //更新地址
					lblDownloadResult.Text = PublicVariable.iniOthers.ReadValue(strSection, "00011");
				}
				else if (DownOrUpload == 1 || DownOrUpload == 3)
				{
					lblDownloadResult.Text = PublicVariable.iniOthers.ReadValue(strSection, "000014");
				}
			}
			// Whatever the outcome, the DALI connection is stopped, and the window is left with
			// Exit enabled and Stop disabled.
			DL.StopDownload();   // 关闭USB端口
			lblDownloadResult.Visible = true;
			btnExit.Enabled = true;
			btnStop.Enabled = false;
		}

		/// <summary>
		/// 图片文件下载完成事件，关闭显示某些标志位的显示
		/// </summary>
		private void knx_DownloadResult(KnxCommunication.DownloadResultEventArgs e)
		{
			// Only an error shows a message box; success and cancel just set the result label.
			if (e.Result == KnxCommunication.CompleteStatus.Error)
			{
				MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00000"), PublicVariable.StrError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				lblDownloadResult.Text = PublicVariable.iniOthers.ReadValue(strSection, "00000");
			}
			else if (e.Result == KnxCommunication.CompleteStatus.Success)
			{
				lblDownloadResult.Text = PublicVariable.iniOthers.ReadValue(strSection, "00001");
			}
			else if (e.Result == KnxCommunication.CompleteStatus.Cancel)
			{
				lblDownloadResult.Text = PublicVariable.iniOthers.ReadValue(strSection, "00002");
			}
			lblDownloadResult.Visible = true;
			btnExit.Enabled = true;
			btnStop.Enabled = false;
		}

		/// <summary>
		/// 异步中事件：下载进度值事件， 线程抛出后的进度显示函数
		/// </summary>
		private void DL_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			probStatus.Value = e.ProgressPercentage;
			// The label joins the value, '%' and "100", so 45 is shown as "45%100".
			lblProgressValue.Text = probStatus.Value.ToString() + "%" + "100";
		}

		/// <summary>
		/// 图片文件下载进度值事件
		/// </summary>
		private void knx_ProgressChanged(KnxCommunication.ProgressChangedEventArgs e)
		{
			probStatus.Value = e.CurValue;
			lblProgressValue.Text = probStatus.Value.ToString() + "%" + "100";
		}

		/// <summary>
		/// 停止下载按钮事件
		/// </summary>
		private void btnStop_Click(object sender, EventArgs e)
		{
			// Stops whichever path Load started, chosen by the same DL null test.
			if (DL == null)  //图片文件 
				knx.StopDownload();
			else             //地址信息
				DL.StopDownload();  
			btnExit.Enabled = true;
		}

		/// <summary>
		/// 窗口初始化
		/// </summary>
		private void FrmDownloadShow_Load(object sender, EventArgs e)
		{
			lblDownloadResult.Visible = false;
			lblProgressValue.Text = "";
			// Exit stays disabled until a result handler or Stop enables it.
			btnExit.Enabled = false;
			if (DL == null)   //地址图片下载
			{
				DownloadInfoToDevice(data);
			}
			else  //地址信息 创建并开启线程下载数据
			{
				// The flags live in PublicVariable and persist between runs, so they are cleared
				// before the worker starts, or a previous outcome would be read.
				PublicVariable.DownLoadCancel = false;
				PublicVariable.DownLoadFail = false;
				PublicVariable.DownLoadSuccee = false;
				// The worker is kept in PublicVariable.calculationWorker rather than in this form,
				// with cancellation enabled on it.
				PublicVariable.calculationWorker = new BackgroundWorker();    //线程初始化
				PublicVariable.calculationWorker.DoWork += new DoWorkEventHandler(DL_DownloadInfoToDevice);    //工作事件
				PublicVariable.calculationWorker.ProgressChanged += new ProgressChangedEventHandler(DL_ProgressChanged);   //进度事件
				PublicVariable.calculationWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DL_DownloadResult);
				PublicVariable.calculationWorker.WorkerReportsProgress = true;    
				PublicVariable.calculationWorker.WorkerSupportsCancellation = true;   //允许支持终止动作
				PublicVariable.calculationWorker.RunWorkerAsync();    //线程开始
			}
		}
		private void btnExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		#endregion

		#region 窗口初始化

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out a borderless window holding one group box, which contains the progress bar,
		/// percentage label, hidden result label and the Stop and Exit buttons.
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
			this.lblProgressValue.Location = new System.Drawing.Point(400, 18);
			this.lblProgressValue.Name = "lblProgressValue";
			this.lblProgressValue.Size = new System.Drawing.Size(46, 18);
			this.lblProgressValue.TabIndex = 5;
			this.lblProgressValue.Text = "label2";
			// 
			// probStatus
			// 
			this.probStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.probStatus.Location = new System.Drawing.Point(15, 41);
			this.probStatus.Name = "probStatus";
			this.probStatus.Size = new System.Drawing.Size(426, 21);
			this.probStatus.TabIndex = 4;
			// 
			// lblProgress
			// 
			this.lblProgress.AutoSize = true;
			this.lblProgress.Location = new System.Drawing.Point(13, 21);
			this.lblProgress.Name = "lblProgress";
			this.lblProgress.Size = new System.Drawing.Size(88, 18);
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
			this.grpDownloadStatus.Font = new System.Drawing.Font("Calibri", 11.25F);
			this.grpDownloadStatus.Location = new System.Drawing.Point(0, 0);
			this.grpDownloadStatus.Name = "grpDownloadStatus";
			this.grpDownloadStatus.Size = new System.Drawing.Size(455, 106);
			this.grpDownloadStatus.TabIndex = 6;
			this.grpDownloadStatus.TabStop = false;
			this.grpDownloadStatus.Text = "下载状态";
			// 
			// lblDownloadResult
			// 
			this.lblDownloadResult.AutoSize = true;
			this.lblDownloadResult.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblDownloadResult.ForeColor = System.Drawing.Color.Red;
			this.lblDownloadResult.Location = new System.Drawing.Point(6, 74);
			this.lblDownloadResult.Name = "lblDownloadResult";
			this.lblDownloadResult.Size = new System.Drawing.Size(63, 14);
			this.lblDownloadResult.TabIndex = 8;
			this.lblDownloadResult.Text = "下载结果";
			// 
			// btnExit
			// 
			this.btnExit.Location = new System.Drawing.Point(366, 70);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(75, 25);
			this.btnExit.TabIndex = 7;
			this.btnExit.Text = "退    出";
			this.btnExit.UseVisualStyleBackColor = true;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// btnStop
			// 
			this.btnStop.Location = new System.Drawing.Point(183, 70);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(121, 25);
			this.btnStop.TabIndex = 6;
			this.btnStop.Text = "停止下载";
			this.btnStop.UseVisualStyleBackColor = true;
			this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
			// 
			// FrmDownloadShow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(455, 106);
			this.Controls.Add(this.grpDownloadStatus);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmDownloadShow";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "下载管理";
			this.Load += new System.EventHandler(this.FrmDownloadShow_Load);
			this.grpDownloadStatus.ResumeLayout(false);
			this.grpDownloadStatus.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
