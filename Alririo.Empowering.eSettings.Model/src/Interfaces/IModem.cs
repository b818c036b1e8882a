using System;
using Alririo.Empowering.eSettings.Model.Interfaces;
using Alririo.Empowering.eSettings.Model.Providers;
using Alririo.Empowering.eSettings.Model.Providers.WMIDefinitions;

namespace Alririo.Empowering.eSettings.Model.Interfaces
{
	#region Interface that will represent a single Modem device.

	/// <summary>
	/// Defines all the information that a IModem needs to provide
	/// </summary>
	public interface IModem
	{
		/// <summary>
		/// Name of the IModem
		/// </summary>
		String Name {get;}
				
		/// <summary>
		/// Driver version of the IModem
		/// </summary>
		String DriverVersion
		{
            // Writable even though the modem Name is read-only, so a version string can be filled
            // in after the device is listed.
            get;
            set;
		}
		
		/// <summary>
		/// Firmware version of the IModem
		/// </summary>
		String FirmwareVersion
		{
            // Writable for the same reason as DriverVersion; the setter does not update the modem
            // itself.
            get;
            set;
		}
		
	}

	#endregion

}
