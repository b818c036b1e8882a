namespace Alririo.Empowering.eSettings.Presenter.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal sealed class SysInfoStringsResources {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private SysInfoStringsResources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((object.ReferenceEquals(resourceMan, null))) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Alririo.Empowering.eSettings.Presenter.Resources.SysInfoStrings", typeof(SysInfoStringsResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MB Serial.
        /// </summary>
        public static string MBSerial {
            get {
                return ResourceManager.GetString("MBSerial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Memory.
        /// </summary>
        public static string Memory {
            get {
                return ResourceManager.GetString("Memory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Memory Type.
        /// </summary>
        public static string MemoryType {
            get {
                return ResourceManager.GetString("MemoryType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not Installed.
        /// </summary>
        public static string NotInstalled {
            get {
                return ResourceManager.GetString("NotInstalled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Infrared.
        /// </summary>
        public static string Infrared {
            get {
                return ResourceManager.GetString("Infrared", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connected.
        /// </summary>
        public static string Connected {
            get {
                return ResourceManager.GetString("Connected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Supported Memory Voltage.
        /// </summary>
        public static string SupportedMemVolt {
            get {
                return ResourceManager.GetString("SupportedMemVolt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audio Device.
        /// </summary>
        public static string AudioDevice {
            get {
                return ResourceManager.GetString("AudioDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Gateway.
        /// </summary>
        public static string DefaultGateway {
            get {
                return ResourceManager.GetString("DefaultGateway", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bluetooth(R).
        /// </summary>
        public static string Blutooth {
            get {
                return ResourceManager.GetString("Blutooth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MAC Address.
        /// </summary>
        public static string MACAddr {
            get {
                return ResourceManager.GetString("MACAddr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Memory.
        /// </summary>
        public static string SystemMemory {
            get {
                return ResourceManager.GetString("SystemMemory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MB Model.
        /// </summary>
        public static string MBModel {
            get {
                return ResourceManager.GetString("MBModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to External Clock.
        /// </summary>
        public static string ExternalClock {
            get {
                return ResourceManager.GetString("ExternalClock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RAM Size.
        /// </summary>
        public static string RamSize {
            get {
                return ResourceManager.GetString("RamSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Supported Max Capacity.
        /// </summary>
        public static string SupportedMaxMem {
            get {
                return ResourceManager.GetString("SupportedMaxMem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Installed Size.
        /// </summary>
        public static string InstalledSize {
            get {
                return ResourceManager.GetString("InstalledSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial Port.
        /// </summary>
        public static string SerialPort {
            get {
                return ResourceManager.GetString("SerialPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable.
        /// </summary>
        public static string Enable {
            get {
                return ResourceManager.GetString("Enable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CD/DVD.
        /// </summary>
        public static string CDDVD {
            get {
                return ResourceManager.GetString("CDDVD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processor.
        /// </summary>
        public static string Processor {
            get {
                return ResourceManager.GetString("Processor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serial Number.
        /// </summary>
        public static string SerialNumber {
            get {
                return ResourceManager.GetString("SerialNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manufacturer.
        /// </summary>
        public static string Manufacturer {
            get {
                return ResourceManager.GetString("Manufacturer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DHCP Enabled.
        /// </summary>
        public static string DHCPEnabled {
            get {
                return ResourceManager.GetString("DHCPEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ethernet.
        /// </summary>
        public static string EthernetCard {
            get {
                return ResourceManager.GetString("EthernetCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Memory Size.
        /// </summary>
        public static string CurrentMemSize {
            get {
                return ResourceManager.GetString("CurrentMemSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Screen Resolution.
        /// </summary>
        public static string ScreenRes {
            get {
                return ResourceManager.GetString("ScreenRes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to L2 Cache.
        /// </summary>
        public static string L2Cache {
            get {
                return ResourceManager.GetString("L2Cache", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Driver Version.
        /// </summary>
        public static string DriverVer {
            get {
                return ResourceManager.GetString("DriverVer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Color Quality.
        /// </summary>
        public static string ColorQuality {
            get {
                return ResourceManager.GetString("ColorQuality", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MB BIOS.
        /// </summary>
        public static string MBBios {
            get {
                return ResourceManager.GetString("MBBios", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enabled.
        /// </summary>
        public static string Enabled {
            get {
                return ResourceManager.GetString("Enabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Connection Status.
        /// </summary>
        public static string ConnectionStatus {
            get {
                return ResourceManager.GetString("ConnectionStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cores.
        /// </summary>
        public static string Cores {
            get {
                return ResourceManager.GetString("Cores", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Memory Slots.
        /// </summary>
        public static string MemorySlots {
            get {
                return ResourceManager.GetString("MemorySlots", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Memory Error Detection Method.
        /// </summary>
        public static string MemErrorDetectionMethod {
            get {
                return ResourceManager.GetString("MemErrorDetectionMethod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Summary.
        /// </summary>
        public static string Summary {
            get {
                return ResourceManager.GetString("Summary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bus Speed.
        /// </summary>
        public static string BusSpeed {
            get {
                return ResourceManager.GetString("BusSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Cache.
        /// </summary>
        public static string DataCache {
            get {
                return ResourceManager.GetString("DataCache", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disabled.
        /// </summary>
        public static string Disabled {
            get {
                return ResourceManager.GetString("Disabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subnet Mask.
        /// </summary>
        public static string SubnetMask {
            get {
                return ResourceManager.GetString("SubnetMask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stepping.
        /// </summary>
        public static string Stepping {
            get {
                return ResourceManager.GetString("Stepping", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processor Name.
        /// </summary>
        public static string ProcessorName {
            get {
                return ResourceManager.GetString("ProcessorName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Video.
        /// </summary>
        public static string Video {
            get {
                return ResourceManager.GetString("Video", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modem.
        /// </summary>
        public static string ModemCard {
            get {
                return ResourceManager.GetString("ModemCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bios Information.
        /// </summary>
        public static string BiosInformation {
            get {
                return ResourceManager.GetString("BiosInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Supported.
        /// </summary>
        public static string Supported {
            get {
                return ResourceManager.GetString("Supported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Motherboard Information.
        /// </summary>
        public static string MotherboardInformation {
            get {
                return ResourceManager.GetString("MotherboardInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to L1 Cache.
        /// </summary>
        public static string L1Cache {
            get {
                return ResourceManager.GetString("L1Cache", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HT Status.
        /// </summary>
        public static string HTStatus {
            get {
                return ResourceManager.GetString("HTStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        public static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dual.
        /// </summary>
        public static string DualCore {
            get {
                return ResourceManager.GetString("DualCore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Firmware Version.
        /// </summary>
        public static string FirmwareVer {
            get {
                return ResourceManager.GetString("FirmwareVer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Slot.
        /// </summary>
        public static string Slot {
            get {
                return ResourceManager.GetString("Slot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Slot Installed Size.
        /// </summary>
        public static string SlotInstalledSize {
            get {
                return ResourceManager.GetString("SlotInstalledSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Video Memory.
        /// </summary>
        public static string VideoMemory {
            get {
                return ResourceManager.GetString("VideoMemory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wireless.
        /// </summary>
        public static string WirelessCard {
            get {
                return ResourceManager.GetString("WirelessCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Memory.
        /// </summary>
        public static string TotalMemory {
            get {
                return ResourceManager.GetString("TotalMemory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Network.
        /// </summary>
        public static string Network {
            get {
                return ResourceManager.GetString("Network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link Speed.
        /// </summary>
        public static string LinkSpeed {
            get {
                return ResourceManager.GetString("LinkSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parallel Port.
        /// </summary>
        public static string ParallelPort {
            get {
                return ResourceManager.GetString("ParallelPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BIOS Memory Size.
        /// </summary>
        public static string BIOSMemSize {
            get {
                return ResourceManager.GetString("BIOSMemSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status.
        /// </summary>
        public static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IP Address.
        /// </summary>
        public static string IPAddr {
            get {
                return ResourceManager.GetString("IPAddr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Execution Trace Cache.
        /// </summary>
        public static string ExecutionTraceCache {
            get {
                return ResourceManager.GetString("ExecutionTraceCache", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not Supported.
        /// </summary>
        public static string NotSupported {
            get {
                return ResourceManager.GetString("NotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disconnected.
        /// </summary>
        public static string Disconnected {
            get {
                return ResourceManager.GetString("Disconnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operating System.
        /// </summary>
        public static string OperatingSystem {
            get {
                return ResourceManager.GetString("OperatingSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hard Drive.
        /// </summary>
        public static string HardDrive {
            get {
                return ResourceManager.GetString("HardDrive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Memory Error Correction Method.
        /// </summary>
        public static string MemErrorCorrectionMemthod {
            get {
                return ResourceManager.GetString("MemErrorCorrectionMemthod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Video Device.
        /// </summary>
        public static string VideoDevice {
            get {
                return ResourceManager.GetString("VideoDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BIOS Version.
        /// </summary>
        public static string BIOSVersion {
            get {
                return ResourceManager.GetString("BIOSVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Device Name.
        /// </summary>
        public static string DeviceName {
            get {
                return ResourceManager.GetString("DeviceName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BIOS Releasle Date.
        /// </summary>
        public static string BIOSReleleaseDate {
            get {
                return ResourceManager.GetString("BIOSReleleaseDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Supported Memory Speed.
        /// </summary>
        public static string SupportedMemSpeed {
            get {
                return ResourceManager.GetString("SupportedMemSpeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Audio.
        /// </summary>
        public static string Audio {
            get {
                return ResourceManager.GetString("Audio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BIOS Vendor.
        /// </summary>
        public static string BIOSVendor {
            get {
                return ResourceManager.GetString("BIOSVendor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Supported Memory Type.
        /// </summary>
        public static string SupportedMemType {
            get {
                return ResourceManager.GetString("SupportedMemType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Product Name.
        /// </summary>
        public static string ProductName {
            get {
                return ResourceManager.GetString("ProductName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disable.
        /// </summary>
        public static string Disable {
            get {
                return ResourceManager.GetString("Disable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UUID.
        /// </summary>
        public static string UUID {
            get {
                return ResourceManager.GetString("UUID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chipset.
        /// </summary>
        public static string Chipset {
            get {
                return ResourceManager.GetString("Chipset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Web Camera.
        /// </summary>
        public static string WebcamDevice {
            get {
                return ResourceManager.GetString("WebcamDevice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Battery.
        /// </summary>
        public static string Battery {
            get {
                return ResourceManager.GetString("Battery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit Asset Tag.
        /// </summary>
        public static string EditAssetTag {
            get {
                return ResourceManager.GetString("EditAssetTag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FSB.
        /// </summary>
        public static string FSB {
            get {
                return ResourceManager.GetString("FSB", resourceCulture);
            }
        }
    }
}
