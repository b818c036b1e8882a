/*
 * Builds the list of Bluetooth devices from two setup device classes, wrapping each device name in
 * a SetupDiBluetooth item. The collection fills itself in its constructor and refills on
 * UpdateBluetoothInformation, which clears the list, reads both classes again and then calls
 * Update.
 */
using System;
using System.Security.Permissions;
using System.Management;
using Alririo.Empowering.eSettings.Model.Interfaces;
using Alririo.Empowering.eSettings.Model;
using log4net;
using Alririo.Empowering.eSettings.Model.Helpers;

namespace Alririo.Empowering.eSettings.Model.Providers
{
	/// <summary>
	/// Summary description for SetupDiBluetooth.
	/// </summary>
    public class SetupDiBluetooth : IBluetooth
	{
        private string name = "Unknown";

		public SetupDiBluetooth(string name)
		{
			this.name = name;
		}

        public string Name
        {
            get { return name; }
        }
	}

    public class SetupDiBluetoothCollection : IBluetoothCollection
    {
        public SetupDiBluetoothCollection() : base()
        {
            GetBluetoothInformation();
        }

        private void GetBluetoothInformation()
        {
            DeviceClass dc = DeviceMgmt.GetDeviceClass(NativeMethods.SystemDeviceGUID.Bluetooth);
            foreach (Device d in dc.Devices)
            {
                // Names containing "Enumerator" are skipped; the test is case-sensitive, and a
                // device listed under both classes is added once per class.
                if (d.Name.IndexOf("Enumerator") == -1)
                    Add(new SetupDiBluetooth(d.Name));
            }

            dc = DeviceMgmt.GetDeviceClass(NativeMethods.SystemDeviceGUID.BluetoothBtw);
            foreach (Device d in dc.Devices)
            {
                if (d.Name.IndexOf("Enumerator") == -1)
                    Add(new SetupDiBluetooth(d.Name));
            }
        }

		/// <summary>
        /// Updates the system's bluetooth information and stores the result in the object
        /// </summary>
        public override void UpdateBluetoothInformation()
        {
            // Clearing first keeps a refresh from appending duplicates of devices already listed.
            base.Clear();
            GetBluetoothInformation();
            Update();
        }
    }
}
