/*
 * Turns a boot device code into the text shown for it in the boot order list, taking every name
 * from a property of BootOptionResources. GetDesc is a static lookup with no shared state, so
 * callers can use it in any order and as often as needed.
 */
using System;

using Alririo.Empowering.eSettings.Interfaces.BootOption;
using BootResources = Alririo.Empowering.eSettings.Presenter.Resources;

namespace Alririo.Empowering.eSettings.Presenters
{
    /// <summary>
    /// Maps firmware boot device codes to the localized display names in BootOptionResources.
    /// </summary>
    public class BootDeviceDesc
    {
        /// <summary>
        /// Callers holding raw firmware bytes cast them to BootDevice first. Each listed member
        /// then maps to one resource property, and every path through the switch returns a value.
        /// </summary>
        public static String GetDesc(BootDevice devID)
        {
            switch (devID)
            {
                // For example, BootDevice.Floppy returns the FLOPPY resource string. Each case
                // below pairs a member with the property of the same name.
                case BootDevice.Floppy:
                    return BootResources.BootOptionResources.FLOPPY;
                case BootDevice.HDD:
                    return BootResources.BootOptionResources.HDD;
                case BootDevice.ODD:
                    return BootResources.BootOptionResources.ODD;
                case BootDevice.SCSI:
                    return BootResources.BootOptionResources.SCSI;
                case BootDevice.D2D:
                    return BootResources.BootOptionResources.D2D;
                case BootDevice.LS120:
                    return BootResources.BootOptionResources.LS120;
                case BootDevice.PCMCIA:
                    return BootResources.BootOptionResources.PCMCIA;
                case BootDevice.NETBOOT:
                    return BootResources.BootOptionResources.NETBOOT;
                case BootDevice.ZIP:
                    return BootResources.BootOptionResources.ZIP;
                case BootDevice.CDROM1394:
                    return BootResources.BootOptionResources.CDROM1394;
                case BootDevice.USBHDD:
                    return BootResources.BootOptionResources.USBHDD;
                case BootDevice.USBCDROM:
                    return BootResources.BootOptionResources.USBCDROM;
                case BootDevice.USBFLOPPY:
                    return BootResources.BootOptionResources.USBFLOPPY;
                case BootDevice.USBFLASH:
                    return BootResources.BootOptionResources.USBFLASH;
                case BootDevice.SECONDHDD:
                    return BootResources.BootOptionResources.SECONDHDD;
                case BootDevice.USBZIP:
                    return BootResources.BootOptionResources.USBZIP;
                // USBOTHER and OTHER are separate members with separate strings. Neither one is
                // the fallback; unmatched codes still go to UNKNOWN.
                case BootDevice.USBOTHER:
                    return BootResources.BootOptionResources.USBOTHER;
                case BootDevice.OTHER:
                    return BootResources.BootOptionResources.OTHER;
                // Any code without a case, including firmware bytes cast to BootDevice that match
                // no listed member, falls back to the UNKNOWN string. This way every byte in the
                // boot sequence still gets a list entry.
                default:
                    return BootResources.BootOptionResources.UNKNOWN;
            }
        }
    }
}
