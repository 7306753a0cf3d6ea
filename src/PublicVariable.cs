/*
 * Holds the settings and device status that the forms and PublicFunction read and write directly.
 * ReadCommunicationInfo fills the communication fields from ConfigureInfo\CommunicationMode.ini,
 * and SaveCommunicationInfo writes them back to the same file. For Mode, NetipIP, NetipPort and
 * NetipWays, an empty ini value keeps the default declared here. ReadProgramLanguage sets
 * ProgramLanguage and falls back to constEnglish. The three message-box caption properties read
 * iniOthers on every access, so iniOthers has to be assigned before any of them is used.
 */
using System.ComponentModel;

namespace EnviorEib3._5
{
    /// <summary>
    /// Process-wide mutable state shared by all forms, with no synchronisation.
    /// </summary>
    public class PublicVariable
    {
        /// <summary>
        /// 程序类型,如左右按键版.
        /// </summary>
        public static string ProgramType = "";


        public static string SeparatedChar="-";
        /// <summary>
        /// 程序名
        /// </summary>
        public static string ProgramName = "RENVETO KNX Assistant Software";
        /// <summary>
        /// Alternative program name, paired with the isSELDEREN flag below. Acematic_Version and
        /// isAcematic form a second such pair.
        /// </summary>
        public static string SELDEREN_Version = "SELDEREN KNX Assistant Software";
        public static bool isSELDEREN = false;          //  //修改程序名

        public static string Acematic_Version = "Acematic KNX Assistant Software";
        public static bool isAcematic = false;          //  //修改程序名
        /// <summary>
        /// 程序版本号 注意格式：正式版（x.x), 测试版(X.X-23)
        /// </summary>
        public static string ProgramVersion = "V1.1-27";
        /// <summary>
        /// 程序当前语言
        /// </summary>
        public static string ProgramLanguage = "0";    

        /// <summary>
        /// EIM配置使用的IP,主要用于选择使用的网卡，用于indy组件
        /// </summary>
        public static string NetipCommunicationTestIP = "";

        /// <summary>
        /// EIM配置使用的端口,主要用于选择使用的网卡的端口，用于indy组件
        /// </summary>
        public static int NetipCommunicationTestPort = 3671;

        /// <summary>
        /// netip配置参数，主要就是单点下载，组播下载，广播下载
        /// </summary>
        public static NetipDownLoadWays netipdownloadways = NetipDownLoadWays.PointToPoint;

        /// <summary>
        /// 通讯方式: USB 或 KNXnet/IP
        /// </summary>
        public static CommunicationMode CommunicateMode = CommunicationMode.USB;

        /// <summary>
        /// KNXnet/IP 通讯地址与端口(组播地址或路由器地址)
        /// </summary>
        public static string NetipCommunicationIp = "224.0.23.12";
        /// <summary>
        /// ReadCommunicationInfo replaces this value with int.Parse of the NetipPort ini value when
        /// that value is not empty. Non-numeric text there throws a FormatException during startup
        /// reading.
        /// </summary>
        public static int NetipCommunicationPort = 3671;

        /// <summary>
        /// 单点下载所选路由器IP
        /// </summary>
        public static string NetipPtoPCommunicationIP = "";

        /// <summary>
        /// USB 通讯设备的VID/PID(十六进制字符串)
        /// </summary>
        public static string UsbCommunicationVid = "";
        /// <summary>
        /// ReadCommunicationInfo assigns UsbVid, UsbPid and NetipPtoPIP without an emptiness check.
        /// A missing key therefore leaves these as whatever ReadValue returns, not as the declared
        /// default.
        /// </summary>
        public static string UsbCommunicationPid = "";

        /// <summary>
        /// 网络通讯初始化是否成功
        /// </summary>
        public static bool NetworkCommunicationIni = true;
       

        /// <summary>
        /// 工作进程处理对象
        /// </summary>
        public static BackgroundWorker calculationWorker = null;

        /// <summary>
        /// 工作进程处理结果
        /// </summary>
        public static bool DownLoadSuccee = false;
        /// <summary>
        /// These are separate booleans, alongside DownLoadSuccee. Nothing in this class keeps them
        /// mutually exclusive, so whoever sets one is responsible for the state of the others.
        /// </summary>
        public static bool DownLoadCancel = false;
        public static bool DownLoadFail = false;
        /// <summary>
        /// 用于存储每个组地址上报状态，0表示无响应值，1表示开，2表示关
        /// </summary>
        public static byte[,] groupAddressInfo = new byte[16, 64];
        /// <summary>
        /// Has the same 16 by 64 shape as groupAddressInfo, so the same pair of indices addresses
        /// matching entries in both arrays.
        /// </summary>
        public static byte[,] groupCheckNeedSendAddress = new byte[16, 64];
        public static bool IsUploadCurrentGroup = false;
        public static int CurrentGroupID = 0;
        /// <summary>
        /// The lengths 64 and 16 used by these four arrays match the second and first dimensions of
        /// the group arrays above.
        /// </summary>
        public static byte[] LampFlickerStatue = new byte[64];
        public static byte[] GroupFlickerStatue = new byte[16];
        public static byte[] DALIAddressStatue = new byte[64];
        public static byte[] DALIGroupStatue = new byte[16];
        /// <summary>
        /// Index 0 is the left button and index 1 the right one, in both this array and
        /// strButtonChooseEng. The two arrays must therefore stay in the same order.
        /// </summary>
        public static string[] strButtonChoose = { "左按键", "右按键" };
        public static string[] strButtonChooseEng = { "Left button", "Right button" };
        public static bool IsAddressManageSuccess = false;
        public static bool IsAddressManageSuccess2 = false;
        public static bool IsAddressManageSuccess3 = false;
        public static bool IsAddressManageSuccess4 = false;
        public static bool IsAddressManageSuccess5 = false;
        public static bool IsAddressManageSuccess6 = false;
        public static bool IsAddressManageSuccess7 = false;
        public static bool IsAddressManageSuccess8 = false;
        public static bool IsAddressManageSuccess9 = false;
        public static bool ResponseEnable = false;
        public static bool IsPowerOnReadDeviceData = false;
        public static bool IsModifyMinLevelSuccess = false;
        public static bool IsModifyMaxLevelSuccess = false;
        public static bool IsModifyPowerOnLevelSuccess = false;
        public static bool IsModifyFaiLureLevelSuccess = false;
        public static bool IsManageScenesInfoSuccess = false;
        public static byte bytCheckParam1 = 0x00;
        public static byte bytCheckParam2 = 0x00;
        public static byte bytCheckParam3 = 0x00;
        /// <summary>
        /// Language IDs compared with the LanguageID value in the ini file: "1" for Chinese, "0"
        /// for English.
        /// </summary>
        public static string constChanese = "1";
        /// <summary>
        /// ProgramLanguage is also declared as "0". The program therefore runs in English before
        /// ReadProgramLanguage runs, as well as when that method falls back.
        /// </summary>
        public static string constEnglish = "0";
        public static bool isOK = true;       //用于房间唯一处理
        public static int Num = 0 ;

        public static string str;
        public static string EIM1 = "EMI 1";
        public static string EMI2 = "EMI 2";
        public static string CEMI = "CEMI";
        /// <summary>
        /// 从资源档案中读取 信息框提示
        /// </summary>
        public static string StrInformation
        {
            get
            {
                // Each get calls iniOthers.ReadValue again and caches nothing, so a reassigned
                // iniOthers takes effect on the next read. StrWarning and StrError behave the same
                // way with their own keys.
                return iniOthers.ReadValue("Public", "00000");
            }
        }
        /// <summary>
        /// 从资源档案中读取 警告框提示
        /// </summary>
        public static string StrWarning
        {
            get
            {
                return iniOthers.ReadValue("Public", "00001");
            }
        }
        /// <summary>
        /// 从资源档案中读取 错误框提示
        /// </summary>
        public static string StrError
        {
            get
            {
                return iniOthers.ReadValue("Public", "00002");
            }
        }
        /// <summary>
        /// Null until some caller assigns it. Reading StrInformation, StrWarning or StrError before
        /// that dereferences null and throws a NullReferenceException.
        /// </summary>
        public static IniReaderWriter iniOthers = null;
        /// <summary>
        /// 256 entries indexed by a 0-255 value. The values never decrease, starting at 0 and
        /// ending at 254.
        /// </summary>
        public static int[] ArayDALIPercent = 
        {
            0,51,76,91,102,110,117,122,127,132,136,139,142,145,148,151,153,155,157,159,161,163,164,166,167,169,170,172,173,174,176,177,178,179,180,181,182,183,184,185,186,187,188,189,190,191,192,193,194,194,195,195,196,197,197,198,199,199,200,200,201,202,202,203,204,204,205,205,206,206,207,207,208,208,209,209,210,210,211,211,212,212,213,213,214,214,214,215,215,215,216,216,217,217,218,218,218,219,219,219,220,220,221,221,222,222,222,223,223,223,224,224,224,225,225,225,226,226,226,226,227,227,227,228,228,228,229,229,229,229,230,230,230,231,231,231,232,232,232,232,233,233,233,233,233,234,234,234,234,234,235,235,235,236,236,236,237,237,237,237,238,238,238,238,238,239,239,239,239,239,240,240,240,241,241,241,242,242,242,242,243,243,243,243,243,243,243,243,243,243,244,244,244,244,244,245,245,245,245,245,246,246,246,246,246,247,247,247,247,247,248,248,248,248,248,248,248,248,248,248,249,249,249,249,249,250,250,250,250,250,250,251,251,251,251,252,252,252,252,252,253,253,253,253,253,253,253,253,253,253,253,253,254,254,254,254
        };
    }
}
