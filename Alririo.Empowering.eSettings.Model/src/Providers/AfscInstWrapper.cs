/*
 * Exposes the native sensor functions of afscinst.dll through the IAfscInst interface and builds
 * typed sensor objects from a sensor's configuration. Each interface method forwards its arguments
 * unchanged to a matching P/Invoke declaration and returns the native success flag, with results
 * passed back through out parameters. AfscGetSensor calls the native configuration function itself
 * and turns a successful result into a sensor object chosen by sensor type. The class holds no
 * state of its own, so calls need no particular order.
 */
using System.Runtime.InteropServices;

namespace Alririo.Empowering.eSettings.Model.Providers
{
    public class AfscInstWrapper : IAfscInst
    {
        // dll import function wrapper

        [DllImport("afscinst.dll", SetLastError = true)]
        static extern bool AfscGetSensorCount(AfscEnums.AFSC_Sensor_Type sensorType, out int count);

        /// <summary>
        /// With SetLastError set on every import, the runtime saves the native error code after
        /// each call, so a caller that gets false back can read it with Marshal.GetLastWin32Error
        /// before another platform call overwrites it.
        /// </summary>
        [DllImport("afscinst.dll", SetLastError = true)]
        static extern bool AfscGetSensorConfiguration(AfscEnums.AFSC_Sensor_Type sensorType, int sensorIndex, out AfscEnums.AFSC_Function function, out bool isRelativeReadings, out float nominalReadings);

        [DllImport("afscinst.dll", SetLastError = true)]
        static extern bool AfscGetSensorThresholdsHigh(AfscEnums.AFSC_Sensor_Type sensorType, int sensorIndex, out float thresholdNonCritical, out float thresholdCritical, out float thresholdNonRecoverable);

        [DllImport("afscinst.dll", SetLastError = true)]
        static extern bool AfscGetSensorThresholdsLow(AfscEnums.AFSC_Sensor_Type sensorType, int sensorIndex, out float thresholdNonCritical, out float thresholdCritical, out float thresholdNonRecoverable);

        [DllImport("afscinst.dll", SetLastError = true)]
        static extern bool AfscGetSensorHealth(AfscEnums.AFSC_Sensor_Type sensorType, int sensorIndex, out AfscEnums.AFSC_Health health);

        [DllImport("afscinst.dll", SetLastError = true)]
        static extern bool AfscGetSensorReading(AfscEnums.AFSC_Sensor_Type sensorType, int sensorIndex, out float reading);

        [DllImport("afscinst.dll", SetLastError = true)]
        static extern bool AfscGetPollingInterval(out int pollingInterval);

        /// <summary>
        /// These members are explicit interface implementations, reachable only through an
        /// IAfscInst reference; inside the class the same simple name binds to the static extern,
        /// so each body calls native code rather than itself.
        /// </summary>
        bool IAfscInst.AfscGetSensorCount(AfscEnums.AFSC_Sensor_Type sensorType, out int count)
        {
            return AfscGetSensorCount(sensorType, out count);
        }

        bool IAfscInst.AfscGetSensorConfiguration(AfscEnums.AFSC_Sensor_Type sensorType, int sensorIndex, out AfscEnums.AFSC_Function function, out bool isRelativeReadings, out float nominalReadings)
        {
            return AfscGetSensorConfiguration(sensorType, sensorIndex, out function, out isRelativeReadings, out nominalReadings);
        }

        bool IAfscInst.AfscGetSensorThresholdsHigh(AfscEnums.AFSC_Sensor_Type sensorType, int sensorIndex, out float thresholdNonCritical, out float thresholdCritical, out float thresholdNonRecoverable)
        {
            return AfscGetSensorThresholdsHigh(sensorType, sensorIndex, out thresholdNonCritical, out thresholdCritical, out thresholdNonRecoverable);
        }

        bool IAfscInst.AfscGetSensorThresholdsLow(AfscEnums.AFSC_Sensor_Type sensorType, int sensorIndex, out float thresholdNonCritical, out float thresholdCritical, out float thresholdNonRecoverable)
        {
            return AfscGetSensorThresholdsLow(sensorType, sensorIndex, out thresholdNonCritical, out thresholdCritical, out thresholdNonRecoverable);
        }

        bool IAfscInst.AfscGetSensorHealth(AfscEnums.AFSC_Sensor_Type sensorType, int sensorIndex, out AfscEnums.AFSC_Health health)
        {
            return AfscGetSensorHealth(sensorType, sensorIndex, out health);
        }

        bool IAfscInst.AfscGetSensorReading(AfscEnums.AFSC_Sensor_Type sensorType, int sensorIndex, out float reading)
        {
            return AfscGetSensorReading(sensorType, sensorIndex, out reading);
        }

        bool IAfscInst.AfscGetPollingInterval(out int pollingInterval)
        {
            return AfscGetPollingInterval(out pollingInterval);
        }

        /// <summary>
        /// Returns null when the native configuration call fails, so callers must check the result
        /// before use. For example, a FAN_SPEED_SENSOR at index 0 whose configuration read succeeds
        /// yields an AFSCTachometer carrying that function, relative flag and nominal value.
        /// </summary>
        public AFSCSensor AfscGetSensor(AfscEnums.AFSC_Sensor_Type sensorType, int index)
        {
            AfscEnums.AFSC_Function function;
            bool bIsRelativeReadings;
            float fNominalReadings;
            AFSCSensor sensor = null;

            // The out values are used only inside this branch, because they carry meaning only
            // when the native call reports success.
            if (AfscGetSensorConfiguration(sensorType, index, out function, out bIsRelativeReadings, out fNominalReadings))
            {
                switch (sensorType)
                {
                    case AfscEnums.AFSC_Sensor_Type.FAN_SPEED_SENSOR:
					    sensor = new AFSCTachometer(function, bIsRelativeReadings, fNominalReadings);
					    break;

                    case AfscEnums.AFSC_Sensor_Type.TEMPERATURE_SENSOR:
					    sensor = new AFSCTemperature(function, bIsRelativeReadings, fNominalReadings);
                        break;

                    case AfscEnums.AFSC_Sensor_Type.VOLTAGE_SENSOR:
					    sensor = new AFSCVoltage(function, bIsRelativeReadings, fNominalReadings);
					    break;

                    // Any other sensor type gets the base AFSCSensor, built from the same three
                    // configuration values.
                    default:
					    sensor = new AFSCSensor(function, bIsRelativeReadings, fNominalReadings);
					    break;
                }
            }

            return sensor;
        }
    }
}
