/*
 * Defines what a hardware monitoring screen must offer, grouped by page: summary, temperature, fan
 * speed, voltage, hard drive, network and memory. The caller pushes readings in through the
 * setters, mostly as a display string or a State, and can read back values such as CpuThreshold
 * and SystemThreshold. The view reports user actions through its events: threshold changes, drive
 * and adapter selection, memory update toggling and disposal. Each Available...Count property
 * tells the view how many of up to two sensors exist.
 */
using System;

namespace Alririo.Empowering.eSettings.Interfaces.Monitor
{
    public interface IMonitoringView : IView
    {
        #region Summary Page

        /// <summary>
        /// Each summary value is only Normal or Error (UnAvailable is Error), with no separate unknown state.
        /// </summary>
        State SummaryTemperature { get; set; }
        State SummaryFanSpeed { get; set; }
        State SummaryPowerSupply { get; set; }
        State SummaryNetwork { get; set; }
        State SummaryMemoryUsage { get; set; }
        State SummaryHardDrive { get; set; }

        #endregion

        #region Temperature Page

        void ShowCpuTemperature(State state, string temperatureInfo);
        void ShowSystemTemperature(State state, string temperatureInfo);
        int CpuThreshold { get; set; }
        int SystemThreshold { get; set; }
        event ThresholdHandler TemperatureThresholdChanged;

        /* return the number of available temperature (0-2) */
        int AvailableTemperatureCount { get; set; }

        #endregion

        #region FanSpeed Page

        string CpuFanSpeed { get; set; }
        string SystemFanSpeed { get; set; }

        State CpuSpeedState { get; set; }
        State SystemSpeedState { get; set; }

        /* return the number of available fans(0-2) */
        int AvailableFanSpeedCount { get; set; }

        #endregion

        #region Voltage Page

        string PowerVoltage { get; set; }
        string SystemVoltage { get; set; }
        State PowerVoltageState { get; set; }
        State SystemVoltageState { get; set; }

        /* return the number of available voltages(0-2) */
        int AvailableVoltageCount { get; set; }

        /// <summary>
        /// Set-only: the view receives the range text but cannot be asked for it back.
        /// </summary>
        string Voltage1Range { set; }
        string Voltage2Range { set; }

        #endregion

        #region HD Page

        ulong HdUsedSpace { get; set; }
        ulong HdTotalSpace { get; set; }
        string FileSystemName { set; }
        /// <summary>
        /// A set-only ArrayList holds untyped elements, so the view must cast each item itself.
        /// </summary>
        System.Collections.ArrayList HddList { set; }
        event HdSelectionHandler DisplayHddChanged;

        #endregion

        #region Network Page

        /// <summary>
        /// Like HddList, a set-only untyped ArrayList whose items the view must cast itself.
        /// </summary>
        System.Collections.ArrayList NetList { set; }
        event NetAdapterSelectionHandler NetAdapterChanged;

        #endregion

        #region Memory Page

        string TotalMemory { get; set; }
        string UsagedMemory { get; set; }

        #endregion

        #region Network Page

        string NetworkSentPackets { get; set; }
        string NetworkReceivedPackets { get; set; }
        /// <summary>
        /// Numeric counterparts of the display strings above; each string and its value are set
        /// separately, and nothing here keeps them in step.
        /// </summary>
        float NetworkSentPacketsValue { get; set; }
        float NetworkReceivedPacketsValue { get; set; }
        string NetworkConStatusString { get; set; }
        string NetworkSupportedBandwidth { get; set; }
        string NetworkCurrentBandwidth { get; set; }
        uint NetworkSupportedBandwidthValue { get; set; }
        uint NetworkCurrentBandwidthValue { get; set; }
        State NetworkConState { get; set; }

        #endregion

        event EventHandler Disposed;
        event MemoryUpdateHandler OnMemoryUpdate;
    }
}
