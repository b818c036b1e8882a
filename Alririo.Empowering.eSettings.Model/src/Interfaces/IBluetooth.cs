using System;
using Alririo.Empowering.eSettings.Model.Interfaces;
using Alririo.Empowering.eSettings.Model.Providers;

namespace Alririo.Empowering.eSettings.Model.Interfaces
{
	#region Interface that will represent a single Bluetooth Device

	/// <summary>
	/// Defines all the information that a IBluetooth needs to provide
	/// </summary>
	public interface IBluetooth
	{
		/// <summary>
		/// Name of the IBluetooth
		/// </summary>
		String Name {get;}

	}

	#endregion

}
