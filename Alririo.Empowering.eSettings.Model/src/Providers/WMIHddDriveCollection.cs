/*
 * Queries Win32_DiskDrive once when the collection is built and adds one WMIHddDrive per disk with
 * its model, serial number, interface type and size. Disks added or removed later are not seen.
 */
using System;
using System.Management;
using Alririo.Empowering.eSettings.Model.Interfaces;

namespace Alririo.Empowering.eSettings.Model.Providers
{
    /// <summary>
    /// One hard disk (Win32_DiskDrive); the interface is IDE, SCSI, USB, 1394, ...
    /// </summary>
    public class WMIHddDrive : IDrive
    {
        private string model;
        private string serial;
        private string iface;
        /// <summary>
        /// Bytes, as Win32_DiskDrive reports them.
        /// </summary>
        private Int64 size;

        public WMIHddDrive(string model, string serial, string iface, Int64 size)
        {
            this.model = model;
            this.serial = serial;
            this.iface = iface;
            this.size = size;
        }

        public string Model { get { return model; } }
        public string Serial { get { return serial; } }
        public string IFace { get { return iface; } }
        public Int64 Size { get { return size; } }
    }

    /// <summary>
    /// Hard disks, listed once at construction.
    /// </summary>
    public class WMIHddDriveCollection : IDriveCollection
    {
        public WMIHddDriveCollection() : base()
        {
            // Size is read as unsigned 64-bit and then cast to Int64. When WMI gives no size, the
            // result is 0, and missing text fields become empty strings.
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive"))
                foreach (ManagementObject mo in searcher.Get())
                    Add(new WMIHddDrive(Convert.ToString(mo["Model"]), Convert.ToString(mo["SerialNumber"]),
                        Convert.ToString(mo["InterfaceType"]), (Int64)Convert.ToUInt64(mo["Size"])));
        }
    }
}
