/*
 * Lists modems from Win32_POTSModem, one WMIModem per row with its name and driver version. The
 * constructor does not query directly; it passes the class name and the load method to the base
 * Watch call.
 */
using System;
using System.Management;
using Alririo.Empowering.eSettings.Model.Interfaces;

namespace Alririo.Empowering.eSettings.Model.Providers
{
    /// <summary>
    /// One modem (Win32_POTSModem).
    /// </summary>
    public class WMIModem : IModem
    {
        private string name;

        public WMIModem(string name, string driverVersion)
        {
            this.name = name;
            DriverVersion = driverVersion;
            // The constructor never receives a firmware version, so it starts empty and can be set
            // later through the property.
            FirmwareVersion = "";
        }

        public string Name { get { return name; } }
        public string DriverVersion { get; set; }
        public string FirmwareVersion { get; set; }
    }

    /// <summary>
    /// Internal and external modems, kept current by a watcher on Win32_POTSModem while
    /// WatcherEnable is set.
    /// </summary>
    public class WMIModemCollection : ModemCollection
    {
        public WMIModemCollection() : base()
        {
            Watch("Win32_POTSModem", load);
        }

        private void load()
        {
            // load removes nothing before it adds, and it adds one WMIModem per Win32_POTSModem
            // row.
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_POTSModem"))
                foreach (ManagementObject mo in searcher.Get())
                    Add(new WMIModem(Convert.ToString(mo["Name"]), Convert.ToString(mo["DriverVersion"])));
        }
    }
}
