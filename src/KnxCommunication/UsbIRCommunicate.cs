/*
 * Talks to a USB IR receiver over HID through the static UsbIRSendReceive helper: it lists
 * candidate devices, checks one with a probe, and reads a learned IR code in the background. Every
 * exchange clears the shared resetIRUSB signal, writes a request and waits for the signal, then
 * reads UsbIRSendReceive.ReceiveData. ReceiveIRCode starts receiving and a worker; the worker
 * requests a first packet that carries the total length, then further packets until that length is
 * used up. Each packet is forwarded through ProgressChanged, and completion stops receiving before
 * DownloadResult is raised.
 */
using System.Collections.Generic;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using EnviorEib3._5;

namespace KnxCommunication
{
    public class UsbIRCommunicate
    {
        /// <summary>
        /// 获取最新的IR红外接收设备
        /// </summary>
        /// <returns></returns>
        public static List<UsbHidDevice> FindIRUsbDevice()
        {
            // Uses filter type 1, which keeps only the two vendor/product pairs listed in
            // FindHidDevice.
            return KnxFalconCommunicate.FindHidDevice(1);
        }

        public static bool LoadIR(int vendorID, int productID)
        {
            bool result = false;
            try
            {
                // Succeeds only when a reply arrives within 3000 ms and starts with 01 84 01. A
                // missing reply, a failed write, other bytes or any exception all give false.
                UsbIRSendReceive.StartReceive(vendorID, productID);
                // Clearing the signal before the write means the wait below returns only on a
                // signal set after this request.
                UsbIRSendReceive.resetIRUSB.Reset();
                if (!UsbIRSendReceive.WriteInfo("01 F2"))
                {
                    result = false;
                }
                else
                {
                    if (UsbIRSendReceive.resetIRUSB.WaitOne(3000, false))
                    {
                        byte[] buff = UsbIRSendReceive.ReceiveData;
                        if (buff[0] == 0x01 && buff[1] == 0x84 && buff[2] == 0x01)
                        {
                            result = true;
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
                }
            }
            catch
            {
                result = false;
            }
            // Reached on every path, including after an exception, so receiving is always stopped
            // before returning.
            UsbIRSendReceive.EndReceive();
            return result;
        }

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
            ProgressChangedEventArgs args = new ProgressChangedEventArgs();
            args.MaxValue = maxValue;
            args.CurValue = curValue;
            args.SrcInfo = obj;
            ProgressChanged(args);
        }

        /// <summary>
        /// 接收IR指令完成事件.
        /// </summary>
        public event DownloadResultHander DownloadResult;

        /// <summary>
        /// 接收IR指令完成.
        /// </summary>
        /// <param name="value"></param>
        private void OnResult(CompleteStatus value)
        {
            DownloadResultEventArgs args = new DownloadResultEventArgs();
            args.Result = value;
            args.Info = "";
            DownloadResult(args);
        }

        public void ReceiveIRCode(int vendorID, int productID)
        {
            // Receiving is started here on the calling thread and stopped in RunWorkerCompleted.
            // calculationWorker is a static field, so every call replaces the worker that
            // StopReceive cancels, for all instances.
            UsbIRSendReceive.StartReceive(vendorID, productID);
            calculationWorker = new System.ComponentModel.BackgroundWorker();
            calculationWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(calculationWorker_DoWork);
            calculationWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(calculationWorker_ProgressChanged);
            calculationWorker.WorkerReportsProgress = true;
            calculationWorker.WorkerSupportsCancellation = true;
            calculationWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(calculationWorker_RunWorkerCompleted);
            calculationWorker.RunWorkerAsync();
        }

        public void StopReceive()
        {
            // DoWork checks for it before each further request.
            calculationWorker.CancelAsync();
        }

        private void calculationWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CompleteStatus result;
            try
            {
                // DoWork never sets e.Cancel, so a stopped run arrives with Result false and is
                // reported as Error.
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
            UsbIRSendReceive.EndReceive();
            OnResult(result);
        }

        private void calculationWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Here ProgressPercentage carries the byte count of a packet, at most 14, rather than
            // a percentage, and UserState carries the received bytes.
            OnWriteChange(100, e.ProgressPercentage, e.UserState);
        }

        private void calculationWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Every request follows the same order: clear the signal, write, then wait up to 2000
            // ms. A failed write or a timeout ends the run with false.
            UsbIRSendReceive.resetIRUSB.Reset();
            if (!UsbIRSendReceive.WriteInfo("01 F2 03"))
            {
                e.Result = false;
            }
            else
            {
                if (UsbIRSendReceive.resetIRUSB.WaitOne(2000, false))
                {
                    byte[] buff = UsbIRSendReceive.ReceiveData;
                    //初次接收数据长度
                    int totalLength = buff[3] * 256 + buff[4];
                    calculationWorker.ReportProgress(14, buff);
                    PublicFunction.TimeBetwnNext(200);
                    //去掉已接收的长度
                    totalLength = totalLength - 12;
                    while (totalLength > 0)
                    {
                        if (calculationWorker.CancellationPending)
                        {
                            e.Result = false;
                            return;
                        }
                        UsbIRSendReceive.resetIRUSB.Reset();
                        if (!UsbIRSendReceive.WriteInfo("01 F2 04"))
                        {
                            e.Result = false;
                            return;
                        }
                        if (UsbIRSendReceive.resetIRUSB.WaitOne(2000, false))
                        {
                            // The count reported is 14, or the smaller remainder for the last
                            // packet.
                            calculationWorker.ReportProgress((totalLength >= 14 ? 14 : totalLength), UsbIRSendReceive.ReceiveData);
                            Thread.Sleep(200);
                        }
                        else
                        {
                            e.Result = false;
                            return;
                        }
                        //减去一个包长度
                        totalLength -= 14;
                    }
                    e.Result = true;
                }
                else
                {
                    e.Result = false;
                }
            }
        }

        /// <summary>
        /// BackgroundWorker.
        /// </summary>
        private static BackgroundWorker calculationWorker = new BackgroundWorker();
    }
}
