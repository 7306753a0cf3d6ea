/*
 * Collects incoming frames in static queues and hands them out. Receive polls within a timeout for
 * a reply that matches the current addressing mode, and a background thread started by ACKThdStart
 * answers the frames passed to OnACKDel.
 */
using System;
using System.Collections.Generic;
using KnxCommunication;
using System.Threading;
using System.Net.Sockets;

/// <summary>
/// Holds two shared static queues: one for replies that Receive filters by address, and one for
/// acknowledgement frames that a single background thread answers. The receive thread fills them
/// while others empty them, so each access locks the queue.
/// </summary>
class UDPReceive : IDisposable
{
    private static Queue<byte[]> receiveQueue = new Queue<byte[]>();
    private static Queue<byte[]> ACKQueue = new Queue<byte[]>();
    /// <summary>
    /// Lets ACKThdStart start the thread only the first time it is called.
    /// </summary>
    public static bool isStart = true;

    public static Thread ACKthd = null;

    /// <summary>
    /// Clears only the receive queue; the acknowledgement queue is left as it is.
    /// </summary>
    public void Dispose()
    {
        try
        {
            lock (receiveQueue)
            {
                receiveQueue.Clear();
            }
        }
        catch
        { }
    }

    /// <summary>
    /// 广播式数据接收
    /// </summary>
    /// <param name="receiveData"></param>
    public static void OnReceive(byte[] receiveData)
    {
        lock (receiveQueue)
        {
            receiveQueue.Enqueue(receiveData);
        }
    }

    /// <summary>
    /// 清空接收队列数据
    /// </summary>
    public static void ClearQueueData()
    {
        lock (receiveQueue)
        {
            receiveQueue.Clear();
        }
    }

    /// <summary>
    /// Clearing before enqueueing keeps only the newest frame, so an older frame not yet handled is
    /// dropped.
    /// </summary>
    public static void OnACKDel(byte[] receiveData)
    {
        lock (ACKQueue)
        {
            ACKQueue.Clear();
            ACKQueue.Enqueue(receiveData);
        }
    }


    public static bool Receive(ref byte[] data, int receiveAddress, int sendAddress)
    {
        return Receive(ref data, 2000, receiveAddress, sendAddress);
    }
    /// <summary>
    /// Polls until PublicFunction.Compare between now and the start exceeds timeOut. Each frame
    /// dequeued is consumed even when it does not match, so it is lost to any other caller.
    /// </summary>
    public static bool Receive(ref byte[] data, int timeOut/* 超时设置 */, int receiveAddress, int sendAddress)
    {
        int pauseTime = 30;

        byte[] tmpData = null;
        DateTime startTime = DateTime.Now;
        DateTime now = DateTime.Now;
        int count = 0;

        while (true)
        {
            tmpData = null;
            now = DateTime.Now;
            if (EnviorEib3._5.PublicFunction.Compare(now, startTime) > timeOut)
            {
                break;
            }

            try
            {
                lock (receiveQueue)
                {
                    if (receiveQueue.Count > 0)
                    {
                        tmpData = receiveQueue.Dequeue();
                    }
                    else
                    {
                        tmpData = null;
                    }
                }

                if (tmpData != null)
                {
                    // Mode 0 needs at least 14 bytes, with bytes 12–13 equal to receiveAddress and
                    // bytes 10–11 equal to sendAddress, and pauses 30 ms after a frame that does
                    // not match. Mode 1 takes the first frame. Mode 2 needs 12 bytes, with bytes
                    // 10–11 equal to receiveAddress.
                    if (KnxNetIPCommunicate.ipcommunicateway == 0)
                    {
                        if (tmpData.Length >= 14)
                        {//镇头需要的数据不止14个字节

                            if (GlobalClass.ByteToInt32(tmpData, 12, 2) == receiveAddress &&
                            GlobalClass.ByteToInt32(tmpData, 10, 2) == sendAddress)
                            {
                                data = tmpData;
                                return true;
                            }
                        }
                        Thread.Sleep(pauseTime);
                    }
                    else if (KnxNetIPCommunicate.ipcommunicateway == 1)
                    {
                        data = tmpData;
                        return true;

                    }
                    else if (KnxNetIPCommunicate.ipcommunicateway == 2)
                    {
                        if (tmpData.Length >= 12)
                        {//镇头需要的数据不止14个字节

                            if (GlobalClass.ByteToInt32(tmpData, 10, 2) == receiveAddress)
                            {

                                data = tmpData;
                                return true;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception while dequeuing or comparing is swallowed, and polling goes on
                // until the timeout.
                tmpData = null;
            }

            count++;
        }
        return false;
    }

    public static void ACKThdStart()
    {
        if (isStart)
        {
            ACKthd = new Thread(ACKDelFunction);
            ACKthd.IsBackground = true;
            ACKthd.Priority = ThreadPriority.Highest;
            ACKthd.Start();
            isStart = false;
        }
    }
    /// <summary>
    /// Runs forever, checking every 1 ms. A frame of at least 10 bytes with 0x04 0x20 at bytes 2–3
    /// is answered with a tunnelling acknowledgement built from the connection header in bytes 6–9,
    /// sent by UDP to port 3671 at RouterIP.
    /// </summary>
    public static void ACKDelFunction()
    {
        while (true)
        {
            byte[] tmpdata = null;
            lock (ACKQueue)
            {
                if (ACKQueue.Count > 0)
                {
                    tmpdata = ACKQueue.Dequeue();
                }
            }
            if (tmpdata != null)
            {

                if (tmpdata != null && tmpdata.Length >= 10 && tmpdata[2] == 0x04 && tmpdata[3] == 0x20)
                {
                    Send send = new Send();
                    ConnectHeader connherder = new ConnectHeader();

                    connherder.GetConnectHerder(GlobalClass.ByteToByte(tmpdata, 6, 4));
                    using (UDPSend Sdconn = new UDPSend(3671, KnxNetIPAnotherCommunicate.RouterIP))
                    {
                        Sdconn.SendACK(send.TunnelingACK(connherder.ID, connherder.Num));
                    }
                }
                else if (tmpdata != null && tmpdata.Length >= 4 && tmpdata[2] == 0x02 && tmpdata[3] == 0x09)
                {

                    using (UDPSend Sdconn = new UDPSend(3671, KnxNetIPAnotherCommunicate.RouterIP))
                    {

                    }
                }

                // The queue is cleared after handling, so any frame that arrived meanwhile is
                // discarded.
                lock (ACKQueue)
                {
                    ACKQueue.Clear();
                }
            }

            Thread.Sleep(1);
        }
    }
}
