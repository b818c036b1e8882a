/*
 * Reads three temperatures and three fan speeds from an ITE hardware-monitor chip through
 * functions exported by iteio.dll and holds them in TemperatureData and TachoData arrays. The
 * constructor throws unless the chip is found; otherwise it masks a floating-point exception,
 * writes two setup registers, fills the arrays with names and limits, and takes a first reading.
 * Setting UpdateEnabled starts a background thread that re-reads every updateInterval milliseconds
 * and raises OnUpdate with ALLSENSOR. Readings and the event accessors share the instance's
 * monitor.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Runtime.CompilerServices;
using Alririo.Empowering.eSettings.Model.Interfaces;
using log4net;
using Computer = Alririo.Empowering.eSettings.Model.Interfaces.Computer;

namespace Alririo.Empowering.eSettings.Model.Providers
{
	/// <summary>
	/// Summary description for ITE8712.
	/// </summary>
	public class ITESensor : ISensor, IDisposable
	{
        /// <summary>
        /// Each entry point is bound by its decorated export name with the stdcall convention; the
        /// fan and temperature readers return floats that callers truncate to int.
        /// </summary>
        public class NativeMethods
        {
            [DllImport("iteio.dll", EntryPoint = "?Check_ITE_Chip@@YGHXZ", CallingConvention = CallingConvention.StdCall)]
            public static extern bool Check_ITE_Chip();
            [DllImport("iteio.dll", EntryPoint = "?Write_ITE_Register@@YGXHH@Z", CallingConvention = CallingConvention.StdCall)]
            public static extern void Write_ITE_Register(int index, int data);
            [DllImport("iteio.dll", EntryPoint = "?Read_ITE_Register@@YGHH@Z", CallingConvention = CallingConvention.StdCall)]
            public static extern int Read_ITE_Register(int index);
            [DllImport("iteio.dll", EntryPoint = "?Read_FAN1@@YGMXZ", CallingConvention = CallingConvention.StdCall)]
            public static extern float Read_FAN1();
            [DllImport("iteio.dll", EntryPoint = "?Read_FAN2@@YGMXZ", CallingConvention = CallingConvention.StdCall)]
            public static extern float Read_FAN2();
            [DllImport("iteio.dll", EntryPoint = "?Read_FAN3@@YGMXZ", CallingConvention = CallingConvention.StdCall)]
            public static extern float Read_FAN3();
            [DllImport("iteio.dll", EntryPoint = "?Read_TMPIN1@@YGMXZ", CallingConvention = CallingConvention.StdCall)]
            public static extern float Read_TMPIN1();
            [DllImport("iteio.dll", EntryPoint = "?Read_TMPIN2@@YGMXZ", CallingConvention = CallingConvention.StdCall)]
            public static extern float Read_TMPIN2();
            [DllImport("iteio.dll", EntryPoint = "?Read_TMPIN3@@YGMXZ", CallingConvention = CallingConvention.StdCall)]
            public static extern float Read_TMPIN3();
        }

        private Thread updateWorkerThread = null;
        /// <summary>
        /// Pause in milliseconds between worker passes; a change takes effect after the current
        /// sleep ends.
        /// </summary>
        private int updateInterval = 3000;
        /// <summary>
        /// The counts match the three fixed TMPIN and FAN readers, and every index check compares
        /// against them.
        /// </summary>
        private int temperatureCount = 3;
        private int tachoCount = 3;
        private bool enabled = false;
        private bool updateEnabled = false;
        private object updateEnableLock = new object();
        /// <summary>
        /// Both arrays stay null unless the constructor finds the chip, and then hold exactly the
        /// counts above.
        /// </summary>
        private TemperatureData[] temps = null;
        private TachoData[] tachos = null;
        private Computer.UpdateEventHandler updateHandler;

		private static readonly ILog logger = LogManager.GetLogger( "ITE Sensor" );

        const int _MCW_EW = 0x0008001F;
        const int _EM_INVALID = 0x00000010;

        /// <summary>
        /// _controlfp changes only the control-word bits selected by MASK, taking their new values
        /// from IN_NEW.
        /// </summary>
        [DllImport("msvcrt.dll")]
        private static extern int _controlfp(int IN_NEW, int MASK);

		public ITESensor()
		{
            logger.Info("Checking for ITE");
            if (NativeMethods.Check_ITE_Chip())
            {
                logger.Info("Got ITE chip");
                // fixFPU runs on the constructing thread, before that thread's first native reads.
                fixFPU();
                //The following commands are part of the initialization of 
                // the ITE hardware monitoring chip. For some reason the data
                //register returns a value of 0xb8 causing temperature readings
                //of more than 150 degrees. This section is a workaround for
                //this problem
                logger.Info("Workaround start");
                NativeMethods.Write_ITE_Register(0x00,0x11);
                NativeMethods.Write_ITE_Register(0x13,0x77);
                temps = new TemperatureData[temperatureCount];
                tachos = new TachoData[tachoCount];
                // initialize must follow the array allocation, and the two update calls give every
                // entry a reading before enabled becomes true.
                initialize();
                updateTemperatureReading();
                updateTachoReading();
                enabled = true;
                logger.Info("Workaround end");
            }
            else
                throw new Exception("Non ITE chip");
		}

        /// <summary>
        /// Lets a caller test for the chip without the constructor's exception.
        /// </summary>
        public static bool IsIteSensor()
        {
            return NativeMethods.Check_ITE_Chip();
        }
		public int Init()
        {
            return 0;
        }

        public bool UpdateEnabled
        {
            get 
            {
                // The read goes through updateEnableLock so the worker, which checks this property
                // on each pass, sees the latest value set by another thread.
                bool ret = false;
                lock (updateEnableLock)
                {
                    ret = updateEnabled;
                }
                return ret;
            }
            set
            {
                lock (updateEnableLock)
                {
                    updateEnabled = value;
                    if (updateEnabled)
                    {
                        // A new thread starts only when no thread reference is held, so enabling
                        // twice in a row starts one worker.
                        if (updateWorkerThread == null)
                        {
                            logger.Info("Enabling Sensor updater thread");
                            updateWorkerThread = new Thread(updateWorker);
                            updateWorkerThread.Name = "Sensor data updater thread";
                            updateWorkerThread.Start();
                        }
                    }
                    else
                    {
                        logger.Info("Stopping Sensor updater thread");
                        // Dropping the reference does not stop the thread; the worker leaves its
                        // loop the next time it reads UpdateEnabled, so it may still finish a
                        // sleep, a reading and an event first.
                        updateWorkerThread = null;
                    }
                }
            }
        }

        public int UpdateInterval
        {
            get { return updateInterval; }
            set { updateInterval = value; }
        }

        public int TemperatureCount
        {
            get {return temperatureCount;}
        }

        public int TachoCount
        {
            get
            {
                return tachoCount;
            }
        }

        /// <summary>
        /// Gets a temperature measurement
        /// </summary>
        /// <param name="index">The temperature measurement being queried</param>
        /// <returns></returns>
        public TemperatureData GetTemperature(int index)
        {
            // Only the upper bound is checked; with the default count an index of 3 or more
            // throws.
            if (index < temperatureCount)
                return temps[index];
            else
                throw new Exception("Temperature Sensor: Index out of range");
        }

        public TachoData GetTacho(int index)
        {
            if (index < tachoCount)
                return tachos[index];
            else
                throw new Exception("Tachometer Sensor: Index out of range");
        }

        public TemperatureData[] Temps
        {
            get { return temps; }
        }

        public TachoData[] Tachos
        {
            get { return tachos; }
        }

        /// <summary>
        /// Unlike GetTemperature, an out-of-range index returns false instead of throwing.
        /// </summary>
        public bool SetTemperatureLimit(int index, int upper)
        {
            if (index < temperatureCount)
            {
                temps[index].Upperlimit = upper;
                return true;
            }
            return false;
        }

        public bool SetTachoLimit(int index, int lower)
        {
            if (index < tachoCount)
            {
                tachos[index].LowerLimit = lower;
                return true;
            }
            return false;
        }

		public void Close()
		{
        }

		public event Computer.UpdateEventHandler OnUpdate
        {
            // Synchronized accessors lock the instance itself, the same monitor the update methods
            // take with lock(this).
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { updateHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { updateHandler -= value; }

        }

		public void Dispose()
        {
            // Disposing only turns off the updater; the worker ends on its own after its current
            // pass.
            UpdateEnabled = false;
        }

        ~ITESensor()
        {
            logger.Info("ITE Sensor Being finalized");
            // Close does no work, so finalization only logs.
            Close();
        }

        public void updateTemperatureReading()
        {
            lock (this)
            {
                // Each float is truncated toward zero, so 35.7 becomes 35 and is valid; readings
                // of exactly -128 or 128 are kept but flagged invalid.
                temps[0].Reading = (int)NativeMethods.Read_TMPIN1();
                if (temps[0].Reading == -128 || temps[0].Reading == 128)
                    temps[0].Valid = false;
                else
                    temps[0].Valid = true;

                temps[1].Reading = (int)NativeMethods.Read_TMPIN2();
                if (temps[1].Reading == -128 || temps[1].Reading == 128)
                    temps[1].Valid = false;
                else
                    temps[1].Valid = true;

                temps[2].Reading = (int)NativeMethods.Read_TMPIN3();
                if (temps[2].Reading == -128 || temps[2].Reading == 128)
                    temps[2].Valid = false;
                else
                    temps[2].Valid = true;
            }
        }

        public bool Enabled
        {
            get { return enabled; }
        }

        public void updateTachoReading()
        {
            lock (this)
            {
                try
                {
                    // Each fan is read in its own try, so a failure on one sets only that entry to
                    // 0 and invalid; any reading of 0 or less is also invalid.
                    tachos[0].Reading = (int)NativeMethods.Read_FAN1();
                    tachos[0].Valid = (tachos[0].Reading > 0 ? true : false);
                }
                catch (Exception)
                {
                    tachos[0].Reading = 0;
                    tachos[0].Valid = false;
                }
                
                try
                {
                    tachos[1].Reading = (int)NativeMethods.Read_FAN2();
                    tachos[1].Valid = (tachos[1].Reading > 0 ? true : false);
                }
                catch (Exception)
                {
                    tachos[1].Reading = 0;
                    tachos[1].Valid = false;
                }
                try
                {
                    tachos[2].Reading = (int)NativeMethods.Read_FAN3();
                    tachos[2].Valid = (tachos[2].Reading > 0 ? true : false);
                }
                catch (Exception)
                {
                    tachos[2].Reading = 0;
                    tachos[2].Valid = false;
                }
            }
        }

        /// <summary>
        /// Initialize the class with some default values
        /// </summary>
        public void initialize()
        {
            int i = 0;
            for (i = 0; i < tachoCount; i++)
                tachos[i] = new TachoData();
            for (i = 0; i < temperatureCount; i++)
                temps[i] = new TemperatureData();
            // Every tacho first gets a lower limit of 1000, then tachos 0 and 1 are overridden to
            // 500 and 0, so only tacho 2 keeps 1000.
            foreach (TachoData t in tachos)
                t.LowerLimit = 1000;
            temps[0].Name = "Diode1"; temps[0].Upperlimit = 80;
            temps[1].Name = "Diode2"; temps[1].Upperlimit = 60;
            temps[2].Name = "Diode3"; temps[2].Upperlimit = 80;

            tachos[0].Name = "Tacho1"; tachos[0].LowerLimit = 500;
            tachos[1].Name = "Tacho2"; tachos[1].LowerLimit = 0;
            tachos[2].Name = "Tacho3";
        }

        private void updateWorker()
        {
            while (UpdateEnabled)
            {
                // The sleep comes first, so with the default 3000 the first worker reading arrives
                // about 3 seconds after enabling.
                System.Threading.Thread.Sleep(updateInterval);
                updateTemperatureReading();
                updateTachoReading();
                // The event is raised on the worker thread after both reading sets are refreshed.
                if (updateHandler != null)
                {
                    Computer.UpdateEventArgs e = new Computer.UpdateEventArgs(Computer.UpdatedItem.ALLSENSOR);
                    updateHandler(this, e);
                }
            }
            logger.Info("Sensor updater thread stopped");
        }

        private void fixFPU()
        {
            // Sets the _EM_INVALID bit, which masks the floating-point invalid-operation exception
            // on the calling thread only.
            _controlfp(_MCW_EW, _EM_INVALID);
        }
		
	}
}
