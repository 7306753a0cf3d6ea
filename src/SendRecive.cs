using System;

/// <summary>
/// USB(KNX USB接口, HID报告)报文生成. 报告格式: 01 13 长度 | 传输协议头 00 08 体长(2) 01 EMI 00 00 | 报文体.
/// EmiID 为 3 时报文体为 cEMI, 1 或 2 时为 EMI1/EMI2.
/// </summary>
public class SendRecive
{
    /// <summary>
    /// 接口所用格式: 1 EMI1, 2 EMI2, 3 cEMI
    /// </summary>
    public static int EmiID = 3;

    /// <summary>
    /// 报文体加上HID报告头与传输协议头
    /// </summary>
    public static string GetReport(string body)
    {
        body = body.Replace(" ", "");
        int bodyLength = body.Length / 2;
        return "0113" + GlobalClass.AddLeftZero((bodyLength + 8).ToString("X"), 2)
            + "0008" + GlobalClass.AddLeftZero(bodyLength.ToString("X"), 4)
            + "01" + GlobalClass.AddLeftZero(EmiID.ToString("X"), 2) + "0000"
            + body;
    }

    /// <summary>
    /// L_Data.req 报文体到长度字节之前: cEMI 为 11 00 控制1 控制2 源 目标, EMI 为 11 控制 源 目标
    /// </summary>
    private static string GetHead(int srcAddress, int dstAddress, bool isRepeat)
    {
        // 控制字节: 标准帧, 系统优先级; 重发帧清除"不重发"位
        string ctrl = isRepeat ? "90" : "B0";
        string address = GlobalClass.AddLeftZero(srcAddress.ToString("X"), 4) + GlobalClass.AddLeftZero(dstAddress.ToString("X"), 4);
        if (EmiID == 3)
        {
            return "1100" + ctrl + "60" + address;
        }
        return "11" + ctrl + address;
    }

    /// <summary>
    /// 长度字节: cEMI 为APDU长度, EMI 为 NPCI(路由计数6与长度)
    /// </summary>
    private static string GetLength(int length)
    {
        if (EmiID == 3)
        {
            return GlobalClass.AddLeftZero(length.ToString("X"), 2);
        }
        return GlobalClass.AddLeftZero((0x60 | length).ToString("X"), 2);
    }

    /// <summary>
    /// 建立(T_Connect)或断开(T_Disconnect)连接
    /// </summary>
    public string SendConn(int srcAddress, int dstAddress, bool isConnect)
    {
        return GetReport(GetHead(srcAddress, dstAddress, false) + GetLength(0) + (isConnect ? "80" : "81"));
    }

    /// <summary>
    /// 写存储器(A_Memory_Write), number 为传输层序号(0-15)
    /// </summary>
    public string SendWriteMemory(int srcAddress, int dstAddress, int number, int startAddress, int length, string data, bool isRepeat)
    {
        string tpci = GlobalClass.AddLeftZero((0x42 | (number << 2)).ToString("X"), 2);
        string apci = GlobalClass.AddLeftZero((0x80 | length).ToString("X"), 2);
        return GetReport(GetHead(srcAddress, dstAddress, isRepeat) + GetLength(length + 3) + tpci + apci
            + GlobalClass.AddLeftZero(startAddress.ToString("X"), 4) + data);
    }

    /// <summary>
    /// 应答(T_ACK)报文到长度字节之前, 调用者接上长度与收到的传输层字节
    /// </summary>
    public string SendBackACK(int srcAddress, int dstAddress)
    {
        // 报文体比写入部分多2个字节(长度与TPCI)
        string head = GetHead(srcAddress, dstAddress, false);
        string report = GetReport(head + "0000");
        return report.Substring(0, report.Length - 4);
    }

    /// <summary>
    /// 复位设备(A_Restart)
    /// </summary>
    public string SendReset(int srcAddress, int dstAddress)
    {
        return GetReport(GetHead(srcAddress, dstAddress, false) + GetLength(1) + "4380");
    }
}
