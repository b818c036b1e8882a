namespace Alririo.Empowering.eSettings.Model.Interfaces
{
    /// <summary>
    /// SMBIOS System Information (type 1).
    /// </summary>
    public class SystemInfo
    {
        public string Manufacturer = "";
        public string ProductName = "";
        public string Version = "";
        public string SerialNumber = "";
        /// <summary>
        /// Written as 8-4-4-4-12 upper-case hex digits; empty where the BIOS gives none.
        /// </summary>
        public string UUID = "";
    }
}
