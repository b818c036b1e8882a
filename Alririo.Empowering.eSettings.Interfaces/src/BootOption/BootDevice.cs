/*
 * Numbers the kinds of boot device; the underlying type is byte, so each value, 0 to 17 and 0xff,
 * fits in one byte.
 */
namespace Alririo.Empowering.eSettings.Interfaces.BootOption
{

    public enum BootDevice : byte
    {
        Floppy          = 0,
        HDD             = 1,
        ODD             = 2,
        SCSI            = 3,
        D2D             = 4,
        LS120           = 5,
        PCMCIA          = 6,
        NETBOOT         = 7,
        ZIP             = 8,
        CDROM1394       = 9,
        USBHDD          = 10,
        USBCDROM        = 11,
        USBFLOPPY       = 12,
        USBFLASH        = 13,
        SECONDHDD       = 14,
        USBZIP          = 15,
        USBOTHER        = 16,
        OTHER           = 17,
        TERMINATOR      = 0xff
    }
}
