/*
 * Fills itself at construction with one WMIOddDrive per Win32_CDROMDrive instance, using the
 * Caption as model and the DeviceID as interface text, with the serial always empty and the size
 * always 0.
 */
using System.Management;
using Alririo.Empowering.eSettings.Model.Interfaces;
using Alririo.Empowering.eSettings.Model.Providers;

namespace Alririo.Empowering.eSettings.Model.Providers
{
    public class WMIOddDriveCollection : IDriveCollection
    {
        public WMIOddDriveCollection() : base()
        {
            ManagementObjectSearcher oddObjectsSearcherLocal = new ManagementObjectSearcher(
            "SELECT * FROM Win32_CDROMDrive");
           
            // Any exception during the query or enumeration is swallowed, leaving only the drives
            // added before it.
            try
            {
                if (oddObjectsSearcherLocal != null)
                {

                    foreach (ManagementObject oddDrive in oddObjectsSearcherLocal.Get())
                    {
                        // Drives with no Caption are skipped; a missing DeviceID still yields an
                        // entry with empty interface text.
                        if (oddDrive["Caption"] != null)
                        {
                            if (oddDrive["DeviceID"] != null)
                                Add(new WMIOddDrive(oddDrive["Caption"].ToString(), "", oddDrive["DeviceID"].ToString(), 0));
                            else
                                Add(new WMIOddDrive(oddDrive["Caption"].ToString(), "", "", 0));
                        }
                    }

                    oddObjectsSearcherLocal.Dispose();
                }

            }
            catch
            {
                
            }
        }

    }
}
