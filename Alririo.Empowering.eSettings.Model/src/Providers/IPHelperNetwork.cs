/*
 * Builds a fixed snapshot of one network adapter from an IP Helper adapter record and the
 * interface table rows. The constructor reads the driver and firmware versions from the adapter's
 * driver registry key. It then matches the adapter to a table row by description to fill in the
 * MAC, speed and connection state. Finally it opens sent and received byte-rate performance
 * counters under an instance name derived from that description. The properties only return what
 * the constructor stored, and a counter that fails to open stays null.
 */
using System;
using System.Text;
using Alririo.Empowering.eSettings.Model.Interfaces;
using System.Diagnostics;
using Alririo.Empowering.eSettings.Model.Helpers;

namespace Alririo.Empowering.eSettings.Model.Providers {
    using System.Text.RegularExpressions;
    using log4net;

    public class IPHelperNetwork : INetwork {

        /// <summary>
        /// These placeholders remain when no registry key or no matching interface row is found.
        /// </summary>
        private string name = "Unknown";
        private uint linkSpeed = 0;
        private uint maxLinkSpeed = 0;
        private bool connected = false;
        private bool dhcpEnabled = false;
        private string driverVersion = "Unknown";
        private string driverDate = "Unknown";
        private string mac = "Unknown";
        private string firmwareVersion = "";
        private bool isWireless = false;
        private bool valid = false;

        private IPAddressCollection ip;
        private IPAddressCollection gateway;

	    private PerformanceCounter sent = null;
	    private PerformanceCounter received = null;

        private static readonly ILog logger = LogManager.GetLogger("IPHelperNetwork"); 
        private static readonly String categoryName = "Network Interface";
        private static readonly String sentCounterName = "Bytes Sent/sec";
        private static readonly String rcvdCounterName = "Bytes Received/sec";

        public IPHelperNetwork(IpHelper.AdapterInfo adapter, NativeMethods.IpHelper.MIB_IFROW[] rows) {
			name = adapter.Description;
            valid = adapter.Valid;

            string managementNetworkKey = @"SYSTEM\CurrentControlSet\Control\Class";
            // The key path is the class key joined with the adapter's Driverkey under HKLM. If it
            // is absent, driverVersion stays "Unknown" and firmwareVersion stays "".
            Microsoft.Win32.RegistryKey Key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(string.Format(@"{0}\{1}", managementNetworkKey, adapter.Driverkey));
            if (Key != null)
            {
                object obj;
                // A missing DriverVersion value yields "", not "Unknown".
                obj = Key.GetValue("DriverVersion", null);
                driverVersion = (obj != null) ? obj.ToString() : "";
                obj = Key.GetValue("FwVersion", "");
                firmwareVersion = (obj != null) ? obj.ToString() : "";
                Key.Close();
            }
            int i;
            string proper_name="";

            // dwDescrLen counts the terminating null byte, so one byte less is decoded. The loop
            // leaves i at the matching row, or at rows.Length when nothing matches.
            for (i = 0; i < rows.Length; ++i){
                string desc = System.Text.Encoding.Default.GetString(rows[i].bDescr, 0, (int)(rows[i].dwDescrLen) - 1);
                // Table descriptions may carry a " - ..." suffix that the adapter description
                // lacks. For example, "NIC A - Filter" is reduced to "NIC A" before comparing.
                if(getProperNICName(desc) == name) {
                    proper_name = desc;
                    break;
                }
            }

            // Without a match, the MAC, speeds and connected flag keep their defaults, and the
            // counter instance falls back to the adapter description.
            if (i < rows.Length) {
                // Only 6-byte hardware addresses are formatted, as colon-separated hex such as
                // "00:1A:2B:3C:4D:5E".
                if (rows[i].dwPhysAddrLen == 6) {
                    StringBuilder sb = new StringBuilder();
                    sb.Append(string.Format("{0:X2}", rows[i].bPhysAddr[0]));
                    for (int n = 1; n < rows[i].dwPhysAddrLen; n++)
                        sb.Append(string.Format(":{0:X2}", rows[i].bPhysAddr[n]));
                    mac = sb.ToString();
                }
                // dwSpeed is in bits per second, so dividing by 1000 gives kilobits. For example,
                // 100000000 becomes 100000, and the same value is stored as the maximum.
                linkSpeed = rows[i].dwSpeed / 1000;
                maxLinkSpeed = rows[i].dwSpeed / 1000;
                // Any status not listed here leaves connected false.
                switch(rows[i].dwOperStatus) {
                    case (uint)IpHelper.MIB_IF_OPER.OPER_STATUS_NON_OPERATIONAL:
                        connected = false;
                        break;
                    case (uint)IpHelper.MIB_IF_OPER.OPER_STATUS_UNREACHABLE:
                        connected = false;
                        break;
                    case (uint)IpHelper.MIB_IF_OPER.OPER_STATUS_DISCONNECTED:
                        connected = false;
                        break;
                    case (uint)IpHelper.MIB_IF_OPER.OPER_STATUS_CONNECTED:
                        connected = true;
                        break;
                    case (uint)IpHelper.MIB_IF_OPER.OPER_STATUS_OPERATIONAL:
                        connected = true;
                        break;
                }
            }
	        // Performance counter instance names cannot use some characters. Parentheses become
	        // square brackets and '#' or '/' become '_', so "NIC (2) #1" becomes "NIC [2] _1".
	        Regex regexParen = new Regex(@"[()#\/]");
            // The full matched table description, suffix included, is preferred because the
            // counter instances are named after it.
            var NICname = proper_name != "" ? proper_name : name;
	        
            if (regexParen.Match(NICname).Success)
	        {
		        NICname = Regex.Replace(NICname, @"[#\/]", @"_");
		        NICname = Regex.Replace(NICname, @"[(]", "[");
		        NICname = Regex.Replace(NICname, @"[)]", "]");
		        logger.InfoFormat("Proper name is {0}", NICname);
	        }
            logger.Info(string.Format("name is {0}", name));
		    try
		    {
		        // The counter is bound to the local machine. A missing category or instance, or a
		        // damaged counter store, surfaces as one of the caught exceptions and leaves Sent
		        // null. Other exception types propagate out of the constructor.
		        sent = new PerformanceCounter(IPHelperNetwork.categoryName, IPHelperNetwork.sentCounterName, NICname, Environment.MachineName);
		    }
            catch (FormatException ex)
            {
                logger.Error("We may have corrupt performance counters..");
                logger.Error(ex.ToString());
                sent = null;
            }
            catch (InvalidOperationException ex)
            {
                logger.Error("We may have corrupt performance counters..");
                logger.Error(ex.ToString());
                sent = null;
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                logger.Error("something went wrong");
                logger.Error(ex.ToString());
                sent = null;
            }

		    try
		    {
					// This is handled separately from the sent counter, so one counter can open
					// while the other stays null.
					received = new PerformanceCounter(IPHelperNetwork.categoryName, IPHelperNetwork.rcvdCounterName, NICname, Environment.MachineName);
		    }
            catch (FormatException ex)
            {
                logger.Error("We may have corrupt performance counters..");
                logger.Error(ex.ToString());
                received = null;
            }
            catch (InvalidOperationException ex)
            {
                logger.Error("We may have corrupt performance counters..");
                logger.Error(ex.ToString());
                received = null;
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                logger.Error("something went wrong");
                logger.Error(ex.ToString());
                received = null;
            }
        }

        /// <summary>
        /// Cuts the text at the last " - ", so "A - B - C" becomes "A - B". The cut happens only
        /// when that separator is found past position 0; otherwise the input is returned whole.
        /// </summary>
        private string getProperNICName(string nicName)
        {
            int strIndex = nicName.LastIndexOf(" - ");
            string fixed_nicName = "";
            if (strIndex > 0) {
                fixed_nicName = nicName;
                fixed_nicName = fixed_nicName.Remove(strIndex, nicName.Length - strIndex);

            }
            else
                fixed_nicName = nicName;
            return fixed_nicName;
        }


        public string Name {
			get {
				return name;
			}
		}

        public bool Valid {
            get {
                return valid;
            }
        }

		public string DriverVersion {
			get {
				return driverVersion;
			}
		}

		public string Mac {
			get {
				return mac;
			}
		}

		public string FirmwareVersion {
			get {
				return firmwareVersion;
			}
		}

		public uint LinkSpeed {
			get {
				return linkSpeed;
			}
		}

		public bool Connected {
			get {
				return connected;
			}
		}

		public bool DhcpEnabled {
			get {
				return dhcpEnabled;
			}
		}

        public IPAddressCollection Ip {
			get {
				return ip;
			}
		}

        public IPAddressCollection Gateway {
			get {
				return gateway;
			}
		}

		public string DriverDate {
			get {
				return driverDate;
			}
		}

		public bool IsWireless {
			get {
				return isWireless;
			}
		}

        /// <summary>
        /// Null when the counter could not be opened, so callers must check before sampling.
        /// </summary>
        public PerformanceCounter Sent {
            get {
                return sent;
            }
        }

        /// <summary>
        /// Null when the counter could not be opened, just like Sent.
        /// </summary>
        public PerformanceCounter Received {
            get {
                return received;
            }
        }

        /// <summary>
        /// Set from the same dwSpeed reading as LinkSpeed, so both always hold the same value.
        /// </summary>
        public uint MaxLinkSpeed {
            get {
                return maxLinkSpeed;
            }
        }
    }
}
