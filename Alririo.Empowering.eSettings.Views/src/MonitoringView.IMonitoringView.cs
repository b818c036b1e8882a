/*
 * Shows hardware monitoring readings in a tabbed Windows Forms control: summary states,
 * temperatures, fan speeds, voltages, disk space, memory and network figures. Outside code pushes
 * values in through properties. The setters write label text with a leading space or the _wps
 * prefix, and changeState swaps in the green or red image from picbxGreen and picbxRed. Network
 * numbers are marshalled to the UI thread with Invoke and formatted by the unit helpers at the
 * bottom. Disk setters recompute _fHdPercent and repaint the pie in picbxHD. User actions go back
 * out through events: drive and adapter selection, threshold changes, and memory-tab visibility
 * through memoryUpdateHandler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Windows.Forms;
using Alririo.Empowering.eSettings.Interfaces;
using Alririo.Empowering.eSettings.Interfaces.Monitor;
using Alririo.Empowering.Windows.Forms;

namespace Alririo.Empowering.eSettings.Views
{
    /// <summary>
    /// Implements the <c>IMonitoringView</c> interface.
    /// </summary>
    public partial class MonitoringView : Alririo.Empowering.Windows.Forms.UserControl, IMonitoringView, IView
    {
        #region SizeUnitMultiplier enumeration

        /// <summary>
        /// Represents the size unit multiplier which is used to specify
        /// the your preferred size unit.
        /// </summary>
        /// 
        public enum SizeUnitMultiplier
        {
            /// <summary>
            /// The member names double as unit labels: getSizeUnitString passes the enum value to
            /// string.Format, which prints its name, so a size shows as, for example, "1.5 KB".
            /// </summary>
            Byte = 0,
            KB,
            MB,
            GB,
            TB,
            /// <summary>
            /// BestFit matches none of the unit tests in getSizeUnitString, so the value keeps
            /// being divided until it drops below 1024 in some unit.
            /// </summary>
            BestFit
        }
        #endregion

        #region SpeedUnitMultiplier enumeration

        /// <summary>
        /// Represents the data transfer speed multiplier.
        /// </summary>
        /// 
        /// <remarks>
        /// <para>The GUI will display Bytes by KB or Kilobits by Kb.</para>
        /// </remarks>
        public enum SpeedUnitMultiplier
        {
            /// <summary>
            /// As with the size units, each name is printed after the number by getSpeedUnitString,
            /// for example "1.5 MBps".
            /// </summary>
            Bps = 0,
            KBps,
            MBps,
            GBps,
            TBps,
            /// <summary>
            /// BestFit is compared against nothing in getSpeedUnitString, so it selects the first
            /// unit in which the value is below 1000.
            /// </summary>
            BestFit
        }
        #endregion

        #region Private method

        /// <summary>
        /// Sets the label text to _wps followed by the caller's text, then picks the green or red
        /// image. Only Normal and Error are handled. Any other State value throws
        /// InvalidEnumArgumentException after the text has already been changed, because the text
        /// is written before the switch.
        /// </summary>
        private void changeState(
                ref ValueLabel lbl,
                State state,
                string text
            )
        {
            lbl.Text = _wps + text;

            switch ( state )
            {
                case State.Normal:
                    lbl.Image = picbxGreen.Image;
                    break;

                case State.Error:
                    lbl.Image = picbxRed.Image;
                    break;

                default:
                    throw new InvalidEnumArgumentException();
            }
        }

        /// <summary>
        /// Uses the same image choice as the overload above, but the text comes from _strNormal or
        /// _strError. Here the text is written inside each case, so a rejected state leaves the
        /// label untouched before the exception is thrown.
        /// </summary>
        private void changeState(ref ValueLabel lbl,State state)
        {
            switch (state)
            {
                case State.Normal:
                    lbl.Image = picbxGreen.Image;
                    lbl.Text = _strNormal;
                    break;

                case State.Error:
                    lbl.Image = picbxRed.Image;
                    lbl.Text = _strError;
                    break;

                default:
                    throw new InvalidEnumArgumentException();
            }
        }

        /// <summary>
        /// Refreshes the three size labels and schedules a repaint. The caller must already have
        /// updated _fHdPercent, because picbxHD_Paint reads that field to size the pie.
        /// </summary>
        private void changeHDUI()
        {
            // This is an unsigned subtraction, so it expects used space not to exceed total space.
            // For example, a total of 500 GB with 120 GB used leaves 380 GB available.
            ulong totalAvailable = totalHDSpace - usedHDSpace;

            ilblUsedSpace.Text  = getBestFitSizeUnitString( usedHDSpace );
            ilblAvailSpace.Text = getBestFitSizeUnitString( totalAvailable );
            ilblTotalSpace.Text = getBestFitSizeUnitString( totalHDSpace );

            // Invalidate with no arguments marks the whole picture box, so the Paint handler's
            // clip rectangle covers the full pie area.
            picbxHD.Invalidate();
        }
        #endregion

        #region Common UI property

        /// <summary>
        /// Returns the control itself, so code holding only the interface can place it in a form.
        /// </summary>
        public Control ControlObject 
        {
            get { return this; }
        }
        #endregion

        #region Monitor Summary properties

        /// <summary>
        /// Each summary setter stores the state before updating its label. If changeState throws
        /// for an unsupported value, the getter still returns that value.
        /// </summary>
        public State SummaryTemperature 
        {
            get { return SummaryTempState; }

            set
            {
                SummaryTempState = value;
                changeState(ref ilblTemp, value);
            }
        }

        public State SummaryFanSpeed
        {
            get { return SummaryFanState; }

            set 
            {
                SummaryFanState = value;
                changeState(ref ilblFan,value);
            }
        }

        public State SummaryPowerSupply
        {
            get { return SummaryPowerState; }

            set 
            {
                SummaryPowerState = value;
                changeState(ref ilblPower, value);
            }
        }

        public State SummaryNetwork
        {
            get { return SummaryNetworkState; }

            set 
            {
                SummaryNetworkState = value;
                changeState(ref ilblNetwork, value);
            }
        }
        public State SummaryMemoryUsage
        {
            get { return SummaryMemState; }

            set 
            {
                SummaryMemState = value;
                changeState(ref ilblMem, value);
            }
        }
        public State SummaryHardDrive
        {
            get { return SummaryHDState; }

            set 
            { 
                SummaryHDState = value;
                changeState(ref ilblHD, value); 
            }
        }
        #endregion

        #region Monitor Temperature properties

        /// <summary>
        /// State picks the green or red image, and the text is shown after the _wps prefix.
        /// </summary>
        public void ShowCpuTemperature(State state,string temperatureInfo)
        {
            changeState(ref ilblCPUTemp, state, temperatureInfo);
        }

        public void ShowSystemTemperature(State state, string temperatureInfo)
        {
            changeState(ref ilblSystemTemp, state, temperatureInfo);
        }

        /// <summary>
        /// There is no backing field. The threshold lives in the NumericUpDown, so reads and writes
        /// go straight to its Value.
        /// </summary>
        public int CpuThreshold
        {
            get { return numudCPUTemp.Value; }

            set { numudCPUTemp.Value = value; }
        }

        public int SystemThreshold
        {
            get { return numudSystemTemp.Value; }

            set { numudSystemTemp.Value = value; }
        }

        /// <summary>
        /// The stored count decides which temperature rows are usable. Labels and spin boxes are
        /// enabled or disabled as groups.
        /// </summary>
        public int AvailableTemperatureCount
        {
            get { return _iAvailTempCount; }

            set 
            {
                _iAvailTempCount = value;

                // 2, 3 and 4 enable both the CPU and the system rows, 1 keeps only the CPU row,
                // and 0 disables both. Any other value is stored but leaves every control as it
                // was.
                switch (value)
                {
                    case 4:
                    case 3:
                    case 2:
                        label27.Enabled = true;
                        ilblCPUTemp.Enabled = true;
                        label1.Enabled = true;
                        numudCPUTemp.Enabled = true;
                        label3.Enabled = true;
                        ilblSystemTemp.Enabled = true;
                        label2.Enabled = true;
                        numudSystemTemp.Enabled = true;
                        break;

                    case 1:
                        label27.Enabled = true;
                        ilblCPUTemp.Enabled = true;
                        label1.Enabled = true;
                        numudCPUTemp.Enabled = true;
                        label3.Enabled = false;
                        ilblSystemTemp.Enabled = false;
                        label2.Enabled = false;
                        numudSystemTemp.Enabled = false;
                        break;

                    case 0:
                        label27.Enabled = false;
                        ilblCPUTemp.Enabled = false;
                        label1.Enabled = false;
                        numudCPUTemp.Enabled = false;
                        label3.Enabled = false;
                        ilblSystemTemp.Enabled = false;
                        label2.Enabled = false;
                        numudSystemTemp.Enabled = false;
                        break;
                }
            }
        }


        #endregion

        #region Monitor Fan speed properties

        /// <summary>
        /// The label holds a leading space followed by the value. The getter finds the last space
        /// and returns the text from there on, space included.
        /// </summary>
        public string CpuFanSpeed
        {
            get 
            {
                // Tracing a set of "1200": the text is " 1200", LastIndexOf returns 0, and the
                // getter yields " 1200". If the value itself contains spaces, only the part from
                // the final space onward comes back.
                int index = ilblCPUFanSpeed.Text.LastIndexOf( ' ' );
                if ( index >= 0 )
                    return ilblCPUFanSpeed.Text.Substring( index );
                return string.Empty;
            }

            // The prefixed space guarantees the getter's LastIndexOf finds a space in text written
            // here.
            set { ilblCPUFanSpeed.Text = " " + value; }
        }

        public string SystemFanSpeed
        {
            get 
            {
                int index = ilblSystemFanSpeed.Text.LastIndexOf( ' ' );
                if ( index >= 0 )
                    return ilblSystemFanSpeed.Text.Substring( index );
                return string.Empty;
            }

            set { ilblSystemFanSpeed.Text = " " + value; }
        }

        /// <summary>
        /// The backing field is updated before the label, as with the summary states, so the getter
        /// reflects even a value that changeState rejects.
        /// </summary>
        public State CpuSpeedState
        {
            get { return _cpuSpeedState; }

            set 
            { 
                _cpuSpeedState = value;
                changeState(ref ilblCPUFanState, value);
            }
        }

        public State SystemSpeedState
        {
            get { return _sysSpeedState; }

            set
            { 
                _sysSpeedState = value;
                changeState(ref ilblSystemFanState, value);
            }
        }
        
        public int AvailableFanSpeedCount
        {
            get { return _iFanSpeedCount; }

            set 
            {
                _iFanSpeedCount = value;

                // 2 enables both fan rows, 1 keeps only the CPU row, and 0 disables all seven
                // controls. Other values change nothing on screen.
                switch (value)
                {
                    case 2:
                        label5.Enabled = true;
                        label33.Enabled = true;
                        ilblCPUFanSpeed.Enabled = true;
                        ilblCPUFanState.Enabled = true;
                        label7.Enabled = true;
                        ilblSystemFanSpeed.Enabled = true;
                        ilblSystemFanState.Enabled = true;
                        break;

                    case 1:
                        label5.Enabled = true;
                        label33.Enabled = true;
                        ilblCPUFanSpeed.Enabled = true;
                        ilblCPUFanState.Enabled = true;
                        label7.Enabled = false;
                        ilblSystemFanSpeed.Enabled = false;
                        ilblSystemFanState.Enabled = false;
                        break;

                    case 0:
                        label5.Enabled = false;
                        label33.Enabled = false;
                        ilblCPUFanSpeed.Enabled = false;
                        ilblCPUFanState.Enabled = false;
                        label7.Enabled = false;
                        ilblSystemFanSpeed.Enabled = false;
                        ilblSystemFanState.Enabled = false;
                        break;
                }
            }
        }
        #endregion

        #region Monitor  Power Supply properties

        /// <summary>
        /// The getter relies on the setter's leading space: while the label text came from this
        /// setter, LastIndexOf finds at least that space, and the returned text starts with it.
        /// </summary>
        public string PowerVoltage
        {
            get 
            {
                int index = ilblPowerVolt.Text.LastIndexOf( ' ' );
                return ilblPowerVolt.Text.Substring( index );
            }

            set { ilblPowerVolt.Text = " " + value; }
        }

        public string SystemVoltage
        {
            get 
            {
                int index = ilblSystemVolt.Text.LastIndexOf( ' ' );
                return ilblSystemVolt.Text.Substring (index );
            }

            set { ilblSystemVolt.Text = " " + value; }
        }

        public State PowerVoltageState
        {
            get { return _powerVoltageState; }

            set 
            { 
                _powerVoltageState = value;
                changeState(ref ilblPowerVoltState, value);
            }
        }

        public State SystemVoltageState
        {
            get { return _systemVoltageState; }

            set
            {
                _systemVoltageState = value;
                changeState(ref ilblSystemVoltState, value);
            }
        }

        public int AvailableVoltageCount
        {
            get { return _iVoltCount; }

            set 
            {
                _iVoltCount = value;

                // 2 enables the power and system voltage rows with their limit labels, 1 keeps
                // only the power row, and 0 disables both. Other values leave the controls
                // unchanged.
                switch (value)
                {
                    case 2:
                        label32.Enabled = true;
                        ilblPowerVolt.Enabled = true;
                        lblPowerVoltLimit.Enabled = true;
                        ilblPowerVoltState.Enabled = true;
                        label11.Enabled = true;
                        ilblSystemVolt.Enabled = true;
                        ilblSystemVoltState.Enabled = true;
                        lblSystemVoltLimit.Enabled = true;
                        break;

                    case 1:
                        label32.Enabled = true;
                        ilblPowerVolt.Enabled = true;
                        lblPowerVoltLimit.Enabled = true;
                        ilblPowerVoltState.Enabled = true;
                        label11.Enabled = false;
                        ilblSystemVolt.Enabled = false;
                        ilblSystemVoltState.Enabled = false;
                        lblSystemVoltLimit.Enabled = false;
                        break;

                    case 0:
                        label32.Enabled = false;
                        ilblPowerVolt.Enabled = false;
                        lblPowerVoltLimit.Enabled = false;
                        ilblPowerVoltState.Enabled = false;
                        label11.Enabled = false;
                        ilblSystemVolt.Enabled = false;
                        ilblSystemVoltState.Enabled = false;
                        lblSystemVoltLimit.Enabled = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Write-only. The text goes to the limit label that AvailableVoltageCount enables or
        /// disables together with the power voltage row.
        /// </summary>
        public string Voltage1Range
        {
            set { lblPowerVoltLimit.Text = value; }
        }

        public string Voltage2Range
        {
            set { lblSystemVoltLimit.Text = value; }
        }
        #endregion

        #region Monitor  Harddrive properties

        /// <summary>
        /// Sizes are byte counts, because getSizeUnitString starts from the Byte unit and divides
        /// by 1024 per step.
        /// </summary>
        public ulong HdUsedSpace
        {
            get { return usedHDSpace; }
            set
            {
                usedHDSpace = value;
                // The ratio drives the pie. For example, 120 of 500 units used gives 0.24.
                _fHdPercent = ( double )( usedHDSpace ) / ( double )( totalHDSpace );

                changeHDUI();
            }
        }

        public ulong HdTotalSpace
        {
            get { return totalHDSpace; }
            set
            {
                totalHDSpace = value;
                // Both setters recompute the ratio, so the two values can be assigned in either
                // order. While the total is still 0, the double division gives NaN or infinity
                // rather than throwing, and the ratio is correct once both values are set.
                _fHdPercent = ( double )( usedHDSpace ) / ( double )( totalHDSpace );

                changeHDUI();
            }
        }

        public string FileSystemName
        {
            set { labelFileSystemName.Text = value; }
        }

        /// <summary>
        /// Write-only. It replaces every entry in the drive combo with the strings in the list.
        /// </summary>
        public ArrayList HddList
        {
            set
            {
                comboHD.Items.Clear();
                // foreach casts each element to string, so a non-string element throws
                // InvalidCastException partway through filling.
                foreach (string text in value)
                    comboHD.Items.Add(text);
                // Selects the first drive when there is one. With an empty list, the combo is left
                // with no selection.
                if (comboHD.Items.Count > 0)
                    comboHD.SelectedIndex = 0;
            }
        }
        #endregion

        #region Monitor Memory properties

        public string TotalMemory
        {
            get 
            {
                int index = ilblTotalMem.Text.LastIndexOf( ' ' );
                return ilblTotalMem.Text.Substring( index );
            }

            set { ilblTotalMem.Text = " " + value; }
        }

        public string UsagedMemory
        {
            get 
            {
                int index = ilblUsedMem.Text.LastIndexOf( ' ' );
                return ilblUsedMem.Text.Substring( index );
            }

            set { ilblUsedMem.Text = " " + value; }
        }
        #endregion

        #region Monitor Network properties

        /// <summary>
        /// Stores the raw value, then formats it onto the label on the UI thread.
        /// </summary>
        public float NetworkSentPacketsValue
        {
            get { return networkSentPacketsValue; }
            set 
            {
                networkSentPacketsValue = value;
                // When called from another thread, the update goes through Invoke, which runs it
                // on the control's thread and waits. On the UI thread it runs directly.
                if (InvokeRequired)
                {
                    // The delegate is created once and cached in a field, so later updates from
                    // worker threads reuse it.
                    if (invokeNetworkSentPacketUpdater == null)
                        invokeNetworkSentPacketUpdater = new invokeUpdateHandler(networkSentPacketUpdater);
                    Invoke(invokeNetworkSentPacketUpdater);
                }
                else
                    networkSentPacketUpdater();
            }
        }

        private void networkSentPacketUpdater()
        {
            // Formats with decimal thousands. For example, 1500000 becomes "1.5 MBps", and the
            // setter below prefixes a space.
            NetworkSentPackets = getBestFitSpeedUnitString(networkSentPacketsValue);
        }

        public string NetworkSentPackets
        {
            get 
            {
                int index = ilblPacketSent.Text.LastIndexOf( ' ' );
                return ilblPacketSent.Text.Substring( index );
            }

            set { ilblPacketSent.Text = " " + value; }
        }

        /// <summary>
        /// Follows the same pattern as NetworkSentPacketsValue: store the value, marshal to the UI
        /// thread if needed, then format.
        /// </summary>
        public float NetworkReceivedPacketsValue
        {
            get { return networkReceivedPacketsValue; }
            set 
            {
                networkReceivedPacketsValue = value;
                if (InvokeRequired)
                {
                    if (invokeNetworkReceivedPacketUpdater == null)
                        invokeNetworkReceivedPacketUpdater = new invokeUpdateHandler(networkReceivedPacketUpdater);
                    Invoke(invokeNetworkReceivedPacketUpdater);
                }
                else
                    networkReceivedPacketUpdater();
            }
        }

        private void networkReceivedPacketUpdater()
        {
            NetworkReceivedPackets = getBestFitSpeedUnitString(networkReceivedPacketsValue);
        }
        
        public string NetworkReceivedPackets
        {
            get 
            {
                int index = ilblPacketRecv.Text.LastIndexOf( ' ' );
                return ilblPacketRecv.Text.Substring( index );
            }

            set { ilblPacketRecv.Text = " " + value; }
        }

        /// <summary>
        /// This text uses the _wps prefix instead of a single space. The getter still returns only
        /// the text from the last space onward.
        /// </summary>
        public string NetworkConStatusString
        {
            get 
            {
                int index = ilblPacketState.Text.LastIndexOf( ' ' );
                return ilblPacketState.Text.Substring( index );
            }

            set { ilblPacketState.Text = _wps + value; }
        }

        /// <summary>
        /// Bandwidth is a whole number. Unlike the packet figures, it is formatted by
        /// getBestFitSpeedString into Kbps, Mbps or Gbps with integer division.
        /// </summary>
        public uint NetworkSupportedBandwidthValue
        {
            get { return networkSupportedBandwidthValue; }
            set 
            {
                networkSupportedBandwidthValue = value;
                if (InvokeRequired)
                {
                    if (invokeNetworkSupportedBandwidthUpdater == null)
                        invokeNetworkSupportedBandwidthUpdater = new invokeUpdateHandler(networkSupportedBandwidthUpdater);
                    Invoke(invokeNetworkSupportedBandwidthUpdater);
                }
                else
                    networkSupportedBandwidthUpdater();
            }
        }

        private void networkSupportedBandwidthUpdater()
        {
            NetworkSupportedBandwidth = getBestFitSpeedString(networkSupportedBandwidthValue);
        }

        public string NetworkSupportedBandwidth
        {
            get 
            {
                int index = ilblSupportedBandwidth.Text.LastIndexOf( ' ' );
                return ilblSupportedBandwidth.Text.Substring( index );
            }

            set { ilblSupportedBandwidth.Text = _wps + value; }
        }

        public uint NetworkCurrentBandwidthValue
        {
            get { return networkCurrentBandwidthValue; }
            set 
            { 
                networkCurrentBandwidthValue = value;
                if (InvokeRequired)
                {
                    // The delegate is cached on first use from a worker thread, as with the other
                    // network updaters.
                    if (invokeNetworkCurrentBandwidthUpdater == null)
                        invokeNetworkCurrentBandwidthUpdater = new invokeUpdateHandler(networkCurrentBandwidthUpdater);
                    Invoke(invokeNetworkCurrentBandwidthUpdater);
                }
                else
                    networkCurrentBandwidthUpdater();
            }
        }

        private void networkCurrentBandwidthUpdater()
        {
            NetworkCurrentBandwidth = getBestFitSpeedString(networkCurrentBandwidthValue);
        }

        public string NetworkCurrentBandwidth
        {
            get 
            {
                int index = ilblCurrBandwidth.Text.LastIndexOf( ' ' );
                return ilblCurrBandwidth.Text.Substring( index );
            }

            set { ilblCurrBandwidth.Text = _wps + value; }
        }

        /// <summary>
        /// The setter only swaps the status image between green and red. The status text is written
        /// separately through NetworkConStatusString. Any State other than Normal or Error throws
        /// InvalidEnumArgumentException.
        /// </summary>
        public State NetworkConState
        {
            get { return _networkConState; }

            set 
            {
                switch ( value )
                {
                    case State.Normal:
                        ilblPacketState.Image = picbxGreen.Image;
                        break;

                    case State.Error:
                        ilblPacketState.Image = picbxRed.Image;
                        break;

                    default:
                        throw new System.ComponentModel.InvalidEnumArgumentException();
                }
            }
        }

        #endregion


        #region Monitor Events related
        /// <summary>
        /// Raised with the combo's selected index, which is -1 when nothing is selected.
        /// </summary>
        public event HdSelectionHandler DisplayHddChanged;
        
        private void comboHD_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The null check skips raising the event when no handler is subscribed.
            if (DisplayHddChanged != null)
                DisplayHddChanged(comboHD.SelectedIndex);
        }

        /// <summary>
        /// Draws the free-space share as a pie slice filled with the tiled picbxHD2 image.
        /// </summary>
        private void picbxHD_Paint(object sender, PaintEventArgs e)
        {
            // An empty clip area has nothing to paint, so drawing is skipped.
            if (e.ClipRectangle.Width <= 0)
                return;
            if (e.ClipRectangle.Height <= 0)
                return;

            // The using block disposes the brush after the fill. WrapMode.Tile repeats the image
            // across the pie bounds.
            using (TextureBrush tbrush = new TextureBrush(picbxHD2.Image, WrapMode.Tile))
            {
                // The pie shows the free share. With 24 percent used, this gives 0.76, which is
                // about 274 degrees.
                double percentage = 1 - _fHdPercent;
                // The start angle of -90 is the top of the ellipse. A positive sweep in GDI+ runs
                // clockwise, so the free slice grows clockwise from twelve o'clock.
                e.Graphics.FillPie(tbrush, e.ClipRectangle, -90, (float)(percentage * 360.0));
            }
        }

        /// <summary>
        /// The first argument identifies the sensor: 0 for the CPU spin box and 1 for the system
        /// spin box. The second argument is the new threshold.
        /// </summary>
        public event ThresholdHandler TemperatureThresholdChanged;

        /// <summary>
        /// ValueChanged event arises from CPU NumericUpDown object, when the value on
        /// it has changed.
        /// </summary>
        /// <param name="sender">The object which issues this event.</param>
        /// <param name="e">Event arguments that pass to the caller.</param>
        private void numudCPUTemp_ValueChanged(object sender, EventArgs e)
        {
            if (TemperatureThresholdChanged != null)
                TemperatureThresholdChanged(0, numudCPUTemp.Value);
        }

        /// <summary>
        /// ValueChanged event arises from system NumericUpDown object, when the value on it 
        /// has changed.
        /// </summary>
        /// <param name="sender">The object which issues this event.</param>
        /// <param name="e">Event arguments that pass to the caller.</param>
        private void numudSystemTemp_ValueChanged(object sender, EventArgs e)
        {
            if (TemperatureThresholdChanged != null)
                TemperatureThresholdChanged(1, numudSystemTemp.Value);
        }

        /// <summary>
        /// Click event handler for temperature summary status.
        /// </summary>
        /// <param name="sender">The object which issues this event.</param>
        /// <param name="e">Event arguments that pass to the caller.</param>
        private void Temperature_Click(object sender, EventArgs e)
        {
            // Each summary click jumps to a fixed tab index: temperature 1, fan 2, hard drive 3,
            // memory 4 and network 5.
            tabMonitoring.SelectedIndex = 1;
        }

        /// <summary>
        /// Click event handler for fan summary status.
        /// </summary>
        /// <param name="sender">The object which issues this event.</param>
        /// <param name="e">Event arguments that pass to the caller.</param>
        private void Fan_Click(object sender, EventArgs e)
        {
            tabMonitoring.SelectedIndex = 2;
        }

        /// <summary>
        /// Click event handler for power summary status.
        /// </summary>
        /// <param name="sender">The object which issues this event.</param>
        /// <param name="e">Event arguments that pass to the caller.</param>
        private void Power_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Click event handler for harddrive summary status.
        /// </summary>
        /// <param name="sender">The object which issues this event.</param>
        /// <param name="e">Event arguments that pass to the caller.</param>
        private void HD_Click(object sender, EventArgs e)
        {
            tabMonitoring.SelectedIndex = 3;
        }

        /// <summary>
        /// Click event handler for memory summary status.
        /// </summary>
        /// <param name="sender">The object which issues this event.</param>
        /// <param name="e">Event arguments that pass to the caller.</param>
        private void Mem_Click(object sender, EventArgs e)
        {
            tabMonitoring.SelectedIndex = 4;
        }

        /// <summary>
        /// Click event handler for network summary status.
        /// </summary>
        /// <param name="sender">The object which issues this event.</param>
        /// <param name="e">Event arguments that pass to the caller.</param>
        private void Network_Click(object sender, EventArgs e)
        {
            tabMonitoring.SelectedIndex = 5;
        }

        /// <summary>
        /// Issued when the adapter selector selected index has changed.
        /// </summary>
        public event NetAdapterSelectionHandler NetAdapterChanged;

        /// <summary>
        /// Event handler for netAdapterSelector SelectedIndexChanged event.
        /// </summary>
        /// <param name="sender">The object which issues this event.</param>
        /// <param name="e">Event arguments that pass to the caller.</param>
        private void netAdapterSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Passes the adapter combo's selected index, or -1 when nothing is selected, to
            // subscribers.
            if (NetAdapterChanged != null)
                NetAdapterChanged(netAdapterSelector.SelectedIndex);
        }

        private void tabPageNetwork_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// This setter works the same way as HddList: clear, add each string, then select the first
        /// adapter if any exist.
        /// </summary>
        public ArrayList NetList
        {
            set
            {
                netAdapterSelector.Items.Clear();
                foreach (string text in value)
                    netAdapterSelector.Items.Add(text);

                if (netAdapterSelector.Items.Count > 0)
                    netAdapterSelector.SelectedIndex = 0;
            }
        }
        #endregion

        #region Private Methods

        // Convert data amount into 
        private string getBestFitSizeUnitString(double size)
        {
            // The ulong byte counts passed in convert implicitly to double before formatting.
            return getSizeUnitString(size,
                        SizeUnitMultiplier.BestFit);
        }

        /// <summary>
        /// Divides by 1024 one unit at a time and stops at the first unit where the value is below
        /// 1024, or at the unit requested in su.
        /// </summary>
        private string getSizeUnitString(
            double size,
            SizeUnitMultiplier su )
        {
            string str = null;
            double threshold = 1024.0;
            double divider = 1024.0;
            double value = size;

            // The format shows up to two decimal places and drops trailing zeros, so 1.50 prints
            // as "1.5" and 2.00 prints as "2".
            string fmt = "{0:0.##} {1}";

            // For example, with 1536 bytes: 1536 is not below 1024, so it is divided to 1.5, which
            // is below the threshold and returns "1.5 KB".
            if (value < threshold || su == SizeUnitMultiplier.Byte)
            {
                str = string.Format(fmt, value, SizeUnitMultiplier.Byte);
                return str;
            }

            value /= divider;

            if (value < threshold || su == SizeUnitMultiplier.KB)
            {
                str = string.Format(fmt, value, SizeUnitMultiplier.KB);
                return str;
            }

            value /= divider;

            if (value < threshold || su == SizeUnitMultiplier.MB)
            {
                str = string.Format(fmt, value, SizeUnitMultiplier.MB);
                return str;
            }

            value /= divider;

            if (value < threshold || su == SizeUnitMultiplier.GB)
            {
                str = string.Format(fmt, value, SizeUnitMultiplier.GB);
                return str;
            }

            value /= divider;

            if (value < threshold || su == SizeUnitMultiplier.TB)
            {
                str = string.Format(fmt, value, SizeUnitMultiplier.TB);
                return str;
            }

            return str;
        }

        // Convert size to a string that represents best fit speed unit
        private string getBestFitSpeedUnitString(double speed)
        {
            return getSpeedUnitString(speed,
                        SpeedUnitMultiplier.BestFit);
        }

        /// <summary>
        /// The same stepping as getSizeUnitString, but with decimal steps of 1000, and the
        /// parameter is a speed despite its name.
        /// </summary>
        private string getSpeedUnitString(
            double size,
            SpeedUnitMultiplier su)
        {
            string str = null;
            double threshold = 1000.0;
            double value = size;

            string fmt = "{0:0.##} {1}";

            // For example, with 1500000: the first test fails, the value becomes 1500 and fails
            // again, then becomes 1.5 and returns "1.5 MBps".
            if (value < threshold || su == SpeedUnitMultiplier.Bps)
            {
                str = string.Format(fmt, value, SpeedUnitMultiplier.Bps);
                return str;
            }

            value /= 1000;

            if (value < threshold || su == SpeedUnitMultiplier.KBps)
            {
                str = string.Format(fmt, value, SpeedUnitMultiplier.KBps);
                return str;
            }

            value /= 1000;

            if (value < threshold || su == SpeedUnitMultiplier.MBps)
            {
                str = string.Format(fmt, value, SpeedUnitMultiplier.MBps);
                return str;
            }

            value /= 1000;

            if (value < threshold || su == SpeedUnitMultiplier.GBps)
            {
                str = string.Format(fmt, value, SpeedUnitMultiplier.GBps);
                return str;
            }

            value /= 1000;

            if (value < threshold || su == SpeedUnitMultiplier.TBps)
            {
                str = string.Format(fmt, value, SpeedUnitMultiplier.TBps);
                return str;
            }

            return str;
        }

        /// <summary>
        /// The input is treated as kilobits per second, because values at or below 1000 are printed
        /// unchanged with "Kbps". Division is integer, so fractions are cut off.
        /// </summary>
        public string getBestFitSpeedString( uint speed )
        {
            // The exact value 400000 is matched before the general rules, and it yields the same
            // text the Mbps branch would give.
            if (speed == 400000)
                return "400 Mbps";

            // For example, 2500000 gives "2 Gbps", and 1500000 gives "1 Gbps" because integer
            // division truncates.
            if ( speed >= 1000000 )
                return string.Format( "{0} Gbps", speed / 1000000);

            // The test is strictly greater, so 1000 prints as "1000 Kbps" while 2500 prints as "2
            // Mbps".
            if ( speed > 1000 )
                return string.Format( "{0} Mbps", speed / 1000);

            return string.Format( "{0} Kbps", speed);
        }

        #endregion

        #region Monitor PageChanged events

        /// <summary>
        /// This parameterless delegate lets the network setters pass their updater methods to
        /// Invoke.
        /// </summary>
        private delegate void invokeUpdateHandler();

        private void tabMonitoring_TabPageChangedEvent(object sender, int index)
        {
            // Tells the memory updater whether tab 4, the page Mem_Click opens, is now showing. It
            // reads SelectedIndex rather than the index argument.
            if (memoryUpdateHandler != null)
                memoryUpdateHandler(tabMonitoring.SelectedIndex == 4);
        }
        #endregion
    }
}
