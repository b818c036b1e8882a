using System;
using System.Collections;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Alririo.Empowering.eSettings.Model.Helpers
{
    /// <summary>
    /// The network adapters as GetAdaptersInfo lists them.
    /// </summary>
    public class IpHelper
    {
        /// <summary>
        /// Operational states of a MIB_IFROW (dwOperStatus).
        /// </summary>
        public enum MIB_IF_OPER : uint
        {
            OPER_STATUS_NON_OPERATIONAL = 0,
            OPER_STATUS_UNREACHABLE = 1,
            OPER_STATUS_DISCONNECTED = 2,
            OPER_STATUS_CONNECTING = 3,
            OPER_STATUS_CONNECTED = 4,
            OPER_STATUS_OPERATIONAL = 5,
        }

        private const string netClassKey = @"SYSTEM\CurrentControlSet\Control\Class\{4D36E972-E325-11CE-BFC1-08002BE10318}";

        public class AdapterInfo
        {
            private string name;
            private string description;
            private bool valid;
            private string driverkey;

            public AdapterInfo(string name, string description, bool valid, string driverkey)
            {
                this.name = name;
                this.description = description;
                this.valid = valid;
                this.driverkey = driverkey;
            }

            public string Name { get { return name; } }

            public string Description { get { return description; } }

            /// <summary>
            /// An Ethernet or wireless LAN adapter.
            /// </summary>
            public bool Valid { get { return valid; } }

            /// <summary>
            /// The adapter's key below SYSTEM\CurrentControlSet\Control\Class; empty where the
            /// registry has none.
            /// </summary>
            public string Driverkey { get { return driverkey; } }
        }

        public class AdapterInfoCollection : CollectionBase
        {
            public void Add(AdapterInfo item)
            {
                List.Add(item);
            }

            public AdapterInfo this[int index]
            {
                get { return (AdapterInfo)List[index]; }
            }
        }

        public static AdapterInfoCollection GetAdapters()
        {
            AdapterInfoCollection adapters = new AdapterInfoCollection();
            uint size = 0;
            if (NativeMethods.IpHelper.GetAdaptersInfo(IntPtr.Zero, ref size) != NativeMethods.IpHelper.ERROR_BUFFER_OVERFLOW)
                return adapters;
            IntPtr buffer = Marshal.AllocHGlobal((int)size);
            try
            {
                if (NativeMethods.IpHelper.GetAdaptersInfo(buffer, ref size) != 0)
                    return adapters;
                for (IntPtr p = buffer; p != IntPtr.Zero; )
                {
                    NativeMethods.IpHelper.IP_ADAPTER_INFO info = (NativeMethods.IpHelper.IP_ADAPTER_INFO)Marshal.PtrToStructure(p, typeof(NativeMethods.IpHelper.IP_ADAPTER_INFO));
                    bool valid = info.Type == NativeMethods.IpHelper.MIB_IF_TYPE_ETHERNET || info.Type == NativeMethods.IpHelper.IF_TYPE_IEEE80211;
                    adapters.Add(new AdapterInfo(info.AdapterName, info.Description, valid, findDriverkey(info.AdapterName)));
                    p = info.Next;
                }
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
            return adapters;
        }

        /// <summary>
        /// The network class subkey whose NetCfgInstanceId is the adapter's name.
        /// </summary>
        private static string findDriverkey(string adapterName)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(netClassKey))
            {
                if (key == null)
                    return "";
                foreach (string sub in key.GetSubKeyNames())
                    using (RegistryKey k = key.OpenSubKey(sub))
                        if (k != null && string.Equals(k.GetValue("NetCfgInstanceId", "") as string, adapterName, StringComparison.OrdinalIgnoreCase))
                            return @"{4D36E972-E325-11CE-BFC1-08002BE10318}\" + sub;
            }
            return "";
        }
    }
}
