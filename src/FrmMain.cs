/*
 * Main window that lists configured devices in a grid and sends each user action to the matching
 * data or editor class. The constructor reads the saved language and communication settings, sets
 * the window title for the active build, and picks the language INI that PublicVariable.iniOthers
 * then serves for every message and caption here. Load fills the grid for the active build,
 * applies the saved skin and passes the saved interface name to KnxFalconCommunicate. The grid
 * handlers address cells by column position: 0 index, 1 address, 2 model, 3 remark, 4 device ID, 5
 * editing flag. Each device's type ID is looked up from its model name, and that ID decides which
 * delete routine or editor form handles it.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO.Ports;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Principal;
using System.Windows.Forms;
using System.IO;
using EIBA.Interop.Falcon;
using System.Text;
namespace EnviorEib3._5
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Section name looked up in the language INI for every message and caption this form reads
        /// through iniOthers.
        /// </summary>
        private string strSection = "FrmMain";

        public FrmMain()
        {
            InitializeComponent();

            // Language is read before communication info and before Localization.ReadLanguage, so
            // the controls are captioned in the saved language.
            PublicFunction.ReadProgramLanguage();
            PublicFunction.ReadCommunicationInfo();
            // The title is built only after ProgramName may be replaced for the SELDEREN or Acematic
            // builds, so those builds show their own name.
            Localization.ReadLanguage(this);
            if (PublicVariable.isSELDEREN)
            {
                PublicVariable.ProgramName = PublicVariable.SELDEREN_Version;
            }
            else if(PublicVariable.isAcematic)
            {
                PublicVariable.ProgramName = PublicVariable.Acematic_Version;
            }
            Text = PublicVariable.ProgramName + " " + PublicVariable.ProgramVersion;
            // Any language value other than the Chinese constant falls back to the English menu
            // check and Eng.ini.
            if (PublicVariable.ProgramLanguage == PublicVariable.constChanese)
            {
                tsmiChinese.Checked = true;
                tsmiEnglish.Checked = false;
                // iniOthers must be assigned before SetSkinTest below and before any handler shows
                // a message, because all of them read their text from it.
                PublicVariable.iniOthers = new IniReaderWriter(Application.StartupPath + @"\Language\Chn.ini");
            }
            else
            {
                tsmiChinese.Checked = false;
                tsmiEnglish.Checked = true;
                PublicVariable.iniOthers = new IniReaderWriter(Application.StartupPath + @"\Language\Eng.ini");
            }
            SetSkinTest();
        }

        /// <summary>
        /// Turns a fixed-length byte buffer into text, stopping at the first zero byte and
        /// returning "" for null, empty or blank buffers.
        /// </summary>
        public static string Byte2String(byte[] bytTmp)
        {
            string StrTmp = "";
            if (bytTmp == null || bytTmp.Length == 0)
            {
                return "";
            }
            else
            {
                try
                {
                    // A buffer that starts with two zero bytes, or with three 0xFF bytes, is
                    // treated as unset and yields "".
                    if (bytTmp[0] == 0 && bytTmp[1] == 0)
                    {
                        return "";
                    }
                    if (bytTmp[0] == 0xFF && bytTmp[1] == 0xFF && bytTmp[2] == 0xFF)
                    {
                        return "";
                    }

                    // Every byte from the first zero onward is overwritten with zero in the
                    // caller's own array. Example: {0x41,0x42,0x00,0x43} becomes {0x41,0x42,0,0},
                    // which decodes to "AB" plus two NULs, and the trims below reduce that to
                    // "AB".
                    for (int i = 0; i < bytTmp.Length; i++)
                    {
                        if (bytTmp[i] == 0)
                        {
                            for (int j = i; j < bytTmp.Length; j++)
                            {
                                bytTmp[j] = 0;
                            }
                            break;
                        }
                    }

                    // Decoding uses the system default encoding, so multi-byte text depends on the
                    // machine's code page.
                    StrTmp = System.Text.Encoding.Default.GetString(bytTmp);
                    StrTmp = StrTmp.TrimStart(new char[] { (Char)0 });
                    StrTmp = StrTmp.TrimEnd(new char[] { (Char)0 });
                }
                catch
                {
                }
                // Any exception above, such as an index past the end of a buffer shorter than
                // three bytes, is swallowed, and the text decoded so far (possibly "") is
                // returned.
                return StrTmp.Trim();
            }

        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Each build flag has its own loader that fills the grid. The grid's RowsAdded handler
            // keeps the count label in step as rows arrive.
            if (PublicVariable.isSELDEREN)
                DeviceInfo.ReadDeviceListToDatagridViewForSELDEREN(this.dgvDeviceList);
            else if (PublicVariable.isAcematic)
                DeviceInfo.ReadDeviceListToDatagridViewForAcematic(this.dgvDeviceList);
            else
                DeviceInfo.ReadDeviceListToDatagridView(this.dgvDeviceList);
            // SetSkin blanks the system-menu captions when a skin file is chosen. SetSkinTest runs
            // afterwards so the localized captions are put back.
            SetSkin();
            SetSkinTest();
            // The interface name saved by the communication dialog is shown in the status bar. It
            // is also stored in KnxFalconCommunicate's static strInterface for the communication
            // code to read.
            IniReaderWriter iniTmp = new IniReaderWriter(Application.StartupPath + @"\ConfigureInfo\CommunicationMode.ini");
            string strInterface = iniTmp.ReadValue("Connection", "Name");
            this.tslConnValue.Text = strInterface;
            KnxCommunication.KnxFalconCommunicate.strInterface = strInterface;
        }

        /// <summary>
        /// Shows one message box for each network interface whose type is Ethernet, giving its name
        /// and description.
        /// </summary>
        private void getEtherNet()
        {
            NetworkInterface[] nicArr = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface ni in nicArr)
            {
                if (ni.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                {
                    MessageBox.Show((ni.Name.ToString() + "-" + ni.Description.ToString()));
                }
            }
        }
        /// <summary>
        /// Uses a WMI query over adapter configurations. For each IP-enabled adapter it takes the
        /// MAC address and the first entry of its IPAddress array, and collects both in local
        /// lists.
        /// </summary>
        private void getcurrentmac()
        {
            ManagementObjectSearcher query = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection queryCollection = query.Get();

            List<string> ips = new List<string>();
            List<string> macs = new List<string>();
            string ip = string.Empty;//定义变量

            foreach (ManagementObject mo in queryCollection)
            {
                if ((bool)mo["IPEnabled"])
                {
                    string[] addresses = (string[])mo["IPAddress"];//定义数组
                    macs.Add((string)mo["MacAddress"]);
                    ip = addresses[0];
                    ips.Add(ip);
                }
                // Each management object is disposed once it has been examined, whether or not it
                // was IP-enabled.
                mo.Dispose();
            }
        }

        /// <summary>
        /// 设置皮肤
        /// </summary>
        private void SetSkinTest()
        {
            // Fills the skin engine's close, maximize and minimize captions from entries in this
            // form's language section.
            skinMain.ResSysMenuClose = PublicVariable.iniOthers.ReadValue(strSection, "00006");
            skinMain.ResSysMenuMax = PublicVariable.iniOthers.ReadValue(strSection, "00007");
            skinMain.ResSysMenuMin = PublicVariable.iniOthers.ReadValue(strSection, "00008");
        }

        /// <summary>
        /// 设置Skin
        /// </summary>
        private void SetSkin()
        {
            // Skin 0 means no skin file. Any other ID maps to a file under the Skin folder; for
            // example, ID 3 gives StartupPath + "\Skin\3.ssk".
            int skinId = PublicFunction.ReadSkinID();
            if (skinId == 0)
            {
                skinMain.SkinFile = "";
            }
            else
            {
                string strSkinPath = Application.StartupPath + string.Format(@"\Skin\{0}.ssk", skinId);
                skinMain.SkinFile = strSkinPath;

                // With a skin file loaded, the system-menu captions are cleared here. Callers that
                // want localized captions call SetSkinTest afterwards.
                skinMain.ResSysMenuClose = "";
                skinMain.ResSysMenuMax = "";
                skinMain.ResSysMenuMin = "";
            }

            // Every drop-down entry is cast to ToolStripMenuItem and its Tag compared to the ID.
            // Only the matching entry ends up checked, and an entry of another type here would
            // throw.
            foreach (ToolStripMenuItem tsiItem in tsiSkin.DropDownItems)
            {
                if (tsiItem.Tag.ToString() == skinId.ToString())
                {
                    tsiItem.Checked = true;
                }
                else
                {
                    tsiItem.Checked = false;
                }
            }
        }
        /// <summary>
        /// 通讯模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsiCommunicationMode_Click(object sender, EventArgs e)
        {
            // The dialog gets the currently shown interface name. After it closes, the status bar
            // is reloaded from the INI, so it shows whatever the dialog saved.
            FrmCommunication frmTmp = new FrmCommunication(tslConnValue.Text.Trim());
            frmTmp.ShowDialog();
            IniReaderWriter iniTmp = new IniReaderWriter(Application.StartupPath + @"\ConfigureInfo\CommunicationMode.ini");
            this.tslConnValue.Text = iniTmp.ReadValue("Connection", "Name");
        }

        /// <summary>
        /// 添加设备
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsiAdd_Click(object sender, EventArgs e)
        {
            // The add dialog receives the grid itself so it can append rows. RowsAdded then
            // updates the count.
            FrmAddDevice frmTmp = new FrmAddDevice(this.dgvDeviceList);
            frmTmp.ShowDialog();
        }

        private void dgvDeviceList_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right click on a data cell selects that row and makes it current, so the context
            // menu's Edit and Delete act on the row under the mouse. Clicks on headers (index -1)
            // are ignored.
            if (e.Button == MouseButtons.Right && e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                dgvDeviceList.ClearSelection();
                dgvDeviceList.Rows[e.RowIndex].Selected = true;
                dgvDeviceList.CurrentCell = dgvDeviceList.Rows[e.RowIndex].Cells[e.ColumnIndex];
            }
        }

        /// <summary>
        /// 是否以管理员身份运行
        /// </summary>
        /// <returns></returns>
        public static bool IsAdministrator()
        {
            // True when the current Windows identity belongs to the built-in Administrators role.
            WindowsIdentity current = WindowsIdentity.GetCurrent();
            WindowsPrincipal windowsPrincipal = new WindowsPrincipal(current);
            return windowsPrincipal.IsInRole(WindowsBuiltInRole.Administrator);
        }
        /// <summary>
        /// 删除所有设备
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsiDelete_Click(object sender, EventArgs e)
        {
            // An empty grid does nothing. Otherwise every row's column 5 is cast to bool, so each
            // row must hold a bool editing flag.
            if (dgvDeviceList.RowCount > 0)
            {
                for (int i = 0; i < dgvDeviceList.RowCount; i++)
                {
                    if ((bool)dgvDeviceList[5, i].Value)
                    {
                        // The first row still marked as being edited stops the whole clear, and
                        // its physical address is named in the message.
                        MessageBox.Show(string.Format(PublicVariable.iniOthers.ReadValue(strSection, "00000"), dgvDeviceList[1, i].Value), PublicVariable.StrInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                // The confirmation defaults to Cancel (Button2), so pressing Enter does not
                // delete.
                DialogResult result = MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00002"), PublicVariable.StrWarning, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.OK)
                {
                    // Stored records are removed through DeviceInfo and through each device-family
                    // delete routine in IrCodeClass, before the grid is cleared. Clearing the grid
                    // raises RowsRemoved and resets the count label.
                    DeviceInfo.Delete(0, 1);
                    IrCodeClass.DeleteALLIRDevice();
                    IrCodeClass.DeleteALLDALIDevice();
                    IrCodeClass.DeleteALLMPT14Device();
                    IrCodeClass.DeleteALLMPTLCDevice();
                    IrCodeClass.DeleteAllOLEDDevice();
                    IrCodeClass.DeleteALLMPEDevice();
                    this.dgvDeviceList.Rows.Clear();
                }
            }
        }

        private void tsiCmsDeleteAll_Click(object sender, EventArgs e)
        {
            // Passes null sender and args, which tsiDelete_Click never reads.
            tsiDelete_Click(null, null);
        }
        /// <summary>
        /// 操作右键菜单的删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsiCmsDelete_Click(object sender, EventArgs e)
        {
            // Confirmation comes first. A row being edited is refused only after the user has
            // already agreed.
            DialogResult result = MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00009"), PublicVariable.StrWarning, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.OK)
            {
                if (this.dgvDeviceList.CurrentRow != null)
                {
                    int iRow = this.dgvDeviceList.CurrentRow.Index;
                    if ((bool)dgvDeviceList[5, iRow].Value)
                    {
                        MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00004"), PublicVariable.StrInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // The initial 2 is always replaced by the build-specific lookup of the model
                    // name in column 2.
                    int iDeviceType = 2;
                    if (PublicVariable.isSELDEREN)
                        iDeviceType = DeviceInfo.GetDevieTypeIDFromNameForSELDEREN(dgvDeviceList[2, iRow].Value.ToString());
                    else if (PublicVariable.isAcematic)
                        iDeviceType = DeviceInfo.GetDevieTypeIDFromNameForAcematic(dgvDeviceList[2, iRow].Value.ToString());
                    else
                        iDeviceType = DeviceInfo.GetDevieTypeIDFromName(dgvDeviceList[2, iRow].Value.ToString());
                    // Type IDs 0 and 3 go to DeviceInfo.Delete with the stored ID from hidden
                    // column 4. Types 1, 4, 7, 10 and 11 use IrCodeClass.DeleteDevice, type 2 the
                    // DALI delete, type 5 DeviceInfo.Delete, and types 6 and 8 DeleteMPTLC. Any
                    // other ID, such as 9, matches no branch and the row stays.
                    if (iDeviceType == 0 || iDeviceType == 3)
                    {
                        int iID = Convert.ToInt32(dgvDeviceList[4, iRow].Value);
                        if (DeviceInfo.Delete(iID, 0))
                        {
                            // The row is removed only when the store delete reports success. The
                            // index column is then renumbered from 1; for example, deleting the
                            // second of four rows leaves 1, 2, 3.
                            this.dgvDeviceList.Rows.RemoveAt(iRow);
                            for (int i = 0; i < dgvDeviceList.RowCount; i++)
                            {
                                this.dgvDeviceList[0, i].Value = i + 1;
                            }
                        }
                    }
                    else if (iDeviceType == 1 || iDeviceType == 4 || iDeviceType == 7 || iDeviceType == 10 || iDeviceType == 11)
                    {
                        int iID = Convert.ToInt32(dgvDeviceList[4, iRow].Value);
                        if (IrCodeClass.DeleteDevice(iID))
                        {
                            this.dgvDeviceList.Rows.RemoveAt(iRow);
                            for (int i = 0; i < dgvDeviceList.RowCount; i++)
                            {
                                this.dgvDeviceList[0, i].Value = i + 1;
                            }
                        }
                    }
                    else if (iDeviceType == 2)
                    {
                        int iID = Convert.ToInt32(dgvDeviceList[4, iRow].Value);
                        if (IrCodeClass.DeleteDALIDevice(iID))
                        {
                            this.dgvDeviceList.Rows.RemoveAt(iRow);
                            for (int i = 0; i < dgvDeviceList.RowCount; i++)
                            {
                                this.dgvDeviceList[0, i].Value = i + 1;
                            }
                        }
                    }
                    else if (iDeviceType == 5)
                    {
                        int iID = Convert.ToInt32(dgvDeviceList[4, iRow].Value);
                        if (DeviceInfo.Delete(iID, 0))
                        {
                            this.dgvDeviceList.Rows.RemoveAt(iRow);
                            for (int i = 0; i < dgvDeviceList.RowCount; i++)
                            {
                                this.dgvDeviceList[0, i].Value = i + 1;
                            }
                        }
                    }
                    else if (iDeviceType == 6)
                    {
                        int iID = Convert.ToInt32(dgvDeviceList[4, iRow].Value);
                        if (DeviceInfo.DeleteMPTLC(iID))
                        {
                            this.dgvDeviceList.Rows.RemoveAt(iRow);
                            for (int i = 0; i < dgvDeviceList.RowCount; i++)
                            {
                                this.dgvDeviceList[0, i].Value = i + 1;
                            }
                        }
                    }
                    else if (iDeviceType == 8)
                    {
                        int iID = Convert.ToInt32(dgvDeviceList[4, iRow].Value);
                        if (DeviceInfo.DeleteMPTLC(iID))
                        {
                            this.dgvDeviceList.Rows.RemoveAt(iRow);
                            for (int i = 0; i < dgvDeviceList.RowCount; i++)
                            {
                                this.dgvDeviceList[0, i].Value = i + 1;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the editor form for the current row, chosen by the type ID derived from its model
        /// name.
        /// </summary>
        private void tsiEditDevice_Click(object sender, EventArgs e)
        {
            // An empty grid and a missing current row each get their own message, and no editor
            // opens.
            if (dgvDeviceList.RowCount <= 0)
            {
                MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00005"), PublicVariable.StrInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (this.dgvDeviceList.CurrentRow == null)
            {

                MessageBox.Show(PublicVariable.iniOthers.ReadValue(strSection, "00001"), PublicVariable.StrInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                Form frmOfDevice = null;
                int iRow = this.dgvDeviceList.CurrentRow.Index;
                // Columns 1 to 4 are read with ToString, so each of these cells must be non-null.
                // Column 4 must also parse as an integer.
                string sAddres = dgvDeviceList[1, iRow].Value.ToString();
                string sType = dgvDeviceList[2, iRow].Value.ToString();
                int iDeviceType = 2;
                if (PublicVariable.isSELDEREN)
                    iDeviceType = DeviceInfo.GetDevieTypeIDFromNameForSELDEREN(sType);
                else if (PublicVariable.isAcematic)
                    iDeviceType = DeviceInfo.GetDevieTypeIDFromNameForAcematic(sType);
                else
                    iDeviceType = DeviceInfo.GetDevieTypeIDFromName(sType);
                string sReMark = dgvDeviceList[3, iRow].Value.ToString();
                int iID = Convert.ToInt32(dgvDeviceList[4, iRow].Value.ToString());
                // Types 0, 3, 5, 7, 8, 10 and 11 open FrmEditDlpPanel. Types 1 and 4 open
                // FrmIRLearner, types 2 and 9 frmDALI, and type 6 FrmMPTLC. Any other ID leaves
                // frmOfDevice null and nothing opens.
                if (iDeviceType == 0 || iDeviceType == 3 || iDeviceType == 5 || iDeviceType == 7 || iDeviceType == 8 || iDeviceType == 10 || iDeviceType == 11)
                {
                    frmOfDevice = new FrmEditDlpPanel(iDeviceType, iID, sAddres, sType, sReMark, this.dgvDeviceList);
                }
                else if (iDeviceType == 1 || iDeviceType == 4)
                {
                    frmOfDevice = new FrmIRLearner(iDeviceType, iID, sAddres, sType, sReMark, this.dgvDeviceList);
                }
                else if (iDeviceType == 2 || iDeviceType == 9)
                {
                    frmOfDevice = new frmDALI(iDeviceType, iID, sAddres, sType, sReMark, this.dgvDeviceList);
                }
                else if (iDeviceType == 6)
                {
                    frmOfDevice = new FrmMPTLC(iDeviceType, iID, sAddres, sType, sReMark, this.dgvDeviceList);
                }
                if (frmOfDevice != null)
                {
                    frmOfDevice.StartPosition = FormStartPosition.CenterScreen;
                    frmOfDevice.WindowState = FormWindowState.Normal;
                    // The editor is centered, forced to normal size and scaled before being shown
                    // modally. Each editor also gets the grid so it can update the row itself.
                    PublicFunction.AutoScale(frmOfDevice);
                    frmOfDevice.ShowDialog();
                }
            }
        }
        private void tsiCmsEdit_Click(object sender, EventArgs e)
        {
            // Shares the menu's edit path. The null arguments are never read there.
            tsiEditDevice_Click(null, null);
        }
        /// <summary>
        /// 编辑设备
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvDeviceList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only a double click on a row opens the editor; one on a column header (row -1) does
            // not.
            if (e.RowIndex >= 0)
            {
                tsiEditDevice_Click(null, null);
            }
        }

        /// <summary>
        /// Shared Click handler for all five skin entries. Each entry's Tag holds its skin ID, "0"
        /// to "4".
        /// </summary>
        private void tsiSkinDefault_Click(object sender, EventArgs e)
        {
            int iSkinId = 0;
            // If the Tag does not parse, iSkinId stays 0 and the default (no skin) is chosen.
            int.TryParse(((ToolStripMenuItem)sender).Tag.ToString(), out iSkinId);
            // Check marks are set after the click. Whatever CheckOnClick toggled, only the entry
            // for the chosen ID stays checked.
            foreach (ToolStripMenuItem tsiItem in tsiSkin.DropDownItems)
            {
                if (tsiItem.Tag.ToString() == iSkinId.ToString())
                {
                    tsiItem.Checked = true;
                }
                else
                {
                    tsiItem.Checked = false;
                }
            }

            // The ID is saved before it is applied, so SetSkin picks the same skin on the next
            // start.
            PublicFunction.SaveSkinID(iSkinId);
            if (iSkinId == 0)
            {
                // ID 0 switches the skin engine off instead of loading a file. Any other ID
                // switches it on and loads the matching Skin\{id}.ssk.
                skinMain.Active = false;
            }
            else
            {
                skinMain.Active = true;
                string strSkinPath = Application.StartupPath + string.Format(@"\Skin\{0}.ssk", iSkinId);
                skinMain.SkinFile = strSkinPath;
            }
        }

        private void tsmiChinese_Click(object sender, EventArgs e)
        {
            // Does nothing when Chinese is already active. Otherwise the captions and title are
            // reloaded and LanguageID is written to CommunicationMode.ini.
            if (PublicVariable.ProgramLanguage != PublicVariable.constChanese)
            {
                PublicVariable.ProgramLanguage = PublicVariable.constChanese;
                Localization.ReadLanguage(this);
                tsmiChinese.Checked = true;
                tsmiEnglish.Checked = false;
                this.Text = PublicVariable.ProgramName + " " + PublicVariable.ProgramVersion;
                IniReaderWriter iniTmp = new IniReaderWriter(Application.StartupPath + @"\ConfigureInfo\CommunicationMode.ini");
                iniTmp.WriteValue("Language", "LanguageID", PublicVariable.constChanese);

                // SetSkinTest reapplies the system-menu captions from iniOthers.
                SetSkinTest();
            }
        }

        private void tsmiEnglish_Click(object sender, EventArgs e)
        {
            // Acts only when the current language is Chinese. It mirrors the Chinese handler and
            // saves the English constant.
            if (PublicVariable.ProgramLanguage == PublicVariable.constChanese)
            {
                PublicVariable.ProgramLanguage = PublicVariable.constEnglish;
                Localization.ReadLanguage(this);
                tsmiChinese.Checked = false;
                tsmiEnglish.Checked = true;
                this.Text = PublicVariable.ProgramName + " " + PublicVariable.ProgramVersion;
                IniReaderWriter iniTmp = new IniReaderWriter(Application.StartupPath + @"\ConfigureInfo\CommunicationMode.ini");
                iniTmp.WriteValue("Language", "LanguageID", PublicVariable.constEnglish);

                SetSkinTest();
            }
        }

        /// <summary>
        /// Rebuilds the KnxUSBDevList table from the INF files found in the Falcon USB folder. Any
        /// exception ends the whole scan silently, leaving the rows written so far.
        /// </summary>
        private void readKNXUSBDev()
        {
            try
            {
                // All existing rows are deleted first, so the table holds only what this scan
                // finds.
                string sql = "delete * from KnxUSBDevList";
                OledbHelper.ExecuteNonQuery(sql);

                string strRoot1 = "C:\\Program Files\\Common Files\\EIBA sc\\Falcon\\USB";
                string strRoot2 = "C:\\Program Files (x86)\\Common Files\\EIBA sc\\Falcon\\USB";
                string strRoot = "";
                // When both Program Files locations exist, the (x86) path checked second wins.
                // When neither exists, ReadFild gets an empty root.
                DirectoryInfo filefolder = new DirectoryInfo(strRoot1);
                if (filefolder.Exists)
                    strRoot = strRoot1;
                filefolder = new DirectoryInfo(strRoot2);
                if (filefolder.Exists)
                    strRoot = strRoot2;

                ReadFild readfilds = new ReadFild(strRoot);
                readfilds.ReadFied();
                if (readfilds.filinfo != null)
                {
                    for (int k = 0; k < readfilds.filinfo.Count; k++)
                    {
                        string file = readfilds.filinfo[k].fullname;
                        INFReader reader = new INFReader(file);
                        // The Manufacturer section's entry names the section that holds the
                        // %DeviceDesc% hardware ID.
                        string str1 = reader.ReadValue("Manufacturer", "%ManufacturerName%");
                        string str2 = reader.ReadValue(str1, "%DeviceDesc%");

                        // The description comes from Strings/DeviceDesc, with "KNX USB Interface"
                        // used when that entry is empty.
                        string strDesc = reader.ReadValue("Strings", "DeviceDesc");
                        if (reader.ReadValue("Strings", "DeviceDesc") != "")
                            strDesc = reader.ReadValue("Strings", "DeviceDesc");
                        else
                            strDesc = "KNX USB Interface";

                        if (str1 != "" && str2 != "")
                        {
                            // The hardware ID is split on '_'. VID is part 2 up to its first '&',
                            // and PID is the whole of part 3. For example, "a_b_c&d_e" gives VID
                            // "c" and PID "e". An ID with fewer than four parts throws, which ends
                            // the scan.
                            string strVID = str2.Split('_')[2].ToString();
                            strVID = strVID.Split('&')[0].ToString();

                            string strPID = str2.Split('_')[3].ToString();
                            string sql_in = "insert into KnxUSBDevList(DevID,DevName,DevVID,DevPID,DevDES) values(@DevID,@DevName,@DevVID,@DevPID,@DevDES)";
                            List<OleDbParameter> parms = new List<OleDbParameter>();
                            // DevID is the file's position k in the ReadFild list, not a value
                            // from the INF.
                            OleDbParameter parm = new OleDbParameter("@DevID", k);
                            parms.Add(parm);

                            parm = new OleDbParameter("@DevName", readfilds.filinfo[k].filename);
                            parms.Add(parm);

                            parm = new OleDbParameter("@DevVID", strVID);
                            parms.Add(parm);

                            parm = new OleDbParameter("@DevPID", strPID);
                            parms.Add(parm);

                            parm = new OleDbParameter("@DevDES", strDesc);
                            parms.Add(parm);

                            OledbHelper.ExecuteNonQuery(sql_in, parms.ToArray());
                        }


                    }
                }
            }
            catch
            {
            }

        }

        private void dgvDeviceList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void tsmiLanguage_Click(object sender, EventArgs e)
        {
        }

        private void cmsDeviceList_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void grpDeviceInfo_Enter(object sender, EventArgs e)
        {

        }

        private void msMain_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void tsiSetup_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Saves the current language when the window closes. Any failure writing the INI is
        /// swallowed so closing is never blocked.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                IniReaderWriter iniTmp = new IniReaderWriter(Application.StartupPath + @"\ConfigureInfo\CommunicationMode.ini");
                iniTmp.WriteValue("Language", "LanguageID", PublicVariable.ProgramLanguage);
            }
            catch
            {
            }
        }

        private void Timer_Tick(object sender, EventArgs e)
        {

        }
        private void dgvDeviceList_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Both row events recompute the count from RowCount instead of adjusting it, so batch
            // adds and clears stay correct.
            tslCountValue.Text = this.dgvDeviceList.RowCount.ToString();
        }

        private void dgvDeviceList_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            tslCountValue.Text = this.dgvDeviceList.RowCount.ToString();
        }

        /// <summary>
        /// Keeps a single FrmSequence window. An open one, found by its Name, is brought to the
        /// front; otherwise a new one is shown without blocking this form.
        /// </summary>
        private void tsSerial_Click(object sender, EventArgs e)
        {
            Form frmTmp = null;
            bool bOpenNew = true;
            foreach (Form f in Application.OpenForms)
            {
                if (f.Name == "FrmSequence")
                {
                    frmTmp = f;
                    f.BringToFront();
                    bOpenNew = false;
                    break;
                }
            }
            if (bOpenNew)
            {
                frmTmp = new FrmSequence();
                frmTmp.Show();
            }

        }

        /// <summary>
        /// The Test menu item is hidden by default. When shown and clicked, it opens FrmTest as a
        /// modal dialog.
        /// </summary>
        private void testToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmTest frmTmp = new FrmTest();
            frmTmp.ShowDialog();
        }

    }
}
