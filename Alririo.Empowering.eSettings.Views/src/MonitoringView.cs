/*
 * A partial WinForms UserControl that implements IMonitoringView and holds the controls and status
 * fields for a monitoring screen with tabs for summary, temperature, fan speed, voltage, disk,
 * memory and network. The constructor builds the controls, sets the localized Normal and Error
 * strings from the current culture, resets every State field to Normal, selects the first tab and
 * attaches the tab-change handler. Memory-update subscribers are kept in a private delegate field
 * behind locked add and remove accessors. Dispose releases the component container before handing
 * off to the base control.
 */
using System;

using System.ComponentModel;
using System.Runtime.CompilerServices;
using Alririo.Empowering.Windows.Forms;
namespace Alririo.Empowering.eSettings.Views
{
	/// <summary>
	/// Summary description for MonitoringView.
	/// </summary>
	[ToolboxItem(true)]
	public partial class MonitoringView : UserControl, Interfaces.Monitor.IMonitoringView
	{
		private ulong usedHDSpace;
		private ulong totalHDSpace;
		private int _iAvailTempCount, _iFanSpeedCount, _iVoltCount;
		private Label lblSystemVoltLimit,lblPowerVoltLimit;
		/// <summary>
		/// Custom accessors store subscribers in memoryUpdateHandler rather than in a
		/// compiler-generated field. Adding the same handler twice registers it twice, and removing
		/// a handler that was never added leaves the delegate unchanged.
		/// </summary>
		public event Interfaces.Monitor.MemoryUpdateHandler OnMemoryUpdate
		{
			// Synchronized locks on this instance for each accessor, so two threads subscribing at
			// once cannot lose one of the handlers during the read-combine-write of the += and -=
			// operations.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				memoryUpdateHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				memoryUpdateHandler -= value;
			}
		}
		private Label label9,label31,labelFileSystemName;
		private Label label4;
		private ComboBox netAdapterSelector;
		/// <summary>
		/// Each of these strings starts as five spaces. The constructor appends localized text to
		/// _strNormal and _strError, while _wps stays as the bare padding.
		/// </summary>
		private String _wps = new String(' ',5);
		private String _strNormal = new String(' ',5);
		private String _strError = new String(' ',5);
		/// <summary>
		/// Each of these State fields starts at Normal in the constructor, so the view reports no
		/// problem until something else changes them.
		/// </summary>
		private Alririo.Empowering.eSettings.Interfaces.Monitor.State SummaryTempState;
		private Alririo.Empowering.eSettings.Interfaces.Monitor.State SummaryNetworkState;
		private Alririo.Empowering.eSettings.Interfaces.Monitor.State SummaryFanState;
		private Alririo.Empowering.eSettings.Interfaces.Monitor.State SummaryMemState;
		private Alririo.Empowering.eSettings.Interfaces.Monitor.State SummaryPowerState;
		private Alririo.Empowering.eSettings.Interfaces.Monitor.State SummaryHDState;
		private Alririo.Empowering.eSettings.Interfaces.Monitor.State _cpuSpeedState;
		private Alririo.Empowering.eSettings.Interfaces.Monitor.State _sysSpeedState;
		private Alririo.Empowering.eSettings.Interfaces.Monitor.State _powerVoltageState;
		private Alririo.Empowering.eSettings.Interfaces.Monitor.State _systemVoltageState;
		private Alririo.Empowering.eSettings.Interfaces.Monitor.State _networkConState;
		/// <summary>
		/// Disk usage percentage, which starts at zero before any disk data arrives.
		/// </summary>
		private double _fHdPercent = 0;
		private const int _indicatorLampSpace = 5;
		private Label label6;
		private ValueLabel ilblSystemFanState;
		private System.ComponentModel.Container components = null;
		private TabControl tabMonitoring;
		private TabPage tabSummary;
		private TabPage tabPageTemperature;
		private TabPage tabPageFanSpeed;
		private TabPage tabPageVoltage;
		private TabPage tabPageHD;
		private TabPage tabPageMemory;
		private TabPage tabPageNetwork;
		private PictureBox picboxTemperature;
		private PictureBox picboxPower;
		private PictureBox picboxHD;
		private PictureBox picboxMem;
		private PictureBox picboxNetwork;
		private PictureBox picboxFan;
		private Label label21;
		private ValueLabel ilblTemp;
		private ValueLabel ilblNetwork;
		private Label label23;
		private ValueLabel ilblFan;
		private Label label22;
		private ValueLabel ilblMem;
		private Label label24;
		private ValueLabel ilblPower;
		private Label label25;
		private ValueLabel ilblHD;
		private Label label26;
		private Label label27;
		private System.Windows.Forms.Panel lineBottom;
		private System.Windows.Forms.Panel lineTop;
		private Label label1;
		private Label label2;
		private Label label3;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel17;
		private System.Windows.Forms.Panel panel18;
		private Label label5;
		private System.Windows.Forms.Panel panel19;
		private System.Windows.Forms.Panel panel20;
		private System.Windows.Forms.Panel panel21;
		private Label label7;
		private System.Windows.Forms.Panel panel23;
		private System.Windows.Forms.Panel panel24;
		private System.Windows.Forms.Panel panel22;
		private System.Windows.Forms.Panel panel25;
		private System.Windows.Forms.Panel panel26;
		private System.Windows.Forms.Panel panel27;
		private System.Windows.Forms.Panel panel28;
		private Label label11;
		private System.Windows.Forms.Panel panel29;
		private System.Windows.Forms.Panel panel30;
		private Label label32;
		private Label label33;
		private PictureBox pictureBox4;
		private PictureBox pictureBox3;
		private Label label8;
		private Label label10;
		private System.Windows.Forms.Panel panel32;
		private Label label15;
		private Label label12;
		private Label label13;
		private Label label14;
		private System.Windows.Forms.Panel panel33;
		private Label label16;
		private Label label17;
		private System.Windows.Forms.Panel panel35;
		private Label label18;
		private Label label19;
		private Label label20;
		private ValueLabel ilblPacketState;
		private ValueLabel ilblPacketSent;
		private ValueLabel ilblPacketRecv;
		private ValueLabel ilblSupportedBandwidth;
		private ValueLabel ilblCurrBandwidth;
		private PictureBox picbxHD;
		private ComboBox comboHD;
		private ValueLabel ilblUsedSpace;
		private ValueLabel ilblAvailSpace;
		private ValueLabel ilblTotalSpace;
		/// <summary>
		/// Backing store for OnMemoryUpdate. It is null while no handler is subscribed, so any code
		/// that raises it must check for null first.
		/// </summary>
		private Alririo.Empowering.eSettings.Interfaces.Monitor.MemoryUpdateHandler memoryUpdateHandler;
		private ValueLabel ilblTotalMem;
		private ValueLabel ilblUsedMem;
		private ValueLabel ilblSystemTemp;
		private ValueLabel ilblCPUTemp;
		private NumericUpDown numudSystemTemp;
		private NumericUpDown numudCPUTemp;
		private ValueLabel ilblCPUFanState;
		private ValueLabel ilblCPUFanSpeed;
		private ValueLabel ilblSystemFanSpeed;
		private ValueLabel ilblPowerVoltState;
		private ValueLabel ilblSystemVoltState;
		private ValueLabel ilblSystemVolt;
		private ValueLabel ilblPowerVolt;
		private System.Windows.Forms.PictureBox picbxRed;
		private System.Windows.Forms.PictureBox picbxYellow;
		private System.Windows.Forms.PictureBox picbxGreen;
		private Alririo.Empowering.eSettings.Interfaces.Monitor.HdSelectionHandler hdSelectionHandler;
		private Alririo.Empowering.eSettings.Interfaces.Monitor.ThresholdHandler thresholdHandler;
		private PictureBox picbxHD2;
		private Alririo.Empowering.eSettings.Interfaces.Monitor.NetAdapterSelectionHandler netAdapterSelectionHandler;
		/// <summary>
		/// Each invoker field is paired with the cached value declared below it. They start as null
		/// and zero, which are the values a reader sees before any network update.
		/// </summary>
		private MonitoringView.invokeUpdateHandler invokeNetworkSentPacketUpdater = null;
		private float networkSentPacketsValue = 0f;
		private MonitoringView.invokeUpdateHandler invokeNetworkReceivedPacketUpdater = null;
		private float networkReceivedPacketsValue = 0f;
		private MonitoringView.invokeUpdateHandler invokeNetworkSupportedBandwidthUpdater = null;
		private uint networkSupportedBandwidthValue = 0;
		private MonitoringView.invokeUpdateHandler invokeNetworkCurrentBandwidthUpdater = null;
		private uint networkCurrentBandwidthValue = 0;
		
		public MonitoringView()
		{
			// This call must come first, because the later lines use tabMonitoring and would fail
			// if the controls did not exist yet.
			InitializeComponent();
			
#region Globalization Resources
			// Culture is set on the resource class itself rather than on an instance, so it
			// affects every later lookup through that class. It must be set before Normal and
			// Error are read so that those strings come back in the thread's culture.
			Alririo.Empowering.eSettings.Views.Resources.MonitoringViewStringsResources.Culture = System.Threading.Thread.CurrentThread.CurrentCulture;	
			// Appending keeps the five leading spaces. For example, a localized value of "Normal"
			// produces five spaces followed by "Normal".
			_strNormal += Alririo.Empowering.eSettings.Views.Resources.MonitoringViewStringsResources.Normal;
			_strError += Alririo.Empowering.eSettings.Views.Resources.MonitoringViewStringsResources.Error;
#endregion
			
			// All eleven status fields are reset to Normal here, so a newly created view starts in
			// a fully healthy state.
			SummaryTempState = Alririo.Empowering.eSettings.Interfaces.Monitor.State.Normal;
			SummaryNetworkState = Alririo.Empowering.eSettings.Interfaces.Monitor.State.Normal;
			SummaryFanState = Alririo.Empowering.eSettings.Interfaces.Monitor.State.Normal;
			SummaryMemState = Alririo.Empowering.eSettings.Interfaces.Monitor.State.Normal;
			SummaryPowerState = Alririo.Empowering.eSettings.Interfaces.Monitor.State.Normal;
			SummaryHDState = Alririo.Empowering.eSettings.Interfaces.Monitor.State.Normal;
			_cpuSpeedState = Alririo.Empowering.eSettings.Interfaces.Monitor.State.Normal;
			_sysSpeedState = Alririo.Empowering.eSettings.Interfaces.Monitor.State.Normal;
			_powerVoltageState = Alririo.Empowering.eSettings.Interfaces.Monitor.State.Normal;
			_systemVoltageState = Alririo.Empowering.eSettings.Interfaces.Monitor.State.Normal;
			_networkConState=Alririo.Empowering.eSettings.Interfaces.Monitor.State.Normal;
			// The first tab is selected before the handler is attached on the next line. As a
			// result, any change event this assignment raises does not reach
			// tabMonitoring_TabPageChangedEvent.
			this.tabMonitoring.SelectedIndex = 0;
			tabMonitoring.TabPageChangedEvent+=new Alririo.Empowering.Windows.Forms.TabPageChangedHandler(tabMonitoring_TabPageChangedEvent);

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only on an explicit Dispose call. When it is false, other managed
			// objects may already be finalized, so they are not touched.
			if( disposing )
			{
				// components starts as null and stays null if nothing is ever assigned to it, so
				// it is checked before being disposed.
				if(components != null)
					components.Dispose();
			}
			// The base class is called in both cases so that the control releases its own
			// resources whether or not disposing is true.
			base.Dispose( disposing );
		}
	}
}
