/*
 * Queries Win32_Battery once when the collection is built and adds one WMIBattery per instance,
 * keeping the design capacity as text and mapping the chemistry code to a name.
 */
using System;
using System.Management;
using Alririo.Empowering.eSettings.Devices;

namespace Alririo.Empowering.eSettings.Model.Providers
{
    /// <summary>
    /// One battery (Win32_Battery): design capacity and chemistry.
    /// </summary>
    public class WMIBattery : IBattery
    {
        private static readonly string[] chemistries = {
            "", "Other", "Unknown", "Lead Acid", "Nickel Cadmium", "Nickel Metal Hydride",
            "Lithium-ion", "Zinc air", "Lithium Polymer",
        };

        private string capacity;
        private string chemistry;

        public WMIBattery(string capacity, int chemistry)
        {
            this.capacity = capacity;
            // Codes outside 1 to 8 fall back to entry 2. For example, code 6 gives "Lithium-ion",
            // while 0 or 12 give "Unknown".
            this.chemistry = (chemistry > 0 && chemistry < chemistries.Length) ? chemistries[chemistry] : chemistries[2];
        }

        public string Capacity { get { return capacity; } }
        public string Chemistry { get { return chemistry; } }
    }

    /// <summary>
    /// Internal batteries, listed once at construction.
    /// </summary>
    public class WMIBatteryCollection : IBatteryCollection
    {
        public WMIBatteryCollection() : base()
        {
            // A missing Chemistry converts to 0 and so reads as "Unknown". A missing
            // DesignCapacity becomes an empty string.
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_Battery"))
                foreach (ManagementObject mo in searcher.Get())
                    Add(new WMIBattery(Convert.ToString(mo["DesignCapacity"]), Convert.ToInt32(mo["Chemistry"])));
        }
    }
}
