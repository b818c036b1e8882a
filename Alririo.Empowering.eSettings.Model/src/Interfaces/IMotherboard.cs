using System;
using Alririo.Empowering.eSettings.Model.Providers;
using System.Management;
using Alririo.Empowering.eSettings.Model.Providers.WMIDefinitions;

namespace Alririo.Empowering.eSettings.Model.Interfaces
{
	#region Interface that will represent the System Motherboard.

	/// <summary>
	/// Defines all the information that a IMotherboard needs to provide
	/// </summary>
	public interface IMotherboard
	{

		/// <summary>
		/// Serial number of the motherboard
		/// </summary>
		String Serial{get;}
		
		/// <summary>
		/// Model of the motherboard
		/// </summary>
		String Model{get;}
		
		/// <summary>
		/// Vendor of the motherboard
		/// </summary>
		String Vendor{get;}

	}

	#endregion

}
