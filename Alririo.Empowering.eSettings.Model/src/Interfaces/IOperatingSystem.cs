using System;
using Alririo.Empowering.eSettings.Model.Providers;
using System.Management;

namespace Alririo.Empowering.eSettings.Model.Interfaces
{
	#region Interface that will represent the Operating System.

	/// <summary>
	/// Defines all the information that a IOperatingSystem needs to provide
	/// </summary>
	public interface IOperatingSystem
	{
		/// <summary>
		/// Name of the operating system
		/// </summary>
		String Name{get;}

		/// <summary>
		/// Version of the operating system
		/// </summary>
		String Version{get;}

		/// <summary>
		/// UUID of the operating system
		/// </summary>
		String UUID{get;}

		/// <summary>
		/// Serial number of the operating system
		/// </summary>
		String Serial{get;}
		
		/// <summary>
		/// Date of last boot
		/// </summary>
		String LastBoot{get;}

	}

	#endregion

}
