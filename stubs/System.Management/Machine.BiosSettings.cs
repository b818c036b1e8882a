// Stand-in for the vendor's BIOS settings device (WMI class BiosSettings in root\WMI): asset tag,
// passwords (0 Supervisor, 1 Administrator, 2 User), boot sequence and fast boot. The settings are
// kept in ~/.bios-settings so that what is set is read back. A new device boots from the drives
// and network this machine has.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
    internal static partial class Machine
    {
        static readonly object biosLock = new object();

        static string BiosSettingsFile
        {
            get
            {
                string home = Environment.GetEnvironmentVariable("HOME");
                return Path.Combine(string.IsNullOrEmpty(home) ? Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) : home, ".bios-settings");
            }
        }

        static Dictionary<string, string> LoadBios()
        {
            var settings = new Dictionary<string, string>();
            if (File.Exists(BiosSettingsFile))
                foreach (string line in File.ReadAllLines(BiosSettingsFile))
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0)
                        settings[line.Substring(0, eq)] = line.Substring(eq + 1);
                }
            if (!settings.ContainsKey("BootSequence"))
            {
                // Boot device codes: 0 floppy, 1 hard disk, 2 optical drive, 7 network.
                var boot = new List<byte>();
                if (Dirs("/sys/block", "fd*").Any()) boot.Add(0);
                if (Dirs("/sys/block", "*").Any(d => !Path.GetFileName(d).StartsWith("sr") && Directory.Exists(d + "/device"))) boot.Add(1);
                if (Dirs("/sys/block", "sr*").Any()) boot.Add(2);
                if (Dirs("/sys/class/net", "*").Any(d => Path.GetFileName(d) != "lo")) boot.Add(7);
                settings["BootSequence"] = BitConverter.ToString(boot.ToArray());
            }
            return settings;
        }

        static void SaveBios(Dictionary<string, string> settings)
        {
            File.WriteAllLines(BiosSettingsFile, settings.Select(p => p.Key + "=" + p.Value).ToArray());
        }

        static IEnumerable<IDictionary<string, object>> BiosSettings()
        {
            Dictionary<string, string> s;
            lock (biosLock) { s = LoadBios(); }
            string tag, fast, boot = s["BootSequence"];
            s.TryGetValue("AssetTag", out tag);
            s.TryGetValue("FastBoot", out fast);
            yield return new Dictionary<string, object>
            {
                { "InstanceName", "BIOS" },
                { "AssetTag", tag ?? "" },
                { "FastBoot", fast == "1" },
                { "BootSequence", boot == "" ? new byte[0] : boot.Split('-').Select(b => Convert.ToByte(b, 16)).ToArray() },
            };
        }

        /// <summary>Runs a method of a WMI class; only the BIOS settings device has methods.</summary>
        internal static object Invoke(string wmiClass, string method, object[] args)
        {
            if (!string.Equals(wmiClass, "BiosSettings", StringComparison.OrdinalIgnoreCase))
                throw new ManagementException("Invalid method");
            lock (biosLock)
            {
                Dictionary<string, string> s = LoadBios();
                string key = args.Length > 0 && args[0] is int ? "Password" + args[0] : null;
                string current;
                bool result = true;
                switch (method)
                {
                    case "SetAssetTag": s["AssetTag"] = (string)args[0]; break;
                    case "SetFastBoot": s["FastBoot"] = (bool)args[0] ? "1" : "0"; break;
                    case "SetBootSequence": s["BootSequence"] = BitConverter.ToString((byte[])args[0]); break;
                    case "SetBootPreset": s["BootPreset"] = args[0].ToString(); break;
                    case "SetPassword": s[key] = (string)args[1]; break;
                    case "CheckPassword": return s.TryGetValue(key, out current) && current == (string)args[1];
                    case "PasswordExists": return s.TryGetValue(key, out current) && current != "";
                    case "RemovePassword":
                        s.Remove(key);
                        // Without a supervisor password there is no user password either.
                        if ((int)args[0] == 0)
                            s.Remove("Password2");
                        break;
                    default: throw new ManagementException("Invalid method");
                }
                SaveBios(s);
                return result;
            }
        }
    }
}
