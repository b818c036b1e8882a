// Stand-in for the WMI providers: each WMI class the program queries, answered from this machine's own
// data (Linux: /sys/class/dmi/id, /proc, /etc). What cannot be read is left empty, never made up.
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    internal static partial class Machine
    {
        delegate IEnumerable<IDictionary<string, object>> Provider();

        static readonly Dictionary<string, Provider> Providers = new Dictionary<string, Provider>(StringComparer.OrdinalIgnoreCase)
        {
            { "Win32_ComputerSystem", ComputerSystem },
            { "Win32_ComputerSystemProduct", ComputerSystemProduct },
            { "Win32_OperatingSystem", OperatingSystem },
            { "Win32_BIOS", Bios },
            { "Win32_CDROMDrive", CDROMDrives },
            { "Win32_DiskDrive", DiskDrives },
            { "Win32_SerialPort", SerialPorts },
            { "Win32_ParallelPort", ParallelPorts },
            { "Win32_InfraredDevice", None },
            { "Win32_POTSModem", None },
            { "Win32_SoundDevice", SoundDevices },
            { "Win32_VideoController", VideoControllers },
            { "Win32_Battery", Batteries },
            { "MSSmBios_RawSMBiosTables", RawSMBiosTables },
            { "BiosSettings", BiosSettings },
        };

        internal static IEnumerable<IDictionary<string, object>> Rows(string wmiClass)
        {
            Provider provider;
            if (!Providers.TryGetValue(wmiClass, out provider))
                throw new ManagementException("Invalid class");
            return provider();
        }

        /// <summary>Reads a file of this machine, trimmed; empty where it can't be read.</summary>
        internal static string Read(string path)
        {
            try { return File.ReadAllText(path).Trim(); }
            catch (Exception) { return ""; }
        }

        static string Dmi(string name) { return Read("/sys/class/dmi/id/" + name); }

        // Always this machine's one row.
        static IEnumerable<IDictionary<string, object>> ComputerSystem()
        {
            yield return new Dictionary<string, object>
            {
                { "Manufacturer", Dmi("sys_vendor") },
                { "Model", Dmi("product_name") },
                { "Name", Environment.MachineName },
            };
        }
    }
}
