namespace Alririo.Empowering.eSettings.Model.Interfaces
{
    /// <summary>
    /// One processor cache level as CPUID describes it; Size and LineSize in bytes.
    /// </summary>
    public class Cache
    {
        public enum CacheTypeEnums
        {
            DATA,
            INSTRUCTION,
            STANDARD,
            SECTORED,
            TRACE,
        }

        public int Level = 0;
        public bool Valid = false;
        public CacheTypeEnums Type = CacheTypeEnums.STANDARD;
        public int Size = 0;
        public int Nways = 0;
        public int LineSize = 0;
        public int LinesPerSector = 0;
        public bool IsShared = false;
    }
}
