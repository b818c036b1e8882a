/*
 * Shared base of the sensor providers. The subclass constructor fills temps and tachos, and a
 * background thread started by UpdateEnabled sleeps for updateInterval, calls the subclass's
 * updateReadings and raises OnUpdate, looping until updates are disabled. Callers get the live
 * TemperatureData and TachoData objects, which each poll updates in place. Close, and through it
 * Dispose, only stops polling; subclasses add their own release.
 */
using System;
using System.Threading;
using Alririo.Empowering.eSettings.Model.Interfaces;
using Alririo.Empowering.eSettings.Model.Interfaces.Computer;
using log4net;

namespace Alririo.Empowering.eSettings.Model.Providers
{
    /// <summary>
    /// What the SMSC and Intel QST sensors share: their readings, polled on a background thread
    /// while updates are enabled, and the limits set on them.
    /// </summary>
    public abstract class PolledSensor : ISensor
    {
        private readonly ILog logger;
        private readonly string name;
        protected TemperatureData[] temps;
        protected TachoData[] tachos;
        /// <summary>
        /// Milliseconds between polls; subclasses may replace it in their constructor before
        /// polling starts.
        /// </summary>
        protected int updateInterval = 3000;
        private bool updateEnabled = false;
        private Thread updateWorkerThread = null;
        /// <summary>
        /// Guards updateEnabled and updateWorkerThread together, so that checking for a thread and
        /// starting one happen as a single step.
        /// </summary>
        private readonly object updateEnableLock = new object();

        public event UpdateEventHandler OnUpdate;

        protected PolledSensor(string name)
        {
            this.name = name;
            logger = LogManager.GetLogger(name + " Sensor");
        }

        protected abstract void updateReadings();

        public int Init()
        {
            return 0;
        }

        public bool UpdateEnabled
        {
            get { lock (updateEnableLock) { return updateEnabled; } }
            // Enabling starts a thread only when no thread is recorded, so repeated true
            // assignments start one poller. Disabling clears the reference, and the running thread
            // exits when its loop next reads the flag, which is after its current sleep and
            // refresh.
            set
            {
                lock (updateEnableLock)
                {
                    updateEnabled = value;
                    if (updateEnabled && updateWorkerThread == null)
                    {
                        updateWorkerThread = new Thread(updateWorker);
                        updateWorkerThread.Name = name + " sensor data updater thread";
                        updateWorkerThread.IsBackground = true;
                        updateWorkerThread.Start();
                    }
                    else if (!updateEnabled)
                        updateWorkerThread = null;
                }
            }
        }

        /// <summary>
        /// The sleep comes first, so the first OnUpdate arrives one interval after enabling.
        /// Handlers run on this background thread, not on the caller's.
        /// </summary>
        private void updateWorker()
        {
            while (UpdateEnabled)
            {
                Thread.Sleep(updateInterval);
                updateReadings();
                // Copying the delegate first means an unsubscribe on another thread can't turn it
                // null between the check and the call.
                UpdateEventHandler handler = OnUpdate;
                if (handler != null)
                    handler(this, new UpdateEventArgs(UpdatedItem.ALLSENSOR));
            }
            logger.Info(name + " sensor updater thread stopped");
        }

        public int UpdateInterval
        {
            get { return updateInterval; }
            // The worker reads the field before every sleep, so a new interval takes effect from
            // the next poll.
            set { updateInterval = value; }
        }

        public int TemperatureCount { get { return temps.Length; } }

        public int TachoCount { get { return tachos.Length; } }

        /// <summary>
        /// Returns the shared object itself, so its Reading and Valid change as later polls run; an
        /// out-of-range index throws.
        /// </summary>
        public TemperatureData GetTemperature(int index)
        {
            return temps[index];
        }

        public TachoData GetTacho(int index)
        {
            return tachos[index];
        }

        /// <summary>
        /// Unlike the getters, an out-of-range index returns false here instead of throwing.
        /// </summary>
        public bool SetTemperatureLimit(int index, int upper)
        {
            if (index < 0 || index >= temps.Length)
                return false;
            temps[index].Upperlimit = upper;
            return true;
        }

        public bool SetTachoLimit(int index, int lower)
        {
            if (index < 0 || index >= tachos.Length)
                return false;
            tachos[index].LowerLimit = lower;
            return true;
        }

        public bool Enabled
        {
            get { return true; }
        }

        /// <summary>
        /// Subclasses that override must call this first, so polling stops before they release what
        /// updateReadings uses.
        /// </summary>
        public virtual void Close()
        {
            UpdateEnabled = false;
        }

        public void Dispose()
        {
            Close();
        }
    }
}
