using System;
using System.Net;
using System.Net.Sockets;
using EnviorEib3._5;

/// <summary>
/// UDP 发送. 不绑定本地端口, 多个对象可同时存在; 回应由 Receive 的原始套接字接收.
/// </summary>
class UDPSend : IDisposable
{
    private UdpClient client;
    private IPEndPoint remote;

    /// <summary>
    /// 发往KNXnet/IP通讯地址(路由组播地址)
    /// </summary>
    public UDPSend()
        : this(PublicVariable.NetipCommunicationPort, PublicVariable.NetipCommunicationIp)
    {
    }

    /// <summary>
    /// 发往指定地址与端口
    /// </summary>
    public UDPSend(int port, string ip)
    {
        client = new UdpClient();
        remote = new IPEndPoint(IPAddress.Parse(ip), port);
    }

    /// <summary>
    /// 发送一帧, 成功返回 true
    /// </summary>
    public bool Send(byte[] data)
    {
        try
        {
            client.Send(data, data.Length, remote);
            return true;
        }
        catch (Exception ex)
        {
            System.Diagnostics.Debug.WriteLine(ex.ToString());
            return false;
        }
    }

    /// <summary>
    /// 同一对象上连续发送
    /// </summary>
    public bool Sendmore(byte[] data)
    {
        return Send(data);
    }

    /// <summary>
    /// 发送应答帧
    /// </summary>
    public bool SendACK(byte[] data)
    {
        return Send(data);
    }

    public void Dispose()
    {
        client.Close();
    }
}
