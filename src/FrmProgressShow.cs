/*
 * Saves a device's picture list to the database while a progress bar fills. On load, the form asks
 * the owner form for a PicInfo for every grid row. It then starts a BackgroundWorker that replaces
 * the device's type-1 bag with a fresh one and writes each picture into it. Progress reports drive
 * the bar, and the completion handler closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Windows.Forms;

namespace EnviorEib3._5
{
    /// <summary>
    /// 保存设备的图片列表: 列表存为设备自己的图片包(BagLink中BagType=1, Address为设备索引号),
    /// 重新打开设备时由此包读回列表
    /// </summary>
    public partial class FrmProgressShow : Form
    {
        private int DeviceIndex;//设备索引号
        private DataGridView dgvPicList;
        private FrmEditDlpPanel frmOwner;
        private List<PicInfo> picInfos;
        private BackgroundWorker calculationWorker;

        /// <summary>
        /// Only the grid's row count is used later; the picture data itself comes from the owner.
        /// ReadLanguage runs after InitializeComponent so the controls it relabels already exist.
        /// </summary>
        public FrmProgressShow(int deviceIndex, DataGridView dgv, FrmEditDlpPanel owner)
        {
            InitializeComponent();
            Localization.ReadLanguage(this);
            this.DeviceIndex = deviceIndex;
            this.dgvPicList = dgv;
            this.frmOwner = owner;
        }

        private void FrmProgressShow_Load(object sender, EventArgs e)
        {
            // 在界面线程取出列表中的全部图片, 线程中只写数据库
            List<int> rowsIndex = new List<int>();
            for (int i = 0; i < dgvPicList.RowCount; i++)
            {
                rowsIndex.Add(i);
            }
            picInfos = frmOwner.GetPicList(rowsIndex);
            calculationWorker = new BackgroundWorker();
            calculationWorker.DoWork += new DoWorkEventHandler(calculationWorker_DoWork);
            calculationWorker.ProgressChanged += new ProgressChangedEventHandler(calculationWorker_ProgressChanged);
            calculationWorker.WorkerReportsProgress = true;
            calculationWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(calculationWorker_RunWorkerCompleted);
            calculationWorker.RunWorkerAsync();
        }

        /// <summary>
        /// The order matters. BagFileList rows are deleted before their BagLink row, because the
        /// subquery finds them through BagLink IDs. After the insert, the new bag's ID is read back
        /// with a select, since the insert does not return it. The same parameter object is reused
        /// for all four commands.
        /// </summary>
        private void calculationWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            //删除设备原来的图片包
            OleDbParameter parm1 = new OleDbParameter("@Address", DeviceIndex.ToString());
            OledbHelper.ExecuteNonQuery("delete from BagFileList where [Index] in (select ID from BagLink where BagType=1 and Address=@Address)", parm1);
            OledbHelper.ExecuteNonQuery("delete from BagLink where Address=@Address and BagType=1", parm1);
            //新建设备的图片包
            OledbHelper.ExecuteNonQuery("insert into BagLink(Address,BagType) values(@Address,1)", parm1);
            int bagIndex = Convert.ToInt32(OledbHelper.ExecuteScalar("select ID from BagLink where Address=@Address and BagType=1", parm1));
            for (int i = 0; i < picInfos.Count; i++)
            {
                DeviceInfo.BagPictureToDatabase(bagIndex, picInfos[i]);
                // Integer division spreads 0–100 over the pictures: with 3 pictures the reports
                // are 33, 66 and 100, and the last report is always 100. An empty list skips the
                // loop, so no progress is reported and the form still closes.
                calculationWorker.ReportProgress((i + 1) * 100 / picInfos.Count);
            }
        }

        private void calculationWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread that started the worker. The values 0–100 fit the bar's
            // default Maximum of 100, which the designer leaves unchanged.
            proSave.Value = e.ProgressPercentage;
        }

        private void calculationWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Raised after DoWork returns or throws, and the form closes in both cases.
            this.Close();
        }
    }
}
