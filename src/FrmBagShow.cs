/*
 * Saves a grid of icons into a bag chosen by the user, behind a borderless marquee window. Load
 * starts a BackgroundWorker, and type picks one of three ways to turn dgvPicList rows into PicInfo
 * records for DeviceInfo.BagPictureToDatabase. To get the bag, the worker reports progress 0 and
 * blocks on resetEvent. The UI thread then shows the name dialog, stores its index in bagIndex and
 * signals the event. When the worker finishes, the completion handler closes the window, and the
 * caller reads BagResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Threading;
namespace EnviorEib3._5
{
	/// <summary>
	/// 图标包保存进度窗口
	/// </summary>
	public class FrmBagShow : Form
	{

		#region 公共变量

		/// <summary>
		/// Outcome the caller reads after the window closes: 0 saved, 2 no bag chosen (the name
		/// dialog returned an index of 0 or less), 1 an exception while collecting or saving.
		/// </summary>
		public int BagResult = 0;  //价格方案下载或保存设备图标,是否下载并保存成功
		/// <summary>
		/// Chooses which branch of the worker runs, and so which column layout of dgvPicList is
		/// read: 0, 1 or 2.
		/// </summary>
		private int type;
        /// <summary>
        /// Used only by type 1. When it is 0, which is the value if a constructor doesn't set it,
        /// unselected grid rows are skipped; any other value saves every row.
        /// </summary>
        private int selectType;
		/// <summary>
		/// Read only by type 2, which iterates it; every constructor except the List&lt;int&gt; one
		/// leaves it null.
		/// </summary>
		List<int> rowsIndex = null;  //场景机导出选定行序列变量
		private DataGridView dgvPicList;   //导出的图标列表
		/// <summary>
		/// Written on the UI thread by the progress handler from the name dialog, and read by the
		/// worker after its wait; a value of 0 or less means no bag was chosen.
		/// </summary>
		int bagIndex = 0;   //价格方案下载或保存DALI设备图标值
		/// <summary>
		/// This and the two fields below are set only by the five-argument constructor, and type 0
		/// copies them into every PicInfo.
		/// </summary>
		private string modeStr;    //模式
		private string buttonIDStr;  //按健ID
		private string ButtonModeStr;   //按健状态
		private BackgroundWorker calculationWorkerBag = null;   //线程
		/// <summary>
		/// Created unsignaled, so the worker's WaitOne blocks until the progress handler calls Set
		/// after the dialog closes. Because it is auto-reset, one Set releases one wait.
		/// </summary>
		private AutoResetEvent resetEvent = null;              //线程
		#endregion
		private System.Windows.Forms.ProgressBar proImport;
		private System.ComponentModel.IContainer components = null;

		public FrmBagShow(int type,DataGridView dgvPicList)
		{
			InitializeComponent();
			FormBorderStyle = FormBorderStyle.None;
			this.type = type;  
			this.dgvPicList = dgvPicList;
		}

        public FrmBagShow(int type, DataGridView dgvPicList,int selectType)
            : this(type, dgvPicList)
		{
            this.selectType = selectType;
        }

		public FrmBagShow(int type, DataGridView dgvPicList,List<int> rowsIndex)
			: this(type, dgvPicList)
		{
			this.rowsIndex = rowsIndex;
		}

		public FrmBagShow(int type, DataGridView dgvPicList, string modeStr, string buttonIDStr, string buttonModeStr)
			: this(type, dgvPicList)
		{
			this.modeStr = modeStr;
			this.buttonIDStr = buttonIDStr;
			this.ButtonModeStr = buttonModeStr;
		}

		/// <summary>
		/// 管理窗口 线程初始化
		/// </summary>
		private void FrmBagShow_Load(object sender, EventArgs e)
		{
			// The worker is started from the UI thread here, so its ProgressChanged and
			// RunWorkerCompleted handlers run on the UI thread, which lets them show a dialog and
			// close the form.
			resetEvent = new AutoResetEvent(false);
			calculationWorkerBag = new BackgroundWorker();
			calculationWorkerBag.DoWork += new DoWorkEventHandler(calculationWorkerBag_DoWork);
			calculationWorkerBag.ProgressChanged += new ProgressChangedEventHandler(calculationWorkerBag_ProgressChanged);
			calculationWorkerBag.WorkerReportsProgress = true;  //线程响应事件
			calculationWorkerBag.RunWorkerCompleted += new RunWorkerCompletedEventHandler(calculationWorkerBag_RunWorkerCompleted);
			calculationWorkerBag.RunWorkerAsync();           //进度线程开始
		}


		#region 保存价格方案图标／保存进数据库
		/// <summary>
		/// 异步保存价格方案图标线程 或 DALI类型设备IQP文件线程
		/// </summary>
		private void calculationWorkerBag_DoWork(object sender, DoWorkEventArgs e)
		{
            if (type == 0)//价格方案类型
            {
                // Type 0 asks for the bag before touching the grid, so cancelling the dialog reads
                // no rows.
                calculationWorkerBag.ReportProgress(0);   //主显示图标文件保存窗口
                resetEvent.WaitOne();   //减去1锁定当前线程，使其进入阻止状态（直到出现大于0的单元）
                if (bagIndex > 0)
                {
                    List<PicInfo> picInfo = new List<PicInfo>();
                    // Every row is saved, with columns 1 to 4 holding status, size, image and
                    // position. Remark joins the button mode and status, so "A" and "B" give
                    // "A_B".
                    for (int i = 0; i < dgvPicList.RowCount; i++)
                    {
                        PicInfo picAdd = new PicInfo();
                        picAdd.ModeStr = modeStr;
                        picAdd.ButtonIDStr = buttonIDStr;
                        picAdd.ButtonModeStr = ButtonModeStr;
                        picAdd.ButtonStatus = dgvPicList[1, i].Value.ToString();
                        picAdd.ImgSizeStr = dgvPicList[2, i].Value.ToString();
                        picAdd.Img = (Image)dgvPicList[3, i].Value;
                        picAdd.ImagPosition = Convert.ToInt32(dgvPicList[4, i].Value);
                        picAdd.Remark = ButtonModeStr + "_" + picAdd.ButtonStatus;
                        picInfo.Add(picAdd);
                    }
                    DeviceInfo.BagPictureToDatabase(bagIndex, picInfo.ToArray());
                    BagResult = 0;
                }
                else
                    BagResult = 2;
            }
            else if (type == 1)//设备类型
            {
                // Only this branch catches its own exceptions. Rows are read before the dialog, so
                // a bad cell ends with BagResult 1 without asking for a bag.
                try
                {
                    List<PicInfo> picInfo = new List<PicInfo>();
                    for (int i = 0; i < dgvPicList.RowCount; i++)
                    {
                        if (selectType == 0)
                            if (!dgvPicList.Rows[i].Selected)
                                continue;
                        PicInfo picAdd = new PicInfo();
                        int imgPosition = Convert.ToInt32(dgvPicList[1, i].Value);
                        // Column 1 packs a position: below 1000 it is kept as is, with mode 0 and
                        // button 0.
                        if (imgPosition < 1000)
                        {
                            picAdd.ImagPosition = imgPosition;
                            picAdd.Mode = 0;
                            picAdd.ButtonID = 0;
                            picAdd.ButtonModeStr = dgvPicList[2, i].Value.ToString();
                        }
                        else if (imgPosition >= 1000 && imgPosition < 5000)
                        {
                            // From 1000 to 4999 the hundreds above 1000 give the button: 1234
                            // gives ButtonID 234 / 100 = 2 and ImagPosition 1234 - 200 = 1034.
                            picAdd.Mode = 1;
                            picAdd.ButtonID = (imgPosition - 1000) / 100;
                            picAdd.ImagPosition = imgPosition - picAdd.ButtonID * 100;
                            picAdd.ButtonModeStr = dgvPicList[2, i].Value.ToString();
                        }
                        else
                        {
                            // At 5000 and above the raw position is kept with mode 0 and
                            // ButtonMode 0, and column 2 is not read.
                            picAdd.Mode = 0;
                            picAdd.ImagPosition = imgPosition;
                            picAdd.ButtonID = 0;
                            picAdd.ButtonMode = 0;
                        }
                        picAdd.ImgSizeStr = dgvPicList[3, i].Value.ToString();
                        picAdd.Img = (Image)dgvPicList[4, i].Value;
                        picAdd.Remark = dgvPicList[5, i].Value.ToString();
                        picInfo.Add(picAdd);
                    }
                    // Here the name dialog is shown only after all rows have been collected.
                    calculationWorkerBag.ReportProgress(0);   //主显示图标文件保存窗口
                    resetEvent.WaitOne();   //减去1锁定当前线程，使其进入阻止状态（直到出现大于0的单元）
                    if (bagIndex > 0)
                    {
                        DeviceInfo.BagPictureToDatabase(bagIndex, picInfo.ToArray());
                        BagResult = 0;
                    }
                    else
                    {
                        BagResult = 2;
                    }
                }
                catch
                { 
                    BagResult = 1;
                }
            }
            else if (type == 2)//场景类型
            {
                calculationWorkerBag.ReportProgress(0);
                resetEvent.WaitOne();   //减去1锁定当前线程，使其进入阻止状态（直到出现大于0的单元）
                if (bagIndex > 0)
                {
                    List<PicInfo> picInfo = new List<PicInfo>();
                    // Only the rows listed in rowsIndex are saved; columns 1 to 8 hold mode,
                    // button, button mode, status, size, image, position and device type.
                    foreach (int i in rowsIndex)
                    {
                        PicInfo picAdd = new PicInfo();
                        picAdd.ModeStr = dgvPicList[1, i].Value.ToString();
                        // For mode 20, column 2 must hold three '/'-separated parts (two for
                        // device type 11, column 8) and column 3 two, or indexing the Split
                        // result throws.
                        if (picAdd.Mode == 20)
                        {
                            string buttonStr = dgvPicList[2, i].Value.ToString();
                            string buttonMode = dgvPicList[3, i].Value.ToString();
                            picAdd.DeviceType = Convert.ToUInt32(dgvPicList[8, i].Value.ToString());
                            picAdd.PageIDStr = buttonStr.Split('/')[0].ToString();
                            picAdd.ButtonIDStr = buttonStr.Split('/')[1].ToString();
                            if (picAdd.DeviceType != 11)//DLP08.1
                                picAdd.LeftorRightStr = buttonStr.Split('/')[2].ToString();
                            picAdd.ButtonModeStr = buttonMode.Split('/')[0].ToString();
                            picAdd.SingleorCombinStr = buttonMode.Split('/')[1].ToString();
                        }
                        else
                        {
                            picAdd.ButtonIDStr = dgvPicList[2, i].Value.ToString();
                            picAdd.ButtonModeStr = dgvPicList[3, i].Value.ToString();
                        }
                        picAdd.ButtonStatus = dgvPicList[4, i].Value.ToString();
                        picAdd.ImgSizeStr = dgvPicList[5, i].Value.ToString();
                        picAdd.Img = (Image)dgvPicList[6, i].Value;
                        picAdd.ImagPosition = Convert.ToInt32(dgvPicList[7, i].Value);
                        // Remark is built from the raw text of columns 3 and 4, so for mode 20 it
                        // keeps the whole '/'-joined button mode, not the split part.
                        picAdd.Remark = dgvPicList[3, i].Value.ToString() + "_" + dgvPicList[4, i].Value.ToString();
                        picInfo.Add(picAdd);
                    }
                    DeviceInfo.BagPictureToDatabase(bagIndex, picInfo.ToArray());
                    BagResult = 0;
                }
                else
                    BagResult = 2;
            }
		}

		/// <summary>
		/// 保存价格方案图标线程 进度改变事件
		/// </summary>
		void calculationWorkerBag_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Only progress value 0 is used, as the signal to ask for the bag. bagIndex is stored
			// before Set so that the worker reads the chosen value once released.
			if (e.ProgressPercentage == 0)
			{
				FrmInputBagName frmInput = new FrmInputBagName("", 0, 0);
				frmInput.ShowDialog();
				bagIndex = frmInput.Index;
				frmInput.Dispose();
				resetEvent.Set();//将当前线程加1，使等待的线程解除阻塞
			}
		}
		/// <summary>
		/// 保存价格方案图标线程 完成事件
		/// </summary>
		private void calculationWorkerBag_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// A worker error (types 0 and 2 do not catch their own) counts as a failed save.
			if (e.Error != null)
				BagResult = 1;
			// Closing here ends the window for every outcome, after BagResult holds its final
			// value.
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
		/// Builds a borderless strip holding only a marquee progress bar, which animates without
		/// progress values, and hooks Load so the worker starts when the window opens.
		/// </summary>
		private void InitializeComponent()
		{
			this.proImport = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();

			this.proImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.proImport.Location = new System.Drawing.Point(0, 0);
			this.proImport.Name = "proImport";
			this.proImport.Size = new System.Drawing.Size(431, 16);
			this.proImport.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.proImport.TabIndex = 2;
			this.proImport.Tag = "9999";
			// 
			// FrmBagShow
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(432, 18);
			this.Controls.Add(this.proImport);
			this.Font = new System.Drawing.Font("Calibri", 11.25F);
			this.Name = "FrmBagShow";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FrmBagShow";
			this.Load += new System.EventHandler(this.FrmBagShow_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
