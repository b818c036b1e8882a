using System;
using System.Collections.Generic;
using System.Threading;
using Alririo.Empowering.eSettings.Model.Interfaces;
using Alririo.Empowering.eSettings.Model.Interfaces.Computer;
using Alririo.Empowering.eSettings.Model.Providers;
using Alririo.Empowering.eSettings.Model.Helpers;
using System.IO;

namespace Alririo.Empowering.eSettings.Model
{
    /// <summary>
    /// Abstracted Alririo notebook or desktop computer.
    /// </summary>
    public class WMIComputer : IComputer, IDisposable
    {
        /// <summary>
        /// Event to be triggered when there are changes made to any of the objects
        /// of the model.
        /// </summary>
        public event UpdateEventHandler OnUpdate;

        /// <summary>
        /// Audio devices as recognized by the WMI infrastructure.
        /// </summary>
        private IAudioCollection audioDevices = null;

        /// <summary>
        /// Video devices as recognized by the WMI infrastructure.
        /// </summary>
        private VideoCollection videoDevices = null;

        /// <summary>
        /// Memory modules as recognized by the WMI infrastructure.
        /// </summary>
        private IMemory memoryDevices = null;

        /// <summary>
        /// Motherboard facts.
        /// </summary>
        private IMotherboard motherboard = null;

        /// <summary>
        /// BIOS facts.
        /// </summary>
        private IBIOS bios = null;

        /// <summary>
        /// Processor facts.
        /// </summary>
        private IProcessor processor = null;

        /// <summary>
        /// Operating System facts.
        /// </summary>
        private IOperatingSystem osinfo = null;
        /// <summary>
        /// NetworkCollection interfaces.
        /// </summary>
        private NetworkCollection networkDevices = null;

        /// <summary>
        /// Internal and external modems that are enumerated by WMI.
        /// </summary>
        private ModemCollection modems = null;

        /// <summary>
        /// Hard disk drive collection.
        /// </summary>
        private IDriveCollection hddDrives = null;

        /// <summary>
        /// Optical disk drive collection.
        /// </summary>
        private IDriveCollection oddDrives = null;

        /// <summary>
        /// Serial Port collection.
        /// </summary>
        private PortCollection serialPorts = null;

        /// <summary>
        /// Parallel Port collection
        /// </summary>
        private PortCollection parallelPorts = null;

        /// <summary>
        /// IR Port collection
        /// </summary>
        private PortCollection irPorts = null;

        /// <summary>
        /// Sensor collection on this computer.
        /// </summary>
        private ISensor sensors = null;

        /// <summary>
        /// SMBIOS information interface
        /// </summary>
        private ISmbios smbios = null;

        /// <summary>
        /// Bluetooth collecton on this computer.
        /// </summary>
        private IBluetoothCollection btDevices = null;

        /// <summary>
        /// Chipset object
        /// </summary>
        private IChipset chipset = null;

        /// <summary>
        /// Webcam collection on this computer.
        /// </summary>
        private IWebcamCollection webCams;

        /// <summary>
        /// Battery collection on this computer.
        /// </summary>
        private Devices.IBatteryCollection batteries;
        private bool isNB = false;

        /// <summary>
        /// Is this a notebook or not?
        /// </summary>
        public bool IsNb { get { return isNB; } }

        private bool isMediaCenter = false;

        /// <summary>
        /// Is this a media center or not?
        /// </summary>
        public bool IsMediaCenter { get { return isMediaCenter; } }


        private bool isTabletPC = false;

        /// <summary>
        /// Is this a tablet PC, or not
        /// </summary>
        public bool IsTabletPC { get { return isTabletPC; } }


        /// <summary>
        /// List of flags to indicate readyness of the different components 
        /// of the computer object.
        /// </summary>
        private IsReadyFlagCollection readyFlags = new IsReadyFlagCollection();

        /// <summary>
        /// Internal capabilities of the computer.
        /// </summary>
        private CapabilityCollection capabilities = new CapabilityCollection();
        
        /// <summary>
        /// Used by the Features property to LOCK until the initializer thread
        /// has finished dicing up the config file.
        /// </summary>
        private ManualResetEvent featuresLock = new ManualResetEvent(false);
        
        /// <summary>
        /// Features implemented for this SystemProduct
        /// </summary>
        private FeatureConfig features = null;

        /// <summary>
        /// logger object.
        /// </summary>
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger("eSettingsWMIComputer");

        /// <summary>
        /// Initializer thread from the constructor.
        /// </summary>
        private Thread initializerThread = null;

        /// <summary>
        /// Synchronization location for lanscopeManaged field.
        /// </summary>
        private Object lanscopeManagedLock = new Object();

        /// <summary>
        /// Synchronization location for initReadyCount field.
        /// </summary>
        private Object readyCountLock = new Object();
        
        /// <summary>
        /// synchronization location for sensors field.
        /// </summary>
        private Object sensorLock = new Object();

        /// <summary>
        /// Internal field for LanscopeManaged property.
        /// </summary>
        private bool lanscopeManaged = false;

        /// <summary>
        /// Internal field for InitReadyCount property.
        /// </summary>
        private int initReadyCount = 0;

        /// <summary>
        /// Number of initializer threads spawned.
        /// </summary>
        private int initThreadCount = 0;

        /// <summary>
        /// Constructor.
        /// </summary>
        public WMIComputer()
        {
            // Check for existence of config file.
            if (File.Exists("eSettingsConfig.xml")) {
                // The config file is looked up by relative name, so it is found only when the
                // process working directory holds it; otherwise defaults from a new FeatureConfig
                // are used.
                features = FeatureConfig.LoadConfig();
            } else {
                features = new FeatureConfig();    
            }
            
            // If there's no override present, we can actually run features.
            // also, if we're in full mode to begin with, we can let everything run.
            if (!features.FullOverride && features.IsLite ) {
                    // In lite mode without an override the feature set is already final, so
                    // readers of Features are released at once instead of waiting for the
                    // initializer thread.
                    featuresLock.Set();
            }

            // All hardware probing runs off the constructor thread, so every device property may
            // still be null right after construction; callers should watch ReadyFlags or OnUpdate
            // before reading them.
            initializerThread = new Thread(initComputerInformation);
            initializerThread.Name = "WMI Computer Initializer Thread";
            initializerThread.Start();
        }
        

        /// <summary>
        /// Initializer called by this object's constructor.
        /// </summary>
        private void initComputerInformation()
        {
            logger.Info("Computer object initialization started");

            // Subscribed before any worker starts so that no ready flag added by a worker is
            // missed when it is re-raised as OnUpdate.
            readyFlags.OnUpdate += new IsReadyFlagOnUpdateEventHandler(readyFlags_OnUpdate);

            // 1. Poll for notebook/desktop
            isNB = NbDetector.IsNB();

            // 2. Wait for the WMI service to become active.
            if (ServiceInfo.WmiPresent)
            {
                // Blocks this thread indefinitely if the service is present but never becomes
                // active; every worker below is started only after this loop exits.
                while (!ServiceInfo.WmiActive) { Thread.Sleep(500); }
            }
            else
            {
                logger.Info("WMI service not present?");
            }
                

            // Feature flags are decided only in full mode without an override: notebooks get
            // security, recognised desktop models get monitoring, and any other desktop is demoted
            // to lite.
            if ((!features.IsLite) && !features.FullOverride) {
                if (isNB) {
                    // For sure we know this to be true.
                    features.HaveMonitoring = false;
                    features.HaveSecurity = true;
                } else if (checkDTModel()) {
                    features.HaveMonitoring = true;
                    features.HaveSecurity = false;
                } else {
                    features.IsLite = true;    
                }
                // Both branches signal the lock, so Features never blocks past this point;
                // removing either call would leave readers of Features waiting forever on that
                // path.
                featuresLock.Set();
            } else {
                featuresLock.Set();
            }

            // 3. Poll for MediaCenter/TabletPC    
            isMediaCenter = NativeMethods.Win32API.IsMediaCenter();
            isTabletPC = NativeMethods.Win32API.IsTabletPC();

            // initThreadCount must equal the number of workers that each add one to
            // InitReadyCount, here nine; adding or removing a worker without adjusting the count
            // keeps the Computer flag from ever being raised.
            initThreadCount = 0;

            // 4. Start Multimedia thread
            Thread audioInit = new Thread(initializeAudioVideo);
            audioInit.Name = "Audio initialization thread";
            initThreadCount++;

            // 5. Processor init thread.
            Thread procInit = new Thread(initializeProcessor);
            procInit.Name = "Processor initialization thread";
            initThreadCount++;

            // 6. Network init thread.
            Thread netInit = new Thread(initializeNetwork);
            netInit.Name = "Network initialization thread";
            initThreadCount++;

            // 7. OS init thread.
            Thread osInit = new Thread(initializeOS);
            osInit.Name = "OS initialization thread";
            initThreadCount++;

            // 8. BiosInfo init thread.
            Thread biosInit = new Thread(initBIOS);
            biosInit.Name = "BIOS initialization thread";
            initThreadCount++;

            Thread drivesInit = new Thread(initDrives);
            drivesInit.Name = "Drives initialization thread";
            initThreadCount++;

            Thread portsInit = new Thread(initPorts);
            portsInit.Name = "IO Port initialization thread";
            initThreadCount++;

            Thread mbInit = new Thread(initMotherBoard);
            mbInit.Name = "Motherboard initialization thread";
            initThreadCount++;

            Thread memInit = new Thread(initMemory);
            memInit.Name = "Memory initialization thread";
            initThreadCount++;

            // Runs synchronously on this thread before the workers start, so a slow native call
            // delays all hardware initialization on desktops.
            if (!IsNb)
                lanscopePoll();

            // Workers are started only after initThreadCount reaches its final value, so an early
            // finisher cannot match a partial count and raise the Computer flag too soon.
            audioInit.Start();
            procInit.Start();
            netInit.Start();
            osInit.Start();
            biosInit.Start();
            drivesInit.Start();
            portsInit.Start();
            mbInit.Start();
            memInit.Start();

            logger.Info("Computer object initialization end");
        }

        private void lanscopePoll()
        {
            int status = 0;
            // Only statuses 0 and 1 change the field; any other return value leaves
            // lanscopeManaged at its previous value.
            status = NativeMethods.LanScope.fnIsManaged();

            lock (lanscopeManagedLock)
            {
                switch (status)
                {
                    case 0: lanscopeManaged = false; break;
                    case 1: lanscopeManaged = true; break;
                }
                logger.Info(string.Format("Lanscope status: {0}", lanscopeManaged));
            }
        }

        /// <summary>
        /// Audio and Video initializer called by the initComputerInformation
        /// method.
        /// </summary>
        private void initializeAudioVideo()
        {
            audioDevices = new WMIAudioCollection();
            ReadyFlags.Add(IsReady.AUDIO);

            videoDevices = new WMIVideoCollection();
            ReadyFlags.Add(IsReady.VIDEO);

            btDevices = new SetupDiBluetoothCollection();
            ReadyFlags.Add(IsReady.BLUETOOTH);

            webCams = new SetupDiWebcamCollection();
            ReadyFlags.Add(IsReady.WebCam);

            batteries = new WMIBatteryCollection();
            ReadyFlags.Add(IsReady.Battery);

            // Counted only after all five collections are built, so this worker contributes
            // exactly one step toward initThreadCount.
            lock (readyCountLock) { InitReadyCount += 1; }

            // Register events for changes
            videoDevices.OnUpdate += new EventHandler(videoDevices_OnUpdate);
            // Handlers are attached after the ready flags are added, so changes reported by a
            // collection before this point are not forwarded.
            audioDevices.OnUpdate += new EventHandler(audioDevices_OnUpdate);
            btDevices.OnUpdate += new EventHandler(btDevices_OnUpdate);
        }


        /// <summary>
        /// System Processor initializer
        /// </summary>
        private void initializeProcessor()
        {
            chipset = new RegChipset();
            processor = new CPUIDProcessor();
            ReadyFlags.Add(IsReady.PROCESSOR);

            // Each worker increments under readyCountLock so the setter's comparison with
            // initThreadCount sees one consistent count and fires the completion step only once.
            lock (readyCountLock) { InitReadyCount += 1; }
        }

        /// <summary>
        /// System NetworkCollection Initializer.
        /// </summary>
        private void initializeNetwork()
        {
            networkDevices = new IPHelperNetworkCollection();
            networkDevices.OnNetPerfUpdate += new UpdateEventHandler(networkDevices_OnNetPerfUpdate);
            networkDevices.OnNetInfoUpdate += new UpdateEventHandler(networkDevices_OnNetInfoUpdate);

            ReadyFlags.Add(IsReady.NETWORK);

            modems = new WMIModemCollection();
            readyFlags.Add(IsReady.MODEM);

            lock (readyCountLock) { InitReadyCount += 1; }
            modems.OnUpdate += new EventHandler(modems_OnUpdate);
        }


        /// <summary>
        /// System Operating System Initializer.
        /// </summary>
        private void initializeOS()
        {
            osinfo = new WMIOperatingSystem();
            ReadyFlags.Add(IsReady.OPERATINGSYSTEM);
            lock (readyCountLock) { InitReadyCount += 1; }
        }

        /// <summary>
        /// BIOS Initializer.
        /// </summary>
        private void initBIOS()
        {
            bios = new WMIBIOS();
            ReadyFlags.Add(IsReady.BIOS);
            bios.AlwaysSetAssetTag = true;
            // Reading Features here waits on featuresLock, which is already set before any worker
            // is started.
            bios.BypassAssetTag = Features.BypassAssetTag;
            // A machine whose BIOS gives no SMBIOS table leaves smbios null and the flag unset.
            try
            {
                smbios = new WmiSmbios();
                ReadyFlags.Add(IsReady.SMBIOS);
            }
            catch (System.Management.ManagementException e)
            {
                logger.Error(e.ToString());
            }
            lock (readyCountLock) { InitReadyCount += 1; }
        }

        /// <summary>
        /// HDD and ODD initializer.
        /// </summary>
        private void initDrives()
        {
            hddDrives = new WMIHddDriveCollection();
            ReadyFlags.Add(IsReady.HDD);

            oddDrives = new WMIOddDriveCollection();
            ReadyFlags.Add(IsReady.ODD);

            lock (readyCountLock) { InitReadyCount += 1; }
        }

        /// <summary>
        /// I/O Ports intializer.
        /// </summary>
        private void initPorts()
        {
             // Both branches create the same collections, so serial and infrared ports are
             // initialized on notebooks and desktops alike.
             if (!IsNb)
             {
                serialPorts = new WMISerialPortCollection();
                ReadyFlags.Add(IsReady.SERIAL);

                irPorts = new WMIInfraRedPortCollection();
                ReadyFlags.Add(IsReady.INFRARED);
  
              }
              else
              {
                serialPorts = new WMISerialPortCollection();
                ReadyFlags.Add(IsReady.SERIAL);
                irPorts = new WMIInfraRedPortCollection();
                ReadyFlags.Add(IsReady.INFRARED);
                }
              
            parallelPorts = new WMIParallelPortCollection();
            ReadyFlags.Add(IsReady.PARALLEL);

            lock (readyCountLock) { InitReadyCount += 1; }
        }

        /// <summary>
        /// Motherboard initialization thread.
        /// </summary>
        private void initMotherBoard()
        {
            motherboard = new WMIMotherboard();
            ReadyFlags.Add(IsReady.MOTHERBOARD);

            lock (readyCountLock) { InitReadyCount += 1; }
        }

        /// <summary>
        /// Memory initialization thread
        /// </summary>
        private void initMemory()
        {
            memoryDevices = new WMIMemory();
            ReadyFlags.Add(IsReady.MEMORY);

            lock (readyCountLock) { InitReadyCount += 1; }
        }

        /// <summary>
        /// Initialize sensor subsystem.
        /// </summary>
        public void initSensors()
        {
            // Not one of the nine counted workers; it runs on whichever thread first reads
            // Sensors and adds no step to InitReadyCount.
            try
            {
                // can throw an exception when initializing
                // if that's the case,
                // sensors needs to be assigned to null
                // so that WaitForSensorInit works.
                if ((sensors == null) && ITESensor.IsIteSensor())
                {
                    // The sensor types are tried in a fixed order: ITE first, then SMSC, then
                    // Intel QST, each one only after the previous one is missing or throws.
                    sensors = new ITESensor();
                    sensors.OnUpdate += new UpdateEventHandler(sensors_OnUpdate);
                }
                else if (sensors == null)
                    throw new Exception("Non ITE chip");
            }
            catch (Exception e1)
            {
                logger.Error(e1.ToString());
                // The field is reset because a constructor may have succeeded before subscribing
                // failed; null keeps the next fallback attempt and later checks consistent.
                sensors = null;

                try
                {
                    if (sensors == null)
                    {
                        sensors = new SMSCSensor();
                        sensors.OnUpdate += new UpdateEventHandler(sensors_OnUpdate);
                    }
                }
                catch (Exception e2)
                {
                    logger.Error(e2.ToString());
                    sensors = null;
                    
                    if (sensors == null) { 
                        try {
                            sensors = new IntelQSTSensor(new Providers.AfscInstWrapper());
                            sensors.OnUpdate += new UpdateEventHandler(sensors_OnUpdate);
                        } catch (Providers.IntelQSTSensorNotFoundException e3) {
                            logger.Error(e3.ToString());
                            sensors = null;    
                        }
                    }
                }
            }
            finally
            {
                // Runs on every path, so the SENSOR flag is added even when no sensor type could
                // be created.
                ReadyFlags.Add(IsReady.SENSOR);
            }
        }

        /// <summary>
        /// Event handler for sensors.OnUpdate event.
        /// </summary>
        /// <param name="sender">object that generated this event.</param>
        /// <param name="e">Event arguments that describes the event.</param>
        private void sensors_OnUpdate(object sender, UpdateEventArgs e)
        {
            

            if (OnUpdate != null)
            {
                logger.Info("Calling update handler");
                OnUpdate(this, e);
            }
        }

        /// <summary>
        /// Handles update events from readyFlags collection.
        /// </summary>
        /// <param name="sender">Collection triggering event.</param>
        /// <param name="e">Event arguments.</param>
        private void readyFlags_OnUpdate(object sender, IsReadyEventArgs e)
        {
            // translate and re-pipe event.
            if (OnUpdate != null)
            {
                logger.Info("Calling update handler");
                // Unmapped ready flags such as WebCam, Battery and MODEM-less cases still raise an
                // event, carrying UNKNOWN instead of being dropped.
                UpdateEventArgs retargs = null;

                switch (e.Type)
                {
                    case IsReady.AUDIO: retargs = new UpdateEventArgs(UpdatedItem.AUDIO); break;
                    case IsReady.BIOS: retargs = new UpdateEventArgs(UpdatedItem.BIOS); break;
                    // The Computer flag marks completion of all counted workers and is reported as
                    // a full-data update.
                    case IsReady.Computer: retargs = new UpdateEventArgs(UpdatedItem.ALLDATA); break;
                    case IsReady.HDD: retargs = new UpdateEventArgs(UpdatedItem.HDD); break;
                    case IsReady.INFRARED: retargs = new UpdateEventArgs(UpdatedItem.INFRARED); break;
                    case IsReady.MEMORY: retargs = new UpdateEventArgs(UpdatedItem.MEMORY); break;
                    case IsReady.MOTHERBOARD: retargs = new UpdateEventArgs(UpdatedItem.MOTHERBOARD); break;
                    case IsReady.NETWORK: retargs = new UpdateEventArgs(UpdatedItem.NETWORK); break;
                    case IsReady.ODD: retargs = new UpdateEventArgs(UpdatedItem.ODD); break;
                    case IsReady.OPERATINGSYSTEM: retargs = new UpdateEventArgs(UpdatedItem.OPERATINGSYSTEM); break;
                    case IsReady.PARALLEL: retargs = new UpdateEventArgs(UpdatedItem.PARALLEL); break;
                    case IsReady.PROCESSOR: retargs = new UpdateEventArgs(UpdatedItem.PROCESSOR); break;
                    case IsReady.SENSOR: retargs = new UpdateEventArgs(UpdatedItem.ALLSENSOR); break;
                    case IsReady.SERIAL: retargs = new UpdateEventArgs(UpdatedItem.SERIAL); break;
                    case IsReady.VIDEO: retargs = new UpdateEventArgs(UpdatedItem.VIDEO); break;
                    case IsReady.MODEM: retargs = new UpdateEventArgs(UpdatedItem.MODEM); break;
                    case IsReady.SMBIOS: retargs = new UpdateEventArgs(UpdatedItem.SMBIOS); break;
                    case IsReady.BLUETOOTH: retargs = new UpdateEventArgs(UpdatedItem.BLUETOOTH); break;
                    default: retargs = new UpdateEventArgs(UpdatedItem.UNKNOWN); break;
                }
                OnUpdate(this, retargs);
            }
        }

        /// <summary>
        /// Network status changed event handler for network device CRUD
        /// mid layer.
        /// </summary>
        /// <param name="sender">Event Sender.</param>
        /// <param name="e">Event Description.</param>
        private void networkDevices_OnNetPerfUpdate(object sender, UpdateEventArgs e)
        {
            if (OnUpdate != null)
                OnUpdate(this, e);
        }

        /// <summary>
        /// Detect specific capabilities of the computer based on which
        /// devices that appear to be functional.
        /// </summary>
        private void detectCapabilities()
        {
            // Evaluated once, when the count first matches; a sensor created later through the
            // Sensors property does not add HaveSensor.
            if (bios != null && bios.Int15Enabled)
                capabilities.Add(Capability.HaveINT15);

            if (sensors != null && sensors.Enabled)
                capabilities.Add(Capability.HaveSensor);
        }

        private void networkDevices_OnNetInfoUpdate(object sender, UpdateEventArgs e)
        {
            if (OnUpdate != null)
                OnUpdate(this, e);
        }


        /// <summary>
        /// Event handler for the video devices OnChange event.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event arguments.</param>
        private void videoDevices_OnUpdate(object sender, EventArgs e)
        {
            if (OnUpdate != null)
                OnUpdate(this, new UpdateEventArgs(UpdatedItem.VIDEO));
        }

        /// <summary>
        /// Event handler for the audio deviecs OnChange event.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event arguments.</param>
        private void audioDevices_OnUpdate(object sender, EventArgs e)
        {
            if (OnUpdate != null)
                OnUpdate(this, new UpdateEventArgs(UpdatedItem.AUDIO));
        }

        /// <summary>
        /// Event handler for the bluetooth devices OnChange event.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event arguments.</param>
        private void btDevices_OnUpdate(object sender, EventArgs e)
        {
            if (OnUpdate != null)
                OnUpdate(this, new UpdateEventArgs(UpdatedItem.BLUETOOTH));
        }

        /// <summary>
        /// Event handler for the modem collection OnChange event.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event arguments.</param>
        private void modems_OnUpdate(object sender, EventArgs e)
        {
            if (OnUpdate != null)
                OnUpdate(this, new UpdateEventArgs(UpdatedItem.MODEM));
        }

        /// <summary>
        /// IDisposable implementation
        /// </summary>
        public void Dispose()
        {
            // Only network and sensor providers are disposed; the watched collections are just
            // told to stop watching, and any of these fields may still be null if a worker has not
            // finished.
            if (networkDevices != null)
                networkDevices.Dispose();

            if (sensors != null)
                sensors.Dispose();

            logger.Info("Cleaning up audio watcher");
            if (audioDevices != null)
                audioDevices.WatcherEnable = false;

            if (modems != null)
                modems.WatcherEnable = false;

            if (videoDevices != null)
                videoDevices.WatcherEnable = false;
        }

        #region IComputer implementation

        /// <summary>
        /// IAudioCollection Interface to audio components in the computer.
        /// </summary>
        public IAudioCollection AudioDevices { get { return audioDevices; } }

        /// <summary>
        /// VideoCollection interface to the computer's video components.
        /// </summary>
        public VideoCollection VideoDevices { get { return videoDevices; } }

        /// <summary>
        /// Interface to the computer's memory components.
        /// </summary>
        public IMemory MemoryDevices { get { return memoryDevices; } }

        /// <summary>
        /// Interface to the computer's motherboard information.
        /// </summary>
        public IMotherboard Motherboard { get { return motherboard; } }

        /// <summary>
        /// Interface to the computer's bios information.
        /// </summary>
        public IBIOS Bios { get { return bios; } }

        /// <summary>
        /// CPU information interface.
        /// </summary>
        public IProcessor Processor { get { return processor; } }

        /// <summary>
        /// OperatingSystem information interface
        /// </summary>
        public IOperatingSystem OS { get { return osinfo; } }

        /// <summary>
        /// NetworkCollection interface for this Computer.
        /// </summary>
        public NetworkCollection NetworkDevices { get { return networkDevices; } }

        /// <summary>
        /// HDD interface
        /// </summary>
        public IDriveCollection HDDDrives { get { return hddDrives; } }

        /// <summary>
        /// ODD interface
        /// </summary>
        public IDriveCollection ODDDrives { get { return oddDrives; } }

        /// <summary>
        /// Serial port interface.
        /// </summary>
        public PortCollection Serials { get { return serialPorts; } }
       
        /// <summary>
        /// Parallel port interface.
        /// </summary>
        public PortCollection Parallels { get { return parallelPorts; } }
        
        /// <summary>
        /// IrDA port interface.
        /// </summary>
        public PortCollection IRPorts { get { return irPorts; } }

        /// <summary>
        /// Sensor interface.
        /// </summary>
        public ISensor Sensors { get {
            // The lock serializes lazy creation so two readers cannot both construct a sensor; a
            // null result after the call means no supported sensor was found.
            lock (sensorLock)
            {
                if (sensors == null)
                {
                    logger.Info("Sensor is null, calling initSensor");
                    // Each call while sensors stays null retries every sensor type.
                    initSensors();
                }
            }
            
            return sensors; 
        } }

        /// <summary>
        /// Modem collection.
        /// </summary>
        public ModemCollection Modems { get { return modems; } }

        /// <summary>
        /// SMBIOS Information interface.
        /// </summary>
        public ISmbios Smbios { get { return smbios; } }

        /// <summary>
        /// Chipset interface.
        /// </summary>
        public IChipset Chipset { get { return chipset; } }
        
        /// <summary>
        /// Reports whether LanScope is signalling Managed or not.
        /// </summary>
        public bool LanscopeManaged
        {
            get
            {
                bool retval = false;

                lock (lanscopeManagedLock)
                {
                    retval = lanscopeManaged;
                }

                return retval;
            }
            set
            {
                lock (lanscopeManagedLock)
                {
                    lanscopeManaged = value;
                }

            }
        }

        public IBluetoothCollection BTDevices { get { return btDevices; } }

        public IWebcamCollection WebCams
        {
            get
            {
                return webCams;
            }
        }

        public Devices.IBatteryCollection Batteries
        {
            get { return batteries; }
        }

        /// <summary>
        /// Number of initializer threads that have initialized fully.
        /// </summary>
        private int InitReadyCount
        {
            get { return initReadyCount; }
            set
            {
                initReadyCount = value;
                // Runs inside readyCountLock from the workers, so the completion step, including
                // flag events and capability detection, executes on whichever worker finishes
                // last.
                if (initReadyCount == initThreadCount)
                {
                    // The SENSOR flag is withdrawn when no sensor exists, so readiness reflects
                    // only devices actually present.
                    if (sensors == null)
                        readyFlags.Remove(IsReady.SENSOR);

                    ReadyFlags.Add(IsReady.Computer);
                    detectCapabilities();
                }
            }
        }

        /// <summary>
        /// Collection of is ready flags.
        /// </summary>
        public IsReadyFlagCollection ReadyFlags { get { return readyFlags; } }

        /// <summary>
        /// Collection of system capability flags.
        /// </summary>
        public CapabilityCollection Capabilities { get {
            return capabilities;
        } }
        
        /// <summary>
        /// Features implemented for this system product; waits until they are determined.
        /// </summary>
        public FeatureConfig Features { get {
            
            //  Interlock that will signal when it's safe to continue.
            featuresLock.WaitOne();

            return features;      
        } }
        #endregion

        public bool checkDTModel()
        {
            // Builds a separate motherboard query just for this check; the shared motherboard
            // field may not exist yet because its worker starts later.
            IMotherboard motherboard = new WMIMotherboard();

            // The desktop check is a substring match on the model text, so any model containing
            // either name counts as a supported desktop.
            if (motherboard.Model.IndexOf("Veriton") >= 0)
            {
                return true;
            }
            else if (motherboard.Model.IndexOf("AlririoPower 1000") >= 0)
            {
                return true;
            }

            return false;
        }
    }
}
