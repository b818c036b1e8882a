/*
 * Builds the list of serial ports from Win32_SerialPort at construction and offers four probes
 * that read native status buffers for two ports. Each probe calls
 * NativeMethods.Int15.GetSerialPortStatus for index 0 and then index 1, reads byte 0 and byte 4 of
 * the returned buffer, and returns true if either port passes its test; the second port can only
 * turn the result on, never off.
 */
using System;
using System.Management;
using Alririo.Empowering.eSettings.Model.Interfaces;
using Alririo.Empowering.eSettings.Model.Providers;
using System.Runtime.InteropServices;

namespace Alririo.Empowering.eSettings.Model.Providers
{
	public class WMISerialPortCollection : PortCollection
	{
        /// <summary>
        /// Reused for every port in the constructor loop; after construction it holds the last
        /// port's value, or its default if no port was found.
        /// </summary>
        private WMIDefinitions.StatusInfo statusInfo;

        public WMISerialPortCollection()
            : base()
        {
            // Fallbacks used when a port lacks Name or MaxBaudRate.
            string name="Unknown";
            string mbr="0";
            string s;
            ManagementObjectSearcher serialObjectsSearcherLocal = new ManagementObjectSearcher(
            "SELECT * FROM Win32_SerialPort");
            foreach (ManagementObject serialPort in serialObjectsSearcherLocal.Get())
            {
                if (serialPort["Name"] != null)
                    name = serialPort["Name"].ToString();
                if (serialPort["MaxBaudRate"] != null)
                    mbr = serialPort["MaxBaudRate"].ToString();
                if (serialPort["Status"] != null)
                    s = serialPort["Status"].ToString();
                else
                    s = "";

                if (serialPort["StatusInfo"] != null)
                   statusInfo=WMIDefinitions.WMIStatus.GetStatusInfo(serialPort["StatusInfo"].ToString());
                else
                   statusInfo=WMIDefinitions.StatusInfo.Unknown;
                
                // The baud text is converted here, so a value of "115200" becomes 115200 and a
                // missing one becomes 0 through the fallback.
                Add(new WMISerialPort(
                    name,
                    Convert.ToInt32(mbr),PortTypeEnums.SERIAL, s, statusInfo));
                // Resetting the fallbacks stops a port with a missing Name or MaxBaudRate from
                // inheriting the previous port's values.
                name = "Unknown";
                mbr = "0";
           }
        }

        /// <summary>
        /// While using Windows API to get SerialPort infomation if SerialPort is disabled,
        /// it would not return true or false of SerialPort status.
        /// Need another way to make sure it is disabled or enable.
        /// </summary>
        /// <returns>Return SerialPort is disabled or not by checking status</returns>
        public override bool SerialEnabled()
        {   
            // Requires byte 0 and byte 4 both to be zero on at least one port; for example, bytes
            // 0x00 and 0x00 on port 1 give true even if port 0 reports 0x01.
            bool bSerialEnabled = false;
            //First serial enable status
            IntPtr hBuffer = NativeMethods.Int15.GetSerialPortStatus(0);
            Byte pData = 0;
            Byte pIRData = 0xFF;

            pData = Marshal.ReadByte(hBuffer, 0);
            pIRData = Marshal.ReadByte(hBuffer, 4);
            if (pData == 0 && pIRData == 0)
                bSerialEnabled = true;

            //Second serial enable status
            hBuffer = NativeMethods.Int15.GetSerialPortStatus(1);
            pData = Marshal.ReadByte(hBuffer, 0);
            pIRData = Marshal.ReadByte(hBuffer, 4);
            if (pData == 0 && pIRData == 0)
                bSerialEnabled = true;

            return bSerialEnabled;
        }

        /// <summary>
        /// Looser than SerialEnabled: only bit 0 of byte 0 must be clear, so a byte 0 of 0x02 with
        /// a byte 4 of 0 counts as existing but not enabled.
        /// </summary>
        public override bool SerialExists()
        {
            bool bSerialExist = false;
            //First serial enable status
            IntPtr hBuffer = NativeMethods.Int15.GetSerialPortStatus(0);
            Byte pData = 0;
            Byte pIRData = 0xFF;

            pData = Marshal.ReadByte(hBuffer, 0);
            pIRData = Marshal.ReadByte(hBuffer, 4);
            if ((pData & 0x01) == 0 && pIRData == 0)
                bSerialExist = true;

            //Second serial enable status
            hBuffer = NativeMethods.Int15.GetSerialPortStatus(1);
            pData = Marshal.ReadByte(hBuffer, 0);
            pIRData = Marshal.ReadByte(hBuffer, 4);
            if ((pData & 0x01) == 0 && pIRData == 0)
                bSerialExist = true;

            return bSerialExist;
        }

        /// <summary>
        /// Same test as SerialEnabled except that byte 4 must equal 1, so a single port can satisfy
        /// this or SerialEnabled but not both.
        /// </summary>
        public override bool IREnabled()
        {
            bool bIREnabled = false;
            //First serial enable status
            IntPtr hBuffer = NativeMethods.Int15.GetSerialPortStatus(0);
            Byte pData = 0;
            Byte pIRData = 0xFF;

            pData = Marshal.ReadByte(hBuffer, 0);
            pIRData = Marshal.ReadByte(hBuffer, 4);
            if (pData == 0 && pIRData == 1)
                bIREnabled = true;

            //Second serial enable status
            hBuffer = NativeMethods.Int15.GetSerialPortStatus(1);
            pData = Marshal.ReadByte(hBuffer, 0);
            pIRData = Marshal.ReadByte(hBuffer, 4);
            if (pData == 0 && pIRData == 1)
                bIREnabled = true;

            return bIREnabled;
        }

        /// <summary>
        /// Needs bit 0 of byte 0 clear and byte 4 equal to 1; a byte 0 of 0x02 with a byte 4 of 1
        /// passes here but fails IREnabled.
        /// </summary>
        public override bool IRExists()
        {
            bool bIRExist = false;
            //First serial enable status
            IntPtr hBuffer = NativeMethods.Int15.GetSerialPortStatus(0);
            Byte pData = 0;
            Byte pIRData = 0xFF;

            pData = Marshal.ReadByte(hBuffer, 0);
            pIRData = Marshal.ReadByte(hBuffer, 4);
            if ((pData & 0x01) == 0 && pIRData == 1)
                bIRExist = true;

            //Second serial enable status
            hBuffer = NativeMethods.Int15.GetSerialPortStatus(1);
            pData = Marshal.ReadByte(hBuffer, 0);
            pIRData = Marshal.ReadByte(hBuffer, 4);
            if ((pData & 0x01) == 0 && pIRData == 1)
                bIRExist = true;

            return bIRExist;
        }
    }
}
