namespace Alririo.Empowering.eSettings.Model.Providers.WMIDefinitions
{
    /// <summary>
    /// CIM StatusInfo values of a logical device.
    /// </summary>
    public enum StatusInfo
    {
        Other = 1,
        Unknown = 2,
        Enabled = 3,
        Disabled = 4,
        NotApplicable = 5,
    }

    public static class WMIStatus
    {
        /// <summary>
        /// The StatusInfo a WMI value stands for; Unknown for anything else.
        /// </summary>
        public static StatusInfo GetStatusInfo(string value)
        {
            int n;
            if (int.TryParse(value, out n) && n >= (int)StatusInfo.Other && n <= (int)StatusInfo.NotApplicable)
                return (StatusInfo)n;
            return StatusInfo.Unknown;
        }
    }
}
