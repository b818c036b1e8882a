using System;
using Alririo.Empowering.eSettings.Model.Interfaces;
using Alririo.Empowering.eSettings.Model.Providers;

namespace Alririo.Empowering.eSettings.Model.Interfaces
{
	#region Interface that will represent a single WebCam

	/// <summary>
	/// Defines all the information that a IWebCam needs to provide
	/// </summary>
	public interface IWebcam
	{
		/// <summary>
		/// Name of the Webcam
		/// </summary>
		String Name {get;}

		/// <summary>
		/// Version of the Webcam
		/// </summary>
		String Version
		{
			// Writable so the version can be supplied after detection; Name stays read-only.
			get;
			set;
		}
	}

	#endregion

}
