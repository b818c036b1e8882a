/*
 * Lists the imaging-class devices from device management as webcams, each carrying its device name
 * and an empty version; the list is built once, in the constructor.
 */
using Alririo.Empowering.eSettings.Model.Helpers;
using Alririo.Empowering.eSettings.Model.Interfaces;

namespace Alririo.Empowering.eSettings.Model.Providers
{
    public class SetupDiWebcam : IWebcam
    {
        private string name;

        public SetupDiWebcam(string name)
        {
            this.name = name;
            // Version starts empty rather than null and is set from outside.
            Version = "";
        }

        public string Name { get { return name; } }
        public string Version { get; set; }
    }

    /// <summary>
    /// Cameras of the imaging device class.
    /// </summary>
    public class SetupDiWebcamCollection : IWebcamCollection
    {
        public SetupDiWebcamCollection() : base()
        {
            // A snapshot: devices attached later are not added to this collection.
            DeviceClass dc = DeviceMgmt.GetDeviceClass(NativeMethods.SystemDeviceGUID.Image);
            foreach (Device d in dc.Devices)
                Add(new SetupDiWebcam(d.Name));
        }
    }
}
