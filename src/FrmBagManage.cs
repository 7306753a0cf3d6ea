/*
 * Manages stored picture packages. Load lists the packages, and selecting one fills picInfos and
 * the grid with its pictures for this device type. Add hands that same list to the owner form.
 * Export re-reads the whole package from the database and writes it to an .ini file. Import reads
 * an .ini file and asks for a package name. It stores the pictures only when that dialog returns a
 * positive Index, then reloads the list.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

namespace EnviorEib3._5
{
    /// <summary>
    /// 图片包管理: 列出已存的图片包(BagLink中BagType=0), 显示所选包中适用于本设备类型的图片,
    /// 把所选包加入编辑窗体的图片列表; 图片包可导出为.ini文件, 也可由.ini文件导入
    /// </summary>
    public partial class FrmBagManage : Form
    {
        /// <summary>
        /// Section for localized messages: "00000" is an empty selection, "00001" is export done
        /// and "00002" is an import read failure.
        /// </summary>
        private string strSection = "FrmBagManage";
        private int DeviceType;//设备类型
        private FrmEditDlpPanel frmOwner;
        /// <summary>
        /// Replaced on each package selection, and passed as is to the owner by Add.
        /// </summary>
        private List<PicInfo> picInfos = new List<PicInfo>();//所选包中本设备类型的图片

        /// <summary>
        /// 0: 由图片下载页打开, 可把包加入图片列表; 1: 由基本设置页打开(图片列表未载入), 只导入导出
        /// </summary>
        public int SetType = 0;

        public FrmBagManage(int deviceType, FrmEditDlpPanel owner)
        {
            InitializeComponent();
            Localization.ReadLanguage(this);
            this.DeviceType = deviceType;
            this.frmOwner = owner;
        }

        private void FrmBagManage_Load(object sender, EventArgs e)
        {
            // SetType must be set before the form is shown, because it is read only here.
            btnAddToList.Enabled = SetType == 0;
            ReadBagList();
        }

        /// <summary>
        /// 列出已存的图片包
        /// </summary>
        private void ReadBagList()
        {
            dgvBagList.Rows.Clear();
            OleDbDataReader odr = OledbHelper.ExecuteReader("select ID,BagName from BagLink where BagType=0 order by ID");
            while (odr.Read())
            {
                dgvBagList.Rows.Add(new object[] { odr.GetValue(0), odr.GetValue(1) });
            }
            odr.Close();
            // Called directly so the picture grid matches the rebuilt list even if no selection
            // event fires, e.g. when no packages exist.
            dgvBagList_SelectionChanged(null, null);
        }

        /// <summary>
        /// 所选图片包的ID, 未选时为0
        /// </summary>
        private int SelectedBag()
        {
            if (dgvBagList.CurrentRow == null)
                return 0;
            // Column 0 is the hidden ID column; an ID of 0 or less is treated as no package by the
            // callers.
            return Convert.ToInt32(dgvBagList[0, dgvBagList.CurrentRow.Index].Value);
        }

        /// <summary>
        /// 显示所选包中适用于本设备类型的图片
        /// </summary>
        private void dgvBagList_SelectionChanged(object sender, EventArgs e)
        {
            int bagIndex = SelectedBag();
            // With no package selected the list is emptied, so Add shows the empty message.
            picInfos = bagIndex > 0 ? DeviceInfo.ShowBagFileForDatabase(bagIndex, DeviceType, false) : new List<PicInfo>();
            dgvPicList.Rows.Clear();
            foreach (PicInfo p in picInfos)
            {
                int row = dgvPicList.Rows.Add(new object[] { p.ModeStr, p.ButtonStatus, p.ImgSizeStr, p.Img });
                dgvPicList.Rows[row].Height = p.Height + 5;
            }
        }

        /// <summary>
        /// 把所选包的图片加入编辑窗体的图片列表
        /// </summary>
        private void btnAddToList_Click(object sender, EventArgs e)
        {
            if (picInfos.Count == 0)
            {
                MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00000"), PublicVariable.StrInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            frmOwner.AddPicToListForBagManage(picInfos);
            Close();
        }

        /// <summary>
        /// 把所选包的全部图片导出为.ini文件
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            int bagIndex = SelectedBag();
            if (bagIndex <= 0)
                return;
            // CurrentRow is non-null here because SelectedBag returned a positive ID; the package
            // name in column 1 becomes the default file name.
            sfdBagFile.FileName = dgvBagList[1, dgvBagList.CurrentRow.Index].Value.ToString();
            if (sfdBagFile.ShowDialog() == DialogResult.OK)
            {
                // The database is re-read with true as the last argument, rather than reusing
                // picInfos, which was loaded with false.
                DeviceInfo.BagPictureToIni(sfdBagFile.FileName, DeviceInfo.ShowBagFileForDatabase(bagIndex, DeviceType, true).ToArray());
                MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00001"), PublicVariable.StrInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 由.ini文件导入图片包, 以所输入的包名存入数据库
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            if (ofdBagFile.ShowDialog() != DialogResult.OK)
                return;
            int readResult;
            List<PicInfo> pics = DeviceInfo.ShowBagFile(ofdBagFile.FileName, out readResult);
            // Any nonzero result means the file could not be read, so nothing is saved and no name
            // is asked for.
            if (readResult != 0)
            {
                MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00002"), PublicVariable.StrError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            FrmInputBagName frmInput = new FrmInputBagName(Path.GetFileNameWithoutExtension(ofdBagFile.FileName), 0, DeviceType);
            frmInput.ShowDialog();
            // A positive Index is used as the package ID the pictures are stored under; otherwise
            // the import is dropped.
            if (frmInput.Index > 0)
            {
                DeviceInfo.BagPictureToDatabase(frmInput.Index, pics.ToArray());
                ReadBagList();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
