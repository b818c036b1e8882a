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
        /// Readings are offsets from NominalReadings rather than values.
        /// </summary>
        public bool IsRelativeReadings { get { return isRelativeReadings; } }

        public float NominalReadings { get { return nominalReadings; } }

        /// <summary>
        /// A reading as a value, the nominal value added where readings are relative.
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
