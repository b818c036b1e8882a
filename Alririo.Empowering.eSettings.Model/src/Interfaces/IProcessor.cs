using System;
using Alririo.Empowering.eSettings.Model.Providers;
using Alririo.Empowering.eSettings.Model.SMBiosData;

namespace Alririo.Empowering.eSettings.Model.Interfaces
{
	#region Interface that will represent the System Processor.

	/// <summary>
	/// Defines all the information that a IProcessor needs to provide
	/// </summary>
	public interface IProcessor
	{
		/// <summary>
		/// Is the CPU interface OK to use
		/// </summary>
		Boolean Initialized {get;}
	
		/// <summary>
		/// Vendor value of the processor
		/// </summary>
		CPUVendor Vendor {get;}

		/// <summary>
		/// Name of the processor
		/// </summary>
		String Name {get;}

		/// <summary>
		/// Name of the processor Brand
		/// </summary>
		String BrandName {get;}

		/// <summary>
		/// Family value of the processor
		/// </summary>
		Int32 Family {get;}

		/// <summary>
		/// Model value of the processor
		/// </summary>
		Int32 Model {get;}
		
		/// <summary>
		/// Stepping value of the processor
		/// </summary>
		Int32 Stepping {get;}

		/// <summary>
		/// Features supported by this processor
		/// </summary>
		System.Collections.ArrayList Features {get;}

		/// <summary>
		/// Number of threads
		/// </summary>
		Int32 LogicalProcessorsCount {get;}

		/// <summary>
		/// Number of Physical CPU cores
		/// </summary>
		Int32 PhysicalCoreCount {get;}

		/// <summary>
		/// L1 Data Cache level
		/// </summary>
		Cache L1Data {get;}

		/// <summary>
		/// L1 Instruction Cache level
		/// </summary>
		Cache L1Instr {get;}

		/// <summary>
		/// L2 Cache level
		/// </summary>
		Cache L2 {get;}

		/// <summary>
		/// L3 Cache level
		/// </summary>
		Cache L3 {get;}

		/// <summary>
		/// Current FSB
		/// </summary>
		String FSBMode {get;}

		/// <summary>
		/// Current Multiplier
		/// </summary>
		Int32 Multiplier {get;}

		/// <summary>
		/// Current clock speed
		/// </summary>
		float ClockCur {get;}

		/// <summary>
		/// Bus speed
		/// </summary>
		Int32 BusSpeed {get;}
	}

	#endregion

}
