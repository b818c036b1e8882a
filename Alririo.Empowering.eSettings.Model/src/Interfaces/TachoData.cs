namespace Alririo.Empowering.eSettings.Model.Interfaces
{
    /// <summary>
    /// One fan tachometer reading, in RPM, with its lower limit.
    /// </summary>
    public class TachoData
    {
        public string Name = "unknown";
        public int Reading = 0;
        public bool Valid = false;
        public int LowerLimit = 0;
    }
}
