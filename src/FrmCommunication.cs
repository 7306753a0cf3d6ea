/*
 * Lets the user pick a Falcon connection by name, test it, open its configuration dialog and save
 * the choice. getInterface fills cbInterface from a connection manager on load, and again after
 * btnConfigure_Click. ApplyAndClose makes the chosen name the default and stores it in
 * CommunicationMode.ini and in KnxCommunication.KnxFalconCommunicate.strInterface. btnTest_Click
 * opens the chosen connection in test mode, then calls ApplyAndClose without closing. The shared
 * ptrConnectionManager field is released with Marshal.ReleaseComObject and reset to null at the
 * end of every routine that touches it, so no manager is kept between clicks.
 */
using System;
using System.Windows.Forms;
using EIBA.Interop.Falcon;

namespace EnviorEib3._5
{
    public partial class FrmCommunication : Form
    {
        /// <summary>
        /// Set by OpenFalconConnectionManager; the last two are filled only when the connection has
        /// non-empty parameters.
        /// </summary>
        private FalconConnection pfcConnection;
        /// <summary>
        /// Name given by the caller. getInterface selects it when it is listed, and
        /// OpenFalconConnectionManager looks up the connection by it.
        /// </summary>
        private string strName;
        private Guid m_guidEdi;
        private string _sConnectionParameter;

        public FrmCommunication(string strname)
        {
            InitializeComponent();
            strName = strname;
            Localization.ReadLanguage(this);
        }
        private IConnectionManager ptrConnectionManager = null; 

        private void btnApply_Click(object sender, EventArgs e)
        {
            ApplyAndClose(true);
        }

        /// <summary>
        /// isClose is true from Apply and false from Test. The release after the try runs on
        /// success, on error and after Close alike. A manager already in the field, as left by
        /// btnTest_Click, is reused instead of creating a new one.
        /// </summary>
        private void ApplyAndClose(bool isClose)
        {
            try
            {
                if (ptrConnectionManager == null)
                    ptrConnectionManager = new ConnectionManagerClass();


                ptrConnectionManager.SetAsDefaultConnection(cbInterface.Text);
                // The name is stored in <StartupPath>\ConfigureInfo\CommunicationMode.ini under
                // section Connection, key Name.
                string strPath = Application.StartupPath + "\\ConfigureInfo";
                IniReaderWriter iniConfigure = new IniReaderWriter(strPath+"\\CommunicationMode.ini");
                iniConfigure.WriteValue("Connection", "Name", cbInterface.Text.ToString());
                KnxCommunication.KnxFalconCommunicate.strInterface = cbInterface.Text.ToString();
                
                
                if(isClose)
                  Close();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }

            if (ptrConnectionManager != null)
            {
                if (System.Runtime.InteropServices.Marshal.IsComObject(ptrConnectionManager)) System.Runtime.InteropServices.Marshal.ReleaseComObject(ptrConnectionManager);
                ptrConnectionManager = null;
            }
        }

        private void FrmCommunication_Load(object sender, EventArgs e)
        {
            getInterface();
        }

        #region 获得连接方式
        /// <summary>
        /// 获得连接方式
        /// </summary>
        private void getInterface()
        {
            try
            {
                ptrConnectionManager = new ConnectionManagerClass();
                cbInterface.Items.Clear();
                for (int i = 0; i < ptrConnectionManager.Count; i++)
                {
                    string strTemp = ptrConnectionManager.Item(i).Name.ToString();
                    // Entries with an empty name are skipped, so list positions can differ from
                    // the manager's item positions.
                    if (strTemp != "") cbInterface.Items.Add(strTemp);
                }
                // Selection order is strName if listed, then the default connection if listed,
                // which overrides it, then the first item if nothing is selected. For example,
                // with strName USB1 and default IP2 both listed, IP2 is shown.
                if (cbInterface.Items.IndexOf(strName) >= 0) cbInterface.Text = strName.ToString();
                if (cbInterface.Items.IndexOf(ptrConnectionManager.GetDefaultConnection().Name.ToString()) >= 0) 
                    cbInterface.Text = ptrConnectionManager.GetDefaultConnection().Name.ToString();
                if (cbInterface.Items.Count > 0 && cbInterface.SelectedIndex < 0) cbInterface.SelectedIndex = 0;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
            if (ptrConnectionManager != null)
            {
                if (System.Runtime.InteropServices.Marshal.IsComObject(ptrConnectionManager)) System.Runtime.InteropServices.Marshal.ReleaseComObject(ptrConnectionManager);
                ptrConnectionManager = null;
            }
        }
        #endregion

        #region 检查连接是否可用
        /// <summary>
        /// 检查设备是否存在
        /// </summary>
        public bool OpenFalconConnectionManager()
        {
            // Uses a local manager rather than the field. Returns true only when the connection
            // found under strName has parameters that are neither null nor empty. On an exception
            // it shows the message, releases the manager and returns false.
            IConnectionManager connectionManager = null;
            try
            {
                connectionManager = new ConnectionManagerClass();
                bool rs = false;
               
                pfcConnection = connectionManager.GetConnection(strName, 1);
              
               
                if ((pfcConnection.Parameters != null) && (pfcConnection.Parameters != ""))
                {
                    _sConnectionParameter = pfcConnection.Parameters;
                    m_guidEdi = pfcConnection.guidEdi;
                    rs = true;
                }
                if (System.Runtime.InteropServices.Marshal.IsComObject(connectionManager)) System.Runtime.InteropServices.Marshal.ReleaseComObject(connectionManager);
                return rs;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                if (connectionManager != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(connectionManager)) System.Runtime.InteropServices.Marshal.ReleaseComObject(connectionManager);
                    connectionManager = null;
                }
                return false;
            }
        }
        #endregion

        #region 打开连接配置界面
        private void btnConfigure_Click(object sender, EventArgs e)
        {
            try
            {
                // LCIDs 2052 (Chinese, PRC) and 1033 (English, US) set the thread culture before
                // the configuration object is created; any other language leaves the culture as it
                // is.
                if (PublicVariable.ProgramLanguage == PublicVariable.constChanese)
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(2052);
                else if (PublicVariable.ProgramLanguage == PublicVariable.constEnglish)
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(1033);

                IConnectionCustom ptrconectionCustom = this.CreateConnection();
                // CreateConnection has already shown the error, and this return skips the list
                // reload at the end.
                if (ptrconectionCustom == null)
                {
                    return;
                }
                ptrconectionCustom.Mode = ConnectionMode.ConfigureDlg;
             
                // The result is ignored and exceptions in this block are swallowed; the list is
                // then reloaded from a fresh manager.
                if (!OpenFalconConnectionManager())
                {}
            }
            catch { }
            if (ptrConnectionManager != null)
            {
                if (System.Runtime.InteropServices.Marshal.IsComObject(ptrConnectionManager)) System.Runtime.InteropServices.Marshal.ReleaseComObject(ptrConnectionManager);
                ptrConnectionManager = null;
            }
            getInterface();
        }
        #endregion

        #region 测试通讯是否正常
        private void btnTest_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Once set, the hint keeps the FrmMain 00010 text unless Open2 returns OK, which
                // switches it to 00011; the empty catch leaves it as it was, and the label is
                // shown in every case. If CreateConnection returns null, setting Mode throws and
                // ends in that catch.
                lbHint.Visible = false;
                ptrConnectionManager = new ConnectionManagerClass();
                lbHint.Text = PublicVariable.iniOthers.ReadValue("FrmMain", "00010");
                IConnectionCustom conn = CreateConnection();
                conn.Mode = ConnectionMode.ConfigTest;
                DeviceOpenError result;
                // The connection named in the combo box is opened in test mode with its stored
                // guidEdi and parameters.
                Object objParameters = ptrConnectionManager.GetConnection(cbInterface.Text, 1).Parameters;
                result = conn.Open2(ptrConnectionManager.GetConnection(cbInterface.Text, 1).guidEdi, objParameters);
                if (result == DeviceOpenError.OK)
                {
                    lbHint.Text = PublicVariable.iniOthers.ReadValue("FrmMain", "00011");
                }
                if (conn != null)
                {
                    if (System.Runtime.InteropServices.Marshal.IsComObject(conn)) System.Runtime.InteropServices.Marshal.ReleaseComObject(conn);
                    conn = null;
                }
            }
            catch { }
            lbHint.Visible = true;
            // Saves the tested name as default and in the ini file without closing, and releases
            // the manager created above.
            ApplyAndClose(false);
            Cursor.Current = Cursors.Default;
        }

        #region
        /// <summary>
        /// Creates Falcon.ConnectionObject as a local server through
        /// ClassCreatorClass.CreateInstanceLic with a license string. On failure it shows the
        /// message and returns null instead of throwing.
        /// </summary>
        private IConnectionCustom CreateConnection()
        {
            IConnectionCustom conn; 
            try
            {
                string lic = "Demo"; 
                ClassCreatorClass cc = new ClassCreatorClass();
                conn = (IConnectionCustom)cc.CreateInstanceLic("Falcon.ConnectionObject", EIBA.Interop.Falcon.tagCLSCTX.CLSCTX_LOCAL_SERVER, "", lic);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                return null;
            }
            return conn; 
        }
        #endregion


        private void FrmCommunication_FormClosing(object sender, FormClosingEventArgs e)
        {

        }
        #endregion

        private void cbInterface_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
