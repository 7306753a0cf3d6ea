/*
 * Static helpers shared by the forms: window scaling, skin, language and communication settings
 * kept in INI files under the startup folder, number range checks, hex text conversion and several
 * picture encodings. ImageToDataBmp and DataToImageBmp write and read the same one-bit-per-pixel
 * layout behind a four-byte size header, and ImageToBytes and BytesToImage round-trip encoded
 * picture files. BackgroundColorfulImageToByte chains ConvertorBackgroundToBufferFirstStep, DXT1
 * compression through Squish and FT80ICColorReorder, which calls ReverseString for each pair of
 * index bytes. SaveCommunicationInfo and ReadCommunicationInfo move the same [Communication] keys
 * between CommunicationMode.ini and the static fields of PublicVariable.
 */
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data.OleDb;
using System.Data;
using UVCMD;
using System.IO;

namespace EnviorEib3._5
{
    public class PublicFunction
    {
        #region 根据屏幕缩放比例调整大小
        /// <summary>
        /// Call once per form: each call attaches another SizeChanged handler, so a second call
        /// would scale the controls twice on every resize.
        /// </summary>
        public static void AutoScale(Form frm)
        {
            // frm_SizeChanged divides the new size by the size stored here, so Tag must hold "W,H"
            // before the handler is attached and before the resizes below.
            frm.Tag = frm.Width.ToString() + "," + frm.Height.ToString();//  窗体Size
            frm.SizeChanged += new EventHandler(frm_SizeChanged);//  窗体事件    
            // Grows to 95% of the working area but never shrinks: with a 1920-wide area a
            // 1024-wide form becomes 1824, a 2000-wide form stays 2000.
            frm.Width = Convert.ToInt32(SystemInformation.WorkingArea.Width * 0.95) > frm.Width ? Convert.ToInt32(SystemInformation.WorkingArea.Width * 0.95) : frm.Width;
            frm.Height = Convert.ToInt32(SystemInformation.WorkingArea.Height * 0.95) > frm.Height ? Convert.ToInt32(SystemInformation.WorkingArea.Height * 0.95) : frm.Height;
            // Centres in the working area; a form wider than the area gets a negative Left.
            frm.Left = (SystemInformation.WorkingArea.Width - frm.Width) / 2;
            frm.Top = (SystemInformation.WorkingArea.Height - frm.Height) / 2;
        }

        public static void frm_SizeChanged(object sender, EventArgs e)
        {
            // Below 1020 x 720 nothing is scaled and Tag is left as it was, so the next accepted
            // change takes its ratio from the last accepted size.
            if (((Form)sender).Width >= 1020 && ((Form)sender).Height >= 720)//判断窗体最小尺寸
            {
                string[] a = ((Form)sender).Tag.ToString().Split(new[] { ',' });//  获取窗体 Size 数组
                // With Tag "1024,768" and a new width of 1216 at unchanged height, wScale is
                // 1.1875 and hScale 1; Tag is then overwritten with the new size, so width and
                // height changes made one after another compose step by step.
                float wScale = (float)((Form)sender).Width / (float)Convert.ToInt16(a[0]);//根据缩放后宽度计算比例
                float hScale = (float)((Form)sender).Height / (float)Convert.ToInt16(a[1]);
                ((Form)sender).Tag = ((Form)sender).Width.ToString() + "," + ((Form)sender).Height;//用变化后的Size替换原Size
                foreach (Control frmkongzji in ((Form)sender).Controls)
                {
                    // Control.Scale also scales the control's children, so only the form's direct
                    // controls need to be visited.
                    frmkongzji.Scale(new System.Drawing.SizeF(wScale, hScale));
                }
            }
        }
        #endregion

        #region  读取软件皮肤的ID
        /// <summary>
        /// A missing entry or text that is not an integer gives 0, because TryParse writes 0 on
        /// failure.
        /// </summary>
        public static int ReadSkinID()
        {
            IniReaderWriter iniSkin = new IniReaderWriter(Application.StartupPath + @"\Skin\Default.ini");
            int skinID = 0;
            int.TryParse(iniSkin.ReadValue("Default", "SkinID"),out skinID);

            return skinID;
        }
        #endregion;

        #region  保存软件皮肤的ID
        /// <summary>
        /// Writes the same [Default] SkinID key that ReadSkinID reads.
        /// </summary>
        public static void SaveSkinID(int skinID)
        {
            IniReaderWriter iniSkin = new IniReaderWriter(Application.StartupPath + @"\Skin\Default.ini");
            iniSkin.WriteValue("Default", "SkinID", skinID.ToString());
        }
        #endregion

        #region 验证物理地址
        /// <summary>
        /// The pattern takes the first two parts as 0–15 (one digit, a leading-zero pair, or 10–15)
        /// and the third as 0–255; phAdd is written only when the text matches.
        /// </summary>
        public static bool CheckPhAddress(string phAddress, ref int phAdd)
        {
            string reg = @"^([0-9]|0[0-9]|1[0-5])\.([0-9]|0[0-9]|1[0-5])\.(\d{1,2}|[0-1]\d{2}|2[0-4]\d|25[0-5])$";
            if (!System.Text.RegularExpressions.Regex.IsMatch(phAddress, reg))
            {
                return false;
            }
            string[] arrAddress = phAddress.Split('.');
            // Each part becomes hex, the third padded to two digits, and the joined text is read
            // as base 16: "1.1.5" gives "1"+"1"+"05" = 0x1105 = 4357, "15.15.255" gives 0xFFFF =
            // 65535. The first two parts fit one hex digit because the pattern limits them to 15.
            phAdd = System.Convert.ToInt32(int.Parse(arrAddress[0]).ToString("X") + int.Parse(arrAddress[1]).ToString("X") + AddLeftZero(int.Parse(arrAddress[2]).ToString("X"), 2), 16);
            return true;
        }
        #endregion

        #region 在数据之前增加0
        /// <summary>
        /// Pads on the left to exactly length, or keeps only the leftmost characters: "A" with 2
        /// gives "0A", "ABC" with 2 gives "AB", "" with 2 gives "00".
        /// </summary>
        public static string AddLeftZero(string data, int length)
        {
            while (data.Length < length)//长度不够
            {
                data = "0" + data;
            }
            if (data.Length > length)//超出限定长度
            {
                data = data.Substring(0, length);
            }
            return data;
        }
        #endregion

        #region 将bmp格式的图片转换为在IC上的数据
        /// <summary>
        /// Only the red channel is tested: a pixel is 1 when its red is below 255, so black and
        /// blue set the bit while white and pure red clear it.
        /// </summary>
        public static byte[] ImageToDataBmp(System.Drawing.Image pic)
        {                                                                                                                                                                                                  
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(pic);
            string Data = "";
            for (int i = 0; i < bitmap.Height; i++)
            {
                for (int j = 0; j < bitmap.Width; j++)
                {
                    if (bitmap.GetPixel(j, i).R != 255)
                    {
                        Data += "1";
                    }
                    else
                    {
                        Data += "0";
                    }
                }
            }
            // Eight padding zeros make sure the last partial byte can be read. For 10 x 3 pixels
            // there are 30 bits, Data holds 38 characters, result has 38/8+5 = 9 bytes, the loop
            // fills bytes 4–7 from bits 0–31 and result[8] stays 0.
            Data += "00000000";
            byte[] result = new byte[Data.Length / 8 + 5];
            // Width and height are stored big-endian in two bytes each, the layout DataToImageBmp
            // reads back.
            result[0] = Convert.ToByte(bitmap.Width / 256);//图片的宽度
            result[1] = Convert.ToByte(bitmap.Width % 256);
            result[2] = Convert.ToByte(bitmap.Height / 256);//图片的高度
            result[3] = Convert.ToByte(bitmap.Height % 256);
            for (int i = 0; i < result.Length - 5; i++)
            {
                // Convert.ToByte with base 2 reads the eight characters most significant first, so
                // the leftmost of each eight pixels becomes the high bit.
                result[i + 4] = Convert.ToByte(Data.Substring(i * 8, 8), 2);
            }
            return result;
        }
        #endregion

        #region 将数据格式化为图片 
        /// <summary>
        /// Inverse of ImageToDataBmp: a 1 bit becomes a black pixel, a 0 bit white.
        /// </summary>
        public static System.Drawing.Image DataToImageBmp(byte[] data)
        {
            int width = data[0] * 256 + data[1];
            int height = data[2] * 256 + data[3];
            string Data = "";
            for (int i = 0; i < data.Length - 4; i++)
            {
                // Convert.ToString(5, 2) gives "101", so each byte is padded to eight digits to
                // keep the bit positions aligned.
                Data += AddLeftZero(Convert.ToString(data[i + 4], 2), 8);
            }
            System.Drawing.Bitmap pic = new System.Drawing.Bitmap(width, height);
            if (data == null) return pic;
            for (int i = 0; i < pic.Height; i++)
            {
                for (int j = 0; j < pic.Width; j++)
                {
                    // Bit i*width+j follows the writer's row-major order; bits past width*height,
                    // such as ImageToDataBmp's trailing zero byte, are never read.
                    if (Data.Substring(i * pic.Width + j, 1) == "1")
                    {
                        pic.SetPixel(j, i, System.Drawing.Color.Black);
                    }
                    else
                    {
                        pic.SetPixel(j, i, System.Drawing.Color.White);
                    } 
                }
            }
            return pic;
        }
        #endregion

        #region   将16进制格式按要求转化为字符串
        /// <summary>
        /// Each byte is written as two uppercase hex digits and followed by separator, including the
        /// last one. For example {0x0A,0xFF} with "-" gives "0A-FF-".
        /// </summary>
        public static string ByteToHex(byte[] data, int startIndex, int length, string separator)
        {
            string hex = "";
            for (int i = startIndex; i < startIndex + length; i++)
            {
                // ToString("X") on a byte gives a single digit below 16, so 0x0A would otherwise
                // come out as "A".
                if (data[i].ToString("X").Length < 2)
                {
                    hex = hex + "0" + data[i].ToString("X") + separator;
                }
                else
                {
                    hex = hex + data[i].ToString("X") + separator; 
                }
            }
            return hex;
        }

        /// <summary>
        /// Same as the four-argument form with no separator, e.g. {0x0A,0xFF} gives "0AFF".
        /// </summary>
        public static string ByteToHex(byte[] data, int startIndex, int length)
        {
            return ByteToHex(data, startIndex, length, "");
        }

        /// <summary>
        /// Converts the first length bytes of data.
        /// </summary>
        public static string ByteToHex(byte[] data, int length)
        {
            return ByteToHex(data, 0, length);
        }

        /// <summary>
        /// Converts the whole array.
        /// </summary>
        public static string ByteToHex(byte[] data)
        {
            return ByteToHex(data, 0, data.Length);
        } 
        #endregion 

        #region   将16进制格式按要求转化为byte[] 
        /// <summary>
        /// Spaces are removed first, then every two characters are read as one base-16 byte: "0A
        /// FF" becomes "0AFF" and then {0x0A, 0xFF}.
        /// </summary>
        public static byte[] HexToByte(string hexStr)
        {
            hexStr = hexStr.Replace(" ", "");
            // An odd count gets a trailing space so the length divides by two; the last lone digit
            // is then read together with that space.
            if ((hexStr.Length % 2) != 0) hexStr += " ";
            byte[] returnBytes = new byte[hexStr.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
            {
                returnBytes[i] = Convert.ToByte(hexStr.Substring(i * 2, 2), 16);
            }
            return returnBytes;
        }
        #endregion

        #region 图片转byte[] 
        /// <summary>
        /// Re-encodes the picture in its own RawFormat; any exception during saving gives null
        /// instead of a partial array.
        /// </summary>
        public static byte[] ImageToBytes(Image image)
        {
            try
            {
                ImageFormat format = image.RawFormat;
                using (MemoryStream mstream = new MemoryStream())
                {
                    if (format.Equals(ImageFormat.Jpeg))
                    {
                        image.Save(mstream, System.Drawing.Imaging.ImageFormat.Jpeg);
                    }
                    else if (format.Equals(ImageFormat.Png))
                    {
                        image.Save(mstream, System.Drawing.Imaging.ImageFormat.Png);
                    }
                    else if (format.Equals(ImageFormat.Bmp))
                    {
                        image.Save(mstream, System.Drawing.Imaging.ImageFormat.Bmp);
                    }
                    else if (format.Equals(ImageFormat.Gif))
                    {
                        image.Save(mstream, System.Drawing.Imaging.ImageFormat.Gif);
                    }
                    else if (format.Equals(ImageFormat.Icon))
                    {
                        image.Save(mstream, System.Drawing.Imaging.ImageFormat.Icon);
                    }
                    else
                    {
                        // A picture made in memory (MemoryBmp) or of another format is kept as PNG.
                        image.Save(mstream, System.Drawing.Imaging.ImageFormat.Png);
                    }
                    // The buffer is sized from the stream after Save, and the seek below is needed
                    // because Save leaves Position at the end.
                    byte[] buffer = new byte[mstream.Length];
                    //Image.Save()会改变MemoryStream的Position，需要重新Seek到Begin
                    mstream.Seek(0, SeekOrigin.Begin);
                    mstream.Read(buffer, 0, buffer.Length);
                    return buffer;
                }
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region byte[] 转图片 
        public static Image BytesToImage(byte[] buffer)
        {
            try
            {
                // The stream is not disposed here; an Image created by FromStream keeps reading
                // from its stream. A null or undecodable buffer gives null.
                MemoryStream ms = new MemoryStream(buffer);
                return System.Drawing.Image.FromStream(ms);
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region 校验数字字符串
        /// <summary>
        /// Returns strTmp unchanged when it parses as Int16 and lies in [intStart, intEnd],
        /// otherwise intStart: ("7",1,10) gives "7", ("20",1,10) gives "1", ("abc",1,10) and
        /// ("",1,10) give "1".
        /// </summary>
        public static string IsNumStringMode(string strTmp, int intStart, int intEnd)
        {
            if (strTmp == null) return intStart.ToString();
            string strReturn = strTmp.ToString();
            if (strTmp != null)
            {
                try
                {
                    // Text that is not a number or lies outside the Int16 range is replaced by
                    // intStart, so the comparison below can no longer throw.
                    int intLeng = System.Convert.ToInt16(strTmp);
                }
                catch (Exception) { strTmp = intStart.ToString(); }
                if (System.Convert.ToInt16(strTmp) < intStart || System.Convert.ToInt16(strTmp) > intEnd)
                {
                    strReturn = intStart.ToString();
                }
                else
                {
                    strReturn = strTmp.ToString();
                }
            }
            else
            {
                strReturn = intStart.ToString();
            }
            return strReturn;
        }
        #endregion

        #region 读取程序语言
        public static void ReadProgramLanguage()
        {
            try
            {
                IniReaderWriter iniConfigure = new IniReaderWriter(Application.StartupPath + @"\ConfigureInfo\CommunicationMode.ini");

                // The language is kept in the communication INI under [Language]; an empty value
                // or any exception falls back to constEnglish.
                PublicVariable.ProgramLanguage = iniConfigure.ReadValue("Language", "LanguageID");
                if (PublicVariable.ProgramLanguage == "")
                    PublicVariable.ProgramLanguage = PublicVariable.constEnglish;
            }
            catch
            {
                PublicVariable.ProgramLanguage = PublicVariable.constEnglish;
            }
        }
        #endregion

        #region 通讯方式设置
        /// <summary>
        /// 保存通讯方式设置到 ConfigureInfo\CommunicationMode.ini 的 [Communication] 节
        /// </summary>
        public static void SaveCommunicationInfo()
        {
            IniReaderWriter ini = new IniReaderWriter(Application.StartupPath + @"\ConfigureInfo\CommunicationMode.ini");
            // Enums are written by name through ToString so that Enum.Parse in
            // ReadCommunicationInfo can read them back.
            ini.WriteValue("Communication", "Mode", PublicVariable.CommunicateMode.ToString());
            ini.WriteValue("Communication", "UsbVid", PublicVariable.UsbCommunicationVid);
            ini.WriteValue("Communication", "UsbPid", PublicVariable.UsbCommunicationPid);
            ini.WriteValue("Communication", "NetipIP", PublicVariable.NetipCommunicationIp);
            ini.WriteValue("Communication", "NetipPort", PublicVariable.NetipCommunicationPort.ToString());
            ini.WriteValue("Communication", "NetipWays", PublicVariable.netipdownloadways.ToString());
            ini.WriteValue("Communication", "NetipPtoPIP", PublicVariable.NetipPtoPCommunicationIP);
        }

        /// <summary>
        /// 启动时读取通讯方式设置; 没有的值保持程序中的默认值
        /// </summary>
        public static void ReadCommunicationInfo()
        {
            IniReaderWriter ini = new IniReaderWriter(Application.StartupPath + @"\ConfigureInfo\CommunicationMode.ini");
            // Mode, NetipIP, NetipPort and NetipWays are replaced only when their entry is not
            // empty; text that Enum.Parse or int.Parse rejects throws out of this method, since
            // nothing here catches it.
            string value = ini.ReadValue("Communication", "Mode");
            if (value != "")
                PublicVariable.CommunicateMode = (CommunicationMode)Enum.Parse(typeof(CommunicationMode), value);
            // UsbVid, UsbPid and NetipPtoPIP are assigned whatever ReadValue returns, with no
            // empty check, unlike the entries around them.
            PublicVariable.UsbCommunicationVid = ini.ReadValue("Communication", "UsbVid");
            PublicVariable.UsbCommunicationPid = ini.ReadValue("Communication", "UsbPid");
            value = ini.ReadValue("Communication", "NetipIP");
            if (value != "")
                PublicVariable.NetipCommunicationIp = value;
            value = ini.ReadValue("Communication", "NetipPort");
            if (value != "")
                PublicVariable.NetipCommunicationPort = int.Parse(value);
            value = ini.ReadValue("Communication", "NetipWays");
            if (value != "")
                PublicVariable.netipdownloadways = (NetipDownLoadWays)Enum.Parse(typeof(NetipDownLoadWays), value);
            PublicVariable.NetipPtoPCommunicationIP = ini.ReadValue("Communication", "NetipPtoPIP");
            // Copied after the read so the router selection uses the value just loaded.
            KnxCommunication.KnxNetIPAnotherCommunicate.SelectRouterIP = PublicVariable.NetipPtoPCommunicationIP;
            // 上次DALI通讯所用的接口格式(FrmDownloadShowForDALI 写入)
            value = ini.ReadValue("Others", "EmiID");
            // Empty text and "0" both leave SendRecive.EmiID as it was.
            if (value != "" && value != "0")
                SendRecive.EmiID = int.Parse(value);
        }
        #endregion

        #region 读取电视类型取文件
        /// <summary>
        /// Fills the combo with device names in reader order and collects every key code of each
        /// device, ordered by ID. Any exception ends loading with its message and leaves a partial
        /// list.
        /// </summary>
        public static void addIR(ref List<UVCMD.IRCode> ircodes,string strpath,System.Windows.Forms.ComboBox cb)
        {
            // Both readers are declared outside the try so the catch can close whichever is open.
            OleDbDataReader odr = null, odr1 = null;
            try
            {
                // The ref list is replaced at once, so the caller's variable points to the new
                // list even when loading fails part way.
                ircodes = new List<IRCode>();
                cb.Items.Clear();
                string sql = "select * from tblRemoteDevice";
                odr = OledbHelper.SearchAResultSQLDB(sql, strpath);
                ircodes = new List<IRCode>();
                if (odr != null)
                {
                    while (odr.Read())
                    {
                        cb.Items.Add(odr.GetValue(1).ToString());
                        // One code query per device runs while the device reader is still open;
                        // device column 0 is its ID and column 1 its name.
                        string sql1 = string.Format("select * from tblRemoteCode where RemoteDeviceID ={0} order by ID ", Convert.ToInt32(odr.GetValue(0)));
                        odr1 = OledbHelper.SearchAResultSQLDB(sql1, strpath);
                        if (odr1 != null)
                        {
                            while (odr1.Read())
                            {
                                IRCode er = new IRCode();
                                // Code columns by position: 0 key ID, 2 key remark, 3 code text, 4
                                // length; the device's ID and name are copied into every code.
                                er.KeyID = Convert.ToInt32(odr1.GetValue(0));
                                er.DeviceID = Convert.ToInt32(odr.GetValue(0)); ;
                                er.DeviceRemark = odr.GetValue(1).ToString();
                                er.KeyRemark = odr1.GetValue(2).ToString();
                                er.Codes = odr1.GetValue(3).ToString();
                                er.IRLength = int.Parse(odr1.GetValue(4).ToString());
                                ircodes.Add(er);
                            }
                            odr1.Close();
                        }
                    }
                    odr.Close();
                }
            }
            catch (Exception exc)
            {
                if (odr1 != null) odr1.Close();
                if (odr != null) odr.Close();
                MessageBox.Show(exc.Message);
            }
        }

        #endregion

        #region 图片转换
        /// <summary>
        /// Produces width*height/2 bytes: the DXT1 endpoint colours of every block, then the
        /// reordered index bits. width and height must describe the bitmap after the rotation,
        /// because the pixel buffer follows the rotated bitmap's rows.
        /// </summary>
        public static byte[] BackgroundColorfulImageToByte(System.Drawing.Bitmap pic, int width, int height)
        {
            if (pic == null) return null;
            System.Drawing.Bitmap bit = new System.Drawing.Bitmap(pic.Clone() as Image);
            
            // Rotate270FlipNone turns the clone a quarter turn anticlockwise; the caller's bitmap
            // is not changed.
            bit.RotateFlip(RotateFlipType.Rotate270FlipNone);

            // DXT1 stores each 4x4 block in 8 bytes, half a byte per pixel: 320 x 240 gives lens
            // 38400 and 4800 blocks.
            int lens= width*height/2;            //循环体用于8bit转16bit
            byte[] tempBuffer = ConvertorBackgroundToBufferFirstStep(bit);
            byte[] tempBuffer2 = new byte[lens];
            Squish.Squish.CompressImage(tempBuffer, width,height, ref tempBuffer2, Squish.SquishFlags.kDxt1);
            byte[] AInfoC_Buffer = new byte[lens / 2];
            byte[] AInfoD_Buffer = new byte[lens / 2];
            byte[] bytsData = new byte[lens]; 
            // Per 8-byte block, bytes 0–1 (first colour) go to the first quarter of the output,
            // bytes 2–3 (second colour) to the second quarter, and bytes 4–7 (index bits) are
            // collected for reordering; for 4800 blocks these fill 0–9599, 9600–19199 and later
            // 19200–38399.
            for (int i = 0; i < lens / 8; i++)
            {
                Array.Copy(tempBuffer2, i * 8, bytsData, i * 2, 2);
                Array.Copy(tempBuffer2, (i * 8 + 2), bytsData, i * 2 + lens / 4, 2);
                Array.Copy(tempBuffer2, (i * 8 + 4), AInfoC_Buffer, i * 4, 4);
            }
            AInfoD_Buffer = FT80ICColorReorder(AInfoC_Buffer);
            // The reordered index bits take the second half of the output.
            Array.Copy(AInfoD_Buffer, 0, bytsData, lens / 2, lens / 2);

            return bytsData; 
        }

        public static byte[] ConvertorBackgroundToBufferFirstStep(System.Drawing.Bitmap myBitmap)
        { 
            // The buffer length is fixed whatever the bitmap size; pixels are written from the
            // start as R, G, B, A and the rest stays zero.
            byte[] a = new byte[522240];
            int k = 0;
            for (int i = 0; i < myBitmap.Height; i++)
            {
                for (int j = 0; j < myBitmap.Width; j++)
                {
                    System.Drawing.Color oc = myBitmap.GetPixel(j, i);
                    a[k] = oc.R;
                    a[k + 1] = oc.G;
                    a[k + 2] = oc.B;
                    a[k + 3] = oc.A;
                    k = k + 4;
                }
            }
            return a;
        }

        /// <summary>
        /// Works in chunks of 480 input bytes, the index bytes of 120 blocks. Each chunk yields 240
        /// bytes at t*240 in the first half of the output and 240 at the same place in the second
        /// half; bytes after the last full chunk stay zero.
        /// </summary>
        public static byte[] FT80ICColorReorder(byte[] colorOrderLists)
        {
            if (colorOrderLists == null) return null; 

            int total = colorOrderLists.Length;
            byte[] orderedBuf = new byte[total];

            byte[] colorBuf = new byte[120*4];
            for (int t = 0; t < colorOrderLists.Length /480; t++)
            {
                Array.Copy(colorOrderLists, t * 120 * 4, colorBuf, 0, 120 * 4);
                // Inside a chunk, i picks a group of 32 blocks (128 bytes; the last group has 24),
                // j picks index byte j of a block, which in DXT1 holds one row of four pixels, and
                // n walks four blocks at a time.
                for (int i = 0; i <= 3; i++)
                {
                   for (int j = 0; j < 4; j++)
                   {
                       int blocks = 8;
                       if (i == 3) blocks = 6;
                        for (int n = 0; n < blocks; n++)
                        { 
                            // Joins byte j of block 4n+1 (high) with byte j of block 4n (low); the
                            // loop below does the same for blocks 4n+3 and 4n+2.
                            string str = colorBuf[i * 128 + 4 + n * 16 + j].ToString("X2") + colorBuf[i * 128 + n * 16 + j].ToString("X2");
                            byte[] planes = ReverseString(str);
                            // Output offset i*16 + j*60 + n*2 puts each row j in its own 60-byte
                            // band: groups 0–2 fill 16 bytes each and group 3 fills 12, 60 in all,
                            // with the odd bytes coming from the second loop.
                            Array.Copy(planes, 0, orderedBuf, t * 240 + i * 16 + j * 60 + n * 2, 1);
                            Array.Copy(planes, 1, orderedBuf, t * 240 + i * 16 + j * 60 + n * 2 + total / 2, 1);
                        }

                        for (int m = 0; m < blocks; m++)
                        {
                            string str1 = colorBuf[i * 128 + 12 + m * 16 + j].ToString("X2") + colorBuf[i * 128 + 8 + m * 16 + j].ToString("X2");
                            byte[] planes = ReverseString(str1);
                            Array.Copy(planes, 0, orderedBuf, t * 240 + i * 16 + j * 60 + m * 2 + 1, 1);
                            Array.Copy(planes, 1, orderedBuf, t * 240 + i * 16 + j * 60 + m * 2 + 1 + total / 2, 1);
                        }
                    }
                }
            }
            return orderedBuf;
        }

        /// <summary>
        /// Takes four hex digits and returns two bytes built from the remapped 2-bit fields; only
        /// true_buffer[0] and [1] are set, and FT80ICColorReorder reads just these two.
        /// </summary>
        public static byte[] ReverseString(string text)
        {
            string t1 = Convert.ToString(Convert.ToInt64(text, 0x10), 2);
            byte[] true_buffer = new byte[8];
            // Pads the binary text to 16 digits so there are exactly eight 2-bit fields.
            while (t1.Length != 16)
            {
                t1 = "0" + t1;
            }
            string t2 = "";
            for (int i = 0; i < 8; i++)
            {
                string pair = t1.Substring(i * 2, 2);
                // Fields are remapped 00→00, 01→11, 10→01, 11→10, and each is prepended, which
                // also reverses the order of the eight fields.
                if (pair == "01")
                {
                    pair = "11";
                }
                else if (pair == "10")
                {
                    pair = "01";
                }
                else if (pair == "11")
                {
                    pair = "10";
                }
                t2 = pair + t2;
            }

            string st1 = "";
            string st2 = "";
            char[] cs = t2.ToCharArray();
            // st1 collects the first bit of every field and st2 the second. Example: "0001" has
            // last field 01, remapped to 11 and moved to the front, so t2 is "1100000000000000"
            // and both bytes come out 0x80.
            for (int i = 0; i < 8; i++)
            {
                st2 += cs[i * 2 + 1];
                st1 += cs[i * 2 ];
            }
            true_buffer[0] = (byte)Convert.ToInt32(st2, 2);
            true_buffer[1] = (byte)Convert.ToInt32(st1, 2);
            return true_buffer;
        }
        /// <summary>
        /// Packs each pixel into two bytes, 4 bits per channel, reading the rotated clone row by
        /// row for the given width and height; these must not exceed the rotated bitmap's size or
        /// GetPixel throws.
        /// </summary>
        public static byte[] ColorfulImageToByte(System.Drawing.Bitmap pic, int width, int height)
        {
            if (pic == null) return null;
            Bitmap bit = new Bitmap(pic.Clone() as Image);
            bit.RotateFlip(RotateFlipType.Rotate270FlipNone);
            int jj = 0;
            byte[] result = new byte[width * height * 2];
            for (int i = 0; i < height; i++)
            {
                for (int j = 0; j < width; j++)
                {
                    System.Drawing.Color oc = bit.GetPixel(j, i);
                    //Cy+Y值，分界点选为254，(A<<4)+R
                    byte a1 = Convert.ToByte(oc.A & 0xF0);
                    // Only the high nibble of each channel is kept. A=255, R=0x80, G=0x3C, B=0xFF
                    // gives the G/B byte 0x30+0x0F = 0x3F first, then the A/R byte 0xF0+0x08 =
                    // 0xF8.
                    byte r1 = Convert.ToByte(Convert.ToByte(oc.R & 0xF0) >> 4);

                    byte G1 = Convert.ToByte(oc.G & 0xF0); //(G<<4)+B
                    byte b1 = Convert.ToByte(Convert.ToByte(oc.B & 0xF0) >> 4);
                    result[jj] = (byte)((G1) + (b1));
                    jj++;
                    result[jj] = (byte)((a1) + (r1));
                    jj++;
                }
            }
            return result;
        }
        #endregion

        #region 校验数字字符串
        /// <summary>
        /// Clamps to the nearer bound and uses Int32: ("50",1,10,false) gives "10",
        /// ("-3",1,10,false) gives "1", ("7",1,10,false) gives "7"; null or empty gives intStart.
        /// </summary>
        public static string IsNumStringMode(string strTmp, int intStart, int intEnd,bool isEnd)
        {
            if (strTmp == "" || strTmp == null)
            {
                return intStart.ToString();
            }

            string strReturn = strTmp.ToString();
            try
            {
                int intLeng = System.Convert.ToInt32(strTmp);
            }
            catch
            {
                // Text that is not an Int32 becomes intEnd when isEnd is set, otherwise intStart:
                // ("x",1,10,true) gives "10".
                if(isEnd)   return intEnd.ToString();
                return intStart.ToString();
            }
            if (System.Convert.ToInt32(strTmp) < intStart)
            {
                return intStart.ToString();
            }  
            if (System.Convert.ToInt32(strTmp) > intEnd)
            {
                return intEnd.ToString();
            }  
            strReturn = strTmp.ToString(); 
            return strReturn;
            
        }
        #endregion

        #region 判断数字字符串是否在某个范围内
        /// <summary>
        /// True only for text that parses as Int32 and lies within [intStart, intEnd], both bounds
        /// included; null, empty or non-numeric text gives false.
        /// </summary>
        public static bool IsRightNumStringMode(string strTmp, int intStart, int intEnd)
        {
            if (strTmp == null) return false;
            bool inRange =true;
            if (strTmp != null)
            {
                try
                {
                    int intLeng = System.Convert.ToInt32(strTmp);
                }
                catch
                {
                    strTmp = intStart.ToString();
                    return false;
                }
                if (System.Convert.ToInt32(strTmp) < intStart || System.Convert.ToInt32(strTmp) > intEnd)
                {
                    inRange=false;
                }
                else
                {
                    inRange=true;
                }
            }
            else
            {
                inRange= false;
            }
            return inRange;
        }
        #endregion

        #region 输入数值之后修改多行数值
        public static void ModifyMultilinesIfNeeds(string strTmp, int ColumnIndex, DataGridView Dgv)
        {
            if (Dgv.SelectedRows == null || Dgv.SelectedRows.Count == 0) return;
            if (strTmp == null) strTmp = "";

            // Writes to the column only when more than one row is selected; with one selected row
            // nothing is changed, and a null value is written as "".
            if (Dgv.SelectedRows.Count > 1)
            {
                for (int i = 0; i < Dgv.SelectedRows.Count; i++)
                {
                    Dgv.SelectedRows[i].Cells[ColumnIndex].Value = strTmp;
                }
            }
        } 
        #endregion

        #region 添加自定义控件
        /// <summary>
        /// Sizes and places con over cell (col, row); GetCellDisplayRectangle gives an empty
        /// rectangle for a cell that is not displayed, leaving con zero-sized.
        /// </summary>
        public static void addcontrols(int col, int row, Control con, DataGridView oDG)
        {
            con.Show();
            con.Visible = true;
            //得到第1行celllayout
            Rectangle r1 = oDG.GetCellDisplayRectangle(col, row, true);
            // The rectangle is in the grid's client coordinates, so Top and Left line up with the
            // cell only when con is inside the grid's Controls.
            con.Size = r1.Size;
            con.Top = r1.Top;
            con.Left = r1.Left;
        }
        #endregion

        #region  

        /// <summary>
        /// Busy-waits the calling thread for the given number of milliseconds.
        /// </summary>
        public static void TimeBetwnNext(int milliseconds)
        {
            // The loop never yields or pumps messages, so on the UI thread the window stops
            // responding for the whole wait.
            try
            {
                DateTime dt = System.DateTime.Now;
                DateTime d2 = System.DateTime.Now;
                // d2 keeps the start time and dt is refreshed until at least milliseconds have
                // passed; zero or a negative value returns after one check.
                while (Compare(dt, d2) < milliseconds)
                {
                    dt = System.DateTime.Now;
                }
            }
            catch { }
        }

        /// <summary>
        /// Elapsed time from dt2 to dt1, truncated to whole milliseconds: 12.7 ms gives 12, and dt1
        /// earlier than dt2 gives a negative value.
        /// </summary>
        public static int Compare(DateTime dt1, DateTime dt2)
        {
            return (int)(dt1 - dt2).TotalMilliseconds;
        }
        #endregion

    }
}
