using System;
using System.Collections.Specialized;
using Alririo.Empowering.eSettings.Model.Interfaces;

namespace Alririo.Empowering.eSettings.Model.Providers
{
    /// <summary>
    /// One structure of the raw SMBIOS table: its formatted bytes and its strings.
    /// </summary>
    public class SMBIOSStructure
    {
        private byte[] bytes;
        private StringCollection strings;
        private SMBIOSType type;
        private int handle;
        private int length;

        public SMBIOSStructure(byte[] bytes, StringCollection strings, SMBIOSType type, int handle, int length)
        {
            this.bytes = bytes;
            this.strings = strings;
            this.type = type;
            this.handle = handle;
            this.length = length;
        }

        public byte[] Bytes { get { return bytes; } }
        public StringCollection Strings { get { return strings; } }
        public SMBIOSType Type { get { return type; } }
        public int Handle { get { return handle; } }
        public int Length { get { return length; } }

        /// <summary>
        /// The byte at offset, 0 past the end of the formatted area.
        /// </summary>
        public byte Byte(int offset)
        {
            return offset < length ? bytes[offset] : (byte)0;
        }

        public int Word(int offset)
        {
            return offset + 1 < length ? BitConverter.ToUInt16(bytes, offset) : 0;
        }

        public uint DWord(int offset)
        {
            return offset + 3 < length ? BitConverter.ToUInt32(bytes, offset) : 0;
        }

        public ulong QWord(int offset)
        {
            return offset + 7 < length ? BitConverter.ToUInt64(bytes, offset) : 0;
        }

        /// <summary>
        /// The string the byte at offset numbers (from 1); empty for 0 or a missing string.
        /// </summary>
        public string String(int offset)
        {
            int n = Byte(offset);
            return (n > 0 && n <= strings.Count) ? strings[n - 1].Trim() : "";
        }
    }
}
