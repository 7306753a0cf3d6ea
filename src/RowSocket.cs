using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using EnviorEib3._5;

/// <summary>
/// 用于传递给抓到数据包事件.
/// </summary>
public class PacketArrivedEventArgs
{
    /// <summary>
    /// IP包头长度(以Byte为单位)
    /// </summary>
    public uint HeaderLength;
    /// <summary>
    /// 协议
    /// </summary>
    public string Protocol;
    /// <summary>
    /// IP包版本
    /// </summary>
    public string IPVersion;
    /// <summary>
    /// 目的地址
    /// </summary>
    public string DestinationAddress;
    /// <summary>
    /// 发送端口
    /// </summary>
    public string OriginationPort;
    /// <summary>
    /// 接收端口
    /// </summary>
    public string DestinationPort;
    /// <summary>
    /// IP包长度
    /// </summary>
    public uint PacketLength;
    /// <summary>
    /// IP包数据长度(以Byte为单位)
    /// </summary>
    public uint MessageLength;
    /// <summary>
    /// 包数据缓冲区
    /// </summary>
    public byte[] ReceiveBuffer;
    /// <summary>
    /// IP头缓冲区
    /// </summary>
    public byte[] IPHeaderBuffer;
    /// <summary>
    /// 源IP地址
    /// </summary>
    public string OriginationAddress;
    /// <summary>
    /// 消息数据缓冲区
    /// </summary>
    public byte[] MessageBuffer;
}

/// <summary>
/// 基于原始套接字(IP AF_INET, SOCK_RAW, IPPROTO_UDP)的网络类,
/// 它是用来抓取UDP数据报.
/// </summary>
public class RowSocket
{
    // 结构
    /// <summary>
    /// IP包头
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit)]
    public struct IPHeader
    {
        /// <summary>
        /// Offsets follow the IPv4 header layout so that Receive can lay the struct over the
        /// received bytes; multi-byte fields hold the raw bytes and are not converted to host
        /// order.
        /// </summary>
        [System.Runtime.InteropServices.FieldOffset(0)]
        public byte ip_verlen /* 4位IP版本和4位头部长度*/;
        [System.Runtime.InteropServices.FieldOffset(1)]
        public byte ip_tos;
        [System.Runtime.InteropServices.FieldOffset(2)]
        public ushort ip_totallength;
        [System.Runtime.InteropServices.FieldOffset(4)]
        public ushort ip_id;
        [System.Runtime.InteropServices.FieldOffset(6)]
        public ushort ip_offset;
        [System.Runtime.InteropServices.FieldOffset(8)]
        public byte ip_ttl;
        [System.Runtime.InteropServices.FieldOffset(9)]
        public byte ip_protocol /* 1 = ICMP, 2 = IGMP, 6 = TCP, 17 = UDP*/;
        [System.Runtime.InteropServices.FieldOffset(10)]
        public ushort ip_checksum;
        [System.Runtime.InteropServices.FieldOffset(12)]
        public uint ip_srcaddr;
        [System.Runtime.InteropServices.FieldOffset(16)]
        public uint ip_destaddr;
    }

    /// <summary>
    /// 表示要抓取数据包的委托
    /// </summary>
    public delegate void PacketArrivedEventHandler(
        Object sender,
        PacketArrivedEventArgs e);

    #region 定义事件
    /// <summary>
    /// Backing delegate for OnPacketArrival; Receive copies it into a local before calling it.
    /// </summary>
    PacketArrivedEventHandler packetArrived;
    /// <summary>
    /// 抓数据包时产生的事件.
    /// </summary>
    public event PacketArrivedEventHandler OnPacketArrival
    {
        // Synchronized makes add and remove lock on the instance, so subscribers can be changed
        // from any thread.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        add
        {
            this.packetArrived += value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        remove
        {
            this.packetArrived -= value;
        }
    }
    #endregion

    public RowSocket()
    {
        error_occurred = false;
        len_receive_buf = 4096;
        receive_buf_bytes = new byte[len_receive_buf];
        KeepRunning = true;
    }
    private bool error_occurred;
    private const int SIO_RCVALL = -1744830463;
    /// <summary>
    /// CallReceive queues the next receive only while this is true, so setting it false ends the
    /// chain after the receive in progress.
    /// </summary>
    public bool KeepRunning;
    /// <summary>
    /// Static, so each new instance sets the same 4096 for every instance.
    /// </summary>
    private static int len_receive_buf;
    /// <summary>
    /// One buffer for all receives; it is also handed to handlers as ReceiveBuffer.
    /// </summary>
    private byte[] receive_buf_bytes;

    Thread udpReceiveThd = null;
    /// <summary>
    /// 套接字对象
    /// </summary>
    private Socket socket = null;
    /// <summary>
    /// The ip argument appears only in the error message; binding always uses IPAddress.Any.
    /// </summary>
    public void CreateAndBindSocket(string ip)
    {
        // 创建
        try
        {
            socket = new Socket(AddressFamily.InterNetwork, SocketType.Raw, ProtocolType.Udp);
            EndPoint endPoint = new IPEndPoint(IPAddress.Any, 3671);
            //设置为非阻塞
            socket.Blocking = false;
            MulticastOption multicastOption = new MulticastOption(IPAddress.Parse("224.0.23.12"));
            // 绑定
            socket.Bind(endPoint);
            // 加入组播组
            socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, multicastOption);
        }
        catch (SocketException SE)
        {
            // A SocketException is reported, and NetworkCommunicationIni cleared, only in NetIP
            // mode; in any other mode the error is dropped and socket may be created but unbound.
            if (PublicVariable.CommunicateMode == CommunicationMode.NetIP)
            {
                if (PublicVariable.ProgramLanguage == PublicVariable.constChanese)
                {
                    System.Windows.Forms.MessageBox.Show("网络通信初始化失败(" + SE.ErrorCode.ToString() + ")" + ip.ToString());
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Network communication initialization Failure(" + SE.ErrorCode.ToString() + ")" + ip.ToString());
                }
                PublicVariable.NetworkCommunicationIni = false;
            }
        }
    }

    /// <summary>
    /// 设置套接字. 设为可以截取数据包.
    /// </summary>
    /// <returns></returns>
    private bool SetSocketOption()
    {
        // Returns true only when both calls succeed and all four output bytes of the SIO_RCVALL
        // control are zero; any SocketException or non-zero output gives false.
        bool blTag = true;
        try
        {
            socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AcceptConnection, 1);
            // Input is the 32-bit value 1 in little-endian byte order.
            byte[] byTrue = new byte[4] { 1, 0, 0, 0 };
            byte[] byOut = new byte[4];
            int iRet = socket.IOControl(SIO_RCVALL, byTrue, byOut);
            iRet = byOut[0] + byOut[1] + byOut[2] + byOut[3];
            if (iRet != 0)
                blTag = false;
        }
        catch (SocketException)
        {
            blTag = false;
        }
        return blTag;
    }

    /// <summary>
    /// 是否发生错误.
    /// </summary>
    public bool ErrorOccurred
    {
        get { return error_occurred; }
    }

    /// <summary>
    /// Parses one received datagram and raises OnPacketArrival. It returns without raising anything
    /// when buf is null, when len is under 20 or beyond buf, or when the header length is out of
    /// range. It needs the project to allow unsafe code.
    /// </summary>
    private unsafe void Receive(byte[] buf, int len)
    {
        // 数据包缓存
        Byte ProtocolType = 0;
        uint srcIP = 0, dstIP = 0, IPVersion = 0;
        short portSrc = 0, portDst = 0;

        IPAddress ip;
        // 数据长度不足一个IP包头时不处理
        if (buf == null || len < 20 || len > buf.Length)
            return;
        // 生成数据包抓取结构
        PacketArrivedEventArgs e = new PacketArrivedEventArgs();
        // Unsafe机制
        fixed (Byte* ptrByte = buf)
        {
            // 转换为IP包头格式
            IPHeader* head = (IPHeader*)ptrByte;
            // 包头长度
            e.HeaderLength = ((uint)head->ip_verlen & 0xF) << 2; // 计算IP包长度需要乘以4
            // Example: ip_verlen 0x45 gives 5 << 2 = 20 bytes; 0x4F gives 60, which is rejected
            // when fewer than 60 bytes arrived.
            if (e.HeaderLength < 20 || e.HeaderLength > (uint)len)
                return;

            // 协议标识
            ProtocolType = head->ip_protocol;
            // Only these four protocol numbers get a name; any other value gives UNKNOWN.
            switch (ProtocolType)
            {
                case 1:
                    {
                        e.Protocol = "ICMP";
                        break;
                    }
                case 2:
                    {
                        e.Protocol = "IGMP";
                        break;
                    }
                case 6:
                    {
                        e.Protocol = "TCP";
                        break;
                    }
                case 17:
                    {
                        e.Protocol = "UDP";
                        break;
                    }
                default:
                    {
                        e.Protocol = "UNKNOWN";
                        break;
                    }
            }
            // IP版本
            IPVersion = ((uint)(head->ip_verlen & 0xF0)) >> 4;
            // For ip_verlen 0x45 this is 0x40 >> 4 = 4, stored as "4".
            e.IPVersion = IPVersion.ToString();
            // Source IP Address
            srcIP = head->ip_srcaddr;
            // Destination IP Address
            dstIP = head->ip_destaddr;
            // 源IP地址
            ip = new IPAddress(srcIP);
            // On little-endian hosts the uint read from memory has the first address byte lowest,
            // which is the order the IPAddress(long) constructor expects, so the dotted text keeps
            // the packet's byte order.
            e.OriginationAddress = ip.ToString();
            // 目的IP地址
            ip = new IPAddress(dstIP);
            e.DestinationAddress = ip.ToString();
            // 端口
            if (e.HeaderLength + 4 <= (uint)len)
            {
                // Ports come from the first four bytes after the IP header whatever the protocol,
                // so they are real ports only for UDP and TCP. When fewer than four bytes follow
                // the header, both stay 0 and the strings read "0".
                portSrc = *((short*)&ptrByte[e.HeaderLength]);
                portDst = *((short*)&ptrByte[e.HeaderLength + 2]);
            }
            // Ports are unsigned 16-bit: bytes D6 28 give 54824, not -10712.
            e.OriginationPort = ((ushort)IPAddress.NetworkToHostOrder(portSrc)).ToString();
            e.DestinationPort = ((ushort)IPAddress.NetworkToHostOrder(portDst)).ToString();
            // IP包包长
            e.PacketLength = (uint)len;
            // 消息数据包包长
            e.MessageLength = (uint)len - e.HeaderLength;
            // 数据包缓存
            e.ReceiveBuffer = buf;
            // IP头缓存
            e.IPHeaderBuffer = new byte[e.HeaderLength];
            // Example: a 60-byte packet with a 20-byte header gives MessageLength 40; bytes 0–19
            // go to IPHeaderBuffer and bytes 20–59 to MessageBuffer.
            Array.Copy(buf, e.IPHeaderBuffer, e.HeaderLength);
            // 消息数据缓存
            e.MessageBuffer = new byte[e.MessageLength];
            // Unlike these copies, ReceiveBuffer is the shared 4096-byte buffer itself; only its
            // first PacketLength bytes belong to this packet, and it is overwritten once handlers
            // return.
            Array.Copy(buf, e.HeaderLength, e.MessageBuffer, 0, e.MessageLength);
        }
        // 抛出事件
        // packetArrived is read once, so a subscriber removed on another thread can't null it between the
        // check and the call.
        PacketArrivedEventHandler handler = packetArrived;
        if (handler != null)
            handler(this, e);
    }

    /// <summary>
    /// 原始套接字方式抓取网络数据包
    /// 异步方式
    /// </summary>
    public void Run()
    {
        // Queues one receive of up to len_receive_buf bytes with CallReceive as completion. If
        // BeginReceive throws, for example on a closed or null socket, the error is dropped and no
        // further receive is queued.
        try
        {
            socket.BeginReceive(
                receive_buf_bytes,
                0,
                len_receive_buf, 
                SocketFlags.None,
                new AsyncCallback(CallReceive), this);
        }
        catch (Exception)
        {
        }      
    }
    /// <summary>
    /// Loops without end, queuing a receive into the shared buffer about every millisecond, whether
    /// or not earlier ones have finished, and ignoring errors.
    /// </summary>
    private void ReceiveFun()
    {
        while (true)
        {
            try
            {
                socket.BeginReceive(
                    receive_buf_bytes,
                    0,
                    len_receive_buf,
                    SocketFlags.None,
                   new AsyncCallback(CallReceive), this);
            }
            catch (Exception)
            {
            }
            Thread.Sleep(1);
        }
    }
    private void CallReceive(IAsyncResult ar)
    {
        try
        {
            int len_receive = socket.EndReceive(ar);
            // 数据包抓取
            // Handlers are called on the callback thread, not the UI thread.
            Receive(receive_buf_bytes, len_receive);
            // The next receive starts only after parsing, so it never fills the buffer while
            // handlers read it; Run catches its own errors, so the catch below never starts a
            // second one.
            if (KeepRunning)
                // 继续运行
                Run();
        }
        catch (Exception)
        {
            // A failing EndReceive, for example after Close, and an exception thrown by an event
            // handler both land here and queue the next receive while KeepRunning is true.
            if (KeepRunning)
                // 继续运行
                Run();
        }   
    }

    /// <summary>
    /// Does nothing when no socket was created. KeepRunning is left as it is, so the receive chain
    /// ends through the failing BeginReceive in Run rather than through the flag.
    /// </summary>
    public void Close()
    {
        if (socket!=null)
        {
            socket.Shutdown(SocketShutdown.Both);
            socket.Close();
        }  
    }
}
