namespace Alririo.Empowering.eSettings.Model.SMBiosData
{
    /// <summary>
    /// SMBIOS Processor Information (type 4); clocks in MHz, 0 where unknown.
    /// </summary>
    public class ProcessorInfo
    {
        public string SocketDesignation = "";
        public string Manufacturer = "";
        public string Version = "";
        public int ExternalClock = 0;
        public int MaxSpeed = 0;
        public int CurrentSpeed = 0;
    }
}
