using System;
using Alririo.Empowering.eSettings.Model.Providers;

namespace Alririo.Empowering.eSettings.Model.Interfaces
{
	#region Interface that will represent the Chipset device.

	/// <summary>
	/// Defines all the information that A Chipset needs to provide
	/// </summary>
	public interface IChipset
	{

		/// <summary>
		/// Chipset Name;
		/// </summary>
		String Name {get;}
	}

	#endregion

}
