/*
 * Sends a block of bytes to a device over UDP on a background worker and reports progress and a
 * final status through two events. DownloadInfoToDevice stores the target in shared static fields,
 * packs the arguments and calls Run, which builds a fresh BackgroundWorker. Its DoWork handler
 * sends a connection frame, then writes the data in 12-byte chunks through WirteOneInfoToDevice,
 * retrying each chunk until the device's reply passes a check, and then sends the closing frames.
 * Progress goes from ReportProgress through calculationWorker_ProgressChanged to ProgressChanged,
 * and the outcome goes through calculationWorker_RunWorkerCompleted to DownloadResult. Stopping
 * relies on both the static GlobalClass.IsDownloadReturn flag and the worker's cancellation
 * request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace KnxCommunication
{
    /// <summary>
    /// KNXNET/IP通信协议下载
    /// </summary>
    public class KnxNetIPCommunicate
    {
        /// <summary>
        /// Decides whether DoWork sends the extra reset sequence after the data has been written.
        /// </summary>
        private bool isSendReset = false;
        /// <summary>
        /// Static, so every instance shares it; it starts with the PublicVariable value and is
        /// overwritten by each DownloadInfoToDevice call.
        /// </summary>
        public static string DownloadIP = EnviorEib3._5.PublicVariable.NetipCommunicationIp;
        public static int DownloadPort = EnviorEib3._5.PublicVariable.NetipCommunicationPort;

        /// <summary>
        /// Set to 0 at the start of each download; no other code in this class reads or writes it.
        /// </summary>
        public static Byte ipcommunicateway = 0;

        #region 下载进度事件
        /// <summary>
        /// Combined delegate of all ProgressChanged subscribers, invoked by OnWriteChange.
        /// </summary>
        private ProgressChangedHander progress = null;	//下载进度
        /// <summary>
        /// 下载进度改变后调用前端界面
        /// </summary>
        public event ProgressChangedHander ProgressChanged
        {
            add { progress += value; }
            remove { progress -= value; }
        }
        /// <summary>
        /// 下载进度改变函数
        /// </summary>
        /// <param name="maxValue">最大值</param>
        /// <param name="curValue">当前位置</param>
        /// <param name="obj">当前值</param>
        private void OnWriteChange(int maxValue, int curValue, object obj)
        {
            // Called from calculationWorker_ProgressChanged, so it runs where BackgroundWorker
            // raises ProgressChanged: on the synchronization context captured by RunWorkerAsync,
            // not on the worker thread.
            ProgressChangedEventArgs e = new ProgressChangedEventArgs();
            e.MaxValue = maxValue;
            e.CurValue = curValue;
            e.SrcInfo = obj;
            progress(e);
        }


        /// <summary>
        /// 是否需要重置
        /// </summary>
        public bool IsSendReset
        {
            get { return isSendReset; }
            set { isSendReset = value; }
        }
        /// <summary>
        /// 写入信息
        /// </summary>
        /// <param name="srcAddress">本机物理地址</param>
        /// <param name="dstAddress">目标物理地址</param>
        /// <param name="downloadData">下载数据</param>
        /// <param name="downloadIP">下载IP地址</param>
        /// <param name="downloadPort">下载端口号</param>
        /// <param name="startAddress">起始地址</param>
        public void DownloadInfoToDevice(Int32 srcAddress, Int32 dstAddress, byte[] downloadData, String downloadIP, int downloadPort, int startAddress)
        {
            // These statics are overwritten before the worker starts, so any code reading
            // DownloadIP and DownloadPort sees the target of the latest call.
            DownloadIP = downloadIP;
            DownloadPort = downloadPort;
            ipcommunicateway = 0;

            DownloadParams downloadParams = new DownloadParams();
            downloadParams.SrcAddress = srcAddress;
            // The destination is stored as text and turned back into an int by Convert.ToInt32
            // each time DoWork uses it.
            downloadParams.DstAddress = dstAddress.ToString();
            downloadParams.DownloadData = downloadData;
            downloadParams.DownloadIP = downloadIP;
            downloadParams.DownloadPort = downloadPort;
            downloadParams.StartAddress = startAddress;
            // IsSendReset is captured here, so setting it after this call affects only the next
            // download.
            downloadParams.IsSendReset = this.isSendReset;

            // Returns at once; the outcome arrives later through DownloadResult.
            Run(downloadParams);

            
        }

        /// <summary>
        /// 结束下载动作
        /// </summary>
        public void StopDownload()
        {
            // The flag is set before cancelling so that WirteOneInfoToDevice stops retrying and
            // returns true at once. DoWork then reaches its cancellation check quickly instead of
            // waiting through the retries.
            GlobalClass.IsDownloadReturn = true;
            calculationWorker.CancelAsync();
        }
        #endregion

        #region 工作线程
        /// <summary>
        /// 后台工作进程
        /// </summary>
        BackgroundWorker calculationWorker = new BackgroundWorker();
        /// <summary>
        /// 进程相关的工作
        /// </summary>
        /// <param name="param">传入的数据</param>
        private void Run(DownloadParams param)
        {
            // Cleared before each run so that a stop left over from a previous download does not
            // end this one at once.
            GlobalClass.IsDownloadReturn = false;
            //后台工作进程
            calculationWorker = new BackgroundWorker();
            // A new worker per run gets its own handlers, so handlers never stack up on one
            // object; Stop and StopDownload then act on the latest worker.
            calculationWorker.DoWork +=
                new DoWorkEventHandler(calculationWorker_DoWork);
            calculationWorker.ProgressChanged +=
                new ProgressChangedEventHandler(calculationWorker_ProgressChanged);
            // Both switches are needed: without WorkerReportsProgress, ReportProgress throws, and
            // without WorkerSupportsCancellation, CancelAsync throws.
            calculationWorker.WorkerReportsProgress = true;
            calculationWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(calculationWorker_RunWorkerCompleted);
            calculationWorker.WorkerSupportsCancellation = true;

            //开启异步操作
            calculationWorker.RunWorkerAsync(param);
        }

        /// <summary>
        /// 后台工作种执行的工作
        /// </summary>
        /// <param name="sender">触发事件引用</param>
        /// <param name="e">后台工作种执行（DoWorkEventArgs部分）说明</param>
        private void calculationWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            //记录返回值
            bool returnValue = true;

            DownloadParams downloadParams = (DownloadParams)e.Argument;

            // Each byte becomes two hex characters, so the 24-character chunks below carry 12
            // bytes each. This conversion and the UDPSend construction sit outside the try, so an
            // exception here reaches RunWorkerCompleted as e.Error.
            String sendData = GlobalClass.ByteToHex(downloadParams.DownloadData);
            using (UDPSend udpSend = new UDPSend())
            {
                try
                {
                    Send send = new Send();

                    // Opening connection frame; the 20 ms pause comes before the first write, and
                    // ReportProgress(0) sets the bar to zero with no user state.
                    udpSend.Send(send.SendConn(downloadParams.SrcAddress, Convert.ToInt32(downloadParams.DstAddress), true));
                    System.Threading.Thread.Sleep(20);
                    calculationWorker.ReportProgress(0);

                    // number is the write sequence counter; it wraps within 0..15 after each
                    // accepted chunk and is reset to 0 by a reconnect inside WirteOneInfoToDevice.
                    int number = 0;
                    bool isLastData = false;
                    int i = 0;

                    while (true)
                    {
                        if (calculationWorker.CancellationPending)
                        {
                            e.Cancel = true;
                            break;
                        }

                        String writeData = "";

                        // Example: 30 bytes give 60 hex characters; i=0 takes characters 0–23 and
                        // i=1 takes 24–47, and at i=2, 60 is not greater than 72, so the remaining
                        // 12 characters (6 bytes) form the last chunk. Exactly 24 bytes makes i=1
                        // the last chunk with a full 24 characters, and empty data sends one empty
                        // last chunk.
                        if (sendData.Length > 24 * (i + 1))
                        {
                            writeData = sendData.Substring(i * 24, 24);
                        }
                        else
                        {
                            writeData = sendData.Substring(i * 24);
                            isLastData = true;
                        }

                        // A false return means that even the reconnect attempt failed, which ends
                        // the loop with a failed result.
                        if (WirteOneInfoToDevice(writeData, downloadParams.SrcAddress, Convert.ToInt32(downloadParams.DstAddress), ref number, downloadParams.StartAddress, isLastData, false, udpSend, send))
                        {
                            // The divisor is the count of whole chunks; Math.Max keeps it at 1
                            // when the data is shorter than 12 bytes.
                            calculationWorker.ReportProgress(i * 100 / Math.Max(1, sendData.Length / 24), writeData);
                            // Also runs after a reconnect has reset the counter to 0, so the next
                            // chunk then goes out as 1.
                            number = (number + 1) % 0x10;

                            // A stopped last chunk goes round to the cancellation check.
                            if (isLastData && !GlobalClass.IsDownloadReturn)
                            {
                                // For 12 bytes the report above gives 0*100/1 = 0 for the only
                                // chunk, so this second report is what brings the bar to 100.
                                calculationWorker.ReportProgress(100, writeData);
                                break;
                            }
                        }
                        else
                        {
                            returnValue = false;
                            break;
                        }
                        i++;
                    }
                    // Sent whether the loop finished, failed or was cancelled, as the counterpart
                    // of the frame sent before the loop.
                    udpSend.Send(send.SendConn(downloadParams.SrcAddress, Convert.ToInt32(downloadParams.DstAddress), false));

                    // The reset frame gets its own pair of SendConn frames, true and then false,
                    // like the data transfer.
                    if (downloadParams.IsSendReset)
                    {
                        udpSend.Send(send.SendConn(downloadParams.SrcAddress, Convert.ToInt32(downloadParams.DstAddress), true));
                        udpSend.Send(send.SendReset(downloadParams.SrcAddress, Convert.ToInt32(downloadParams.DstAddress)));
                        udpSend.Send(send.SendConn(downloadParams.SrcAddress, Convert.ToInt32(downloadParams.DstAddress), false));
                    }
                }
                catch
                {
                    // Any exception from sending or receiving becomes a false result, which
                    // RunWorkerCompleted reports as CompleteStatus.Error rather than through
                    // e.Error.
                    returnValue = false;
                }
            }

            // Set even when cancelled; RunWorkerCompleted checks Cancelled first and then does not
            // read it.
            e.Result = returnValue;
        }

        /// <summary>
        /// 向设备发送信息
        /// </summary>
        /// <param name="sendData">发送的数据</param>
        /// <param name="srcAddress">本机地址</param>
        /// <param name="dstAddress">终端地址</param>
        /// <param name="number">当前序号</param>
        /// <param name="startAddress">起始地址</param>
        /// <param name="isLastData">是否为最后一包数据</param>
        /// <param name="isReConnect">是否为重连后的发送</param>
        /// <param name="udpSend">发送对象</param>
        /// <param name="send">发送报文处理函数</param>
        /// <returns>发送信息是否正确</returns>
        private bool WirteOneInfoToDevice(String sendData, Int32 srcAddress, Int32 dstAddress, ref int number, int startAddress, bool isLastData, bool isReConnect, UDPSend udpSend, Send send)
        {
            // After StopDownload, every call reports success without sending, so DoWork's loop
            // keeps moving until it sees the cancellation request.
            if (GlobalClass.IsDownloadReturn)
                return true;

            bool returnValue = false;
            // The length argument is in bytes, half the number of hex characters.
            String send_String = send.SendWriteMemory(srcAddress, dstAddress, number, startAddress, sendData.Length / 2, sendData);

            byte[] send_Byte = GlobalClass.HexToByte(send_String);
            // Up to four send-and-wait attempts; the first reply that passes the check ends the
            // loop.
            for (int i = 0; i < 4; i++)
            {
                udpSend.Send(send_Byte);
                byte[] receive = null;
                if (UDPReceive.Receive(ref receive, srcAddress, dstAddress))
                {
                    // A reply counts only when byte 5 is 0x10 and characters 6–7 of the
                    // 8-character bit string of byte 15 are "10"; that byte is echoed back in the
                    // acknowledgement.
                    int backNum = receive[15];
                    if (receive[5] == 0x10)
                    {
                        if (GlobalClass.IntToBit(backNum, 8).Substring(6, 2) == "10")
                        {
                            // No acknowledgement is sent for the last chunk.
                            if (isLastData)
                            {

                            }
                            else
                            {
                                // The 20 ms pause follows only a successful acknowledgement send;
                                // if that send fails, the chunk still counts as written.
                                if (udpSend.Send(send.SendBackACK(srcAddress, dstAddress, backNum)))
                                {
                                    System.Threading.Thread.Sleep(20);
                                }
                            }
                            returnValue = true;
                            break;
                        }
                    }
                }

                // A stop during the retries leaves returnValue false, but the reconnect call below
                // then returns true at once because of the same flag.
                if (GlobalClass.IsDownloadReturn)
                {
                    break;
                }
            }

            // Recovery happens once: the recursive call passes isReConnect true so it cannot
            // recurse again, which allows at most eight sends of a chunk. The sequence number
            // restarts at 0, and the caller sees this through ref.
            if (isReConnect == false)
            {
                if (returnValue == false)
                {
                    System.Threading.Thread.Sleep(50);
                    udpSend.Send(send.SendConn(srcAddress, dstAddress, false));
                    System.Threading.Thread.Sleep(50);
                    udpSend.Send(send.SendConn(srcAddress, dstAddress, true));
                    number = 0;
                    returnValue = WirteOneInfoToDevice(sendData, srcAddress, dstAddress, ref number, startAddress, isLastData, true, udpSend, send);

                }
            }
            return returnValue;
        }

        /// <summary>
        /// 向多个组写入信息
        /// </summary>
        /// <param name="value">写入信息</param>
        /// <param name="srcAddress">本机地址</param>
        /// <param name="dstAddress">终端地址</param>
        /// <param name="udpSend">写入对象</param>
        /// <param name="e">后台进度条</param>
        /// <param name="send">发送信片正文处理函数</param>
        /// <returns>是否写入成功</returns>
        private bool WriteInfo(List<String> value, Int32 srcAddress, Int32 dstAddress, UDPSend udpSend, DoWorkEventArgs e, Send send)
        {
            // Sends prepared hex frames in order, each waiting for a reply under the same check as
            // WirteOneInfoToDevice but with no retry. A failed send, a missing reply or a rejected
            // reply returns false at once. Progress is the share of accepted frames, so 2 of 4
            // gives 50.
            int progressPercentage = 0;
            foreach (String v in value)
            {
                // Cancellation returns true with e.Cancel set, so a caller must check e.Cancel to
                // tell it apart from success.
                if (calculationWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return true;
                }
                if (udpSend.Send(GlobalClass.HexToByte(v)))
                {
                    byte[] receive = null;
                    if (UDPReceive.Receive(ref receive, srcAddress, dstAddress))
                    {
                        int backNum = receive[15];
                        if (receive[5] == 0x10)
                        {
                            if (GlobalClass.IntToBit(backNum, 8).Substring(6, 2) == "10")
                            {
                                progressPercentage++;
                                calculationWorker.ReportProgress(progressPercentage * 100 / value.Count, receive);
                                // The last frame is recognised by string value, not by position;
                                // the first accepted frame equal to it returns true without an
                                // acknowledgement.
                                if (v == value[value.Count - 1])
                                {
                                    return true;
                                }
                                if (udpSend.Send(send.SendBackACK(srcAddress, dstAddress, backNum)))
                                {
                                    System.Threading.Thread.Sleep(20);
                                    continue;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            // Reached for an empty list.
            return true;
        }

        /// <summary>
        /// 中止操作
        /// </summary>
        public void Stop()
        {
            // Unlike StopDownload, this leaves IsDownloadReturn unset, so a chunk still in its
            // retries finishes them before the loop sees the request.
            if (calculationWorker != null)
                calculationWorker.CancelAsync();
        }
        #endregion


        /// <summary>
        /// ProgressChanged 响应事件
        /// 负责进度条等UI操作
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">进度条说明</param>
        private void calculationWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // The maximum is fixed at 100 because ReportProgress is always given a percentage.
            OnWriteChange(100, e.ProgressPercentage, e.UserState);
        }

        /// <summary>
        /// RunWorkerCompleted 响应事件
        /// 负责工作结束前处理
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">进度条说明</param>
        private void calculationWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cancelled is checked first because reading e.Result of a cancelled run throws; the
            // cast is guarded because a missing or non-bool result would also throw.
            CompleteStatus cs;
            if (e.Cancelled)
            {
                cs = CompleteStatus.Cancel;
            }
            else
            {
                if (e.Error != null)
                {
                    cs = CompleteStatus.Error;
                }
                else
                {
                    try
                    {
                     
                        if ((bool)e.Result)
                        {
                            cs = CompleteStatus.Success;
                        }
                        else
                        {
                            cs = CompleteStatus.Error;
                        }
                    }
                    catch
                    {
                        cs = CompleteStatus.Error;
                    }


                }
            }
            OnResult(cs);
        }


        /// <summary>
        /// Combined delegate of DownloadResult subscribers, called once per run from
        /// RunWorkerCompleted.
        /// </summary>
        private DownloadResultHander result = null;
        public event DownloadResultHander DownloadResult
        {
            add { result += value; }
            remove { result -= value; }
        }
        private void OnResult(CompleteStatus value)
        {
            DownloadResultEventArgs evt = new DownloadResultEventArgs();
            evt.Result = value;
            // Info is always empty; the status carries the whole outcome.
            evt.Info = "";
            result(evt);
        }
    }
}
