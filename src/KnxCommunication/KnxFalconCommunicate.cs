/*
 * Downloads a byte buffer or a set of pictures to a KNX device through the Falcon COM library,
 * doing the transfer on a BackgroundWorker so that callers only see events. DownloadInfoToDevice
 * packs its arguments and calls Run, which builds a fresh worker for each run. The worker body
 * opens a connection and, for some device types, checks a signature read from device memory. It
 * then writes the data in small chunks through a memory-access object, resets the device once
 * every chunk went out, and releases the COM objects. Worker progress and completion become the
 * ProgressChanged and DownloadResult events, and StopDownload shares the COM fields with the
 * worker so it can end a run from outside. A static helper also lists HID USB devices filtered by
 * vendor and product ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using EIBA.Interop.Falcon;
using System.Windows.Forms;
using EnviorEib3._5;
using System.Drawing;

namespace KnxCommunication
{
    /// <summary>
    /// Falcon方式与设备交互.
    /// </summary>
    public class KnxFalconCommunicate:IKnxCommunicate
    {
        /// <summary>
        /// 创建KnxFalconCommunicate对象.
        /// </summary>
        public KnxFalconCommunicate()
        { }

        /// <summary>
        /// 等待Ack 超时时间。
        /// </summary>
        public static int AckIndex = 20;

        /// <summary>
        /// 指定接口标识
        /// </summary>
        public static string strInterface = "";

        /// <summary>
        /// 设置是否发送Reset命令
        /// </summary>
        public bool IsSendReset
        {
            get
            {
                // DownloadInfoToDevice copies this value into DownloadParams when it is called, so
                // a change made during a run does not reach that run.
                return isSendReset;
            }
            set
            {
                isSendReset = value;
            }
        }
        /// <summary>
        /// 是否发送Reset命令，默认值false。
        /// </summary>
        private bool isSendReset = false;

        /// <summary>
        /// 进度改变事件.
        /// </summary>
        public event ProgressChangedHander ProgressChanged;

        /// <summary>
        /// 进度改变.
        /// </summary>
        /// <param name="maxValue">进度最大值.</param>
        /// <param name="curValue">进度当前值.</param>
        private void OnWriteChange(int maxValue, int curValue, object obj)
        {
            // Called only from calculationWorker_ProgressChanged. MaxValue is always 100 there,
            // and SrcInfo is whatever DoWork passed as the user state.
            ProgressChangedEventArgs args = new ProgressChangedEventArgs();
            args.MaxValue = maxValue;
            args.CurValue = curValue;
            args.SrcInfo = obj;
            // The event is invoked directly, so a handler must be subscribed before a download
            // starts; with no subscriber this line throws NullReferenceException.
            ProgressChanged(args);
        }

        /// <summary>
        /// 下载完成事件.
        /// </summary>
        public event DownloadResultHander DownloadResult;

        /// <summary>
        /// 下载完成.
        /// </summary>
        /// <param name="value"></param>
        private void OnResult(CompleteStatus value)
        {
            // Raised once per run from calculationWorker_RunWorkerCompleted; Info is always empty,
            // so the status is the only outcome a caller gets.
            DownloadResultEventArgs args = new DownloadResultEventArgs();
            args.Result = value;
            args.Info = "";
            DownloadResult(args);
        }

        /// <summary>
        /// BackgroundWorker.
        /// </summary>
        private BackgroundWorker calculationWorker = new BackgroundWorker();

        /// <summary>
        /// DoWork creates a new memory-access object at the start of every run, and every data,
        /// header and picture write goes through it. Both DoWork and StopDownload release it and
        /// set it to null, so every use is guarded by a null check.
        /// </summary>
        private IMemoryAccess _ptrMemoryAccess;

        /// <summary>
        /// Points at the same COM object as _ptrMemoryAccess once the connection is open. So
        /// after its release both fields are set to null, and the object is released once.
        /// </summary>
        private IMemoryAccess _ptrMemoryAccess2;

        /// <summary>
        /// Created only to send the final Reset. It lives in a field rather than a local so that
        /// StopDownload can release it as well.
        /// </summary>
        private DeviceClass idevice;

        /// <summary>
        /// 向设备下载信息.
        /// </summary>
        /// <param name="argSrcAddress">下载设备的源地址.</param>
        /// <param name="argDstAddress">下载设备的目的地址.</param>
        /// <param name="argDownloadIP">下载设备的MulticastIP.</param>
        /// <param name="argDownloadPort">下载设备的MulticastPort.</param>
        /// <param name="argStartAddress">下载设备的下载地址.</param>
        /// <param name="argDownloadData">下载设备信息数据.</param>
        ///  <param name="argDeviceType">设备类型.</param>
        public void DownloadInfoToDevice(int srcAddress, string dstAddress, byte[] downloadData, string downloadIP, int downloadPort, int startAddress, int deviceType, List<PicInfo> picInfos)
        {
            // All arguments, including the current IsSendReset, go into one object that becomes
            // the worker's e.Argument. The method returns at once, and the outcome arrives later
            // through DownloadResult.
            DownloadParams param = new DownloadParams();
            param.SrcAddress = srcAddress;
            param.DstAddress = dstAddress;
            param.DownloadData = downloadData;
            param.DownloadIP = downloadIP;
            param.DownloadPort = downloadPort;
            param.StartAddress = startAddress;
            param.IsSendReset = isSendReset;
            param.DeviceType = deviceType;
            param.picInfos = picInfos;
            Run(param);
        }

        /// <summary>
        /// May run on the UI thread while DoWork is still writing. It raises
        /// GlobalClass.IsDownloadReturn and CancellationPending first, then releases the COM objects
        /// under the worker; a write that fails on them then ends the run as cancelled.
        /// </summary>
        public void StopDownload()
        {
            GlobalClass.IsDownloadReturn = true;
            calculationWorker.CancelAsync();
            // Releasing through _ptrMemoryAccess2 clears both fields, so the next block only runs
            // when the connection never opened and _ptrMemoryAccess alone is set.
            if (_ptrMemoryAccess2 != null)
            {
                if (Marshal.IsComObject(_ptrMemoryAccess2)) Marshal.ReleaseComObject(_ptrMemoryAccess2);
                _ptrMemoryAccess2 = _ptrMemoryAccess = null;
            }
            if (_ptrMemoryAccess != null)
            {
                if (Marshal.IsComObject(_ptrMemoryAccess)) Marshal.ReleaseComObject(_ptrMemoryAccess);
                _ptrMemoryAccess = null;
            }
            // The connection is a local of DoWork, so it cannot be released here; the cleanup at
            // the end of DoWork releases it after the failing or finished call returns.
            if (idevice != null)
            {
                if (Marshal.IsComObject(idevice)) Marshal.ReleaseComObject(idevice);
                idevice = null;
            }
        }

        private void Run(DownloadParams param)
        {
            // Cleared at the start of every run, because StopDownload sets it and never clears it.
            GlobalClass.IsDownloadReturn = false;
            // A new worker per run keeps the handlers and the cancellation flag of an earlier run
            // away from this one. StopDownload and DoWork both use whichever worker the field
            // holds at that moment.
            calculationWorker = new BackgroundWorker();
            calculationWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(calculationWorker_DoWork);
            calculationWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(calculationWorker_ProgressChanged);
            calculationWorker.WorkerReportsProgress = true;
            calculationWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(calculationWorker_RunWorkerCompleted);
            // CancelAsync in StopDownload throws InvalidOperationException unless this is true.
            calculationWorker.WorkerSupportsCancellation = true;
            calculationWorker.RunWorkerAsync(param);
        }

        /// <summary>
        /// The worker body does one download. It opens the interface named by strInterface, or the
        /// default one if no name matches. For types 4 to 8 and 10 it reads 5 bytes of device
        /// memory and checks the first four against the expected values. It then sends the data or
        /// images, resets the device if everything went through, and releases all COM objects.
        /// e.Result is false when the interface cannot be opened, on a type mismatch or on any exception.
        /// </summary>
        private void calculationWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            bool resultValue = true;
            DownloadParams param = (DownloadParams)e.Argument;
            IConnectionCustom3 connection = null;
            DeviceOpenError err = 0;
            // The connection manager lists the configured interfaces; it is used below to find one
            // by name or to take the default.
            IConnectionManager connManager = new ConnectionManagerClass();
            try
            {
                _ptrMemoryAccess = new MemoryAccessClass();
                if (_ptrMemoryAccess != null)
                {
                    connection = CreateConnection();
                    if (!connection.Equals(0))
                    {
                        // Mode and target address are set before Open2. The target is the caller's
                        // destination address string, used as given.
                        connection.Mode = ConnectionMode.ConnectionModeNormalAPDU;
                        connection.TargetAddress = param.DstAddress;
                        object connectionParameters = null;
                        // A null or empty strInterface selects the default interface. Otherwise
                        // names are compared exactly, with case, and the first match is opened.
                        // When no name matches, the default interface is opened instead, with no
                        // error raised.
                        if (strInterface == null || strInterface == "")
                        {
                            connectionParameters = connManager.GetDefaultConnection().Parameters;
                            err = connection.Open2(connManager.GetDefaultConnection().guidEdi, connectionParameters);
                        }
                        else
                        {
                            bool useDefault = true;
                            for (int index = 0; index < connManager.Count; index++)
                            {
                                if (strInterface == connManager.Item(index).Name.ToString())
                                {
                                    useDefault = false;
                                    connectionParameters = connManager.Item(index).Parameters;
                                    err = connection.Open2(connManager.Item(index).guidEdi, connectionParameters);
                                    break;
                                }
                            }
                            if (useDefault)
                            {
                                connectionParameters = connManager.GetDefaultConnection().Parameters;
                                err = connection.Open2(connManager.GetDefaultConnection().guidEdi, connectionParameters);
                            }
                        }

                        // Any Open2 result other than DeviceOpenOk sets resultValue to false and
                        // skips every write; the cleanup at the end still runs.
                        if (err == DeviceOpenError.DeviceOpenError_DeviceOpenOk)
                        {
                            // The APDU length in use is raised to the maximum the interface
                            // reports. Types 6 and 8 read it back below to size their chunks.
                            connection.MaxAPDULengthToUse = connection.MaxAPDULengthSupported;
                            _ptrMemoryAccess.Connection = (IConnection)connection;

                            if (_ptrMemoryAccess != null)
                            {
                                bool isSendOver = false;
                                string tempStr = "";
                                // From this point StopDownload reaches the same object through
                                // _ptrMemoryAccess2, so it is released only once.
                                _ptrMemoryAccess2 = _ptrMemoryAccess;

                                // Only these types have a signature read before writing; for all
                                // other types the download starts directly.
                                if (param.DeviceType == 4 || param.DeviceType == 5 || param.DeviceType == 6 || param.DeviceType == 7 || param.DeviceType == 8 || param.DeviceType == 10)
                                {
                                    object signature = null;

                                    // Each type reads 5 bytes from its own fixed address. Types 7
                                    // and 10 share an address and differ only in the fourth
                                    // expected byte.
                                    if (param.DeviceType == 5)
                                        signature = _ptrMemoryAccess2.Read(5, 19016);
                                    else if (param.DeviceType == 4)
                                        signature = _ptrMemoryAccess2.Read(5, 19592);
                                    else if (param.DeviceType == 6)
                                        signature = _ptrMemoryAccess2.Read(5, 19752);
                                    else if (param.DeviceType == 7)
                                        signature = _ptrMemoryAccess2.Read(5, 18696);
                                    else if (param.DeviceType == 8)
                                        signature = _ptrMemoryAccess2.Read(5, 17472);
                                    else if (param.DeviceType == 10)
                                        signature = _ptrMemoryAccess2.Read(5, 18696);

                                    // Read returns an object that is cast to a byte array. Only
                                    // indexes 0 to 3 are compared, and the fifth byte is not
                                    // looked at.
                                    byte[] signatureBytes = (byte[])signature;
                                    // The run continues only when the four bytes equal the values
                                    // listed for the requested type. Any other combination takes
                                    // the early-exit branch.
                                    if (!(param.DeviceType == 5 && signatureBytes[0] == 0x01 && signatureBytes[1] == 0x21 && signatureBytes[2] == 0x30 && signatureBytes[3] == 0x10) &&
                                        !(param.DeviceType == 4 && signatureBytes[0] == 0x04 && signatureBytes[1] == 0x20 && signatureBytes[2] == 0x89 && signatureBytes[3] == 0x11) &&
                                        !(param.DeviceType == 6 && signatureBytes[0] == 0x06 && signatureBytes[1] == 0x21 && signatureBytes[2] == 0x31 && signatureBytes[3] == 0x10) &&
                                        !(param.DeviceType == 7 && signatureBytes[0] == 0x06 && signatureBytes[1] == 0x20 && signatureBytes[2] == 0xf0 && signatureBytes[3] == 0x10) &&
                                        !(param.DeviceType == 8 && signatureBytes[0] == 0x07 && signatureBytes[1] == 0x24 && signatureBytes[2] == 0x10 && signatureBytes[3] == 0x10) &&
                                        !(param.DeviceType == 10 && signatureBytes[0] == 0x06 && signatureBytes[1] == 0x20 && signatureBytes[2] == 0xf0 && signatureBytes[3] == 0x11) &&
                                        !(param.DeviceType == 11 && signatureBytes[0] == 0x07 && signatureBytes[1] == 0x20 && signatureBytes[2] == 0x6b && signatureBytes[3] == 0x10))
                                    {
                                        // This branch returns before the shared cleanup at the end
                                        // of the method, so it repeats the same releases,
                                        // including the connection, before showing the message.
                                        resultValue = false;
                                        if (_ptrMemoryAccess2 != null)
                                        {
                                            if (Marshal.IsComObject(_ptrMemoryAccess2)) Marshal.ReleaseComObject(_ptrMemoryAccess2);
                                            _ptrMemoryAccess2 = _ptrMemoryAccess = null;
                                        }
                                        if (_ptrMemoryAccess != null)
                                        {
                                            if (Marshal.IsComObject(_ptrMemoryAccess)) Marshal.ReleaseComObject(_ptrMemoryAccess);
                                            _ptrMemoryAccess = null;
                                        }
                                        if (idevice != null)
                                        {
                                            if (Marshal.IsComObject(idevice)) Marshal.ReleaseComObject(idevice);
                                            idevice = null;
                                        }
                                        if (connection != null)
                                        {
                                            if (Marshal.IsComObject(connection)) Marshal.ReleaseComObject(connection);
                                            connection = null;
                                        }
                                        // The text comes from key 00013 in the Public section of
                                        // the ini file. MessageBox.Show blocks the worker thread
                                        // until the user closes the box.
                                        MessageBox.Show(PublicVariable.iniOthers.ReadValue("Public", "00013"),
                                                    PublicVariable.StrInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                                                    MessageBoxDefaultButton.Button1);
                                        // A false Result makes RunWorkerCompleted report Error.
                                        e.Result = resultValue;
                                        return;
                                    }
                                }
                                
                                string strBeginDownload = "";
                                tempStr = "";
                                string downloadStr = "";
                                isSendOver = false;
                                // Defaults are maxLength 62 and a single block. Only types 6 and 8
                                // change them below; other types ignore maxLength and send 24 hex
                                // characters per write.
                                int maxLength = 62;
                                int totalBytes = 1;
                                int curIndex = 0;
                                int mulIndex = 0;

                                // For types 6 and 8, the chunk limit is the APDU length now in
                                // use, capped at 62.
                                if (param.DeviceType == 6 || param.DeviceType == 8)
                                {
                                    maxLength = 62;
                                    maxLength = connection.MaxAPDULengthToUse;
                                    if (maxLength > 62)
                                        maxLength = 62;

                                    if (param.DeviceType == 6)
                                    {
                                        // Type 6 turns the byte limit into a count of hex
                                        // characters. With 62 this gives (62 - 4) * 2 = 116
                                        // characters, which is 58 data bytes per write. The first
                                        // data byte holds the number of blocks.
                                        maxLength = (maxLength - 4) * 2;
                                        totalBytes = param.DownloadData[0];
                                    }
                                }

                                if (param.DeviceType == 8)
                                {
                                    // For type 8 with no pictures, isSendOver stays false. In that case
                                    // nothing is written and no Reset is sent.
                                    if (param.picInfos != null && param.picInfos.Count > 0)
                                    {
                                        isSendOver = false;
                                        // For each picture, a header write announces its position
                                        // and size, and its bytes follow in Mode 32 packets or in
                                        // fixed slices. mulIndex counts finished pictures and is
                                        // used only for progress.
                                        foreach (PicInfo info in param.picInfos)
                                        {
                                            //当取图片地址和图片内容后
                                            byte[] picData = ImageConvert.ColorfulImageToByte((Bitmap)info.Img, info.Width, info.Height);
                                            int totalPicLength = picData.Length;
                                            downloadStr = "";
                                            // Header layout: ImagPosition as a high and a low
                                            // byte, three fixed 255 values, then the picture
                                            // length as three big-endian bytes. Example: position
                                            // 300 with 70000 bytes gives "1 44 255 255 255 1 17
                                            // 112".
                                            downloadStr = info.ImagPosition / ((Int32)(Math.Pow(2, 8))) + " " + info.ImagPosition % ((Int32)(Math.Pow(2, 8))) + " 255 255 255 " + totalPicLength / ((Int32)(Math.Pow(2, 8))) / ((Int32)(Math.Pow(2, 8))) % ((Int32)(Math.Pow(2, 8))) + " " + totalPicLength / ((Int32)(Math.Pow(2, 8))) % ((Int32)(Math.Pow(2, 8))) + " " + totalPicLength % ((Int32)(Math.Pow(2, 8)));
                                            _ptrMemoryAccess.Write(param.StartAddress, downloadStr);

                                            // Mode 32 takes the scanning path below; every other
                                            // mode sends fixed-size slices.
                                            if (info.Mode == 32)
                                            {
                                                PublicFunction.TimeBetwnNext(1000);
                                                //说明是行程度编码
                                                int curColorIndex = 0;
                                                int everCanSendNum = 0;
                                                bool endOfTask = false;

                                                // Each pass scans at most maxLength - 27 bytes from
                                                // curColorIndex, which is 35 with maxLength 62. A
                                                // zero byte ends the packet and is skipped. A value
                                                // at an even index followed by a zero is sent
                                                // together with a 0, and the next pass starts after
                                                // both. The loop stops only once a pass starts past
                                                // the end of picData.
                                                while (true)
                                                {
                                                    downloadStr = "";
                                                    // The packet starts where this pass starts.
                                                    everCanSendNum = curColorIndex;
                                                    for (int j = curColorIndex; j < curColorIndex + maxLength - 27; j++)
                                                    {
                                                        if (j < picData.Length)
                                                        {
                                                            if (picData[j] != 0)
                                                            {
                                                                if (j % 2 == 0)
                                                                {
                                                                    downloadStr += picData[j] + " ";
                                                                    if (j + 1 < picData.Length)
                                                                    {
                                                                        if (picData[j + 1] == 0)
                                                                        {
                                                                            downloadStr += "0 ";
                                                                            curColorIndex = j + 1 + 1;
                                                                            break;
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (downloadStr == "")
                                                                    {
                                                                        // A packet starting at an odd index opens with
                                                                        // the byte before it, so it starts at an even one.
                                                                        downloadStr = picData[j - 1] + " " + picData[j] + " ";

                                                                    }
                                                                    else
                                                                    {
                                                                        downloadStr += picData[j] + " ";
                                                                    }
                                                                }

                                                                // When the window is full, the next pass starts
                                                                // right after it. A window ending on an even index
                                                                // leaves that byte's odd partner for the next pass,
                                                                // which then opens by sending the even byte again.
                                                                if (j == curColorIndex + (maxLength - 27) - 1)
                                                                {
                                                                    curColorIndex = curColorIndex + (maxLength - 27);
                                                                    break;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // A zero at j is skipped: the next pass starts at j
                                                                // + 1.
                                                                curColorIndex = j + 1;
                                                                break;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Reaching the end of picData marks the task done. A
                                                            // packet collected so far in this pass is still sent
                                                            // before the loop ends.
                                                            curColorIndex = j;
                                                            endOfTask = true;
                                                            break;
                                                        }
                                                    }
                                                    if (downloadStr.Trim() != "")
                                                    {
                                                        // The offset sent is the packet's start, one less
                                                        // when it opens with the byte before an odd start. It
                                                        // goes out as three bytes after the two position bytes.
                                                        everCanSendNum -= everCanSendNum % 2;

                                                        downloadStr = info.ImagPosition / ((Int32)(Math.Pow(2, 8))) + " " + info.ImagPosition % ((Int32)(Math.Pow(2, 8))) + " " + everCanSendNum / ((Int32)(Math.Pow(2, 8))) / ((Int32)(Math.Pow(2, 8))) % ((Int32)(Math.Pow(2, 8))) + " " + everCanSendNum / ((Int32)(Math.Pow(2, 8))) % ((Int32)(Math.Pow(2, 8))) + " " + everCanSendNum % ((Int32)(Math.Pow(2, 8))) + " " + downloadStr.Trim();
                                                        _ptrMemoryAccess.Write(param.StartAddress, downloadStr);
                                                        PublicFunction.TimeBetwnNext(30);
                                                        // step is 100 divided by the picture count in
                                                        // integer arithmetic, for example 33 for three
                                                        // pictures. Progress is step times the share of
                                                        // picData scanned, plus step for each finished
                                                        // picture.
                                                        double step = 100 / param.picInfos.Count;
                                                        double value = step * curColorIndex / picData.Length;
                                                        double mulValue = step * mulIndex;
                                                        calculationWorker.ReportProgress(Convert.ToInt32(Math.Round((value + mulValue), 0)), downloadStr);
                                                        continue;
                                                    }
                                                    else
                                                    {
                                                        // A pass that collected nothing, after a skipped
                                                        // zero, simply starts the next pass; only the end of
                                                        // data stops the loop.
                                                        if (endOfTask)
                                                            break;
                                                        else
                                                            continue;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                PublicFunction.TimeBetwnNext(3000);
                                                //说明是常规编码
                                                //先算需要下发的次数
                                                int sendNum = picData.Length / (maxLength - 5);
                                                if (picData.Length % (maxLength - 5) != 0)
                                                    sendNum++;
                                                int everCanSendNum = 0;

                                                for (int k = 0; k < sendNum; k++)
                                                {
                                                    bool isSendGetRealData = false;
                                                    // Each slice starts with the two position bytes and
                                                    // the slice's byte offset, k times the slice size,
                                                    // as three big-endian bytes, in the same layout as
                                                    // the Mode 32 packets.
                                                    everCanSendNum = k * (maxLength - 5);
                                                    downloadStr = info.ImagPosition / ((Int32)(Math.Pow(2, 8))) + " " + info.ImagPosition % ((Int32)(Math.Pow(2, 8))) + " " + everCanSendNum / ((Int32)(Math.Pow(2, 8))) / ((Int32)(Math.Pow(2, 8))) % ((Int32)(Math.Pow(2, 8))) + " " + everCanSendNum / ((Int32)(Math.Pow(2, 8))) % ((Int32)(Math.Pow(2, 8))) + " " + everCanSendNum % ((Int32)(Math.Pow(2, 8))) + " ";
                                                    // When the length is not a multiple of the slice
                                                    // size, the last slice copies only the remainder.
                                                    // The other two loops copy a full slice.
                                                    if (picData.Length % (maxLength - 5) != 0)
                                                    {
                                                        if (k == sendNum - 1)
                                                        {
                                                            for (int m = 0; m < picData.Length % (maxLength - 5); m++)
                                                            {
                                                                if (!isSendGetRealData)
                                                                    isSendGetRealData = (picData[k * (maxLength - 5) + m] != 0 ? true : false);
                                                                downloadStr += picData[k * (maxLength - 5) + m] + " ";
                                                            }
                                                        }
                                                        else
                                                        {
                                                            for (int m = 0; m < maxLength - 5; m++)
                                                            {
                                                                if (!isSendGetRealData)
                                                                    isSendGetRealData = (picData[k * (maxLength - 5) + m] != 0 ? true : false);
                                                                downloadStr += picData[k * (maxLength - 5) + m] + " ";
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        for (int m = 0; m < maxLength - 5; m++)
                                                        {
                                                            if (!isSendGetRealData)
                                                                isSendGetRealData = (picData[k * (maxLength - 5) + m] != 0 ? true : false);
                                                            downloadStr += picData[k * (maxLength - 5) + m] + " ";
                                                        }
                                                    }
                                                    downloadStr = downloadStr.Trim();
                                                    // A slice made only of zero bytes is not written,
                                                    // but its progress is still reported.
                                                    if (isSendGetRealData)
                                                    {
                                                        _ptrMemoryAccess.Write(param.StartAddress, downloadStr);
                                                        PublicFunction.TimeBetwnNext(30);
                                                    }

                                                    double step = 100 / param.picInfos.Count;
                                                    // Within one picture, progress rises from 0 toward
                                                    // step as k runs from 0 to sendNum - 1. The final
                                                    // 100 comes only after the Reset.
                                                    double value = step * k / sendNum;
                                                    double mulValue = step * mulIndex;
                                                    calculationWorker.ReportProgress(Convert.ToInt32(Math.Round((value + mulValue), 0)), downloadStr);
                                                }
                                            }
                                            mulIndex++;
                                        }
                                        // Set after all pictures, so the Reset below runs. The
                                        // picture loops never read CancellationPending; a stop
                                        // reaches them only when a write on the released COM
                                        // objects throws.
                                        isSendOver = true;
                                    }
                                }
                                else
                                {
                                    // Type 6 makes one pass per block, with totalBytes counting
                                    // the blocks left. Every other type makes exactly one pass
                                    // over the whole buffer.
                                    while (true)
                                    {
                                        isSendOver = false;
                                        if (param.DeviceType == 6)
                                        {
                                            if (totalBytes > 0)
                                            {
                                                // The block's entry in the table is four bytes at 1
                                                // + 4 * mulIndex; its third and fourth bytes give
                                                // the block length, big-endian. The data starts
                                                // after the table at 4 * count + 1, plus the lengths
                                                // of earlier blocks kept in curIndex. Example: with
                                                // 2 blocks, the first 256 bytes long, block 0 starts
                                                // at index 9 and block 1 at 265.
                                                int limitLength = param.DownloadData[3 + 4 * mulIndex] * ((Int32)(Math.Pow(2, 8))) + param.DownloadData[4 + 4 * mulIndex];
                                                strBeginDownload = GlobalClass.ByteToHex(param.DownloadData, curIndex + (4 * param.DownloadData[0] + 1), limitLength);
                                                curIndex += param.DownloadData[3 + 4 * mulIndex] * ((Int32)(Math.Pow(2, 8))) + param.DownloadData[4 + 4 * mulIndex];
                                                // The block header write sends five fixed values and
                                                // the block's four table bytes. mulIndex is
                                                // increased right after, so during the chunk loop it
                                                // is one past the current block.
                                                downloadStr = "77 80 84 76 67 " + param.DownloadData[1 + 4 * mulIndex] + " " + param.DownloadData[2 + 4 * mulIndex] + " " + param.DownloadData[3 + 4 * mulIndex] + " " + param.DownloadData[4 + 4 * mulIndex];
                                                _ptrMemoryAccess.Write(param.StartAddress, downloadStr);
                                                mulIndex++;
                                            }
                                            else
                                                break;
                                        }
                                        else
                                        {
                                            // The whole buffer becomes a single hex string, which
                                            // the loop below parses two characters at a time.
                                            strBeginDownload = GlobalClass.ByteToHex(param.DownloadData);
                                        }
                                        //编译以24个数据为一组，循环发送到设备上
                                        for (int i = 0; ; i++)
                                        {
                                            // A cancel only stops the current block's chunk loop.
                                            // isSendOver stays false, so no Reset is sent. For type 6
                                            // the outer loop also breaks, because isSendOver is false.
                                            if (calculationWorker.CancellationPending)
                                            {
                                                // e.Cancel makes RunWorkerCompleted report Cancel,
                                                // whatever e.Result holds.
                                                e.Cancel = true;
                                                break;
                                            }
                                            // Leaves after the chunk that set isSendOver; the loop
                                            // has no other bound.
                                            if (isSendOver)
                                                break;
                                            if (param.DeviceType == 6)
                                            {
                                                // Example with maxLength 116 and a 200-byte block,
                                                // which is 400 hex characters: chunks of 116, 116,
                                                // 116 and 52 characters.
                                                if (strBeginDownload.Length > maxLength * (i + 1))
                                                {
                                                    tempStr = strBeginDownload.Substring(i * maxLength, maxLength);
                                                }
                                                else
                                                {
                                                    tempStr = strBeginDownload.Substring(i * maxLength);
                                                    isSendOver = true;
                                                }
                                                downloadStr = "";
                                                for (int j = 0; j < tempStr.Length / 2; j++)
                                                    downloadStr += Convert.ToInt32(tempStr.Substring(j * 2, 2), 16) + " ";
                                                downloadStr = downloadStr.Trim();
                                                // Each write starts with its own byte count, so the
                                                // chunks above go out as "58 ..." three times and
                                                // then "26 ...".
                                                downloadStr = tempStr.Length / 2 + " " + downloadStr;
                                                // Progress example with 2 blocks, during the second
                                                // block (mulIndex 2), i = 1 and 400 / 116 = 3: 1 *
                                                // 99 / 2 / 3 = 16, plus 99 * 1 / 2 = 49, which is
                                                // reported as 65.
                                                _ptrMemoryAccess.Write(param.StartAddress, downloadStr);
                                                // Progress is spread over all blocks: 99 divided by
                                                // the block count per block. Math.Max keeps the
                                                // divisor at 1 when a block is shorter than one chunk.
                                                calculationWorker.ReportProgress(i * 99 / param.DownloadData[0] / Math.Max(1, strBeginDownload.Length / maxLength) + 99 * (mulIndex - 1) / param.DownloadData[0], tempStr);
                                            }
                                            else
                                            {
                                                // Other types send 24 hex characters (12 bytes) per
                                                // write. Math.Max keeps the progress divisor below at
                                                // 1 when the hex string is shorter than 24 characters.
                                                if (strBeginDownload.Length > 24 * (i + 1))
                                                {
                                                    // Example: 30 bytes are 60 hex characters, sent as
                                                    // 24, 24 and 12 characters, reported as 0, 50 and
                                                    // 100 because 60 / 24 = 2. 48 characters end after
                                                    // two chunks, the second taken by the else branch.
                                                    // Empty data gives one write of an empty string.
                                                    tempStr = strBeginDownload.Substring(i * 24, 24);
                                                }
                                                else
                                                {
                                                    tempStr = strBeginDownload.Substring(i * 24);
                                                    isSendOver = true;
                                                }
                                                downloadStr = "";
                                                // Each pair of hex characters is sent as its decimal
                                                // value, space-separated; for example "0A1F" becomes
                                                // "10 31".
                                                for( int j = 0; j < tempStr.Length/2; j++)
                                                    downloadStr += Convert.ToInt32(tempStr.Substring(j * 2, 2),16) + " ";
                                                downloadStr = downloadStr.Trim();
                                                _ptrMemoryAccess.Write(param.StartAddress, downloadStr);
                                                calculationWorker.ReportProgress(i * 100 / Math.Max(1, strBeginDownload.Length / 24), tempStr);
                                            }
                                        }
                                        // For type 6, a finished block decrements totalBytes, and
                                        // the loop continues while blocks remain. After the last
                                        // block, for any other type, or after a cancel, the loop
                                        // ends.
                                        if (isSendOver)
                                        {
                                            if (param.DeviceType == 6)
                                            {
                                                totalBytes--;
                                                if (totalBytes > 0)
                                                    continue;
                                            }
                                        }
                                        break;
                                    }
                                }
                                // The Reset is sent only after every chunk has been written. A
                                // cancel or an empty picture list leaves isSendOver false.
                                if (isSendOver)
                                {
                                    // The Reset uses its own device object on the same connection
                                    // and is sent only after every write succeeded.
                                    idevice = new DeviceClass();
                                    idevice.Connection = (IConnection)connection;
                                    idevice.Reset();

                                    // The connection is released here and cleared, so the
                                    // cleanup below does not release it a second time.
                                    if (Marshal.IsComObject(connection)) Marshal.ReleaseComObject(connection);
                                    connection = null;
                                    // The last progress report is 100, sent only after the Reset.
                                    calculationWorker.ReportProgress(100, tempStr);
                                }
                            }
                        }
                        else resultValue = false;
                    }
                }
            }
            catch
            {
                // Any exception ends the run with Result false. CancellationPending is true only
                // after a stop, so only stopped runs are reported as Cancel and every other
                // failure is reported as Error.
                resultValue = false;
                e.Cancel = calculationWorker.CancellationPending;
            }
            // The final cleanup mirrors StopDownload and adds the connection. Fields that
            // StopDownload already released are null and are skipped.
            if (_ptrMemoryAccess2 != null)
            {
                if (Marshal.IsComObject(_ptrMemoryAccess2)) Marshal.ReleaseComObject(_ptrMemoryAccess2);
                _ptrMemoryAccess2 = _ptrMemoryAccess = null;
            }
            if (_ptrMemoryAccess != null)
            {
                if (Marshal.IsComObject(_ptrMemoryAccess)) Marshal.ReleaseComObject(_ptrMemoryAccess);
                _ptrMemoryAccess = null;
            }
            if (idevice != null)
            {
                if (Marshal.IsComObject(idevice)) Marshal.ReleaseComObject(idevice);
                idevice = null;
            }
            if (connection != null)
            {
                if (Marshal.IsComObject(connection)) Marshal.ReleaseComObject(connection);
                connection = null;
            }
            // The result is stored even for a cancelled run; RunWorkerCompleted checks Cancelled
            // first and then never reads it.
            e.Result = resultValue;
        }

        private IConnectionCustom3 CreateConnection()
        {
            // The connection object is created as a licensed COM instance in a separate local
            // server process (CLSCTX_LOCAL_SERVER). Any failure returns null instead of throwing.
            IConnectionCustom3 connectionObject;
            try
            {
                string devicePass = "Demo";
                ClassCreatorClass cc = new ClassCreatorClass();
                connectionObject = (IConnectionCustom3)cc.CreateInstanceLic("Falcon.ConnectionObject", 
                    tagCLSCTX.CLSCTX_LOCAL_SERVER, "", devicePass);
            }
            catch
            {
                return null;
            }
            return connectionObject;
        }

        private void calculationWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Values from ReportProgress are already percentages from 0 to 100, so the maximum is
            // fixed. The user state is the chunk or packet just sent.
            OnWriteChange(100, e.ProgressPercentage, e.UserState);
        }

        private void calculationWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CompleteStatus result;
            // Cancelled is checked first, because reading Result of a cancelled run throws
            // InvalidOperationException. A Result that is not a bool lands in the catch and also
            // counts as Error.
            if (e.Cancelled)
            {
                result = CompleteStatus.Cancel;
            }
            else if (e.Error != null)
            {
                result = CompleteStatus.Error;
            }
            else
            {
                try
                {
                    if ((bool)e.Result)
                    {
                        result = CompleteStatus.Success;
                    }
                    else
                        result = CompleteStatus.Error;
                }
                catch
                {
                    result = CompleteStatus.Error;
                }
            }
            OnResult(result);
        }

        public static List<UsbHidDevice> FindHidUsbDevice()
        {
            return FindHidDevice(0);
        }

        internal static List<UsbHidDevice> FindHidDevice(int type)
        {
            // Each entry is expected to be two decimal numbers joined by '-'. Each number is
            // converted to uppercase hex, so 1155 becomes "483", and AddLeftZero gets a width of 4
            // to match the four-character IDs compared below.
            List<string> list = Hid.GetHidDeviceInfo();
            List<UsbHidDevice> result = new List<UsbHidDevice>();
            string sVid, sPid;

            foreach (string s in list)
            {
                sVid = s.Split('-')[0];
                sPid = s.Split('-')[1];
                UsbHidDevice device = new UsbHidDevice();
                device.VendorID = GlobalClass.AddLeftZero(Convert.ToInt32(sVid).ToString("X").ToUpper(), 4);
                device.ProductID = GlobalClass.AddLeftZero(Convert.ToInt32(sPid).ToString("X").ToUpper(), 4);
                // Type 0 drops the pair 1FC9/0003 and keeps everything else. Type 1 keeps only
                // 1FC9/0003 and 0471/0666. Any other type returns an empty list.
                switch (type)
                {
                    case 0:
                        if (device.VendorID == "1FC9" && device.ProductID == "0003")
                        {
                            //学习器可选用Falcon 方式或IR方式。
                        }
                        else
                        {
                            result.Add(device);
                        }
                        break;
                    case 1:
                        if (device.VendorID == "1FC9" && device.ProductID == "0003")
                        {
                            result.Add(device);
                        }
                        else if (device.VendorID == "0471" && device.ProductID == "0666")
                        {
                            result.Add(device);
                        }
                        else
                        { 
                        }
                        break;
                }
            }
            return result;
        }
    }
}
