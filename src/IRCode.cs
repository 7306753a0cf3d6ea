namespace UVCMD
{
    /// <summary>
    /// 红外码库中一个按键的红外码
    /// </summary>
    public class IRCode
    {
        /// <summary>
        /// Plain data holder; callers fill every member and nothing here checks them.
        /// </summary>
        public int KeyID;           //按键ID
        public int DeviceID;        //遥控器ID
        public string DeviceRemark; //遥控器名称
        public string KeyRemark;    //按键名称
        public string Codes;        //红外码
        public int IRLength;        //红外码长度
    }
}
