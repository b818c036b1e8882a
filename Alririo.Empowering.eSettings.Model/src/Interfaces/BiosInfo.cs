namespace Alririo.Empowering.eSettings.Model.Interfaces
{
    /// <summary>
    /// SMBIOS BIOS Information (type 0).
    /// </summary>
    public class BiosInfo
    {
        public string Vendor = "";
        public string Version = "";
        /// <summary>
        /// As the BIOS writes it, mm/dd/yy or mm/dd/yyyy.
        /// </summary>
        public string ReleaseDate = "";
    }
}
