/*
 * Reports the computer as a notebook when the battery device class lists more than one device.
 */
using System.Management;
using log4net;

namespace Alririo.Empowering.eSettings.Model.Helpers
{
    public class NbDetector
    {
        public static bool IsNB()
        {
            DeviceClass battery = DeviceMgmt.GetDeviceClass(NativeMethods.SystemDeviceGUID.Battery);
            if (battery.Devices.Count > 1) return true;
            else return false;
        }
    }
}
