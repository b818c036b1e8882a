/*
 * Reads processor names from the local machine registry and, if any contains "Celeron" or
 * "celeron", records that animation should stop. It then writes an "Animation" value and an
 * "Alririo" flag under a software key. Main must run the processor check first, because
 * CheckMachineType reads the shared stopAnimation field that the check sets. The flag is 1 when
 * any WMI Win32_ComputerSystem entry reports a manufacturer beginning with "alririo", and 0
 * otherwise.
 */
using System;
using Microsoft.Win32;
using System.Management;

namespace WMIAlririoCheck
{
    class WMIAlririoCheck
    {
        static readonly string ETFReg = @"Software\Alririo\Empowering Technology 2.0\Framework";
        static readonly string CPUReg = @"Hardware\Description\System\CentralProcessor";

        /// <summary>
        /// The filters are matched case-sensitively, so only these two casings are caught:
        /// "CELERON" would not match.
        /// </summary>
        static readonly string filter1 = "Celeron";
        static readonly string filter2 = "celeron";

        /// <summary>
        /// Set only by CheckProcessorType and read by CheckMachineType; it stays false when no
        /// processor name matches.
        /// </summary>
        static bool stopAnimation = false;

        [STAThread]
        static void Main(string[] args)
        {
            CheckProcessorType();
            CheckMachineType();
        }

        static void CheckMachineType()
        {

            const bool STOP = true;
            // Opened writable; if the key is absent, nothing is written, neither Animation nor
            // Alririo.
            RegistryKey regkey = Registry.LocalMachine.OpenSubKey(ETFReg, true);
            if (regkey != null)
            {

                switch (stopAnimation)
                {
                    case false:
                        regkey.SetValue("Animation", "Enabled"); Console.WriteLine(string.Format("Enable animation"));
                        break;
                    case STOP:
                        regkey.SetValue("Animation", "Disabled"); Console.WriteLine(string.Format("Disable animation"));
                        break;
                    default:
                        regkey.SetValue("Animation", "Enabled"); Console.WriteLine(string.Format("Enable animation"));
                        break;
                }


                ManagementObjectSearcher Win32Computer = new ManagementObjectSearcher("Select * from Win32_ComputerSystem");

                foreach (ManagementObject computerObject in Win32Computer.Get())
                {
                    string strMachineType = computerObject["Manufacturer"].ToString().ToLower();
                    // The manufacturer name is lowercased first, so any casing of "alririo" at its
                    // start matches.
                    if (strMachineType.StartsWith("alririo"))
                    {
                        regkey.SetValue("Alririo", 1);
                        // Returns at the first matching manufacturer, so the fallback that writes
                        // 0 below is skipped.
                        return;
                    }
                }
            }
            // Reached when no manufacturer matched, writing 0 so that an earlier 1 is overwritten.
            if (regkey != null)
                regkey.SetValue("Alririo", 0);
            return;
        }

        static void CheckProcessorType()
        {
            RegistryKey regkey = Registry.LocalMachine.OpenSubKey(CPUReg, false);
            if (regkey != null)
            {
                Console.WriteLine(string.Format("Succeed to open {0}", CPUReg));

                // Each subkey is one processor entry, such as "0" or "1".
                string[] ProcessorSubKeys = regkey.GetSubKeyNames();
                foreach (string item in ProcessorSubKeys)
                {
                    RegistryKey reg_Processor = regkey.OpenSubKey(item, false);
                    if (reg_Processor != null)
                    {
                        Console.WriteLine(string.Format("Succeed to open {0}\\{1}", CPUReg, item));

                        object ProcessorName = reg_Processor.GetValue("ProcessorNameString", null);
                        // Skips entries whose name value is missing or empty.
                        if (ProcessorName != null && ProcessorName.ToString() != string.Empty)
                        {

                            Console.WriteLine(string.Format("Get processor name {0}", ProcessorName.ToString()));
                            if (ProcessorName.ToString().IndexOf(filter1) > -1 || ProcessorName.ToString().IndexOf(filter2) > -1)
                            {
                                Console.WriteLine(string.Format("Stop animation"));

                                stopAnimation = true;
                                // One match is enough, so the remaining processors are not
                                // inspected.
                                break;
                            }
                        }
                    }
                }
                regkey.Close();
            }


        }
    }
}
