/*
 * Holds one video adapter's name, size, horizontal and vertical resolution, colour depth, status
 * text and status value. It performs no WMI query; callers supply every value through the
 * seven-argument constructor, which first chains to the parameterless one and then assigns each
 * field in turn.
 */
using System.Management;
using Alririo.Empowering.eSettings.Model.Interfaces;

namespace Alririo.Empowering.eSettings.Model.Providers
{
    public class WMIVideo : IVideo
    {
        private string name;
        private int size;
        private int xRes;
        private int yRes;
        private int colorDepth;
        private string status;
        private WMIDefinitions.StatusInfo statusInfo;

        public string Name
        {
            get
            {
                return this.name;
            }
        }

        /// <summary>
        /// Returns the size exactly as the caller passed it; no unit conversion happens here.
        /// </summary>
        public int Size
        {
            get
            {
                return this.size;
            }
        }

        public int XRes
        {
            get
            {
                return this.xRes;
            }
        }

        public int YRes
        {
            get
            {
                return this.yRes;
            }
        }

        public int ColorDepth
        {
            get
            {
                return this.colorDepth;
            }
        }

        public string Status
        {
            get
            {
                return this.status;
            }
        }

        public WMIDefinitions.StatusInfo StatusInfo
        {
            get
            {
                return this.statusInfo;
            }
        }

        public WMIVideo(string name, int size, int xRes, int yRes, int colorDepth, string status, WMIDefinitions.StatusInfo statusInfo)
            :this()
        {
            this.name = name;
            this.size = size;
            this.xRes = xRes;
            this.yRes = yRes;
            this.colorDepth = colorDepth;
            this.status = status;
            this.statusInfo = statusInfo;
        }

        /// <summary>
        /// Leaves all fields at their defaults: null strings, zero numbers and the enum's default
        /// StatusInfo.
        /// </summary>
        public WMIVideo()
            :base()
        {

        }
    }
}
