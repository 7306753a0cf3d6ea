/*
 * Builds KNXnet/IP frames as hex strings or bytes. Each public method composes a body from the
 * helpers (HPAI endpoint, connection header, cEMI, memory-write TPDU). GetFrameString then
 * prefixes the header sized from that body, and GetFrame converts the result to bytes. Tunnelling
 * frames (0x0420) carry the static ChannelID and a sequence number, while routing frames (0x0530)
 * carry the cEMI directly. ChannelID and ipaddr are shared static state that must be set before
 * building the frames that use them.
 */
using System;
using EnviorEib3._5;

/// <summary>
/// KNXnet/IP 报文生成: 搜索、连接、隧道(TUNNELLING)与路由(ROUTING)报文.
/// 由 NetipHeader、HPAI、ConnectHeader、CRI、Otherid 组成.
/// </summary>
class Send
{
    /// <summary>
    /// 隧道连接通道号, 由连接回应(CONNECT_RESPONSE)给出
    /// </summary>
    public static byte ChannelID = 0;

    /// <summary>
    /// 本机IP地址, 写入HPAI
    /// </summary>
    public static string ipaddr = "0.0.0.0";

    /// <summary>
    /// 本机端点(控制与数据)
    /// </summary>
    private string GetHPAI()
    {
        // Code 0x01 is the KNXnet/IP IPv4 UDP endpoint. The same configured port serves as both
        // control and data endpoint, which is why Connect_Request repeats this HPAI.
        return new HPAI(0x01, ipaddr, PublicVariable.NetipCommunicationPort).SetHPAI();
    }

    /// <summary>
    /// 加上KNXnet/IP包头
    /// </summary>
    private byte[] GetFrame(int serviceType, string body)
    {
        return GlobalClass.HexToByte(GetFrameString(serviceType, body));
    }

    private string GetFrameString(int serviceType, string body)
    {
        body = body.Replace(" ", "");
        // Spaces are stripped first so the length counts hex digits only. The total is 6 header
        // bytes plus body bytes: a 16-digit body is 8 bytes, so the length is 14.
        return new NetipHeader(serviceType, 6 + body.Length / 2).SetHeader() + body;
    }

    /// <summary>
    /// 隧道报文头: 通道号与序号
    /// </summary>
    private string GetConnectHeader(int seqnum)
    {
        // Masking wraps the counter into one byte, so 256 becomes 0.
        return new ConnectHeader(ChannelID, seqnum & 0xFF).SetConnectHeader();
    }

    /// <summary>
    /// cEMI 报文: 消息码, 控制字节, 源, 目标, APDU长度, TPDU
    /// </summary>
    private string GetCEMI(string messageCode, string ctrl, int srcAddress, int dstAddress, int length, string tpdu)
    {
        // The layout is message code, additional-info length 00, two control bytes, 4-digit source
        // and destination, then the length byte. In cEMI, 11 is L_Data.req and 29 is L_Data.ind.
        return messageCode + "00" + ctrl
            + GlobalClass.AddLeftZero(srcAddress.ToString("X"), 4)
            + GlobalClass.AddLeftZero(dstAddress.ToString("X"), 4)
            + GlobalClass.AddLeftZero(length.ToString("X"), 2) + tpdu;
    }

    /// <summary>
    /// 写存储器 TPDU: T_Data_Connected(序号 number) + A_Memory_Write
    /// </summary>
    private string GetWriteMemory(int number, int startAddress, int length, string data)
    {
        // The sequence number sits in bits 2–5 of the TPCI byte, so it must stay within 0–15.
        // Example: number 3 gives 0x42|0x0C = 4E, length 4 gives 84, and start 0x0100 gives
        // "0100".
        return GlobalClass.AddLeftZero((0x42 | (number << 2)).ToString("X"), 2)
            + GlobalClass.AddLeftZero((0x80 | length).ToString("X"), 2)
            + GlobalClass.AddLeftZero(startAddress.ToString("X"), 4) + data;
    }

    #region 搜索与连接
    /// <summary>
    /// SEARCH_REQUEST
    /// </summary>
    public byte[] SearchRequest()
    {
        return GetFrame(0x0201, GetHPAI());
    }

    /// <summary>
    /// CONNECT_REQUEST, 隧道连接(链路层)
    /// </summary>
    public byte[] Connect_Request()
    {
        // The CRI requests a tunnel connection (type 04) on the link layer (02).
        return GetFrame(0x0205, GetHPAI() + GetHPAI() + new CRI(0x04, 0x04, "0200").SetCRI());
    }

    /// <summary>
    /// DISCONNECT_REQUEST
    /// </summary>
    public byte[] DisconnectRequest(int channelID)
    {
        return GetFrame(0x0209, new Otherid(channelID).SetOtherid() + GetHPAI());
    }
    #endregion

    #region 隧道方式
    /// <summary>
    /// 隧道方式建立(T_Connect)或断开(T_Disconnect)与设备的连接
    /// </summary>
    public byte[] TUNNLING_Request(int srcAddress, int dstAddress, bool isConnect, int seqnum)
    {
        // The length is 0 because T_Connect (80) and T_Disconnect (81) consist of the TPCI byte
        // alone.
        return GetFrame(0x0420, GetConnectHeader(seqnum) + GetCEMI("11", "B060", srcAddress, dstAddress, 0, isConnect ? "80" : "81"));
    }

    /// <summary>
    /// 隧道方式复位设备(A_Restart)
    /// </summary>
    public byte[] SendResetWithTUNNLING(int srcAddress, int dstAddress, int seqnum)
    {
        return GetFrame(0x0420, GetConnectHeader(seqnum) + GetCEMI("11", "B060", srcAddress, dstAddress, 1, "4380"));
    }

    /// <summary>
    /// 隧道方式写存储器
    /// </summary>
    public string SendWriteMemoryWithTunnling(int srcAddress, int dstAddress, int number, int startAddress, int length, string data, int seqnum)
    {
        // The cEMI length excludes the TPCI byte and counts the count byte, the 2 address bytes
        // and the data bytes. Writing 4 bytes therefore gives 7.
        return GetFrameString(0x0420, GetConnectHeader(seqnum) + GetCEMI("11", "B060", srcAddress, dstAddress, length + 3, GetWriteMemory(number, startAddress, length, data)));
    }

    /// <summary>
    /// 隧道方式写组地址(A_GroupValue_Write). 长度取自data本身(data可带空格).
    /// </summary>
    public string SendWriteMemoryWithTunnlingToGroupAddress(int groupAddress, int srcAddress, int length, string data, int seqnum)
    {
        data = data.Replace(" ", "");
        // BCE0 marks a group destination, and "0080" is TPCI plus GroupValue_Write. Example: "01
        // 02" becomes "0102", which is 2 bytes, so the length is 3.
        return GetFrameString(0x0420, GetConnectHeader(seqnum) + GetCEMI("11", "BCE0", srcAddress, groupAddress, data.Length / 2 + 1, "0080" + data));
    }

    /// <summary>
    /// TUNNELLING_ACK
    /// </summary>
    public byte[] TunnelingACK(int channelID, int seqnum)
    {
        // Unlike the other tunnelling frames, this takes the channel from its argument and uses
        // seqnum unmasked.
        return GetFrame(0x0421, new ConnectHeader(channelID, seqnum).SetConnectHeader());
    }
    #endregion

    #region 路由方式
    /// <summary>
    /// 路由方式建立或断开连接
    /// </summary>
    public byte[] SendConn(int srcAddress, int dstAddress, bool isConnect)
    {
        // Routing frames have no connection header and use message code 29.
        return GetFrame(0x0530, GetCEMI("29", "B060", srcAddress, dstAddress, 0, isConnect ? "80" : "81"));
    }

    /// <summary>
    /// 路由方式写存储器
    /// </summary>
    public string SendWriteMemory(int srcAddress, int dstAddress, int number, int startAddress, int length, string data)
    {
        return GetFrameString(0x0530, GetCEMI("29", "B060", srcAddress, dstAddress, length + 3, GetWriteMemory(number, startAddress, length, data)));
    }

    /// <summary>
    /// 路由方式应答(T_ACK), 序号取自收到的传输层字节
    /// </summary>
    public byte[] SendBackACK(int srcAddress, int dstAddress, int backNum)
    {
        // Masking with 0x3C keeps only the received sequence bits, and 0xC2 marks a T_ACK.
        // Example: received 4E gives 0x0C, and the ACK byte is CE.
        return GetFrame(0x0530, GetCEMI("29", "B060", srcAddress, dstAddress, 0, GlobalClass.AddLeftZero((0xC2 | (backNum & 0x3C)).ToString("X"), 2)));
    }

    /// <summary>
    /// 路由方式复位设备
    /// </summary>
    public byte[] SendReset(int srcAddress, int dstAddress)
    {
        // Same restart body as the tunnelling version, without the connection header.
        return GetFrame(0x0530, GetCEMI("29", "B060", srcAddress, dstAddress, 1, "4380"));
    }
    #endregion
}
