namespace Alririo.Empowering.eSettings.Model.Interfaces
{
    /// <summary>
    /// Enumerated states on whether bios features are ok, and if
    /// they're not, the POST audible error.
    /// </summary>
    public enum BiosFeature
    {
        /// <summary>
        /// Bios feature is not supported.
        /// </summary>
        NotSupported,
        /// <summary>
        /// Names after NotSupported are BIOS characteristic flags; their order sets their numeric
        /// values, so inserting or reordering entries changes the values stored or compared
        /// elsewhere.
        /// </summary>
        ISA,
        MCA,
        EISA,
        PCI,
        PCMCIA,
        PlugNPlay,
        APM,
        BIOSUPGRADEABLE,
        BIOSSHADOWING,
        VLVESA,
        ESCD,
        BOOTFROMCD,
        SELECTBOOT,
        BIOSROMSOCKETED,
        BOOTFROMPCMCIA,
        EDD,
        INT13NEC9800,
        INT13TOSHIBA,
        INT13525360KB,
        INT1352512MB,
        INT1335720KB,
        INT1335288MB,
        INT5PRINTSCREEN,
        INT98042KEYBOARD,
        INT14SERIAL,
        INT17PRINTER,
        INT10CGAMONO,
        NEC_PC98,
        ACPI,
        USBLEGACY,
        AGP,
        I2OBOOT,
        LS120BOOT,
        ATAPIZIPBOOT,
        /// <summary>
        /// The leading underscore is needed because a C# identifier cannot start with a digit.
        /// </summary>
        _1394BOOT,
        SMARTBATTERY,
        BIOSBOOTSPEC,
        FNKEYNETBOOT
    }
}
