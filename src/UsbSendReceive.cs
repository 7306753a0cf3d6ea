/*
 * Exchanges raw reports with a KNX USB interface through one shared HID device and collects
 * incoming reports in a locked queue that callers poll. Format detection opens the device with
 * emi_datareceived, which queues every report and signals resetEmiType when a format reply
 * arrives. StartReceive switches to hid_DataReceived, which queues only reports whose address
 * bytes match desAddress, reading offsets that depend on EmiID. hid_DataReceived also copies
 * selected replies into ReceiveDataForDALI and sets PublicVariable flags while ReceiveForDALI and
 * isReadNext are both true, and it updates EmiID and KnxUSBCommunicate.AckIndex from format
 * replies. WriteInfo clears the queue before each write so ReceiveData returns only later reports,
 * and EndReceive detaches both handlers and closes the device.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using KnxCommunication;
using EnviorEib3._5;

internal class UsbSendReceive
{
    /// <summary>
    /// One HID connection is shared process-wide, so each handler is added once: StartReceive
    /// also removes the one format detection (receiveusbdata) left, and EndReceive removes both.
    /// </summary>
    private static Hid hid = new Hid();
    /// <summary>
    /// Set by StartReceive and compared with the two-byte address in each report; 0 until then.
    /// </summary>
    private static int desAddress;

    /// <summary>
    /// An AutoResetEvent: each Set releases one waiter and then rearms, and a Set with no waiter
    /// stays signalled for the next WaitOne.
    /// </summary>
    public static AutoResetEvent resetEmiType = new AutoResetEvent(false);

    /// <summary>
    /// Selects the report layout in hid_DataReceived: 3 reads the address at bytes 15–16 and the
    /// status at 22–25, and any other value reads 13–14 and 20–23. It starts at 3 and is changed
    /// only by a format reply.
    /// </summary>
    public static int EmiID = 3;

    /// <summary>
    /// Together with isReadNext, gates the DALI copy and the PublicVariable flags in
    /// hid_DataReceived; both must be true.
    /// </summary>
    public static bool ReceiveForDALI = false;

    public static bool isReadNext = false;

    /// <summary>
    /// Replaced by a new copy on each matching report, never filled in place.
    /// </summary>
    public static byte[] ReceiveDataForDALI;

    /// <summary>
    /// Text result of format detection, written only by emi_datareceived.
    /// </summary>
    public static string DetectedEmiType="";

    /// <summary>
    /// 启动接收线程
    /// </summary>
    public static void StartReceive(int vid, int pid, int desAddress)
    {
        // Stored before the device opens so that no report is filtered against an old address.
        UsbSendReceive.desAddress = desAddress;

        //Start the Data Received event handler
        hid.DataReceived -= new EventHandler<Report>(emi_datareceived);
        // Removing before adding keeps hid_DataReceived attached exactly once across repeated
        // calls; removing a handler that is not attached does nothing.
        hid.DataReceived -= new EventHandler<Report>(hid_DataReceived);
        hid.DataReceived += new EventHandler<Report>(hid_DataReceived);

        //Now Open the HID Device.
        hid.OpenDevice((ushort)vid, (ushort) pid);   
    }

    /// <summary>
    /// Used for detecting the interface format: every report is queued, and the format reply also
    /// sets DetectedEmiType and signals resetEmiType.
    /// </summary>
    public static void receiveusbdata(int vid, int pid)
    {

        //Start the Data Received event handler
        hid.DataReceived -= new EventHandler<Report>(emi_datareceived);
        // Same remove-then-add pattern; hid_DataReceived is not removed here, so after an earlier
        // StartReceive both handlers see each report.
        hid.DataReceived += new EventHandler<Report>(emi_datareceived);

        //Now Open the HID Device.
        hid.OpenDevice((ushort)vid, (ushort)pid);
    }
    /// <summary>
    /// 停止接收线程
    /// </summary>
    public static void EndReceive()
    {
        // Removing both handlers covers either mode, whichever was opened.
        hid.DataReceived -= new EventHandler<Report>(hid_DataReceived);
        hid.DataReceived -= new EventHandler<Report>(emi_datareceived);
        hid.CloseDevice();
    }

    /// <summary>
    /// 写入信息
    /// </summary>
    /// <param name="dataStr">写入内容</param>
    public static bool WriteInfo(String dataStr)
    {
        // Replies left from earlier traffic are discarded so that the next ReceiveData reads only
        // answers to this write.
        lock (ReceiveQueue)
        {
            ReceiveQueue.Clear();
        }
        byte[] byteData = GlobalClass.HexToByte(dataStr);

        // Up to three writes of report ID 1; each failure waits 2 s, including the third, so a
        // device that never accepts costs about 6 s unless IsDownloadReturn cuts the wait short.
        for (int i = 0; i < 3; i++)
        {
            if (hid.Write(new Report(1, byteData)) != Hid.HID_RETURN.SUCCESS)
            {
                if (GlobalClass.IsDownloadReturn)
                {
                    return false;
                }
                Thread.Sleep(2000);
            }
            else
            {
                return true;
            }
        }

        return false;
    }

    private static void emi_datareceived(object sender, Report e)
    {
        // Every report is queued here, with no address filter.
        byte[] pageBytes = e.reportBuff;
        lock (ReceiveQueue)
        {
            ReceiveQueue.Enqueue(pageBytes);
        }

        // Bytes 7–8 equal to 0x0F 0x02 mark the format reply, whose byte 13 names the format; an
        // unknown code gives "others" and still signals.
        if (pageBytes[7] == 0x0F && pageBytes[8] == 0x02)
        {
            Debug.WriteLine(pageBytes[13]);
            if (pageBytes[13] == 0x01)
            {
                DetectedEmiType = "EMI 1";
            }
            else if (pageBytes[13] == 0x02)
            {
                DetectedEmiType = "EMI 2";
            }
            else if (pageBytes[13] == 0x04)
            {
                DetectedEmiType = "CEMI";
            }
            else
            {
                DetectedEmiType = "others";
            }
            // The waiter is signalled only for a format reply; any other report sets DetectedEmiType to
            // "others" only while no format has been detected, so it can't overwrite a reply.
            resetEmiType.Set();
        }
        else if (DetectedEmiType == "")
        {
            DetectedEmiType = "others";
        }
    }

    private static void hid_DataReceived(object sender, Report e)
    {
        byte[] pageBytes = e.reportBuff;
        
        // The two branches do the same work with every offset shifted by two bytes.
        if (EmiID == 3)
        {
            // Example: bytes 15 = 0x11 and 16 = 0x05 give 0x11*256 + 0x05 = 4357, so the report is
            // queued only if desAddress is 4357.
            if ((pageBytes[15] * 256 + pageBytes[16]) == desAddress)
            {
                lock (ReceiveQueue)
                {
                    ReceiveQueue.Enqueue(pageBytes);
                }
            }

            // Reports with 0x00 0x08 or 0x00 0x0A at bytes 22–23 are copied for the caller, and
            // status codes followed by 0xFF 0xFF set PublicVariable flags. This handler only ever
            // sets those flags to true and never clears them.
            if (ReceiveForDALI && isReadNext)
            {
                if (pageBytes[22] == 0x00 && pageBytes[23] == 0x08)
                {
                    ReceiveDataForDALI = new byte[pageBytes.Length];

                for (int i = 0; i < ReceiveDataForDALI.Length; i++)
                {
                    ReceiveDataForDALI[i] = pageBytes[i];
                }
                }
                if (pageBytes[22] == 0x00 && pageBytes[23] == 0x0A)
                {
                    ReceiveDataForDALI = new byte[pageBytes.Length];

                    for (int i = 0; i < ReceiveDataForDALI.Length; i++)
                    {
                        ReceiveDataForDALI[i] = pageBytes[i];
                    }
                }

                // This guard covers the reads of bytes 24–25 below; byte 26 is read only in the
                // 0x1C case.
                if (pageBytes.Length >= 26)
                {
                    if (pageBytes[22] == 0x00 && pageBytes[23] == 0x04 && pageBytes[24] == 0xFF && pageBytes[25] == 0xFF)
                    {
                        PublicVariable.IsAddressManageSuccess = true;
                        PublicVariable.IsAddressManageSuccess3 = true;
                    }
                    if (pageBytes[22] == 0x00 && pageBytes[23] == 0x16 && pageBytes[24] == 0xFF && pageBytes[25] == 0xFF)
                    {
                        PublicVariable.IsAddressManageSuccess = true;
                    }

                    if (pageBytes[22] == 0x00 && pageBytes[23] == 0x14 && pageBytes[24] == 0xFF && pageBytes[25] == 0xFF)
                    {
                        PublicVariable.IsAddressManageSuccess = true;
                    }

                    if (pageBytes[22] == 0x00 && pageBytes[23] == 0x12 && pageBytes[24] == 0xFF && pageBytes[25] == 0xFF)
                    {
                        PublicVariable.IsAddressManageSuccess2 = true;
                    }

                    if (pageBytes[22] == 0x00 && pageBytes[23] == 0x1A && pageBytes[24] == 0xFF && pageBytes[25] == 0xFF)
                    {
                        PublicVariable.IsAddressManageSuccess5 = true;
                    }

                    if (pageBytes[22] == 0x00 && pageBytes[23] == 0x1E && pageBytes[24] == 0xFF && pageBytes[25] == 0xFF)
                    {
                        PublicVariable.IsPowerOnReadDeviceData = true;
                    }

                    if (pageBytes[22] == 0x00 && pageBytes[23] == 0x24 && pageBytes[24] == 0xFF && pageBytes[25] == 0xFF)
                    {
                        PublicVariable.IsModifyMinLevelSuccess = true;
                    }

                    if (pageBytes[22] == 0x00 && pageBytes[23] == 0x26 && pageBytes[24] == 0xFF && pageBytes[25] == 0xFF)
                    {
                        PublicVariable.IsModifyMaxLevelSuccess = true;
                    }

                    if (pageBytes[22] == 0x00 && pageBytes[23] == 0x20 && pageBytes[24] == 0xFF && pageBytes[25] == 0xFF)
                    {
                        PublicVariable.IsModifyPowerOnLevelSuccess = true;
                    }

                    if (pageBytes[22] == 0x00 && pageBytes[23] == 0x22 && pageBytes[24] == 0xFF && pageBytes[25] == 0xFF)
                    {
                        PublicVariable.IsModifyFaiLureLevelSuccess = true;
                    }

                    // The 0x1C reply also carries byte 26: 0x00 clears ResponseEnable, 0x01 sets
                    // it, and any other value leaves it unchanged.
                    if (pageBytes[22] == 0x00 && pageBytes[23] == 0x1C && pageBytes[24] == 0xFF && pageBytes[25] == 0xFF)
                    {
                        PublicVariable.IsAddressManageSuccess4 = true;
                        if (pageBytes[26] == 0x00)
                            PublicVariable.ResponseEnable = false;
                        if (pageBytes[26] == 0x01)
                            PublicVariable.ResponseEnable = true;
                    }
                }
            }
        }
        else
        {
            // Same address check as above, at bytes 13–14.
            if ((pageBytes[13] * 256 + pageBytes[14]) == desAddress)
            {
                lock (ReceiveQueue)
                {
                    ReceiveQueue.Enqueue(pageBytes);
                }
            }

            if (ReceiveForDALI && isReadNext)
            {
                if (pageBytes[20] == 0x00 && pageBytes[21] == 0x08)
                {
                    ReceiveDataForDALI = new byte[pageBytes.Length];

                    for (int i = 0; i < ReceiveDataForDALI.Length; i++)
                    {
                        ReceiveDataForDALI[i] = pageBytes[i];
                    }
                }

                if (pageBytes[20] == 0x00 && pageBytes[21] == 0x0A)
                {
                    ReceiveDataForDALI = new byte[pageBytes.Length];

                    for (int i = 0; i < ReceiveDataForDALI.Length; i++)
                    {
                        ReceiveDataForDALI[i] = pageBytes[i];
                    }
                }

                // Here the guard covers indexes 20–23, while the 0x1C case also reads byte 24,
                // two bytes before the cEMI branch's 26.
                if (pageBytes.Length >= 24)
                {
                    // Unlike the cEMI branch, this case also sets IsAddressManageSuccess5.
                    if (pageBytes[20] == 0x00 && pageBytes[21] == 0x04 && pageBytes[22] == 0xFF && pageBytes[23] == 0xFF)
                    {
                        PublicVariable.IsAddressManageSuccess = true;
                        PublicVariable.IsAddressManageSuccess3 = true;
                        PublicVariable.IsAddressManageSuccess5 = true;
                    }
                    if (pageBytes[20] == 0x00 && pageBytes[21] == 0x16 && pageBytes[22] == 0xFF && pageBytes[23] == 0xFF)
                    {
                        PublicVariable.IsAddressManageSuccess = true;
                    }

                    if (pageBytes[20] == 0x00 && pageBytes[21] == 0x14 && pageBytes[22] == 0xFF && pageBytes[23] == 0xFF)
                    {
                        PublicVariable.IsAddressManageSuccess = true;
                    }

                    if (pageBytes[20] == 0x00 && pageBytes[21] == 0x12 && pageBytes[22] == 0xFF && pageBytes[23] == 0xFF)
                    {
                        PublicVariable.IsAddressManageSuccess2 = true;
                    }

                    if (pageBytes[20] == 0x00 && pageBytes[21] == 0x1A && pageBytes[22] == 0xFF && pageBytes[23] == 0xFF)
                    {
                        PublicVariable.IsAddressManageSuccess5 = true;
                    }

                    if (pageBytes[20] == 0x00 && pageBytes[21] == 0x1E && pageBytes[22] == 0xFF && pageBytes[23] == 0xFF)
                    {
                        PublicVariable.IsPowerOnReadDeviceData = true;
                    }

                    if (pageBytes[20] == 0x00 && pageBytes[21] == 0x24 && pageBytes[22] == 0xFF && pageBytes[23] == 0xFF)
                    {
                        PublicVariable.IsModifyMinLevelSuccess = true;
                    }

                    if (pageBytes[20] == 0x00 && pageBytes[21] == 0x26 && pageBytes[22] == 0xFF && pageBytes[23] == 0xFF)
                    {
                        PublicVariable.IsModifyMaxLevelSuccess = true;
                    }

                    if (pageBytes[20] == 0x00 && pageBytes[21] == 0x20 && pageBytes[22] == 0xFF && pageBytes[23] == 0xFF)
                    {
                        PublicVariable.IsModifyPowerOnLevelSuccess = true;
                    }

                    if (pageBytes[20] == 0x00 && pageBytes[21] == 0x22 && pageBytes[22] == 0xFF && pageBytes[23] == 0xFF)
                    {
                        PublicVariable.IsModifyFaiLureLevelSuccess = true;
                    }

                    if (pageBytes[20] == 0x00 && pageBytes[21] == 0x1C && pageBytes[22] == 0xFF && pageBytes[23] == 0xFF)
                    {
                        PublicVariable.IsAddressManageSuccess4 = true;
                        if (pageBytes[24] == 0x00)
                            PublicVariable.ResponseEnable = false;
                        if (pageBytes[24] == 0x01)
                            PublicVariable.ResponseEnable = true;
                    }
                }
            }
        }

        // Format replies are handled in both layouts, after the filtering above, so the reply
        // itself is filtered with the layout that was in effect before it.
        if (pageBytes[7] == 0x0F && pageBytes[8] == 0x02)
        {
            if (pageBytes[13] == 0x01)
            {
                EmiID = 1;
                // AckIndex follows the format: 18 for the two EMI formats and 20 for cEMI, again
                // two bytes apart.
                KnxCommunication.KnxUSBCommunicate.AckIndex = 18;
            }
            else if (pageBytes[13] == 0x02)
            {
                EmiID = 2;
                KnxCommunication.KnxUSBCommunicate.AckIndex = 18;
            }
            else if (pageBytes[13] == 0x04)
            {
                EmiID = 3;
                KnxCommunication.KnxUSBCommunicate.AckIndex = 20;
            }
            else
            {
                // An unknown format code leaves EmiID and AckIndex unchanged and does not signal
                // resetEmiType, so a waiter keeps waiting.
                return;
            }
            resetEmiType.Set();
        }
    }

    /// <summary>
    /// The queue is filled on the HID event thread and emptied by callers, each access under a
    /// lock on the queue.
    /// </summary>
    private static Queue<byte[]> ReceiveQueue = new Queue<byte[]>();

    /// <summary>
    /// 接收数据
    /// </summary>
    public static byte[] ReceiveData
    {
        // Returns one report per read, oldest first, or null when the queue is empty; each read
        // removes the report, so two reads return two different reports.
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
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
