using System;
using System.Collections;
using System.Management;

namespace Alririo.Empowering.eSettings.Model.Interfaces
{
    /// <summary>
    /// A device list that a WMI event watcher can keep current: while WatcherEnable is true, the
    /// provider's watcher refreshes the list and OnUpdate is raised.
    /// </summary>
    public abstract class WatchedCollection : CollectionBase
    {
        /// <summary>
        /// Set by Watch; null when the list is never refreshed.
        /// </summary>
        private ManagementEventWatcher watcher = null;
        private bool watcherEnable = false;

        public event EventHandler OnUpdate;

        public virtual bool WatcherEnable
        {
            get { return watcherEnable; }
            set
            {
                lock (this)
                {
                    if (watcher != null && value != watcherEnable)
                    {
                        if (value)
                            watcher.Start();
                        else
                            watcher.Stop();
                    }
                    watcherEnable = value;
                }
            }
        }

        /// <summary>
        /// Reads the list, and makes the provider's watcher on the WMI class read it again and
        /// report the refreshed list.
        /// </summary>
        protected void Watch(string wmiClass, Action read)
        {
            read();
            watcher = new ManagementEventWatcher(new WqlEventQuery("Select * from __InstanceOperationEvent WITHIN 5 "
                + "WHERE TargetInstance ISA \"" + wmiClass + "\""));
            watcher.EventArrived += delegate
            {
                lock (this)
                {
                    Clear();
                    read();
                }
                EventHandler handler = OnUpdate;
                if (handler != null)
                    handler(this, EventArgs.Empty);
            };
        }
    }
}
