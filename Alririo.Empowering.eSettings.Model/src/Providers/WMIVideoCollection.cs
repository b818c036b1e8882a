/*
 * Lists display adapters from Win32_VideoController, one WMIVideo per row with name, adapter
 * memory, current resolution, colour depth and status. As with the modem list, the constructor
 * hands the class name and load to the base Watch call.
 */
using System;
using System.Management;
using Alririo.Empowering.eSettings.Model.Interfaces;
using Alririo.Empowering.eSettings.Model.Providers.WMIDefinitions;

namespace Alririo.Empowering.eSettings.Model.Providers
{
    /// <summary>
    /// Display adapters, kept current by a watcher on Win32_VideoController while WatcherEnable
    /// is set.
    /// </summary>
    public class WMIVideoCollection : VideoCollection
    {
        public WMIVideoCollection() : base()
        {
            Watch("Win32_VideoController", load);
        }

        private void load()
        {
            // Missing numeric properties convert to 0 and missing text to an empty string.
            // StatusInfo is decoded by WMIStatus.GetStatusInfo.
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_VideoController"))
                foreach (ManagementObject mo in searcher.Get())
                    Add(new WMIVideo(Convert.ToString(mo["Name"]), (int)Convert.ToUInt32(mo["AdapterRAM"]),
                        Convert.ToInt32(mo["CurrentHorizontalResolution"]), Convert.ToInt32(mo["CurrentVerticalResolution"]),
                        Convert.ToInt32(mo["CurrentBitsPerPixel"]), Convert.ToString(mo["Status"]),
                        WMIStatus.GetStatusInfo(Convert.ToString(mo["StatusInfo"]))));
        }
    }
}
