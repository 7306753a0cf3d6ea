/*
 * Holds one picture's settings and exposes string views of its numeric fields. ModeStr,
 * ButtonModeStr and ButtonIDStr translate through database tables by ID and Name, querying on
 * every get and set. The other string properties parse or format text directly. The image
 * round-trips as Base64 through PublicFunction's image and byte conversions.
 */
using System;
using System.Data.OleDb;
using System.Drawing;

namespace EnviorEib3._5
{
    /// <summary>
    /// 一张图片的配置信息. 字符串成员与其数值成员互为对应:
    /// ModeStr/Mode (ImageShowMode), ButtonModeStr/ButtonMode (WorkMode), ButtonIDStr/ButtonID (ButtonList),
    /// ImgSizeStr "宽*高"/Width,Height, ImgStr(Base64)/Img, LeftorRightStr/LeftorRight (左右按键),
    /// PageIDStr/PageID, SingleorCombinStr/SingleorCombin.
    /// </summary>
    public class PicInfo
    {
        public int Mode;                //显示模式ID
        public int ButtonMode;          //工作模式ID
        public int ButtonID;            //按键ID
        public int PageID;              //页ID
        public int LeftorRight;         //0左按键, 1右按键
        public int SingleorCombin;      //0单独, 1组合
        public int ImagPosition;        //图片位置(ImageIndex)
        public int ImageID;             //图片记录ID
        public int Width;
        public int Height;
        public int Type;                //1: 彩色PNG图片(DLP04)
        public uint DeviceType;         //设备类型
        public string Remark;
        public string ButtonStatus;     //按键状态
        public Image Img;

        public string ModeStr
        {
            get { return NameOf("ImageShowMode", Mode); }
            set { Mode = IdOf("ImageShowMode", value); }
        }

        public string ButtonModeStr
        {
            get { return NameOf("WorkMode", ButtonMode); }
            set { ButtonMode = IdOf("WorkMode", value); }
        }

        public string ButtonIDStr
        {
            get { return NameOf("ButtonList", ButtonID); }
            set { ButtonID = IdOf("ButtonList", value); }
        }

        public string PageIDStr
        {
            get { return PageID.ToString(); }
            // If parsing fails, TryParse sets PageID to 0.
            set { int.TryParse(value, out PageID); }
        }

        public string LeftorRightStr
        {
            // LeftorRight indexes the array for the current language, so a value outside that
            // array's range throws.
            get { return (PublicVariable.ProgramLanguage == PublicVariable.constChanese ? PublicVariable.strButtonChoose : PublicVariable.strButtonChooseEng)[LeftorRight]; }
            // Right-button text in either language gives 1. Anything else, including left text or
            // unknown text, gives 0.
            set { LeftorRight = (value == PublicVariable.strButtonChoose[1] || value == PublicVariable.strButtonChooseEng[1]) ? 1 : 0; }
        }

        public string SingleorCombinStr
        {
            get { return SingleorCombin.ToString(); }
            set { int.TryParse(value, out SingleorCombin); }
        }

        public string ImgSizeStr
        {
            get { return Width + "*" + Height; }
            set
            {
                // Example: "120*80" gives Width 120 and Height 80. Text without '*' throws on
                // size[1]. Width is assigned before Height is parsed, so a bad height leaves Width
                // already changed.
                string[] size = value.Split('*');
                Width = Convert.ToInt32(size[0]);
                Height = Convert.ToInt32(size[1]);
            }
        }

        public string ImgStr
        {
            // A null image yields "" instead of throwing.
            get { return Img == null ? "" : Convert.ToBase64String(PublicFunction.ImageToBytes(Img)); }
            set { Img = PublicFunction.BytesToImage(Convert.FromBase64String(value)); }
        }

        private static string NameOf(string table, int id)
        {
            // The table name is concatenated into the SQL, and only the fixed table names in this
            // class are passed. ExecuteScalar returns null when no row matches, which gives "".
            object name = OledbHelper.ExecuteScalar("select [Name] from " + table + " where ID=@ID", new OleDbParameter("@ID", id));
            return name == null ? "" : name.ToString();
        }

        private static int IdOf(string table, string name)
        {
            object id = OledbHelper.ExecuteScalar("select ID from " + table + " where [Name]=@Name", new OleDbParameter("@Name", name));
            // A name with no matching row maps to ID 0.
            return id == null ? 0 : Convert.ToInt32(id);
        }
    }
}
