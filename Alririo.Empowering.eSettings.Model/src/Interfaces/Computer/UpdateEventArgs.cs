using System;

namespace Alririo.Empowering.eSettings.Model.Interfaces.Computer
{
	#region Class that encapsulates the event argument data.
	
	/// <summary>
	/// Carries just the updated item; the data itself has to be read from the source.
	/// </summary>
	public class UpdateEventArgs
	{
		public UpdateEventArgs (UpdatedItem item)
		{
			m_Item=item;
		}
		
		public UpdatedItem	Updated
		{
			get {return m_Item;} 
		}

		public override string ToString ()
		{
			return m_Item.ToString();
		}

		protected UpdatedItem m_Item;

	}
	#endregion


	#region Delegates
	/// <summary>
	/// Signature shared by IComputer.OnUpdate and ISensor.OnUpdate.
	/// </summary>
	public delegate void UpdateEventHandler(Object sender, UpdateEventArgs e);
	#endregion

	#region Enumerations
	/// <summary>
	/// Not interchangeable with IsReady by number once past INFRARED (13).
	/// </summary>
	public enum UpdatedItem {
		
        //After resfreshing data from a specified device, you can check the update item's enum value 
        //to see if the refresh successfully. The enum value mapping to device as below.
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

        /*Sensor*/
		TEMPERATURESENSOR = 14,
		/// <summary>
		/// Sensor updates are split by kind; ALLSENSOR (17) means every sensor kind was refreshed
		/// in one update.
		/// </summary>
		VOLTAGESENSOR = 15,
		FANSENSOR = 16,
		ALLSENSOR = 17,/*Include all sensor type*/

		/// <summary>
		/// Covers a refresh of everything; handlers that filter on a single item should also accept
		/// this value.
		/// </summary>
		ALLDATA = 18,
		NETWORKPERF = 19,
		MODEM = 20,
		SMBIOS = 21,
		BLUETOOTH = 22,
		WebCam = 23,
		/// <summary>
		/// Reported for devices that cannot be refreshed, so handlers should ignore it rather than
		/// treat it as a failure.
		/// </summary>
		UNKNOWN = 24,/*for unsupprted device*/

		/// <summary>
		/// The names the presenters use for the items above.
		/// </summary>
		HardWareInfo = ALLDATA,
		ModelNumberUpdate = MOTHERBOARD,
		NetworkUpdated = NETWORK,
		ModemUpdated = MODEM,
		VideoUpdated = VIDEO,
		AudioUpdated = AUDIO,
		PCDeviceUpdated = BLUETOOTH,
		CPUInfoUpdated = PROCESSOR,
		HardwareSensor = ALLSENSOR,
		NetFamily = NETWORKPERF,
    }
	#endregion

}
