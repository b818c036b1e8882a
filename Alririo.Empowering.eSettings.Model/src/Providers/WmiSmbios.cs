using System;
using System.Management;
using System.Collections;
using System.Collections.Specialized;
using Alririo.Empowering.eSettings.Model.Interfaces;
using Alririo.Empowering.eSettings.Model.Providers;
using log4net;
using System.Text;

namespace Alririo.Empowering.eSettings.Model.Providers
{
    /// <summary>
    /// Reads the raw SMBIOS table through WMI in the constructor, splits it into structures and
    /// fills the typed records; any failure in those steps throws out of construction.
    /// </summary>
    public class WmiSmbios : ISmbios
    {
        private static readonly ILog logger =
                LogManager.GetLogger(typeof(WmiSmbios));
        
        /// <summary>
        /// The WMI namespace that holds MSSmBios_RawSMBiosTables; it is not the default root\cimv2
        /// namespace.
        /// </summary>
        private readonly string wmiScope = @"\\.\root\WMI";
        /// <summary>
        /// Byte offsets inside each structure header: type at 0, length at 1, and a 16-bit handle
        /// at 2 and 3.
        /// </summary>
        private readonly Int32 offsetType = 0;
        private readonly Int32 offsetLength = 1;
        private readonly Int32 offsetHandle = 2;

        private Byte[] SMBiosRawData = null;
        private ArrayList structures =
                   ArrayList.Synchronized(new ArrayList());

        private BiosInfo biosInfo = null;
        private SystemInfo systemInfo = null;
        private ProcessorInfos processors = new ProcessorInfos();
        private PhysMemArrayCollection physMemArrays = 
            new PhysMemArrayCollection();

        public string ChipsetName
        {
            get { return this.chipsetName; }
        }
        /// <summary>
        /// Stays empty unless a type 11 structure is found; with several type 11 structures the
        /// last one wins.
        /// </summary>
        private string chipsetName = String.Empty;

        /// <summary>
        /// Gets the BIOS Info structure
        /// </summary>
        public BiosInfo BiosInfo
        {
            get { return this.biosInfo; }
        }

        /// <summary>
        /// Gets the System Info structure
        /// </summary>
        public SystemInfo SystemInfo
        {
            get { return this.systemInfo; }
        }

        /// <summary>
        /// Gets information about the system processors
        /// </summary>
        public ProcessorInfos Processors
        {
            get { return this.processors; }
        }

        public PhysMemArrayCollection PhysMemArrays
        {
            get { return this.physMemArrays; }
        }

		/// <summary>
		/// Order matters: split needs the raw bytes, and parse needs the structure list.
		/// </summary>
		public WmiSmbios()
		{
            // read the SMBIOS from WMI
            this.getRawSMBIOSData();

            //parse raw SMBIOS data into arraylist
            this.splitStructures();

            //parse the arraylist
            this.parse();
		}

        private void parse()
        {
            // parse arraylist
            foreach (SMBIOSStructure struc in structures)
            {
                // Zero-length structures are skipped instead of being handed to the parsers.
                if (struc.Length > 0)
                {
                    switch (struc.Type)
                    {
                        // Only one BIOS and one system record are kept, so a later structure of
                        // the same type overwrites an earlier one.
                        case SMBIOSType.TYPE000:
                            parseBiosInfo(struc);
                            break;
                        case SMBIOSType.TYPE001:
                            parseSystemInfo(struc);
                            break;
                        case SMBIOSType.TYPE002:
                            break;
                        case SMBIOSType.TYPE003:
                            break;
                        case SMBIOSType.TYPE004:
                            parseProcessorInfo(struc);
                            break;
                        case SMBIOSType.TYPE011:
                            parseOEMString(struc);
                            break;
                        case SMBIOSType.TYPE016:
                            parsePhysMemArray(struc);
                            break;
                        // Memory devices are attached to arrays by handle lookup, so an array has
                        // to be parsed before its devices; a device found first is dropped.
                        case SMBIOSType.TYPE017:
                            parseMemDevice(struc);
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        private void parseOEMString(SMBIOSStructure s)
        {
            chipsetName = SMBIOSParser.TYPE011OEMString(s);
        }

        private void parseMemDevice(SMBIOSStructure s)
        {
            MemoryDevice m = SMBIOSParser.TYPE017MemoryDevice(s);
            // This is logged at Error level on every device even though nothing went wrong.
            logger.Error(string.Format("Finding handle {0}", m.BelongTo));
            PhysMemArray p=physMemArrays.FindByHandle(m.BelongTo);
            // A device whose owning handle matches no known array is discarded without notice.
            if (p != null)
                p.MemDevices.Add(m);
        }

        private void parsePhysMemArray(SMBIOSStructure s)
        {
            physMemArrays.Add(SMBIOSParser.TYPE016PhsyMemArrayInfo(s));
        }

        /// <summary>
        /// Parses a ProcessorInfo structure
        /// </summary>
        /// <param name="s"></param>
        private void parseProcessorInfo(SMBIOSStructure s)
        {
            processors.Add(SMBIOSParser.TYPE004ProcessorInfo(s));
        }

        /// <summary>
        /// Parses a BiosInfo structure
        /// </summary>
        /// <param name="s"></param>
        private void parseBiosInfo(SMBIOSStructure s)
        {
            biosInfo = SMBIOSParser.TYPE000BiosInfo(s);
        }

        /// <summary>
        /// Parses a SystemInfo structure
        /// </summary>
        /// <param name="s"></param>
        private void parseSystemInfo(SMBIOSStructure s)
        {
            systemInfo = SMBIOSParser.TYPE001SystemInfo(s);
        }

        /// <summary>
        /// Splits the SMBIOS Table in structures
        /// </summary>
        private void splitStructures()
        {
            int currentPosition = 0;
            int currentStructLength;
            int currentStructType;
            int currentStructHandle;
            byte[] currentStructBytes = null;
            SMBIOSStructure currentStruct;
            StringCollection structStrings = null;
            int structStringTotalLength = 0;
            // is there another structure i.e. at least 1 struct header + a double 0
            while (currentPosition < (SMBiosRawData.Length - 1))
            {
                // Type:   the first BYTE at the current position
                currentStructType = SMBiosRawData[currentPosition + offsetType];
                // Length: the second BYTE at the current position
                currentStructLength = SMBiosRawData[currentPosition + offsetLength];
                // Handle: WORD
                currentStructHandle = (SMBiosRawData[currentPosition + 
                        offsetHandle + 1] << 8 | SMBiosRawData[currentPosition + 
                        offsetHandle]);

                // get all strings belonging to the structure
                structStrings = getSMBIOSStrings(currentPosition + currentStructLength);

                // get all bytes belonging to the structure
                currentStructBytes = new byte[currentStructLength];
                for (int i = 0; i < currentStructLength; ++i)
                    currentStructBytes[i] = SMBiosRawData[currentPosition + i];

                // create a structure with these Bytes and Strings
                currentStruct = new SMBIOSStructure(currentStructBytes, structStrings,
                        (SMBIOSType)currentStructType, currentStructHandle, currentStructLength);

                // add it to the structure list
                structures.Add(currentStruct);

                // now shift position to next structure
                currentPosition = currentPosition + currentStructLength - 1;

                // calculate length of the strings section: sum(length+1)
                if (structStrings.Count > 0)
                {
                    // Each string counts its length plus its terminating 0; for example "AB" and
                    // "C" give 3 + 2 = 5.
                    foreach (string s in structStrings)
                        structStringTotalLength = structStringTotalLength + s.Length + 1;
                }
                // structures without strings have a double 0 at the end of the struct = 2 length
                else
                {
                    // one more to get past the first 0
                    currentPosition = currentPosition + 1;
                }

                // add the strings length, add till ends with higher 0
                currentPosition = currentPosition + structStringTotalLength;
                // reset the string length
                structStringTotalLength = 0;

                // one more to get past the terminating 0 and one more for getting on to the first field of the next structure
                currentPosition = currentPosition + 1;
                // Example with no strings: at position 0 with length 4, the sum is 0 + 4 - 1 + 1 +
                // 1 + 1 = 6, which is 4 formatted bytes plus two zero bytes.
                currentPosition = currentPosition + 1;

                // if this struct was the end of table
                if (currentStructType == (int)(SMBIOSType.TYPE127))
                    return;
            }
        }

        /// <summary>
        /// Gets the SMBIOS Table from WMI
        /// </summary>
        private void getRawSMBIOSData()
        {
            ConnectionOptions connOptions = new ConnectionOptions();
            // Null credentials make the connection use the caller's own identity.
            connOptions.Username = null;
            connOptions.Password = null;
            
            ManagementScope scope = new ManagementScope(wmiScope, connOptions);
            scope.Connect();

            ManagementObject mo = new ManagementObject(scope, 
                new ManagementPath("MSSmBios_RawSMBiosTables.InstanceName='SMBiosData'"), null);
           
            mo.Get();

            // in bvalue[] are the bytes we want, just get it;
            SMBiosRawData = mo["SMBiosData"] as byte[];

            mo.Dispose();
        }

        /// <summary>
        /// Gets all strings of a structure
        /// Called after this structure
        /// </summary>
        /// <param name="offset"></param>
        /// <returns></returns>
        private StringCollection getSMBIOSStrings(int offset)
        {
            StringCollection strings = new StringCollection();
            ASCIIEncoding enc = new ASCIIEncoding();
            int lengthToTerminatingZero = 0;
            // add to offset till it points to a 0, this is the end of the section of strings
            while (SMBiosRawData[offset + lengthToTerminatingZero] != 0)
            {
                // get current pos for String
                while (SMBiosRawData[offset + lengthToTerminatingZero] != 0)
                {
                    ++lengthToTerminatingZero;
                }

                // get the string with the correct length
                String s = enc.GetString(SMBiosRawData, offset, lengthToTerminatingZero);

                // add it to collection
                strings.Add(s);

                // move till terminating 0
                offset = offset + lengthToTerminatingZero + 1;
                lengthToTerminatingZero = 0;
            }

            // return this collection
            return strings;
        }
    }
}
