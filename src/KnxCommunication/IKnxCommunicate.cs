/*
 * Contract for a download channel. A caller starts DownloadInfoToDevice with source and
 * destination addresses, data, IP endpoint, start address, device type and picture list, then
 * learns progress and the final CompleteStatus through the two events. StopDownload and the
 * IsSendReset flag are left to the implementation.
 */
using System.Collections.Generic;
using EnviorEib3._5;

namespace KnxCommunication
{
    /// <summary>
    /// 下载进度改变委托
    /// </summary>
    public delegate void ProgressChangedHander(ProgressChangedEventArgs e);

    /// <summary>
    /// 下载结果委托
    /// </summary>
    public delegate void DownloadResultHander(DownloadResultEventArgs e);

    /// <summary>
    /// 下载结果
    /// </summary>
    public enum CompleteStatus { Success, Error, Cancel }

    /// <summary>
    /// 下载命令执行接口
    /// </summary>
    public interface IKnxCommunicate
    {
        event ProgressChangedHander ProgressChanged;
        event DownloadResultHander DownloadResult;
        bool IsSendReset { get; set; }
        void DownloadInfoToDevice(int srcAddress, string dstAddress, byte[] downloadData, string downloadIP, int downloadPort, int startAddress, int deviceType, List<PicInfo> picInfos);
        void StopDownload();
    }
}
