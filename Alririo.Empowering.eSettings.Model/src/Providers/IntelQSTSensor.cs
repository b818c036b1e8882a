/*
 * Reads an Intel QST board's temperature and fan sensors through an IAfscInst. The constructor
 * sizes the arrays from the sensor counts, sets names and limits, and takes a first reading.
 * updateReadings then refreshes every sensor when the PolledSensor thread calls it. The AFSCSensor
 * found for each index is kept so that later raw readings can be converted through it.
 */
using System;
using Alririo.Empowering.eSettings.Model.Interfaces;
using Alririo.Empowering.eSettings.Model.Interfaces.Computer;

namespace Alririo.Empowering.eSettings.Model.Providers
{
    /// <summary>
    /// Temperatures and fans of an Intel QST (Quiet System Technology) board, read through
    /// afscinst.dll.
    /// </summary>
    public class IntelQSTSensor : PolledSensor
    {

        private IAfscInst afsc;
        private AFSCSensor[] tempSensors;
        private AFSCSensor[] tachoSensors;

        /// <summary>
        /// Throws when the temperature count can't be read, or when neither temperatures nor fans
        /// exist. A failed fan-count query only means no fans.
        /// </summary>
        public IntelQSTSensor(IAfscInst afsc) : base("Intel QST")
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
            // The board's own polling interval, in seconds, overrides the 3000 ms default. For
            // example, 2 becomes 2000 ms; 0 or a failed query keeps the default.
            if (afsc.AfscGetPollingInterval(out seconds) && seconds > 0)
                updateInterval = seconds * 1000;

            // Math.Max keeps a negative count from the driver from throwing on array creation; it
            // yields an empty array instead.
            temps = new TemperatureData[Math.Max(tempCount, 0)];
            tempSensors = new AFSCSensor[temps.Length];
            for (int i = 0; i < temps.Length; i++)
            {
                float nonCritical, critical, nonRecoverable;
                tempSensors[i] = afsc.AfscGetSensor(AfscEnums.AFSC_Sensor_Type.TEMPERATURE_SENSOR, i);
                temps[i] = new TemperatureData();
                // Without a sensor object the name falls back to its 1-based position, such as
                // Temperature1.
                temps[i].Name = tempSensors[i] != null ? tempSensors[i].Function.ToString() : "Temperature" + (i + 1);
                // Only the non-critical high threshold is kept, truncated to whole units, as the
                // alarm limit.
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
                // For fans the low non-critical threshold becomes the lower limit, since a slow
                // fan is the alarm case.
                if (afsc.AfscGetSensorThresholdsLow(AfscEnums.AFSC_Sensor_Type.FAN_SPEED_SENSOR, i, out nonCritical, out critical, out nonRecoverable))
                    tachos[i].LowerLimit = (int)nonCritical;
            }
            // Reading once here means the values are filled before polling is first enabled.
            updateReadings();
        }

        protected override void updateReadings()
        {
            // Both arrays are refreshed under one lock on the instance, the same lock that
            // SMSCSensor uses for its refresh.
            lock (this)
            {
                for (int i = 0; i < temps.Length; i++)
                    read(AfscEnums.AFSC_Sensor_Type.TEMPERATURE_SENSOR, i, tempSensors[i], out temps[i].Reading, out temps[i].Valid);
                for (int i = 0; i < tachos.Length; i++)
                    read(AfscEnums.AFSC_Sensor_Type.FAN_SPEED_SENSOR, i, tachoSensors[i], out tachos[i].Reading, out tachos[i].Valid);
            }
        }

        /// <summary>
        /// valid needs both a reading and a health query to succeed, and health must not be
        /// NON_RECOVERABLE. Because &amp;&amp; short-circuits, health isn't queried after a failed
        /// reading. A valid value is converted by the sensor when one exists and then truncated, so
        /// 45.7 becomes 45; an invalid one reports 0.
        /// </summary>
        private void read(AfscEnums.AFSC_Sensor_Type type, int index, AFSCSensor sensor, out int reading, out bool valid)
        {
            float value;
            AfscEnums.AFSC_Health health;
            valid = afsc.AfscGetSensorReading(type, index, out value)
                && afsc.AfscGetSensorHealth(type, index, out health) && health != AfscEnums.AFSC_Health.NON_RECOVERABLE;
            reading = valid ? (int)(sensor != null ? sensor.Value(value) : value) : 0;
        }
    }
}
