using System;
using System.Threading;
using Alririo.Empowering.eSettings.Model.Interfaces;
using Alririo.Empowering.eSettings.Model.Interfaces.Computer;
using log4net;

namespace Alririo.Empowering.eSettings.Model.Providers
{
    /// <summary>
    /// Temperatures and fans of an Intel QST (Quiet System Technology) board, read through
    /// afscinst.dll.
    /// </summary>
    public class IntelQSTSensor : ISensor
    {
        private static readonly ILog logger = LogManager.GetLogger("Intel QST Sensor");

        private IAfscInst afsc;
        private TemperatureData[] temps;
        private TachoData[] tachos;
        private AFSCSensor[] tempSensors;
        private AFSCSensor[] tachoSensors;
        private int updateInterval = 3000;
        private bool updateEnabled = false;
        private Thread updateWorkerThread = null;
        private readonly object updateEnableLock = new object();

        public event UpdateEventHandler OnUpdate;

        public IntelQSTSensor(IAfscInst afsc)
        {
            this.afsc = afsc;
            int tempCount, fanCount;
            if (!afsc.AfscGetSensorCount(AfscEnums.AFSC_Sensor_Type.TEMPERATURE_SENSOR, out tempCount))
                throw new IntelQSTSensorNotFoundException("Intel QST: no sensor subsystem");
            if (!afsc.AfscGetSensorCount(AfscEnums.AFSC_Sensor_Type.FAN_SPEED_SENSOR, out fanCount))
                fanCount = 0;
            if (tempCount <= 0 && fanCount <= 0)
                throw new IntelQSTSensorNotFoundException("Intel QST: no temperature or fan sensor");

            int seconds;
            if (afsc.AfscGetPollingInterval(out seconds) && seconds > 0)
                updateInterval = seconds * 1000;

            temps = new TemperatureData[Math.Max(tempCount, 0)];
            tempSensors = new AFSCSensor[temps.Length];
            for (int i = 0; i < temps.Length; i++)
            {
                float nonCritical, critical, nonRecoverable;
                tempSensors[i] = afsc.AfscGetSensor(AfscEnums.AFSC_Sensor_Type.TEMPERATURE_SENSOR, i);
                temps[i] = new TemperatureData();
                temps[i].Name = tempSensors[i] != null ? tempSensors[i].Function.ToString() : "Temperature" + (i + 1);
                if (afsc.AfscGetSensorThresholdsHigh(AfscEnums.AFSC_Sensor_Type.TEMPERATURE_SENSOR, i, out nonCritical, out critical, out nonRecoverable))
                    temps[i].Upperlimit = (int)nonCritical;
            }
            tachos = new TachoData[Math.Max(fanCount, 0)];
            tachoSensors = new AFSCSensor[tachos.Length];
            for (int i = 0; i < tachos.Length; i++)
            {
                float nonCritical, critical, nonRecoverable;
                tachoSensors[i] = afsc.AfscGetSensor(AfscEnums.AFSC_Sensor_Type.FAN_SPEED_SENSOR, i);
                tachos[i] = new TachoData();
                tachos[i].Name = tachoSensors[i] != null ? tachoSensors[i].Function.ToString() : "Fan" + (i + 1);
                if (afsc.AfscGetSensorThresholdsLow(AfscEnums.AFSC_Sensor_Type.FAN_SPEED_SENSOR, i, out nonCritical, out critical, out nonRecoverable))
                    tachos[i].LowerLimit = (int)nonCritical;
            }
            updateReadings();
        }

        private void updateReadings()
        {
            lock (this)
            {
                for (int i = 0; i < temps.Length; i++)
                    read(AfscEnums.AFSC_Sensor_Type.TEMPERATURE_SENSOR, i, tempSensors[i], out temps[i].Reading, out temps[i].Valid);
                for (int i = 0; i < tachos.Length; i++)
                    read(AfscEnums.AFSC_Sensor_Type.FAN_SPEED_SENSOR, i, tachoSensors[i], out tachos[i].Reading, out tachos[i].Valid);
            }
        }

        private void read(AfscEnums.AFSC_Sensor_Type type, int index, AFSCSensor sensor, out int reading, out bool valid)
        {
            float value;
            AfscEnums.AFSC_Health health;
            valid = afsc.AfscGetSensorReading(type, index, out value)
                && afsc.AfscGetSensorHealth(type, index, out health) && health != AfscEnums.AFSC_Health.NON_RECOVERABLE;
            reading = valid ? (int)(sensor != null ? sensor.Value(value) : value) : 0;
        }

        public int Init()
        {
            return 0;
        }

        public bool UpdateEnabled
        {
            get { lock (updateEnableLock) { return updateEnabled; } }
            set
            {
                lock (updateEnableLock)
                {
                    updateEnabled = value;
                    if (updateEnabled && updateWorkerThread == null)
                    {
                        updateWorkerThread = new Thread(updateWorker);
                        updateWorkerThread.Name = "QST sensor data updater thread";
                        updateWorkerThread.IsBackground = true;
                        updateWorkerThread.Start();
                    }
                    else if (!updateEnabled)
                        updateWorkerThread = null;
                }
            }
        }

        private void updateWorker()
        {
            while (UpdateEnabled)
            {
                Thread.Sleep(updateInterval);
                updateReadings();
                UpdateEventHandler handler = OnUpdate;
                if (handler != null)
                    handler(this, new UpdateEventArgs(UpdatedItem.ALLSENSOR));
            }
            logger.Info("QST sensor updater thread stopped");
        }

        public int UpdateInterval
        {
            get { return updateInterval; }
            set { updateInterval = value; }
        }

        public int TemperatureCount { get { return temps.Length; } }

        public int TachoCount { get { return tachos.Length; } }

        public TemperatureData GetTemperature(int index)
        {
            return temps[index];
        }

        public TachoData GetTacho(int index)
        {
            return tachos[index];
        }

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

        public void Close()
        {
            UpdateEnabled = false;
        }

        public void Dispose()
        {
            Close();
        }
    }
}
