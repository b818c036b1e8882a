/*
 * Plain value object for one serial port, populated only through its constructors and exposed
 * through read-only getters. Anything a constructor does not assign keeps its initializer or type
 * default: name empty, maxBaudRate 0, status null.
 */
using System;
using System.Management;
using Alririo.Empowering.eSettings.Model.Providers;
using Alririo.Empowering.eSettings.Model.Interfaces;

namespace Alririo.Empowering.eSettings.Model.Providers
{
	public class WMISerialPort : IPort
	{
		string name = "";
		int maxBaudRate = 0;
        PortTypeEnums type;
        WMIDefinitions.StatusInfo statusInfo;
		public WMISerialPort()
            : base()
		{

		}

        /// <summary>
        /// The only constructor that sets every field; WMISerialPortCollection builds each port
        /// through it.
        /// </summary>
        public WMISerialPort(string name, int maxBaudRate, PortTypeEnums type, string status, WMIDefinitions.StatusInfo statusInfo)
            :base()
        {
            this.name = name;
            this.maxBaudRate = maxBaudRate;
            this.type = type;
            this.status = status;
            this.statusInfo = statusInfo;
        }

        /// <summary>
        /// Sets only name and type, so Status stays null and StatusInfo keeps its enum default.
        /// </summary>
        public WMISerialPort(string name, PortTypeEnums type)
            : base()
        {
            this.name = name;
            this.type = type;
        }

        string status = null;
        public string Name
        {
            get
            {
                return name;
            }
        }

        public int MaxBaudRate
        {
            get
            {
                return maxBaudRate;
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
            get {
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
