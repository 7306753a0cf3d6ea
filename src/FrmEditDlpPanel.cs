/*
 * Edits one device in a modal window with two pages: the device's address and remark, and an
 * ordered list of button pictures that can be edited, reordered, copied, packaged, downloaded to
 * the device and saved to the database. The picture grid is the working copy of the list; each row
 * holds index, mode, button ID, button mode, button status, size text "W*H", image, an image
 * position and a device type, in columns 0 to 8. The static downIndex records whose list the grid
 * holds, and the static curTempList keeps a snapshot of the grid that survives closing the form
 * and is restored on the next Load. IsNeedSave marks unsaved grid changes; the handlers that
 * change the grid set it, and saving, switching device or closing clears it or prompts first. The
 * caller's main grid is updated in place: column 1 holds an address, column 3 a remark, column 4
 * an ID and column 5 a flag set on the row being edited.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace EnviorEib3._5
{
    ///<summary>
    /// Interactive Media Panel 编辑窗体类
    ///</summary>
    public partial class FrmEditDlpPanel : Form
    {
        // Device
        private int DeviceType;//设备类型
        /// <summary>
        /// Public ID of the device being edited; it is compared with downIndex to tell whether the
        /// picture grid belongs to this device, and is replaced when another device is picked in
        /// the combo box.
        /// </summary>
        public int DeviceID;//设备ID
        /// <summary>
        /// Dotted address such as "1.1.5", built from three parts; it is shown in the status strip
        /// and window title and is passed to the download form as the target.
        /// </summary>
        private string DeviceAddress;//设备地址
        private string DeviceModel;//设备型号
        private string DeviceRemark;//备注
        /// <summary>
        /// Grid of the owning window; this form writes device address and remark back into it and
        /// toggles its column 5 flag as the edited device changes.
        /// </summary>
        DataGridView dgvMain;
        /// <summary>
        /// Static, so every instance of this form shares it; tsmiPicDownload_Click reloads the grid
        /// from the database only when this differs from DeviceID, and the save paths pass it as
        /// the device index to store under.
        /// </summary>
        public static int downIndex = 0;//0：代表没有选中任何 Panel；大于0：表示选中了一个 Panel

        /// <summary>
        /// A new worker is created on each ShowPicList call; it is kept in a field so DoWork can
        /// call ReportProgress on it.
        /// </summary>
        private System.ComponentModel.BackgroundWorker calculationWorker;

        /// <summary>
        /// Section name passed to iniOthers.ReadValue together with keys "00000" to "00007" to
        /// fetch the localized message texts.
        /// </summary>
        private string strSection = "FrmEditDlpPanel";

        #region 设备行数据保存
        /// <summary>
        /// Static snapshot of every grid row as an object array in column order, rebuilt by
        /// SaveTempList and copied back into the grid on Load, so the last saved or freshly loaded
        /// list reappears when the form is reopened.
        /// </summary>
        private static List<object[]> curTempList = new List<object[]>();//记录操作界面的最新修改值
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="devtype">设备类型</param>
        /// <param name="devid">设备所在行号</param>
        /// <param name="address">设备地址</param>
        /// <param name="strmodel">设备型号</param>
        /// <param name="remark">备注</param>
        public FrmEditDlpPanel(int devtype, int devid, string address, string strmodel, string remark, DataGridView dgv)
        {
            // Designer controls must exist before the fields and event handlers below touch them.
            InitializeComponent();
            this.DeviceType = devtype;
            this.DeviceID = devid;
            this.DeviceAddress = address;
            this.DeviceModel = strmodel;
            this.DeviceRemark = remark;
            this.dgvMain = dgv;

            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // With a transparent menu background, tcDLPPanel_SelectedIndexChanged derives its
            // highlight colour from Color.Transparent, whose RGB is 255,255,255.
            msPanelMain.BackColor = Color.Transparent;//设置Panel编辑界面菜单头背景色
            // TextChanged is wired here in code while Leave is wired in the designer; both keep
            // the spinner text in integer form.
            nuAddress1.TextChanged += new EventHandler(nuAddress1_TextChanged);
            nuAddress2.TextChanged += new EventHandler(nuAddress2_TextChanged);
            nuAddress3.TextChanged += new EventHandler(nuAddress3_TextChanged);
            //显示设备列表
            this.cboDeviceItems.Items.Clear();
            // The combo box entries are "address(remark)" strings; Load and
            // cboDeviceItems_SelectedIndexChanged both depend on that exact form.
            this.cboDeviceItems.Items.AddRange(DeviceInfo.ReadDeviceList(this.DeviceType).ToArray());
            // The copy submenu is rebuilt from the button list so each entry's Text is a button ID
            // that tsmiButton_Click writes into copied rows.
            tsmiCopy.DropDownItems.Clear();
            foreach (string str in DeviceInfo.ShowButtonList())
            {
                ToolStripMenuItem tsmi = new ToolStripMenuItem(str);
                // All entries share one handler, which tells them apart only by the clicked item's
                // Text.
                tsmi.Click += new EventHandler(tsmiButton_Click);
                tsmiCopy.DropDownItems.Add(tsmi);
            }
        }
        #endregion

        #region IsNeedSave

        /// <summary>
        /// Backing field starts false so a freshly opened form prompts for nothing until the grid
        /// is changed.
        /// </summary>
        bool isNeedSave = false;
        /// <summary>
        /// 判断是否需要保存
        /// </summary>
        public bool IsNeedSave
        {
            // Reads only the flag; the setter also drives the Save list button.
            get { return isNeedSave; }
            set
            {
                // The flag and the button's enabled state are set together so the button is only
                // clickable while there is something unsaved.
                isNeedSave = value;
                if (value)//有修改指令行的操作，设置保存按钮为可以按
                    btnSaveList.Enabled = true;
                else//当前为空列表或者已经保存列表
                    btnSaveList.Enabled = false;
            }
        }

        #endregion

        #region tsmiButton_Click

        /// <summary>
        /// 拷贝选中图片到复制的Button上
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsmiButton_Click(object sender, EventArgs e)
        {
            // Copies each selected row to the end of the grid with its button ID replaced by the
            // clicked menu item's text, then selects only the copies.
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            List<int> resultID = new List<int>();
            // The count is taken before any rows are added, so copies appended during the loop are
            // not themselves copied again.
            int total = dgvDeviceList.Rows.Count;
            for (int i = 0; i < total; i++)
            {
                if (dgvDeviceList.Rows[i].Selected)
                {
                    // The index cell is RowCount + 1 evaluated before the add, so with 4 rows the
                    // first copy gets 5 and the next 6; columns 1 and 3 to 8 are taken unchanged
                    // from the source row.
                    object[] values = new object[9] { dgvDeviceList.RowCount + 1, dgvDeviceList[1, i].Value, tsmi.Text, dgvDeviceList[3, i].Value, dgvDeviceList[4, i].Value, dgvDeviceList[5, i].Value, dgvDeviceList[6, i].Value, dgvDeviceList[7, i].Value, dgvDeviceList[8, i].Value };
                    // Rows.Add returns the new row's index, collected so the copies can be
                    // selected once the loop ends.
                    resultID.Add(dgvDeviceList.Rows.Add(values));
                    // The source row is deselected as it is copied, leaving only the copies
                    // selected afterwards.
                    dgvDeviceList.Rows[i].Selected = false;
                }
            }
            foreach (int rowid in resultID)
            {
                dgvDeviceList.Rows[rowid].Selected = true;
            }
            // Scrolls so the last appended copy is in view.
            dgvDeviceList.FirstDisplayedScrollingRowIndex = dgvDeviceList.Rows.Count - 1;
            // Copies change the list, so the Save list button becomes active.
            IsNeedSave = true;
        }

        #endregion

        #region nuAddress3_TextChanged

        /// <summary>
        /// 文本框中文本内容改变
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
        private void nuAddress3_TextChanged(object sender, EventArgs e)
        {
            // Fires on each text change of the first spinner.
            int value = Convert.ToInt32(this.nuAddress3.Value);
            // Puts the caret after the last digit of the current value, e.g. after the "12" of
            // value 12, by selecting zero characters at position 2.
            this.nuAddress3.Select(this.nuAddress3.Value.ToString().Length, 0);
        }

        #endregion

        #region nuAddress2_TextChanged

        /// <summary>
        /// 文本框中文本内容改变
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
        private void nuAddress2_TextChanged(object sender, EventArgs e)
        {
            // Same caret handling as for the third spinner, applied to the second address part.
            int value = Convert.ToInt32(this.nuAddress2.Value);
            this.nuAddress2.Select(this.nuAddress2.Value.ToString().Length, 0);
        }

        #endregion

        #region nuAddress1_TextChanged

        /// <summary>
        /// 文本框中文本内容改变
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
        private void nuAddress1_TextChanged(object sender, EventArgs e)
        {
            // Same caret handling, applied to the first address part.
            int value = Convert.ToInt32(this.nuAddress1.Value);
            this.nuAddress1.Select(this.nuAddress1.Value.ToString().Length, 0);
        }

        #endregion

        #region FrmEditDlpPanel_Load

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
        private void FrmEditDlpPanel_Load(object sender, EventArgs e)
        {
            //读取语言
            Localization.ReadLanguage(this);
            // Shrinks the tab headers to 1 pixel so the page is switched only through the menu
            // items, which set SelectedTab.
            this.tcDLPPanel.ItemSize = new Size(0, 1);
            //初始化数值
            this.btnSaveList.Enabled = false;
            // Looks up the entry built as "address(remark)"; if no entry matches, IndexOf gives -1
            // and nothing is selected, so the explicit call below returns at its empty-text check.
            this.cboDeviceItems.SelectedIndex = this.cboDeviceItems.Items.IndexOf(DeviceAddress + "(" + DeviceRemark + ")");
            this.tslblAddressValue.Text = DeviceAddress.ToString();
            this.tslblRemarkValue.Text = DeviceRemark.ToString();
            this.tslModelValue.Text = DeviceModel.ToString();
            // Title is made of the three status-strip captions followed by their values, separated
            // by " | ".
            this.Text = tslblAddress.Text + DeviceAddress.ToString() + " | " + tslblRemark.Text + DeviceRemark + " | " + tslModel.Text + DeviceModel;
            //保存当前列表
            if (curTempList != null && curTempList.Count > 0)
            {
                // The grid is replaced, not appended to, when a snapshot exists; an empty or
                // missing snapshot leaves the designer's empty grid.
                this.dgvDeviceList.Rows.Clear();
                for (int i = 0; i < curTempList.Count; i++)
                {
                    this.dgvDeviceList.Rows.Add(curTempList[i]);
                }
            }
            // Called directly so the menu highlight matches the initial tab without waiting for a
            // tab change event.
            tcDLPPanel_SelectedIndexChanged(null, null);
            // Called directly so the address spinners and remark box are filled even when setting
            // SelectedIndex raised no change event.
            cboDeviceItems_SelectedIndexChanged(null, null);
        }

        #endregion

        #region cboDeviceItems_SelectedIndexChanged

        /// <summary>
        /// 改变选择设备项
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
        private void cboDeviceItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Parses the entry text "address(remark)" and loads that device's values into the edit
            // fields and status strip.
            string str = cboDeviceItems.Text;
            if (str == "") return;
            string strAddress = str.Split('(')[0];
            // Takes the text after the first '(' and drops its last character, so "1.1.5(Lobby)"
            // gives address "1.1.5" and remark "Lobby".
            string strRemark = str.Split('(')[1].ToString().Substring(0, str.Split('(')[1].Length - 1);
            // Looks the device up by address; its fields used here are index 0 as ID, 2 as type
            // and 4 as model, and a null result leaves everything unchanged.
            string[] curDevice = DeviceInfo.GetDeviceInfobyAddress(strAddress);
            if(curDevice!=null)
            {
                this.txtRemark.Text = strRemark;
                // Each dotted part goes into its own spinner, so "1.1.5" sets 1, 1 and 5.
                this.nuAddress1.Value = Convert.ToInt32(strAddress.Split('.')[0]);
                this.nuAddress2.Value = Convert.ToInt32(strAddress.Split('.')[1]);
                this.nuAddress3.Value = Convert.ToInt32(strAddress.Split('.')[2]);

                // The rest of this block runs only when the picked device differs from the one
                // currently edited.
                if (strAddress != DeviceAddress)
                {
                    for (int i = 0; i < dgvMain.RowCount; i++)
                    {
                        // In the main grid, the row of the newly picked device gets its column 5
                        // flag set and the previously edited device's row gets it cleared.
                        if (dgvMain[1, i].Value.ToString() == strAddress)
                        {
                            dgvMain[5, i].Value = true;
                        }
                        if (dgvMain[1, i].Value.ToString() == DeviceAddress)
                        {
                            dgvMain[5, i].Value = false;
                        }
                    }
                    //检测到更动Device，需要提示保存原来Device存储的指令行
                    if (IsNeedSave && DeviceID == downIndex&&downIndex>0)
                    {
                        // Offers to save only when the grid holds unsaved changes belonging to the
                        // device being left; declining keeps the grid and the dirty flag as they
                        // are.
                        if(MessageBox.Show(string.Format(PublicVariable.iniOthers.ReadValue(strSection, "00000"), DeviceAddress), PublicVariable.StrInformation, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                        {
                            //保存图片信息到数据库中
                            SavePicListToDatabase(downIndex);
                            // Cleared before the snapshot so the saved list becomes the one
                            // restored on the next Load.
                            IsNeedSave = false;
                            SaveTempList();
                        }
                    }
                    // From here the form edits the picked device; the picture grid still holds the
                    // previous list until Picture download reloads it, because downIndex no longer
                    // equals DeviceID.
                    DeviceAddress = strAddress;
                    DeviceModel = curDevice[4];
                    this.DeviceType = Convert.ToInt32(curDevice[2]);
                    DeviceID = Convert.ToInt32(curDevice[0]);
                }
                // The remark is refreshed even when the address is unchanged, matching the entry
                // text.
                DeviceRemark = strRemark;
                this.tslblAddressValue.Text = DeviceAddress;
                this.tslblRemarkValue.Text = DeviceRemark;
                this.tslModelValue.Text = DeviceModel;
                // Title rebuilt in the same format as in Load.
                this.Text = tslblAddress.Text + DeviceAddress.ToString() + " | " + tslblRemark.Text + DeviceRemark + " | " + tslModel.Text + DeviceModel;
            }
        }

        #endregion

        #region SaveTempList

        /// <summary>
        /// 保存当前修改的TempList
        /// </summary>
        private void SaveTempList()
        {
            // A new list replaces the static snapshot, so earlier references to it keep their old
            // rows.
            curTempList = new List<object[]>();
            for (int row = 0; row < dgvDeviceList.RowCount; row++)
            {
                List<object> rowValue = new List<object>();
                for (int col = 0; col < dgvDeviceList.ColumnCount; col++)
                {
                    // Copies each cell's value in column order, so Load's Rows.Add(object[]) puts
                    // them back into the same columns.
                    rowValue.Add(dgvDeviceList[col, row].Value);
                }
                curTempList.Add(rowValue.ToArray());
            }
        }

        #endregion

        #region btnSave_Click

        /// <summary>
        /// 保存点击
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Joins the three spinner values into a dotted address; spinners 1 and 2 range 0 to 15
            // and spinner 3 ranges 0 to 254, so 1, 1 and 5 give "1.1.5".
            string address = string.Format("{0}.{1}.{2}", this.nuAddress1.Value, this.nuAddress2.Value, this.nuAddress3.Value);
            // This one address is refused with message "00001" and nothing is changed.
            if (address == "15.15.251")
            {
                MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00001"), PublicVariable.StrInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // The existence check and address change run only when the address was edited; an
                // unchanged address skips straight to the remark.
                if (address != DeviceAddress)
                {
                    //检测是否已经存在同地址设备
                    if (DeviceInfo.Exists(address))
                    {
                        // Another device already has this address, so nothing is changed.
                        MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00002"), PublicVariable.StrInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    //修改设备地址
                    if (DeviceInfo.AlterDeviceAddress(address, DeviceID))
                    {
                        // The address field is updated only after the change succeeds, so a
                        // failure leaves the form pointing at the old address.
                        DeviceAddress = address;
                    }
                    else
                    {
                        MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00003"), PublicVariable.StrError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // Trimmed before comparing, so adding only spaces around the old remark does not
                // trigger an update.
                string remark = this.txtRemark.Text.Trim();
                if (remark != DeviceRemark)
                {
                    DeviceInfo.AlterDeviceRemark(remark, DeviceID);
                    DeviceRemark = remark;
                }
                //更新原来地址的列表内容
                for (int i = 0; i < dgvMain.RowCount; i++)
                {
                    // Finds the main grid row by device ID in column 4 and writes the new address
                    // and remark into columns 1 and 3; only the first matching row is updated.
                    if (dgvMain[4, i].Value.ToString() == DeviceID.ToString())
                    {
                        dgvMain[1, i].Value = address;
                        dgvMain[3, i].Value = remark;
                        break;
                    }
                }
                // Rewrites the current combo entry in the same "address(remark)" form that the
                // selection handler parses.
                cboDeviceItems.Items[cboDeviceItems.SelectedIndex] = string.Format("{0}({1})", address, remark);
                this.tslblAddressValue.Text = address;
                this.tslblRemarkValue.Text = remark;
                MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00004"), PublicVariable.StrInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #endregion

        #region FrmEditDlpPanel_FormClosed

        /// <summary>
        /// 窗口关闭
        /// </summary>
        /// <param name="sender">对象参数</param>
        /// <param name="e">关闭事件对象</param>
        private void FrmEditDlpPanel_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the column 5 flag on every main grid row, undoing the marking done while the
            // device was edited.
            for (int i = 0; i < dgvMain.RowCount; i++)
            {
                dgvMain[5, i].Value = false;
            }
        }

        #endregion

        #region tsmiPicDownload_Click

        /// <summary>
        /// 切换到图片下载页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiPicDownload_Click(object sender, EventArgs e)
        {
            // Loads from the database only when the grid does not already hold this device's list;
            // returning to the page for the same device keeps unsaved edits.
            if(downIndex!=DeviceID)
            {
                // Cleared before loading because ShowPicList appends rows.
                dgvDeviceList.Rows.Clear();
                downIndex = DeviceID;
                // Reset before loading so the worker's completion handler snapshots the freshly
                // loaded list.
                IsNeedSave = false;
                ReadDeviceInfoForDatabase(downIndex);
            }
            this.tcDLPPanel.SelectedTab = tpDownload;
        }

        #endregion

        #region ReadDeviceInfoForDatabase

        /// <summary>
        /// 从数据库中读取信息
        /// </summary>
        /// <param name="readIndex">需要读取的Device索引号</param>
        private void ReadDeviceInfoForDatabase(int readIndex)
        {
            // Any failure in the query or loading is reported in a message box and leaves the grid
            // as it is.
            try
            {
                //Device设备包的打包序列号
                string sql = "select * from BagLink where Address=@Address and BagType=1";
                // The device index is sent as a string parameter; the query selects BagLink rows
                // whose Address equals it and whose BagType is 1.
                System.Data.OleDb.OleDbParameter olePer = new System.Data.OleDb.OleDbParameter("@Address", readIndex.ToString());
                // The scalar result is the first column of the first matching row; no matching row
                // gives null and the grid stays empty.
                object objBagIndex = OledbHelper.ExecuteScalar(sql, olePer);
                if (objBagIndex == null)
                {
                    return;
                }
                int BagIndex = Convert.ToInt32(objBagIndex);//Device设备包的打包序列号
                //从数据库中读取用于下载的信息
                List<PicInfo> picInfos = DeviceInfo.ShowBagFileForDatabase(BagIndex, DeviceType, false);
                // Rows are added asynchronously; this method returns before they all appear.
                ShowPicList(picInfos);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }
        #endregion

        /// <summary>
        /// Shows the basic information page; the menu highlight follows through
        /// tcDLPPanel_SelectedIndexChanged.
        /// </summary>
        private void tsmiBasicSetup_Click(object sender, EventArgs e)
        {
            this.tcDLPPanel.SelectedTab = tpBasicInfo;
        }

        #region ShowPicList

        /// <summary>
        /// 展示PageInfo信息
        /// </summary>
        /// <param name="picInfos">PageInfo信息</param>
        public void ShowPicList(List<PicInfo> picInfos)
        {
            //缓冲区的图片列表展示信息：用于下载
            if (picInfos == null || picInfos.Count == 0) return;
            // Returns early on null or empty input, so no worker is started and RunWorkerCompleted
            // does not run; otherwise a fresh worker formats the rows in the background.
            calculationWorker = new System.ComponentModel.BackgroundWorker();
            calculationWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(calculationWorker_DoWork);
            calculationWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(calculationWorker_ProgressChanged);
            // Progress reporting must be enabled before RunWorkerAsync, since DoWork hands over
            // every row through ReportProgress.
            calculationWorker.WorkerReportsProgress = true;
            calculationWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(calculationWorker_RunWorkerCompleted);
            // The list is passed as the worker argument and read back in DoWork from e.Argument.
            calculationWorker.RunWorkerAsync(picInfos);
        }

        /// <summary>
        /// 线程结束时发生
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件参数</param>
        private void calculationWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // A clean grid at completion holds a list just read from the database, so it becomes
            // the snapshot; rows added as unsaved changes are not stored in it.
            if (!IsNeedSave)
            {
                SaveTempList();
            }
            // Restores the normal cursor after loading.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// 显示线程的进度
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件参数</param>
        private void calculationWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the thread that started the worker, so it can add grid rows safely.
            List<object> value = new List<object>();
            // Prepends the running index, turning DoWork's 8 values into the grid's 9 columns;
            // with 3 rows present the new row gets 4.
            value.Add(dgvDeviceList.RowCount + 1);
            value.AddRange((object[])(e.UserState));
            dgvDeviceList.Rows.Add(value.ToArray());
            // Moves the current cell to the new row's first cell and scrolls it into view, so the
            // list follows the rows as they arrive.
            dgvDeviceList.CurrentCell = dgvDeviceList[0, dgvDeviceList.Rows.Count - 1];
            dgvDeviceList.FirstDisplayedScrollingRowIndex = dgvDeviceList.Rows.Count - 1;
        }



        /// <summary>
        /// 线程开始
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">枚举参数</param>
        private void calculationWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on a worker thread and touches no controls; each row's cell values are built
            // here and handed to ProgressChanged.
            List<PicInfo> picInfos = (List<PicInfo>)e.Argument;
            foreach (PicInfo picInfo in picInfos)
            {
                // Button ID text depends on mode: only modes 1 and 20 carry an ID, and every other
                // mode shows "N/A".
                string buttonID = "";
                if (picInfo.Mode == 0)//Back
                    buttonID = "N/A";
                else if (picInfo.Mode == 1)//调光
                    buttonID = picInfo.ButtonIDStr;
                else if (picInfo.Mode == 20)//RGB
                {
                    if (picInfo.DeviceType == 11)//DLP08.1
                    {
                        // For device type 11 the mode 20 ID is "page/button", e.g. "2/5"; other
                        // types add a third part, giving "page/button/side".
                        buttonID = picInfo.PageIDStr + "/" + picInfo.ButtonIDStr;
                    }
                    else
                    {
                        buttonID = picInfo.PageIDStr + "/" + picInfo.ButtonIDStr + "/" + picInfo.LeftorRightStr;
                    }
                }
                else
                {
                    buttonID = "N/A";
                }
                string buttonMode = picInfo.ButtonModeStr;
                if (picInfo.Mode == 20)
                {
                    // Mode 20 rows show button mode and the single-or-combined value joined by
                    // '/'; GetPicList splits this text back apart.
                    buttonMode = picInfo.ButtonModeStr + "/" + picInfo.SingleorCombinStr;
                }
                // Order must match grid columns 1 to 8, since ProgressChanged only prepends the
                // index; GetPicList reads these positions back.
                object[] pageinfo = new object[8] 
                {
                    picInfo.ModeStr,
                    buttonID,
                    buttonMode,
                    picInfo.ButtonStatus,
                    picInfo.ImgSizeStr,
                    picInfo.Img,
                    picInfo.ImagPosition,
                    picInfo.DeviceType
                };
                // The progress percentage is always 0; only the UserState row matters to the
                // handler.
                this.calculationWorker.ReportProgress(0, pageinfo);
            }
        }
        #endregion

        #region FindSelectRows

        /// <summary>
        /// 查找选中行
        /// </summary>
        /// <returns>选中行</returns>
        private List<int> FindSelectRows()
        {
            // Returns indices of selected grid rows in ascending order, or null when the grid is
            // empty or nothing is selected.
            if (dgvDeviceList.RowCount <= 0) return null;
            List<int> rowsIndex = new List<int>();
            for (int i = 0; i < dgvDeviceList.RowCount; i++)
            {
                if (dgvDeviceList.Rows[i].Selected)
                {
                    rowsIndex.Add(i);
                }
            }
            if (rowsIndex.Count > 0)
            {
                return rowsIndex;
            }
            else
            {
                // Message "00005" is shown only when rows exist but none is selected; an empty
                // grid returns null silently.
                MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00005"), PublicVariable.StrInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return null;
        }

        #endregion

        #region tsmiEditpic_Click

        /// <summary>
        /// 编辑选中的图片
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
        private void tsmiEditpic_Click(object sender, EventArgs e)
        {
            // Replaces the picture of every selected row with one image chosen from a file.
            List<int> rowsIndex = FindSelectRows();
            if (rowsIndex == null) return;
            if (ofdPic.ShowDialog() == DialogResult.OK)
            {
                // One Image object is loaded and assigned to all selected rows, so they share the
                // same instance.
                Image img = Image.FromFile(ofdPic.FileName);
                foreach (int row in rowsIndex)
                {
                    dgvDeviceList[6, row].Value = img;
                }
                // Marked dirty only when a file was chosen; cancelling the dialog changes nothing.
                IsNeedSave = true;
            }
        }

        #endregion

        #region dgvDeviceList_CellDoubleClick

        /// <summary>
        /// 单元格双击事件
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">单元格事件</param>
        private void dgvDeviceList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give row -1 and are ignored, as are indices past the last row.
            if (e.RowIndex < 0 || e.RowIndex >= dgvDeviceList.RowCount) return;
            // Clearing the file name stops the dialog from proposing the previous pick.
            ofdPic.FileName = "";
            if (DeviceType == 8)//DLP04
            {
                // The file filter is chosen by device type: type 8 takes PNG files, every other
                // type BMP; tsmiEditpic reuses whatever filter was set last.
                ofdPic.Filter = "PNG File (*.png)|*.png";
            }
            else
            {
                ofdPic.Filter = "BMP File (*.bmp)|*.bmp";
            }
            if (ofdPic.ShowDialog() == DialogResult.OK)
            {
                Image img = Image.FromFile(ofdPic.FileName);
                // Column 6 is the image column; only the double-clicked row changes.
                dgvDeviceList[6, e.RowIndex].Value = img;
                IsNeedSave = true;
            }
        }

        #endregion

        #region tsmiDeleteSelectPic_Click

        /// <summary>
        /// 删除选中的图片
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
        private void tsmiDeleteSelectPic_Click(object sender, EventArgs e)
        {
            // Removes every selected row and renumbers the index column.
            List<int> rowsIndex = FindSelectRows();
            if (rowsIndex == null) return;
            // Removes from the highest index downward so the ascending indices from FindSelectRows
            // stay valid, e.g. removing 2 then 1 from five rows instead of 1 then the shifted 2.
            for (int i = rowsIndex.Count - 1; i >= 0; i--)
            {
                this.dgvDeviceList.Rows.RemoveAt(rowsIndex[i]);
            }
            // Renumbers column 0 from 1 so the index stays gapless after removal.
            for (int i = 0; i < dgvDeviceList.RowCount; i++)
            {
                this.dgvDeviceList[0, i].Value = i + 1;
            }
            IsNeedSave = true;
        }
        #endregion

        #region llbClearPicList_LinkClicked

        /// <summary>
        /// 清除列表
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
        private void llbClearPicList_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // An empty grid asks nothing.
            if (this.dgvDeviceList.Rows.Count <= 0) return;
            // Cancel is the default button, so pressing Enter keeps the list.
            if (MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00006"), PublicVariable.StrInformation, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {
                this.dgvDeviceList.Rows.Clear();
                // An emptied list is still a change to save, so the dirty flag is set rather than
                // cleared.
                IsNeedSave = true;
            }
        }
        #endregion

        #region tsmiClearList_Click

        /// <summary>
        /// 右键菜单清除列表
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
        private void tsmiClearList_Click(object sender, EventArgs e)
        {
            // Routes the context menu command through the same confirmation as the link.
            llbClearPicList_LinkClicked(null, null);
        }

        #endregion

        #region tsmiBagSelectPic_Click

        /// <summary>
        /// 打包选中的图片
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
        private void tsmiBagSelectPic_Click(object sender, EventArgs e)
        {
            // Packages only the selected rows; with none selected FindSelectRows has already
            // informed the user.
            List<int> rowsIndex = FindSelectRows();
            if (rowsIndex == null)
                return;
            BagFile(rowsIndex);
        }
        #endregion

        #region llbBagAllPic_LinkClicked

        /// <summary>
        /// 打包所有的图片
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
        private void llbBagAllPic_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Forwards to the hidden Package picture button's handler, which packages every row.
            btnBagPic_Click(sender, e);
        }
        #endregion

        /// <summary>
        /// 进行指令行的打包操
        /// </summary>
        /// <param name="rowsIndex">需要打包的指令行索引</param>
        private void BagFile(List<int> rowsIndex)
        {
            // Opens the packaging dialog modally over the picture grid and the chosen row indices;
            // it is told apart from other callers by the first argument, 2.
            FrmBagShow bagFrm = new FrmBagShow(2, dgvDeviceList, rowsIndex);
            bagFrm.ShowDialog();
            // A BagResult of 0 after the dialog closes shows message "00007".
            if (bagFrm.BagResult == 0)
                MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00007"), PublicVariable.StrInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }


        #region tsmiBagAll_Click

        /// <summary>
        /// 打包所有图片
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
        private void tsmiBagAll_Click(object sender, EventArgs e)
        {
            // Passes null sender and args because the handler chain does not read them.
            llbBagAllPic_LinkClicked(null, null);
        }
        #endregion

        #region tsmiDownloadSelect_Click

        /// <summary>
        /// 下载选中的图片
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
        private void tsmiDownloadSelect_Click(object sender, EventArgs e)
        {
            // Downloads only the selected rows; a null result means nothing to do.
            List<int> rowsIndex = FindSelectRows();
            if (rowsIndex == null)
                return;
            DownloadPic(rowsIndex);

        }
        #endregion

        #region btnDownlaodPicAll_Click

        /// <summary>
        /// 下载所有的图片
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
        private void btnDownlaodPicAll_Click(object sender, EventArgs e)
        {
            // An empty grid downloads nothing and leaves the button untouched.
            if (dgvDeviceList.RowCount <= 0)
                return;
            try
            {
                // The button is disabled during the download and re-enabled afterwards, even when
                // DownloadPic throws; the catch shows the error.
                btnDownlaodPicAll.Enabled = false;
                // Builds indices 0 to RowCount - 1 so every row is downloaded in grid order; the
                // context menu's Download all item is wired to this same handler.
                List<int> rowsIndex = new List<int>();
                for (int i = 0; i < dgvDeviceList.RowCount; i++)
                {
                    rowsIndex.Add(i);
                }
                DownloadPic(rowsIndex);
            }
            catch (Exception exc)
            {
                // DownloadPic may throw while the wait cursor is set, so the cursor is restored
                // here before the message.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(exc.Message);
            }
            btnDownlaodPicAll.Enabled = true;
        }
        #endregion

        #region DownloadPic

        /// <summary>
        /// 下载图片
        /// </summary>
        /// <param name="rowsIndex">需要下载的行</param>
        private void DownloadPic(List<int> rowsIndex)
        {
            // The wait cursor covers only building the data; it is restored before the modal
            // download window opens.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // Rebuilds PicInfo objects from the grid rows so grid edits are what gets downloaded.
            List<PicInfo> modePic = GetPicList(rowsIndex);
            // Encodes the pictures into one byte array for the current device type.
            byte[] data = DeviceInfo.GetDataForPicList(DeviceType, modePic.ToArray());
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            // Receives the target address, the encoded data and the picture list, and handles the
            // transfer itself.
            FrmDownloadShow downloadFrm = new FrmDownloadShow(DeviceAddress, data, modePic);
            downloadFrm.ShowDialog();
        }

        /// <summary>
        /// 获取指定行的图片信息
        /// </summary>
        /// <param name="rowsIndex">行索引</param>
        public List<PicInfo> GetPicList(List<int> rowsIndex)
        {
            // Turns grid rows back into PicInfo objects in the given order, reversing the text
            // layout DoWork produced.
            List<PicInfo> modePic = new List<PicInfo>();
            foreach (int row in rowsIndex)
            {
                PicInfo curPic = new PicInfo();
                if (DeviceType == 8)//DLP04
                {
                    // For device type 8 the picture Type is set to 1; other types keep PicInfo's
                    // default.
                    curPic.Type = 1;
                }
                curPic.ModeStr = dgvDeviceList[1, row].Value.ToString();
                // Branches on Mode after ModeStr is set from column 1; mode 20 rows carry combined
                // "/"-separated IDs and modes that need splitting.
                if (curPic.Mode == 20)
                {
                    string buttonID = dgvDeviceList[2, row].Value.ToString();
                    string buttonMode = dgvDeviceList[3, row].Value.ToString();
                    // Device type comes from hidden column 8 and is read only for mode 20 rows,
                    // where it decides how many ID parts exist.
                    curPic.DeviceType = Convert.ToUInt32(dgvDeviceList[8, row].Value.ToString());
                    if (curPic.DeviceType == 11)//DLP08.1
                    {
                        // For type 11, "2/5" gives page "2" and button "5", and "mode/single"
                        // gives the button mode and the single-or-combined value.
                        curPic.PageIDStr = buttonID.Split('/')[0].ToString();
                        curPic.ButtonIDStr = buttonID.Split('/')[1].ToString();

                        curPic.ButtonModeStr = buttonMode.Split('/')[0].ToString();
                        curPic.SingleorCombinStr = buttonMode.Split('/')[1].ToString();
                    }
                    else
                    {
                        // Other device types expect three ID parts, "page/button/side", and the
                        // same two-part button mode.
                        curPic.PageIDStr = buttonID.Split('/')[0].ToString();
                        curPic.ButtonIDStr = buttonID.Split('/')[1].ToString();
                        curPic.LeftorRightStr = buttonID.Split('/')[2].ToString();

                        curPic.ButtonModeStr = buttonMode.Split('/')[0].ToString();
                        curPic.SingleorCombinStr = buttonMode.Split('/')[1].ToString();
                    }
                }
                else
                {
                    // Modes other than 20 take columns 2 and 3 as they are, including "N/A".
                    curPic.ButtonIDStr = dgvDeviceList[2, row].Value.ToString();
                    curPic.ButtonModeStr = dgvDeviceList[3, row].Value.ToString();
                }
                curPic.ButtonStatus = dgvDeviceList[4, row].Value.ToString();
                curPic.ImgSizeStr = dgvDeviceList[5, row].Value.ToString();
                // Column 6 must hold an Image, and column 7 a number convertible to int for the
                // image position.
                curPic.Img = (Image)dgvDeviceList[6, row].Value;
                curPic.ImagPosition = Convert.ToInt32(dgvDeviceList[7, row].Value);
                // Remark is button mode and button status joined by '_'.
                curPic.Remark = dgvDeviceList[3, row].Value.ToString() + "_" + dgvDeviceList[4, row].Value.ToString();
                //添加到下载列表中
                modePic.Add(curPic);
            }
            return modePic;
        }

        #endregion

        #region SavePicListToDatabase

        /// <summary>
        /// 保存当前状态到数据库
        /// </summary>
        /// <param name="curIndex">需要保存数据的设备索引号</param>
        private void SavePicListToDatabase(int curIndex)
        {
            // The progress window writes the grid rows to the database under curIndex, receiving
            // this form as well; it runs modally so callers can clear the dirty flag after it
            // returns.
            FrmProgressShow indexFrm = new FrmProgressShow(curIndex, dgvDeviceList, this);
            indexFrm.ShowDialog();
        }
        #endregion

        #region tsmiBagManage_Click

        /// <summary>
        /// 弹出指令行管理窗体
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
        private void tsmiBagManage_Click(object sender, EventArgs e)
        {
            // From the download page the picture management window opens in its default mode; from
            // the basic page SetType is set to 1 first.
            if (this.tcDLPPanel.SelectedTab == this.tpDownload)
            {
                FrmBagManage frmbagmanage = new FrmBagManage(DeviceType, this);
                frmbagmanage.ShowDialog();
            }
            else
            {
                FrmBagManage frmbagmanage = new FrmBagManage(DeviceType, this);
                frmbagmanage.SetType = 1;
                frmbagmanage.ShowDialog();
            }
        }
        /// <summary>
        /// Callback for picture management: rows it passes are appended to the grid as unsaved
        /// changes.
        /// </summary>
        public void AddPicToListForBagManage(List<PicInfo> picInfos)
        {
            // Set before adding rows so the worker's completion handler does not store these rows
            // as the saved snapshot.
            IsNeedSave = true;
            ShowPicList(picInfos);
        }
        #endregion

        #region FrmEditDlpPanel_FormClosing

        /// <summary>
        /// 窗体关闭前事件
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">窗体关闭的对象</param>
        private void FrmEditDlpPanel_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing asks only when there are unsaved changes; otherwise the form closes without
            // prompting.
            if (IsNeedSave)
            {
                DialogResult dr=MessageBox.Show(string.Format(PublicVariable.iniOthers.ReadValue(strSection, "00000"), DeviceAddress), PublicVariable.StrInformation, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                // Yes saves under downIndex, which may differ from the device now shown if the
                // user switched devices without reloading.
                if (dr == DialogResult.Yes)
                {
                    //保存图片信息到数据库中
                    SavePicListToDatabase(downIndex);
                    IsNeedSave = false;
                    SaveTempList();
                }
                else if (dr == DialogResult.Cancel)
                {
                    // Cancel keeps the form open with its changes intact.
                    e.Cancel = true;
                }
                else
                {
                    // No discards: resetting the shared index makes the next Picture download
                    // reload from the database instead of trusting the grid.
                    downIndex = 0;
                }
            }
        }
        #endregion

        #region btnUpPic_Click

        /// <summary>
        /// 上移选中的图片
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
        private void btnUpPic_Click(object sender, EventArgs e)
        {
            // Moves the topmost contiguous block of selected rows up one place by moving the row
            // above it to just below it.
            if (this.dgvDeviceList.RowCount <= 1)
                return;
            List<int> rowsIndex = new List<int>();
            int beg = 0;
            for (int i = 0; i < dgvDeviceList.RowCount; i++)
            {
                if (dgvDeviceList.Rows[i].Selected)//当前行选中
                {
                    // If any row down to and including the first is selected and the first row is
                    // among them, nothing moves.
                    if (i == 0) return;//第一行
                    if (rowsIndex.Count > 0)
                    {
                        // Only rows directly following the previous selected row extend the block;
                        // the first gap stops the scan, so later selected rows are left behind.
                        if ((i - 1) == beg)
                        {
                            rowsIndex.Add(i);
                            beg = i;//对于选中行号上移一个
                        }
                        else
                        {
                            break;
                        }
                    }
                    else
                    {
                        rowsIndex.Add(i);
                        beg = i;//对于选中行号上移一个
                    }
                }
            }
            for (int i = 0; i < dgvDeviceList.RowCount; i++)
            {
                // Rows outside the moving block are deselected, so the selection matches what
                // actually moved.
                if (!rowsIndex.Contains(i))
                {
                    dgvDeviceList.Rows[i].Selected = false;
                }
            }
            if (rowsIndex.Count > 0)
            {
                // The row above the block is moved below it: with rows 0 to 4 and rows 2 and 3
                // selected, row 1 is removed and reinserted at index 3, giving order 0, 2, 3, 1,
                // 4.
                int insertRow = rowsIndex[0] - 1;
                DataGridViewRow newRow = dgvDeviceList.Rows[insertRow];
                dgvDeviceList.Rows.RemoveAt(insertRow);
                dgvDeviceList.Rows.Insert(rowsIndex[rowsIndex.Count - 1], newRow);
                // Only the affected span, from the old row above the block to the block's last
                // index, is renumbered; in the example, indices 1 to 3.
                for (int i = rowsIndex[0] - 1; i <= rowsIndex[rowsIndex.Count - 1]; i++)
                {
                    this.dgvDeviceList[0, i].Value = i + 1;
                }
                // Scrolls so the block's new first row is at the top.
                dgvDeviceList.FirstDisplayedScrollingRowIndex = rowsIndex[0] - 1;
                IsNeedSave = true;
            }
        }

        #endregion

        #region btnDownPic_Click

        /// <summary>
        /// 下移选中的项
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
        private void btnDownPic_Click(object sender, EventArgs e)
        {
            // Mirror of btnUpPic_Click: moves the bottommost contiguous block of selected rows
            // down one place.
            if (dgvDeviceList.RowCount <= 1)
                return;
            List<int> rowsIndex = new List<int>();
            // Scanning runs from the last row upward, so rowsIndex is filled in descending order
            // and rowsIndex[0] is the block's bottom row.
            int beg = dgvDeviceList.RowCount - 1;
            for (int i = dgvDeviceList.RowCount - 1; i >= 0; i--)
            {
                if (dgvDeviceList.Rows[i].Selected)//当前行选中
                {
                    // If the last row is selected, nothing moves.
                    if (i == dgvDeviceList.RowCount - 1) return;//最后一行
                    if (rowsIndex.Count > 0)
                    {
                        // A selected row extends the block only if it sits directly above the
                        // previous one; the first gap stops the scan.
                        if ((i + 1) == beg)
                        {
                            rowsIndex.Add(i);
                            beg = i;
                        }
                        else
                        {
                            break;
                        }
                    }
                    else
                    {
                        rowsIndex.Add(i);
                        beg = i;
                    }
                }
            }
            for (int i = 0; i < dgvDeviceList.RowCount; i++)
            {
                if (!rowsIndex.Contains(i))
                {
                    dgvDeviceList.Rows[i].Selected = false;
                }
            }
            if (rowsIndex.Count > 0)
            {
                // The row below the block is moved above it: with rows 0 to 4 and rows 2 and 3
                // selected, rowsIndex is 3 then 2, row 4 is removed and reinserted at index 2,
                // giving order 0, 1, 4, 2, 3.
                int insertRow = rowsIndex[0] + 1;
                DataGridViewRow newRow = dgvDeviceList.Rows[insertRow];
                dgvDeviceList.Rows.RemoveAt(insertRow);
                dgvDeviceList.Rows.Insert(rowsIndex[rowsIndex.Count - 1], newRow);
                // Renumbers downward from the old row below the block to the block's top index; in
                // the example, indices 4 to 2.
                for (int i = rowsIndex[0] + 1; i >= rowsIndex[rowsIndex.Count - 1]; i--)
                {
                    this.dgvDeviceList[0, i].Value = i + 1;
                }
                // Scrolls so the row just below the block's old top is first in view, index 3 in
                // the example.
                dgvDeviceList.FirstDisplayedScrollingRowIndex = rowsIndex[rowsIndex.Count - 1] + 1;
                IsNeedSave = true;
            }
        }
        #endregion

        #region dgvDeviceList_KeyDown

        /// <summary>
        /// 键盘事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvDeviceList_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete goes through the same path as the context menu command, including its
            // "nothing selected" message.
            if (e.KeyCode == Keys.Delete)
                tsmiDeleteSelectPic_Click(null, null);
        }
        #endregion

        #region btnAddPic_Click

        /// <summary>
        /// 添加图片
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
        private void btnAddPic_Click(object sender, EventArgs e)
        {
            // Opens the add dialog with this device's details and a reference to this form; any
            // rows it adds reach the grid through this form.
            FrmAddPicList p = new FrmAddPicList(DeviceType, DeviceID, DeviceAddress, DeviceModel, DeviceRemark, this);
            p.ShowDialog();
        }
        #endregion

        #region btnBagPic_Click

        /// <summary>
        /// 打包Page或者Ins
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
        private void btnBagPic_Click(object sender, EventArgs e)
        {
            // Packages every row; an empty grid does nothing.
            if (dgvDeviceList.RowCount <= 0)
                return;
            // The wait cursor is restored after the modal packaging dialog and its result message
            // have been dismissed.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            List<int> rowsIndex = new List<int>();
            for (int i = 0; i < dgvDeviceList.RowCount; i++)
            {
                rowsIndex.Add(i);
            }
            BagFile(rowsIndex);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        #endregion

        #region btnSaveList_Click

        /// <summary>
        /// 保存临时列表存储到数据库
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
        private void btnSaveList_Click(object sender, EventArgs e)
        {
            // The button is only enabled while IsNeedSave is true, and the check repeats that rule
            // for direct calls.
            if (IsNeedSave)
            {
                //保存图片信息到数据库中
                SavePicListToDatabase(downIndex);
                // Cleared after the modal save returns, then the snapshot is taken from the saved
                // grid.
                IsNeedSave = false;
                SaveTempList();
            }
        }
        #endregion

        #region nuAddress1_Leave

        /// <summary>
        /// 离开对象
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
        private void nuAddress1_Leave(object sender, EventArgs e)
        {
            // Rewrites the spinner text from its value when focus leaves, so the displayed text
            // matches the value.
            int value = Convert.ToInt32(this.nuAddress1.Value);
            this.nuAddress1.Text = value.ToString();
        }
        #endregion

        #region nuAddress2_Leave

        /// <summary>
        /// 离开对象
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
        private void nuAddress2_Leave(object sender, EventArgs e)
        {
            // Same normalisation for the second address part.
            int value = Convert.ToInt32(this.nuAddress2.Value);
            this.nuAddress2.Text = value.ToString();
        }
        #endregion

        #region nuAddress3_Leave

        /// <summary>
        /// 离开对象
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
        private void nuAddress3_Leave(object sender, EventArgs e)
        {
            // Same normalisation for the third address part.
            int value = Convert.ToInt32(this.nuAddress3.Value);
            this.nuAddress3.Text = value.ToString();
        }
        #endregion

        #region dgvDeviceList_MouseDown

        /// <summary>
        /// 点击指定对象的动作
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
        private void dgvDeviceList_MouseDown(object sender, MouseEventArgs e)
        {
            // On right-click, decides whether the context menu is attached and whether copying to
            // another button is allowed.
            if (e.Button == MouseButtons.Right)
            {
                // Without rows or a selection the menu is detached, so right-clicking empty space
                // shows nothing.
                if (dgvDeviceList.RowCount > 0 && dgvDeviceList.SelectedRows != null && dgvDeviceList.SelectedRows.Count > 0)
                {
                    // Copy stays enabled only when every selected row has the same button ID and
                    // none is "N/A"; e.g. two rows with ID "3" allow it, while "3" and "4" or any
                    // "N/A" do not.
                    bool isComb = true;
                    string oldButtonID = "";
                    for (int i = 0; i < dgvDeviceList.RowCount; i++)
                    {
                        if (dgvDeviceList.Rows[i].Selected)
                        {
                            string curButton = dgvDeviceList[2, i].Value.ToString();
                            if (curButton != "N/A")
                            {
                                if (oldButtonID == "")
                                {
                                    oldButtonID = curButton;
                                }
                                else if (curButton != oldButtonID)
                                {
                                    isComb = false;
                                    break;
                                }
                            }
                            else
                            {
                                isComb = false;
                                break;
                            }
                        }
                    }
                    tsmiCopy.Enabled = isComb;
                    if (isComb)
                    {
                        // The submenu entry equal to the shared ID is hidden so rows cannot be
                        // copied onto their own button; all other entries are shown again.
                        foreach (ToolStripMenuItem m in tsmiCopy.DropDownItems)
                        {
                            if (m.Text == oldButtonID)
                            {
                                m.Visible = false;
                            }
                            else
                            {
                                m.Visible = true;
                            }
                        }
                    }
                    // Assigned during the mouse-down so the menu that opens on this right-click
                    // uses the state just set.
                    dgvDeviceList.ContextMenuStrip = cmdPicList;
                }
                else
                {
                    dgvDeviceList.ContextMenuStrip = null;
                }
            }
        }
        #endregion

        #region tcDLPPanel_SelectedIndexChanged

        /// <summary>
        /// 标签页重绘的时候
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
        private void tcDLPPanel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Highlights the menu item of the active page with the menu colour at half intensity
            // and alpha 150; with the transparent menu, 255 / 2 gives 127 per channel.
            Color oC = msPanelMain.BackColor;
            // Only indices 0 and 1 exist; any other value leaves both colours unchanged.
            if (tcDLPPanel.SelectedIndex == 0)
            {
                tsmiBasicSetup.BackColor = Color.FromArgb(150, oC.R / 2, oC.G / 2, oC.B / 2);
                tsmiPicDownload.BackColor = Color.Transparent;
            }
            else if (tcDLPPanel.SelectedIndex == 1)
            {
                tsmiBasicSetup.BackColor = Color.Transparent;
                tsmiPicDownload.BackColor = Color.FromArgb(150, oC.R / 2, oC.G / 2, oC.B / 2);
            }
        }
        #endregion

        #region dgvDeviceList_CellMouseDown

        /// <summary>
        /// 获得鼠标选中行
        /// </summary>
        /// <param name="sender">事件参数</param>
        /// <param name="e">事件对象</param>
        private void dgvDeviceList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Right-clicking a data cell replaces the selection with that one row, so the context
            // menu acts on the row under the mouse.
            if (e.Button == MouseButtons.Right && e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                dgvDeviceList.ClearSelection();
                dgvDeviceList.Rows[e.RowIndex].Selected = true;
                // Moving the current cell too keeps the grid's focus on the row that was clicked.
                dgvDeviceList.CurrentCell = dgvDeviceList.Rows[e.RowIndex].Cells[e.ColumnIndex];
            }
        }

        #endregion

        /// <summary>
        /// Sets a new row's height from the height part of its size text, so the image fits.
        /// </summary>
        private void dgvDeviceList_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                string value = dgvDeviceList.Rows[e.RowIndex].Cells[5].Value.ToString();
                // Takes the text after '*' in column 5, so "320*240" gives 240 and a row height of
                // 245.
                int height = Convert.ToInt32(value.Split('*')[1].ToString());
                // Rows whose size cell is empty or not in "W*H" form throw, and the empty catch
                // leaves them at the template height of 50.
                this.dgvDeviceList.Rows[e.RowIndex].Height = height + 5;
            }
            catch
            { }
        }

    }

}
