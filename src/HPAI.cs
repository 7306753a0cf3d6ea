using System;

/// <summary>
/// A host address block: one length byte, one protocol byte, four IPv4 bytes and a two-byte port, 8
/// bytes in all.
/// </summary>
sealed class HPAI
{
    private int length;
    /// <summary>
    /// 报文结构长度
    /// </summary>
    public int Length
    {
        get { return length; }
    }

    private int ipv;
    /// <summary>
    /// 主机协议类型
    /// </summary>
    public int Ipv
    {
        get { return ipv; }
    }

    private int port;
    /// <summary>
    /// 主机端口号
    /// </summary>
    public int Port
    {
        get { return port; }
    }

    private string ipad;
    /// <summary>
    /// 主机IP地址
    /// </summary>
    public string Ipad
    {
        get { return ipad; }
    }


    /// <summary>
    /// 报文初始化函数
    /// </summary>
    public HPAI()
    {
        length = 0x00;
        ipv = 0x00;
        ipad = "";
        port = 0;
    }

    /// <summary>
    /// 报文构造函数
    /// </summary>
    /// <param name="ipv">主机协议类型</param>
    /// <param name="port">端口号</param>
    /// <param name="ipad">IP地址</param>
    /// <param name="length">长度</param>
    public HPAI(int ipv ,string ipad, int port, int length)
    {
        this.ipv = ipv;
        this.ipad = ipad;
        this.port = port;
        this.length = length;
    }

        /// <summary>
    /// 报文构造函数
    /// </summary>
    /// <param name="ipv">主机协议类型</param>
    /// <param name="port">端口号</param>
    /// <param name="ipad">IP地址</param>
    public HPAI(int ipv, string ipad, int port)
    {
        this.ipv = ipv;
        this.ipad = ipad;
        this.port = port;
        // 8 = 1 length byte + 1 protocol byte + 4 address bytes + 2 port bytes.
        this.length = 0x08;
    }
   
    /// <summary>
    /// 根据给出的值生成报文
    /// </summary>
    /// <returns></returns>
    public String SetHPAI()
    {
        String tString = "";
        // Each field is padded to its byte width in hex, so port 3671 becomes "0E57".
        tString += GlobalClass.AddLeftZero(length.ToString("X"), 2);
        tString += GlobalClass.AddLeftZero(ipv.ToString("X"), 2);
        tString += GlobalClass.IPaddToHex(ipad);
        tString += GlobalClass.AddLeftZero(port.ToString("X"), 4);
        return tString;
    }


    /// <summary>
    /// 获取HPAI报文
    /// </summary>
    /// <param name="data">获取的数据</param>
    /// <returns>截取后的数据</returns>
    public String GetHPAI(byte[] data)
    {
        // data must start at the block; the length byte read here decides how many bytes the
        // returned hex covers.
        length = Convert.ToInt32(data[0]);
        ipv = Convert.ToInt32(data[1]);
        ipad = GlobalClass.HexToIPadd(GlobalClass.ByteToHex(data, 2, 4));
        // The port is read from bytes 6–7, the two bytes after the four address bytes.
        port = GlobalClass.ByteToInt32(data, 6, 2);
        return GlobalClass.ByteToHex(data, length);
    }
}
