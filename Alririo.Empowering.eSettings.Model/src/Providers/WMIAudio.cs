/*
 * Lists sound devices from WMI Win32_SoundDevice as WMIAudio items carrying name, status text and
 * the StatusInfo mapped by WMIStatus. The constructor hands load to the inherited Watch for that
 * class, and load is what queries WMI and fills the list.
 */
using System.Management;
using Alririo.Empowering.eSettings.Model.Interfaces;
using Alririo.Empowering.eSettings.Model.Providers.WMIDefinitions;

namespace Alririo.Empowering.eSettings.Model.Providers
{
    /// <summary>
    /// One sound device (Win32_SoundDevice).
    /// </summary>
    public class WMIAudio : IAudio
    {
        private string name;
        private string status;
        private StatusInfo statusInfo;

        public WMIAudio(string name, string status, StatusInfo statusInfo)
        {
            this.name = name;
            this.status = status;
            this.statusInfo = statusInfo;
        }

        public string Name { get { return name; } }
        public string Status { get { return status; } }
        public StatusInfo StatusInfo { get { return statusInfo; } }
    }

    /// <summary>
    /// Sound devices, kept current by a watcher on Win32_SoundDevice while WatcherEnable is set.
    /// </summary>
    public class WMIAudioCollection : IAudioCollection
    {
        public WMIAudioCollection() : base()
        {
            // Watch is given the class name together with load, which runs the query.
            Watch("Win32_SoundDevice", load);
        }

        /// <summary>
        /// Convert.ToString turns a missing property into an empty string rather than null. load
        /// only appends and never clears the list.
        /// </summary>
        private void load()
        {
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_SoundDevice"))
                foreach (ManagementObject mo in searcher.Get())
                    Add(new WMIAudio(System.Convert.ToString(mo["Name"]), System.Convert.ToString(mo["Status"]),
                        WMIStatus.GetStatusInfo(System.Convert.ToString(mo["StatusInfo"]))));
        }
    }
}
