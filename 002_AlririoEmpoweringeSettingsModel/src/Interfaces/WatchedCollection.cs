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
        /// Set by the provider; null when the list is never refreshed.
        /// </summary>
        protected ManagementEventWatcher watcher = null;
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
        /// Reports a refreshed list.
        /// </summary>
        protected void Update()
        {
            EventHandler handler = OnUpdate;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
