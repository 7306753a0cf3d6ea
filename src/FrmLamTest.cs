/*
 * Lamp test form for one group of one device. Clicking a lamp picture toggles it between a green
 * and a black image and records 1 or 0 in PublicVariable.groupAddressInfo, using the current group
 * and the lamp number from the picture's Tag. When chbOutput is checked, the click also sends that
 * lamp a command through Selected or DesSelect. Selected builds one command from the device
 * address in DL.Requeststring, the lamp number and the level chosen in cbOutput. It sends the
 * command as hex text over USB or as a byte array over UDP in broadcast mode; in NetIP
 * point-to-point mode it only stores the lamp and level in the PTP fields. Sends block the calling
 * UI thread for about a second, so the click handler shows the wait cursor around them.
 */
#pragma warning disable 1591
namespace EnviorEib3._5
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Threading;
    using System.Media;

    public partial class FrmLamTest : Form
    {
        /// <summary>
        /// Device link whose Requeststring supplies the slash-separated area, line and device
        /// numbers that Selected packs into the two address bytes of every command it builds.
        /// </summary>
        private DALI DL;
        private string strSection = "FrmLamTest";
        /// <summary>
        /// First index into PublicVariable.groupAddressInfo; the constructor sets it from groupID,
        /// and every lamp click writes its on/off value into this group's row.
        /// </summary>
        private int GroupID = 0;
        private int AddressID = 0;
        private bool islock = false;
        private byte[] BasiAddress = new byte[64];
        /// <summary>
        /// Cleared by the lamp click handler just before it calls Selected or DesSelect.
        /// </summary>
        private bool isSending = false;
        private bool isStrat = false;
        private string address;
        private string remark;
        private bool IsDealing = false;
        private string strip = "224.0.23.12";
        private Thread readThread;
        private ContextMenuStrip cms;
        private ToolStripMenuItem tsm1;
        private ImageList imageList1;

        #region Pic
        /// <summary>
        /// A picture wired to picA1_Click must carry its lamp number in Tag, which becomes the
        /// second index of groupAddressInfo and the lamp byte of the command. Its Image.Tag holds 0
        /// while the black image is shown and 1 while the green one is shown.
        /// </summary>
        private PictureBox picA1, picA3, picA4, picA5, picA6, picA12, picA11,
            picA10, picA9, picA8, picA7, picA24, picA23, picA22, picA21, picA20, picA19,
            picA18, picA17, picA16, picA15, picA14, picA36, picA35, picA34,
            picA33, picA32, picA31, picA30, picA29, picA28, picA27, picA26, picA25,
            picA48, picA47, picA46, picA45, picA44, picA43, picA42, picA41, picA40, picA39, picA38, picA37,
            picA60, picA59, picA58, picA57, picA56, picA55, picA54, picA53, picA52, picA51, picA50, picA49, picA64, picA63, picA61;
        #endregion

        #region PTP
        private bool boolForPTPOutput = false;
        /// <summary>
        /// Selected sets this flag, together with TagNumForTPTOutput and
        /// strValueForPTPSelectedOutput, in NetIP point-to-point mode instead of sending anything
        /// itself.
        /// </summary>
        private bool boolForPTPSelectedOutput = false;
        /// <summary>
        /// Lamp number stored by Selected for point-to-point output; it keeps the last value
        /// written until the next such call.
        /// </summary>
        private int TagNumForTPTOutput = 0;
        private string strValueForPTPOutput = "00";
        /// <summary>
        /// Level as two hex digits, in the same form as the Light text Selected builds, for example
        /// "B9"; it starts as "00".
        /// </summary>
        private string strValueForPTPSelectedOutput = "00";
        private string strValueForPTPAllOutput = "00";
        /// <summary>
        /// Cleared by the lamp click handler before each send it triggers.
        /// </summary>
        private bool IsChangeGroup = false;
        #endregion


        private ToolStrip tsDevice;
        private ToolStripLabel tslblAddress;
        private ToolStripLabel tslblAddressValue;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel tslblRemark;
        private ToolStripLabel tslblRemarkValue;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel tslblDownlaodMode;
        private ToolStripLabel tslblDownloadModeValue;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripLabel tsldownloadways;
        private ToolStripLabel tsldownlaodwaysvalue;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripLabel tslCurrentGroup;
        private ToolStripLabel tslCurreentGroupValue;
        private ToolStripMenuItem tsm2;
        private ToolStripMenuItem tsm3;
        private GroupBox grpInfo;
        private GroupBox groupBox2;
        private ToolStrip toolStrip1;
        bool isOpen = true;
        private Button btnOff0;
        private GroupBox grpA1;
        private Button btnOff1;
        private Button btnOn1;
        private GroupBox grpA2;
        private Button btnOff2;
        private Button btnOn2;
        private GroupBox grpA0;
        private GroupBox grpA11;
        private GroupBox grpA3;
        private Button btnOff3;
        private Button btnOn3;
        private GroupBox grpA4;
        private Button btnOff4;
        private Button btnOn4;
        private GroupBox grpA5;
        private Button btnOff5;
        private Button btnOn5;
        private GroupBox grpA7;
        private Button btnOff7;
        private Button btnOn7;
        private GroupBox grpA6;
        private Button btnOff6;
        private Button btnOn6;
        private GroupBox grpA8;
        private Button btnOff8;
        private Button btnOn8;
        private GroupBox grpA10;
        private Button btnOff10;
        private Button btnOn10;
        private GroupBox grpA9;
        private Button btnOff9;
        private Button btnOn9;
        private Button btnOff11;
        private Button btnOn11;
        private GroupBox grpA22;
        private Button btnOff22;
        private Button btnOn22;
        private GroupBox grpA21;
        private Button btnOff21;
        private Button btnOn21;
        private GroupBox grpA15;
        private Button btnOff15;
        private Button btnOn15;
        private GroupBox grpA23;
        private Button btnOff23;
        private Button btnOn23;
        private GroupBox grpA14;
        private Button btnOff14;
        private Button btnOn14;
        private GroupBox grpA13;
        private Button btnOff13;
        private Button btnOn13;
        private GroupBox grpA19;
        private Button btnOff19;
        private Button btnOn19;
        private GroupBox grpA18;
        private Button btnOff18;
        private Button btnOn18;
        private GroupBox grpA20;
        private Button btnOff20;
        private Button btnOn20;
        private GroupBox grpA17;
        private Button btnOff17;
        private Button btnOn17;
        private GroupBox grpA16;
        private Button btnOff16;
        private Button btnOn16;
        private GroupBox grpA35;
        private Button btnOff35;
        private Button btnOn35;
        private GroupBox grpA34;
        private Button btnOff34;
        private Button btnOn34;
        private GroupBox grpA33;
        private Button btnOff33;
        private Button btnOn33;
        private GroupBox grpA27;
        private Button btnOff27;
        private Button btnOn27;
        private GroupBox grpA26;
        private Button btnOff26;
        private Button btnOn26;
        private GroupBox grpA24;
        private Button btnOn24;
        private Button btnOff24;
        private GroupBox grpA25;
        private Button btnOff25;
        private Button btnOn25;
        private GroupBox grpA31;
        private Button btnOff31;
        private Button btnOn31;
        private GroupBox grpA30;
        private Button btnOff30;
        private Button btnOn30;
        private GroupBox grpA32;
        private Button btnOff32;
        private Button btnOn32;
        private GroupBox grpA29;
        private Button btnOff29;
        private Button btnOn29;
        private GroupBox grpA28;
        private Button btnOff28;
        private Button btnOn28;
        private GroupBox grpA47;
        private Button btnOff47;
        private Button btnOn47;
        private GroupBox grpA46;
        private Button btnOff46;
        private Button btnOn46;
        private GroupBox grpA45;
        private Button btnOff45;
        private Button btnOn45;
        private GroupBox grpA39;
        private Button btnOff39;
        private Button btnOn39;
        private GroupBox grpA38;
        private Button btnOff38;
        private Button btnOn38;
        private GroupBox grpA36;
        private Button btnOn36;
        private Button btnOff36;
        private GroupBox grpA37;
        private Button btnOff37;
        private Button btnOn37;
        private GroupBox grpA43;
        private Button btnOff43;
        private Button btnOn43;
        private GroupBox grpA42;
        private Button btnOff42;
        private Button btnOn42;
        private GroupBox grpA44;
        private Button btnOff44;
        private Button btnOn44;
        private GroupBox grpA41;
        private Button btnOff41;
        private Button btnOn41;
        private GroupBox grpA40;
        private Button btnOff40;
        private Button btnOn40;
        private GroupBox grpA12;
        private Button btnOn12;
        private Button btnOff12;
        private PictureBox picA13;
        private GroupBox grpA63;
        private Button btnOff63;
        private Button btnOn63;
        private GroupBox grpA62;
        private Button btnOff62;
        private Button btnOn62;
        private GroupBox grpA61;
        private Button btnOff61;
        private Button btnOn61;
        private GroupBox grpA60;
        private Button btnOff60;
        private Button btnOn60;
        private GroupBox grpA59;
        private Button btnOff59;
        private Button btnOn59;
        private GroupBox grpA58;
        private Button btnOff58;
        private Button btnOn58;
        private GroupBox grpA52;
        private Button btnOff52;
        private Button btnOn52;
        private GroupBox grpA56;
        private Button btnOff56;
        private Button btnOn56;
        private GroupBox grpA55;
        private Button btnOff55;
        private Button btnOn55;
        private GroupBox grpA57;
        private Button btnOff57;
        private Button btnOn57;
        private GroupBox grpA54;
        private Button btnOff54;
        private Button btnOn54;
        private GroupBox grpA53;
        private Button btnOff53;
        private Button btnOn53;
        private GroupBox grpA51;
        private Button btnOff51;
        private Button btnOn51;
        private GroupBox grpA50;
        private Button btnOff50;
        private Button btnOn50;
        private GroupBox grpA49;
        private Button btnOff49;
        private Button btnOn49;
        private GroupBox grpA48;
        private Button btnOff48;
        private Button btnOn48;
        private ToolStripButton tsbLock;
        private ToolStripButton tsbWrite;
        private ToolStripButton tsl1;
        private ToolStripButton tsl2;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator8;
        private Button btnGroup1;
        private Button btnGroup14;
        private Button btnGroup13;
        private Button btnGroup12;
        private Button btnGroup11;
        private Button btnGroup10;
        private Button btnGroup9;
        private Button btnGroup8;
        private Button btnGroup7;
        private Button btnGroup6;
        private Button btnGroup5;
        private Button btnGroup4;
        private Button btnGroup3;
        private Button btnGroup2;
        private Button btnGroup16;
        private Button btnGroup15;
        private Label lbOutput;
        /// <summary>
        /// Its SelectedIndex picks the level in Selected. Indexes 0 to 19 map to fixed values, and
        /// any other index, including -1 when nothing is selected, gives FE.
        /// </summary>
        private ComboBox cbOutput;
        /// <summary>
        /// When unchecked, a lamp click only swaps the picture and updates groupAddressInfo, and no
        /// command is sent.
        /// </summary>
        private CheckBox chbOutput;
        private System.Windows.Forms.Timer OutputTimer;
        private CheckBox chbA0;
        private CheckBox chbA14;
        private CheckBox chbA13;
        private CheckBox chbA1;
        private CheckBox chbA39;
        private CheckBox chbA27;
        private CheckBox chbA26;
        private CheckBox chbA52;
        private CheckBox chbA9;
        private CheckBox chbA12;
        private CheckBox chbA15;
        private CheckBox chbA10;
        private CheckBox chbA8;
        private CheckBox chbA7;
        private CheckBox chbA6;
        private CheckBox chbA5;
        private CheckBox chbA4;
        private CheckBox chbA3;
        private CheckBox chbA11;
        private CheckBox chbA2;
        private CheckBox chbA20;
        private CheckBox chbA24;
        private CheckBox chbA25;
        private CheckBox chbA31;
        private CheckBox chbA30;
        private CheckBox chbA32;
        private CheckBox chbA29;
        private CheckBox chbA28;
        private CheckBox chbA22;
        private CheckBox chbA21;
        private CheckBox chbA23;
        private CheckBox chbA19;
        private CheckBox chbA18;
        private CheckBox chbA17;
        private CheckBox chbA16;
        private CheckBox chbA36;
        private CheckBox chbA35;
        private CheckBox chbA34;
        private CheckBox chbA33;
        private CheckBox chbA49;
        private CheckBox chbA48;
        private CheckBox chbA47;
        private CheckBox chbA46;
        private CheckBox chbA45;
        private CheckBox chbA38;
        private CheckBox chbA37;
        private CheckBox chbA43;
        private CheckBox chbA42;
        private CheckBox chbA44;
        private CheckBox chbA41;
        private CheckBox chbA40;
        private CheckBox chbA51;
        private CheckBox chbA50;
        private CheckBox chbA53;
        private CheckBox chbA54;
        private CheckBox chbA57;
        private CheckBox chbA55;
        private CheckBox chbA56;
        private CheckBox chbA63;
        private CheckBox chbA62;
        private CheckBox chbA61;
        private CheckBox chbA60;
        private CheckBox chbA59;
        private CheckBox chbA58;
        private ToolStripMenuItem tslExchanged;
        private Label lbnotsel;
        private ComboBox cbDesSel;
        private bool isDealAll = false;
        private int DeviceIndex = 0;

        #region ToolStrip控件
        private ToolStripButton tslAll;
        private ToolStripLabel tsllball1;
        private ToolStripComboBox tslcbAll1;
        #endregion

        #region 控件

        private int SetVisibleIndex = 0;
        private Label tsllball;
        private ComboBox tslcbAll;
        private Button btnAll;
        #endregion

        /// <summary>
        /// Per-address remarks; the constructor replaces this array with the one passed in.
        /// </summary>
        private string[] StrDeviceRemark = new string[64];
        private Label label1;
        private PictureBox picA2;
        public PictureBox picA62;

        /// <summary>
        /// Builds the lamp test form for one group of one device; addressRemarks supplies the per-address
        /// remarks and may be null.
        /// </summary>
        public FrmLamTest(int groupID, DALI dl,string address,string remark,int devindex,string[] addressRemarks )
        {
            // Creates the controls before Localization.ReadLanguage receives the form, so they
            // already exist when it is called.
            InitializeComponent();
            //初始化语言
            Localization.ReadLanguage(this);
            this.GroupID = groupID;
            DL = dl;
            this.address = address;
            this.remark = remark;
            this.DeviceIndex = devindex;
            StrDeviceRemark = addressRemarks;
            // Only null is replaced with a fresh 64-element array; a non-null array passed in is
            // kept at whatever length it has.
            if (StrDeviceRemark == null) StrDeviceRemark = new string[64];
        }

        private ToolTip toolTip1;
        private Button btnOn0;

        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton tslVisible;
        bool isShowRemark = false;
        private CheckBox chbRemarkvalue;
        private Label chbRemark;



        private ToolStripSeparator toolStripSeparator9;

        private void picA1_Click(object sender, EventArgs e)
        {
            // Lamp number read from the clicked picture's Tag; Convert.ToInt32 parses a string Tag
            // and turns a null Tag into 0.
            int TagNum = Convert.ToInt32(((PictureBox)sender).Tag);
            // Image.Tag is the on/off marker written in each branch. A null Image.Tag converts to
            // 0 and counts as off, and a value other than 0 or 1 matches neither branch, so the
            // click does nothing.
            if (Convert.ToInt32(((PictureBox)sender).Image.Tag) == 0)
            {
                ((PictureBox)sender).Image.Dispose();
                ((PictureBox)sender).Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "green.png"));
                ((PictureBox)sender).Image.Tag = 1;
                // The stored 1 mirrors the green image. It is written even when chbOutput is
                // unchecked, so the state is kept without sending.
                PublicVariable.groupAddressInfo[GroupID, TagNum] = 1;
                if (chbOutput.Checked)
                {
                    IsChangeGroup = false;
                    isSending = false;
                    // Selected runs on this UI thread and sleeps for about a second, longer over
                    // USB while it waits up to three seconds for the EmiID reply. The wait cursor
                    // covers that time and is reset afterwards.
                    Cursor.Current = Cursors.WaitCursor;
                    Selected(TagNum);                    
                    Cursor.Current = Cursors.Default;
                }
            }
            else if (Convert.ToInt32(((PictureBox)sender).Image.Tag) == 1)
            {
                ((PictureBox)sender).Image.Dispose();
                ((PictureBox)sender).Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "black.png"));
                ((PictureBox)sender).Image.Tag = 0;
                // Stored 0 mirrors the black image and, as for turning a lamp on, is written
                // whether or not output is enabled.
                PublicVariable.groupAddressInfo[GroupID, TagNum] = 0;
                if (chbOutput.Checked)
                {
                    IsChangeGroup = false;
                    isSending = false;
                    Cursor.Current = Cursors.WaitCursor;
                    // Turning a lamp off calls DesSelect with the same lamp number in place of
                    // Selected.
                    DesSelect(TagNum);
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Builds one lamp command from the device address, the lamp number and the cbOutput level,
        /// then sends it over USB or UDP, or stores it for point-to-point output, depending on the
        /// communication mode and download way.
        /// </summary>
        private void Selected(int TagNum)
        {
            // Command template for the UDP path. Only bytes 12 and 13 (device address), 22 (lamp
            // number) and 24 (level) change per call, and the USB text below carries the same
            // values at matching positions.
            byte[] AppCodeDataSelect = new byte[31] { 6, 16, 5, 48, 00, 31, 17, 00, 0x8C, 0xE0, 00, 00, 0, 
                                            0, 0x0F, 00, 0x80, 0, 0x0D, 0xFF, 0xFF, 1, 0, 1, 254,0, 00, 0,0, 0, 0 };

            // Requeststring must hold at least three integers separated by '/', read in order as
            // area, line and device. Fewer parts throw IndexOutOfRangeException, and non-numeric
            // parts throw FormatException.
            string strAR = DL.Requeststring;
            int iAreaID = Convert.ToInt32(strAR.Split('/')[0]);
            int iLineID = Convert.ToInt32(strAR.Split('/')[1]);
            int iDevID = Convert.ToInt32(strAR.Split('/')[2]);
            string strHighByte = "";
            // Area and line are turned into base-2 text so they can be joined bit by bit into the
            // high byte below.
            string AreaID = Convert.ToString(iAreaID, 2);
            string LineID = Convert.ToString(iLineID, 2);
            AreaID = GlobalClass.AddLeftZero(AreaID, 4);
            LineID = GlobalClass.AddLeftZero(LineID, 3);
            // The high byte is a 0 bit, then the area in 4 bits, then the line in 3 bits. For
            // example, area 1 and line 2 give "0" + "0001" + "010" = 00001010, which is 0x0A,
            // written as "0a". This layout only fits areas 0 to 15 and lines 0 to 7.
            strHighByte = "0" + AreaID + LineID;
            // The joined base-2 text is parsed as a number and written back as lowercase hex, for
            // example "00001010" becomes "a".
            strHighByte = String.Format("{0:x}", Convert.ToInt32(strHighByte, 2));
            strHighByte = GlobalClass.AddLeftZero(strHighByte, 2);
            // The device number becomes hex text; for example device 20 gives "14". Numbers above
            // 255 make the Convert.ToByte call on the low byte throw OverflowException.
            string strLowByte = Convert.ToString(iDevID, 16);
            strLowByte = GlobalClass.AddLeftZero(strLowByte, 2);
            // Both hex texts are parsed back into bytes, so the byte array and the USB string
            // carry the same address.
            AppCodeDataSelect[12] = Convert.ToByte(strHighByte, 16);
            AppCodeDataSelect[13] = Convert.ToByte(strLowByte, 16); ;
            // These writes repeat the template's values, so bytes 14 to 21 are the same on every
            // call whatever the device.
            AppCodeDataSelect[14] = 0x0F;
            AppCodeDataSelect[16] = 0x80;
            AppCodeDataSelect[18] = 0x0D;
            AppCodeDataSelect[19] = 0xFF;
            AppCodeDataSelect[20] = 0xFF;
            AppCodeDataSelect[21] = 1;

            // Convert.ToByte throws OverflowException for a lamp number below 0 or above 255.
            AppCodeDataSelect[22] = Convert.ToByte(TagNum);//ID号
            AppCodeDataSelect[23] = 1;//开灯
            // Each branch below sets byte 24 and Light together, so the UDP frame and the USB text
            // always carry the same level. FE is kept only when no listed index matches.
            string Light = "FE";
            // Example: index 3 puts 0xB9 in byte 24 and "B9" in Light; index 0 gives 0 and "00".
            if (cbOutput.SelectedIndex == 0)
            {
                AppCodeDataSelect[24] = 0;
                Light = "00";
            }
            else if (cbOutput.SelectedIndex == 1)
            {
                AppCodeDataSelect[24] = 0x91;
                Light = "91";
            }
            else if (cbOutput.SelectedIndex == 2)
            {
                AppCodeDataSelect[24] = 0xAA;
                Light = "AA";
            }
            else if (cbOutput.SelectedIndex == 3)
            {
                AppCodeDataSelect[24] = 0xB9;
                Light = "B9";
            }
            else if (cbOutput.SelectedIndex == 4)
            {
                AppCodeDataSelect[24] = 0xC3;
                Light = "C3";
            }
            else if (cbOutput.SelectedIndex == 5)
            {
                AppCodeDataSelect[24] = 0xCC;
                Light = "CC";
            }
            else if (cbOutput.SelectedIndex == 6)
            {
                AppCodeDataSelect[24] = 0xD2;
                Light = "D2";
            }
            else if (cbOutput.SelectedIndex == 7)
            {
                AppCodeDataSelect[24] = 0xD8;
                Light = "D8";
            }
            else if (cbOutput.SelectedIndex == 8)
            {
                AppCodeDataSelect[24] = 0xDD;
                Light = "DD";
            }
            else if (cbOutput.SelectedIndex == 9)
            {
                AppCodeDataSelect[24] = 0xE1;
                Light = "E1";
            }
            else if (cbOutput.SelectedIndex == 10)
            {
                AppCodeDataSelect[24] = 0xE5;
                Light = "E5";
            }
            else if (cbOutput.SelectedIndex == 11)
            {
                AppCodeDataSelect[24] = 0xE8;
                Light = "E8";
            }
            else if (cbOutput.SelectedIndex == 12)
            {
                AppCodeDataSelect[24] = 0xEB;
                Light = "EB";
            }
            else if (cbOutput.SelectedIndex == 13)
            {
                AppCodeDataSelect[24] = 0xEE;
                Light = "EE";
            }
            else if (cbOutput.SelectedIndex == 14)
            {
                AppCodeDataSelect[24] = 0xF1;
                Light = "F1";
            }
            else if (cbOutput.SelectedIndex == 15)
            {
                AppCodeDataSelect[24] = 0xF4;
                Light = "F4";
            }
            else if (cbOutput.SelectedIndex == 16)
            {
                AppCodeDataSelect[24] = 0xF6;
                Light = "F6";
            }
            else if (cbOutput.SelectedIndex == 17)
            {
                AppCodeDataSelect[24] = 0xF8;
                Light = "F8";
            }
            else if (cbOutput.SelectedIndex == 18)
            {
                AppCodeDataSelect[24] = 0xFA;
                Light = "FA";
            }
            else if (cbOutput.SelectedIndex == 19)
            {
                AppCodeDataSelect[24] = 0xFC;
                Light = "FC";
            }
            else
            {
                AppCodeDataSelect[24] = 0xFE;
                Light = "FE";
            }
            // In NetIP point-to-point mode the lamp and level are only stored in the PTP fields.
            // Neither send branch below runs for that mode, so this method sends nothing then.
            if (PublicVariable.CommunicateMode == CommunicationMode.NetIP)
            {
                if (PublicVariable.netipdownloadways==NetipDownLoadWays.PointToPoint)
                {
                    boolForPTPSelectedOutput = true;
                    TagNumForTPTOutput = TagNum;
                    strValueForPTPSelectedOutput = Light;
                }
            }
            // Created in every mode but used only in the broadcast branch.
            UDPSend dealer = new UDPSend();

            if (PublicVariable.CommunicateMode == CommunicationMode.USB)
            {
                // VID and PID are kept as hex text and parsed with base 16 before the USB receiver
                // is started.
                UsbSendReceive.StartReceive(Convert.ToInt32(PublicVariable.UsbCommunicationVid, 16), Convert.ToInt32(PublicVariable.UsbCommunicationPid, 16), 0);
                // This first write is a query. EmiID is refreshed only if the write succeeds and
                // resetEmiType is signalled within 3000 ms; otherwise SendRecive.EmiID keeps its
                // earlier value, and the command below is still sent with it.
                if (UsbSendReceive.WriteInfo("011309000800010F01000001"))
                {
                    if (UsbSendReceive.resetEmiType.WaitOne(3000, false))
                    {
                        SendRecive.EmiID = UsbSendReceive.EmiID;
                    }
                }

                // The "0" + EmiID part forms one byte, so EmiID is expected to be a single hex
                // digit. The text carries the same frame as the UDP byte array, with strHighByte, strLowByte,
                // the lamp address and Light in the same positions.
                string strInfo = "01 13 21 00 08 00 19 01 0"
                    + SendRecive.EmiID
                    + " 00 00 11 00 8C E0 00 00 "
                    + strHighByte
                    + " "
                    + strLowByte
                    + " 0F 00 80 00 0D FF FF 01 "
                    + GlobalClass.AddLeftZero(Convert.ToString(TagNum, 16), 2)
                    + " 01 "
                    + Light
                    + " 00 00 00 00 00 00";

                // The return value of this write is not checked. The one-second pause keeps the
                // receiver started above running before EndReceive is called, pairing it with
                // StartReceive.
                UsbSendReceive.WriteInfo(strInfo);
                Thread.Sleep(1000);
                UsbSendReceive.EndReceive();
            }
            else
            {
                // Every mode other than USB reaches this branch. The byte array goes out only in
                // broadcast mode, followed by a one-second wait on the calling thread.
                if (PublicVariable.netipdownloadways == NetipDownLoadWays.Broadcast)
                {
                    dealer.Send(AppCodeDataSelect);
                    Thread.Sleep(1000);
                }
            }
        }
    }
}
#pragma warning restore 1591
