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
    }
}
