using System;

using Alririo.Empowering.eSettings.Model;
using Alririo.Empowering.eSettings.Devices;
using Alririo.Empowering.eSettings.Model.Providers;
using Alririo.Empowering.eSettings.Model.Interfaces;
using Alririo.Empowering.eSettings.Model.Interfaces.Computer;

namespace Alririo.Empowering.eSettings.Model.Interfaces.Computer
{
	#region Interface that will expose the whole computer.

	/// <summary>
	/// Defines all the methods, properties and events that a IComputer needs to provide.
	/// </summary>
	public interface IComputer : IDisposable
	{
		// IAudio
		IAudioCollection AudioDevices {get;}
		
		// IVideo
		VideoCollection VideoDevices {get;}
		
		// IMemory
        IMemory MemoryDevices { get; }
		
		// IMotherboard
		IMotherboard Motherboard{get;}
		
		// IBios
		IBIOS Bios{get;}
		
		// IProcessor
		IProcessor Processor{get;}
		
		// IOperatingSystem
		IOperatingSystem OS{get;}
		
		// INetwork
		NetworkCollection	NetworkDevices {get;}

		// Modems
		ModemCollection Modems {get;}
		
		// HDD
		IDriveCollection	HDDDrives {get;}
		
		// ODD
		IDriveCollection	ODDDrives {get;}
		
		// Serial
		PortCollection	Serials {get;}

		// Parallel
		PortCollection Parallels {get;}
		
		// IR
		PortCollection	IRPorts {get;}
		
		// Sensor
        ISensor Sensors { get; }

		// Smbios
		ISmbios Smbios{get;}
		
		// Phisical chipset name
		IChipset Chipset {get;}
		
		// Is this computer managed by Lanscope?
		Boolean	LanscopeManaged {get; set;}

		// All bluetooth devices attached to this computer as a collection
		IBluetoothCollection BTDevices {get;}

		// All Webcams attached to this computer as a collection
		IWebcamCollection WebCams {get;}

		// We can use this property to get the collection of battery informations
		IBatteryCollection Batteries{get;}

		// Custom device configuration.  Tells us what kind of configurations we need to do for
		// this device.
		FeatureConfig Features {get;}

		// Is Notebook?
		Boolean IsNb {get;}

		//IsMediaCenter? 
		Boolean IsMediaCenter { get; }

		// IsTabletPC ?
		Boolean IsTabletPC { get;}

		//Collection of flags that keep track of data being acquired
		IsReadyFlagCollection ReadyFlags {get;}

		//Collection of capability flags
		CapabilityCollection Capabilities{get;}

		//Event fired when the data is refreshed
		event UpdateEventHandler OnUpdate;
	}
	#endregion

    /// <summary>
    /// Capability flags
    /// </summary>
    public enum Capability
    {
        /// <summary>
        /// Used as a key into CapabilityCollection; HaveINT15 corresponds to IBIOS.Int15Enabled.
        /// </summary>
        HaveSensor = 0,
        HaveINT15 = 1,
    }

	// This enum will allow us to separate all the kinds of data that has a flag
	// indicating that it's value is valid.
	public enum IsReady 
	{
		/// <summary>
		/// Values match UpdatedItem only up to INFRARED (13). After that they differ, for example
		/// MODEM is 15 here and 20 in UpdatedItem, so never cast one enum to the other by number.
		/// </summary>
		Computer = 0,
		AUDIO = 1,
		VIDEO = 2,
		MEMORY = 3,
		MOTHERBOARD = 4,
		BIOS = 5,
		PROCESSOR = 6,
		OPERATINGSYSTEM = 7,
		NETWORK = 8,
		HDD = 9,
		ODD = 10,
		SERIAL = 11,
		PARALLEL = 12,
		INFRARED = 13,
		SENSOR = 14,
		MODEM = 15,
		SMBIOS = 16,
		BLUETOOTH = 17,
		WebCam = 18,
		Battery = 19,

		/// <summary>
		/// The names the presenters and the plug-in use for the flags above.
		/// </summary>
		HasComputerData = Computer,
		HasAudioInfo = AUDIO,
		HasVideoInfo = VIDEO,
		HasMBData = MOTHERBOARD,
		HasBiosData = BIOS,
		HasProcessorData = PROCESSOR,
		OS = OPERATINGSYSTEM,
		HasNetworkInfo = NETWORK,
		NetworkDevices = NETWORK,
		DriveHDDInfo = HDD,
		DriveODDInfo = ODD,
		DriveSerialInfo = SERIAL,
		DriveParallelInfo = PARALLEL,
		DriveSirInfo = INFRARED,
		SensorDll = SENSOR,
		HasModemInfo = MODEM,
		HasSMBIOSData = SMBIOS,
		HasSMBIOSManufactureData = SMBIOS,
		HasBTData = BLUETOOTH,
		HasWebCamInfo = WebCam,
		HasBatteryInfo = Battery,
	}

	/// <summary>
	/// Raised per IsReady kind when that data's ready flag changes.
	/// </summary>
	public delegate void	IsReadyFlagOnUpdateEventHandler(Object sender, IsReadyEventArgs e);

}
