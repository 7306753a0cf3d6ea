/*
 * Shows a dialog that adds a device. It lists the device types for the current brand setting and
 * checks the typed physical address for format and duplicates. It then stores the device and adds
 * a row to the grid passed in.
 */
using System;
using System.Windows.Forms;

namespace EnviorEib3._5
{
    /// <summary>
    /// 添加设备: 选择设备类型, 输入物理地址与备注
    /// </summary>
    public partial class FrmAddDevice : Form
    {
        /// <summary>
        /// Section name under which the dialog's message texts are looked up.
        /// </summary>
        private string strSection = "FrmAddDevice";
        private DataGridView dgvMain;

        public FrmAddDevice(DataGridView dgv)
        {
            InitializeComponent();
            Localization.ReadLanguage(this);
            dgvMain = dgv;
            // The brand flags decide which type list is loaded, with SELDEREN checked first.
            if (PublicVariable.isSELDEREN)
                cboType.Items.AddRange(DeviceInfo.ReadDeviceTypeForSELDEREN().ToArray());
            else if (PublicVariable.isAcematic)
                cboType.Items.AddRange(DeviceInfo.ReadDeviceTypeForAcematic().ToArray());
            else
                cboType.Items.AddRange(DeviceInfo.ReadDeviceType().ToArray());
            // The first type is preselected, so cboType.Text is not empty whenever types exist.
            if (cboType.Items.Count > 0)
                cboType.SelectedIndex = 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string address = txtAddress.Text.Trim();
            int phAdd = 0;
            //检查地址格式
            if (!PublicFunction.CheckPhAddress(address, ref phAdd))
            {
                MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00000"), PublicVariable.StrInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            //检测是否已经存在同地址设备
            if (DeviceInfo.Exists(address))
            {
                MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00001"), PublicVariable.StrInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string type = cboType.Text;
            string remark = txtRemark.Text.Trim();
            int id = DeviceInfo.Add(address, type, remark);
            // A negative id means the device could not be stored; the dialog then stays open.
            if (id < 0)
            {
                MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00002"), PublicVariable.StrError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The grid row is added only after storing succeeds; the dialog closes only on this
            // path or on Cancel.
            DeviceInfo.AddDeviceInfoToDatagridview(address, type, remark, id, dgvMain);
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
