using System;

namespace Alririo.Empowering.eSettings.Model.Providers
{
    /// <summary>
    /// Thrown when afscinst.dll reports no Intel QST temperature or fan sensor.
    /// </summary>
    public class IntelQSTSensorNotFoundException : Exception
    {
        public IntelQSTSensorNotFoundException(string message) : base(message)
        {
        }
    }
}
