using System;
using System.Management;
using Alririo.Empowering.eSettings.Model.Providers;
using Alririo.Empowering.eSettings.Model.Interfaces;
using Alririo.Empowering.eSettings.Model.Providers.WMIDefinitions;

namespace Alririo.Empowering.eSettings.Model.Interfaces
{
	#region Interface that will represent a single Video device.

	/// <summary>
	/// Defines all the information that a IVideo needs to provide
	/// </summary>
	public interface IVideo
	{
		/// <summary>
		/// Name of the IVideo
		/// </summary>
		String Name{get;}
		
		/// <summary>
		/// Size of the IVideo
		/// </summary>
		Int32 Size{get;}
		
		/// <summary>
		/// Horizontal resolution of the video
		/// </summary>
		Int32 XRes{get;}

		/// <summary>
		/// Vertical resolution of the video
		/// </summary>
		Int32 YRes{get;}

		/// <summary>
		/// Color Depth
		/// </summary>
		Int32 ColorDepth {get;}

		/// <summary>
		/// Free-text status; StatusInfo gives the same status in structured form.
		/// </summary>
		String Status {get;}

		/// <summary>
		/// Structured form of Status for programmatic checks.
		/// </summary>
		StatusInfo StatusInfo { get; }

	}

	#endregion

}
