using System;
using Alririo.Empowering.eSettings.Model.Interfaces;
using Alririo.Empowering.eSettings.Model.Providers;
using System.Management;
using System.Diagnostics;
using Alririo.Empowering.eSettings.Model.Providers.WMIDefinitions;

namespace Alririo.Empowering.eSettings.Model.Interfaces
{
	#region Interface that will represent a single Network Adapter.

	/// <summary>
	/// Defines all the information that a INetwork needs to provide
	/// </summary>
	public interface INetwork
	{
		/// <summary>
		/// Name of the INetwork
		/// </summary>
		String Name{get;}
		
		/// <summary>
		/// Driver Version the INetwork
		/// </summary>
		String DriverVersion{get;}
		
		/// <summary>
		/// Driver Date the INetwork
		/// </summary>
		String DriverDate{get;}
		
		/// <summary>
		/// Mac address of the INetwork
		/// </summary>
		String Mac{get;}

		/// <summary>
		///Firmware Version the INetwork
		/// </summary>
		String FirmwareVersion{get;}

		/// <summary>
		/// Performance Counters for data sent
		/// </summary>
		PerformanceCounter Sent {get;}

		/// <summary>
		/// Performance counters for data received
		/// </summary>
		PerformanceCounter Received {get;}

		/// <summary>
		/// Valid property
		/// </summary>
		Boolean Valid {get;}

		/// <summary>
		/// Is this network adapter a wireless one?
		/// </summary>
		Boolean IsWireless {get;}

		/// <summary>
		/// Network Link Current Speed
		/// </summary>
		UInt32 LinkSpeed {get;}

		/// <summary>
		/// Network Link Max Speed
		/// </summary>
		UInt32 MaxLinkSpeed {get;}

		/// <summary>
		/// Is Connected
		/// </summary>
		Boolean Connected {get;}

		/// <summary>
		/// Dhcp Enabled
		/// </summary>
		Boolean DhcpEnabled {get;}

		/// <summary>
		/// IP addresses
		/// </summary>
		IPAddressCollection Ip{get;}

		/// <summary>
		/// Gateway addresses
		/// </summary>
		IPAddressCollection Gateway{get;}
	}

	#endregion

}
