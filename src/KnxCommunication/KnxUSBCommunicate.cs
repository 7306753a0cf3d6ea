/*
 * Downloads a byte buffer to a bus device through a USB interface on a background worker, and also
 * lists HID devices and probes the interface. DownloadInfoToDevice starts reception, packs its
 * arguments into DownloadParams and hands them to Run, which starts a fresh BackgroundWorker. The
 * worker resets the interface, waits for the reset reply, connects, and sends the data in 12-byte
 * chunks through WriteOneDataToDevice, which handles acknowledgement, retries and one reconnect.
 * Progress and the final status come back through the ProgressChanged and DownloadResult events.
 * StopDownload sets the shared GlobalClass.IsDownloadReturn flag and requests cancellation, and
 * both the chunk loop and the retry loop check for a stop.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using Microsoft.Win32;
using System.Diagnostics;
using System.Threading;
using System.ComponentModel;

namespace KnxCommunication
{
    public class KnxUSBCommunicate
    {
        //数据回复列
        public static int AckIndex = 20;

        /// <summary>
        /// Static copy of the EMI ID captured in the most recent download's reset step; it is 0
        /// until a download has received a reset reply.
        /// </summary>
        public static int EmiIDSta = 0;

        /// <summary>
        /// Copied into each DownloadParams when a download starts, so changing IsSendReset
        /// afterwards does not affect a download that is already running.
        /// </summary>
        private bool isSendReset = false;
        /// <summary>
        /// Replaced by Run on every download; StopDownload cancels whichever worker is current.
        /// </summary>
        private BackgroundWorker calculationWorker = new BackgroundWorker();
        //事件
        public event ProgressChangedHander ProgressChanged;
        /// <summary>
        /// Called only from calculationWorker_ProgressChanged, with maxValue fixed at 100; the
        /// event is raised only when a handler is attached.
        /// </summary>
        private void OnWriteChange(int maxValue, int curValue, object obj)
        {
            ProgressChangedEventArgs args = new ProgressChangedEventArgs();
            args.MaxValue = maxValue;
            args.CurValue = curValue;
            args.SrcInfo = obj;
            if (ProgressChanged != null)
                ProgressChanged(args);
        }
        public event DownloadResultHander DownloadResult;
        /// <summary>
        /// Raised once per download from calculationWorker_RunWorkerCompleted, with Info always
        /// empty.
        /// </summary>
        private void OnResult(CompleteStatus value)
        {
            DownloadResultEventArgs e = new DownloadResultEventArgs();
            e.Result = value;
            e.Info = "";
            DownloadResult(e);
        }
        //属性列表
        public bool IsSendReset
        {
            get
            {
                return isSendReset;
            }
            set
            {
                isSendReset = value;
            }
        }
        /// <summary>
        /// 下载数据到设备
        /// </summary>
        /// <param name="srcAddress">源地址</param>
        /// <param name="dstAddress">目标地址</param>
        /// <param name="downloadData">下载数据，不包括CRC</param>
        /// <param name="downloadIP">IP地址</param>
        /// <param name="downloadPort">IP端口号</param>
        /// <param name="startAddress">下载的起始地址</param>
        public void DownloadInfoToDevice(int srcAddress, int dstAddress, byte[] downloadData, string downloadIP, int downloadPort, int startAddress)
        {
            // downloadIP is parsed as a base-16 number, so "1A" becomes 26; a string that is not
            // hex throws here, before any worker is started.
            UsbSendReceive.StartReceive(Convert.ToInt32(downloadIP, 16), downloadPort, dstAddress);

            DownloadParams param = new DownloadParams();
            param.SrcAddress = srcAddress;
            // Stored as text and turned back into an int with Convert.ToInt32 each time DoWork
            // builds a frame.
            param.DstAddress = dstAddress.ToString();
            param.DownloadData = downloadData;
            param.DownloadIP = downloadIP;
            param.DownloadPort = downloadPort;
            param.StartAddress = startAddress;
            param.IsSendReset = isSendReset;
            Run(param);
        }
        /// <summary>
        /// 停止下载
        /// </summary>
        public void StopDownload()
        {
            GlobalClass.IsDownloadReturn = true;
            calculationWorker.CancelAsync();
        }

        /// <summary>
        /// Clears the stop flag first, so a StopDownload from an earlier download does not end this
        /// one at once.
        /// </summary>
        private void Run(DownloadParams param)
        {
            GlobalClass.IsDownloadReturn = false;
            // Each call builds a new worker, so its handlers are added once per download.
            calculationWorker = new BackgroundWorker();
            calculationWorker.DoWork += new DoWorkEventHandler(calculationWorker_DoWork);
            calculationWorker.ProgressChanged += new ProgressChangedEventHandler(calculationWorker_ProgressChanged);
            calculationWorker.WorkerReportsProgress = true;
            calculationWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(calculationWorker_RunWorkerCompleted);
            calculationWorker.WorkerSupportsCancellation = true;
            calculationWorker.RunWorkerAsync(param);
        }
        void calculationWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Stays true only if the reset, the connection and every chunk succeed.
            bool result = true;

            DownloadParams param = (DownloadParams)e.Argument;

            //复位设备
            UsbSendReceive.resetEmiType.Reset();
            // The reset event is cleared just before this write, so the 3-second wait below
            // succeeds only on a signal raised after this frame is sent; a failed write ends the
            // download with result false.
            if (UsbSendReceive.WriteInfo("011309000800010F01000001"))
            {
                //等待设备复位结束
                if (UsbSendReceive.resetEmiType.WaitOne(3000, false))
                {
                    // The EMI ID reported by the receive side is copied into SendRecive before any
                    // frame is built.
                    SendRecive.EmiID = UsbSendReceive.EmiID;
                    EmiIDSta = SendRecive.EmiID;
                    // For EMI ID 1 or 2 an extra setup frame is sent, with the ID written as one
                    // hex digit after a 0, for example "01"; the result of that write is ignored.
                    if (SendRecive.EmiID == 1 ||
                        SendRecive.EmiID == 2)
                    {
                        string setdata = string.Format("01 13 0d 00  08 00 05 01  0{0} 00 00 46  01 00 60 12", SendRecive.EmiID);
                        UsbSendReceive.WriteInfo(setdata);
                    }
                    SendRecive send = new SendRecive();
                    // Each byte becomes two hex characters, so a 24-character chunk below carries
                    // 12 bytes.
                    string dataStr = GlobalClass.ByteToHex(param.DownloadData);
                    //建立连接
                    if (UsbSendReceive.WriteInfo(send.SendConn(param.SrcAddress, Convert.ToInt32(param.DstAddress), true)))
                    {
                        Thread.Sleep(100);
                        // Sequence counter passed by ref; it wraps from 15 back to 0 after each
                        // acknowledged chunk, and a reconnect inside WriteOneDataToDevice resets
                        // it to 0.
                        int number = 0;
                        string oneDataArray = "";
                        bool isSendOver = false;
                        int index = 0;

                        while (true)
                        {
                            if (calculationWorker.CancellationPending)
                            {
                                e.Cancel = true;
                                break;
                            }

                            // With 30 characters, index 0 sends characters 0–23. Index 1 sends the
                            // last 6 and marks the end. A string of exactly 24 characters is sent
                            // whole as the last chunk at index 0, because 24 > 24 is false.
                            if (dataStr.Length > 24 * (index + 1))
                            {
                                oneDataArray = dataStr.Substring(index * 24, 24);
                            }
                            else
                            {
                                oneDataArray = dataStr.Substring(index * 24);
                                isSendOver = true;
                            }

                            if (WriteOneDataToDevice(oneDataArray, param.DownloadIP, param.SrcAddress, Convert.ToInt32(param.DstAddress), ref number, param.StartAddress, isSendOver,false,send))
                            {
                                // Progress is index over the whole-chunk count: with 30 characters
                                // the divisor is 1, so index 0 reports 0%. Math.Max keeps the
                                // divisor at 1 for data shorter than 24 characters.
                                calculationWorker.ReportProgress(index * 100 / Math.Max(1, dataStr.Length / 24), oneDataArray);
                                number = (number + 1) % 16;
                                if (isSendOver)
                                {//数据已经发送完
                                    calculationWorker.ReportProgress(100, oneDataArray);
                                    break;
                                }
                            }
                            else
                            {
                                result = false;
                                // A failure caused by StopDownload is reported as Cancel, because
                                // CancelAsync has set CancellationPending; any other failure is
                                // reported as Error.
                                e.Cancel = calculationWorker.CancellationPending;
                                break;
                            }

                            index++;
                        }
                        // The disconnect frame is sent however the loop ended: success, failure or
                        // cancel.
                        UsbSendReceive.WriteInfo(send.SendConn(param.SrcAddress, Convert.ToInt32(param.DstAddress), false));
                    }
                    else
                    {
                        result = false;
                    }

                    // The restart sequence (connect, reset, disconnect) runs only after a complete
                    // download with IsSendReset set; the results of its writes are ignored.
                    if (result)
                    {
                        if (param.IsSendReset)
                        {
                            //重启设备
                            UsbSendReceive.WriteInfo(send.SendConn(param.SrcAddress, Convert.ToInt32(param.DstAddress), true));
                            UsbSendReceive.WriteInfo(send.SendReset(param.SrcAddress, Convert.ToInt32(param.DstAddress)));
                            UsbSendReceive.WriteInfo(send.SendConn(param.SrcAddress, Convert.ToInt32(param.DstAddress), false));
                        }
                    }
                }
                else
                {
                    result = false;
                }
            }
            else
            {
                result = false;
            }

            // Runs on every path, including a failed reset, to pair with StartReceive or with a
            // previous reception.
            UsbSendReceive.EndReceive();

            // Read by calculationWorker_RunWorkerCompleted to choose Success or Error.
            e.Result = result;
        }

        /// <summary>
        /// Sends one chunk and waits for its acknowledgement. There are up to 4 attempts, each
        /// polling ReceiveData 40 times at 70 ms, about 2.8 s per attempt. If all attempts fail and
        /// no stop was requested, it reconnects once and tries the whole sequence again.
        /// </summary>
        private bool WriteOneDataToDevice(string sendData, string devicePath, int srcAddress, int dstAddress, ref int number, int startAddress, bool isLastData, bool isReConnect, SendRecive send)
        {
            bool result = false;
            // The byte count is half the hex length: 24 characters give 12 bytes.
            string writeFrame = send.SendWriteMemory(srcAddress, dstAddress, number, startAddress, sendData.Length / 2, sendData, false);
            for (int i = 0; i < 4; i++)
            {
                if (i > 0) {
                    // Repeat attempts rebuild the frame with the last SendWriteMemory argument set
                    // to true instead of false.
                    writeFrame = send.SendWriteMemory(srcAddress, dstAddress, number, startAddress, sendData.Length / 2, sendData, true);
                }
                if (!UsbSendReceive.WriteInfo(writeFrame))
                    return false;

                //等待回应
                for (int j = 0; j < 40; j++)
                {
                    byte[] receiveData = UsbSendReceive.ReceiveData;
                    if (receiveData != null)
                    {
                        // Takes the last two characters of the 8-digit bit string of the byte at
                        // AckIndex: 0x42 (01000010) gives "10" and is accepted, 0x43 gives "11"
                        // and is not.
                        if (GlobalClass.IntToBit(receiveData[AckIndex], 8).Substring(6, 2) == "10")
                        {

                            if (!isLastData)
                            {
                                // For every chunk but the last, a reply is sent: SendBackACK's
                                // frame, then "00", then the acknowledged byte as two hex digits,
                                // for example 0x42 gives "0042".
                                if (!UsbSendReceive.WriteInfo(send.SendBackACK(srcAddress, dstAddress) + "00" + GlobalClass.AddLeftZero(receiveData[AckIndex].ToString("X"), 2)))
                                {
                                    return false;
                                }

                                Thread.Sleep(20);
                            }
                            result = true;
                            break;
                        }
                    }

                    Thread.Sleep(70);
                }

                if (result)
                {
                    break;
                }
                else
                {
                    // A stop request ends the attempts early with result false.
                    if (GlobalClass.IsDownloadReturn)
                    {
                        break;
                    }
                }

            }

            // isReConnect limits recovery to a single reconnect, so the recursion never goes more
            // than one level deep. A stop request reconnects nothing.
            if (!isReConnect && !GlobalClass.IsDownloadReturn)
            {
                // Reconnect: disconnect, resend the EMI setup frame for ID 1 or 2, then connect.
                // Because number is passed by ref, the caller's counter is also reset to 0 before
                // the retry.
                if (!result)
                {
                    //重新连接
                    Thread.Sleep(50);
                    UsbSendReceive.WriteInfo(send.SendConn(srcAddress, dstAddress, false));
                    Thread.Sleep(50);
                    if (SendRecive.EmiID == 1 ||
                        SendRecive.EmiID == 2)
                    {
                        string setdata = string.Format("01 13 0d 00  08 00 05 01  0{0} 00 00 46  01 00 60 12", SendRecive.EmiID);
                        UsbSendReceive.WriteInfo(setdata);
                        Thread.Sleep(50);
                    }
                    UsbSendReceive.WriteInfo(send.SendConn(srcAddress, dstAddress, true));
                    Thread.Sleep(50);
                    number = 0;
                    result = WriteOneDataToDevice(sendData, devicePath, srcAddress, dstAddress, ref number, startAddress, isLastData, true,send);

                }

            }

            return result;
        }
        void calculationWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            OnWriteChange(100, e.ProgressPercentage, e.UserState);
        }
        /// <summary>
        /// Cancelled maps to Cancel, an exception thrown in DoWork maps to Error, and otherwise the
        /// bool result decides; a missing or non-bool result fails the cast and gives Error.
        /// </summary>
        void calculationWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CompleteStatus status;
            if (e.Cancelled)
            {
                status = CompleteStatus.Cancel;
            }
            else if (e.Error != null)
            {
                status = CompleteStatus.Error;
            }
            else
            {
                try
                {
                    if ((bool)e.Result) { status = CompleteStatus.Success; } else { status = CompleteStatus.Error; }
                }
                catch
                {
                    status = CompleteStatus.Error;
                }
            }

            OnResult(status);
        }

        /// <summary>
        ///  查找USB设备
        /// </summary>
        /// <returns></returns>
        public static List<UsbHidDevice> FindHidUsbDevice()
        {
            return FindHidDevice(0);
        }

        /// <summary>
        /// Each path must read "vendor-product" in decimal; "255-16" becomes VendorID "00FF" and
        /// ProductID "0010". Type 0 keeps every device except the 1FC9/0003 pair, type 1 keeps only
        /// the two listed pairs, and any other type returns an empty list.
        /// </summary>
        internal static List<UsbHidDevice> FindHidDevice(int type)
        {
            List<string> retPath = Hid.GetHidDeviceInfo();
            List<UsbHidDevice> usbDevice = new List<UsbHidDevice>();

            foreach (string path in retPath)
            {
                string vendorID = path.Split('-')[0];
                string productID = path.Split('-')[1];
                UsbHidDevice device = new UsbHidDevice();
                device.VendorID = GlobalClass.AddLeftZero(Convert.ToInt32(vendorID).ToString("X").ToUpper(), 4);
                device.ProductID = GlobalClass.AddLeftZero(Convert.ToInt32(productID).ToString("X").ToUpper(), 4);
                switch (type)
                {
                    case 0:
                        if (device.VendorID == "1FC9" && device.ProductID == "0003")
                        {
                            continue;
                        }
                        usbDevice.Add(device);
                        break;
                    case 1:
                        if (device.VendorID == "1FC9" && device.ProductID == "0003")
                        {
                            usbDevice.Add(device);
                        }
                        else if (device.VendorID == "0471" && device.ProductID == "0666")
                        {
                            usbDevice.Add(device);
                        }
                        break;
                }
            }
            return usbDevice;
        }

        #region
        /// <summary>
        /// Returns DetectedEmiType if the reset reply arrives within 3 s, "no connet" if the reset
        /// write fails, and an empty string on timeout.
        /// </summary>
        public static string showEMI(int vid, int pid)
        {
            string str = "";
            UsbSendReceive.receiveusbdata(vid, pid);
            UsbSendReceive.resetEmiType.Reset();
            if (UsbSendReceive.WriteInfo("011309000800010F01000001"))
            {
                //等待设备复位结束
                if (UsbSendReceive.resetEmiType.WaitOne(3000, false))
                {
                    Debug.WriteLine("receive true");
                    str = UsbSendReceive.DetectedEmiType;
                }
            }
            else
            {
                str = "no connet";
            }
            return str;
        }
        #endregion
        #region USB Communitcation
        /// <summary>
        /// Does not wait for the reset reply. It returns true as soon as one of up to 3 connect
        /// writes succeeds, and checks only that the writes succeed, not that the device replies.
        /// </summary>
        public static bool testusbcommunitcation()
        {
            SendRecive send = new SendRecive();
            if (UsbSendReceive.WriteInfo("011309000800010F01000001"))
            {
                for (int i = 0; i < 3; i++)
                {
                    if (UsbSendReceive.WriteInfo(send.SendConn(0, 0, true)))
                    {
                        return true;
                    }

                }
            }
            else
            {
                return false;
            }
            return false;
        }
        #endregion
    }

}
