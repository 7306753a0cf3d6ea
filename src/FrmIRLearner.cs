/*
 * Lets the user pick a remote from the IR code library for one device, lists that remote's keys
 * with any codes already learned for the device, and learns a new code for the selected key from
 * the first USB IR receiver found. Load fills the remote list and selects the stored device mode,
 * and the selection handler then rebuilds the grid. btnLearn_Click starts a receive whose packets
 * arrive in irCommunicate_ProgressChanged and whose end arrives in irCommunicate_DownloadResult.
 * learnKey, learnBytes and learnLength carry one learning run between these methods, and Learn is
 * disabled until the run ends.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using KnxCommunication;
using UVCMD;

namespace EnviorEib3._5
{
    /// <summary>
    /// 红外学习器(设备类型1、4): 从红外码库选择遥控器(即设备模式), 用USB红外接收器学习按键的红外码并保存到IRCodeList
    /// </summary>
    public partial class FrmIRLearner : Form
    {
        private int DeviceType;//设备类型
        private int DeviceID;//设备ID
        private string DeviceAddress;//设备地址
        private string DeviceModel;//设备型号
        private string DeviceRemark;//备注
        DataGridView dgvMain;

        private string strSection = "FrmIRLearner";
        //红外码库, 与主数据库同在db目录
        private string strIRLibPath = Application.StartupPath + "\\db\\IRLib.mdb";
        //红外码库中全部遥控器的按键
        private List<IRCode> ircodes = new List<IRCode>();

        /// <summary>
        /// Created anew by each Learn click; Stop is only enabled after that, so btnStop_Click
        /// finds it set.
        /// </summary>
        private UsbIRCommunicate irCommunicate;
        private IRCode learnKey;//正在学习的按键
        private List<byte> learnBytes;//已收到的红外码
        private int learnLength;//红外码总长度, 0表示还未收到首包

        public FrmIRLearner(int deviceType, int deviceID, string address, string model, string remark, DataGridView dgv)
        {
            InitializeComponent();
            this.DeviceType = deviceType;
            this.DeviceID = deviceID;
            this.DeviceAddress = address;
            this.DeviceModel = model;
            this.DeviceRemark = remark;
            this.dgvMain = dgv;
        }

        private void FrmIRLearner_Load(object sender, EventArgs e)
        {
            Localization.ReadLanguage(this);
            this.Text = this.Text + ": " + DeviceAddress + " | " + DeviceRemark + " | " + DeviceModel;
            //主界面第5列标记正在编辑的设备
            for (int i = 0; i < dgvMain.RowCount; i++)
            {
                // Rows whose column 1 matches this device's address get column 5 set;
                // FrmIRLearner_FormClosed clears it again.
                if (dgvMain[1, i].Value.ToString() == DeviceAddress)
                    dgvMain[5, i].Value = true;
            }
            PublicFunction.addIR(ref ircodes, strIRLibPath, cboRemote);
            //设备模式为所选遥控器在码库中的序号
            int mode = DeviceInfo.ReadDeviceMode(DeviceAddress);
            // The stored mode is an index into the remote list; setting SelectedIndex fires
            // cboRemote_SelectedIndexChanged, which fills the grid. An out-of-range mode leaves
            // nothing selected and the grid empty.
            if (mode < cboRemote.Items.Count)
                cboRemote.SelectedIndex = mode;
        }

        private void cboRemote_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is written back as the device mode, also when the change comes from
            // FrmIRLearner_Load.
            DeviceInfo.AlterDeviceMode(cboRemote.SelectedIndex, DeviceID);
            //已学习的红外码取代码库中的红外码
            Dictionary<int, object[]> learned = new Dictionary<int, object[]>();
            OleDbDataReader odr = OledbHelper.ExecuteReader("select KeyID,Codes,IRLength from IRCodeList where DeviceIndex=@DeviceIndex", new OleDbParameter("@DeviceIndex", DeviceID));
            while (odr.Read())
                learned[Convert.ToInt32(odr.GetValue(0))] = new object[] { odr.GetValue(1).ToString(), Convert.ToInt32(odr.GetValue(2)) };
            odr.Close();
            dgvCodes.Rows.Clear();
            foreach (IRCode code in ircodes)
            {
                if (code.DeviceRemark != cboRemote.Text)
                    continue;
                object[] value = learned.ContainsKey(code.KeyID) ? learned[code.KeyID] : new object[] { code.Codes, code.IRLength };
                int row = dgvCodes.Rows.Add(code.KeyRemark, value[0], value[1]);
                // The IRCode in Tag tells btnLearn_Click which key to learn and lets
                // irCommunicate_DownloadResult find the row again by reference.
                dgvCodes.Rows[row].Tag = code;
            }
        }

        /// <summary>
        /// 从USB红外接收器学习当前按键的红外码
        /// </summary>
        private void btnLearn_Click(object sender, EventArgs e)
        {
            if (dgvCodes.CurrentRow == null)
            {
                MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00000"), PublicVariable.StrInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            List<UsbHidDevice> devices = UsbIRCommunicate.FindIRUsbDevice();
            if (devices.Count == 0 || !UsbIRCommunicate.LoadIR(devices[0].VendorIDInt, devices[0].ProdectIDInt))
            {
                MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00001"), PublicVariable.StrError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The key is captured now, so picking another row during learning does not change
            // where the result is saved.
            learnKey = (IRCode)dgvCodes.CurrentRow.Tag;
            learnBytes = new List<byte>();
            learnLength = 0;
            pbLearn.Value = 0;
            btnLearn.Enabled = false;
            btnStop.Enabled = true;
            irCommunicate = new UsbIRCommunicate();
            irCommunicate.ProgressChanged += new ProgressChangedHander(irCommunicate_ProgressChanged);
            irCommunicate.DownloadResult += new DownloadResultHander(irCommunicate_DownloadResult);
            irCommunicate.ReceiveIRCode(devices[0].VendorIDInt, devices[0].ProdectIDInt);
        }

        /// <summary>
        /// 收到一包: 首包第3、4字节为红外码总长度, 其后12字节为红外码; 之后每包第3字节起14字节
        /// </summary>
        private void irCommunicate_ProgressChanged(KnxCommunication.ProgressChangedEventArgs e)
        {
            byte[] buff = (byte[])e.SrcInfo;
            int start = 3;
            int count = 14;
            if (learnLength == 0)
            {
                // Big-endian length, e.g. bytes 0x01 and 0x2C give 300: the first packet adds 12
                // bytes, the next 20 add 14 each (292 total), and the 22nd adds only 8 because the
                // loop stops at learnLength. If both bytes are zero, learnLength stays 0 and the
                // next packet is read as a header again.
                learnLength = buff[3] * 256 + buff[4];
                start = 5;
                count = 12;
            }
            for (int i = start; i < start + count && learnBytes.Count < learnLength; i++)
                learnBytes.Add(buff[i]);
            pbLearn.Maximum = learnLength;
            pbLearn.Value = learnBytes.Count;
        }

        /// <summary>
        /// 学习结束: 成功则保存该设备此按键的红外码
        /// </summary>
        private void irCommunicate_DownloadResult(DownloadResultEventArgs e)
        {
            btnLearn.Enabled = true;
            btnStop.Enabled = false;
            // Any result other than Success leaves the database and the grid unchanged.
            if (e.Result != CompleteStatus.Success)
            {
                MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00002"), PublicVariable.StrError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string codes = PublicFunction.ByteToHex(learnBytes.ToArray());
            // Delete then insert replaces any earlier code stored for this device and key.
            OledbHelper.ExecuteNonQuery("delete from IRCodeList where DeviceIndex=@DeviceIndex and KeyID=@KeyID", new OleDbParameter("@DeviceIndex", DeviceID), new OleDbParameter("@KeyID", learnKey.KeyID));
            // IRLength is the number of bytes actually collected, which the loop above caps at
            // learnLength.
            OledbHelper.ExecuteNonQuery("insert into IRCodeList(DeviceIndex,KeyID,Codes,IRLength) values(@DeviceIndex,@KeyID,@Codes,@IRLength)",
                new OleDbParameter("@DeviceIndex", DeviceID), new OleDbParameter("@KeyID", learnKey.KeyID), new OleDbParameter("@Codes", codes), new OleDbParameter("@IRLength", learnBytes.Count));
            foreach (DataGridViewRow row in dgvCodes.Rows)
            {
                // Matches by reference against the Tag set in cboRemote_SelectedIndexChanged; if
                // another remote is shown, no row matches and only the database is updated.
                if (row.Tag == learnKey)
                {
                    row.Cells[1].Value = codes;
                    row.Cells[2].Value = learnBytes.Count;
                }
            }
            MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00003"), PublicVariable.StrInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // Only the receive is stopped here; the Learn and Stop buttons are reset in
            // irCommunicate_DownloadResult.
            irCommunicate.StopReceive();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmIRLearner_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears column 5 on every row of the main grid, not only the row marked in
            // FrmIRLearner_Load.
            for (int i = 0; i < dgvMain.RowCount; i++)
            {
                dgvMain[5, i].Value = false;
            }
        }
    }
}
