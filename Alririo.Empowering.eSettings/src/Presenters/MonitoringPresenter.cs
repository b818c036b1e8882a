/*
 * Drives a monitoring view from hardware readings: CPU and system temperature, two fan speeds,
 * physical memory, one selected network adapter and the fixed disks, each shown as a value with a
 * Normal or UnAvailable state that feeds a summary state. AttachView loads per-board sensor
 * indices and thresholds from an XML file, applies thresholds stored in the registry, and fills
 * the sections once. It then subscribes to view events and to the computer's OnUpdate event, so
 * later refreshes arrive as sensor or network notifications. Memory is polled by a worker thread
 * gated by a flag guarded by lock(this). Threshold edits from the view are saved to the registry
 * and sent to the sensor hardware, and FanDisplayControl keeps per-fan history so a flickering
 * tachometer does not make the shown speed jump.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Linq;
using Alririo.Empowering.eSettings.Interfaces.Monitor;
using Alririo.Empowering.eSettings.Model.Interfaces;
using Alririo.Empowering.eSettings.Model.Interfaces.Computer;
using Alririo.Empowering.eSettings.Presenter.Resources;
using Alririo.Empowering.Windows.Forms;

using log4net;
using Microsoft.Win32;
using System.Xml;

namespace Alririo.Empowering.eSettings.Presenters
{
    /// <summary>
    /// Owns two FanDisplayControl instances and a memory worker thread; Dispose clears the flag
    /// that the worker polls.
    /// </summary>
    public class MonitoringPresenter : IMonitoringPresenter, IDisposable
    {
        /// <summary>
        /// One static logger shared by all presenter instances.
        /// </summary>
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger("Monitoring Presenter");

        /// <summary>
        /// Key under HKEY_LOCAL_MACHINE that holds the DWORD values Sensor1 to Sensor4.
        /// InitialThreshold reads it, while InitialRegistrySettings and
        /// OnTemperatureThresholdChanged write it.
        /// </summary>
        private readonly string RegistryPath = @"SOFTWARE\Alririo\Empowering Technology 2.0\Framework\Plugins\eSettings";
        /// <summary>
        /// Starts with a backslash because ReadDependencyMatrix appends it directly to
        /// Environment.CurrentDirectory, so the file is looked up in the process working directory
        /// and not beside the assembly.
        /// </summary>
        private readonly string MatrixFileName = @"\Threshold.xml";

        private IMonitoringView myMonitorView;
        private IComputer computer;
        /// <summary>
        /// Drive roots of fixed disks, in the same order as the strings InitialHdList hands to the
        /// view, so a list position chosen in the view indexes this list directly in UpdateHD.
        /// </summary>
        private ArrayList driveList = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList());
        /// <summary>
        /// Set and cleared under lock(this) by the EnableMemoryUpdateProc setter.
        /// </summary>
        private Thread memoryUsageThread = null;

        /// <summary>
        /// Choose which sensor index is read as the CPU (and below, system) temperature; the XML
        /// can override the defaults 0 to 3. CpuSensorIndex and SystemSensorIndex also index
        /// SensorThreshold, so they must stay within 0 to 3.
        /// </summary>
        private int CpuSensorIndex = 0;
        private int SystemSensorIndex = 1;
        private int Sensor3Index = 2;
        private int Sensor4Index = 3;
        /// <summary>
        /// Adapter position in computer.NetworkDevices; UpdateNetwork checks it against the device
        /// count before use.
        /// </summary>
        private int netSelectedIndex = 0;

        /// <summary>
        /// Upper temperature limits in Sensor1 to Sensor4 order. The XML may override them, and
        /// InitialRegistrySettings writes these values as the registry defaults.
        /// </summary>
        private int[] SensorThreshold = new int[4] { 80, 60, 90, 90 };
        /// <summary>
        /// Backing field of EnableMemoryUpdateProc; read and written only inside lock(this).
        /// </summary>
        private bool enableMemoryUpdateProc = false;

        /// <summary>
        /// Separate instances because each keeps its own reading history; sharing one would mix the
        /// CPU and system fan windows.
        /// </summary>
        private FanDisplayControl cpuDisplayControl = new FanDisplayControl();
        private FanDisplayControl sysDisplayControl = new FanDisplayControl();

        /// <summary>
        /// Leaves computer unset. AttachView reads computer throughout, so it must be assigned
        /// before a view is attached.
        /// </summary>
        public MonitoringPresenter()
        {

        }

        /// <summary>
        /// computer is assigned first because AttachView uses it right away.
        /// </summary>
        public MonitoringPresenter(IMonitoringView view, IComputer computer)
        {
            this.computer = computer;
            AttachView(view);
        }

        #region IMonitoringPresenter Members

        /// <summary>
        /// The order matters. The XML is read before InitialThreshold because the indices it sets
        /// pick registry and array slots. Thresholds reach the view before UpdateTemperature
        /// compares readings with them, and InitialHdList fills driveList before UpdateHD(0)
        /// indexes it.
        /// </summary>
        public void AttachView(IMonitoringView view)
        {
            myMonitorView = view;
            ReadDependencyMatrix();
            // A failure here only loses the stored thresholds; the view still gets its first
            // readings.
            try
            {
                InitialThreshold();
            }
            catch (Exception e)
            {
                logger.Info("InitialThreshold got exception...");
                logger.Info(String.Format("Got {0}", e.ToString()));
            }
            UpdateTemperature();
            UpdateFanSpeed();
            UpdateMemory();

            if (computer.NetworkDevices != null)
                InitNetList();
            UpdateNetwork();

            InitialHdList();
            UpdateHdSummary();
            UpdateHD(0);


            // Handlers are attached after the first full refresh, so view events act on filled
            // lists.
            myMonitorView.DisplayHddChanged += new HdSelectionHandler(UpdateHD);
            myMonitorView.TemperatureThresholdChanged += new ThresholdHandler(OnTemperatureThresholdChanged);
            myMonitorView.NetAdapterChanged += new NetAdapterSelectionHandler(myMonitorView_NetAdapterChanged);
            myMonitorView.OnMemoryUpdate += new MemoryUpdateHandler(EnableMemoryUpdateThread);
            // Makes the resource strings used for suffixes and status texts follow the culture of
            // the thread that attaches the view.
            MonitoringPresenterResources.Culture = Thread.CurrentThread.CurrentCulture;
            // From here, temperature, fan and network refreshes come from this event; only memory
            // has its own timer thread.
            computer.OnUpdate += new UpdateEventHandler(myComputer_OnUpdate);
            // Periodic sensor updates are turned on only when the sensor library is ready,
            // matching the guard used by UpdateTemperature and UpdateFanSpeed.
            if (computer.ReadyFlags.Contains(IsReady.SensorDll) && computer.Sensors != null)
                computer.Sensors.UpdateEnabled = true;
            if (computer.NetworkDevices != null)
                computer.NetworkDevices.NetPerfUpdateEnabled = true;

            // This thread runs its loop only while EnableMemoryUpdateProc is true and returns as
            // soon as the flag reads false; the memory tab's OnMemoryUpdate starts a new one.
            memoryUsageThread = new Thread(new ThreadStart(this.MemoryUsageUpdateProc));
            memoryUsageThread.Start();
        }

        /// <summary>
        /// Handler for the view's OnMemoryUpdate event. The setter takes lock(this) again, which
        /// does not deadlock because Monitor locks are reentrant for the owning thread.
        /// </summary>
        private void EnableMemoryUpdateThread(bool enable)
        {
            lock (this)
            {
                EnableMemoryUpdateProc = enable;
            }
        }
        /// <summary>
        /// The getter copies the flag under the lock, so the worker loop sees changes made by other
        /// threads.
        /// </summary>
        public bool EnableMemoryUpdateProc
        {
            get
            {
                bool enable = false;
                lock (this)
                {
                    enable = enableMemoryUpdateProc;
                }
                return enable;
            }
            set
            {
                lock (this)
                {
                    if (value)
                    {
                        // A new thread starts only when updating was off and no running thread
                        // is held, so repeated enables do not stack threads.
                        if (!enableMemoryUpdateProc && (memoryUsageThread == null || !memoryUsageThread.IsAlive))
                        {
                            memoryUsageThread = new Thread(new ThreadStart(this.MemoryUsageUpdateProc));
                            memoryUsageThread.Name = "Memory updater thread";
                            memoryUsageThread.Start();
                        }
                    }
                    else
                    {
                        // Only the reference is dropped. The running thread is not interrupted and
                        // ends when its loop next reads the flag as false.
                        memoryUsageThread = null;
                    }
                    // Written after the start check, because that check needs the old value to
                    // tell whether updating was already on.
                    enableMemoryUpdateProc = value;
                }
                    
            }
        }
        #endregion

        /// <summary>
        /// The worker is not joined; it may still finish one UpdateMemory call and exits at its
        /// next flag check, up to six seconds later.
        /// </summary>
        public void Dispose()
        {
            //stop the thread
            EnableMemoryUpdateProc = false;
        }
        #region initial functions
        /// <summary>
        /// Adapter names go to the view in enumeration order, so a selected position matches the
        /// index UpdateNetwork uses on NetworkDevices.
        /// </summary>
        private void InitNetList()
        {
            System.Collections.ArrayList netList = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList());

            foreach (INetwork net in computer.NetworkDevices)
            {
                netList.Add(net.Name);

            }
            myMonitorView.NetList = netList;
        }

        private string getProperNICName(string name)
        {
            int index = name.IndexOf('-');
            string output = "";
            if (index > 0)
            {
                output = name;
                output = output.Remove(index, name.Length-index);
            }
            else
                output = name;
            return output;
        }

        /// <summary>
        /// Scans the XML for the first Computer element whose first attribute equals the trimmed
        /// motherboard model, then applies child elements until the next Computer element. With no
        /// match the first loop reaches the end and the second reads nothing. A missing or
        /// malformed file, or a failure while reading the model, is logged and all fields keep
        /// their defaults.
        /// </summary>
        private void ReadDependencyMatrix()
        {
            string currentDir, filePath;
            currentDir = Environment.CurrentDirectory;
            filePath = currentDir + MatrixFileName;
            try
            {
                XmlTextReader reader = new XmlTextReader(filePath);
                // With no resolver, no external DTDs or entities are fetched while reading.
                reader.XmlResolver = null;
                reader.MoveToContent();
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        if (reader.Name == "Computer")
                        {
                            // Only the first attribute is compared, whatever its name, and the
                            // comparison is case-sensitive.
                            reader.MoveToAttribute(0);
                            logger.Info(String.Format("Matching computer name {0}", computer.Motherboard.Model));
                            if (reader.Value != computer.Motherboard.Model.Trim())
                            {
                                // Skips the non-matching Computer element so its settings are not
                                // read.
                                reader.Skip();
                            }
                            else
                            {
                                logger.Info("Computer matched");
                                break;
                            }
                        }
                    }
                }
                // Continues from the matched element; the first loop's break leaves the reader
                // there.
                while (reader.Read())
                {
                    logger.Info("Reading matrix");
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        if (reader.Name == "Computer")
                        {
                            //to next computer
                            break;
                        }
                        // IsInterned returns null for names not in the intern pool, and a string
                        // switch sends null to default, so unknown element names are ignored.
                        // Names are matched case-sensitively.
                        switch (string.IsInterned(reader.Name))
                        {
                            case "CpuSensorIndex":
                                CpuSensorIndex = StringToInt(reader.ReadElementString());
                                break;

                            case "SystemSensorIndex":
                                SystemSensorIndex = StringToInt(reader.ReadElementString());
                                break;

                            case "Sensor3Index":
                                Sensor3Index = StringToInt(reader.ReadElementString());
                                break;

                            case "Sensor4Index":
                                Sensor4Index = StringToInt(reader.ReadElementString());
                                break;

                            case "Sensor1Upper":
                                // The SensorNUpper elements write fixed slots 0 to 3, while
                                // registry values in InitialThreshold go to the slots named by the
                                // index fields.
                                SensorThreshold[0] = StringToInt(reader.ReadElementString());
                                break;

                            case "Sensor2Upper":
                                SensorThreshold[1] = StringToInt(reader.ReadElementString());
                                break;

                            case "Sensor3Upper":
                                SensorThreshold[2] = StringToInt(reader.ReadElementString());
                                break;

                            case "Sensor4Upper":
                                SensorThreshold[3] = StringToInt(reader.ReadElementString());
                                break;

                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                logger.Info(e.Message);
            }

        }
        /// <summary>
        /// Reads only the leading run of digits and stops at the first other character: "85C" gives
        /// 85, " 85" and "-5" give 0, and an empty string gives 0. char.IsDigit also accepts
        /// non-ASCII decimal digits, which GetNumericValue converts to their values. There is no
        /// overflow check.
        /// </summary>
        private int StringToInt(string input)
        {
            int value = 0;
            for (int i = 0; (i < input.Length) && (char.IsDigit(input, i)); ++i)
            {
                value = (value * 10) + (int)char.GetNumericValue(input, i);
            }
            return value;
        }
        private double StringToFloat(string input)
        {
            double value = 0;
            int i;
            for (i = 0; (i < input.Length) && (char.IsDigit(input, i)); ++i)
            {
                value = (value * 10) + (int)char.GetNumericValue(input, i);
            }
            if (i < input.Length && input.IndexOf(".") == i)
            {
                i++;
                int dot = 10;
                for (; (i < input.Length) && (char.IsDigit(input, i)); ++i)
                {
                    value += char.GetNumericValue(input, i) / dot;
                    dot *= 10;
                }
            }
            return value;
        }
        /// <summary>
        /// Pushes the stored thresholds to the hardware and the view, but only when the sensor
        /// library is ready. If the registry key is missing, the current SensorThreshold values are
        /// first written as defaults, so on the first run the XML or built-in values become the
        /// stored ones.
        /// </summary>
        private void InitialThreshold()
        {
            logger.Info("Going to Initialize thresholds");
            if (computer.Sensors != null && computer.ReadyFlags.Contains(IsReady.SensorDll))
            {
                logger.Info("We got sensor, initializing thresholds");
                int count = computer.Sensors.TemperatureCount;
                logger.Info(String.Format("Got {0} sensors", count));

                TemperatureData[] tds = new TemperatureData[4];
                for (int i = 0; i < 4 && i < computer.Sensors.TemperatureCount; i++)
                {
                    tds[i] = computer.Sensors.GetTemperature(i);
                }
                // Opens the key read-only just to test whether it exists; the key is opened again
                // below.
                if (Registry.LocalMachine.OpenSubKey(RegistryPath, false) == null)
                {
                    InitialRegistrySettings();
                }
                // If the key still cannot be opened, for example after the write in
                // InitialRegistrySettings failed, GetValueNames below throws. The catch then logs
                // it and the view gets the unchanged SensorThreshold values.
                RegistryKey softwareKeys = Registry.LocalMachine.OpenSubKey(RegistryPath, false);
                try
                {
                    string[] keyNames = softwareKeys.GetValueNames();
                    for (int i = 0; i < keyNames.Length; i++)
                    {
                        // Keeps the text after the last backslash. A name without one gives
                        // LastIndexOf of -1, so Substring(0) keeps the whole name.
                        string keyName = keyNames[i].Substring(keyNames[i].LastIndexOf("\\") + 1);
                        switch (string.IsInterned(keyName))
                        {
                            case "Sensor1":
                                // The (int) cast needs a DWORD value. Any other type throws, and
                                // the catch ends the loop, so later values are not applied.
                                computer.Sensors.SetTemperatureLimit(CpuSensorIndex, (int)softwareKeys.GetValue(keyNames[i]));
                                // The hardware limit and the displayed threshold both go to the
                                // slot the XML chose for the CPU sensor.
                                SensorThreshold[CpuSensorIndex] = (int)softwareKeys.GetValue(keyNames[i]);
                                break;
                            case "Sensor2":
                                computer.Sensors.SetTemperatureLimit(SystemSensorIndex, (int)softwareKeys.GetValue(keyNames[i]));
                                SensorThreshold[SystemSensorIndex] = (int)softwareKeys.GetValue(keyNames[i]);
                                break;
                            case "Sensor3":
                                // Sensors 3 and 4 get hardware limits only; the view shows just
                                // the CPU and system thresholds.
                                computer.Sensors.SetTemperatureLimit(Sensor3Index, (int)softwareKeys.GetValue(keyNames[i]));
                                break;
                            case "Sensor4":
                                computer.Sensors.SetTemperatureLimit(Sensor4Index, (int)softwareKeys.GetValue(keyNames[i]));
                                break;
                            default:
                                break;
                        }
                    }
                }catch(Exception e)
                {
                    logger.Info(String.Format("Error" + e.Message));
                }
                // The view thresholds depend on how many sensors exist, not on the index fields.
                // With one sensor only the CPU threshold is set, even if CpuSensorIndex points
                // past it.
                if (count >= 1)
                {
                    logger.Info("Initializing cpu threshold");
                    logger.Info(String.Format("CPUSensorIndex has value {0}", CpuSensorIndex));
                    myMonitorView.CpuThreshold = SensorThreshold[CpuSensorIndex];
                }
                if (count >= 2)
                {
                    logger.Info("Initializing system threshold");
                    logger.Info(String.Format("SystemSensorIndex has value {0}", SystemSensorIndex));
                    myMonitorView.SystemThreshold = SensorThreshold[SystemSensorIndex];
                }
                myMonitorView.AvailableTemperatureCount = count;
            }
            else
            {
                logger.Info("Sensor not ready? ... orz");
            }
        }
        /// <summary>
        /// Writes Sensor1 to Sensor4 from SensorThreshold as DWORD values, creating the key if
        /// needed. A failure such as missing write access to HKEY_LOCAL_MACHINE is logged and not
        /// rethrown.
        /// </summary>
        private void InitialRegistrySettings()
        {
            try
            {
                RegistryKey rOpen = Registry.LocalMachine.OpenSubKey(RegistryPath, true);
                if (rOpen == null)
                    rOpen = Registry.LocalMachine.CreateSubKey(RegistryPath);
                for (int i = 0; i < 4; i++)
                {
                    rOpen.SetValue("Sensor" + (i + 1).ToString(), SensorThreshold[i]);
                }
            }
            catch (Exception e)
            {
                logger.Info("Error occurs in WriteRegistry" + e.Message);
            }
        }
        #endregion

        #region update functions
        /// <summary>
        /// A reading below the view threshold is Normal; equal or above is shown with the error
        /// suffix and counted, so a threshold of 80 with a reading of 80 is flagged. Invalid
        /// readings show Unknown but do not count toward the summary. A sensor index at or past
        /// TemperatureCount leaves that row unchanged.
        /// </summary>
        private void UpdateTemperature()
        {
            int count = 0;
            // Without the sensor library every temperature field is marked UnAvailable.
            if (!computer.ReadyFlags.Contains(IsReady.SensorDll) || computer.Sensors == null)
            {
                myMonitorView.ShowCpuTemperature(State.UnAvailable, "0");
                myMonitorView.ShowSystemTemperature(State.UnAvailable, "0");
                myMonitorView.SummaryTemperature = State.UnAvailable;
            }
            else
            {

                TemperatureData td;
                if (computer.Sensors.TemperatureCount > CpuSensorIndex)
                {
                    td = computer.Sensors.GetTemperature(CpuSensorIndex);
                    if (td.Valid)
                        if (td.Reading < myMonitorView.CpuThreshold)
                            myMonitorView.ShowCpuTemperature(State.Normal, td.Reading + MonitoringPresenterResources.C_Normal) ;
                        else
                        {
                            myMonitorView.ShowCpuTemperature(State.UnAvailable, td.Reading + MonitoringPresenterResources.C_Error);
                            count++;
                        }
                    else
                        myMonitorView.ShowCpuTemperature(State.UnAvailable, MonitoringPresenterResources.Unknown);
                }
                if (computer.Sensors.TemperatureCount > SystemSensorIndex)
                {
                    td = computer.Sensors.GetTemperature(SystemSensorIndex);
                    if (td.Valid)
                        if (td.Reading < myMonitorView.SystemThreshold)
                            myMonitorView.ShowSystemTemperature(State.Normal, td.Reading + MonitoringPresenterResources.C_Normal);
                        else
                        {
                            myMonitorView.ShowSystemTemperature(State.UnAvailable, td.Reading + MonitoringPresenterResources.C_Error);
                            count++;
                        }
                    else
                        myMonitorView.ShowSystemTemperature(State.UnAvailable, MonitoringPresenterResources.Unknown);
                }
                // One over-threshold sensor is enough to mark the summary UnAvailable.
                if (count > 0)
                    myMonitorView.SummaryTemperature = State.UnAvailable;
                else
                    myMonitorView.SummaryTemperature = State.Normal;
            }
        }
        /// <summary>
        /// Tacho 0 feeds the CPU fan row and tacho 1 the system fan row, each through its own
        /// FanDisplayControl. A row is UnAvailable when the control returns true or the shown text
        /// contains the N/A resource string.
        /// </summary>
        private void UpdateFanSpeed()
        {

            if (!computer.ReadyFlags.Contains(IsReady.SensorDll) || computer.Sensors == null)
            {
                //show all to unavailable
                myMonitorView.CpuFanSpeed = "0";
                myMonitorView.CpuSpeedState = State.UnAvailable;
                myMonitorView.SystemFanSpeed = "0";
                myMonitorView.SummaryFanSpeed = State.UnAvailable;
            }
            else
            {
                int count = 0;
                int tachoCount = computer.Sensors.TachoCount;
                // The view is told how many fans exist before the rows are filled, so it can hide
                // rows that have no tacho.
                myMonitorView.AvailableFanSpeedCount = tachoCount;
                if (tachoCount >= 1)
                {
                    string displayString = string.Empty;
                    if (cpuDisplayControl.FanDisplayControlProc(computer.Sensors.GetTacho(0), ref displayString))
                    {
                        myMonitorView.CpuSpeedState = State.UnAvailable;
                        count++;
                    }
                    else if (displayString.IndexOf(MonitoringPresenterResources.NA) >= 0)
                    {
                        myMonitorView.CpuSpeedState = State.UnAvailable;
                        count++;
                    }
                    else
                        myMonitorView.CpuSpeedState = State.Normal;
                    myMonitorView.CpuFanSpeed = displayString;
                }
                else
                {
                    myMonitorView.CpuFanSpeed = MonitoringPresenterResources.NA;
                }
                if (tachoCount >= 2)
                {
                    string displayString = string.Empty;
                    if (sysDisplayControl.FanDisplayControlProc(computer.Sensors.GetTacho(1), ref displayString))
                    {
                        myMonitorView.SystemSpeedState = State.UnAvailable;
                        count++;
                    }
                    else if (displayString.IndexOf(MonitoringPresenterResources.NA) >= 0)
                    {
                        myMonitorView.SystemSpeedState = State.UnAvailable;
                        count++;
                    }
                    else
                        myMonitorView.SystemSpeedState = State.Normal;
                    myMonitorView.SystemFanSpeed = displayString;
                }
                else
                {
                    myMonitorView.SystemFanSpeed = MonitoringPresenterResources.NA;
                }
                // The fan summary turns UnAvailable only when both rows are flagged. With one fan,
                // or one of two fans at N/A, count is at most 1 and the summary stays Normal.
                if (count < 2)
                    myMonitorView.SummaryFanSpeed = State.Normal;
                else
                    myMonitorView.SummaryFanSpeed = State.UnAvailable;
            }
        }
        /// <summary>
        /// Runs on the worker thread started by the EnableMemoryUpdateProc setter or by AttachView.
        /// It refreshes memory every six seconds and stops once the flag reads false at the top of
        /// the loop. The view setters in UpdateMemory therefore run on this thread.
        /// </summary>
        private void MemoryUsageUpdateProc()
        {
            while (EnableMemoryUpdateProc)
            {
                UpdateMemory();
                Thread.Sleep(6000);
            }
        }

        /// <summary>
        /// Shows total and used physical memory in MB from GlobalMemoryStatus, and flags the
        /// summary when less than 10% is free. For example, 8192 MB total with 700 MB free gives
        /// 700/8192 ≈ 0.085, so the summary is UnAvailable.
        /// </summary>
        private void UpdateMemory()
        {
            Alririo.Empowering.Shared.NativeMethods.MemoryInfo.MEMORY_INFO minfo = new Alririo.Empowering.Shared.NativeMethods.MemoryInfo.MEMORY_INFO();
            Alririo.Empowering.Shared.NativeMethods.MemoryInfo.GlobalMemoryStatus(ref minfo);

            float pm = 0.0f;


            // Dividing by 1024*1024 turns bytes into MB: 4,294,967,296 bytes shows as "4096 MB".
            myMonitorView.TotalMemory = (minfo.dwTotalPhys / (1024 * 1024)).ToString() + " MB";
            myMonitorView.UsagedMemory = ((minfo.dwTotalPhys - minfo.dwAvailPhys) / (1024 * 1024)).ToString() + " MB";
            // The float casts keep the free fraction from being cut to zero by integer division.
            pm = (float)minfo.dwAvailPhys / (float)minfo.dwTotalPhys;

            if (pm < 0.1)
            {
                myMonitorView.SummaryMemoryUsage = State.UnAvailable;
            }
            else
            {
                myMonitorView.SummaryMemoryUsage = State.Normal;
            }
            return;
        }

        /// <summary>
        /// Fills the network fields for the adapter at netSelectedIndex. Nothing is changed when
        /// the network devices are not ready, and an empty list or an out-of-range index shows N/A
        /// and a disconnected state.
        /// </summary>
        private void UpdateNetwork()
        {
            if (computer.ReadyFlags.Contains(IsReady.NetworkDevices))
            {
                if (computer.NetworkDevices.Count > 0 && netSelectedIndex >= 0 && netSelectedIndex < computer.NetworkDevices.Count)
                {
                    if (computer.NetworkDevices[netSelectedIndex].Sent != null)
                    {
                        logger.Info("going to get next value");
                        // A failing counter read shows N/A for that direction only; the rest of
                        // the adapter fields still update.
                        try
                        {
                            myMonitorView.NetworkSentPacketsValue = computer.NetworkDevices[netSelectedIndex].Sent.NextValue();
                        }
                        catch
                        {
                            myMonitorView.NetworkSentPackets = MonitoringPresenterResources.NA;
                        }
                        logger.Info("got next value");
                    }
                     else
                    {
                        myMonitorView.NetworkSentPackets = MonitoringPresenterResources.NA;
                    }
                    if (computer.NetworkDevices[netSelectedIndex].Received != null)
                    {
                        try
                        {
                            myMonitorView.NetworkReceivedPacketsValue = computer.NetworkDevices[netSelectedIndex].Received.NextValue();
                        }
                        catch
                        {
                            myMonitorView.NetworkReceivedPackets = MonitoringPresenterResources.NA;
                        }
                    }
                        
                    else
                    {
                        myMonitorView.NetworkReceivedPackets = MonitoringPresenterResources.NA;
                    }
                    
                    // Connection state drives only the connection row; the network summary is set
                    // to Normal for any selected adapter.
                    if (computer.NetworkDevices[netSelectedIndex].Connected)
                    {
                        myMonitorView.NetworkConState = State.Normal;
                        myMonitorView.NetworkConStatusString = MonitoringPresenterResources.Connected;
                    }
                        
                    else
                    {
                        myMonitorView.NetworkConState = State.UnAvailable;
                        myMonitorView.NetworkConStatusString = MonitoringPresenterResources.Disconnected;
                    }
                    
                    myMonitorView.NetworkCurrentBandwidthValue= computer.NetworkDevices[netSelectedIndex].LinkSpeed;
                    myMonitorView.NetworkSupportedBandwidthValue = computer.NetworkDevices[netSelectedIndex].MaxLinkSpeed;

                    myMonitorView.SummaryNetwork = State.Normal;
                    
                }
                else
                {
                    myMonitorView.NetworkSentPackets = MonitoringPresenterResources.NA;
                    myMonitorView.NetworkReceivedPackets = MonitoringPresenterResources.NA;
                    myMonitorView.NetworkConState = State.UnAvailable;
                    myMonitorView.NetworkCurrentBandwidth = MonitoringPresenterResources.NA;
                    myMonitorView.NetworkSupportedBandwidth = MonitoringPresenterResources.NA;
                    myMonitorView.SummaryNetwork = State.UnAvailable;
                    myMonitorView.NetworkConStatusString = "Disconnected ";
                }

            }


            return;
        }
        /// <summary>
        /// Lists fixed drives only; removable, network and optical roots are skipped. Each entry
        /// reads as the root plus its total size in whole GB, e.g. 500,107,862,016 bytes becomes
        /// 465 GB. Entries are added to driveList and to the view list in the same order.
        /// </summary>
        private void InitialHdList()
        {
            string[] drives;
            int i = 0;
            System.Collections.ArrayList hdList = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList());
            ulong freeSpace = 0, totalSpace = 0, freeSpaceForUser = 0;
            drives = Environment.GetLogicalDrives();
            foreach (string drive in drives)
            {
                Alririo.Empowering.eSettings.Model.NativeMethods.Kernel32.DriveType dt = Alririo.Empowering.eSettings.Model.NativeMethods.Kernel32.GetDriveType(drive);
                if (dt != Alririo.Empowering.eSettings.Model.NativeMethods.Kernel32.DriveType.DRIVE_FIXED)
                    continue;
                else
                {
                    i++;
                }
                Alririo.Empowering.eSettings.Model.NativeMethods.Kernel32.GetDiskFreeSpaceEx(drive, ref freeSpaceForUser, ref totalSpace, ref freeSpace);
                driveList.Add(drive);
                // (1024 * 1024 * 1024) is 1,073,741,824 and still fits in an int; the division
                // with the ulong total is done in ulong.
                hdList.Add(drive + "  " + (totalSpace / (1024 * 1024 * 1024)).ToString() + " GB");
            }
            myMonitorView.HddList = hdList;
            return;
        }
        /// <summary>
        /// Flags the hard drive summary when any fixed drive has less than 100 MB (104,857,600
        /// bytes) free for the calling user; availCount counts such drives.
        /// </summary>
        private void UpdateHdSummary()
        {
            string[] drives;
            int availCount = 0;
            ulong threshold = 100 * 1024 * 1024;
            ulong freeSpace = 0, totalSpace = 0, freeSpaceForUser = 0;
            drives = Environment.GetLogicalDrives();
            foreach (string drive in drives)
            {
                Alririo.Empowering.eSettings.Model.NativeMethods.Kernel32.DriveType dt = Alririo.Empowering.eSettings.Model.NativeMethods.Kernel32.GetDriveType(drive);
                if (dt != Alririo.Empowering.eSettings.Model.NativeMethods.Kernel32.DriveType.DRIVE_FIXED)
                    continue;
                Alririo.Empowering.eSettings.Model.NativeMethods.Kernel32.GetDiskFreeSpaceEx(drive, ref freeSpaceForUser, ref totalSpace, ref freeSpace);
                if (freeSpaceForUser < threshold)
                    availCount++;
            }
            if (availCount > 0)
                myMonitorView.SummaryHardDrive = State.UnAvailable;
            else
                myMonitorView.SummaryHardDrive = State.Normal;
            return;
        }
        /// <summary>
        /// index is a position in driveList, from the view's selection or 0 from AttachView, and
        /// must lie within the fixed drives found by InitialHdList. Used space is total minus space
        /// free for the user: 100 GB total with 40 GB free shows 60 GB used.
        /// </summary>
        private void UpdateHD(int index)
        {

            ulong freeSpace = 0, totalSpace = 0, freeSpaceForUser = 0;
            Alririo.Empowering.eSettings.Model.NativeMethods.Kernel32.GetDiskFreeSpaceEx((string)driveList[index], ref freeSpaceForUser, ref totalSpace, ref freeSpace);

            myMonitorView.HdTotalSpace = totalSpace;
            myMonitorView.HdUsedSpace = totalSpace - freeSpaceForUser;


            StringBuilder volumeName = new StringBuilder(256), fileSystemName = new StringBuilder(256);
            uint serialNumber = 0, maxCompLength = 0, flags = 0;

            // Only the file system name is passed on; the volume label, serial number and flags
            // are read but not shown.
            Alririo.Empowering.eSettings.Model.NativeMethods.Kernel32.GetVolumeInformation((string)driveList[index], volumeName, (uint)volumeName.Capacity - 1,
                                                        ref serialNumber, ref maxCompLength, ref flags,
                                                        fileSystemName, (uint)fileSystemName.Capacity - 1);
            myMonitorView.FileSystemName = fileSystemName.ToString();
            return;
        }

        /// <summary>
        /// Handler for the view's threshold edits. Index 0 means the CPU row and any other index
        /// the system row.
        /// </summary>
        private void OnTemperatureThresholdChanged(int index, int threshold)
        {
            try
            {
                RegistryKey rOpen = Registry.LocalMachine.OpenSubKey(RegistryPath, true);
                if (rOpen == null)
                    rOpen = Registry.LocalMachine.CreateSubKey(RegistryPath);
                // Value names follow Sensor1..Sensor4, so view index 0 maps to "Sensor1", matching
                // what InitialThreshold reads. The limit goes to the sensor the row shows.
                rOpen.SetValue("Sensor" + (index + 1).ToString(), threshold);
                computer.Sensors.SetTemperatureLimit(index == 0 ? CpuSensorIndex : SystemSensorIndex, threshold);
            }
            catch (Exception e)
            {
                logger.Info("Error occurs in WriteRegistry" + e.Message);
                // After a failed write the stored thresholds are reloaded, so the view and
                // hardware go back to what the registry holds.
                InitialThreshold();
            }
        }
        #endregion

        #region Event handler
        /// <summary>
        /// Runs on whichever thread raises OnUpdate. Sensor notifications refresh temperatures and
        /// fans, network notifications refresh the selected adapter, and other kinds are ignored.
        /// </summary>
        private void myComputer_OnUpdate(object sender, UpdateEventArgs e)
        {
            // Sets the thread's UI culture to the parent of its current culture, e.g. "de-DE"
            // becomes "de".
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Thread.CurrentThread.CurrentCulture.Parent.Name);

            switch (e.Updated)
            {
                case UpdatedItem.HardwareSensor:
                    UpdateTemperature();
                    UpdateFanSpeed();
                    break;
                case UpdatedItem.NetFamily:
                    UpdateNetwork();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// The index is stored first because UpdateNetwork reads the field; an out-of-range index
        /// shows N/A.
        /// </summary>
        private void myMonitorView_NetAdapterChanged(int index)
        {
            netSelectedIndex = index;
            UpdateNetwork();
        }
        #endregion
    }

    /// <summary>
    /// Smooths fan speed readings for display. The control has the states INIT, VALID and INVALID
    /// and keeps the last three readings and validity flags.
    /// From INIT a valid reading switches to VALID, any other reading to INVALID.
    /// In INVALID the control shows N/A until three valid readings in a row switch it to VALID.
    /// In VALID the last valid speed is shown until three invalid readings in a row switch it to INVALID.
    /// </summary>
    class FanDisplayControl
    {
        /// <summary>
        /// Window length shared by every instance: three readings decide each switch between VALID
        /// and INVALID.
        /// </summary>
        static private int threshold = 3;
        static readonly log4net.ILog logger = log4net.LogManager.GetLogger("FanDisplayControl");
        enum FanState
        {
            INIT,
            INVALID,
            VALID,
            ERROR
        };
        /// <summary>
        /// Starts in INIT, so the first reading alone decides whether the control begins as VALID
        /// or INVALID.
        /// </summary>
        FanState fanState = FanState.INIT;

        int speedBufferIndex = 0;
        int[] speedBuffer = new int[threshold];

        int validBufferIndex = 0;
        bool[] validBuffer = new bool[threshold];

        /// <summary>
        /// Kept between calls, so in VALID an invalid reading shows the last valid speed again.
        /// </summary>
        string speedString = string.Empty;

        /// <summary>
        /// Fills slots 0 to 2, then shifts left and puts the newest value last, so the buffer
        /// always holds the latest three readings oldest first: [a,b,c] plus d becomes [b,c,d].
        /// </summary>
        private void attachSpeedBuffer(int speed)
        {
            if (speedBufferIndex < threshold)
            {
                speedBuffer[speedBufferIndex] = speed;
                ++speedBufferIndex;
            }
            else
            {
                for (int i = 1; i < threshold; ++i)
                    speedBuffer[i - 1] = speedBuffer[i];
                speedBuffer[speedBufferIndex - 1] = speed;
            }
        }

        /// <summary>
        /// Resets the window, so a new state counts its three readings from scratch.
        /// </summary>
        private void flushSpeedBuffer()
        {
            for (int i = 0; i < threshold; ++i)
                speedBuffer[i] = 0;
            speedBufferIndex = 0;
        }

        /// <summary>
        /// Same sliding window for validity flags; validBufferIndex reaching 3 means the window is
        /// full, which both state checks wait for.
        /// </summary>
        private void attachValidBuffer(bool valid)
        {
            if (validBufferIndex < threshold)
            {
                validBuffer[validBufferIndex] = valid;
                ++validBufferIndex; 
            }
            else
            {
                for (int i = 1; i < threshold; ++i)
                    validBuffer[i - 1] = validBuffer[i];
                validBuffer[validBufferIndex - 1] = valid;
            }
        }
        private void flushValidBuffer()
        {
            for (int i = 0; i < threshold; ++i)
                validBuffer[i] = false;
            validBufferIndex = 0;
        }





        /// <summary>
        /// Updates the state machine with one reading and writes the text to show into fanSpeed. A
        /// null tacho returns at once and leaves fanSpeed unchanged. Each switch flushes both
        /// windows and stores the current reading as their first entry.
        /// </summary>
        public bool FanDisplayControlProc(TachoData tacho, ref string fanSpeed)
        {
            if (tacho == null) return false;
            logger.InfoFormat("Reading is : {0}, limit is {1}", tacho.Reading, tacho.LowerLimit);
            bool goValid = false;
            switch (fanState)
            {
                case FanState.INIT:
                    {
                        if (tacho.Valid)
                            goValid = true;
                        break;
                    }
                 
                // After entering INVALID on a bad reading the window is [F]. Readings T and T give
                // [F,T,T], which is not enough; a third T gives [T,T,T] and the control goes
                // VALID, so three valid readings in a row are needed.
                case FanState.INVALID:
                    attachSpeedBuffer(tacho.Reading);
                    attachValidBuffer(tacho.Valid);
                    if (validBufferIndex == threshold)
                    {
                        bool isStay=true;
                        for (int i = 0; i < validBufferIndex;++i )
                            if (!validBuffer[i])
                                isStay = false;
                        if (isStay)
                        {
                            goValid = true;
                            break;
                        }
                    }
                    // Any reading short of the full valid window keeps showing N/A.
                    speedString = MonitoringPresenterResources.NA;
                    fanSpeed = speedString;
                    return false;

                // After entering VALID on a good reading the window is [T]. Readings F and F give
                // [T,F,F], which still shows the last speed; a third F gives [F,F,F], no valid
                // entry, and the break falls through to INVALID.
                case FanState.VALID:
                    attachValidBuffer(tacho.Valid);
                    attachSpeedBuffer(tacho.Reading);
                    if (validBufferIndex == threshold)
                    {
                        int valids = 0;
                        for (int i = 0; i < validBufferIndex; ++i)
                            if (validBuffer[i])
                                ++valids;
                        
                        if (valids == 0)
                        {
                            break;
                        }


                    }
                    // An invalid reading in VALID leaves speedString as it was, so the last valid
                    // RPM stays on screen.
                    if (tacho.Valid)
                        speedString = tacho.Reading.ToString() + " RPM";
                    fanSpeed = speedString;
                    
                    return false;
                default:
                    break;
            }

            // Reached from INIT on a valid reading or from INVALID after three valid readings.
            if (goValid)
            {
                flushSpeedBuffer();
                flushValidBuffer();
                attachSpeedBuffer(tacho.Reading);
                attachValidBuffer(tacho.Valid);
                fanState = FanState.VALID;
                if (tacho.Valid)
                    speedString = tacho.Reading.ToString() + " RPM";
                fanSpeed = speedString;
                return false;
            }

            // Reached from INIT on an invalid reading or from VALID after three invalid readings;
            // the display switches to N/A at once.
            flushSpeedBuffer();
            flushValidBuffer();
            attachSpeedBuffer(tacho.Reading);
            attachValidBuffer(tacho.Valid);
            fanState = FanState.INVALID;
            speedString = MonitoringPresenterResources.NA;
            fanSpeed = speedString;
            return false;
        }


    }
}
