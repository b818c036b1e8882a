using System;

using Alririo.Empowering.eSettings.Interfaces.BootOption;
using Resources = Alririo.Empowering.eSettings.Presenter.Resources;

namespace Alririo.Empowering.eSettings.Presenters
{
    /// <summary>
    /// Maps firmware boot device codes to the localized display names in BootOptionResources.
    /// </summary>
    public class BootDeviceDesc
    {
        public static String GetDesc(BootDevice devID)
        {
            switch (devID)
            {
                case BootDevice.Floppy:
                    return Resources.BootOptionResources.FLOPPY;
                case BootDevice.HDD:
                    return Resources.BootOptionResources.HDD;
                case BootDevice.ODD:
                    return Resources.BootOptionResources.ODD;
                case BootDevice.SCSI:
                    return Resources.BootOptionResources.SCSI;
                case BootDevice.D2D:
                    return Resources.BootOptionResources.D2D;
                case BootDevice.LS120:
                    return Resources.BootOptionResources.LS120;
                case BootDevice.PCMCIA:
                    return Resources.BootOptionResources.PCMCIA;
                case BootDevice.NETBOOT:
                    return Resources.BootOptionResources.NETBOOT;
                case BootDevice.ZIP:
                    return Resources.BootOptionResources.ZIP;
                case BootDevice.CDROM1394:
                    return Resources.BootOptionResources.CDROM1394;
                case BootDevice.USBHDD:
                    return Resources.BootOptionResources.USBHDD;
                case BootDevice.USBCDROM:
                    return Resources.BootOptionResources.USBCDROM;
                case BootDevice.USBFLOPPY:
                    return Resources.BootOptionResources.USBFLOPPY;
                case BootDevice.USBFLASH:
                    return Resources.BootOptionResources.USBFLASH;
                case BootDevice.SECONDHDD:
                    return Resources.BootOptionResources.SECONDHDD;
                case BootDevice.USBZIP:
                    return Resources.BootOptionResources.USBZIP;
                case BootDevice.USBOTHER:
                    return Resources.BootOptionResources.USBOTHER;
                case BootDevice.OTHER:
                    return Resources.BootOptionResources.OTHER;
                // Any code without a case, including firmware bytes cast to BootDevice that match
                // no listed member, falls back to the UNKNOWN string. This way every byte in the
                // boot sequence still gets a list entry.
                default:
                    return Resources.BootOptionResources.UNKNOWN;
            }
        }
    }
}
