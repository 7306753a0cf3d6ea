using System;

/// <summary>
/// 请求类型
/// </summary>
sealed class ConnectHeader
{
    /// <summary>
    /// 连接数据长度
    /// </summary>
    int length;
    /// <summary>
    /// 帧类型
    /// </summary>
    int id;
    /// <summary>
    /// 发送序列
    /// </summary>
    int num;
    /// <summary>
    /// 状态/保留
    /// </summary>
    int status;

    /// <summary>
    /// 默认构造函数
    /// </summary>
    public ConnectHeader()
    {
        // Every field starts at 0. GetConnectHerder fills them from received bytes.
        length = 0;
        id = 0;
        num = 0;
        status = 0;
    }
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="id">请求类型</param>
    /// <param name="num">序列号</param>
    public ConnectHeader(int id, int num)
    {
        // Length is fixed at 4, the four one-byte fields written by SetConnectHeader.
        this.length = 4;
        this.id = id;
        this.num = num;
        this.status = 0;
    }
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="id">请求类型</param>
    /// <param name="num">序列号</param>
    /// <param name="status">返回状态</param>
    public ConnectHeader(int id, int num, int status)
    {
        this.length = 4;
        this.id = id;
        this.num = num;
        this.status = status;
    }
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="id">帧类型</param>
    /// <param name="num">发送序列</param>
    /// <param name="status">状态/保留</param>
    /// <param name="length">数据长度</param>
    public ConnectHeader(int id, int num, int status, int length)
    {
        // Length is taken from the caller unchanged.
        this.length = length;
        this.id = id;
        this.status = status;
        this.num = num;
    }
    /// <summary>
    /// 构造连接请求头部字符串
    /// </summary>
    /// <returns>返回连接请求头部的字符串</returns>
    public string SetConnectHeader()
    {
        // Fields are written as hex in the order length, id, num, status. For example, length 4,
        // id 32, num 5 and status 0 give "04200500" when each is padded to two digits.
        string result = "";
        result += GlobalClass.AddLeftZero(this.length.ToString("X"), 2);
        result += GlobalClass.AddLeftZero(this.id.ToString("X"), 2);
        result += GlobalClass.AddLeftZero(this.num.ToString("X"), 2);
        result += GlobalClass.AddLeftZero(this.status.ToString("X"), 2);
        return result;
    }

    /// <summary>
    /// 分析连接数据，填充连接请求头部
    /// </summary>
    /// <param name="data">连接请求数据</param>
    /// <returns>连接请求数据的十六进制字符串</returns>
    public string GetConnectHerder(byte[] data)
    {
        // data must hold at least 4 bytes. data[0] then decides how many bytes ByteToHex converts.
        this.length = Convert.ToInt32(data[0]);
        this.id = Convert.ToInt32(data[1]);
        this.num = Convert.ToInt32(data[2]);
        this.status = Convert.ToInt32(data[3]);
        return GlobalClass.ByteToHex(data, this.length);
    }

    /// <summary>
    /// 获得数据长度
    /// </summary>
    public int Length
    {
        get { return this.length; }
    }
    /// <summary>
    /// 获得帧类型
    /// </summary>
    public int ID
    {
        get { return this.id; }
    }
    /// <summary>
    /// 获得发送序列
    /// </summary>
    public int Num
    {
        get { return this.num; }
    }
    /// <summary>
    /// 获得状态/保留
    /// </summary>
    public int Status
    {
        get { return this.status; }
    }

}
