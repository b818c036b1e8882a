using System;
using System.Management;
using Alririo.Empowering.eSettings.Model.Interfaces;
using Alririo.Empowering.eSettings.Model.Providers.WMIDefinitions;
using Alririo.Empowering.eSettings.Model.Providers;

namespace Alririo.Empowering.eSettings.Model.Interfaces
{
	#region Interface that will represent a single Audio device.

	/// <summary>
	/// Defines all the information that a IAudio needs to provide
	/// </summary>
	public interface IAudio
	{
		/// <summary>
		/// Name of the IAudio
		/// </summary>
		String Name {get;}
				
		/// <summary>
		/// Free-text status string; StatusInfo below carries the same status in structured form, so
		/// implementers should keep the two consistent.
		/// </summary>
		String Status {get;}

        /// <summary>
        /// Structured form of Status, for callers that test the status instead of showing it.
        /// </summary>
        StatusInfo StatusInfo { get; }

	}

	#endregion

}
