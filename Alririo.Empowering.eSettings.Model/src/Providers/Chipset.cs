/*
 * Finds the chipset name by scanning the PCI device keys under HKLM for one whose name contains
 * CC_0600 and taking the first instance with a non-empty DeviceDesc. All the work happens in the
 * constructor, and Name keeps "Unknown" when the key is missing or nothing matches.
 */
using Microsoft.Win32;

namespace Alririo.Empowering.eSettings.Model.Providers
{
    /// <summary>
    /// The chipset, named by its host bridge (PCI class 0600) in the registry's PCI device list.
    /// </summary>
    public class Chipset
    {
        private const string pciKey = @"SYSTEM\CurrentControlSet\Enum\PCI";
        private string name = "Unknown";

        public Chipset()
        {
            using (RegistryKey pci = Registry.LocalMachine.OpenSubKey(pciKey))
            {
                if (pci == null)
                    return;
                foreach (string device in pci.GetSubKeyNames())
                {
                    // Upper-casing the key name makes the match on the class code
                    // case-insensitive.
                    if (device.ToUpperInvariant().IndexOf("CC_0600") < 0)
                        continue;
                    // The first non-empty description ends the whole search through the return, so
                    // later instances and devices are never read.
                    using (RegistryKey dev = pci.OpenSubKey(device))
                        foreach (string instance in dev.GetSubKeyNames())
                            using (RegistryKey inst = dev.OpenSubKey(instance))
                            {
                                string desc = inst.GetValue("DeviceDesc", "") as string;
                                if (!string.IsNullOrEmpty(desc))
                                {
                                    // DeviceDesc may be "@file.inf,%key%;Text": the text follows the last ';'.
                                    name = desc.Substring(desc.LastIndexOf(';') + 1);
                                    return;
                                }
                            }
                }
            }
        }

        public string Name { get { return name; } }
    }
}
