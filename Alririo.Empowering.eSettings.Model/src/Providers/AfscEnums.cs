namespace Alririo.Empowering.eSettings.Model.Providers
{
    /// <summary>
    /// Values passed to and from afscinst.dll (Intel Quiet System Technology sensor access).
    /// </summary>
    public class AfscEnums
    {
        public enum AFSC_Sensor_Type
        {
            TEMPERATURE_SENSOR = 0,
            VOLTAGE_SENSOR = 1,
            FAN_SPEED_SENSOR = 2,
            CURRENT_SENSOR = 3,
        }

        /// <summary>
        /// What a sensor measures.
        /// </summary>
        public enum AFSC_Function
        {
            UNKNOWN = 0,
            PROCESSOR = 1,
            CHIPSET = 2,
            MEMORY = 3,
            SYSTEM = 4,
            POWER_SUPPLY = 5,
        }

        public enum AFSC_Health
        {
            NORMAL = 0,
            WARNING = 1,
            CRITICAL = 2,
            NON_RECOVERABLE = 3,
        }
    }
}
