/*
 * Queries Win32_InfraredDevice once at construction and adds each device as a WMISerialPort typed
 * INFRARED, carrying its name, status and decoded status info.
 */
using System;
using System.Management;
using Alririo.Empowering.eSettings.Model.Interfaces;
using Alririo.Empowering.eSettings.Model.Providers.WMIDefinitions;

namespace Alririo.Empowering.eSettings.Model.Providers
{
    /// <summary>
    /// Infrared ports (Win32_InfraredDevice), listed once at construction.
    /// </summary>
    public class WMIInfraRedPortCollection : PortCollection
    {
        public WMIInfraRedPortCollection() : base()
        {
            // Every infrared port gets the same 0 as its second argument. StatusInfo is passed as
            // text to WMIStatus.GetStatusInfo.
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_InfraredDevice"))
                foreach (ManagementObject mo in searcher.Get())
                    Add(new WMISerialPort(Convert.ToString(mo["Name"]), 0, PortTypeEnums.INFRARED,
                        Convert.ToString(mo["Status"]), WMIStatus.GetStatusInfo(Convert.ToString(mo["StatusInfo"]))));
        }
    }
}
