namespace Alririo.Empowering.eSettings.Model.Interfaces
{
    /// <summary>
    /// One temperature sensor reading, in degrees C, with its upper limit.
    /// </summary>
    public class TemperatureData
    {
        public string Name = "unknown";
        public int Reading = 0;
        public bool Valid = false;
        public int Upperlimit = 0;
    }
}
