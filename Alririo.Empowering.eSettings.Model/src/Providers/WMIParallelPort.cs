/*
 * Plain value object for one parallel port, filled only through its constructors and read through
 * getters. Fields that the chosen constructor does not set keep their defaults: name empty,
 * maxBaudRate 0, and status and statusInfo at their type defaults.
 */
using System;
using System.Management;
using Alririo.Empowering.eSettings.Model.Interfaces;
using Alririo.Empowering.eSettings.Model.Providers;

namespace Alririo.Empowering.eSettings.Model.Providers
{
    public class WMIParallelPort : IPort
    {
        string name = "";
        int maxBaudRate = 0;
        PortTypeEnums type;
        string status;
        WMIDefinitions.StatusInfo statusInfo;


        public WMIParallelPort()
            : base()
        {
        }

        /// <summary>
        /// Takes status text and a status value; maxBaudRate stays 0.
        /// </summary>
        public WMIParallelPort(string name, PortTypeEnums type, string status, WMIDefinitions.StatusInfo statusInfo)
            : base()
        {
            this.name = name;
            this.type = type;
            this.status = status;
            this.statusInfo = statusInfo;
        }

        

		/// <summary>
		/// Chains to the two-argument constructor for name and type, then sets the baud rate; this
		/// is the only constructor that sets maxBaudRate.
		/// </summary>
		public WMIParallelPort(string name, int maxBaudRate, PortTypeEnums type)
			: this(name, type)
        {
			this.maxBaudRate = maxBaudRate;
		}

		public WMIParallelPort(string name, PortTypeEnums type)
			: base()
        {
			this.name = name;
			this.type = type;
		}

		public string Name
		{
			get
			{
				return this.name;
			}
		}

		public int MaxBaudRate
		{
			get
			{
				return this.maxBaudRate;
			}
		}

		public PortTypeEnums Type
		{
			get
			{
				return type;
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
    }
}
