using System;
using System.Collections;

namespace Alririo.Empowering.eSettings.Model.Interfaces
{
    /// <summary>
    /// Bluetooth devices of the computer.
    /// </summary>
    public class IBluetoothCollection : CollectionBase
    {
        public event EventHandler OnUpdate;

        public void Add(IBluetooth item)
        {
            List.Add(item);
        }

        public IBluetooth this[int index]
        {
            get { return (IBluetooth)List[index]; }
        }

        /// <summary>
        /// Reads the devices again; the provider does the reading.
        /// </summary>
        public virtual void UpdateBluetoothInformation()
        {
        }

        /// <summary>
        /// Reports a refreshed list.
        /// </summary>
        protected void Update()
        {
            EventHandler handler = OnUpdate;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
