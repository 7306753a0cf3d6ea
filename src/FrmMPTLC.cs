/*
 * Edits one device: its three-part address and remark, and the pictures shown on its buttons,
 * grouped by work mode. Load parses the address, flags the device's row in the main grid, reads
 * the button and work-mode lists, then selects the first mode. That selection cascades: the mode
 * handler fills curButtons and the button combo, the button handler calls ShowPicList, and
 * GetButtonPics pairs each template picture with the device's replacement, if it has one. Replace
 * stores one picture row in ImageListForMPTLC, Download builds a byte packet for every button of
 * the current mode, and closing clears the flag column in the main grid.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EnviorEib3._5
{
    ///<summary>
    /// MPTLC (设备类型 6) 编辑窗体: 修改地址备注, 按工作模式与按键查看模板图片和设备图片, 替换图片, 下载
    ///</summary>
    public partial class FrmMPTLC : Form
    {
        // Device
        private int DeviceType;//设备类型
        /// <summary>
        /// Matched as text against column 4 of the main grid, and written as both DIndex and
        /// DeviceIndex when a picture is stored.
        /// </summary>
        public int DeviceID;//设备ID
        /// <summary>
        /// Held as "a.b.c" and parsed into the three spinners on load; it changes only after the
        /// database accepts a new address.
        /// </summary>
        private string DeviceAddress;//设备地址
        private string DeviceModel;//设备型号
        private string DeviceRemark;//备注
        /// <summary>
        /// Main window grid: column 1 holds the address, 3 the remark, 4 the device ID and 5 the
        /// flag marking the device being edited.
        /// </summary>
        DataGridView dgvMain;

        /// <summary>
        /// Section of the message text file that the numbered message keys are read from.
        /// </summary>
        private string strSection = "FrmMPTLC";
        private string strTitle;//窗体标题 (语言文件)

        /// <summary>
        /// ImageForMPTLC 中 Type 0 为各工作模式的按键, Type 1 为按键的图片模板; 设备图片以同一 Type 存于 ImageListForMPTLC
        /// </summary>
        private const int PicType = 1;
        /// <summary>
        /// 设备图片只用一种显示模式
        /// </summary>
        private const int PicShowMode = 0;

        /// <summary>
        /// Work-mode IDs, in the same order as the names added to cboWorkMode, so a combo index is
        /// also an index into this list.
        /// </summary>
        private List<string> workModeIDs;//工作模式ID
        private List<string> buttonIDs;//按键ID (ShowButtonModeListAry(1), 下标一一对应)
        private List<string> buttonSizes;//按键 宽*高
        private List<string> buttonPositions;//按键图片位置
        private List<string> buttonModes;//按键所属工作模式
        /// <summary>
        /// Maps cboButton's index to an index into the four button lists; e.g. buttonModes
        /// ["1","2","1"] with mode "1" selected gives [0,2], so combo item 1 is button list entry
        /// 2.
        /// </summary>
        private List<int> curButtons = new List<int>();//当前工作模式下按键在上面列表中的下标

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="deviceType">设备类型</param>
        /// <param name="deviceID">设备ID</param>
        /// <param name="address">设备地址</param>
        /// <param name="model">设备型号</param>
        /// <param name="remark">备注</param>
        public FrmMPTLC(int deviceType, int deviceID, string address, string model, string remark, DataGridView dgv)
        {
            InitializeComponent();
            this.DeviceType = deviceType;
            this.DeviceID = deviceID;
            this.DeviceAddress = address;
            this.DeviceModel = model;
            this.DeviceRemark = remark;
            this.dgvMain = dgv;
        }
        #endregion

        #region FrmMPTLC_Load
        private void FrmMPTLC_Load(object sender, EventArgs e)
        {
            // Localization runs before the title is captured, so strTitle holds the translated
            // caption that device details are appended to.
            Localization.ReadLanguage(this);
            strTitle = this.Text;
            this.Text = strTitle + " " + DeviceAddress + "(" + DeviceRemark + ") " + DeviceModel;
            // Needs at least three dot-separated integers; a missing part throws
            // IndexOutOfRangeException, and a value above a spinner's Maximum (15, 15, 254) throws
            // ArgumentOutOfRangeException.
            this.nuAddress1.Value = Convert.ToInt32(DeviceAddress.Split('.')[0]);
            this.nuAddress2.Value = Convert.ToInt32(DeviceAddress.Split('.')[1]);
            this.nuAddress3.Value = Convert.ToInt32(DeviceAddress.Split('.')[2]);
            this.txtRemark.Text = DeviceRemark;
            // Column 5 of the main grid flags the device being edited, column 4 holds its ID.
            for (int i = 0; i < dgvMain.RowCount; i++)
            {
                if (dgvMain[4, i].Value.ToString() == DeviceID.ToString())
                    dgvMain[5, i].Value = true;
            }

            // The four lists are taken in queue order (IDs, sizes, positions, modes) and share one
            // index per button.
            Queue<List<string>> buttons = DeviceInfo.ShowButtonModeListAry(1);
            buttonIDs = buttons.Dequeue();
            buttonSizes = buttons.Dequeue();
            buttonPositions = buttons.Dequeue();
            buttonModes = buttons.Dequeue();
            // For mode 2 the first list holds IDs and the second holds the names shown in the
            // combo.
            Queue<List<string>> modes = DeviceInfo.ShowButtonModeListAry(2);
            workModeIDs = modes.Dequeue();
            cboWorkMode.Items.Clear();
            cboWorkMode.Items.AddRange(modes.Dequeue().ToArray());
            // Setting the index raises SelectedIndexChanged, which fills the buttons and, in turn,
            // the picture grid; with no modes both stay empty.
            if (cboWorkMode.Items.Count > 0)
                cboWorkMode.SelectedIndex = 0;
        }
        #endregion

        #region cboWorkMode_SelectedIndexChanged
        /// <summary>
        /// 选择工作模式: 列出该模式的按键
        /// </summary>
        private void cboWorkMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both are cleared together so curButtons stays aligned with the combo items.
            curButtons.Clear();
            cboButton.Items.Clear();
            List<string> names = DeviceInfo.ShowButtonList();
            for (int i = 0; i < buttonIDs.Count; i++)
            {
                if (buttonModes[i] == workModeIDs[cboWorkMode.SelectedIndex])
                {
                    curButtons.Add(i);
                    // The name list is indexed by the numeric button ID, so it must have an entry
                    // at every ID that is used.
                    cboButton.Items.Add(names[Convert.ToInt32(buttonIDs[i])]);
                }
            }
            // Cleared here because, when the new mode has no buttons, the button handler never
            // runs to refresh the grid.
            dgvPicList.Rows.Clear();
            lblSizeValue.Text = "";
            if (cboButton.Items.Count > 0)
                cboButton.SelectedIndex = 0;
        }
        #endregion

        #region cboButton_SelectedIndexChanged
        /// <summary>
        /// 选择按键: 显示其尺寸与图片
        /// </summary>
        private void cboButton_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index goes through curButtons to reach the shared button lists.
            lblSizeValue.Text = buttonSizes[curButtons[cboButton.SelectedIndex]];
            ShowPicList();
        }
        #endregion

        #region ShowPicList
        /// <summary>
        /// 当前按键的图片: 每行一张模板图片及设备替换后的图片
        /// </summary>
        private void ShowPicList()
        {
            dgvPicList.Rows.Clear();
            int button = curButtons[cboButton.SelectedIndex];
            foreach (PicInfo[] pics in GetButtonPics(button))
            {
                // Index is 1-based (RowCount before the add, plus one). Cells follow the column
                // order, and columns 5 and 6 are hidden, holding ImageID and position for
                // btnReplace.
                dgvPicList.Rows.Add(dgvPicList.RowCount + 1, pics[0].Remark, pics[0].Width + "*" + pics[0].Height, pics[0].Img, pics[1] == null ? null : pics[1].Img, pics[0].ImageID, pics[0].ImagPosition);
            }
        }

        /// <summary>
        /// 按键 (ShowButtonModeListAry(1) 的下标) 的模板图片与设备图片, 设备没有替换的为 null
        /// </summary>
        private List<PicInfo[]> GetButtonPics(int button)
        {
            int workMode = Convert.ToInt32(buttonModes[button]);
            // Device-specific pictures for this button and device; the second call returns the
            // templates for the mode.
            List<PicInfo> own = DeviceInfo.ShowButtonStatusListForMPLC(workMode, PicShowMode, PicType, Convert.ToInt32(buttonIDs[button]), DeviceID);
            List<PicInfo[]> result = new List<PicInfo[]>();
            foreach (PicInfo p in DeviceInfo.ShowButtonStatusListForMPLC(workMode, PicType))
            {
                // Find returns null when no device picture has this ImageID, which marks "not
                // replaced"; with duplicates the first match wins.
                result.Add(new PicInfo[] { p, own.Find(o => o.ImageID == p.ImageID) });
            }
            return result;
        }
        #endregion

        #region btnReplace_Click
        /// <summary>
        /// 用选择的图片替换选中行的图片, 存入 ImageListForMPTLC
        /// </summary>
        private void btnReplace_Click(object sender, EventArgs e)
        {
            if (dgvPicList.CurrentRow == null)
            {
                MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00004"), PublicVariable.StrInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The row is read before the dialog opens, so the rows keep their order while the file
            // is chosen.
            int row = dgvPicList.CurrentRow.Index;
            ofdPic.FileName = "";
            if (ofdPic.ShowDialog() == DialogResult.OK)
            {
                // The grid shows this Image object, while the database gets the file's raw bytes
                // read separately below.
                Image img = Image.FromFile(ofdPic.FileName);
                int button = curButtons[cboButton.SelectedIndex];
                // Column 2 is "W*H", e.g. "120*80" gives width 120 and height 80 for the insert.
                string[] size = dgvPicList[2, row].Value.ToString().Split('*');
                // These six values identify one picture slot; deleting before inserting means a
                // slot holds at most the newest picture. OleDb binds parameters by position, so
                // list order must follow the placeholder order in each statement.
                var keys = new List<OleDbParameter>();
                keys.Add(new OleDbParameter("@DIndex", DeviceID));
                keys.Add(new OleDbParameter("@Type", PicType));
                keys.Add(new OleDbParameter("@WorkMode", Convert.ToInt32(buttonModes[button])));
                keys.Add(new OleDbParameter("@ShowMode", PicShowMode));
                keys.Add(new OleDbParameter("@ButtonID", Convert.ToInt32(buttonIDs[button])));
                keys.Add(new OleDbParameter("@ImageIndex", Convert.ToInt32(dgvPicList[5, row].Value)));
                OledbHelper.ExecuteNonQuery("delete * from ImageListForMPTLC where DIndex=@DIndex and Type=@Type and WorkMode=@WorkMode and ShowMode=@ShowMode and ButtonID=@ButtonID and ImageIndex=@ImageIndex", keys.ToArray());
                var values = new List<OleDbParameter>();
                values.Add(new OleDbParameter("@DeviceIndex", DeviceID));
                // DeviceIndex first, then the six keys, then the rest: the same order as the
                // insert's column list.
                values.AddRange(keys);
                values.Add(new OleDbParameter("@ImagePosition", Convert.ToInt32(dgvPicList[6, row].Value)));
                values.Add(new OleDbParameter("@ImageName", dgvPicList[1, row].Value.ToString()));
                values.Add(new OleDbParameter("@Width", Convert.ToInt32(size[0])));
                values.Add(new OleDbParameter("@Height", Convert.ToInt32(size[1])));
                values.Add(new OleDbParameter("@ImagePic", File.ReadAllBytes(ofdPic.FileName)));
                OledbHelper.ExecuteNonQuery("insert into ImageListForMPTLC(DeviceIndex,DIndex,Type,WorkMode,ShowMode,ButtonID,ImageIndex,ImagePosition,ImageName,Width,Height,ImagePic) " +
                    "values(@DeviceIndex,@DIndex,@Type,@WorkMode,@ShowMode,@ButtonID,@ImageIndex,@ImagePosition,@ImageName,@Width,@Height,@ImagePic)", values.ToArray());
                // The grid shows the new picture only after both statements have run.
                dgvPicList[4, row].Value = img;
            }
        }
        #endregion

        #region btnDownload_Click
        /// <summary>
        /// 下载当前工作模式所有按键的图片 (设备替换过的用设备图片, 否则用模板)
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            List<PicInfo> modePic = new List<PicInfo>();
            // Every button of the current mode is sent, not only the one selected in the combo.
            foreach (int button in curButtons)
            {
                foreach (PicInfo[] pics in GetButtonPics(button))
                {
                    PicInfo p = pics[1] == null ? pics[0] : pics[1];
                    // 图片位置 = 按键的图片位置 + 模板中的位置
                    p.ImagPosition = Convert.ToInt32(buttonPositions[button]) + pics[0].ImagPosition;
                    p.Width = pics[0].Width;
                    p.Height = pics[0].Height;
                    modePic.Add(p);
                }
            }
            // 类型 6 的下载数据: 块数, 每块 4 字节头 (位置高、低, 长度高、低), 再依次为各块数据
            List<byte> head = new List<byte>();
            List<byte> body = new List<byte>();
            // Block count is one byte, so it ranges 0–255.
            head.Add((byte)modePic.Count);
            foreach (PicInfo p in modePic)
            {
                byte[] block = DeviceInfo.GetDataForPicList(DeviceType, p);
                // Position and length are two bytes each, high byte first: position 1024 gives 4,0
                // and length 300 gives 1,44.
                head.AddRange(new byte[] { (byte)(p.ImagPosition / 256), (byte)(p.ImagPosition % 256), (byte)(block.Length / 256), (byte)(block.Length % 256) });
                body.AddRange(block);
            }
            // All headers come before any data, with blocks in the same order as their headers.
            head.AddRange(body);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            FrmDownloadShow downloadFrm = new FrmDownloadShow(DeviceAddress, head.ToArray(), modePic);
            downloadFrm.ShowDialog();
        }
        #endregion

        #region btnSave_Click
        /// <summary>
        /// 保存地址与备注
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string address = string.Format("{0}.{1}.{2}", this.nuAddress1.Value, this.nuAddress2.Value, this.nuAddress3.Value);
            // This one address is refused with message 00000 before any database work.
            if (address == "15.15.251")
            {
                MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00000"), PublicVariable.StrInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The duplicate check and update run only when the address changed; a failure returns
            // before the remark is saved.
            if (address != DeviceAddress)
            {
                //检测是否已经存在同地址设备
                if (DeviceInfo.Exists(address))
                {
                    MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00001"), PublicVariable.StrInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (DeviceInfo.AlterDeviceAddress(address, DeviceID))
                {
                    DeviceAddress = address;
                }
                else
                {
                    MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00002"), PublicVariable.StrError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            string remark = this.txtRemark.Text.Trim();
            if (remark != DeviceRemark)
            {
                DeviceInfo.AlterDeviceRemark(remark, DeviceID);
                DeviceRemark = remark;
            }
            //更新主窗口列表
            for (int i = 0; i < dgvMain.RowCount; i++)
            {
                if (dgvMain[4, i].Value.ToString() == DeviceID.ToString())
                {
                    dgvMain[1, i].Value = address;
                    dgvMain[3, i].Value = remark;
                    break;
                }
            }
            this.Text = strTitle + " " + DeviceAddress + "(" + DeviceRemark + ") " + DeviceModel;
            MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00003"), PublicVariable.StrInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion

        #region FrmMPTLC_FormClosed
        private void FrmMPTLC_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the flag on every row, not only this device's row.
            for (int i = 0; i < dgvMain.RowCount; i++)
            {
                dgvMain[5, i].Value = false;
            }
        }
        #endregion
    }
}
