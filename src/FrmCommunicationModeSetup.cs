/*
 * Lets the user choose USB or NetIP communication, edit the matching parameters and store them
 * through PublicVariable and PublicFunction.SaveCommunicationInfo. On load the form lists HID
 * devices, copies the current settings into the controls and then lays out the panels.
 * rbUsb_CheckedChanged drives the layout through SetModeShow, rbPtoP_CheckedChanged discovers
 * point-to-point servers, and cbServer_TextChanged writes the chosen server straight into
 * PublicVariable. The load way and the server therefore change as soon as they are clicked, while
 * the mode, IP, port and USB IDs are copied only by btnSave_Click.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using KnxCommunication;
namespace EnviorEib3._5
{
    public partial class FrmCommunicationModeSetup : Form
    {
        
        /// <summary>
        /// Section under which messages are read from PublicVariable.iniOthers: key 00000 is shown
        /// when no USB device is selected, and 00001 after a save.
        /// </summary>
        private string strSection = "FrmCommunicationModeSetup";

        #region 成员变量定义
        /// <summary>
        /// Opened in FrmCommunicationModeSetup_Load on ConfigureInfo\CommunicationMode.ini under
        /// the application's startup folder.
        /// </summary>
        private IniReaderWriter ini;
        /// <summary>
        /// usb设备，存储diveceinterface路径
        /// </summary>
        private List<string> UsbPath;
        /// <summary>
        /// Filled at load. SetModeShow adds their names to cboUsbDevice in the same order, so
        /// btnSave_Click can use cboUsbDevice.SelectedIndex as an index into this list. SetModeShow
        /// skips the listing when this is null.
        /// </summary>
        private List<UsbHidDevice> hidDevices;
        #endregion
        #region 构造方法定义
        public FrmCommunicationModeSetup()
        {
            // Runs before Localization.ReadLanguage so that every control it may relabel already
            // exists.
            InitializeComponent();
            Localization.ReadLanguage(this);
        }
        #endregion
        #region 成员方法定义
        /// <summary>
        /// USB单选按钮修改后，显示常应的参数界面
        /// </summary>
        /// <param name="sender">发送者，USB单选按钮</param>
        /// <param name="e">事件方法参数</param>
        private void rbUsb_CheckedChanged(object sender, EventArgs e)
        {
            // rbUsb raises CheckedChanged both when it gains and when it loses the check, so this
            // runs on every USB/NetIP switch and first clears the previous save message.
            // GetCommunicationInfo also calls it directly.
            lblSaveHint.Visible = false;

            bool isNetipShow = false;
            if (rbNetip.Checked)
            {
                isNetipShow = true;
            }
            else
            {
                isNetipShow = false;
            }
            SetModeShow(isNetipShow);
        }
        /// <summary>
        /// 储存参数设置
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">方法参数</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (rbNetip.Checked)
            {
                PublicVariable.CommunicateMode = CommunicationMode.NetIP;
                PublicVariable.NetipCommunicationIp = txtIP.Text;
                PublicVariable.NetipCommunicationPort = int.Parse(txtPort.Text);
                // Settings are saved only when one of the two load-way buttons is checked. The
                // load way itself is not set here, because rbPtoP_CheckedChanged already stored it
                // when it was clicked.
                if (rbBroadcast.Checked)
                {
                    PublicFunction.SaveCommunicationInfo();
                    lblSaveHint.Text = PublicVariable.iniOthers.ReadValue(strSection, "00001");
                    lblSaveHint.Visible = true;
                }
                else if (rbPtoP.Checked)
                {
                    PublicFunction.SaveCommunicationInfo();
                    lblSaveHint.Text = PublicVariable.iniOthers.ReadValue(strSection, "00001");
                    lblSaveHint.Visible = true;
                }
            }
            else
            {
                // Guards the hidDevices lookup below: an empty list or no selection shows message
                // 00000 and leaves the stored settings untouched.
                if (cboUsbDevice.Items.Count == 0 || cboUsbDevice.SelectedIndex < 0)
                {
                    MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection,"00000"), 
                        PublicVariable.StrInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                PublicVariable.CommunicateMode = CommunicationMode.USB;
                // Only VID and PID are kept, so the device is found again by these IDs, as
                // SetModeShow does, not by its name or list position.
                PublicVariable.UsbCommunicationVid = hidDevices[cboUsbDevice.SelectedIndex].VendorID;
                PublicVariable.UsbCommunicationPid = hidDevices[cboUsbDevice.SelectedIndex].ProductID;

                PublicFunction.SaveCommunicationInfo();
                lblSaveHint.Text = PublicVariable.iniOthers.ReadValue(strSection, "00001");
                lblSaveHint.Visible = true;
               
            }           
        }
        /// <summary>
        /// 关闭当前窗口
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">方法参数</param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 文本框中添加的内容必须都是数字.
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">方法参数</param>
        private void txtIP_KeyPress(object sender, KeyPressEventArgs e)
        {
            //除数字按键、退格键和小数点外的其他按键屏蔽掉
            if ((!Char.IsNumber(e.KeyChar)) && (e.KeyChar != (char)8) && e.KeyChar != '.')
            {
                // Marking the key handled drops it, so only digits, dots and backspace (char 8)
                // get through.
                e.Handled = true;
            }
        }
        /// <summary>
        /// 文本框中添加的内容必须都是数字.
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">方法参数</param>
        private void txtPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            //除数字按键和退格键外的其他按键屏蔽掉
            if ((!Char.IsNumber(e.KeyChar)) && (e.KeyChar != (char)8))
            {
                // Same filter as txtIP_KeyPress, without the dot.
                e.Handled = true;
            }
        }
        /// <summary>
        /// 窗体加载时,使窗体初始化
        /// </summary>
        /// <param name="sender">窗体</param>
        /// <param name="e">事件</param>
        private void FrmCommunicationModeSetup_Load(object sender, EventArgs e)
        {
            // Order matters: hidDevices must be filled before GetCommunicationInfo, because it
            // ends in SetModeShow, which lists those devices in USB mode.
            SetFrmSize();
            //读取USB设备信息
            hidDevices = KnxUSBCommunicate.FindHidUsbDevice();
            //查找Communication档文件
            ini = new IniReaderWriter(Application.StartupPath + "\\ConfigureInfo\\CommunicationMode.ini");
            //获取通讯参数
            GetCommunicationInfo();
        }

        /// <summary>
        /// 调整窗体大小控件的位置
        /// </summary>
        private void SetFrmSize()
        {
            // With grpMode 301 wide the form becomes 334 wide, leaving one column; the next lines
            // move the NetIP controls from the designer's right-hand column into it.
            this.Width = grpMode.Width + 33;

            grpNetip.Left = grpSetUSB.Left;
            grploadway.Left = grpSetUSB.Left;
            panelserver.Left = grpSetUSB.Left;
            // With the designer's sizes this is 75 + 70 + 10 = 155, space that grpNetip also
            // occupies; SetModeShow and rbPtoP_CheckedChanged show only one of the two at a time.
            panelserver.Top = grploadway.Bottom+10;
        }
        /// <summary>
        /// 设置通讯方式参数布局
        /// </summary>
        /// <param name="isNetipShow">是否显示Netip</param>
        private void SetModeShow(bool isNetipShow)
        {
            grpNetip.Visible = isNetipShow;
            grploadway.Visible = isNetipShow;

            grpSetUSB.Visible = !isNetipShow;

            // isNetipShow mirrors rbNetip in every shown call, so this always hides the panel; the
            // NetIP branch below decides its final visibility.
            if (rbNetip.Checked)
                panelserver.Visible = !isNetipShow;
            else
                panelserver.Visible = false;

            if (isNetipShow)
            {
                // Reloads the fields from PublicVariable, so IP or port edits not yet saved are
                // discarded on every mode switch.
                txtIP.Text = PublicVariable.NetipCommunicationIp;
                txtPort.Text = PublicVariable.NetipCommunicationPort.ToString();

                // Changing rbPtoP here raises rbPtoP_CheckedChanged, which runs server discovery
                // while NetIP is selected; if the button is already in that state, no event fires.
                if (PublicVariable.netipdownloadways == NetipDownLoadWays.PointToPoint)
                    rbPtoP.Checked = true;
                else
                    rbBroadcast.Checked = true;

                if (rbPtoP.Checked)
                {
                    grpNetip.Visible = false;
                    panelserver.Visible = true;
                }
                else
                {
                    grpNetip.Visible = true;
                    panelserver.Visible = false;
                }
            }
            else
            {
                //获得Usb设备

                //清空usb设备名称，及设备地址
                cboUsbDevice.Items.Clear();
                UsbPath = new List<string>();
                if (hidDevices!=null)
                    foreach (UsbHidDevice device in hidDevices)
			        {
                        cboUsbDevice.Items.Add(device.DeviceName);
                        // Setting Text on this DropDownList selects the device whose VID and PID
                        // match the stored ones. With no match nothing is selected, and
                        // btnSave_Click refuses to save until the user picks one.
                        if (device.VendorID == PublicVariable.UsbCommunicationVid &&
                            device.ProductID == PublicVariable.UsbCommunicationPid)
                        {
                            cboUsbDevice.Text = device.DeviceName;
                        }
			        }
            }
        }
        /// <summary>
        /// 获取通讯参数
        /// </summary>
        private void GetCommunicationInfo()
        {
            if (PublicVariable.CommunicateMode == CommunicationMode.USB)
            {
                // rbUsb starts unchecked, so checking it raises its layout handler. Checking
                // rbNetip leaves rbUsb unchanged and raises only the empty rbNetip handler, which
                // is why rbUsb_CheckedChanged is called explicitly below.
                rbUsb.Checked = true;
            }
            else
            {
                rbNetip.Checked = true;
                txtIP.Text = PublicVariable.NetipCommunicationIp;
                txtPort.Text = PublicVariable.NetipCommunicationPort.ToString();

                // rbNetip is already checked at this point, so checking rbPtoP here starts server
                // discovery.
                if (PublicVariable.netipdownloadways == NetipDownLoadWays.PointToPoint)
                    rbPtoP.Checked = true;
                else
                    rbBroadcast.Checked = true;
            }
            //此方法必须在所有地方之后，否则会反复使的USB设备的名称又被重新赋值
            rbUsb_CheckedChanged(null,null);
        }
        /// <summary>
        /// Left empty: the same switch also toggles rbUsb, whose handler does the layout.
        /// </summary>
        private void rbNetip_CheckedChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 点对点模式选中时查找服务器并填充服务器列表
        /// </summary>
        /// <param name="sender">点对点模式单选按钮</param>
        /// <param name="e">事件方法参数</param>
        private void rbPtoP_CheckedChanged(object sender, EventArgs e)
        {
            // rbBroadcast has no handler; choosing it unchecks rbPtoP, so the switch to broadcast
            // also lands here and takes the else branch. Outside NetIP mode nothing happens.
            if (rbNetip.Checked)
            {
                if (rbPtoP.Checked)
                {
                    Cursor.Current = Cursors.WaitCursor;

                    grpNetip.Visible = false;
                    panelserver.Visible = true;
                    PublicVariable.netipdownloadways = NetipDownLoadWays.PointToPoint;

                    // Fills KnxNetIPAnotherCommunicate.RouterIPList, which is read right after;
                    // the wait cursor covers this call.
                    KnxNetIPAnotherCommunicate.getServerList();

                    cbServer.Items.Clear();
                    for (int i = 0; i < KnxNetIPAnotherCommunicate.RouterIPList.Count; i++)
                    {
                        cbServer.Items.Add(KnxNetIPAnotherCommunicate.RouterIPList[i]);
                    }
                    // Selecting raises cbServer_TextChanged, which stores the server: the saved one
                    // when it answered, the first one when none was saved. A saved server that did
                    // not answer stays saved and nothing is selected.
                    if (cbServer.Items.Count != 0)
                        cbServer.SelectedIndex = PublicVariable.NetipPtoPCommunicationIP == "" ? 0 : cbServer.Items.IndexOf(PublicVariable.NetipPtoPCommunicationIP);

                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    grpNetip.Visible = true;
                    panelserver.Visible = false;
                    // The load way is stored at once, before btnSave_Click is pressed.
                    PublicVariable.netipdownloadways = NetipDownLoadWays.Broadcast;
                }
            }
        }
        /// <summary>
        /// 服务器选择发生变化后.保持变化值
        /// </summary>
        /// <param name="sender">发送者.服务器控件</param>
        /// <param name="e">事件参数</param>
        private void cbServer_TextChanged(object sender, EventArgs e)
        {
            // Wired to both TextChanged and SelectedIndexChanged, so one selection can run this
            // twice with the same text.
            PublicVariable.NetipPtoPCommunicationIP = cbServer.Text;
            KnxNetIPAnotherCommunicate.SelectRouterIP = PublicVariable.NetipPtoPCommunicationIP;
        }
        private void FrmCommunicationModeSetup_FormClosing(object sender, FormClosingEventArgs e)
        {
            
        }
        #endregion

    }
}
