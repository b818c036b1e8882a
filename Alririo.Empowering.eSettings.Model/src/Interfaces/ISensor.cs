/*
 * Declares a sensor reader that exposes temperature and tacho readings by index, sets per-sensor
 * limits and raises OnUpdate with UpdateEventArgs; it extends IDisposable and also declares Close.
 */
using System;
using Alririo.Empowering.eSettings.Model.Providers;
using Alririo.Empowering.eSettings.Model.Interfaces;
using System.Management;
using Alririo.Empowering.eSettings.Model.Interfaces.Computer;
using Alririo.Empowering.eSettings.Model.Providers.WMIDefinitions;


namespace Alririo.Empowering.eSettings.Model.Interfaces
{
	#region Interface for managing a Sensor data grabber

	/// <summary>
	/// Defines all the methods that a ISensor needs to provide
	/// </summary>
	public interface ISensor : IDisposable
	{
		Int32 Init ();
	
		Boolean UpdateEnabled {get; set;}

		Int32 UpdateInterval {get; set;}
		
		Int32 TemperatureCount {get;}
		
		Int32 TachoCount {get;}
		
		TemperatureData GetTemperature(Int32 index);
		
		TachoData GetTacho(Int32 index);
		
		/// <summary>
		/// Temperature sensors take an upper limit and tacho sensors a lower one.
		/// </summary>
		Boolean SetTemperatureLimit(Int32 index, Int32 upper);
		
		Boolean SetTachoLimit(Int32 index, Int32 lower);
		
		event UpdateEventHandler OnUpdate;
		
		Boolean Enabled {get;}
		
		void Close();
	}
	#endregion

}
