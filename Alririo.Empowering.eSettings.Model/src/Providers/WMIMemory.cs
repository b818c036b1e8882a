/*
 * Reads the visible physical memory from Win32_OperatingSystem once at construction. Every other
 * memory fact is a fixed zero, an empty string or an empty slot collection.
 */
using System;
using System.Management;
using Alririo.Empowering.eSettings.Model.Interfaces;

namespace Alririo.Empowering.eSettings.Model.Providers
{
    /// <summary>
    /// System memory as WMI reports it: the total size only; the SMBIOS-only facts stay empty.
    /// </summary>
    public class WMIMemory : IMemory
    {
        private UInt64 currentSize = 0;
        private MemorySlotCollection slots = new MemorySlotCollection();

        public WMIMemory()
        {
            // TotalVisibleMemorySize is in kilobytes, so it is multiplied by 1024: 8,388,608 KB
            // gives 8,589,934,592 bytes. With several rows the last one wins, and with none the
            // size stays 0.
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT TotalVisibleMemorySize FROM Win32_OperatingSystem"))
                foreach (ManagementObject mo in searcher.Get())
                    currentSize = Convert.ToUInt64(mo["TotalVisibleMemorySize"]) * 1024;
        }

        public UInt64 CurrentSize { get { return currentSize; } }
        public UInt64 MaxSize { get { return 0; } }
        public string SupportedSpeeds { get { return ""; } }
        public string SupportedTypes { get { return ""; } }
        public string SupportedVoltages { get { return ""; } }
        public int SlotCount { get { return 0; } }
        public string ErrorCorrectionMethod { get { return ""; } }
        public string ErrorDetectionMethod { get { return ""; } }
        /// <summary>
        /// Always empty, because nothing in this class adds slots.
        /// </summary>
        public MemorySlotCollection Slots { get { return slots; } }
    }
}
