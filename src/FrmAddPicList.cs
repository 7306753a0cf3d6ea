/*
 * Lets the user add pictures for one button mode of a device. The constructor loads the
 * show-mode/work-mode pairs and fills the combo boxes, then selects the first show mode. That
 * cascades into the work-mode handler, which loads the button statuses into statusList and the
 * grid. Choosing a picture writes it to the image-position store at once. Add copies every status
 * that has a picture into new PicInfo objects. Each copy is stamped by NewPic with the current
 * selections and handed to the owner form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EnviorEib3._5
{
    /// <summary>
    /// 添加图片: 按设备类型选择显示模式、工作模式与按键(RGB模式另选页、左右按键、单独/组合),
    /// 为各按键状态选择图片(记入图片位置表), 再把有图片的状态加入编辑窗体的图片列表
    /// </summary>
    public partial class FrmAddPicList : Form
    {
        /// <summary>
        /// Section name for localized strings read from iniOthers: "00000" is the no-picture
        /// message, and "00001" and "00002" are the single/combined choices.
        /// </summary>
        private string strSection = "FrmAddPicList";
        private int DeviceType;//设备类型
        private FrmEditDlpPanel frmOwner;
        private List<string[]> modeList;//图片位置表中的(显示模式名, 工作模式名)
        /// <summary>
        /// Replaced on every work-mode change; grid rows are added in the same order, so a grid row
        /// index addresses the same PicInfo.
        /// </summary>
        private List<PicInfo> statusList = new List<PicInfo>();//当前模式下的按键状态(图片位置)

        public FrmAddPicList(int deviceType, int deviceID, string address, string model, string remark, FrmEditDlpPanel owner)
        {
            InitializeComponent();
            Localization.ReadLanguage(this);
            this.DeviceType = deviceType;
            this.frmOwner = owner;
            this.Text = this.Text + " - " + address + "(" + remark + ") " + model;
            // 类型0、3的图片位置在ImagePosition, 其余类型在ImagePositionForMPT
            string table = (deviceType == 0 || deviceType == 3) ? "ImagePosition" : "ImagePositionForMPT";
            // Distinct (show mode name, work mode name) pairs, ordered by work mode, so the
            // work-mode combo lists modes in that order.
            modeList = DeviceInfo.ShowButtonModeList("select distinct ImageShowMode.Name,WorkMode.Name from " + table + ",ImageShowMode,WorkMode where ImageShowMode.ID=" + table + ".ShowMode and WorkMode.ID=" + table + ".WorkMode order by " + table + ".WorkMode");
            cboButton.Items.AddRange(DeviceInfo.ShowButtonList().ToArray());
            cboSide.Items.AddRange(PublicVariable.ProgramLanguage == PublicVariable.constChanese ? PublicVariable.strButtonChoose : PublicVariable.strButtonChooseEng);
            // The two entries are at index 0 and 1, and NewPic stores that index as
            // SingleorCombin.
            cboCombin.Items.AddRange(new string[] { PublicVariable.iniOthers.ReadValue(strSection, "00001"), PublicVariable.iniOthers.ReadValue(strSection, "00002") });
            // The button list may be empty, in which case nothing is selected (-1).
            cboButton.SelectedIndex = cboButton.Items.Count > 0 ? 0 : -1;
            cboSide.SelectedIndex = 0;
            cboCombin.SelectedIndex = 0;
            if (deviceType == 8)//DLP04
                ofdPic.Filter = "PNG File (*.png)|*.png";
            // This runs last because selecting a show mode calls NewPic, which reads cboButton,
            // cboSide, cboCombin and nuPage, so those must already be filled and selected.
            cboShowMode.Items.AddRange(DeviceInfo.ShowDeviceModeList(deviceType).ToArray());
            if (cboShowMode.Items.Count > 0)
                cboShowMode.SelectedIndex = 0;
        }

        /// <summary>
        /// 显示模式改变: 列出该模式的工作模式, 按模式启用按键、页、左右按键与单独/组合
        /// </summary>
        private void cboShowMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboWorkMode.Items.Clear();
            foreach (string[] mode in modeList)
            {
                if (mode[0] == cboShowMode.Text)
                    cboWorkMode.Items.Add(mode[1]);
            }
            // NewPic is used only for its Mode, which drives which controls apply: modes 1 and 20
            // use a button, and only mode 20 uses page, side and single/combined.
            int showMode = NewPic().Mode;
            cboButton.Enabled = showMode == 1 || showMode == 20;
            nuPage.Enabled = showMode == 20;
            cboCombin.Enabled = showMode == 20;
            cboSide.Enabled = showMode == 20 && DeviceType != 11;//DLP08.1无左右按键
            // Clearing Items drops the selection, so setting index 0 raises the work-mode handler;
            // with no work modes the handler is called directly so the grid still refreshes.
            if (cboWorkMode.Items.Count > 0)
                cboWorkMode.SelectedIndex = 0;
            else
                cboWorkMode_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// 工作模式改变: 列出该模式下的按键状态与已存图片
        /// </summary>
        private void cboWorkMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Device types 0 and 3 use the same status source as the ImagePosition table chosen in
            // the constructor; types 10 and 11 have their own, and every other type uses the MPT
            // one.
            if (DeviceType == 0 || DeviceType == 3)
                statusList = DeviceInfo.ShowButtonStatusList(cboShowMode.Text, cboWorkMode.Text);
            else if (DeviceType == 10)
                statusList = DeviceInfo.ShowButtonStatusListForMPT2(cboShowMode.Text, cboWorkMode.Text);
            else if (DeviceType == 11)
                statusList = DeviceInfo.ShowButtonStatusListForMPT3(cboShowMode.Text, cboWorkMode.Text);
            else
                statusList = DeviceInfo.ShowButtonStatusListForMPT(cboShowMode.Text, cboWorkMode.Text);
            dgvPicList.Rows.Clear();
            foreach (PicInfo p in statusList)
            {
                int row = dgvPicList.Rows.Add(new object[] { p.ButtonStatus, p.ImgSizeStr, p.Img });
                // Row height follows the picture plus a 5 px margin, e.g. a 40 px tall status
                // gives a 45 px row.
                dgvPicList.Rows[row].Height = p.Height + 5;
            }
        }

        /// <summary>
        /// 为选中的按键状态选择图片, 并存入图片位置表
        /// </summary>
        private void btnChoosePic_Click(object sender, EventArgs e)
        {
            if (dgvPicList.CurrentRow == null)
                return;
            int row = dgvPicList.CurrentRow.Index;
            // Cleared so the dialog does not prefill the previous pick.
            ofdPic.FileName = "";
            if (ofdPic.ShowDialog() != DialogResult.OK)
                return;
            PicInfo p = statusList[row];
            p.Img = Image.FromFile(ofdPic.FileName);
            dgvPicList[2, row].Value = p.Img;
            // The choice is saved here, before Add, so closing with Cancel does not undo it; types
            // 0 and 3 pass the numeric show mode, the others pass its text.
            PicInfo mode = NewPic();
            if (DeviceType == 0 || DeviceType == 3)
                DeviceInfo.AlterPicAddress(mode.ButtonMode, mode.Mode, p.ImageID, p);
            else if (DeviceType == 10)
                DeviceInfo.AlterPicAddressForMPT2(mode.ButtonMode, cboShowMode.Text, p.ImageID, p);
            else if (DeviceType == 11)
                DeviceInfo.AlterPicAddressForMPT3(mode.ButtonMode, cboShowMode.Text, p.ImageID, p);
            else
                DeviceInfo.AlterPicAddressForMPT(mode.ButtonMode, cboShowMode.Text, p.ImageID, p);
        }

        private void dgvPicList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row, which is ignored; a data-row double-click acts like
            // the choose button on the current row.
            if (e.RowIndex >= 0)
                btnChoosePic_Click(null, null);
        }

        /// <summary>
        /// 把有图片的按键状态加入编辑窗体的图片列表
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            List<PicInfo> picInfos = new List<PicInfo>();
            foreach (PicInfo p in statusList)
            {
                if (p.Img == null)
                    continue;
                // Each copy starts from NewPic so it carries the current show mode, work mode,
                // button, page, side and single/combined values; statuses without a picture are
                // skipped.
                PicInfo pic = NewPic();
                pic.ButtonStatus = p.ButtonStatus;
                pic.Width = p.Width;
                pic.Height = p.Height;
                pic.ImagPosition = p.ImagPosition;
                pic.ImageID = p.ImageID;
                pic.Type = p.Type;
                pic.Img = p.Img;
                picInfos.Add(pic);
            }
            if (picInfos.Count == 0)
            {
                MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00000"), PublicVariable.StrInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            frmOwner.AddPicToListForBagManage(picInfos);
            // OK tells the caller that pictures were added; closing any other way leaves the
            // default result.
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 按当前所选的模式、按键、页、左右按键与单独/组合生成图片信息
        /// </summary>
        private PicInfo NewPic()
        {
            PicInfo pic = new PicInfo();
            pic.DeviceType = (uint)DeviceType;
            pic.ModeStr = cboShowMode.Text;
            pic.ButtonModeStr = cboWorkMode.Text;
            // The same mode checks as in the show-mode handler, so only values of enabled controls
            // are stored.
            if (pic.Mode == 1 || pic.Mode == 20)
                pic.ButtonIDStr = cboButton.Text;
            if (pic.Mode == 20)
            {
                pic.PageID = (int)nuPage.Value;
                // Type 11 has no side selector, so the side is forced to 0.
                pic.LeftorRight = DeviceType == 11 ? 0 : cboSide.SelectedIndex;
                pic.SingleorCombin = cboCombin.SelectedIndex;
            }
            return pic;
        }
    }
}
