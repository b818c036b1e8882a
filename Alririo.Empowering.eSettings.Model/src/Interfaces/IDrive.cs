using System;
using System.Management;
using Alririo.Empowering.eSettings.Model.Interfaces;
using Alririo.Empowering.eSettings.Model.Providers;

namespace Alririo.Empowering.eSettings.Model.Interfaces
{
	#region Interface that will represent a single Drive device.

	/// <summary>
	/// Defines all the information that a IDrive needs to provide
	/// </summary>
	public interface IDrive
	{
		/// <summary>
		/// Model of the IDrive
		/// </summary>
		String Model {get;}
				
		/// <summary>
		/// Serial number of the IDrive
		/// </summary>
		String Serial {get;}
		
		/// <summary>
		/// Interface of the IDrive
		/// </summary>
		String IFace {get;}
		
		/// <summary>
		/// Size of the IDrive
		/// </summary>
		Int64 Size {get;}

	}

	#endregion

}
