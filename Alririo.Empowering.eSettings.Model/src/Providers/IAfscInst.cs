using System;

namespace Alririo.Empowering.eSettings.Model.Providers
{
	/// <summary>
	/// Sensor access split into groups of type AFSC_Sensor_Type, with sensors indexed within each
	/// group. Call AfscGetSensorCount first; valid indexes run from 0 to that count minus 1. All
	/// calls except AfscGetSensor return a bool success flag, so out values are meaningful only
	/// when it is true. Readings relative to a nominal value are flagged by isRelativeReadings from
	/// AfscGetSensorConfiguration and must be read against nominalReadings. Threshold sets come as
	/// high and low triples: non-critical, then critical, then non-recoverable. The non-recoverable
	/// value is the extreme bound in each direction. AfscGetPollingInterval reports seconds, while
	/// ISensor.UpdateInterval defines its own units.
	/// </summary>
	public interface IAfscInst
	{

		/// <summary>
		/// Return number of sensors that are present in a given sensor group
		/// </summary>
		/// <param name="sensorType"> 
		/// Sensor group for which we need the sensor count.
		/// </param>
		/// <param name="count"> 
		/// Number of sensors found in the given sensor group
		/// </param>
		/// <returns>
		/// Returns true if the function call was executed 
		/// </returns>
		bool AfscGetSensorCount(AfscEnums.AFSC_Sensor_Type sensorType, out int count);

		/// <summary>
		/// Returns the configuration of the sensor for which sensorIndex is given
		/// </summary>
		/// <param name="sensorType">
		/// Sensor group to which the sensor for which configuration to be retrieved belongs.
		/// </param>
		/// <param name="sensorIndex">
		/// Index of the sensor for which we need to get the configuration.
		/// </param>
		/// <param name="function">
		/// Sensor function 
		/// </param>
		/// <param name="isRelativeReadings">
		/// whether the sensor readings are relative to the nominal value
		/// </param>
		/// <param name="nominalReadings">
		/// Nominal value of the sensor
		/// </param>
		/// <returns>
		/// Returns true if the function call was executed  
		/// </returns>
		bool AfscGetSensorConfiguration(AfscEnums.AFSC_Sensor_Type sensorType, int sensorIndex, out AfscEnums.AFSC_Function function, out bool isRelativeReadings, out float nominalReadings);

		/// <summary>
		/// Returns the Higher threshold values of the sensor.
		/// </summary>
		/// <param name="sensorType"> 
		/// Sensor group to which the sensor for which configuration to be retrieved belongs.
		/// </param>
		/// <param name="sensorIndex"> 
		/// Index of the sensor for which we need to get the configuration.
		/// </param>
		/// <param name="thresholdNonCritical"> 
		/// The lowest value beyond which the status of the sensor becomes unhealthy.
		/// </param>
		/// <param name="thresholdCritical"> 
		/// The lower value beyond which the system will become unstable.
		/// </param>
		/// <param name="thresholdNonRecoverable"> 
		/// The threshold below which the system may be damaged, this is the highest threshold 
		/// for over temperature, over current, over voltage and etc
		/// </param>
		/// <returns>
		/// Returns true if the function call was executed with success 
		/// </returns>
		bool AfscGetSensorThresholdsHigh(AfscEnums.AFSC_Sensor_Type sensorType, int sensorIndex, out float thresholdNonCritical, out float thresholdCritical, out float thresholdNonRecoverable);

		/// <summary>
		/// Returns the Lower threshold values of the sensor.
		/// </summary>
		/// <param name="sensorType"> 
		/// Sensor group to which the sensor for which configuration to be retrieved belongs.
		/// </param>
		/// <param name="sensorIndex"> 
		/// Index of the sensor for which we need to get the configuration.
		/// </param>
		/// <param name="thresholdNonCritical"> 
		/// The lowest value beyond which the status of the sensor becomes unhealthy.
		/// </param>
		/// <param name="thresholdCritical"> 
		/// The lower value beyond which the system will become unstable.
		/// </param>
		/// <param name="thresholdNonRecoverable"> 
		/// The threshold below which the system may be damaged, this is the highest threshold 
		/// for over temperature, over current, over voltage and etc.
		/// </param>
		/// <returns>
		/// Returns true if the function call was executed with success 
		/// </returns>
		bool AfscGetSensorThresholdsLow(AfscEnums.AFSC_Sensor_Type sensorType, int sensorIndex, out float thresholdNonCritical, out float thresholdCritical, out float thresholdNonRecoverable);
		
		/// <summary>
		/// Returns the health status of the sensor.
		/// </summary>
		/// <param name="sensorType"> 
		/// Sensor group to which the sensor for which configuration to be retrieved belongs.
		/// </param>
		/// <param name="sensorIndex">
		/// Index of the sensor for which we need to get the configuration.
		/// </param>
		/// <param name="health"> 
		/// Health status of the sensor.
		/// </param>
		/// <returns>
		/// Returns true if the function call was executed with success 
		/// </returns>
		bool AfscGetSensorHealth(AfscEnums.AFSC_Sensor_Type sensorType, int sensorIndex, out AfscEnums.AFSC_Health health);

		/// <summary>
		/// Return a sensor reading.
		/// </summary>
		/// <param name="sensorType">
		/// Sensor group to which the sensor belongs.
		/// </param>
		/// <param name="sensorIndex">
		/// Index of the sensor for which we need the reading.
		/// </param>
		/// <param name="reading">
		/// Actual reading of the sensor.
		/// </param>
		/// <returns>
		/// Returns true if the function call was executed with success 
		/// </returns>
		bool AfscGetSensorReading(AfscEnums.AFSC_Sensor_Type sensorType, int sensorIndex, out float reading);

		/// <summary>
		/// Gets the time interval at which sensors are scanned.
		/// </summary>
		/// <param name="pollingInterval"> 
		/// Time interval at which sensors are scanned in seconds.
		/// </param>
		/// <returns>
		/// Returns true if the function call was executed with success 
		/// </returns>
		bool AfscGetPollingInterval(out int pollingInterval);

		/// <summary>
		/// Returns a specified sensor instance.
		/// </summary>
		/// <param name="sensorType"> 
		/// Sensor group to which the sensor belongs.
		/// </param>
		/// <param name="index">
		/// Index of the sensor for which we need the data.
		/// </param>
		AFSCSensor AfscGetSensor(AfscEnums.AFSC_Sensor_Type sensorType, int index);
	}
}
