using System;
using Alririo.Empowering.eSettings.Model;
using Alririo.Empowering.eSettings.Model.Helpers;
using System.ServiceProcess;
using log4net;

namespace Alririo.Empowering.eSettings.Model.Providers
{
    ///<summary> 
    /// A singleton that checks for ecl services on
    /// initialization. The ecl services are
    /// int15, ZNTPORT, PortIO, and finally
    /// the wmi service.
    /// These are checked to see if they 
    /// are registered in the system and
    /// if they are running.
    /// Access to this class is via static properties
    /// named <see cref="Alririo.Empowering.eSettings.Model.Providers.WmiPresent">WmiPresent</see>,
    /// <see cref="Alririo.Empowering.eSettings.Model.Providers.WmiActive">WmiActive</see>,
    /// <see cref="Alririo.Empowering.eSettings.Model.Providers.PortIoPresent">PortIoPresent</see>,
    /// <see cref="Alririo.Empowering.eSettings.Model.Providers.PortIoActive">PortIoActive</see>,
    /// <see cref="Alririo.Empowering.eSettings.Model.Providers.Int15Present">Int15Present</see>,
    /// <see cref="Alririo.Empowering.eSettings.Model.Providers.Int15Active">Int15Active</see>,
    /// <see cref="Alririo.Empowering.eSettings.Model.Providers.ZntPortPresent">ZntPortPresen</see>,
    /// <see cref="Alririo.Empowering.eSettings.Model.Providers.ZntPortActive">ZntPortActive.</see>
    /// The actual <see cref="System.ServiceProcess.ServiceController">
    /// ServiceController</see> object is available through the
    /// <see cref="Alririo.Empowering.eSettings.Model.Providers.Wmi">Wmi,</see>,
    /// <see cref="Alririo.Empowering.eSettings.Model.Providers.Portio">Portio,
    /// </see><see cref="Alririo.Empowering.eSettings.Model.Providers.Int15">Int15,
    /// </see><see cref="Alririo.Empowering.eSettings.Model.Providers.ZNTPort">ZNTPort</see>
	///</summary>
    public sealed class ServiceInfo
    {
        private static readonly ILog logger = LogManager.GetLogger("eSettingsServiceInfo");
        private static readonly object readlock = new object();

        private static ServiceController int15 = null;
        private static ServiceController portio = null;
        private static ServiceController zntPort = null;
        private static ServiceController wmi = null;

        private static readonly string zntPortName = "zntport";
        private static readonly string int15Name = "int15";
        private static readonly string int15AltName = "int15.sys";
        private static readonly string wmiName = "winmgmt";
        private static string portioName
        {
            get
            {
                if(NativeMethods.Win32API.Is64BitWindows)
                    return "tvicport64";
                else
                    return "tvicport";
            }
        }

        private static bool int15Present = false;
        private static bool portIOPresent = false;
        private static bool zntPortPresent = false;
        private static bool wmiPresent = false;

        private static bool int15Active = false;
        private static bool portIOActive = false;
        private static bool zntPortActive = false;
        private static bool wmiActive = false;

        /// <summary>
        /// Runs once on first access to any member; every state flag below reflects that moment
        /// unless CheckService is called again.
        /// </summary>
        static ServiceInfo()
        {
            CheckService();
        }

        ///<summary>
        /// Determines if the Service is registered and active
        ///</summary>
        public static void CheckService()
        {
            // Driver services come from GetDevices and Win32 services from GetServices; WMI is
            // looked up in the second list, the port drivers in the first.
            // A system without a service manager to ask (Mono on Linux) has none of these services.
            ServiceController[] devSvcs = new ServiceController[0];
            ServiceController[] svcs = new ServiceController[0];
            try
            {
                devSvcs = ServiceController.GetDevices();
                svcs = ServiceController.GetServices();
            }
            catch (NotImplementedException e)
            {
                logger.Error(string.Format("Services: {0}", e.Message));
            }
            try
            {
                foreach (ServiceController sc in svcs)
                {
                    // Service names are lowercased before comparison, so the name constants must
                    // stay lowercase.
                    if (sc.ServiceName.ToLower().Equals(wmiName))
                    {
                        wmiPresent = true;
                        wmi = sc;
                        logger.Info(string.Format("{0} status is {1}", Wmi.ServiceName, Wmi.Status));
                        if (Wmi.Status == ServiceControllerStatus.Running) wmiActive = true;
                        if(wmiPresent) break;
                    }
                }
            }
            catch (InvalidOperationException io)
            {
                logger.Error(string.Format("WMI: {0}", io.ToString()));
            }
             
            try
            {
                foreach (ServiceController sc in devSvcs)
                {
                    if (sc.ServiceName.ToLower().Equals(portioName))
                    {
                        portIOPresent = true;
                        portio = sc;
                        logger.Info(string.Format("{0} status is {1}", Portio.ServiceName,
                                Portio.Status));
                        // A stopped or paused driver is started or continued, then given up to 5
                        // seconds; a timeout throws out of the try and is caught and logged.
                        if (Portio.Status != ServiceControllerStatus.Running)
                        {
                            checkState(Portio);
                            Portio.WaitForStatus(ServiceControllerStatus.Running,
                                    new TimeSpan(0, 0, 0, 5, 0));
                        }
                        if (Portio.Status == ServiceControllerStatus.Running) portIOActive = true;
                        if (PortIoPresent && PortIoActive) break;
                    }

                }
            }
            catch (Exception io) when (io is InvalidOperationException || io is System.ServiceProcess.TimeoutException)
            {
                logger.Error(string.Format("PORTIO: {0}",io.ToString()));    
            }

            try
            {
                foreach (ServiceController sc in devSvcs)
                {
                    if (sc.ServiceName.ToLower().Equals(zntPortName))
                    {
                        zntPortPresent = true;
                        zntPort = sc;
                        logger.Info(string.Format("{0} status is {1}", zntPort.ServiceName, zntPort.Status));
                        if (zntPort.Status != ServiceControllerStatus.Running)
                        {
                            checkState(ZNTPort);
                            zntPort.WaitForStatus(ServiceControllerStatus.Running, 
                                    new TimeSpan(0, 0, 0, 5, 0));
                        }
                        if (zntPort.Status == ServiceControllerStatus.Running) zntPortActive = true;
                        if (zntPortPresent && zntPortActive) break;
                    }
                }
            }
            catch (Exception io) when (io is InvalidOperationException || io is System.ServiceProcess.TimeoutException)
            {
                logger.Error(string.Format("ZNTPORT: {0}", io.ToString()));    
            }

            // int15 is preferred over int15.sys when both run; if neither runs, the first one
            // found is started and waited on.
            try
            {        
                ServiceController sc16 = null;
                ServiceController sci1516 = null;

                foreach (ServiceController sc in devSvcs)
                {
                    if (sc.ServiceName.ToLower().Equals(int15Name))
                    {
                        sc16 = sc;
                        break;
                    }
                }
                foreach (ServiceController sc in devSvcs)
                {
                    if (sc.ServiceName.ToLower().Equals(int15AltName))
                    {
                        sci1516 = sc;
                        break;
                    }
                }
                if ((sc16 != null) && (sc16.Status == ServiceControllerStatus.Running))
                {
                    int15Present = true;
                    int15 = sc16;
                    int15Active = true;
                }
                else if ((sci1516 != null) && (sci1516.Status == ServiceControllerStatus.Running))
                {
                    int15Present = true;
                    int15 = sci1516;
                    int15Active = true;
                }
                if (!int15Present)
                {
                    logger.Info("INT15 error recovery");
                    if (sc16 != null)
                    {
                        int15Present = true;
                        int15 = sc16;
                    }
                    else if (sci1516 != null)
                    {
                        int15Present = true;
                        int15 = sci1516;
                    }
                    if (int15Present) //either int15 or int15.sys service was found
                    {
                        checkState(Int15);
                        int15.WaitForStatus(ServiceControllerStatus.Running,
                            new TimeSpan(0, 0, 0, 5, 0));
                    }
                    // Present means registered only, while Active requires Running after the start
                    // attempt.
                    if ((int15 != null) && (int15.Status == ServiceControllerStatus.Running))
                        int15Active = true;
                }
                logger.Info(string.Format("Int15 presence: {0}, Int15 active: {1}",int15Present.ToString(), int15Active.ToString()));
            }
            catch (Exception io) when (io is InvalidOperationException || io is System.ServiceProcess.TimeoutException)
            {
                logger.Error(string.Format("INT15: {0}", io.ToString()));
            }
        }

        private static void checkState(ServiceController s)
        {
            s.Refresh();
            switch (s.Status)
            {
                case ServiceControllerStatus.ContinuePending:
                    // does nothing we just wait until service has started befor exiting
                    break;
                // A pause in progress is left alone, so the following wait usually times out.
                case ServiceControllerStatus.PausePending:
                    break;
                case ServiceControllerStatus.Paused:
                    s.Continue();
                    break;
                case ServiceControllerStatus.StartPending:
                    // does nothing we just wait until service has started befor exiting
                    break;
                case ServiceControllerStatus.Stopped:
                    s.Start();
                    break;
            }
        }

        /// <summary>
        /// Is the Wmi Service registered.
        /// </summary>
        public static bool WmiPresent
        {
            get { return wmiPresent; }
        }

        /// <summary>
        /// Is the Wmi Service running.
        /// </summary>
        public static bool WmiActive
        {
            get
            {
                // Only a false result is rechecked; once true it is never reset, and Wmi is null
                // here if the service was not found.
                if (!wmiActive)
                {
                    logger.Info("WMI service not started, checking again");
                    Wmi.Refresh();
                    if (Wmi.Status == ServiceControllerStatus.Running)
                    {
                        logger.Info("WMI service started");
                        wmiActive = true;
                    }
                }
                return wmiActive;
            }
        }

        /// <summary>
        /// Is the Portio Service registered.
        /// </summary>
        public static bool PortIoPresent
        {
            get { return portIOPresent; }
        }

        /// <summary>
        /// Is the Portio Service running.
        /// </summary>
        public static bool PortIoActive
        {
            get { return portIOActive; }  
        }

        /// <summary>
        /// Is the Int15 Service registered.
        /// </summary>
        public static bool Int15Present
        {
            get { return int15Present; }
        }

        /// <summary>
        /// Is the Int15 Service running.
        /// </summary>
        public static bool Int15Active
        {
            get { return int15Active; }
        }

        /// <summary>
        /// Is the ZntPort Service registered.
        /// </summary>
        public static bool ZntPortPresent
        {
            get { return zntPortPresent; }
        }

        /// <summary>
        /// Is the ZntPort Service running.
        /// </summary>
        public static bool ZntPortActive
        {
            get { return zntPortActive; }
        }

        /// <summary>
        /// ServiceController for wmi
        /// </summary>
        public static ServiceController Wmi
        {
            get 
            { 
                lock(readlock) 
                { 
                    return wmi;
                }
            }
        }

        /// <summary>
        /// ServiceController for int15
        /// </summary>
        public static ServiceController Int15
        {
            get
            { 
                lock (readlock) 
                {
                    return int15;
                }
            }
        }
        /// <summary>
        /// ServiceController for Portio
        /// </summary>
        public static ServiceController Portio
        {
            get
            {
                lock (readlock)
                {
                    return portio;
                }
            }
        }

        /// <summary>
        /// ServiceController for ZNTPort
        /// </summary>
        public static ServiceController ZNTPort
        {
            get
            { 
                lock (readlock) 
                {
                    return zntPort;
                }
            }
        }
    }
}
