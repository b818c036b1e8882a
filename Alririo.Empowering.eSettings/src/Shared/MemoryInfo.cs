using System.Runtime.InteropServices;

namespace Alririo.Empowering.Shared.NativeMethods
{
    /// <summary>
    /// kernel32 GlobalMemoryStatus, for the Monitoring page's memory tab.
    /// </summary>
    public class MemoryInfo
    {
        /// <summary>
        /// MEMORYSTATUS; the sizes are in bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct MEMORY_INFO
        {
            public uint dwLength;
            public uint dwMemoryLoad;
            public ulong dwTotalPhys;
            public ulong dwAvailPhys;
            public ulong dwTotalPageFile;
            public ulong dwAvailPageFile;
            public ulong dwTotalVirtual;
            public ulong dwAvailVirtual;
        }

        [DllImport("kernel32.dll")]
        public static extern void GlobalMemoryStatus(ref MEMORY_INFO lpBuffer);
    }
}
