using System.Collections.Generic;

namespace EnviorEib3._5
{
    /// <summary>
    /// DALI网关
    /// </summary>
    public class DALI
    {
        public string Requeststring = "";
        public string Responsestring = "";
        public string StrPerson = "";

        // Skeleton so the program builds; the DALI link issue gives these their work.
        public class AddressInfo { }
        public List<AddressInfo> addressinfo = new List<AddressInfo>();
        public bool readAddressInfoAsUSB() { return false; }
        public bool DownInfotoDALIasUSB() { return false; }
        public bool DownloadSceneInfo() { return false; }
        public bool WriteSceneInfo() { return false; }
        public void StopDownload() { }
    }
}
