using System;
using System.Management;
using Alririo.Empowering.eSettings.Model.Interfaces;
using Alririo.Empowering.eSettings.Model.Providers;
using System.Runtime.InteropServices;

namespace Alririo.Empowering.eSettings.Model.Providers
{
	/// <summary>
	/// Builds one WMIParallelPort per Win32_ParallelPort instance; a port with a null Name makes
	/// ToString throw.
	/// </summary>
	public class WMIParallelPortCollection : PortCollection
	{
        public WMIParallelPortCollection()
            : base()
        {
            ManagementObjectSearcher parallelObjectsSearcherLocal = new ManagementObjectSearcher(
            "SELECT * FROM Win32_ParallelPort");
            string n;
            string s;
            WMIDefinitions.StatusInfo st;
            foreach (ManagementObject parallelPort in parallelObjectsSearcherLocal.Get())
            {
                n=parallelPort["Name"].ToString();
                if(parallelPort["Status"]!=null)
                    s=parallelPort["Status"].ToString();
                else
                    s="";
                // A missing StatusInfo maps to Unknown and a missing Status to an empty string, so
                // neither is null in the added port.
                if(parallelPort["StatusInfo"]!=null)
                    st=WMIDefinitions.WMIStatus.GetStatusInfo(parallelPort["StatusInfo"].ToString());
                else
                    st=WMIDefinitions.StatusInfo.Unknown;
                this.Add(new WMIParallelPort(
                     n,
                    PortTypeEnums.PARALLEL, s, st));
            }
        }

        /// <summary>
        /// While using Windows API to get Parallel infomation if Parallel Port is disabled,
        /// it would not return true or false of Parallel Port status.
        /// Need another way to make sure it's is disabled or enable.
        /// </summary>
        /// <returns>Return parallel port is disabled or not by checking status</returns>
        public override bool  ParallelEnabled()
        {
            bool bParallelEnabled = false;
            // The first byte of the native status buffer holds flags; this method needs bits 0 and
            // 1 both clear.
            IntPtr hBuffer = NativeMethods.Int15.GetParallelPortStatus();
            Byte pData = 0;

            pData = Marshal.ReadByte(hBuffer, 0);
            // Example: 0x00 means enabled, while 0x01, 0x02 or 0x03 mean not enabled.
            if ( (pData & 0x01) == 0  && ( pData & 0x02) == 0 )
                bParallelEnabled = true;

            return bParallelEnabled;
        }


        /// <summary>
        /// While using Windows API to get Parallel infomation if Parallel Port is disabled,
        /// it would not return true or false of Parallel Port status.
        /// Need another way to make sure it's is disabled or enable.
        /// </summary>
        /// <returns>Return parallel port is disabled or not by checking status</returns>
        public override bool ParallelExists()
        {
            bool bParallelExist = false;
            IntPtr hBuffer = NativeMethods.Int15.GetParallelPortStatus();
            Byte pData = 0;

            pData = Marshal.ReadByte(hBuffer, 0);
            // Only bit 0 decides existence, so a byte of 0x02 counts as existing but, in
            // ParallelEnabled, not enabled.
            if ((pData & 0x01) == 0)
                bParallelExist = true;

            return bParallelExist;
        }

    }
}
