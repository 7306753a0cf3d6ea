/*
 * Serves a download flow: it carries progress, result and download-thread parameters, identifies
 * USB HID devices by hexadecimal IDs, and turns images into device bytes. ImageToByte packs a
 * monochrome image into bits with one of two scan orders, then GetDownloadByte splits the bytes
 * into 12-byte records tagged with the image id and a line number. UsbIRSendReceive wraps one
 * static Hid handle. StartReceive must run before WriteInfo, since only it assigns that handle.
 * Matching incoming reports are queued, the AutoResetEvent is signalled, and readers pull them one
 * at a time through ReceiveData.
 */
using EnviorEib3._5;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.CompilerServices;

namespace KnxCommunication
{
    /// <summary>
    /// 下载页码参数
    /// </summary>
    public class ProgressChangedEventArgs
    {
        public int MaxValue;
        public int CurValue;
        public object SrcInfo;  //源数据 数据类型为 device 类型
    }

    /// <summary>
    /// 下载结果参数
    /// </summary>
    public class DownloadResultEventArgs
    {
        public CompleteStatus Result;
        public string Info;
    }

    /// <summary>
    /// 下载时传给下载线程的参数
    /// </summary>
    class DownloadParams
    {
        public int SrcAddress;              //源物理地址
        public string DstAddress;            //目标物理地址
        public byte[] DownloadData;         //要下载的数据
        public string DownloadIP;           //主机IP
        public int DownloadPort;            //端口
        public int StartAddress;            //起始下载地址
        public bool IsSendReset;            //是否发送reset
        public int DeviceType;         //控制模式还是通讯模式
        public List<PicInfo> picInfos;       //设备下的所有配置信息
    }

    /// <summary>
    /// 描述已经检测到的USB设备
    /// </summary>
    public class UsbHidDevice
    {
        public string VendorID;
        public string ProductID;

        /// <summary>
        /// Joins the two ID strings with an underscore, so "1A2B" and "3C4D" give "1A2B_3C4D".
        /// </summary>
        public string VendorID_ProductID
        {
            get { return VendorID + "_" + ProductID; }
        }

        /// <summary>
        /// 设备列表中显示的名称
        /// </summary>
        public string DeviceName
        {
            get { return VendorID_ProductID; }
        }

        public int VendorIDInt
        {
            // Parses VendorID as hexadecimal, so "1A2B" gives 6699; text that is not hex throws
            // FormatException.
            get { return Convert.ToInt32(VendorID, 16); }
        }

        public int ProdectIDInt
        {
            get
            {
                return Convert.ToInt32(ProductID, 16);
            }
        }
    }    


    /// <summary>
    /// 提供图片数据转换静态方法
    /// </summary>
    public class ImageConvert
    {
        /// <summary>
        /// 获取要发送的图片数据
        /// </summary>
        /// <param name="id"></param>
        /// <param name="pic"></param>
        /// <returns></returns>
        public static byte[] ImageToByte(int id, System.Drawing.Image pic, int width, int height, int getPicType)
        {
            // Stays null when getPicType is neither 1 nor 2, so GetDownloadByte then throws on
            // picData.Length and the catch returns null. Any other exception, such as an id too
            // large for two bytes, also gives null.
            byte[] hextByte = null;
            try
            {
                if (getPicType == 1)
                    hextByte = ImageToByte1(pic, width, height);
                else if (getPicType == 2)
                    hextByte = ImageToByte2(pic, width, height);

                hextByte = GetDownloadByte(id, hextByte);
            }
            catch
            {
                hextByte = null;
            }
            return hextByte;
        }

        /// <summary>
        ///彩色图片转换
        /// </summary>
        /// <returns></returns>
        public static byte[] ColorfulImageToByte(Bitmap pic, int width, int height)
        {
            if (pic == null) return null;
            // Pixels are read from a new Bitmap built from a clone, not from the caller's pic; the
            // temporary clone is disposed at once.
            Image clone = pic.Clone() as Image;
            Bitmap bp = new Bitmap(clone);
            clone.Dispose();
            // Two bytes per pixel. GetPixel throws if width or height go past the bitmap's size.
            byte[] tmpByte = new byte[width * height * 2];
            int index = 0;
            for (int j = 0; j < height; j++)
            {
                for (int i = 0; i < width; i++)
                {
                    Color c = bp.GetPixel(i, j);

                    byte r = c.R;
                    byte g = c.G;
                    byte b = c.B;
                    string rb = GlobalClass.AddLeftZero(Convert.ToString(r, 2), 8);
                    string gb = GlobalClass.AddLeftZero(Convert.ToString(g, 2), 8);
                    string bb = GlobalClass.AddLeftZero(Convert.ToString(b, 2), 8);
                    int rStart = 0;
                    int gStart = 0;
                    int bStart = 0;



                    // With the start offsets at 0, each Substring keeps the most significant 5, 6
                    // and 5 bits, giving RGB565.
                    rb = rb.Substring(rStart, 5);
                    gb = gb.Substring(gStart, 6);
                    bb = bb.Substring(bStart, 5);

                    // Example: R=255, G=128, B=0 gives "11111"+"100000"+"00000" = 0xFC00 = 64512,
                    // stored high byte first as 252 then 0.
                    string c16bitStr = rb + gb + bb;

                    int c16bitInt = Convert.ToInt32(c16bitStr, 2);
                    tmpByte[index] = Convert.ToByte(c16bitInt / 256);
                    index++;
                    tmpByte[index] = Convert.ToByte(c16bitInt % 256);
                    index++;
                }

            }
            bp.Dispose();
            return tmpByte;
        }


        /// <summary>
        /// 图片转换 自下至上  从右向左   红色分量不为255时为1
        /// </summary>
        /// <param name="pic"></param>
        /// <param name="width">240--》30</param>
        /// <param name="height">230</param>
        /// <returns></returns>
        public static byte[] ImageToByte2(System.Drawing.Image pic, int width, int height)
        {
            if (pic == null) return null;     
            Bitmap bp = new Bitmap(pic);
            string tmpStr = "";                          //临时存储位置

            // Walks height/8 horizontal bands, so leftover rows are dropped: height 230 gives 28
            // bands (224 rows), and a width of 240 yields 28*240 = 6720 bytes.
            for (int y = 0; y < height/8; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    // Reads the band's 8 pixels from the bottom up, so the lowest pixel becomes
                    // the byte's most significant bit. Reads here are not bounds-checked, so width
                    // and height must fit the bitmap.
                    for (int i = 7; i >=0 ; i--)
                    {
                        string tmp = "0";
                        if (bp.GetPixel(x, y*8+ i).R != 255)       //红色分量不为255时为1 
                        {
                            tmp = "1";
                        }
                        else
                        {
                            tmp = "0";
                        }
                        tmpStr = tmpStr + tmp;
                    }                    
                }
            }

            // The bit string always has a multiple of 8 characters here, so no bits are dropped.
            byte[] hexByte = new byte[tmpStr.Length / 8];       //将二进制字符串 每8位转成一个字节
            for (int i = 0; i < hexByte.Length; i++)
            {
                hexByte[i] = Convert.ToByte(tmpStr.Substring(i * 8, 8), 2);
            }
            return hexByte;   
        }

        /// <summary>
        /// 图片转换 自上至下  从左向右   红色分量不为255时为1
        /// </summary>
        /// <param name="pic"></param>
        /// <param name="width">240--》30</param>
        /// <param name="height">230</param>
        /// <returns></returns>
        private static byte[] ImageToByte1(System.Drawing.Image pic, int width, int height)
        {

            if (pic == null) return null;

            Bitmap bp = new Bitmap(pic);
            string tmpStr = "";                          //临时存储位置

            // Walks width/8 vertical strips. For each row, 8 pixels are read left to right, with
            // the leftmost pixel as the most significant bit, giving (width/8)*height bytes, e.g.
            // 30*230 = 6900 for 240x230.
            for (int x = 0; x < width / 8; x++)
            {
                for (int y = 0; y < height; y++)
                {                                   
                    for (int i = 0; i < 8; i++)
                    {
                        string tmp = "0";
                        // Positions outside the bitmap count as 0, so a requested size larger than
                        // the image is padded with white bits.
                        if (y < bp.Height && x * 8 + i < bp.Width)
                        {
                            if (bp.GetPixel(x * 8 + i, y).R != 255)       //红色分量不为255时为1 
                            {
                                tmp = "1";
                            }
                            else
                            {
                                tmp = "0";
                            }
                        }
                        tmpStr = tmpStr + tmp;
                    }
                }
            }

            byte[] hexByte = new byte[tmpStr.Length / 8];       //将二进制字符串 每8位转成一个字节
            for (int i = 0; i < hexByte.Length; i++)
            {
                hexByte[i] = Convert.ToByte(tmpStr.Substring(i * 8, 8), 2);
            }
            return hexByte;  
          
        }

        /// <summary>
        /// 得到按协议要求的下载数据
        /// </summary>
        /// <param name="id"></param>
        /// <param name="picData"></param>
        /// <returns></returns>
        public static byte[] GetDownloadByte(int id, byte[] picData)
        {
            List<byte> tmpByte = new List<byte>();

            // Each line holds 8 data bytes. A partial tail still counts as a line: 20 bytes give 3
            // lines.
            int lineCount = 0;                                    //总共多少行
            int lineLength = 8;                                   //每行几个byte
            if (picData.Length % lineLength == 0)
            {
                lineCount = picData.Length / lineLength;
            }
            else
            {
                lineCount = picData.Length / lineLength + 1;
            }

            int curLineId = 0;
            for (int i = 0; i < lineCount - 1; i++)               //最后一行要单独处理
            {
                // Every full line is 12 bytes: the id high and low bytes, the line number high and
                // low bytes, then 8 data bytes. Convert.ToByte throws OverflowException once id or
                // the line number reaches 65536.
                tmpByte.Add(Convert.ToByte(id / 256));
                tmpByte.Add(Convert.ToByte(id % 256));
                tmpByte.Add(Convert.ToByte(curLineId / 256));
                tmpByte.Add(Convert.ToByte(curLineId % 256));
                curLineId++;

                for (int j = 0; j < lineLength; j++)
                {
                    tmpByte.Add(picData[i * lineLength + j]);
                }
            }

            //处理最后一行,不足8个字节补0
            tmpByte.Add(Convert.ToByte(id / 256));
            tmpByte.Add(Convert.ToByte(id % 256));
            // The last line replaces its line number with 0xFF and a byte formed by prefixing its
            // data count with "F": 1 to 8 bytes give 0xF1 to 0xF8.
            tmpByte.Add(Convert.ToByte("FF", 16));
            tmpByte.Add(Convert.ToByte("F" + (picData.Length - curLineId * lineLength).ToString(), 16));

            for (int i = 0; i < lineLength; i++)
            {
                if (i < picData.Length - curLineId * lineLength)
                {
                    tmpByte.Add(picData[curLineId * lineLength + i]);
                }
                else
                {
                    tmpByte.Add(0);
                }
            }

            return tmpByte.ToArray();
        }
    }


    /// <summary>
    /// USB使用红外串口发送、接收数据的方式
    /// </summary>
    class UsbIRSendReceive
    {
        /// <summary>
        /// Only one device handle is shared by all static members; StartReceive replaces it.
        /// </summary>
        private static Hid hidIR;

        /// <summary>
        /// Every access to the queue locks on the queue itself, because the HID receive handler and
        /// readers touch it from different threads.
        /// </summary>
        static Queue<byte[]> ReceiveQueue = new Queue<byte[]>();
        /// <summary>
        /// Set once for each report that is queued. A waiter wakes and should then take the report
        /// through ReceiveData.
        /// </summary>
        public static AutoResetEvent resetIRUSB = new AutoResetEvent(false);
        /// <summary>
        /// 开始接收数据
        /// </summary>
        /// <param name="vid">指定设备的vid</param>
        /// <param name="pid">指定设备的pid</param>
        public static void StartReceive(int vid, int pid)
        {
            // Stale reports are dropped and any previous device is closed before a new Hid is
            // opened. The handler is attached before OpenDevice is called.
            lock (ReceiveQueue)
                ReceiveQueue.Clear();
            EndReceive();
            hidIR = new Hid();
            hidIR.DataReceived += new EventHandler<Report>(hidIR_DataReceived);
            hidIR.OpenDevice((ushort)vid, (ushort)pid);
        }

        //需要本类中至少有一种数据接收方式。
        private static void hidIR_DataReceived(object sender, Report e)
        {

            byte[] receiveData = e.reportBuff;
            // Only reports whose first two bytes are 0x01 and 0x84 are kept. The whole buffer,
            // these two bytes included, is queued, and all other reports are discarded.
            if (receiveData[0] == 0x01 && receiveData[1] == 0x84)
            {
                lock (ReceiveQueue)
                    ReceiveQueue.Enqueue(receiveData);                //先把数据放队列里
                resetIRUSB.Set();
            }

        }


        /// <summary>
        /// 通过USB——》KNX，再发送出去
        /// </summary>
        /// <param name="dataStr"></param>
        /// <returns></returns>
        public static bool WriteInfo(string dataStr)
        {
            // Clearing first means replies read after this write cannot be left over from an
            // earlier exchange.
            lock (ReceiveQueue)
                ReceiveQueue.Clear();
            byte[] sendBytes = GlobalClass.HexToByte(dataStr);

            // Makes up to three attempts to send the bytes as a report with id 1, pausing between
            // failures. It returns true on the first success. It stops early with false when
            // GlobalClass.IsDownloadReturn is set, and returns false after three failures.
            for (int i = 0; i < 3; i++)
            {
                if (hidIR.Write(new Report(1, sendBytes)) != Hid.HID_RETURN.SUCCESS)
                {
                    if (GlobalClass.IsDownloadReturn)
                    {
                        return false;                     
                    }

                    PublicFunction.TimeBetwnNext(5);                //发送失败了，等下再发
                }
                else
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 停止接收数据
        /// </summary>
        public static void EndReceive()
        {
            //关闭之前的连接
            if (hidIR != null)
            {
                // Closes the device, but the handle itself is kept.
                hidIR.CloseDevice();
            }
            lock (ReceiveQueue)
                ReceiveQueue.Clear();
        }

        /// <summary>
        /// Each read removes and returns the oldest queued report, or null when the queue is empty
        /// or an exception occurs.
        /// </summary>
        public static byte[] ReceiveData
        {
            get
            {
                try
                {
                    lock (ReceiveQueue)
                    {
                        if (ReceiveQueue.Count > 0)
                        {
                            return ReceiveQueue.Dequeue();
                        }
                    }

                    return null;
                }
                catch
                {
                    return null;
                }
            }
        }
    }
}
