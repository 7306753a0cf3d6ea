/*
 * Edits one DALI gateway from the main device list: its request and response group addresses and,
 * for each of 64 addresses, whether it exists, its membership in 16 groups, a remark and 16 scene
 * levels. The constructor loads a DALI object from the database and tries to open a Falcon
 * group-write connection. Every read, write, lamp test, group edit and import then runs as a modal
 * dialog on that same DL object, and ShowAddressInfo redraws the grid from it afterwards. Group
 * membership is shared with the lamp-test and group-edit windows through
 * PublicVariable.groupAddressInfo, indexed [group, address]: ShowAddressInfo fills it, and
 * SaveGroups copies it back into DL. While the form is open, column 5 of the main grid marks this
 * device's row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EIBA.Interop.Falcon;
using KnxCommunication;

namespace EnviorEib3._5
{
    /// <summary>
    /// DALI网关编辑窗体: 请求/回应组地址, 读写64个地址的信息与场景, 打开灯测试、组编辑、地址导入与通讯方式设置
    /// </summary>
    public class frmDALI : Form
    {
        private int DeviceType;//设备类型
        private int DeviceID;//设备ID
        private string DeviceAddress;//设备地址
        private string DeviceModel;//设备型号
        private string DeviceRemark;//备注
        private DataGridView dgvMain;
        private DALI DL;
        /// <summary>
        /// 每个地址的备注, 提示于灯测试与组编辑窗口
        /// </summary>
        private string[] StrAddressRemark = new string[64];
        private string strSection = "frmDALI";

        public frmDALI(int deviceType, int deviceID, string address, string model, string remark, DataGridView dgv)
        {
            InitializeComponent();
            DeviceType = deviceType;
            DeviceID = deviceID;
            DeviceAddress = address;
            DeviceModel = model;
            DeviceRemark = remark;
            dgvMain = dgv;

            //从数据库建立DALI对象
            DL = new DALI();
            DeviceInfo.ReadDALIGroupAddressString(DL, DeviceID);
            DeviceInfo.ReadDALIPerson(DL, DeviceID);
            DL.PhysicleAddress = DeviceAddress;
            // The constructor does not fail when no connection opens: DL simply gets null here.
            DL._ptrGroupDataTransfer = OpenGroupDataTransfer();
        }

        /// <summary>
        /// 经Falcon的组写对象(FrmChangeAddress 用); 打不开时为null
        /// </summary>
        private IGroupDataTransfer OpenGroupDataTransfer()
        {
            // Any exception from creating or opening the connection is swallowed, so the form
            // still opens without a bus connection and the method returns null.
            try
            {
                IConnectionManager manager = new ConnectionManager();
                IConnectionCustom conn = (IConnectionCustom)new ClassCreatorClass().CreateInstanceLic("Falcon.ConnectionObject", tagCLSCTX.CLSCTX_LOCAL_SERVER, "", "Demo");
                conn.Mode = ConnectionMode.cmEibConnection;
                conn.TargetAddress = DeviceAddress;
                // Starts from the default connection. The loop replaces it with the interface
                // whose name equals KnxFalconCommunicate.strInterface; if several share that name
                // the last one wins, and if none does the default stays.
                FalconConnection connection = manager.GetDefaultConnection();
                for (int i = 0; i < manager.Count; i++)
                {
                    if (manager.Item(i).Name == KnxFalconCommunicate.strInterface)
                    {
                        connection = manager.Item(i);
                    }
                }
                // Only an OK result gives a transfer object; any other result falls through to the
                // null return.
                if (conn.Open2(connection.guidEdi, connection.Parameters) == DeviceOpenError.OK)
                {
                    IGroupDataTransfer transfer = new GroupDataTransferClass();
                    transfer.Connection = conn;
                    return transfer;
                }
            }
            catch
            {
            }
            return null;
        }

        private void frmDALI_Load(object sender, EventArgs e)
        {
            Localization.ReadLanguage(this);
            // Built from the label captions, so it must come after ReadLanguage to pick up the
            // localized texts.
            this.Text = tslblAddress.Text + DeviceAddress + " | " + tslblRemark.Text + DeviceRemark + " | " + DeviceModel;
            tslblAddressValue.Text = DeviceAddress;
            tslblRemarkValue.Text = DeviceRemark;
            ShowCommunicationMode();
            txtRequest.Text = DL.Requeststring;
            txtResponse.Text = DL.Responsestring;
            cbGroup.Items.Clear();
            // Items Group1 to Group16; the selected index (0 to 15) is the group index handed to
            // the lamp-test and group-edit windows.
            for (int i = 1; i <= 16; i++)
            {
                cbGroup.Items.Add("Group" + i.ToString());
            }
            cbGroup.SelectedIndex = 0;
            // Data just loaded from the database is also recorded as the gateway's current groups.
            ShowAddressInfo(true);
            // 主窗口列表中标记正在编辑的设备(第5列)
            for (int i = 0; i < dgvMain.RowCount; i++)
            {
                // Column 4 holds the device ID, compared as text; every matching row gets its
                // column-5 check set.
                if (dgvMain[4, i].Value.ToString() == DeviceID.ToString())
                {
                    dgvMain[5, i].Value = true;
                }
            }
        }

        private void frmDALI_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears column 5 on every row, not only the row of this device.
            for (int i = 0; i < dgvMain.RowCount; i++)
            {
                dgvMain[5, i].Value = false;
            }
        }

        /// <summary>
        /// 显示通讯方式(同 FrmLamTest)
        /// </summary>
        private void ShowCommunicationMode()
        {
            tslblDownloadModeValue.Text = PublicVariable.CommunicateMode == CommunicationMode.USB ? "USB" : "NET IP";
            // The NetIP download-way label and its value are shown only in NetIP mode.
            tsldownloadways.Visible = PublicVariable.CommunicateMode == CommunicationMode.NetIP;
            tsldownlaodwaysvalue.Visible = tsldownloadways.Visible;
            tsldownlaodwaysvalue.Text = PublicVariable.netipdownloadways == NetipDownLoadWays.PointToPoint ? "Point to Point" : "Routing Frame";
        }

        /// <summary>
        /// 显示64个地址: 是否存在、所在组、备注、场景; 组信息放入 PublicVariable.groupAddressInfo
        /// </summary>
        /// <param name="isFromGateway">刚从网关读到: 也记为网关当前的组(groupCheckNeedSendAddress)</param>
        private void ShowAddressInfo(bool isFromGateway)
        {
            // 读取失败或中断时下载窗口清空了地址列表
            while (DL.addressinfo.Count < 64)
            {
                // Pads the list with default entries so that indexes 0 to 63 below are always
                // valid; existing entries are kept, and only the first 64 are shown.
                DL.addressinfo.Add(new DALI.AddressInfo());
            }
            dgvAddress.Rows.Clear();
            for (int i = 0; i < 64; i++)
            {
                DALI.AddressInfo ai = DL.addressinfo[i];
                string groups = "";
                for (int g = 0; g < 16; g++)
                {
                    // All 16 groups are copied on every refresh, so groupAddressInfo always
                    // mirrors DL afterwards; groupCheckNeedSendAddress changes only when
                    // isFromGateway is true.
                    PublicVariable.groupAddressInfo[g, i] = ai.GroupInclude[g];
                    if (isFromGateway)
                    {
                        PublicVariable.groupCheckNeedSendAddress[g, i] = ai.GroupInclude[g];
                    }
                    if (ai.GroupInclude[g] == 1)
                    {
                        // Groups are shown 1-based: flags set at g=0 and g=2 give "1,3".
                        groups += (groups == "" ? "" : ",") + (g + 1).ToString();
                    }
                }
                // Twenty cells, matching the grid's columns: address, exists, groups, remark, then
                // S1 to S16 in cells 4 to 19.
                object[] values = new object[20];
                values[0] = "A" + i.ToString();
                values[1] = ai.IsExsit;
                values[2] = groups;
                // Remarks exist only in this form's array, filled by editing column 3.
                values[3] = StrAddressRemark[i];
                for (int k = 0; k < 16; k++)
                {
                    values[4 + k] = ai.SceneLevel[k].ToString();
                }
                dgvAddress.Rows.Add(values);
            }
        }

        /// <summary>
        /// 灯测试或组编辑改过的组写回地址信息
        /// </summary>
        private void SaveGroups()
        {
            for (int i = 0; i < 64; i++)
            {
                for (int g = 0; g < 16; g++)
                {
                    // Must run after the dialog closes and before ShowAddressInfo, because
                    // ShowAddressInfo rewrites groupAddressInfo from DL and would otherwise
                    // discard the dialog's changes.
                    DL.addressinfo[i].GroupInclude[g] = PublicVariable.groupAddressInfo[g, i];
                }
            }
        }

        /// <summary>
        /// 组地址 "主/中/子": 主0-15, 中0-7, 子0-255
        /// </summary>
        private static bool CheckGroupAddress(string address)
        {
            string[] parts = address.Split('/');
            // Example: "1/2/3" passes, "16/0/0" fails the main range, and "1/2" fails the part
            // count.
            return parts.Length == 3 && PublicFunction.IsRightNumStringMode(parts[0], 0, 15)
                && PublicFunction.IsRightNumStringMode(parts[1], 0, 7) && PublicFunction.IsRightNumStringMode(parts[2], 0, 255);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string request = txtRequest.Text.Trim();
            string response = txtResponse.Text.Trim();
            if (!CheckGroupAddress(request) || !CheckGroupAddress(response))
            {
                MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00000"), PublicVariable.StrWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // DL takes the new addresses only after the database update succeeds, so a failed save
            // leaves DL unchanged.
            if (DeviceInfo.AlterDALIGroupAddress(request, response, DeviceID))
            {
                DL.Requeststring = request;
                DL.Responsestring = response;
                MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00001"), PublicVariable.StrInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00002"), PublicVariable.StrError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 读(0)或写(1)64个地址的信息: USB方式用 FrmDownloadShow, KNXnet/IP 方式用 FrmDownloadShowForDALI
        /// </summary>
        private void TransferAddressInfo(byte downorupload)
        {
            // An empty payload: the dialogs work from DL and the direction code.
            byte[] data = new byte[0];
            if (PublicVariable.CommunicateMode == CommunicationMode.USB)
            {
                new FrmDownloadShow(DeviceAddress, data, DL, downorupload).ShowDialog();
            }
            else
            {
                new FrmDownloadShowForDALI(DeviceAddress, data, tslblDownloadModeValue, DL, downorupload).ShowDialog();
            }
            // Only a read (0) records the result as the gateway's current groups; after a write
            // the flag is false.
            ShowAddressInfo(downorupload == 0);
        }

        private void tsbRead_Click(object sender, EventArgs e)
        {
            TransferAddressInfo(0);
        }

        private void tsbWrite_Click(object sender, EventArgs e)
        {
            TransferAddressInfo(1);
        }

        private void tsbReadScene_Click(object sender, EventArgs e)
        {
            // Scene codes 2 (read) and 3 (write) always go through FrmDownloadShow, whatever the
            // communication mode.
            new FrmDownloadShow(DeviceAddress, new byte[0], DL, 2).ShowDialog();
            ShowAddressInfo(false);
        }

        private void tsbWriteScene_Click(object sender, EventArgs e)
        {
            new FrmDownloadShow(DeviceAddress, new byte[0], DL, 3).ShowDialog();
            ShowAddressInfo(false);
        }

        /// <summary>
        /// 写入所选地址的场景
        /// </summary>
        private void btnWriteScene_Click(object sender, EventArgs e)
        {
            if (dgvAddress.CurrentRow == null) return;
            // The grid row index is the DALI address (0 to 63). Success is read from
            // PublicVariable.IsManageScenesInfoSuccess once the dialog closes.
            new FrmProgress(3, DL, (byte)dgvAddress.CurrentRow.Index).ShowDialog();
            if (PublicVariable.IsManageScenesInfoSuccess)
            {
                MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00003"), PublicVariable.StrInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00004"), PublicVariable.StrError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            ShowAddressInfo(false);
        }

        /// <summary>
        /// 备注与场景亮度(0-255)的输入
        /// </summary>
        private void dgvAddress_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string value = Convert.ToString(dgvAddress[e.ColumnIndex, e.RowIndex].Value);
            if (e.ColumnIndex == 3)
            {
                // Any text is accepted, including empty.
                StrAddressRemark[e.RowIndex] = value;
            }
            else if (e.ColumnIndex >= 4)
            {
                DALI.AddressInfo ai = DL.addressinfo[e.RowIndex];
                // Scene columns 4 to 19 map to SceneLevel 0 to 15; for example, column 6 is S3 and
                // SceneLevel[2]. Invalid input restores the stored level in the cell before the
                // warning is shown.
                if (PublicFunction.IsRightNumStringMode(value, 0, 255))
                {
                    ai.SceneLevel[e.ColumnIndex - 4] = Convert.ToByte(value);
                }
                else
                {
                    dgvAddress[e.ColumnIndex, e.RowIndex].Value = ai.SceneLevel[e.ColumnIndex - 4].ToString();
                    MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00005"), PublicVariable.StrWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void btnLampTest_Click(object sender, EventArgs e)
        {
            // The remark array is passed so the window can show each address's remark.
            FrmLamTest frm = new FrmLamTest(cbGroup.SelectedIndex, DL, DeviceAddress, DeviceRemark, DeviceID, StrAddressRemark);
            frm.ShowDialog();
            SaveGroups();
            ShowAddressInfo(false);
        }

        private void btnGroupEdit_Click(object sender, EventArgs e)
        {
            FrmDALIGroupEdit frm = new FrmDALIGroupEdit(cbGroup.SelectedIndex, DL, DeviceAddress, DeviceRemark, DeviceID, StrAddressRemark);
            // Only the group-edit window is localized here; the lamp-test window is opened without
            // this call.
            Localization.ReadLanguage(frm);
            frm.ShowDialog();
            SaveGroups();
            ShowAddressInfo(false);
        }

        /// <summary>
        /// 从地址信息文件导入所选地址的信息
        /// </summary>
        private void tsbImport_Click(object sender, EventArgs e)
        {
            if (dgvAddress.CurrentRow == null) return;
            // The row is captured before the file dialog opens, so the import targets the row
            // selected at the click.
            int index = dgvAddress.CurrentRow.Index;
            if (ofdAddressInfo.ShowDialog() == DialogResult.OK)
            {
                new FrmAddressInfo(ofdAddressInfo.FileName, DL, index).ShowDialog();
                ShowAddressInfo(false);
            }
        }

        private void tsbCommunication_Click(object sender, EventArgs e)
        {
            new FrmCommunicationModeSetup().ShowDialog();
            // Redraws the mode labels, since the setup dialog may have changed
            // PublicVariable.CommunicateMode.
            ShowCommunicationMode();
        }

        #region 窗口初始化
        private ToolStrip tsDevice;
        private ToolStripLabel tslblAddress;
        private ToolStripLabel tslblAddressValue;
        private ToolStripLabel tslblRemark;
        private ToolStripLabel tslblRemarkValue;
        private ToolStripLabel tslblDownlaodMode;
        private ToolStripLabel tslblDownloadModeValue;
        private ToolStripLabel tsldownloadways;
        private ToolStripLabel tsldownlaodwaysvalue;
        private ToolStrip tsDALI;
        private ToolStripButton tsbCommunication;
        private ToolStripButton tsbRead;
        private ToolStripButton tsbWrite;
        private ToolStripButton tsbReadScene;
        private ToolStripButton tsbWriteScene;
        private ToolStripButton tsbImport;
        private GroupBox grpGroupAddress;
        private Label lbRequest;
        private TextBox txtRequest;
        private Label lbResponse;
        private TextBox txtResponse;
        private Button btnSave;
        private Label lbGroup;
        private ComboBox cbGroup;
        private Button btnLampTest;
        private Button btnGroupEdit;
        private Button btnWriteScene;
        private DataGridView dgvAddress;
        private OpenFileDialog ofdAddressInfo;

        /// <summary>
        /// Column order must stay in step with the values array in ShowAddressInfo and the column
        /// indexes in dgvAddress_CellEndEdit. The controls are added fill-first, so the docked
        /// toolbars and group box take the top and the grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            tsDevice = new ToolStrip();
            tslblAddress = new ToolStripLabel { Name = "tslblAddress", Text = "设备地址：" };
            tslblAddressValue = new ToolStripLabel { Name = "tslblAddressValue" };
            tslblRemark = new ToolStripLabel { Name = "tslblRemark", Text = "备    注：" };
            tslblRemarkValue = new ToolStripLabel { Name = "tslblRemarkValue" };
            tslblDownlaodMode = new ToolStripLabel { Name = "tslblDownlaodMode", Text = "下载模式：" };
            tslblDownloadModeValue = new ToolStripLabel { Name = "tslblDownloadModeValue" };
            tsldownloadways = new ToolStripLabel { Name = "tsldownloadways", Text = "NetIP下载方式：" };
            tsldownlaodwaysvalue = new ToolStripLabel { Name = "tsldownlaodwaysvalue" };
            tsDevice.Name = "tsDevice";
            tsDevice.Items.AddRange(new ToolStripItem[] { tslblAddress, tslblAddressValue, new ToolStripSeparator(), tslblRemark, tslblRemarkValue, new ToolStripSeparator(), tslblDownlaodMode, tslblDownloadModeValue, tsldownloadways, tsldownlaodwaysvalue });

            tsDALI = new ToolStrip();
            tsbCommunication = new ToolStripButton { Name = "tsbCommunication", Text = "通讯方式", DisplayStyle = ToolStripItemDisplayStyle.Text };
            tsbRead = new ToolStripButton { Name = "tsbRead", Text = "读取地址信息", DisplayStyle = ToolStripItemDisplayStyle.Text };
            tsbWrite = new ToolStripButton { Name = "tsbWrite", Text = "写入地址信息", DisplayStyle = ToolStripItemDisplayStyle.Text };
            tsbReadScene = new ToolStripButton { Name = "tsbReadScene", Text = "读取场景", DisplayStyle = ToolStripItemDisplayStyle.Text };
            tsbWriteScene = new ToolStripButton { Name = "tsbWriteScene", Text = "写入场景", DisplayStyle = ToolStripItemDisplayStyle.Text };
            tsbImport = new ToolStripButton { Name = "tsbImport", Text = "导入地址信息", DisplayStyle = ToolStripItemDisplayStyle.Text };
            tsbCommunication.Click += new EventHandler(tsbCommunication_Click);
            tsbRead.Click += new EventHandler(tsbRead_Click);
            tsbWrite.Click += new EventHandler(tsbWrite_Click);
            tsbReadScene.Click += new EventHandler(tsbReadScene_Click);
            tsbWriteScene.Click += new EventHandler(tsbWriteScene_Click);
            tsbImport.Click += new EventHandler(tsbImport_Click);
            tsDALI.Name = "tsDALI";
            tsDALI.Items.AddRange(new ToolStripItem[] { tsbCommunication, new ToolStripSeparator(), tsbRead, tsbWrite, new ToolStripSeparator(), tsbReadScene, tsbWriteScene, new ToolStripSeparator(), tsbImport });

            grpGroupAddress = new GroupBox { Name = "grpGroupAddress", Text = "组地址", Dock = DockStyle.Top, Height = 84 };
            lbRequest = new Label { Name = "lbRequest", Text = "请求组地址：", Location = new Point(10, 24), AutoSize = true };
            txtRequest = new TextBox { Name = "txtRequest", Location = new Point(220, 21), Width = 100 };
            lbResponse = new Label { Name = "lbResponse", Text = "回应组地址：", Location = new Point(10, 53), AutoSize = true };
            txtResponse = new TextBox { Name = "txtResponse", Location = new Point(220, 50), Width = 100 };
            btnSave = new Button { Name = "btnSave", Text = "保存", Location = new Point(340, 48), Width = 90 };
            btnSave.Click += new EventHandler(btnSave_Click);
            lbGroup = new Label { Name = "lbGroup", Text = "组：", Location = new Point(470, 24), AutoSize = true };
            cbGroup = new ComboBox { Name = "cbGroup", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(540, 21), Width = 90 };
            btnLampTest = new Button { Name = "btnLampTest", Text = "灯测试", Location = new Point(640, 19), Width = 140 };
            btnLampTest.Click += new EventHandler(btnLampTest_Click);
            btnGroupEdit = new Button { Name = "btnGroupEdit", Text = "组编辑", Location = new Point(790, 19), Width = 140 };
            btnGroupEdit.Click += new EventHandler(btnGroupEdit_Click);
            btnWriteScene = new Button { Name = "btnWriteScene", Text = "写入所选地址的场景", Location = new Point(640, 48), Width = 290 };
            btnWriteScene.Click += new EventHandler(btnWriteScene_Click);
            grpGroupAddress.Controls.AddRange(new Control[] { lbRequest, txtRequest, lbResponse, txtResponse, btnSave, lbGroup, cbGroup, btnLampTest, btnGroupEdit, btnWriteScene });

            dgvAddress = new DataGridView { Name = "dgvAddress", Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.CellSelect, MultiSelect = false };
            dgvAddress.Columns.Add(new DataGridViewTextBoxColumn { Name = "clAddress", HeaderText = "地址", ReadOnly = true, Width = 50 });
            dgvAddress.Columns.Add(new DataGridViewCheckBoxColumn { Name = "clExist", HeaderText = "存在", ReadOnly = true, Width = 50 });
            dgvAddress.Columns.Add(new DataGridViewTextBoxColumn { Name = "clGroups", HeaderText = "所在组", ReadOnly = true, Width = 120 });
            dgvAddress.Columns.Add(new DataGridViewTextBoxColumn { Name = "clRemark", HeaderText = "备注", Width = 100 });
            for (int k = 1; k <= 16; k++)
            {
                dgvAddress.Columns.Add(new DataGridViewTextBoxColumn { Name = "clScene" + k.ToString(), HeaderText = "S" + k.ToString(), Width = 38 });
            }
            dgvAddress.CellEndEdit += new DataGridViewCellEventHandler(dgvAddress_CellEndEdit);

            ofdAddressInfo = new OpenFileDialog { Filter = "*.ini|*.ini|*.*|*.*" };

            Controls.Add(dgvAddress);
            Controls.Add(grpGroupAddress);
            Controls.Add(tsDALI);
            Controls.Add(tsDevice);
            ClientSize = new Size(1000, 700);
            Font = new Font("Calibri", 11.25F);
            Name = "frmDALI";
            Text = "DALI";
            Load += new EventHandler(frmDALI_Load);
            FormClosed += new FormClosedEventHandler(frmDALI_FormClosed);
        }
        #endregion
    }
}
