using System.Collections.Generic;

namespace Alririo.Empowering.eSettings.Model.Interfaces
{
    /// <summary>
    /// SMBIOS Physical Memory Array (type 16) with the memory devices that belong to it.
    /// </summary>
    public class PhysMemArray
    {
        public int Handle = 0;
        /// <summary>
        /// Largest memory the array takes, in bytes; 0x8000000000000000 where the BIOS does not
        /// say.
        /// </summary>
        public ulong MaxCap = 0;
        public int SlotCount = 0;
        public List<MemoryDevice> MemDevices = new List<MemoryDevice>();
    }
}
