using System.Collections;

namespace Alririo.Empowering.eSettings.Devices
{
    /// <summary>
    /// The internal batteries.
    /// </summary>
    public class IBatteryCollection : CollectionBase
    {
        public void Add(IBattery item)
        {
            List.Add(item);
        }

        public IBattery this[int index]
        {
            get { return (IBattery)List[index]; }
        }
    }
}
