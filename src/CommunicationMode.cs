namespace EnviorEib3._5
{
    /// <summary>
    /// 通讯方式
    /// </summary>
    public enum CommunicationMode { USB, NetIP }

    /// <summary>
    /// KNXnet/IP 下载方式: 单点(隧道)或广播(路由)
    /// </summary>
    public enum NetipDownLoadWays { PointToPoint, Broadcast }
}
