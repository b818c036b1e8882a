using System;
using System.Management;
using Alririo.Empowering.eSettings.Model.Interfaces;
using Alririo.Empowering.eSettings.Model.Providers;
using Alririo.Empowering.eSettings.Model.SMBiosData;
using Alririo.Empowering.eSettings.Model.Providers.WMIDefinitions;

namespace Alririo.Empowering.eSettings.Model.Interfaces
{
	#region Interface that will represent the System memory.

	/// <summary>
	/// Defines all the information that a IMemory needs to provide
	/// </summary>
	public interface IMemory
	{

		/// <summary>
		/// Memory total size available in Bytes
		/// This property is only available when using WMI.
		/// If using SMBIOS, CurrentSize will be 0;
		/// </summary>
		UInt64 CurrentSize{get;}

		/// <summary>
		/// Maximum amount of memory supported by this system, in GBytes
		/// This is a SMBIOS only property.
		/// If this value is 0, it means max size was not defined by the BIOS,
		/// you should use the sum of the sum of slots current size to calculate this value
		/// Use CurrentSize for WMI value
		/// </summary>
		UInt64 MaxSize{get;}

		/// <summary>
		/// Supported speeds.
		/// This is an SMBIOS only property.
		/// Returns empty string if SMBIOS is not available
		/// </summary>
		String SupportedSpeeds{get;}

		/// <summary>
		/// Supported types.
		/// This is an SMBIOS only property.
		/// Returns empty string if SMBIOS is not available
		/// </summary>
		String SupportedTypes{get;}

		/// <summary>
		/// Supported voltages.
		/// This is an SMBIOS only property.
		/// Returns empty string if SMBIOS is not available
		/// </summary>
		String SupportedVoltages{get;}

		/// <summary>
		/// Number of memory device on this machine
		/// This is an SMBIOS only property.
		/// If SMBIOS is not available returns 0
		/// </summary>
		Int32 SlotCount{get;}

		/// <summary>
		/// Error correction method.
		/// This is an SMBIOS only property.
		/// Returns empty string if SMBIOS is not available
		/// </summary>
		String ErrorCorrectionMethod{get;}

		/// <summary>
		/// Error detection method.
		/// This is an SMBIOS only property.
		/// Returns empty string if SMBIOS is not available
		/// </summary>
		String ErrorDetectionMethod{get;}

		/// <summary>
		/// Memory slot informations
		/// </summary>
		MemorySlotCollection Slots{get;}

	}

	#endregion

}
