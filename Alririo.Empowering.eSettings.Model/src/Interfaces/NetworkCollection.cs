using System;
using System.Collections;
using System.Management;
using System.Threading;
using Alririo.Empowering.eSettings.Model.Interfaces.Computer;

namespace Alririo.Empowering.eSettings.Model.Interfaces
{
    /// <summary>
    /// Network adapters of the computer. OnNetInfoUpdate reports a re-read adapter list;
    /// OnNetPerfUpdate ticks every second while NetPerfUpdateEnabled, for the traffic counters.
    /// </summary>
    public class NetworkCollection : CollectionBase, IDisposable
    {
        /// <summary>
        /// Adapter change watcher, set by the provider.
        /// </summary>
        protected ManagementEventWatcher watcher = null;

        private readonly object listLock = new object();
        private Timer perfTimer = null;
        private int perfInterval = 1000;

        public event UpdateEventHandler OnNetPerfUpdate;
        public event UpdateEventHandler OnNetInfoUpdate;

        public void Add(INetwork item)
        {
            List.Add(item);
        }

        public INetwork this[int index]
        {
            get { return (INetwork)List[index]; }
        }

        public virtual bool NetInfoUpdateEnabled { get; set; }

        public virtual bool NetPerfUpdateEnabled
        {
            get { return perfTimer != null; }
            set
            {
                lock (listLock)
                {
                    if (value && perfTimer == null)
                        perfTimer = new Timer(perfTick, null, perfInterval, perfInterval);
                    else if (!value && perfTimer != null)
                    {
                        perfTimer.Dispose();
                        perfTimer = null;
                    }
                }
            }
        }

        private void perfTick(object state)
        {
            UpdateEventHandler handler = OnNetPerfUpdate;
            if (handler != null)
                handler(this, new UpdateEventArgs(UpdatedItem.NETWORKPERF));
        }

        /// <summary>
        /// Reports a re-read adapter list; the provider re-reads it first.
        /// </summary>
        public virtual void UpdateInformation()
        {
            UpdateEventHandler handler = OnNetInfoUpdate;
            if (handler != null)
                handler(this, new UpdateEventArgs(UpdatedItem.NETWORK));
        }

        /// <summary>
        /// Holds the list still while a reader walks it.
        /// </summary>
        public void GetLock()
        {
            Monitor.Enter(listLock);
        }

        public void ReleaseLock()
        {
            Monitor.Exit(listLock);
        }

        public virtual void Dispose()
        {
            NetPerfUpdateEnabled = false;
        }
    }
}
