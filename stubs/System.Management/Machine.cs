// Stand-in for the WMI providers: each WMI class the program queries, answered from this machine's own
// data (Linux: /sys/class/dmi/id, /proc, /etc). What cannot be read is left empty, never made up.
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    internal static class Machine
    {
        delegate IEnumerable<IDictionary<string, object>> Provider();

        static readonly Dictionary<string, Provider> Providers = new Dictionary<string, Provider>(StringComparer.OrdinalIgnoreCase)
        {
            { "Win32_ComputerSystem", ComputerSystem },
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
