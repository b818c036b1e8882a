/*
 * Declares the native entry points and marshalling layouts that the model's providers call:
 * Windows system metrics, IP Helper adapter tables, SetupAPI device enumeration and kernel32
 * volume queries, plus vendor DLLs for management-agent status, BIOS port status and CPUID. Each
 * nested class groups one DLL, and the structs must match the native layouts field for field,
 * because the marshaller copies them by position. SetupAPI calls follow a fixed order: get a class
 * list, enumerate its members, read their properties, then destroy the list.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Alririo.Empowering.eSettings.Model
{
    /// <summary>
    /// Windows and vendor driver calls used by the model (and the Monitoring page).
    /// </summary>
    public class NativeMethods
    {
        public class Win32API
        {
            /// <summary>
            /// Index arguments for GetSystemMetrics; a nonzero result means the feature is present.
            /// </summary>
            private const int SM_TABLETPC = 86;
            private const int SM_MEDIACENTER = 87;

            [DllImport("user32.dll")]
            private static extern int GetSystemMetrics(int index);

            public static bool IsMediaCenter()
            {
                return GetSystemMetrics(SM_MEDIACENTER) != 0;
            }

            public static bool IsTabletPC()
            {
                return GetSystemMetrics(SM_TABLETPC) != 0;
            }

            /// <summary>
            /// Reports the bitness of the operating system, so a 32-bit process on 64-bit Windows
            /// still gets true.
            /// </summary>
            public static bool Is64BitWindows
            {
                get { return Environment.Is64BitOperatingSystem; }
            }
        }

        /// <summary>
        /// The LanScope management agent.
        /// </summary>
        public class LanScope
        {
            /// <summary>
            /// 0 not managed, 1 managed.
            /// </summary>
            [DllImport("lanscope.dll")]
            public static extern int fnIsManaged();
        }

        /// <summary>
        /// The vendor INT 15h BIOS service (int15 driver).
        /// </summary>
        public class Int15
        {
            /// <summary>
            /// Status bytes of serial port 0 or 1: byte 0 bit 0 set = no port, other bits set =
            /// disabled; byte 4 the mode, 0 serial, 1 infrared.
            /// </summary>
            [DllImport("int15.dll")]
            public static extern IntPtr GetSerialPortStatus(int port);

            /// <summary>
            /// Status bytes of the parallel port: byte 0 bit 0 set = no port, bit 1 = disabled.
            /// </summary>
            [DllImport("int15.dll")]
            public static extern IntPtr GetParallelPortStatus();
        }

        public class IpHelper
        {
            /// <summary>
            /// Sizes of the fixed arrays in the native IP Helper structs; changing them shifts
            /// every later field in the marshalled layout.
            /// </summary>
            public const int MAX_INTERFACE_NAME_LEN = 256;
            public const int MAXLEN_PHYSADDR = 8;
            public const int MAXLEN_IFDESCR = 256;

            /// <summary>
            /// One row of the interface table from GetIfTable. Only the first dwPhysAddrLen bytes
            /// of bPhysAddr and the first dwDescrLen bytes of bDescr carry data; the rest is
            /// padding.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
            public struct MIB_IFROW
            {
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_INTERFACE_NAME_LEN)]
                public string wszName;
                public uint dwIndex;
                public uint dwType;
                public uint dwMtu;
                public uint dwSpeed;
                public uint dwPhysAddrLen;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAXLEN_PHYSADDR)]
                public byte[] bPhysAddr;
                public uint dwAdminStatus;
                public uint dwOperStatus;
                public uint dwLastChange;
                public uint dwInOctets;
                public uint dwInUcastPkts;
                public uint dwInNUcastPkts;
                public uint dwInDiscards;
                public uint dwInErrors;
                public uint dwInUnknownProtos;
                public uint dwOutOctets;
                public uint dwOutUcastPkts;
                public uint dwOutNUcastPkts;
                public uint dwOutDiscards;
                public uint dwOutErrors;
                public uint dwOutQLen;
                public uint dwDescrLen;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAXLEN_IFDESCR)]
                public byte[] bDescr;
            }

            /// <summary>
            /// One entry of a native linked list of address strings: Next points to the following
            /// entry or is zero at the end, and each 16-character field holds a dotted IPv4 text.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
            public struct IP_ADDR_STRING
            {
                public IntPtr Next;
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
                public string IpAddress;
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
                public string IpMask;
                public uint Context;
            }

            /// <summary>
            /// One adapter from GetAdaptersInfo; Next links adapters. IpAddressList and GatewayList
            /// hold their first entry inline, and further entries are reached through their own
            /// Next pointers.
            /// </summary>
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
            public struct IP_ADAPTER_INFO
            {
                public IntPtr Next;
                public uint ComboIndex;
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
                public string AdapterName;
                [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 132)]
                public string Description;
                public uint AddressLength;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
                public byte[] Address;
                public uint Index;
                public uint Type;
                public uint DhcpEnabled;
                public IntPtr CurrentIpAddress;
                public IP_ADDR_STRING IpAddressList;
                public IP_ADDR_STRING GatewayList;
                public IP_ADDR_STRING DhcpServer;
                public int HaveWins;
                public IP_ADDR_STRING PrimaryWinsServer;
                public IP_ADDR_STRING SecondaryWinsServer;
                public long LeaseObtained;
                public long LeaseExpires;
            }

            /// <summary>
            /// GetAdaptersInfo and GetIfTable return this when the buffer is too small and write
            /// the needed size into the ref argument, so callers allocate that size and call again.
            /// </summary>
            public const uint ERROR_BUFFER_OVERFLOW = 111;
            /// <summary>
            /// Type values for telling wired Ethernet adapters from 802.11 wireless ones.
            /// </summary>
            public const uint MIB_IF_TYPE_ETHERNET = 6;
            public const uint IF_TYPE_IEEE80211 = 71;

            /// <summary>
            /// Fills pIfTable with the interface table; bOrder true sorts the rows by index.
            /// </summary>
            [DllImport("iphlpapi.dll")]
            public static extern uint GetIfTable(IntPtr pIfTable, ref uint pdwSize, bool bOrder);

            /// <summary>
            /// Fills a caller-allocated buffer with the first IP_ADAPTER_INFO of the linked list;
            /// the buffer must stay allocated while the Next pointers are followed.
            /// </summary>
            [DllImport("iphlpapi.dll")]
            public static extern uint GetAdaptersInfo(IntPtr pAdapterInfo, ref uint pOutBufLen);
        }

        /// <summary>
        /// Device setup classes.
        /// </summary>
        public class SystemDeviceGUID
        {
            /// <summary>
            /// Device setup class GUIDs for SetupDiGetClassDevs, which picks which class of device
            /// is enumerated.
            /// </summary>
            public static readonly Guid Battery = new Guid("72631e54-78a4-11d0-bcf7-00aa00b7b32a");
            public static readonly Guid Bluetooth = new Guid("e0cbf06c-cd8b-4647-bb8a-263b43f0f974");
            /// <summary>
            /// Widcomm (BTW) Bluetooth stack devices.
            /// </summary>
            public static readonly Guid BluetoothBtw = new Guid("95c7a0a0-3094-11d7-a202-00508b9d7d5a");
            public static readonly Guid Image = new Guid("6bdd1fc6-810f-11d0-bec7-08002be2092f");
        }

        public class SetupApi
        {
            /// <summary>
            /// DIGCF_PRESENT limits the list to devices currently attached; the SPDRP values choose
            /// which registry property SetupDiGetDeviceRegistryProperty reads.
            /// </summary>
            public const int DIGCF_PRESENT = 0x02;
            public const int SPDRP_DEVICEDESC = 0x00;
            public const int SPDRP_FRIENDLYNAME = 0x0C;
            /// <summary>
            /// SetupDiGetClassDevs returns this on failure instead of a list handle.
            /// </summary>
            public static readonly IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);

            /// <summary>
            /// cbSize must be set to the marshalled size of this struct before each enumeration
            /// call, or the call fails; the size differs between 32-bit and 64-bit processes
            /// because of Reserved.
            /// </summary>
            [StructLayout(LayoutKind.Sequential)]
            public struct SP_DEVINFO_DATA
            {
                public uint cbSize;
                public Guid ClassGuid;
                public uint DevInst;
                public IntPtr Reserved;
            }

            [DllImport("setupapi.dll", CharSet = CharSet.Auto)]
            public static extern IntPtr SetupDiGetClassDevs(ref Guid classGuid, IntPtr enumerator, IntPtr hwndParent, int flags);

            /// <summary>
            /// Returns false once memberIndex passes the last device, which ends an enumeration
            /// loop counting up from 0.
            /// </summary>
            [DllImport("setupapi.dll")]
            public static extern bool SetupDiEnumDeviceInfo(IntPtr deviceInfoSet, uint memberIndex, ref SP_DEVINFO_DATA deviceInfoData);

            /// <summary>
            /// With CharSet.Auto the property text comes back as UTF-16 bytes in propertyBuffer;
            /// requiredSize reports the size needed when the buffer is too small.
            /// </summary>
            [DllImport("setupapi.dll", CharSet = CharSet.Auto)]
            public static extern bool SetupDiGetDeviceRegistryProperty(IntPtr deviceInfoSet, ref SP_DEVINFO_DATA deviceInfoData,
                int property, out uint propertyRegDataType, byte[] propertyBuffer, uint propertyBufferSize, out uint requiredSize);

            /// <summary>
            /// Every handle from SetupDiGetClassDevs must be passed here once enumeration is done,
            /// or the list stays allocated.
            /// </summary>
            [DllImport("setupapi.dll")]
            public static extern bool SetupDiDestroyDeviceInfoList(IntPtr deviceInfoSet);
        }

        public class CPUID
        {
            /// <summary>
            /// CPUID instruction; ecx also carries the sub-leaf in (leaf 4).
            /// </summary>
            [DllImport("cpuid.dll")]
            public static extern void cpuid(uint function, out uint eax, out uint ebx, out uint ecx, out uint edx);

            /// <summary>
            /// Current processor clock in MHz, 0 where unknown.
            /// </summary>
            [DllImport("cpuid.dll")]
            public static extern float ProcSpeedCalc();
        }

        public class Kernel32
        {
            /// <summary>
            /// Values as returned by GetDriveType; 0 and 1 mean the type is unknown or the root
            /// path is invalid.
            /// </summary>
            public enum DriveType : uint
            {
                DRIVE_UNKNOWN = 0,
                DRIVE_NO_ROOT_DIR = 1,
                DRIVE_REMOVABLE = 2,
                DRIVE_FIXED = 3,
                DRIVE_REMOTE = 4,
                DRIVE_CDROM = 5,
                DRIVE_RAMDISK = 6,
            }

            /// <summary>
            /// rootPathName is a root with a trailing backslash, such as C:\.
            /// </summary>
            [DllImport("kernel32.dll", CharSet = CharSet.Ansi)]
            public static extern DriveType GetDriveType(string rootPathName);

            /// <summary>
            /// freeBytesAvailable is what the calling user may use, which can be smaller than
            /// totalNumberOfFreeBytes when quotas apply.
            /// </summary>
            [DllImport("kernel32.dll", CharSet = CharSet.Ansi)]
            public static extern bool GetDiskFreeSpaceEx(string directoryName, ref ulong freeBytesAvailable,
                ref ulong totalNumberOfBytes, ref ulong totalNumberOfFreeBytes);

            /// <summary>
            /// volumeNameSize and fileSystemNameSize should not exceed the capacities of the
            /// StringBuilders passed, since the native call writes up to those lengths.
            /// </summary>
            [DllImport("kernel32.dll", CharSet = CharSet.Ansi)]
            public static extern bool GetVolumeInformation(string rootPathName, StringBuilder volumeNameBuffer, uint volumeNameSize,
                ref uint volumeSerialNumber, ref uint maximumComponentLength, ref uint fileSystemFlags,
                StringBuilder fileSystemNameBuffer, uint fileSystemNameSize);
        }
    }
}
