/*
 * Keeps a list of network adapters built from IP Helper adapter data paired with the interface
 * table, and reloads it when WMI reports a change. The constructor loads the list once and sets up
 * a watcher that polls every 5 seconds for creation, modification or deletion of
 * Win32_NetworkAdapter instances; NetInfoUpdateEnabled starts and stops that watcher. Each event
 * calls UpdateInformation on the watcher's thread, which rebuilds the list under the base lock.
 * Dispose turns updates off before disposing the watcher.
 */
using System;
using System.Runtime.InteropServices;
using Alririo.Empowering.eSettings.Model.Interfaces;
using Alririo.Empowering.eSettings.Model.Helpers;
using log4net;
using System.Management;
using System.Text;

namespace Alririo.Empowering.eSettings.Model.Providers
{
	/// <summary>
	/// Summary description for IPHelperNetworkCollection.
	/// </summary>
	public class IPHelperNetworkCollection : NetworkCollection
	{
		
		private static readonly ILog logger = LogManager.GetLogger( "IPHelperNetworkCollection" );
		private bool netInfoUpdateEnabled = false;
        /// <summary>
        /// Tracks whether Start has run, so Start and Stop are issued only on a change of state; it
        /// is set only after Start succeeds.
        /// </summary>
        private bool watcherStarted = false;
        private object netInfoUpdateLock = new object();

        public override bool NetInfoUpdateEnabled
        {
            get { return netInfoUpdateEnabled; }
            set
            {
                lock (netInfoUpdateLock)
                {
                    netInfoUpdateEnabled = value;
                    if (netInfoUpdateEnabled)
                    {
                        // An exception from Start is discarded and leaves watcherStarted false, so
                        // a later enable tries again.
                        try
                        {
                            lock (watcher)
                            {
                                if (!watcherStarted)
                                {
                                    watcher.Start();
                                    watcherStarted = true;
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        try
                        {
                            lock (watcher)
                            {
                                if (watcherStarted)
                                {
                                    watcher.Stop();
                                    watcherStarted = false;
                                }
                            }
                            watcher.Stop();
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

		public IPHelperNetworkCollection()
		{
			// The list is filled before the watcher exists, so it holds data even if updates are
			// never enabled.
			getAdapterInfo();
            WqlEventQuery query = new WqlEventQuery("Select * from __InstanceOperationEvent WITHIN 5 "
                + "WHERE TargetInstance ISA \"Win32_NetworkAdapter\"");
            watcher = new ManagementEventWatcher(query);
            watcher.EventArrived += new EventArrivedEventHandler(watcher_EventArrived);
		}

        public override void Dispose()
        {
            try
            {
                Console.WriteLine("network information watcher thread being stopped");
                // Going through the property stops the watcher under the same locks before it is
                // disposed.
                NetInfoUpdateEnabled = false;
                watcher.Dispose();
                base.Dispose();
            }
            catch (Exception e)
            {
                // If any step throws, the later steps are skipped and the exception is only logged
                // at debug level.
                logger.DebugFormat("{0}\n{1}", e.Message, e.StackTrace);
            }
        }

		/// <summary>
		/// The base lock is held across clear, reload and the base update so readers never see the
		/// half-built list, and released even when the reload throws.
		/// </summary>
		public override void UpdateInformation()
		{
            GetLock();
            try
            {
                base.Clear();
                lock (this)
                {
                    getAdapterInfo();
                }
                base.UpdateInformation();
            }
            finally
            {
                ReleaseLock();
            }
		}

		/// <summary>
		/// Gets the adapter information
		/// </summary>
		private void getAdapterInfo()
		{
            IpHelper.AdapterInfoCollection ic = IpHelper.GetAdapters();

            uint size = 0;
            // The first call with no buffer only writes the required byte count into size; the
            // second fills a buffer of that size.
            NativeMethods.IpHelper.GetIfTable(IntPtr.Zero, ref size, false);
            IntPtr buffer = Marshal.AllocHGlobal((int)size);
            NativeMethods.IpHelper.GetIfTable(buffer, ref size, false);

            // The table begins with a 32-bit row count and the rows follow at offset 4; with 3
            // rows of S bytes each, they start at buffer+4, buffer+4+S and buffer+4+2S.
            Int32 buffnum = Marshal.ReadInt32(buffer);
            long nextRow = 4 + (long)buffer;
            NativeMethods.IpHelper.MIB_IFROW[] row = new NativeMethods.IpHelper.MIB_IFROW[buffnum];
            ASCIIEncoding enc = new ASCIIEncoding();

            for (int ctr = 0; ctr < buffnum; ctr++)
            {
                row[ctr] = (NativeMethods.IpHelper.MIB_IFROW)Marshal.PtrToStructure((IntPtr)nextRow,
                                       typeof(NativeMethods.IpHelper.MIB_IFROW));
                // All but the last byte of the reported description length are decoded as ASCII.
                logger.Info(enc.GetString(row[ctr].bDescr, 0, (int)row[ctr].dwDescrLen - 1));
                logger.InfoFormat("Current speed {0}", row[ctr].dwSpeed);
                logger.InfoFormat("Current status {0}", row[ctr].dwOperStatus);
                nextRow += (int)Marshal.SizeOf(typeof(NativeMethods.IpHelper.MIB_IFROW));
            }

            // PtrToStructure has copied each row into the managed array, so the rows stay usable
            // after the buffer is freed.
            Marshal.FreeHGlobal(buffer);    

            if (ic != null)
            {
                foreach (IpHelper.AdapterInfo ai in ic)
                {
                    // Only adapters marked Valid are added, and each receives the whole interface
                    // row array; a null adapter collection adds nothing.
                    if (ai.Valid)
                        Add(new IPHelperNetwork(ai, row));
                }
            }    
		}

        void watcher_EventArrived(object sender, EventArrivedEventArgs e)
        {
            this.UpdateInformation();
        }
	}
}
