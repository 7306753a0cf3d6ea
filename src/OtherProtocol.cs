using System;

internal sealed class Otherid
{
    #region 域

    private int id;
    private int status;
    #endregion

    #region 构造函数
    public Otherid()
    {
        id = 0;
        status = 0;
    }

    public Otherid(int id)
    {
        this.id = id;
        status = 0;
    }

    #endregion

    #region 方法
    /// <summary>
    /// 设置组成并返回字符串
    /// </summary>
    /// <returns></returns>
    public string SetOtherid()
    {
        string strResult = "";
        strResult += GlobalClass.AddLeftZero(id.ToString("X"), 2);
        strResult += GlobalClass.AddLeftZero(status.ToString("X"), 2);
        return strResult;
    }

    /// <summary>
    /// 获取组成
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public string GetOtherid(byte[] data)
    {
        // Data must hold at least two bytes, or indexing throws. Each byte converts to 0 to 255,
        // and the order matches SetOtherid: id first, then status.
        id = Convert.ToInt32(data[0]);
        status = Convert.ToInt32(data[1]);
        // The returned text is built from the whole data array given to ByteToHex, not only the
        // two bytes read above.
        return GlobalClass.ByteToHex(data);
    }
    #endregion
    #region 属性

    public int ID
    {
        get { return id; }

    }

    public int Status
    {
        get { return status; }
    }

    #endregion
}

#region 头
/// <summary>
/// 协议头
/// </summary>
internal sealed class Header
{
    /// <summary>
    /// The four fields serialize as 1 + 1 + 2 + 2 bytes, so a full header is six bytes.
    /// </summary>
    private int headLength;
    private int totalLength;
    private int agree;
    private int vers;
    #region 构造函数
    public Header(int agree, int totalLength, int headLength, int vers)
    {
        this.headLength = headLength;
        this.totalLength = totalLength;
        this.agree = agree;
        this.vers = vers;
    }

    public Header(int agree, int totalLength)
    {
        // This overload fixes headLength at 6, which matches the six bytes GetHeader reads, and
        // vers at 0x10.
        this.headLength = 6;
        this.vers = 0x10;
        this.agree = agree;
        this.totalLength = totalLength;
    }

    public Header()
    {
        this.headLength = 0;
        this.totalLength = 0;
        this.agree = 0;
        this.vers = 0;
    }
    #endregion

    #region 方法
    public string SetHeader()
    {
        // The fields are written as hex in the order headLength, vers, agree, totalLength, with
        // widths of 2, 2, 4 and 4 digits. This is the same layout GetHeader reads by byte offset.
        string strResult = "";
        strResult += GlobalClass.AddLeftZero(headLength.ToString("X"), 2);
        strResult += GlobalClass.AddLeftZero(vers.ToString("X"), 2);
        strResult += GlobalClass.AddLeftZero(agree.ToString("X"), 4);
        strResult += GlobalClass.AddLeftZero(totalLength.ToString("X"), 4);
        return strResult;
    }

    public string GetHeader(byte[] data)
    {
        // Data needs at least six bytes. Offsets 0 and 1 are single bytes, while agree spans
        // offsets 2 to 3 and totalLength spans 4 to 5, with byte order decided by ByteToInt32.
        this.headLength = Convert.ToInt32(data[0]);
        this.vers = Convert.ToInt32(data[1]);
        this.agree = GlobalClass.ByteToInt32(data, 2, 2);
        this.totalLength = GlobalClass.ByteToInt32(data, 4, 2);
        // How much of data becomes hex depends on headLength as just read from data[0], not on
        // data.Length.
        return GlobalClass.ByteToHex(data, headLength);
    }
    #endregion

    #region 属性
    public int HeaderLength
    {
        get { return this.headLength; }
    }

    public int Vers
    {
        get { return this.vers; }
    }

    public int Agree
    {
        get { return this.agree; }
    }

    public int TotalLength
    {
        get { return this.totalLength; }
    }
    #endregion
}
#endregion

#region cri
/// <summary>
/// CRI
/// </summary>
internal sealed class CRI
{
    /// <summary>
    /// The value of length includes its own byte and the version byte, so info covers length minus
    /// 2 bytes.
    /// </summary>
    private int length;
    private int verion;
    private string info;

    #region 构造函数
    public CRI()
    {
        length = 0;
        verion = 0;
        info = "";
    }

    public CRI(int length,int verion)
    {
        this.length = length;
        this.verion = verion;
        this.info = "";
    }

    public CRI(int length, int verion, string info)
    {
        this.length = length;
        this.verion = verion;
        this.info = info;
    }
    #endregion

    #region 方法
    /// <summary>
    /// 设置cri
    /// </summary>
    /// <returns></returns>
    public string SetCRI()
    {
        string strResult = "";
        // The length and version values are each written as 2 hex digits. For example,
        // ToString("X") turns 10 into "A" before padding.
        strResult += GlobalClass.AddLeftZero(length.ToString("X"), 2);
        strResult += GlobalClass.AddLeftZero(verion.ToString("X"), 2);
        // Info is only emitted when length is over 2, padded to two hex digits per byte. For
        // example, length 5 gives a width of 6 digits, or three bytes.
        if (length > 2)
        {
            strResult += GlobalClass.AddLeftZero(info, (length - 2) * 2);
        }
        return strResult;
    }

    /// <summary>
    /// 获取cri
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public string GetCRI(byte[] data)
    {
        this.length = Convert.ToInt32(data[0]);
        this.verion = Convert.ToInt32(data[1]);
        // When length is 2 or less, info is left unchanged rather than cleared. Otherwise data
        // must hold at least length bytes.
        if (this.length > 2)
        {
            info = GlobalClass.ByteToHex(data, 2, this.length - 2);
        }
        return GlobalClass.ByteToHex(data);

    }
    #endregion

    #region 属性
    public int Length
    {
        get { return this.length; }
    }

    public int Verion
    {
        get { return this.verion; }
    }

    public string Info
    {
        get { return info; }
    }
    #endregion
}
#endregion
