using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace Alririo.Empowering.eSettings.Model.Helpers
{
    /// <summary>
    /// A present device, named as Device Manager names it.
    /// </summary>
    public class Device
    {
        private string name;

        public Device(string name)
        {
            this.name = name;
        }

        public string Name { get { return name; } }
    }

    /// <summary>
    /// The present devices of one device setup class.
    /// </summary>
    public class DeviceClass
    {
        private List<Device> devices = new List<Device>();

        public List<Device> Devices { get { return devices; } }
    }

    /// <summary>
    /// Lists devices through the SetupDi API.
    /// </summary>
    public class DeviceMgmt
    {
        public static DeviceClass GetDeviceClass(Guid classGuid)
        {
            DeviceClass dc = new DeviceClass();
            IntPtr set = NativeMethods.SetupApi.SetupDiGetClassDevs(ref classGuid, IntPtr.Zero, IntPtr.Zero, NativeMethods.SetupApi.DIGCF_PRESENT);
            if (set == NativeMethods.SetupApi.INVALID_HANDLE_VALUE)
                return dc;
            try
            {
                NativeMethods.SetupApi.SP_DEVINFO_DATA data = new NativeMethods.SetupApi.SP_DEVINFO_DATA();
                data.cbSize = (uint)Marshal.SizeOf(typeof(NativeMethods.SetupApi.SP_DEVINFO_DATA));
                for (uint i = 0; NativeMethods.SetupApi.SetupDiEnumDeviceInfo(set, i, ref data); i++)
                {
                    string name = getProperty(set, ref data, NativeMethods.SetupApi.SPDRP_FRIENDLYNAME);
                    if (name == null)
                        name = getProperty(set, ref data, NativeMethods.SetupApi.SPDRP_DEVICEDESC);
                    if (name != null)
                        dc.Devices.Add(new Device(name));
                }
            }
            finally
            {
                NativeMethods.SetupApi.SetupDiDestroyDeviceInfoList(set);
            }
            return dc;
        }

        private static string getProperty(IntPtr set, ref NativeMethods.SetupApi.SP_DEVINFO_DATA data, int property)
        {
            uint type, size;
            byte[] buffer = new byte[1024];
            if (!NativeMethods.SetupApi.SetupDiGetDeviceRegistryProperty(set, ref data, property, out type, buffer, (uint)buffer.Length, out size))
                return null;
            Encoding enc = Marshal.SystemDefaultCharSize == 2 ? Encoding.Unicode : Encoding.UTF8;
            return enc.GetString(buffer, 0, (int)Math.Min(size, (uint)buffer.Length)).TrimEnd('\0');
        }
    }
}
