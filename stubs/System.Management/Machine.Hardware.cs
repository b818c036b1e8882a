// Stand-in for the WMI providers of the eSettings model: the hardware classes it queries,
// answered from this machine (Linux /sys, /proc, /etc). A class of devices this machine lacks
// answers no rows; a value it can't read is left empty.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    internal static partial class Machine
    {
        static IEnumerable<string> Dirs(string path, string pattern)
        {
            try { return Directory.GetFileSystemEntries(path, pattern).OrderBy(p => p, StringComparer.Ordinal).ToArray(); }
            catch (Exception) { return new string[0]; }
        }

        [Runtime.InteropServices.DllImport("libc")]
        static extern IntPtr realpath(string path, IntPtr resolved);

        [Runtime.InteropServices.DllImport("libc")]
        static extern void free(IntPtr p);

        // The sysfs path a link stands for (it names the bus: .../usb1/..., .../ata1/...).
        static string RealPath(string path)
        {
            try
            {
                IntPtr p = realpath(path, IntPtr.Zero);
                if (p == IntPtr.Zero)
                    return path;
                string real = Runtime.InteropServices.Marshal.PtrToStringAnsi(p);
                free(p);
                return real;
            }
            catch (Exception) { return path; }
        }

        static ulong ReadNumber(string path)
        {
            ulong n;
            return ulong.TryParse(Read(path), out n) ? n : 0;
        }

        static IEnumerable<IDictionary<string, object>> None()
        {
            yield break;
        }

        // Always this machine's one row.
        static IEnumerable<IDictionary<string, object>> ComputerSystemProduct()
        {
            yield return new Dictionary<string, object>
            {
                { "IdentifyingNumber", Dmi("product_serial") },
                { "Name", Dmi("product_name") },
                { "Vendor", Dmi("sys_vendor") },
                { "UUID", Dmi("product_uuid").ToUpperInvariant() },
            };
        }

        static IEnumerable<IDictionary<string, object>> OperatingSystem()
        {
            Match name = Regex.Match(Read("/etc/os-release"), @"^PRETTY_NAME=""?(?<v>[^""\n]*)", RegexOptions.Multiline);
            double uptime;
            double.TryParse(Read("/proc/uptime").Split(' ')[0], NumberStyles.Float, CultureInfo.InvariantCulture, out uptime);
            Match mem = Regex.Match(Read("/proc/meminfo"), @"^MemTotal:\s*(?<v>\d+)", RegexOptions.Multiline);
            yield return new Dictionary<string, object>
            {
                { "Caption", name.Success ? name.Groups["v"].Value : "Linux" },
                { "Version", Read("/proc/sys/kernel/osrelease") },
                { "LastBootUpTime", ManagementDateTimeConverter.ToDmtfDateTime(DateTime.Now.AddSeconds(-uptime)) },
                { "TotalVisibleMemorySize", mem.Success ? ulong.Parse(mem.Groups["v"].Value) : 0UL },
            };
        }

        static IEnumerable<IDictionary<string, object>> Bios()
        {
            DateTime date;
            string released = DateTime.TryParseExact(Dmi("bios_date"), "MM/dd/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                ? date.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "000000.000000+000" : "";
            yield return new Dictionary<string, object>
            {
                { "Manufacturer", Dmi("bios_vendor") },
                { "SMBIOSBIOSVersion", Dmi("bios_version") },
                { "ReleaseDate", released },
            };
        }

        static IEnumerable<IDictionary<string, object>> CDROMDrives()
        {
            foreach (string dev in Dirs("/sys/block", "sr*"))
            {
                string bus = RealPath(dev).Contains("/usb") ? "USBSTOR" : "SCSI";
                yield return new Dictionary<string, object>
                {
                    { "Caption", (Read(dev + "/device/vendor") + " " + Read(dev + "/device/model")).Trim() },
                    { "DeviceID", bus + @"\CDROM\" + Path.GetFileName(dev).ToUpperInvariant() },
                };
            }
        }

        // Disks with a device behind them (not loop, ram, device-mapper, ...); IDE for ATA, USB, else SCSI.
        static IEnumerable<IDictionary<string, object>> DiskDrives()
        {
            foreach (string dev in Dirs("/sys/block", "*"))
            {
                string name = Path.GetFileName(dev);
                if (name.StartsWith("sr") || !Directory.Exists(dev + "/device"))
                    continue;
                string path = RealPath(dev);
                yield return new Dictionary<string, object>
                {
                    { "Model", (Read(dev + "/device/vendor") + " " + Read(dev + "/device/model")).Trim() },
                    { "SerialNumber", Read(dev + "/device/serial") },
                    { "InterfaceType", path.Contains("/usb") ? "USB" : path.Contains("/ata") ? "IDE" : "SCSI" },
                    { "Size", ReadNumber(dev + "/size") * 512 },
                };
            }
        }

        // 16550-type UARTs the kernel found (type 0 is no port).
        static IEnumerable<IDictionary<string, object>> SerialPorts()
        {
            foreach (string tty in Dirs("/sys/class/tty", "ttyS*"))
            {
                int n;
                if (!int.TryParse(Path.GetFileName(tty).Substring(4), out n) || Read(tty + "/type") == "0" || Read(tty + "/type") == "")
                    continue;
                // MaxBaudRate is always 115200 here and Status and StatusInfo are always OK and 3,
                // whatever the port's state. WMI reports each port's own values.
                yield return new Dictionary<string, object>
                {
                    { "Name", string.Format("Communications Port (COM{0})", n + 1) },
                    { "DeviceID", "COM" + (n + 1) },
                    { "MaxBaudRate", 115200U },
                    { "Status", "OK" },
                    { "StatusInfo", (ushort)3 },
                };
            }
        }

        static IEnumerable<IDictionary<string, object>> ParallelPorts()
        {
            foreach (string port in Dirs("/proc/sys/dev/parport", "parport*"))
            {
                int n;
                if (!int.TryParse(Path.GetFileName(port).Substring(7), out n))
                    continue;
                // Status and StatusInfo are fixed values here, as they are for sound devices and
                // video controllers, whereas WMI reports the device's actual state.
                yield return new Dictionary<string, object>
                {
                    { "Name", string.Format("Printer Port (LPT{0})", n + 1) },
                    { "Status", "OK" },
                    { "StatusInfo", (ushort)3 },
                };
            }
        }

        // ALSA's cards: " 0 [PCH   ]: HDA-Intel - HDA Intel PCH".
        static IEnumerable<IDictionary<string, object>> SoundDevices()
        {
            foreach (Match m in Regex.Matches(Read("/proc/asound/cards"), @"^\s*\d+\s+\[[^\]]*\]:\s*(?:[^\n]*? - )?(?<v>[^\n]*)$", RegexOptions.Multiline))
                yield return new Dictionary<string, object>
                {
                    { "Name", m.Groups["v"].Value.Trim() },
                    { "Status", "OK" },
                    { "StatusInfo", (ushort)3 },
                };
        }

        // DRM cards: the driver's name, the first mode of a connected output, the frame buffer depth.
        static IEnumerable<IDictionary<string, object>> VideoControllers()
        {
            foreach (string card in Dirs("/sys/class/drm", "card*"))
            {
                if (Path.GetFileName(card).Contains("-"))
                    continue;
                Match driver = Regex.Match(Read(card + "/device/uevent"), @"^DRIVER=(?<v>.*)$", RegexOptions.Multiline);
                int x = 0, y = 0;
                foreach (string output in Dirs("/sys/class/drm", Path.GetFileName(card) + "-*"))
                {
                    Match mode = Regex.Match(Read(output + "/modes"), @"^(?<x>\d+)x(?<y>\d+)");
                    if (Read(output + "/status") == "connected" && mode.Success)
                    {
                        x = int.Parse(mode.Groups["x"].Value);
                        y = int.Parse(mode.Groups["y"].Value);
                        break;
                    }
                }
                yield return new Dictionary<string, object>
                {
                    { "Name", driver.Success ? driver.Groups["v"].Value : Path.GetFileName(card) },
                    { "AdapterRAM", (uint)Math.Min(ReadNumber(card + "/device/mem_info_vram_total"), uint.MaxValue) },
                    { "CurrentHorizontalResolution", (uint)x },
                    { "CurrentVerticalResolution", (uint)y },
                    { "CurrentBitsPerPixel", (uint)ReadNumber("/sys/class/graphics/fb0/bits_per_pixel") },
                    { "Status", "OK" },
                    { "StatusInfo", (ushort)3 },
                };
            }
        }

        // Design capacity in mAh; chemistry as CIM codes (6 Li-ion, 8 Li-poly, ...).
        static IEnumerable<IDictionary<string, object>> Batteries()
        {
            foreach (string supply in Dirs("/sys/class/power_supply", "*"))
            {
                if (Read(supply + "/type") != "Battery")
                    continue;
                string tech = Read(supply + "/technology");
                ushort chemistry = tech == "Li-ion" ? (ushort)6 : tech == "Li-poly" ? (ushort)8 : tech == "NiMH" ? (ushort)5
                    : tech == "NiCd" ? (ushort)4 : (ushort)2;
                ulong design = ReadNumber(supply + "/charge_full_design");
                // DesignCapacity is a string in mAh here, and empty when the value is unknown.
                // Win32_Battery gives it as a uint32 in mWh, so callers get neither the type nor
                // the unit that WMI gives.
                yield return new Dictionary<string, object>
                {
                    { "DesignCapacity", design > 0 ? (design / 1000).ToString() : "" },
                    { "Chemistry", chemistry },
                };
            }
        }

        // root\WMI: the raw SMBIOS table; no instance where the firmware's table can't be read.
        static IEnumerable<IDictionary<string, object>> RawSMBiosTables()
        {
            byte[] table;
            try { table = File.ReadAllBytes("/sys/firmware/dmi/tables/DMI"); }
            catch (Exception) { yield break; }
            if (table.Length == 0)
                yield break;
            // Only InstanceName and SMBiosData are given. The WMI class also has
            // SmbiosMajorVersion, SmbiosMinorVersion, DmiRevision, Size and Used20CallingMethod,
            // and reading any of them here throws Not found.
            yield return new Dictionary<string, object>
            {
                { "InstanceName", "SMBiosData" },
                { "SMBiosData", table },
            };
        }
    }
}
