/*
 * Reads the machine's product record from the WMI class Win32_ComputerSystemProduct once, in the
 * constructor, and exposes its identifying number, name and vendor as read-only strings; the
 * getters never query again, so the values reflect the moment of construction.
 */
using System.Management;
using Alririo.Empowering.eSettings.Model.Interfaces;

namespace Alririo.Empowering.eSettings.Model.Providers
{
    public class WMIMotherboard : IMotherboard
    {
        public WMIMotherboard()
        {
            init();
        }

        public string Serial
        {
            get { return serial; }
        }

        public string Model
        {
            get { return model; }
        }

        public string Vendor
        {
            get { return vendor; }
        }

        private void init()
        {
            ObjectQuery q = new WqlObjectQuery("select * from Win32_ComputerSystemProduct");

            ManagementObjectSearcher logicalDiskSearcherLocal = new ManagementObjectSearcher(q);
            // If the query yields several instances, the last one's values remain; if it yields
            // none, all three fields stay null.
            foreach (ManagementObject disk in logicalDiskSearcherLocal.Get())
            {
                serial = disk["IdentifyingNumber"].ToString();
                model = disk["Name"].ToString();
                vendor = disk["Vendor"].ToString();
            }
        }

        private string serial;
        private string model;
        private string vendor;
    }
}
