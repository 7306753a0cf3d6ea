/*
 * Downloads a block of bytes to a KNX device through a KNXnet/IP router on UDP port 3671, and
 * turns incoming KNXnet/IP frames into shared static flags. DownloadInfoToDevice hands its
 * parameters to a BackgroundWorker. The worker searches for routers for two seconds, opens a
 * tunnel and writes the data in 12-byte chunks, each waiting for an acknowledgement, then reports
 * progress and the outcome through events. The receive side polls UDP while ContinueThd is set and
 * parses frames by KnxNetIPCommunicate.ipcommunicateway: mode 1 for search, connect, DALI and
 * address-management replies, mode 2 for write acknowledgements. Routers, flags and the
 * acknowledgement buffer are static, so every instance shares them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Diagnostics;
using System.ComponentModel;

namespace KnxCommunication
{
    public class KnxNetIPAnotherCommunicate
    {
        public static string DownloadIP = EnviorEib3._5.PublicVariable.NetipCommunicationIp;
        public static int DownloadPort = EnviorEib3._5.PublicVariable.NetipCommunicationPort;
        /// <summary>
        /// Set by device_PcapOnPacketArrival when a connect response with status byte 0x00 arrives
        /// in mode 1; DoWork clears it before each connect request and then polls it.
        /// </summary>
        public static bool isconnsurver = false;
        public static bool isconndev = false;
        /// <summary>
        /// Gates receiveFunction: while false, no UDP frames are read, so connect responses and
        /// acknowledgements go unseen. getServerList leaves it false when done, which is why DoWork
        /// sets it back to true before connecting; RunWorkerCompleted and StopDownload clear it.
        /// </summary>
        public static bool ContinueThd = true;
        public static Thread UDPReceiveThd = null;
        /// <summary>
        /// Overwritten with the address in every search response seen in mode 1, whether or not a
        /// search is running, so it ends up holding the last responder; DoWork tunnels to it when
        /// exactly one router answered.
        /// </summary>
        public static string RouterIP = EnviorEib3._5.PublicVariable.NetipCommunicationIp;
        /// <summary>
        /// Takes the first router found only while it is empty, and getServerList does not reset
        /// it, so the choice survives later searches. Used for the tunnel when more than one router
        /// answered.
        /// </summary>
        public static string SelectRouterIP = "";
        /// <summary>
        /// Replaced with a new empty list at the start of each getServerList and filled, without
        /// duplicates, from search responses that arrive while issearch is true.
        /// </summary>
        public static List<string> RouterIPList = new List<string>();
        /// <summary>
        /// Single-slot handoff from the receive thread to WirteOneInfoToDevice: each mode-2 frame
        /// with service bytes 0x05 0x30 replaces the previous one, and WirteOneInfoToDevice sets it
        /// back to null after accepting an acknowledgement.
        /// </summary>
        public static byte[] ReceiveData = null;
        public static byte[] ReceiveDataP2P = null;
        /// <summary>
        /// True only inside getServerList's two-second wait; search responses add to RouterIPList
        /// only while it is set.
        /// </summary>
        public static bool issearch = false;
        public static bool bl = true;
        /// <summary>
        /// Copied into DownloadParams when DownloadInfoToDevice is called, so changing IsSendReset
        /// during a running download does not affect it. When set, the worker sends a reset
        /// sequence after the last chunk.
        /// </summary>
        private bool isSendReset = false;
        public bool IsSendReset
        {
            set { isSendReset = value; }
            get { return this.isSendReset; }
        }

        public KnxNetIPAnotherCommunicate()
        {
        }

        //进度处理对象
        private BackgroundWorker calculationWorker = new BackgroundWorker();

        #region 向knx设备下载信息

        /// <summary>
        /// Static, so a download started from any instance changes the address UDPReceiveProc
        /// listens with for all instances.
        /// </summary>
        private static int ReceiveAddress;

        /// <summary>
        /// Returns at once; the work runs on a BackgroundWorker and ends by raising DownloadResult.
        /// Handlers for ProgressChanged and DownloadResult are attached first, since OnWriteChange
        /// and OnResult raise both events without a subscriber check. Every chunk is sent with the
        /// same startAddress value.
        /// </summary>
        public void DownloadInfoToDevice(int srcAddress, int dstAddress, byte[] downloadData, string downloadIP, int downloadPort,int startAddress)
        {
            // Refreshes Send's static local address before any frame of this download is built;
            // getServerList refreshes it again inside the worker.
            Send.ipaddr = GlobalClass.GetIPAddress();
            DownloadIP = downloadIP;
            DownloadPort = downloadPort;
            DownloadParams param = new DownloadParams();
            param.SrcAddress = srcAddress;
            // Kept as a string here; DoWork converts it back with Convert.ToInt32 for every frame
            // it builds.
            param.DstAddress = dstAddress.ToString();
            param.DownloadData = downloadData;
            param.DownloadIP = downloadIP;
            param.DownloadPort = downloadPort;
            param.StartAddress = startAddress;
            // Snapshot of the reset choice, read by the worker thread only after the last chunk.
            param.IsSendReset = isSendReset;
            // The static ReceiveAddress gets the destination device address, not the source, because
            // UDPReceiveProc passes it to UDPReceive.Receive for every frame.
            ReceiveAddress = dstAddress;
            Run(param);
        }

        //下载函数要反馈的事件
        private event DownloadResultHander downloadResult;
        //下载反馈结果
        public event DownloadResultHander DownloadResult
        {
            add
            {
                downloadResult += value;
            }
            remove
            {
                downloadResult -= value;
            }
        }

        //异步进度处理函数
        private void Run(DownloadParams param)
        {
            //控制器部分
            GlobalClass.IsDownloadReturn = false;
            // A fresh worker per download, so each worker gets its handlers once and the wiring of
            // earlier downloads does not add duplicate calls. IsDownloadReturn was cleared just
            // before, so a stop from an earlier download does not make WirteOneInfoToDevice return
            // at once.
            calculationWorker = new BackgroundWorker();
            calculationWorker.DoWork += new DoWorkEventHandler(calculationWorker_DoWork);
            calculationWorker.ProgressChanged += new ProgressChangedEventHandler(calculationWorker_ProgressChanged);
            // ReportProgress throws InvalidOperationException unless WorkerReportsProgress is
            // true.
            calculationWorker.WorkerReportsProgress = true;
            calculationWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(calculationWorker_RunWorkerCompleted);
            // Needed by StopDownload: CancelAsync throws InvalidOperationException on a worker
            // without cancellation support.
            calculationWorker.WorkerSupportsCancellation = true;
            // param reaches calculationWorker_DoWork as e.Argument.
            calculationWorker.RunWorkerAsync(param);
        }

        /// <summary>
        /// Runs on a thread-pool thread. The router search picks the target: one router means
        /// RouterIP, more than one means SelectRouterIP, and none ends with result false and no
        /// frame sent. Both branches then run the same connect, chunk and finish steps. Result
        /// stays true when every chunk was acknowledged, and also when StopDownload cut the loop
        /// short.
        /// </summary>
        private void calculationWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            bool result = true;
            // Blocks for about 2000 ms, puts the receive side in mode 1 and leaves ContinueThd
            // false, hence the next line.
            getServerList();//搜索路由器
            ContinueThd = true;
            if (RouterIPList.Count == 1)
            {
                DownloadParams getParam = (DownloadParams)e.Argument;
                // The payload becomes a hex string with two characters per byte, so each
                // 24-character slice below holds 12 bytes.
                string downloadData = GlobalClass.ByteToHex(getParam.DownloadData);
                // Port 3671 is the KNXnet/IP port; this client is disposed in finally.
                UDPSend udpClient = new UDPSend(3671, RouterIP);

                try
                {
                    ContinueThd = true;
                    Send sendnetip = new Send();
                    isconnsurver = false;
                    // Sent while ipcommunicateway is still 1 from the search, because only mode-1
                    // parsing recognises the connect response that sets isconnsurver and
                    // Send.ChannelID.
                    udpClient.Sendmore(sendnetip.Connect_Request());
                    DateTime dt = DateTime.Now;
                    DateTime dtnow = DateTime.Now;
                    // Busy-waits up to 2000 ms, as measured by Compare, for the receive thread to
                    // set isconnsurver, cleared before the request, from a successful connect
                    // response. If the time runs out, the download still goes on without a tunnel
                    // connection.
                    while (isconnsurver == false)
                    {
                        dtnow = DateTime.Now;
                        if (EnviorEib3._5.PublicFunction.Compare(dtnow, dt) > 2000)
                        {
                            break;
                        }
                    }
                    Thread.Sleep(500);
                    // Switched to mode 2 only after the connect wait; from here the receive side
                    // keeps just 0x05 0x30 frames in ReceiveData and ignores search, connect and
                    // DALI replies.
                    KnxNetIPCommunicate.ipcommunicateway = 2;
                    if (isconnsurver == true)
                    {
                        // Sent only when the tunnel opened, with sequence value 0; chunk frames
                        // start counting SeqNum at 1.
                        udpClient.Sendmore(sendnetip.TUNNLING_Request(getParam.SrcAddress, Convert.ToInt32(getParam.DstAddress),true,0));
                        Thread.Sleep(500);
                    }
                    // First progress report, 0%, with no chunk attached, before any write.
                    calculationWorker.ReportProgress(0);

                    // number cycles 0..15 and SeqNum 0..255. Both advance here only after an
                    // acknowledged chunk, while WirteOneInfoToDevice also advances SeqNum through
                    // its ref parameter on each timeout.
                    int number = 0;//序列号
                    int SeqNum = 1;
                    bool isEndFlag = false;
                    int chunkIndex = 0;
                    while (true)
                    {
                        if (this.calculationWorker.CancellationPending == true)
                        {
                            e.Cancel = true;
                            break;
                        }
                        else
                        {
                            string sendData = "";
                            // For a 30-byte payload (60 hex characters), chunk 0 takes characters
                            // 0-23 and chunk 1 takes 24-47. Chunk 2 fails the test (60 > 72 is
                            // false), takes the last 12 characters and sets isEndFlag. A
                            // 48-character payload ends on its second, full chunk; an empty
                            // payload sends one empty chunk as the last.
                            if (downloadData.Length > (24 * (chunkIndex + 1)))
                            {
                                sendData = downloadData.Substring(chunkIndex * 24, 24);
                            }
                            else
                            {
                                sendData = downloadData.Substring(chunkIndex * 24);
                                isEndFlag = true;
                            }
                            // chunkIndex moves on only after a chunk succeeds, because any
                            // failure ends the loop.
                            bool isSendSucceed = WirteOneInfoToDevice(sendData, getParam.SrcAddress, Convert.ToInt32(getParam.DstAddress), ref number, getParam.StartAddress, isEndFlag, false, udpClient, sendnetip,ref SeqNum);
                            if (isSendSucceed == true)
                            {
                                // Wraps 255 to 0, the same range WirteOneInfoToDevice keeps.
                                SeqNum = SeqNum + 1;
                                if (SeqNum > 255)
                                {
                                    SeqNum = 0;
                                }
                                // Percentage from the chunk index: with 60 hex characters the
                                // divisor is 60 / 24 = 2, so chunks 0, 1 and 2 report 0, 50 and
                                // 100. Math.Max keeps the divisor at 1 for payloads under 24
                                // characters, where chunk 0 reports 0.
                                calculationWorker.ReportProgress(chunkIndex * 100 / Math.Max(1, downloadData.Length / 24), sendData);
                                // Wraps 15 back to 0.
                                number = (++number) % 16;
                                // A stopped last chunk goes round to the cancellation check.
                                if (isEndFlag == true && !GlobalClass.IsDownloadReturn)
                                {
                                    Thread.Sleep(20);
                                    // After the last chunk is acknowledged, one TUNNLING_Request
                                    // with flag false and the current SeqNum goes out 20 ms later.
                                    // With IsSendReset, three more frames follow 20 ms apart using
                                    // SeqNum+1 to SeqNum+3, and only that path reports 100%.
                                    udpClient.Sendmore(sendnetip.TUNNLING_Request(getParam.SrcAddress, Convert.ToInt32(getParam.DstAddress), false, SeqNum));
                                    if (getParam.IsSendReset)
                                    {
                                        Thread.Sleep(20);
                                        udpClient.Sendmore(sendnetip.TUNNLING_Request(getParam.SrcAddress, Convert.ToInt32(getParam.DstAddress), true, SeqNum+1));
                                        Thread.Sleep(20);
                                        udpClient.Sendmore(sendnetip.SendResetWithTUNNLING(getParam.SrcAddress,Convert.ToInt32(getParam.DstAddress),SeqNum+2));
                                        Thread.Sleep(20);
                                        udpClient.Sendmore(sendnetip.TUNNLING_Request(getParam.SrcAddress, Convert.ToInt32(getParam.DstAddress), false, SeqNum + 3));
                                        calculationWorker.ReportProgress(100, sendData);
                                    }
                                    // Leaves the loop with result still true; subscribers learn
                                    // the outcome in RunWorkerCompleted.
                                    break;
                                }
                                else
                                {
                                    // 50 ms pause between acknowledged chunks.
                                    Thread.Sleep(50);
                                }
                            }
                            else
                            {
                                // A chunk left unacknowledged after all retries ends the download
                                // with result false; later chunks are not sent.
                                result = false;
                                break;
                            }
                        }
                        chunkIndex++;
                    }
                }

                catch
                {
                    // Any exception in the connect or chunk loop becomes result false, so
                    // RunWorkerCompleted reports Error through e.Result rather than e.Error.
                    System.Diagnostics.Debug.WriteLine("catch");
                    result = false;
                }
                finally
                {
                    if (udpClient != null)
                    {
                        // Closes the UDP client however the loop ended: success, failure,
                        // cancellation or exception.
                        udpClient.Dispose();
                    }
                }
            }
            else if (RouterIPList.Count == 0)
                result = false;
            else
            {
                DownloadParams getParam = (DownloadParams)e.Argument;
                string downloadData = GlobalClass.ByteToHex(getParam.DownloadData);
                // Same steps as the single-router branch, aimed at SelectRouterIP instead of
                // RouterIP.
                UDPSend udpClient = new UDPSend(3671, SelectRouterIP);
                try
                {
                    Send sendnetip = new Send();
                    isconnsurver = false;
                    udpClient.Sendmore(sendnetip.Connect_Request());
                    DateTime dt = DateTime.Now;
                    DateTime dtnow = DateTime.Now;
                    while (isconnsurver == false)
                    {
                        dtnow = DateTime.Now;
                        if (EnviorEib3._5.PublicFunction.Compare(dtnow, dt) > 2000)
                        {
                            break;
                        }
                    }
                    Thread.Sleep(500);
                    if (isconnsurver == true)
                    {
                        udpClient.Sendmore(sendnetip.TUNNLING_Request(getParam.SrcAddress, Convert.ToInt32(getParam.DstAddress), true, 0));
                        Thread.Sleep(500);
                    }
                    calculationWorker.ReportProgress(0);
                    // Mode 2 is set later than in the single-router branch, after the 0% report,
                    // but still after the connect wait, which is what the connect response needs.
                    KnxNetIPCommunicate.ipcommunicateway = 2;
                    int number = 0;//序列号
                    int SeqNum = 1;
                    bool isEndFlag = false;
                    int chunkIndex = 0;
                    while (true)
                    {
                        if (this.calculationWorker.CancellationPending == true)
                        {
                            e.Cancel = true;
                            break;
                        }
                        else
                        {
                            string sendData = "";
                            if (downloadData.Length > (24 * (chunkIndex + 1)))
                            {
                                sendData = downloadData.Substring(chunkIndex * 24, 24);
                            }
                            else
                            {
                                sendData = downloadData.Substring(chunkIndex * 24);
                                isEndFlag = true;
                            }
                            bool isSendSucceed = WirteOneInfoToDevice(sendData, getParam.SrcAddress, Convert.ToInt32(getParam.DstAddress), ref number, getParam.StartAddress, isEndFlag, false, udpClient, sendnetip,ref SeqNum);
                            if (isSendSucceed == true)
                            {
                                SeqNum = SeqNum + 1;
                                if (SeqNum > 255)
                                {
                                    SeqNum = 0;
                                }
                                calculationWorker.ReportProgress(chunkIndex * 100 / Math.Max(1, downloadData.Length / 24), sendData);
                                number = (++number) % 16;
                                if (isEndFlag == true && !GlobalClass.IsDownloadReturn)
                                {
                                    Thread.Sleep(20);
                                    udpClient.Sendmore(sendnetip.TUNNLING_Request(getParam.SrcAddress, Convert.ToInt32(getParam.DstAddress), false, SeqNum));
                                    if (getParam.IsSendReset)
                                    {
                                        Thread.Sleep(20);
                                        udpClient.Sendmore(sendnetip.TUNNLING_Request(getParam.SrcAddress, Convert.ToInt32(getParam.DstAddress), true, SeqNum + 1));
                                        Thread.Sleep(20);
                                        udpClient.Sendmore(sendnetip.SendResetWithTUNNLING(getParam.SrcAddress, Convert.ToInt32(getParam.DstAddress), SeqNum + 2));
                                        Thread.Sleep(20);
                                        udpClient.Sendmore(sendnetip.TUNNLING_Request(getParam.SrcAddress, Convert.ToInt32(getParam.DstAddress), false, SeqNum + 3));
                                        calculationWorker.ReportProgress(100, sendData);
                                    }
                                    break;
                                }
                                else
                                {
                                    Thread.Sleep(50);
                                }
                            }
                            else
                            {
                                result = false;
                                break;
                            }
                        }
                        chunkIndex++;
                    }
                }
                catch(Exception ex)
                {
                    // Writes the exception text to debug output; the outcome is still just result
                    // false.
                    System.Diagnostics.Debug.WriteLine(ex.ToString());
                    result = false;
                }
                finally
                {
                    if (udpClient != null)
                    {
                        udpClient.Dispose();
                    }
                }
            }
            // When e.Cancel was set, BackgroundWorker reports the run as cancelled and
            // RunWorkerCompleted checks e.Cancelled before touching e.Result.
            e.Result = result;
        }

        /// <summary>
        /// Forwards the percentage with a fixed maximum of 100; UserState is the hex chunk just
        /// acknowledged, or null for the 0% report.
        /// </summary>
        private void calculationWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            OnWriteChange(100, e.ProgressPercentage, e.UserState);
        }

        /// <summary>
        /// Maps the worker outcome to CompleteStatus: Cancel when the cancellation from
        /// StopDownload was seen, Error for an uncaught exception or result false, Success
        /// otherwise.
        /// </summary>
        private void calculationWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CompleteStatus resultStatus;
            if (e.Cancelled)//任务被取消
            {
                resultStatus = CompleteStatus.Cancel;
            }

            else if (e.Error != null)//出现错误
            {
                resultStatus = CompleteStatus.Error;
            }
            else
            {
                try
                {
                    // Any failure reading or casting e.Result also counts as Error.
                    if ((bool)e.Result)
                    {
                        resultStatus = CompleteStatus.Success;
                    }
                    else
                    {
                        resultStatus = CompleteStatus.Error;
                    }
                }
                catch
                {
                    resultStatus = CompleteStatus.Error;
                }
            }
            if (EnviorEib3._5.PublicVariable.CommunicateMode == EnviorEib3._5.CommunicationMode.NetIP)
            {
                if (EnviorEib3._5.PublicVariable.netipdownloadways == EnviorEib3._5.NetipDownLoadWays.PointToPoint)
                {
                    // In point-to-point NetIP mode the tunnel is closed, on the router the download
                    // used, with the channel id taken from the last successful connect response.
                    // This runs whether the download succeeded, failed or was cancelled.
                    UDPSend udpClient = new UDPSend(3671, RouterIPList.Count > 1 ? SelectRouterIP : RouterIP);
                    Send sendnetip = new Send();
                    udpClient.Sendmore(sendnetip.DisconnectRequest(Send.ChannelID));
                }
            }
            // Stops the receive loop from reading further frames before subscribers learn the
            // result.
            ContinueThd = false;
            // DownloadResult is raised after the disconnect, on the thread where
            // RunWorkerCompleted runs.
            OnResult(resultStatus);
           }

        //下载进度变化事件
        private event ProgressChangedHander progressChanged;
        //下载进度变化
        public event ProgressChangedHander ProgressChanged
        {
            add
            {
                progressChanged += value;
            }
            remove
            {
                progressChanged -= value;
            }
        }

        /// <summary>
        /// Builds the ProgressChangedEventArgs type that carries MaxValue, CurValue and SrcInfo,
        /// not the System.ComponentModel type of the same name that the worker handler receives.
        /// </summary>
        private void OnWriteChange(int maxValue, int curValue, object obj)
        {
            ProgressChangedEventArgs e = new ProgressChangedEventArgs();
            e.MaxValue = maxValue;
            e.CurValue = curValue;
            e.SrcInfo = obj;
            progressChanged(e);
        }

        /// <summary>
        /// Info is always empty; subscribers get only the status.
        /// </summary>
        private void OnResult(CompleteStatus value)
        {
            DownloadResultEventArgs e = new DownloadResultEventArgs();
            e.Result = value;
            e.Info = "";
            downloadResult(e);
        }

        /// <summary>
        /// In point-to-point NetIP mode it sends the disconnect at once; RunWorkerCompleted sends
        /// another one later in the same mode. Setting IsDownloadReturn makes WirteOneInfoToDevice
        /// return true at its next check. CancelAsync is then seen at the top of the chunk loop.
        /// </summary>
        public void StopDownload()
        {
            if (EnviorEib3._5.PublicVariable.CommunicateMode == EnviorEib3._5.CommunicationMode.NetIP)
            {
                if (EnviorEib3._5.PublicVariable.netipdownloadways == EnviorEib3._5.NetipDownLoadWays.PointToPoint)
                {
                    UDPSend udpClient = new UDPSend(3671, RouterIPList.Count > 1 ? SelectRouterIP : RouterIP);
                    Send sendnetip = new Send();
                    udpClient.Sendmore(sendnetip.DisconnectRequest(Send.ChannelID));
                }
            }
            ContinueThd = false;
            GlobalClass.IsDownloadReturn = true;
            calculationWorker.CancelAsync();
        }
        /// <summary>
        /// 下载数据到设备
        /// </summary>
        /// <param name="sendData"></param>
        /// <param name="srcAddress"></param>
        /// <param name="dstAddress"></param>
        /// <param name="number"></param>
        /// <param name="startAddress"></param>
        /// <param name="isLastData"></param>
        /// <param name="isReConnect"></param>
        /// <returns></returns>
        private bool WirteOneInfoToDevice(string sendData,  int srcAddress, int dstAddress, ref int number, int startAddress, bool isLastData,bool isReConnect, UDPSend udpSend, Send send,ref int seqnum)
        {
            // Sends one write frame and polls ReceiveData for up to 2000 ms per try. A timeout
            // counts a try and advances seqnum, wrapping 255 to 0. Tries 1 to 5 resend, and the
            // sixth timeout gives up, so at most six frames go out over about 6 × 2050 ms = 12.3
            // s. Returns true on a frame whose byte 5 is 0x10 and whose characters 6-7 of
            // GlobalClass.IntToBit(byte 15, 8) are "10".
            bool result = false;
            int recodenum=0;
            try
            {
                while (true)
                {
                    // Checked before every send, so a stop also cuts off retries; returning true
                    // lets DoWork reach its cancellation check.
                    if (GlobalClass.IsDownloadReturn == true)
                        return true;
                    #region 数据的发送与接收
                    // The byte count is the hex length halved, so a 24-character chunk gives 12.
                    // The current number and seqnum go into this frame, so a retry carries the
                    // advanced seqnum.
                    udpSend.Sendmore(GlobalClass.HexToByte(send.SendWriteMemoryWithTunnling(srcAddress, dstAddress, number, startAddress, sendData.Length / 2, sendData,seqnum)));
                    Thread.Sleep(50);
                    DateTime dt = DateTime.Now;
                    DateTime dtnow = DateTime.Now;
                    bool isRetry = false;
                    while(true)
                    {
                        if (ReceiveData != null)
                        {
                            // Frames shorter than 16 bytes, or failing the test, stay in
                            // ReceiveData until the receive thread overwrites them.
                            if (ReceiveData.Length >= 16)
                            {
                                int ackByte = ReceiveData[15];
                                if (ReceiveData[5] == 0x10 && (GlobalClass.IntToBit(ackByte, 8).Substring(6, 2) == "10"))
                                {
                                    // Cleared so the next chunk waits for an acknowledgement of
                                    // its own.
                                    ReceiveData = null;
                                    result = true;
                                    break;
                                }
                            }
                        }
                        dtnow = DateTime.Now;
                        if (EnviorEib3._5.PublicFunction.Compare(dtnow, dt) > 2000)
                        {
                            recodenum++;
                            seqnum = seqnum + 1;
                            if (seqnum > 255)
                            {
                                seqnum = 0;
                            }
                            // recodenum 1 to 5 means another try; at 6 isRetry stays false and the
                            // outer loop ends with result false.
                            if (recodenum < 6)
                            {
                                isRetry = true;
                            }
                            break;
                        }
                    }
                    #endregion
                    if (!isRetry)
                        break;
                }
            }
            catch (Exception ex)
            {
                // An exception ends the tries and returns result, which is false unless an
                // acknowledgement had already matched.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
            return result;
        }
        /// <summary>
        /// IsBackground lets the process exit while this thread is still looping; this thread is
        /// what feeds UDPReceiveProc.
        /// </summary>
        public static void startthread()
        {
            //线程初始化
            UDPReceiveThd = new Thread(receiveFunction);
            UDPReceiveThd.IsBackground = true;
            UDPReceiveThd.Priority = ThreadPriority.Normal;//设置为普通线程.
            UDPReceiveThd.Start();
        }
        /// <summary>
        /// Never returns: ContinueThd only pauses reading, and the 1 ms sleep keeps the idle loop
        /// from spinning.
        /// </summary>
        public static void receiveFunction()
        {
            #region
            while (true)
            {
                if (ContinueThd)
                {
                    UDPReceiveProc();
                }
                Thread.Sleep(1);
            }
            #endregion
        }
        /// <summary>
        /// Reads at most one frame per call, using the static ReceiveAddress set by the latest
        /// DownloadInfoToDevice, and drops any exception so the loop keeps going.
        /// </summary>
        public static void UDPReceiveProc()//接收线程
        {
            #region
            try
            {
                byte[] RecvData = null;
                if (UDPReceive.Receive(ref RecvData, ReceiveAddress, 0))
                {
                    device_PcapOnPacketArrival(RecvData);
                }
            }
            catch
            {

            }
            #endregion
        }
        /// <summary>
        /// Dispatches on KnxNetIPCommunicate.ipcommunicateway, reading the KNXnet/IP service type
        /// from bytes 2-3. An exception, such as one from indexing past the end of a short frame,
        /// is logged and the frame is dropped.
        /// </summary>
        public static void device_PcapOnPacketArrival(byte[] Alldata)
        {
            try
            {
                #region
                if (KnxNetIPCommunicate.ipcommunicateway == 2)
                {
                    #region
                    if (Alldata == null)
                        return;
                    // Mode 2 needs at least 11 bytes before it reads the service bytes.
                    if (Alldata.Length < (0x0B)) return;
                    if (Alldata[0x02] == 0x05 && Alldata[0x03] == 0x30)//ACK回应数据
                    {
                        // The frame is copied, so later changes to Alldata do not alter the stored
                        // frame.
                        ReceiveData = new byte[Alldata.Length];
                        Array.Copy(Alldata, 0, ReceiveData, 0, Alldata.Length);
                    }
                    #endregion
                }
                else if (KnxNetIPCommunicate.ipcommunicateway == 1)
                {
                    #region
                    if (Alldata[0x02] == 0x02 && Alldata[0x03] == 0x02 && issearch == true)//如果数据等于Search_Response时
                    {
                        string serServerIP = GlobalClass.ByteToHex(Alldata, 8, 4);
                        serServerIP = Convert.ToInt32(serServerIP.Substring(0, 2), 16) + "." + Convert.ToInt32(serServerIP.Substring(2, 2), 16) + "." + Convert.ToInt32(serServerIP.Substring(4, 2), 16) + "." + Convert.ToInt32(serServerIP.Substring(6, 2), 16);
                        if (!RouterIPList.Contains(serServerIP))
                        {
                            RouterIPList.Add(serServerIP);
                        }
                        if (RouterIPList.Count > 0 && SelectRouterIP == "")
                            SelectRouterIP = RouterIPList[0];
                    }
                    // Runs for every search response, also outside a search, so RouterIP follows
                    // the latest responder.
                    if (Alldata[0x02] == 0x02 && Alldata[0x03] == 0x02)//如果数据等于Search_Response时
                    {
                        string serServerIP = GlobalClass.ByteToHex(Alldata, 8, 4);
                        serServerIP = Convert.ToInt32(serServerIP.Substring(0, 2), 16) + "." + Convert.ToInt32(serServerIP.Substring(2, 2), 16) + "." + Convert.ToInt32(serServerIP.Substring(4, 2), 16) + "." + Convert.ToInt32(serServerIP.Substring(6, 2), 16);
                        RouterIP = serServerIP;
                    }
                    // 0x02 0x06 is a connect response. Status byte 7 equal to 0x00 means success,
                    // and byte 6 is the channel id that DisconnectRequest later uses.
                    if (Alldata[0x02] == 0x02 && Alldata[0x03] == 0x06)
                    {
                        if (Alldata[0x07] == 0x00)//连接成功后收到的数据
                        {
                            Send.ChannelID = Alldata[0x06];
                            isconnsurver = true;
                            EnviorEib3._5.DALI.ConnSeq = 255;
                        }
                    }
                    // For 0x04 0x20 frames of at least 35 bytes, the low six bits of byte 25 form
                    // an address compared with DALI.AddressIDForPTP; for example 0x85 = 10000101
                    // keeps 000101 = 5.
                    if (Alldata[0x02] == 0x04 && Alldata[0x03] == 0x20)
                    {
                        byte Dali_SlaveAddress = Convert.ToByte(EnviorEib3._5.DALI.AddressIDForPTP);
                        if (!(Alldata.Length < (35)))
                        {
                            byte Address = Alldata[25];
                            string strbit = Convert.ToString(Address, 2);
                            strbit = GlobalClass.AddLeftZero(strbit, 8);
                            strbit = strbit.Substring(2, 6);
                            Address = Convert.ToByte(Convert.ToInt32(strbit, 2));
                            // Bytes 21-22 equal to 00 08 from the matching address complete a
                            // point-to-point read. The frame is copied once, isnextPTP is cleared
                            // so later frames are not taken, and ReadSucceeForPTP is set.
                            if ((Alldata[21] == 0x00) && (Alldata[22] == 0x08) && (Address == Dali_SlaveAddress))
                            {
                                if (EnviorEib3._5.DALI.isnextPTP)
                                {
                                    EnviorEib3._5.DALI.isnextPTP = false;
                                    EnviorEib3._5.DALI.ReceiveDataForDALI = new byte[Alldata.Length];
                                    for (int i = 0; i < Alldata.Length; i++)
                                    {
                                        EnviorEib3._5.DALI.ReceiveDataForDALI[i] = Alldata[i];
                                    }
                                    EnviorEib3._5.DALI.ReadSucceeForPTP = true;
                                }
                            }
                            // 00 0A is taken without the address check and without setting
                            // ReadSucceeForPTP.
                            if ((Alldata[21] == 0x00) && (Alldata[22] == 0x0A))
                            {
                                if (EnviorEib3._5.DALI.isnextPTP)
                                {
                                    EnviorEib3._5.DALI.isnextPTP = false;
                                    EnviorEib3._5.DALI.ReceiveDataForDALI = new byte[Alldata.Length];
                                    for (int i = 0; i < Alldata.Length; i++)
                                    {
                                        EnviorEib3._5.DALI.ReceiveDataForDALI[i] = Alldata[i];
                                    }
                                }
                            }
                        }
                    }
                    // Runs whatever the service type: any mode-1 frame of 19 bytes or more is also
                    // checked at bytes 17-18, with the address from byte 21 cut to six bits as
                    // above.
                    if (Alldata.Length >= 19)
                    {
                        if ((Alldata[17] == 0x00) && (Alldata[18] == 0x08))
                        {
                            byte Dali_SlaveAddress = Convert.ToByte(EnviorEib3._5.DALI.AddressIDForPTP);
                            byte Address = Alldata[21];
                            string strbit = Convert.ToString(Address, 2);
                            strbit = GlobalClass.AddLeftZero(strbit, 8);
                            strbit = strbit.Substring(2, 6);
                            Address = Convert.ToByte(Convert.ToInt32(strbit, 2));
                            // When both flags are set, a pending broadcast read is served before a
                            // pending point-to-point read.
                            if (Address == Dali_SlaveAddress && EnviorEib3._5.DALI.isnextBrocast)
                            {
                                EnviorEib3._5.DALI.isnextBrocast = false;
                                EnviorEib3._5.DALI.ReceiveDataForDALI = new byte[Alldata.Length];
                                for (int i = 0; i < Alldata.Length; i++)
                                {
                                    EnviorEib3._5.DALI.ReceiveDataForDALI[i] = Alldata[i];
                                }
                                EnviorEib3._5.DALI.ReadSucceeForPTP = true;
                            }
                            else if (Address == Dali_SlaveAddress && EnviorEib3._5.DALI.isnextPTP)
                            {
                                EnviorEib3._5.DALI.isnextPTP = false;
                                EnviorEib3._5.DALI.ReceiveDataForDALI = new byte[Alldata.Length];
                                for (int i = 0; i < Alldata.Length; i++)
                                {
                                    EnviorEib3._5.DALI.ReceiveDataForDALI[i] = Alldata[i];
                                }
                                EnviorEib3._5.DALI.ReadSucceeForPTP = true;
                            }
                        }
                        // 00 0A serves only a pending broadcast read and does not set
                        // ReadSucceeForPTP.
                        if ((Alldata[17] == 0x00) && (Alldata[18] == 0x0A))
                        {
                            if (EnviorEib3._5.DALI.isnextBrocast)
                            {
                                EnviorEib3._5.DALI.isnextBrocast = false;
                                EnviorEib3._5.DALI.ReceiveDataForDALI = new byte[Alldata.Length];
                                for (int i = 0; i < Alldata.Length; i++)
                                {
                                    EnviorEib3._5.DALI.ReceiveDataForDALI[i] = Alldata[i];
                                }
                            }
                        }
                    }
                    // Frames with one of the listed codes in bytes 17-18 and FF FF in bytes 19-20
                    // raise the matching PublicVariable flag; this method only sets these flags
                    // and never clears them. Each code differs, so at most one test matches a
                    // frame.
                    if (Alldata.Length >= 21)
                    {
                        if ((Alldata[17] == 0x00) && (Alldata[18] == 0x04) && (Alldata[19] == 0xFF) && (Alldata[20] == 0xFF))
                        {
                            EnviorEib3._5.PublicVariable.IsAddressManageSuccess = true;
                            EnviorEib3._5.PublicVariable.IsAddressManageSuccess3 = true;
                        }
                        if ((Alldata[17] == 0x00) && (Alldata[18] == 0x16) && (Alldata[19] == 0xFF) && (Alldata[20] == 0xFF))
                        {
                            EnviorEib3._5.PublicVariable.IsAddressManageSuccess = true;
                        }
                        if ((Alldata[17] == 0x00) && (Alldata[18] == 0x14) && (Alldata[19] == 0xFF) && (Alldata[20] == 0xFF))
                        {
                            EnviorEib3._5.PublicVariable.IsAddressManageSuccess = true;
                        }
                        if ((Alldata[17] == 0x00) && (Alldata[18] == 0x12) && (Alldata[19] == 0xFF) && (Alldata[20] == 0xFF))
                        {
                            EnviorEib3._5.PublicVariable.IsAddressManageSuccess2 = true;
                            EnviorEib3._5.PublicVariable.IsAddressManageSuccess3 = true;
                        }
                        if ((Alldata[17] == 0x00) && (Alldata[18] == 0x1A) && (Alldata[19] == 0xFF) && (Alldata[20] == 0xFF))
                        {
                            EnviorEib3._5.PublicVariable.IsAddressManageSuccess5 = true;
                        }
                        if ((Alldata[17] == 0x00) && (Alldata[18] == 0x1E) && (Alldata[19] == 0xFF) && (Alldata[20] == 0xFF))
                        {
                            EnviorEib3._5.PublicVariable.IsPowerOnReadDeviceData = true;
                        }

                        if ((Alldata[17] == 0x00) && (Alldata[18] == 0x24) && (Alldata[19] == 0xFF) && (Alldata[20] == 0xFF))
                        {
                            EnviorEib3._5.PublicVariable.IsModifyMinLevelSuccess = true;
                        }
                        if ((Alldata[17] == 0x00) && (Alldata[18] == 0x26) && (Alldata[19] == 0xFF) && (Alldata[20] == 0xFF))
                        {
                            EnviorEib3._5.PublicVariable.IsModifyMaxLevelSuccess = true;
                        }
                        if ((Alldata[17] == 0x00) && (Alldata[18] == 0x20) && (Alldata[19] == 0xFF) && (Alldata[20] == 0xFF))
                        {
                            EnviorEib3._5.PublicVariable.IsModifyPowerOnLevelSuccess = true;
                        }
                        if ((Alldata[17] == 0x00) && (Alldata[18] == 0x22) && (Alldata[19] == 0xFF) && (Alldata[20] == 0xFF))
                        {
                            EnviorEib3._5.PublicVariable.IsModifyFaiLureLevelSuccess = true;
                        }
                        if ((Alldata[17] == 0x00) && (Alldata[18] == 0x1C) && (Alldata[19] == 0xFF) && (Alldata[20] == 0xFF))
                        {
                            EnviorEib3._5.PublicVariable.IsAddressManageSuccess4 = true;
                            // Code 0x1C also reads byte 21: 0x00 clears ResponseEnable, 0x01 sets
                            // it, and any other value leaves it unchanged.
                            if (Alldata[21] == 0x00) { EnviorEib3._5.PublicVariable.ResponseEnable = false; }
                            if (Alldata[21] == 0x01) { EnviorEib3._5.PublicVariable.ResponseEnable = true; }
                        }
                    }
                #endregion
                }
                #endregion
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }
        /// <summary>
        /// Clears RouterIPList and sends one search request to the configured NetIP address and
        /// port. It then spins without sleeping for about 2000 ms while the receive thread collects
        /// responses. It leaves ipcommunicateway at 1 and ContinueThd at false, so a caller that
        /// expects more frames sets ContinueThd again, as DoWork does.
        /// </summary>
        public static void getServerList()
        {
            try
            {
                KnxNetIPCommunicate.ipcommunicateway = 1;
                EnviorEib3._5.DALI.StartNetIPReceive();
                ContinueThd = true;
                DateTime dt = DateTime.Now;
                DateTime dtnow = DateTime.Now;
                RouterIPList = new List<string>();
                Send.ipaddr = GlobalClass.GetIPAddress();
                issearch = true;
                UDPSend udpClient = new UDPSend(EnviorEib3._5.PublicVariable.NetipCommunicationPort, EnviorEib3._5.PublicVariable.NetipCommunicationIp);
                Send sendnetip = new Send();
                udpClient.Sendmore(sendnetip.SearchRequest());
                while (true)
                {
                    dtnow = DateTime.Now;
                    if (EnviorEib3._5.PublicFunction.Compare(dtnow, dt) > 2000)
                    {
                        break;
                    }
                }
                // Responses arriving after this point no longer add to RouterIPList, but still
                // update RouterIP while mode 1 lasts.
                issearch = false;
                ContinueThd = false;
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e.ToString());
            }
            
        }

        #endregion
    }
}
