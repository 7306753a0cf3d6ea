/*
 * Holds the four fields of a packet header and converts them to and from the wire layout: header
 * length and version as one byte each, then the protocol value and the total length as two bytes
 * each.
 */
using System;
using System.Text;

///协议内容
sealed class NetipHeader
{
    private int headLength;
    private int totalLength;
    private int agree;
    private int vers;

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="headLength">包头长度</param>
    /// <param name="totalLength">总长度</param>
    /// <param name="agree">协议</param>
    /// <param name="vers">协议版本</param>
    public NetipHeader(int agree, int totalLength, int headLength, int vers)
    {
        this.headLength = headLength;
        this.totalLength = totalLength;
        this.agree = agree;
        this.vers = vers;
    }
    /// <summary>
    /// Uses the defaults of a 6-byte header and version 0x10.
    /// </summary>
    public NetipHeader(int agree, int totalLength)
    {
        headLength = 0x06;
        vers = 0x10;
        this.agree = agree;
        this.totalLength = totalLength;
    }
    /// <summary>
    /// 空构造函数
    /// </summary>
    public NetipHeader()
    {
        headLength = 0;
        totalLength = 0;
        agree = 0;
        vers = 0;
    }

    /// <summary>
    /// Writes the fields as padded hex in wire order: agree 0x0420 with total length 21 gives "06"
    /// + "10" + "0420" + "0015" = "061004200015".
    /// </summary>
    public string SetHeader()
    {
        StringBuilder headerStr = new StringBuilder();
        headerStr.Append(GlobalClass.AddLeftZero(headLength.ToString("X"), 2));
        headerStr.Append(GlobalClass.AddLeftZero(vers.ToString("X"), 2));
        headerStr.Append(GlobalClass.AddLeftZero(agree.ToString("X"), 4));
        headerStr.Append(GlobalClass.AddLeftZero(totalLength.ToString("X"), 4));
        return headerStr.ToString();
    }


    /// <summary>
    /// Replaces all four fields from data, which must hold at least 6 bytes, and returns the first
    /// headLength bytes as hex.
    /// </summary>
    public string GetHeader(byte[] data)
    {
        headLength = Convert.ToInt32(data[0]);
        vers = Convert.ToInt32(data[1]);
        agree = GlobalClass.ByteToInt32(data, 2, 2);
        totalLength = GlobalClass.ByteToInt32(data, 4, 2);
        return GlobalClass.ByteToHex(data, headLength);
    }
    #region 属性
    public int HeaderLength
    {
        get { return headLength; }
    }
    public int Vers
    {
        get { return vers; }
    }
    public int Agree
    {
        get { return agree; }
    }
    public int TotalLength
    {
        get { return totalLength; }
    }
    #endregion
}
