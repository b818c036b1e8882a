using System;
using Alririo.Empowering.eSettings.Model.Interfaces;
using Alririo.Empowering.eSettings.Model.Providers;
using Alririo.Empowering.eSettings.Model.Providers.WMIDefinitions;

namespace Alririo.Empowering.eSettings.Model.Interfaces
{
	#region Interface that will represent a single Serial or Parallel Port.

	/// <summary>
	/// Defines all the information that a IPort needs to provide
	/// </summary>
	public interface IPort
	{
		/// <summary>
		/// Name of the IPort
		/// </summary>
		String Name {get;}
		
		/// <summary>
		/// Max baud rate supported
		/// </summary>
		Int32 MaxBaudRate{get;}
		
		/// <summary>
		/// Status of the port
		/// </summary>
		String Status {get;}

        /// <summary>
        /// Structured counterpart of Status; keep both in step when a port changes state.
        /// </summary>
        StatusInfo StatusInfo { get; }

		/// <summary>
		/// IPort type.
		/// </summary>
		PortTypeEnums Type {get;}
	}

	#endregion

}
