namespace Alririo.Empowering.eSettings.Model.Providers
{
    /// <summary>
    /// Configuration of one Intel QST sensor as afscinst.dll reports it.
    /// </summary>
    public class AFSCSensor
    {
        private AfscEnums.AFSC_Function function;
        private bool isRelativeReadings;
        private float nominalReadings;

        public AFSCSensor(AfscEnums.AFSC_Function function, bool isRelativeReadings, float nominalReadings)
        {
            this.function = function;
            this.isRelativeReadings = isRelativeReadings;
            this.nominalReadings = nominalReadings;
        }

        public AfscEnums.AFSC_Function Function { get { return function; } }

        /// <summary>
        /// A reading as a value: where the sensor's readings are relative (offsets from its
        /// nominal reading), the nominal value is added.
        /// </summary>
        public float Value(float reading)
        {
            return isRelativeReadings ? nominalReadings + reading : reading;
        }
    }

    public class AFSCTachometer : AFSCSensor
    {
        public AFSCTachometer(AfscEnums.AFSC_Function function, bool isRelativeReadings, float nominalReadings)
            : base(function, isRelativeReadings, nominalReadings)
        {
        }
    }

    public class AFSCTemperature : AFSCSensor
    {
        public AFSCTemperature(AfscEnums.AFSC_Function function, bool isRelativeReadings, float nominalReadings)
            : base(function, isRelativeReadings, nominalReadings)
        {
        }
    }

    public class AFSCVoltage : AFSCSensor
    {
        public AFSCVoltage(AfscEnums.AFSC_Function function, bool isRelativeReadings, float nominalReadings)
            : base(function, isRelativeReadings, nominalReadings)
        {
        }
    }
}
