/*
 * Turns raw SMBIOS structures into the model's info objects, one static method per record type,
 * reading strings, words and dwords at fixed offsets of each structure. Fields added in later
 * revisions of the specification are read only when the structure's Length shows they are present.
 */
using System;
using System.Text;
using Alririo.Empowering.eSettings.Model.Interfaces;
using Alririo.Empowering.eSettings.Model.SMBiosData;

namespace Alririo.Empowering.eSettings.Model.Providers
{
    /// <summary>
    /// Reads the SMBIOS records the model uses from their structures (offsets per the DMTF SMBIOS
    /// specification).
    /// </summary>
    public class SMBIOSParser
    {
        public static BiosInfo TYPE000BiosInfo(SMBIOSStructure s)
        {
            BiosInfo b = new BiosInfo();
            // String takes the offset of a string-number byte, while Word, DWord and QWord take
            // the offset of the value itself.
            b.Vendor = s.String(0x04);
            b.Version = s.String(0x05);
            b.ReleaseDate = s.String(0x08);
            return b;
        }

        public static SystemInfo TYPE001SystemInfo(SMBIOSStructure s)
        {
            SystemInfo i = new SystemInfo();
            i.Manufacturer = s.String(0x04);
            i.ProductName = s.String(0x05);
            i.Version = s.String(0x06);
            i.SerialNumber = s.String(0x07);
            // The 16-byte UUID at 0x08 ends at 0x17, so the structure must be at least 0x18 bytes
            // long; shorter ones leave UUID unset.
            if (s.Length >= 0x18)
            {
                // The first three fields are little-endian (SMBIOS 2.6 and later).
                byte[] u = new byte[16];
                Array.Copy(s.Bytes, 0x08, u, 0, 16);
                i.UUID = new Guid(u).ToString().ToUpperInvariant();
            }
            return i;
        }

        public static ProcessorInfo TYPE004ProcessorInfo(SMBIOSStructure s)
        {
            ProcessorInfo p = new ProcessorInfo();
            p.SocketDesignation = s.String(0x04);
            p.Manufacturer = s.String(0x07);
            p.Version = s.String(0x10);
            p.ExternalClock = s.Word(0x12);
            p.MaxSpeed = s.Word(0x14);
            p.CurrentSpeed = s.Word(0x16);
            return p;
        }

        /// <summary>
        /// The first OEM string, which names the chipset; empty where there is none.
        /// </summary>
        public static string TYPE011OEMString(SMBIOSStructure s)
        {
            return s.Strings.Count > 0 ? s.Strings[0].Trim() : "";
        }

        public static PhysMemArray TYPE016PhsyMemArrayInfo(SMBIOSStructure s)
        {
            PhysMemArray a = new PhysMemArray();
            a.Handle = s.Handle;
            // 0x80000000 in the KB field means the real size is in the 64-bit byte field at 0x0F,
            // present only from length 0x17. Otherwise KB are scaled to bytes, so 8388608 KB gives
            // 8589934592 bytes. When the extended field is missing, MaxCap is set to
            // 0x8000000000000000.
            uint kb = s.DWord(0x07);
            if (kb != 0x80000000)
                a.MaxCap = (ulong)kb * 1024;
            else if (s.Length >= 0x17)
                a.MaxCap = s.QWord(0x0F);
            else
                a.MaxCap = 0x8000000000000000UL;
            // The count of memory device slots in this array.
            a.SlotCount = s.Word(0x0D);
            return a;
        }

        public static MemoryDevice TYPE017MemoryDevice(SMBIOSStructure s)
        {
            MemoryDevice m = new MemoryDevice();
            m.BelongTo = s.Word(0x04);
            m.DeviceLocator = s.String(0x10);
            m.MemType = s.Byte(0x12);
            // 0x7FFF means the size is in the extended field, in MB, with its top bit masked. With
            // bit 15 set the unit is KB, so 0x8200 gives 512 << 10 = 524288 bytes; otherwise it is
            // MB, so 4096 gives 4096 << 20 bytes. 0xFFFF leaves Size unset, and 0 gives 0.
            int size = s.Word(0x0C);
            if (size == 0x7FFF && s.Length >= 0x20)
                m.Size = (ulong)(s.DWord(0x1C) & 0x7FFFFFFF) << 20;
            else if (size != 0xFFFF)
                m.Size = (size & 0x8000) != 0 ? (ulong)(size & 0x7FFF) << 10 : (ulong)size << 20;
            return m;
        }
    }
}
