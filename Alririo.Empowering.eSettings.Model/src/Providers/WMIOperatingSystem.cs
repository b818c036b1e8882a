/*
 * Captures operating-system and machine identity from WMI once, in the constructor, by running two
 * queries in order: Win32_OperatingSystem supplies the caption, version and last boot time, then
 * Win32_ComputerSystemProduct supplies the UUID and identifying number. The getters only return
 * these cached strings and never refresh them.
 */
using System;
using System.Management;
using Alririo.Empowering.eSettings.Model.Interfaces;

namespace Alririo.Empowering.eSettings.Model.Providers
{
    public class WMIOperatingSystem : IOperatingSystem
    {


        public WMIOperatingSystem()
        {
            init();
        }

        public string Name
        {
            get
            {
                return this.name;
            }
        }

        public string Version
        {
            get
            {
                return this.version;
            }
        }

        public string UUID
        {
            get
            {
                return this.uuid;
            }
        }

        public string Serial
        {
            get
            {
                return this.serial;
            }
        }

        /// <summary>
        /// Holds LastBootUpTime as WMI renders it to text, not parsed into a date.
        /// </summary>
        public string LastBoot
        {
            get
            {
                return this.lastBoot;
            }
        }

        private void init()
        {
            ObjectQuery q = new WqlObjectQuery("select * from Win32_OperatingSystem");

            ManagementObjectSearcher logicalDiskSearcherLocal = new ManagementObjectSearcher(q);
            // With several instances the last one wins; with none, the matching fields stay null.
            foreach (ManagementObject disk in logicalDiskSearcherLocal.Get())
            {
                this.name = disk["Caption"].ToString();
                this.version = disk["Version"].ToString();
                this.lastBoot = disk["LastBootUpTime"].ToString();
            }

            // The searcher variable is reused for the second query; Serial here comes from the
            // same IdentifyingNumber property that WMIMotherboard reads.
            q = new WqlObjectQuery("select * from Win32_ComputerSystemProduct");

            logicalDiskSearcherLocal = new ManagementObjectSearcher(q);
            foreach (ManagementObject disk in logicalDiskSearcherLocal.Get())
            {
                this.uuid = disk["UUID"].ToString();
                this.serial = disk["IdentifyingNumber"].ToString();
            }

        }

        private string name;
        private string version;
        private string uuid;
        private string serial;
        private string lastBoot;

    }
}
