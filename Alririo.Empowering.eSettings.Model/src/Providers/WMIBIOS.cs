/*
 * Reports BIOS facts from Win32_BIOS and visible memory from Win32_OperatingSystem, read once in
 * the constructor. It reads and changes vendor BIOS settings through the BiosSettings instance in
 * root\WMI. Each settings read or method call fetches that instance afresh and disposes it
 * afterward, so values are never cached. The two asset-tag flags decide whether the tag may be
 * read or written.
 */
using System;
using System.Management;
using Alririo.Empowering.eSettings.Model.Interfaces;

namespace Alririo.Empowering.eSettings.Model.Providers
{
    /// <summary>
    /// The system BIOS: its facts from Win32_BIOS, its vendor settings (asset tag, passwords, boot
    /// sequence, fast boot) through the vendor's BiosSettings class in root\WMI.
    /// </summary>
    public class WMIBIOS : IBIOS
    {
        /// <summary>
        /// Key path of the single settings instance; settings() throws a ManagementException when
        /// it does not exist.
        /// </summary>
        private const string settingsPath = "BiosSettings.InstanceName='BIOS'";
        private string vendor = "";
        private string version = "";
        private string releaseDate = "";
        private string biosMemorySize = "";
        private bool alwaysSetAssetTag = false;
        private bool bypassAssetTag = false;

        /// <summary>
        /// If the query returns several BIOS objects the last one wins; an empty ReleaseDate leaves
        /// the field empty instead of failing to parse.
        /// </summary>
        public WMIBIOS()
        {
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_BIOS"))
                foreach (ManagementObject mo in searcher.Get())
                {
                    vendor = Convert.ToString(mo["Manufacturer"]);
                    version = Convert.ToString(mo["SMBIOSBIOSVersion"]);
                    string date = Convert.ToString(mo["ReleaseDate"]);
                    if (date != "")
                        releaseDate = ManagementDateTimeConverter.ToDateTime(date).ToShortDateString();
                }
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT TotalVisibleMemorySize FROM Win32_OperatingSystem"))
                foreach (ManagementObject mo in searcher.Get())
                    biosMemorySize = string.Format("{0} MB", Convert.ToUInt64(mo["TotalVisibleMemorySize"]) / 1024);
        }

        /// <summary>
        /// The settings object, read afresh.
        /// </summary>
        private ManagementObject settings()
        {
            ManagementObject mo = new ManagementObject(new ManagementScope(@"\\.\root\WMI"), new ManagementPath(settingsPath), null);
            mo.Get();
            return mo;
        }

        /// <summary>
        /// Method results are converted to bool, and a null result converts to false.
        /// </summary>
        private bool invoke(string method, params object[] args)
        {
            using (ManagementObject mo = settings())
                return Convert.ToBoolean(mo.InvokeMethod(method, args));
        }

        public string Vendor { get { return vendor; } }
        public string Version { get { return version; } }
        public string ReleaseDate { get { return releaseDate; } }
        public string BiosMemorySize { get { return biosMemorySize; } }

        public bool Int15Enabled
        {
            get { return ServiceInfo.Int15Active; }
        }

        /// <summary>
        /// A tag already written may be written again.
        /// </summary>
        public bool AlwaysSetAssetTag
        {
            get { return alwaysSetAssetTag; }
            set { alwaysSetAssetTag = value; }
        }

        /// <summary>
        /// The asset tag is left alone: it reads empty and is never written.
        /// </summary>
        public bool BypassAssetTag
        {
            get { return bypassAssetTag; }
            set { bypassAssetTag = value; }
        }

        public string AssetTag
        {
            get
            {
                if (bypassAssetTag)
                    return "";
                using (ManagementObject mo = settings())
                    return Convert.ToString(mo["AssetTag"]);
            }
            set
            {
                // Unless AlwaysSetAssetTag is set, the current tag is read first and a non-empty
                // one blocks the write. The result of SetAssetTag is discarded, so a failed write
                // is not reported.
                if (bypassAssetTag || (!alwaysSetAssetTag && AssetTag != ""))
                    return;
                invoke("SetAssetTag", value);
            }
        }

        public bool FastBoot
        {
            get
            {
                using (ManagementObject mo = settings())
                    return Convert.ToBoolean(mo["FastBoot"]);
            }
            set { invoke("SetFastBoot", value); }
        }

        public bool PasswordSet(int userLevel, string password)
        {
            // A null or empty password is rejected without any WMI call.
            if (string.IsNullOrEmpty(password))
                return false;
            return invoke("SetPassword", userLevel, password);
        }

        public bool PasswordCheck(int userLevel, string password)
        {
            return invoke("CheckPassword", userLevel, password);
        }

        public bool PasswordExist(int userLevel)
        {
            return invoke("PasswordExists", userLevel);
        }

        public bool PasswordRemove(int userLevel)
        {
            return invoke("RemovePassword", userLevel);
        }

        public byte[] GetBootSequence()
        {
            // Returns null when the property is missing or not a byte array.
            using (ManagementObject mo = settings())
                return mo["BootSequence"] as byte[];
        }

        /// <summary>
        /// Only the first length bytes of sequence are sent; a length that is negative or greater
        /// than the array's length throws before any WMI call. The cast makes the copied array a
        /// single argument of the params list.
        /// </summary>
        public bool SetBootSequenceNB(byte[] sequence, int length)
        {
            byte[] items = new byte[length];
            Array.Copy(sequence, items, length);
            return invoke("SetBootSequence", (object)items);
        }

        /// <summary>
        /// The preset number is passed on unchanged to SetBootPreset.
        /// </summary>
        public bool SetBootSequenceDT(int preset)
        {
            return invoke("SetBootPreset", preset);
        }
    }
}
