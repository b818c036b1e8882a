namespace Alririo.Empowering.eSettings.Model.Interfaces
{
    /// <summary>
    /// SMBIOS Memory Device (type 17): one slot of a physical memory array.
    /// </summary>
    public class MemoryDevice
    {
        /// <summary>
        /// Handle of the physical memory array (type 16) the slot belongs to.
        /// </summary>
        public int BelongTo = 0;
        /// <summary>
        /// SMBIOS memory type code (0x12 DDR, 0x13 DDR2, 0x18 DDR3, ...).
        /// </summary>
        public int MemType = 0;
        /// <summary>
        /// Installed size in bytes; 0 for an empty slot.
        /// </summary>
        public ulong Size = 0;
        public string DeviceLocator = "";

        private static readonly string[] memTypes = {
            "", "Other", "Unknown", "DRAM", "EDRAM", "VRAM", "SRAM", "RAM", "ROM", "FLASH",
            "EEPROM", "FEPROM", "EPROM", "CDRAM", "3DRAM", "SDRAM", "SGRAM", "RDRAM", "DDR",
            "DDR2", "DDR2 FB-DIMM", "", "", "", "DDR3", "FBD2", "DDR4", "LPDDR", "LPDDR2",
            "LPDDR3", "LPDDR4", "Logical non-volatile device", "HBM", "HBM2", "DDR5", "LPDDR5",
        };

        /// <summary>
        /// Name of an SMBIOS memory type code; "Unknown" for codes without one.
        /// </summary>
        public static string GetMemDeviceType(int memType)
        {
            if (memType > 0 && memType < memTypes.Length && memTypes[memType] != "")
                return memTypes[memType];
            return "Unknown";
        }
    }
}
