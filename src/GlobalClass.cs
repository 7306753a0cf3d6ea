/*
 * Static helpers for communication frames: big-endian integer reads, byte slicing, binary strings,
 * IPv4 to hex and back, and finding the local address used to reach the configured KNXnet/IP
 * device. Hex conversion and zero padding come from the PublicFunction base class.
 */
using System;
using System.Net;
using System.Net.Sockets;
using EnviorEib3._5;

/// <summary>
/// 通讯报文公共函数, 十六进制转换沿用PublicFunction
/// </summary>
public class GlobalClass : PublicFunction
{
    /// <summary>
    /// 下载线程是否应当返回(停止)
    /// </summary>
    public static bool IsDownloadReturn = false;

    /// <summary>
    /// 从startIndex起length个字节按高位在前转为整数
    /// </summary>
    public static int ByteToInt32(byte[] data, int startIndex, int length)
    {
        int value = 0;
        for (int i = startIndex; i < startIndex + length; i++)
        {
            // Example: bytes 01 02 give (0<<8)+1 = 1, then (1<<8)+2 = 258. With more than 4 bytes,
            // the earliest bytes shift out of the int.
            value = (value << 8) + data[i];
        }
        return value;
    }

    /// <summary>
    /// 截取从startIndex起length个字节
    /// </summary>
    public static byte[] ByteToByte(byte[] data, int startIndex, int length)
    {
        byte[] tmp = new byte[length];
        Array.Copy(data, startIndex, tmp, 0, length);
        return tmp;
    }

    /// <summary>
    /// 整数转为length位二进制字符串
    /// </summary>
    public static string IntToBit(int value, int length)
    {
        // Convert.ToString(5, 2) yields "101", which AddLeftZero then receives together with
        // length.
        return AddLeftZero(Convert.ToString(value, 2), length);
    }

    /// <summary>
    /// "192.168.1.2" 转为 "C0A80102"
    /// </summary>
    public static string IPaddToHex(string ipad)
    {
        return ByteToHex(IPAddress.Parse(ipad).GetAddressBytes());
    }

    /// <summary>
    /// "C0A80102" 转为 "192.168.1.2"
    /// </summary>
    public static string HexToIPadd(string hex)
    {
        return new IPAddress(HexToByte(hex)).ToString();
    }

    /// <summary>
    /// 本机与KNXnet/IP设备通讯所用的IP地址
    /// </summary>
    public static string GetIPAddress()
    {
        // Connecting a UDP socket sends no packet. It only makes the OS choose a route, so
        // LocalEndPoint shows which local address reaches the device.
        using (Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
        {
            s.Connect(IPAddress.Parse(PublicVariable.NetipCommunicationIp), PublicVariable.NetipCommunicationPort);
            return ((IPEndPoint)s.LocalEndPoint).Address.ToString();
        }
    }
}
