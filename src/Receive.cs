/*
 * Receives UDP traffic through a shared RowSocket and passes the payloads to UDPReceive.
 * StartReceive sets the address and port filters and creates, binds and runs the socket only when
 * none exists, so later calls only change the filters. Each arriving UDP packet is filtered by
 * KnxNetIPCommunicate.ipcommunicateway. Mode 0 also matches the destination address, mode 1
 * forwards only selected frame types, and mode 2 answers one frame type with an acknowledgement to
 * the router and forwards the rest. EndReceive closes the socket and clears it so that the next
 * StartReceive builds a new one.
 */
using System;
using System.Diagnostics;

/// <summary>
/// 接收类
/// </summary>
class Receive
{
    /// <summary>
    /// Public string fields initialised to empty values; nothing in this class reads or writes
    /// them.
    /// </summary>
    public static string strsourceip = "0.0.0.0";
    public static string strdesip = "0.0.0.0";
    public static string strsourceport = "0";
    public static string strdesport = "0";
    /// <summary>
    /// 套接字UDP接口
    /// </summary>
    static RowSocket row;
    /// <summary>
    /// Filter values that the packet handler reads on each arrival; StartReceive overwrites them on
    /// every call.
    /// </summary>
    static string dstAddress;
    static int dstPort;
    /// <summary>
    /// 开启接收
    /// </summary>
    /// <param name="dstAddress">目标MAC地址</param>
    /// <param name="dstPort">目标端口</param>
    public static void StartReceive(string dstAddress, int dstPort)
    {
        Receive.dstAddress = dstAddress;
        Receive.dstPort = dstPort;
        // Only the first call after start-up or after EndReceive creates the socket, binds it to
        // the local IP and subscribes the handler, so the handler is attached once.
        if (Receive.row == null)
        {
            Receive.row = new RowSocket();
            Receive.row.CreateAndBindSocket(GlobalClass.GetIPAddress());
            Receive.row.KeepRunning = true;
            Receive.row.OnPacketArrival += new RowSocket.PacketArrivedEventHandler(row_OnPacketArrival);
            Receive.row.Run();
        }
    }
    /// <summary>
    /// 监听数组到达
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    static void row_OnPacketArrival(object sender, PacketArrivedEventArgs e)
    {
        try
        {
            // Packets whose protocol is not UDP, and ipcommunicateway values other than 0, 1 and
            // 2, are ignored.
            if (e.Protocol == "UDP")
            {
                if (KnxCommunication.KnxNetIPCommunicate.ipcommunicateway == 0)
                {
                    // Mode 0 requires the packet to be addressed to dstAddress, to come from
                    // dstPort and not to come from this machine's own IP.
                    if (e.DestinationAddress == Receive.dstAddress && e.OriginationPort == Receive.dstPort.ToString() && e.OriginationAddress != GlobalClass.GetIPAddress())
                    {
                        // The first 8 bytes of the message buffer are dropped. A buffer shorter
                        // than 8 bytes gives a negative array size, which throws and ends up in
                        // the catch block below.
                        byte[] data = new byte[e.MessageBuffer.Length - 8];
                        Array.Copy(e.MessageBuffer, 8, data, 0, e.MessageBuffer.Length - 8);
                        UDPReceive.OnReceive(data);
                    }
                }
                else if (KnxCommunication.KnxNetIPCommunicate.ipcommunicateway == 1)
                {
                    if (e.OriginationPort == Receive.dstPort.ToString() && e.OriginationAddress != GlobalClass.GetIPAddress())
                    {
                        byte[] data = new byte[e.MessageBuffer.Length - 8];
                        Array.Copy(e.MessageBuffer, 8, data, 0, e.MessageBuffer.Length - 8);

                        // Mode 1 forwards only the listed value pairs at data offsets 2 and 3; all
                        // other frames are dropped. A payload shorter than 4 bytes throws here and
                        // is caught below.
                        if ((data[2] == 4 && data[3] == 32) || (data[2] == 2 && data[3] == 6) || (data[2] == 2 && data[3] == 2)
                            || (data[2] == 5 && data[3] == 48) || (data[2] == 2 && data[3] == 9))
                        {
                            // For two of the forwarded pairs, OnACKDel is called before OnReceive.
                            if ((data[2] == 4 && data[3] == 32) || (data[2] == 2 && data[3] == 9))
                            {
                                UDPReceive.OnACKDel(data);
                            }
                            UDPReceive.OnReceive(data);
                        }
                    }
                }
                else if (KnxCommunication.KnxNetIPCommunicate.ipcommunicateway == 2)
                {
                    if (e.OriginationPort == Receive.dstPort.ToString() && e.OriginationAddress != GlobalClass.GetIPAddress())
                    {
                        byte[] data = new byte[e.MessageBuffer.Length - 8];
                        Array.Copy(e.MessageBuffer, 8, data, 0, e.MessageBuffer.Length - 8);
                        // In mode 2, this one pair is answered and not forwarded. The ByteToByte
                        // slice is parsed by ConnectHeader as length, id, num and status bytes,
                        // and its id and num are echoed in a tunnelling ACK sent to RouterIP on
                        // port 3671.
                        if (data[2] == 4 && data[3] == 32)
                        {
                            Send UDPacket = new Send();
                            ConnectHeader connheader = new ConnectHeader();
                            // The sender is disposed right after the single ACK is sent.
                            using (UDPSend gatewaysend = new UDPSend(3671, KnxCommunication.KnxNetIPAnotherCommunicate.RouterIP))
                            {
                                connheader.GetConnectHerder(GlobalClass.ByteToByte(data, 6, 4));
                                gatewaysend.SendACK(UDPacket.TunnelingACK(connheader.ID, connheader.Num));
                            }
                        }
                        else
                        {
                            UDPReceive.OnReceive(data);
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Any exception from parsing or forwarding is only written to the debug output, so a
            // bad packet does not stop the receive loop's handler.
            Debug.WriteLine(ex.ToString());
        }
    }
    /// <summary>
    /// 停止接收
    /// </summary>
    public static void EndReceive()
    {
        // Safe to call repeatedly: after the first call row is null, and the check makes later
        // calls do nothing.
        if (Receive.row != null)
        {
            Receive.row.Close();
            Receive.row = null;
        }
    }
}
