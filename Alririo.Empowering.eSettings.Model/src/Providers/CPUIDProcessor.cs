using System;
using System.Management;     // aka WMI (Windows Management Instrumentation)
using System.Collections;
using Alririo.Empowering.eSettings.Model.Interfaces;
using System.Text;
using log4net;

namespace Alririo.Empowering.eSettings.Model.Providers
{
    /// <summary>
    /// Processor class based on CPU-ID data
    /// </summary>
	public class CPUIDProcessor:IProcessor
	{
        private static readonly ILog logger = LogManager.GetLogger(typeof(CPUIDProcessor));

        #region Member Variables
        private bool                initialized;
		private CPUVendor vendor = CPUVendor.UNKNOWN;
		private string vendorString = "";
		private string name = "";
		private string brandName = "";
		/// <summary>
		/// Stays 0 until leaf 0 has been read, so any test against it fails before then.
		/// </summary>
		private uint maxCPUID = 0; // Max CPUID function supported
		// Max CPUID extended function (0x8000_0000) supported
		// aka maxCPUIDEX
		// if value < 8000_0000 then no ext functions supported
		private uint maxCPUIDEX = 0x8000_0000;
		/// <summary>
		/// A synchronized wrapper. Features are only ever appended, and the same list object is
		/// handed out through Features.
		/// </summary>
		private ArrayList features = ArrayList.Synchronized(new ArrayList());

		// Parsed Signature-Information
		private int family = -1;
		private int model = -1;
		private int stepping = -1;
		private int processorType = -1;
		private int modelEX = -1;
		private int familyEX = -1;
		// The true multiplier on the processor is often defined by 
		// bus speed * multiplier
		private int multiplier = -1;
		/// <summary>
		/// Set to "QDR", "DDR", "SDR" or "---" by CPUBasicInfo.
		/// </summary>
		private string fsbMode = "";

		/// <summary>
		/// Stays -1 until the clock has been measured.
		/// </summary>
		private float clockCur = -1f;

		// Cache Info
		private Cache l1data     = new Cache();
		private Cache l1instr    = new Cache();
		private Cache l2         = new Cache();
		private Cache l3         = new Cache();
		/// <summary>
		/// Never assigned in this class, so BusSpeed always returns 0.
		/// </summary>
		private int busSpeed     = 0; 
		/// <summary>
		/// Both counts start at 1 and keep that value when the CPU reports nothing.
		/// </summary>
		private int physCoreCount   = 1;
		private int logicalCoreCount = 1;
        #endregion

        /// <summary>
        /// Limited General Constructor, performing initializing directly
        /// </summary>
        public CPUIDProcessor()
		{
			// The level numbers are fixed before init so the Cache objects carry them whatever the
			// readers fill in.
			l1data.Level = 1;	
			l1instr.Level = 1;	
			l2.Level = 2;	
			l3.Level = 3;
            // All hardware reading happens in the constructor, so every property returns its final
            // value once construction has finished.
            init();
		}

		/// <summary>
		/// Interpretation of a received byte-Value
		/// </summary>
		/// <param name="b"></param>
		/// <returns>(int) BusSpeed in MHz</returns>
		private int InterpretBusSpeed(byte b)
		{
			// Maps a bus code to MHz. Any code not listed gives 0.
			switch(b)
			{
				case 0x00:
					return  20;
				case 0x01:
					return  25;
				case 0x02:
					return  33;
				case 0x03:
					return  40;
				case 0x04:
					return  50;
				case 0x05:
					return  60;
				case 0x06:
					return  66;
				case 0x07:
					return  75;
				case 0x08:
					return  83;
				case 0x09:
					return 100;
				case 0x0a:
					return  95;
				case 0x0b:
					return  90;
				case 0x0c:
					return 133;				  // 0x0c 
				case 0x0d:
					return 200;
				case 0x0e:
					return 400;				   // 0x0e
				case 0x0f:
					return 533;
				case 0x10:
					return 800;
				default:
					return  0;
			}
		}

        /// <summary>
        /// Basic info must come first. The cache readers branch on vendor, family, model, maxCPUID
        /// and maxCPUIDEX, which are all set there.
        /// </summary>
        private void init()
        {
            CPUBasicInfo();
            CPUCacheInfo();
            
            // Set only after both readers return; if one throws, the constructor fails and this
            // flag is never set.
            initialized = true;
        }


		/// <summary>
		/// Gets Cache Info
		/// </summary>
		/// <returns>0 - success</returns>
		int CPUCacheInfo()
		{
			// Returns -1 without touching anything once either L1 entry is valid, so a second call
			// keeps the values already found.
			if ( l1data.Valid || l1instr.Valid ) return -1;

			if ( vendor == CPUVendor.INTEL )
				CPUCacheInfoIntel();
			else
				// hope we have an AMD Processor ;-)
				CPUCacheInfoAMD();

			return 0;
		}

		/// <summary>
		/// Gets Intel Cache Info
		/// </summary>
		void CPUCacheInfoIntel()
		{
			// Leaf 2 is only queried when the maximum basic leaf reaches 2.
			if ( maxCPUID >= 0x02 )
				CPUCacheInfoIntelF2();

			// Leaf 4 is queried only when the leaf 2 descriptors did not fill both L1 entries.
			// When it runs, it overwrites the cache levels it reports.
			if ( !l1data.Valid || !l1instr.Valid )
				CPUCacheInfoIntelF4();

			// Extended leaf 6 is only the fallback for L2 when neither earlier leaf set it.
			if ( !l2.Valid && maxCPUIDEX >= 0x06 )
				CPUCacheInfoIntelEF6();
		}

		/// <summary>
		/// Gets Intel Cache Info up to CPUID Funtion 2
		/// </summary>
		void CPUCacheInfoIntelF2()
		{
			uint a,b,c,d;

			NativeMethods.CPUID.cpuid(2,
				out a,out b,out c,out d);

			// Leaf 2 returns descriptor bytes. The low byte of EAX is not a descriptor, so it is
			// masked off before the bytes are read. BitConverter gives the bytes low byte first on
			// x86, so each register yields four descriptors in order, and a zero byte falls to the
			// switch with no case.
			foreach ( byte v in BitConverter.GetBytes(a & 0xffff_ff00) )
				InterpretCacheInfoIntel(v);
			foreach ( byte v in BitConverter.GetBytes(b) )
				InterpretCacheInfoIntel(v);
			foreach ( byte v in BitConverter.GetBytes(c) )
				InterpretCacheInfoIntel(v);
			foreach ( byte v in BitConverter.GetBytes(d) )
				InterpretCacheInfoIntel(v);

			// Leaf 2 carries no sharing information, so L1 is marked private and L2 shared.
			if ( l1data.Valid ) l1data.IsShared = false;
			if ( l1instr.Valid ) l1instr.IsShared = false;
			// Only valid entries get a sharing flag; entries not found keep their defaults.
			if ( l2.Valid ) l2.IsShared = true;
		}

		/// <summary>
		/// Interpret Desriptor-Table-Entries and fills a Cache-Level in the 
        /// Cache-Member-Variables
		/// </summary>
		/// <param name="b">1 Desriptor-Table-Entrie 
        ///   (out of 12 entries (==3 x 4 byte registers) ).
		/// </param>
		void InterpretCacheInfoIntel( byte b )
		{
		    // Every descriptor byte is logged before matching, including those with no case.
		    logger.InfoFormat("Got 0x{0:X2}", b);
			// source:
			// http://softwarecommunity.intel.com/Wiki/Mobility/720.htm
			switch ( b )
			{
				case 0x06:
					// L1 Cache:
					l1instr.Valid     = true;
					l1instr.Type      = Cache.CacheTypeEnums.INSTRUCTION;
					l1instr.Size      = 8*1024;
					l1instr.Nways     = 4;
					l1instr.LineSize = 32;
					break;
				case 0x08:
					// L1 Cache:
					l1instr.Valid     = true;
					l1instr.Type      = Cache.CacheTypeEnums.INSTRUCTION;
					l1instr.Size      = 16*1024;
					l1instr.Nways     = 4;
					l1instr.LineSize = 32;
					break;
				case 0x0a:
					// L1 Cache:
					l1data.Valid    = true;
					l1data.Type     = Cache.CacheTypeEnums.DATA;
					l1data.Size     = 8*1024;
					l1data.Nways    = 2;
					l1data.LineSize = 32;
					break;
				case 0x0c:
					// L1 Cache:
					l1data.Valid    = true;
					l1data.Type     = Cache.CacheTypeEnums.DATA;
					l1data.Size     = 16*1024;
					l1data.Nways    = 4;
					l1data.LineSize = 32;
					break;
				case 0x22:
					// L3 Cache:
					l3.Valid        = true;
					l3.Size         = 512*1024;
					l3.Nways        = 4;
					l3.LineSize    = 64;
					l3.LinesPerSector = 2;
					break;
				case 0x23:
					// L3 Cache:
					l3.Valid        = true;
					l3.Size         = 1024*1024;
					l3.Nways        = 8;
					l3.LineSize    = 64;
					l3.LinesPerSector = 2;
					break;
				case 0x25:
					// L3 Cache:
					l3.Valid        = true;
					l3.Size         = 2048*1024;
					l3.Nways        = 8;
					l3.LineSize    = 64;
					l3.LinesPerSector = 2;
					break;
				case 0x29:
					// L3 Cache:
					l3.Valid        = true;
					l3.Size         = 4096*1024;
					l3.Nways        = 8;
					l3.LineSize    = 64;
					l3.LinesPerSector = 2;
					break;
				case 0x2c:
					// L1 Cache:
					l1data.Valid    = true;
					l1data.Type     = Cache.CacheTypeEnums.DATA;
					l1data.Size     = 32*1024;
					l1data.Nways    = 8;
					l1data.LineSize = 64;
					break;
				case 0x30:
					// L1 Cache:
					l1instr.Valid     = true;
					l1instr.Type      = Cache.CacheTypeEnums.INSTRUCTION;
					l1instr.Size      = 32*1024;
					l1instr.Nways     = 8;
					l1instr.LineSize = 64;
					break;
				case 0x39:
					// L2 Cache:
					l2.Valid        = true;
					l2.Type         = Cache.CacheTypeEnums.STANDARD;
					l2.Size         = 128*1024;
					l2.Nways        = 4;
					l2.LineSize    = 64;
					break;
				case 0x3a:
					// L2 Cache:
					l2.Valid        = true;
					l2.Type         = Cache.CacheTypeEnums.STANDARD;
					l2.Size         = 192*1024;
					l2.Nways        = 6;
					l2.LineSize    = 64;
					break;
				case 0x3b:
					// L2 Cache:
					l2.Valid        = true;
					l2.Type         = Cache.CacheTypeEnums.STANDARD;
					l2.Size         = 128*1024;
					l2.Nways        = 2;
					l2.LineSize    = 64;
					break;
				case 0x3c:
					// L2 Cache:
					l2.Valid        = true;
					l2.Type         = Cache.CacheTypeEnums.STANDARD;
					l2.Size         = 256*1024;
					l2.Nways        = 4;
					l2.LineSize    = 64;
					break;
				case 0x3d:
					// L2 Cache:
					l2.Valid        = true;
					l2.Type         = Cache.CacheTypeEnums.STANDARD;
					l2.Size         = 384*1024;
					l2.Nways        = 6;
					l2.LineSize    = 64;
					break;
				case 0x3e:
					// L2 Cache:
					l2.Valid        = true;
					l2.Type         = Cache.CacheTypeEnums.STANDARD;
					l2.Size         = 512*1024;
					l2.Nways        = 4;
					l2.LineSize    = 64;
					break;
				case 0x40:
					// L2 Cache:
					// source: http://www.sandpile.org/ia32/cpuid.htm
					// CPUID: 2 
					// dec hex   value
					// 64  40 = NO 2nd-level cache, or, if 2nd-level 
                    // cache exists, no 3rd-level cache 
					if ( family == 6 )
					  l2.Valid = false;
					else
					  l3.Valid = false;
					break;
				case 0x41:
					// L2 Cache:
					l2.Valid        = true;
					l2.Type         = Cache.CacheTypeEnums.STANDARD;
					l2.Size         = 128*1024;
					l2.Nways        = 4;
					l2.LineSize    = 32;
					break;
				case 0x42:
					// L2 Cache:
					l2.Valid        = true;
					l2.Type         = Cache.CacheTypeEnums.STANDARD;
					l2.Size         = 256*1024;
					l2.Nways        = 4;
					l2.LineSize    = 32;
					break;
				case 0x43:
					// L2 Cache:
					l2.Valid        = true;
					l2.Type         = Cache.CacheTypeEnums.STANDARD;
					l2.Size         = 512*1024;
					l2.Nways        = 4;
					l2.LineSize    = 32;
					break;
				case 0x44:
					l2.Valid        = true;
					l2.Type         = Cache.CacheTypeEnums.STANDARD;
					l2.Size         = 1024*1024;
					l2.Nways        = 4;
					l2.LineSize    = 32;
					break;
				case 0x45:
					l2.Valid        = true;
					l2.Type         = Cache.CacheTypeEnums.STANDARD;
					l2.Size         = 2048*1024;
					l2.Nways        = 4;
					l2.LineSize    = 32;
					break;
				case 0x46:
					l3.Valid        = true;
					l3.Size         = 4096*1024;
					l3.Nways        = 4;
					l3.LineSize    = 64;
					break;
				case 0x47:
					l3.Valid        = true;
					l3.Size         = 8192*1024;
					l3.Nways        = 8;
					l3.LineSize    = 64;
					break;

				case 0x49:
					// L3 Cache:
					// xeon MP family, Model 6
					// or also present in family 0xf - model 0x6
					if ( ( family == 15 && model == 1 ||
						(family == 15 || model == 6 ) ) )
					{
						l3.Valid        = true;
						l3.Size         = 4096*1024;
						l3.Nways        = 16;
						l3.LineSize    = 64;
					}
					else
					{
						l2.Valid        = true;
						l2.Type         = Cache.CacheTypeEnums.STANDARD;
						l2.Size         = 4096*1024;
						l2.Nways        = 16;
						l2.LineSize    = 64;
					}
					break;
				case 0x4a:
					l3.Valid        = true;
					l3.Size         = 6*1024*1024;
					l3.Nways        = 12;
					l3.LineSize    = 64;
					break;
				case 0x4b:
					l3.Valid        = true;
					l3.Size         = 8*1024*1024;
					l3.Nways        = 16;
					l3.LineSize    = 64;
					break;
				case 0x4c:
					l3.Valid        = true;
					l3.Size         = 12*1024*1024;
					l3.Nways        = 12;
					l3.LineSize    = 64;
					break;
				case 0x4d:
					l3.Valid        = true;
					l3.Size         = 16*1024*1024;
					l3.Nways        = 16;
					l3.LineSize    = 64;
					break;
				case 0x60:
					l1data.Valid    = true;
					l1data.Type     = Cache.CacheTypeEnums.SECTORED;
					l1data.Size     = 16*1024;
					l1data.Nways    = 8;
					l1data.LineSize = 64;
					break;
				case 0x66:
					l1data.Valid    = true;
					l1data.Type     = Cache.CacheTypeEnums.SECTORED;
					l1data.Size     = 8*1024;
					l1data.Nways    = 4;
					l1data.LineSize = 64;
					break;
				case 0x67:
					l1data.Valid    = true;
					l1data.Type     = Cache.CacheTypeEnums.SECTORED;
					l1data.Size     = 16*1024;
					l1data.Nways    = 4;
					l1data.LineSize = 64;
					break;
				case 0x68:
					l1data.Valid    = true;
					l1data.Type     = Cache.CacheTypeEnums.SECTORED;
					l1data.Size     = 32*1024;
					l1data.Nways    = 4;
					l1data.LineSize = 64;
					break;
				case 0x70:
					l1instr.Valid     = true;
					l1instr.Type      = Cache.CacheTypeEnums.TRACE;
					l1instr.Size      = 12*1024;
					l1instr.Nways     = 8;
					break;
				case 0x71:
					l1instr.Valid     = true;
					l1instr.Type      = Cache.CacheTypeEnums.TRACE;
					l1instr.Size      = 16*1024;
					l1instr.Nways     = 8;
					break;
				case 0x72:
					l1instr.Valid     = true;
					l1instr.Type      = Cache.CacheTypeEnums.TRACE;
					l1instr.Size      = 32*1024;
					l1instr.Nways     = 8;
					break;
				case 0x73:
					l1instr.Valid     = true;
					l1instr.Type      = Cache.CacheTypeEnums.TRACE;
					l1instr.Size      = 64*1024;
					l1instr.Nways     = 8;
					break;
				case 0x78:
					l2.Valid        = true;
					l2.Type         = Cache.CacheTypeEnums.DATA;
					l2.Size         = 1024*1024;
					l2.Nways        = 4;
					l2.LineSize    = 64;
					break;
				case 0x79:
					l2.Valid        = true;
					l2.Type         = Cache.CacheTypeEnums.SECTORED;
					l2.Size         = 128*1024;
					l2.Nways        = 8;
					l2.LineSize    = 64;
					break;
				case 0x7a:
					l2.Valid        = true;
					l2.Type         = Cache.CacheTypeEnums.SECTORED;
					l2.Size         = 256*1024;
					l2.Nways        = 8;
					l2.LineSize    = 64;
					break;
				case 0x7b:
					l2.Valid        = true;
					l2.Type         = Cache.CacheTypeEnums.SECTORED;
					l2.Size         = 512*1024;
					l2.Nways        = 8;
					l2.LineSize    = 64;
					break;
				case 0x7c:
					l2.Valid        = true;
					l2.Type         = Cache.CacheTypeEnums.SECTORED;
					l2.Size         = 1024*1024;
					l2.Nways        = 8;
					l2.LineSize    = 64;
					break;
				case 0x7d:
					l2.Valid        = true;
					l2.Type         = Cache.CacheTypeEnums.STANDARD;
					l2.Size         = 2048*1024;
					l2.Nways        = 8;
					l2.LineSize    = 64;
					break;
				case 0x7e:
					l2.Valid        = true;
					l2.Type         = Cache.CacheTypeEnums.STANDARD;
					l2.Size         = 256*1024;
					l2.Nways        = 8;
					l2.LineSize    = 128;
					break;
				case 0x7f:
					l2.Valid        = true;
					l2.Type         = Cache.CacheTypeEnums.STANDARD;
					l2.Size         = 512*1024;
					l2.Nways        = 2;
					l2.LineSize    = 64;
					break;
				case 0x81:
					l2.Valid        = true;
					l2.Type         = Cache.CacheTypeEnums.STANDARD;
					l2.Size         = 128*1024;
					l2.Nways        = 8;
					l2.LineSize    = 32;
					break;
				case 0x82:
					l2.Valid        = true;
					l2.Type         = Cache.CacheTypeEnums.STANDARD;
					l2.Size         = 256*1024;
					l2.Nways        = 8;
					l2.LineSize    = 32;
					break;
				case 0x83:
					l2.Valid        = true;
					l2.Type         = Cache.CacheTypeEnums.STANDARD;
					l2.Size         = 512*1024;
					l2.Nways        = 8;
					l2.LineSize    = 32;
					break;
				case 0x84:
					l2.Valid        = true;
					l2.Type         = Cache.CacheTypeEnums.STANDARD;
					l2.Size         = 1024*1024;
					l2.Nways        = 8;
					l2.LineSize    = 32;
					break;
				case 0x85:
					l2.Valid        = true;
					l2.Type         = Cache.CacheTypeEnums.STANDARD;
					l2.Size         = 2048*1024;
					l2.Nways        = 8;
					l2.LineSize    = 32;
					break;
				case 0x86:
					l2.Valid        = true;
					l2.Type         = Cache.CacheTypeEnums.STANDARD;
					l2.Size         = 512*1024;
					l2.Nways        = 4;
					l2.LineSize    = 64;
					break;
				case 0x87:
					l2.Valid        = true;
					l2.Type         = Cache.CacheTypeEnums.STANDARD;
					l2.Size         = 1024*1024;
					l2.Nways        = 8;
					l2.LineSize    = 64;
					break;

				case 0x07:
					// L1 Instruction Cache:
					break;
				case 0x09:
					// L1 Instruction Cache:
					break;
				case 0x0b:
					// L3 Cache:
					break;
				case 0x24:
					// L2 Cache:
					break;
				case 0x26:
					// L2 Cache:
					break;
				case 0x27:
					// L2 Cache:
					break;
				case 0x28:
					// L2 Cache:
					break;
				case 0x2a:
					// L1 Data Cache:
					break;
				case 0x2b:
					// L2 Cache:
					break;
				case 0x2d:
					// L3 Cache:
					break;
				case 0x2e:
					// L3 Cache:
					break;
				case 0x2f:
					// L2 Cache:
					break;
				case 0x31:
					// L2 Cache:
					break;
				case 0x32:
					// L2 Cache:
					break;
				case 0x33:
					// L2 Cache:
					break;
				case 0x34:
					// L2 Cache:
					break;
				case 0x35:
					// L2 Cache:
					break;
				case 0x36:
					// L2 Cache:
					break;
				case 0x37:
					// L2 Cache:
					break;
				case 0x38:
					// L2 Cache:
					break;
				case 0x3f:
					// L2 Cache:
					break;
				case 0x48:
					// L2 Cache:
					break;
				case 0x61:
					// L2 Cache:
					break;
				case 0x62:
					// L2 Cache:
					break;
				case 0x63:
					// L2 Cache:
					break;
				case 0x64:
					// L2 Cache:
					break;
				case 0x65:
					// L1 Cache:
					break;
				case 0x69:
					// L1 Cache:
					break;
				case 0x6a:
					// L1 Cache:
					break;
				case 0x6b:
					// L1 Cache:
					break;
				case 0x6c:
					// L1 Cache:
					break;
				case 0x6d:
					// L1 Cache:
					break;
				case 0x6e:
					// L1 Cache:
					break;
				case 0x6f:
					// L1 Cache:
					break;
				case 0x74:
					// L1 Cache:
					break;
				case 0x75:
					// L1 Cache:
					break;
				case 0x76:
					// L1 Cache:
					break;
				case 0x77:
					// L1 Cache:
					break;
				case 0x80:
					// L1 Cache:
					break;
			}
		}

		/// <summary>
		/// Gets Intel Cache Info for functioin 4
		/// </summary>
		void CPUCacheInfoIntelF4()
		{
			uint eax,ebx,edx;
			uint uc_CacheLevel;
			int cacheIndex = 0;
			uint ecx4 = (uint)cacheIndex;

			// The ECX input selects which cache is reported, and the call's out parameter
			// overwrites ecx4 with the set count minus one. That is why the index is kept in
			// cacheIndex and written back into ecx4 at the end of every pass.
			do
			{
				NativeMethods.CPUID.cpuid(0x0004, out eax,out ebx,out ecx4,out edx);

				// Each leaf 4 field is stored as value minus one, so one is added back. For
				// example, 8 ways, 1 partition, 64-byte lines and 64 sets give 8*1*64*64 = 32768
				// bytes.
				uint CoreCount = ( ( eax >> 26 ) & 0x3f ) + 1;
				uint CacheType = eax & 0xf;
				uint CacheWays = ( ( ebx >> 22 ) & 0x3ff ) + 1;
				uint CachePartitions = ( ( ebx >> 12 ) & 0x3ff ) + 1;
				uint LineSize = ( ebx & 0xfff ) + 1;
				uint Sets = ecx4 + 1;
				uint Size = CacheWays * CachePartitions * LineSize * Sets;
				logger.InfoFormat("Core count: {0}", CoreCount);
				logger.InfoFormat("Cache type: {0}", CacheType);
				logger.InfoFormat("Ways: {0}", CacheWays);
				logger.InfoFormat("Partitions: {0}", CachePartitions);
				logger.InfoFormat("Line Size: {0}", LineSize);
				logger.InfoFormat("Sets: {0}", Sets);
				logger.InfoFormat("Size: {0}", Size);
				// The cache level sits in EAX bits 5 to 7. The type (1 data, 2 instruction) in
				// bits 0 to 3 is checked only for level 1; levels 2 and 3 are stored whatever
				// their type.
				uc_CacheLevel = ( eax >> 5 & 0x7 );
				logger.InfoFormat("Level: {0}", uc_CacheLevel);
				switch ( uc_CacheLevel )
				{
					case 1:
						if ( CacheType == 1 )
							CPUCacheInfoIntelL1Data(Size,CacheWays,LineSize);
						else if ( CacheType == 2 )
							CPUCacheInfoIntelL1Inst(Size,CacheWays,LineSize);
						break;
					case 2:
						CPUCacheInfoIntelL2(Size,CacheWays,LineSize);
						break;
					case 3:
						CPUCacheInfoIntelL3(Size,CacheWays,LineSize,CachePartitions);
						break;
				}

				cacheIndex++;
				ecx4 = (uint)cacheIndex;
			}
			while ( ( eax & 0xf ) > 0 );
		}

		/// <summary>
		/// Gets Intel Cache Info for functioin 4 - fills Data 1st-Level: 
        /// Member Variables
		/// </summary>
		/// <param name="size">Cache size in Bytes</param>
		/// <param name="assocway">Ways of associativity</param>
		/// <param name="linesize">Line size in Bytes</param>
		void CPUCacheInfoIntelL1Data(uint size, uint assocway, uint linesize)
		{
			l1data.Valid     = true;
			l1data.IsShared  = false;
			l1data.Type      = Cache.CacheTypeEnums.DATA;//Data
			l1data.Size      = (int)size;//Size
			l1data.Nways     = (int)assocway;//Assoc.ways
			l1data.LineSize = (int)linesize;//Linesize bytes
		}

		/// <summary>
		/// Gets Intel Cache Info for functioin 4 - fills Instruction 1st-Level: 
        /// Member Variables
		/// </summary>
		/// <param name="size">Cache size in Bytes</param>
		/// <param name="assocway">Ways of associativity</param>
		/// <param name="linesize">Line size in Bytes</param>
		void CPUCacheInfoIntelL1Inst(uint size, uint assocway, uint linesize)
		{
			l1instr.Valid     = true;
			l1instr.IsShared  = false;
			l1instr.Type      = Cache.CacheTypeEnums.INSTRUCTION;//Instruction
			l1instr.Size      = (int)size;//Size
			l1instr.Nways     = (int)assocway;//Assoc.way
			l1instr.LineSize = (int)linesize;//Linesize Bytes
		}

		/// <summary>
		/// Gets Intel Cache Info for functioin 4 - fills 2end-Level: 
        /// Member Variables
		/// </summary>
		/// <param name="size">Cache size in Bytes</param>
		/// <param name="assocway">Ways of associativity</param>
		/// <param name="linesize">Line size in Bytes</param>
		void CPUCacheInfoIntelL2(uint size, uint assocway, uint linesize)
		{
			l2.Valid       = true;
			// Intel L2 is marked shared here, while the AMD reader marks its L2 as not shared.
			l2.IsShared    = true;
			l2.Type        = Cache.CacheTypeEnums.STANDARD;//Unified
			l2.Size        = (int)size;//Size
			l2.Nways       = (int)assocway;//Assoc.ways
			l2.LineSize = (int)linesize;//Linesize bytes
		}

		/// <summary>
		/// Gets Intel Cache Info for functioin 4 - fills 3rd-Level: 
        /// Member Variables
		/// </summary>
		/// <param name="size">Cache size in Bytes</param>
		/// <param name="assocway">Ways of associativity</param>
		/// <param name="linesize">Line size in Bytes</param>
		/// <param name="linepart">Lines per Partition</param>
		void CPUCacheInfoIntelL3(uint size, uint assocway, uint linesize, uint linepart)
		{
			l3.Valid        = true;
			l3.Size         = (int)size;//Size
			l3.Nways        = (int)assocway;//Assoc.way
			l3.LineSize    = (int)linesize;//Linesize bytes
			// The leaf 4 partition count is stored as lines per sector.
			l3.LinesPerSector = (int)linepart; // Partitions
		}

		/// <summary>
		/// Gets Intel Cache Info for extended function 0x8000_0006
		/// </summary>
		void CPUCacheInfoIntelEF6()
		{
			uint eax,ebx,ecx,edx;

			NativeMethods.CPUID.cpuid(0x8000_0006,out eax,out ebx,out ecx,out edx);
			uint L2KBytes    = ( ( ecx >> 16 )& 0xffff );
			uint L2Assoc     = ( ( ecx >> 12 )& 0xf );
			uint L2LineBytes = ( ecx & 0xff );
			 
			l2.Valid        = true;
			l2.IsShared     = true;
			l2.Type = Cache.CacheTypeEnums.STANDARD;//Unified
			// Leaf 0x8000_0006 reports L2 size in KB in ECX bits 16 to 31, converted here to
			// bytes.
			l2.Size         = (int)L2KBytes * 1024;//Size
			l2.Nways        = (int)L2Assoc;//Assoc.ways
			l2.LineSize    = (int)L2LineBytes;//Linesize bytes
			logger.InfoFormat("L2 Cache size in Kbyte: {0}", L2KBytes);
			logger.InfoFormat("L2 Assoc ways: {0}", L2Assoc);
			logger.InfoFormat("L2 Line size in byte: {0}", L2LineBytes);
		}

		/// <summary>
		/// Gets AMD Cache Info
		/// </summary>
		void CPUCacheInfoAMD()
		{
			// Each AMD cache leaf is read only when the maximum extended leaf reaches it.
			if ( maxCPUIDEX >= 0x8000_0005 )
				CPUCacheInfoAMDL1();
			if ( maxCPUIDEX >= 0x8000_0006 )
				CPUCacheInfoAMDL2();
		}

		/// <summary>
		/// Gets AMD Cache Info des Level 1
		/// </summary>
		void CPUCacheInfoAMDL1()
		{
			uint a,b,c,d;

			NativeMethods.CPUID.cpuid(0x8000_0005,
				out a,out b,out c,out d);

			l1data.Valid     = true;
			l1data.IsShared  = false;
			l1data.Type      = Cache.CacheTypeEnums.DATA;
			// Bits 31 to 24 hold the L1 size in KB. Shifting the masked value right by 14 instead
			// of 24 multiplies it by 1024 in the same step, for example 64 KB: 0x4000_0000 >> 14 =
			// 65536 bytes.
			l1data.Size      = (int)( ( c & 0xff00_0000 ) >> 14 ); // Byte
			l1data.Nways     = (int)( c >> 16 & 0x00ff );      // Assoc. Ways;
			l1data.LineSize = (int)( c       & 0x00ff );      // Linesize Byte

			l1instr.Valid     = true;
			l1instr.IsShared  = false;
			l1instr.Type      = Cache.CacheTypeEnums.INSTRUCTION;
			l1instr.Size      = (int)( ( d & 0xff00_0000 ) >> 14 ); // Byte
			l1instr.Nways     = (int)( d >> 16 & 0x00ff );      // Assoc. Ways;
			l1instr.LineSize = (int)( d       & 0x00ff );      // Linesize Byte
		}

		/// <summary>
		/// Gets AMD Cache Info des Level 2
		/// </summary>
		void CPUCacheInfoAMDL2()
		{
			uint a,b,c,d;

			NativeMethods.CPUID.cpuid(0x8000_0006,
				out a,out b,out c,out d);
			l2.Valid        = true;
			// AMD L2 is marked not shared, the opposite of the Intel readers.
			l2.IsShared     = false;
			l2.Type = Cache.CacheTypeEnums.STANDARD;
			// Bits 31 to 16 hold the L2 size in KB. Shifting right by 6 instead of 16 yields
			// bytes, for example 512 KB: 0x0200_0000 >> 6 = 524288.
			l2.Size         = (int)( ( c & 0xffff_0000 ) >> 6 ); // Byte
			// The associativity field is a code, not a count. Codes without a case leave Nways at
			// whatever it held before.
			switch ( (byte)(( c >> 12 )& 0x0f))
			{
				case 0x00:
					l2.Nways = 0;//Assoc.ways
					break;
				case 0x01:
					l2.Nways = 1;//Assoc.ways
					break;
				case 0x02:
					l2.Nways = 2;//Assoc.ways
					break;
				case 0x04:
					l2.Nways = 4;//Assoc.ways
					break;
				case 0x06:
					l2.Nways = 8;//Assoc.ways
					break;
				case 0x08:
					l2.Nways = 16;//Assoc.ways
					break;
				case 0x0F:
					l2.Nways = 0;//Assoc.ways
					break;
			}
			l2.LineSize    = (int)( c & 0x00ff );           // Linesize Byte
		}

		/// <summary>
		/// Gets the basic Info of the CPU
		/// </summary>
		void CPUBasicInfo()
		{
			uint eax,ebx,ecx,edx;

			// CPUID mit EAX = 0 
			// maximal mögliche Eingabe von eax bei cpuid - Wert
			NativeMethods.CPUID.cpuid(0,out eax,out ebx,out ecx,out edx);
			maxCPUID = eax;
			vendorString = AssembleVendorString(ebx,ecx,edx);
			// The vendor must be known before the feature parsers run, because several flags are
			// only added for Intel or AMD.
			vendor = GetVendor(vendorString);

			// Basic Infos holen
			NativeMethods.CPUID.cpuid(1,out eax,out ebx,out ecx,out edx);
			// Signature layout in EAX of leaf 1. For example, 0x000306A9 gives stepping 9, model
			// 0xA, family 6, type 0, modelEX 3, familyEX 0.
			stepping = (int)( eax & 0x0000_000f );
			model    = (int)( eax & 0x0000_00f0 ) >> 4;
			family   = (int)( eax & 0x0000_0f00 ) >> 8;
			processorType = (int)( eax & 0x0000_3000 ) >> 12;
			modelEX       = (int)( eax & 0x000f_0000 ) >> 16;
			familyEX      = (int)( eax & 0x0ff0_0000 ) >> 20;
			//Fills fields for Features flags
			ParseFeatures01EDX(edx);
			ParseFeatures01ECX(ecx);
			// The logical count is read from EBX bit 16 upward only when HTT is reported;
			// otherwise it stays at its default of 1.
			if ( features.Contains(ProcessorFeature.HTT) )
				logicalCoreCount = (int)( ebx >> 16 & 0xff );

			// Get Brand
			NativeMethods.CPUID.cpuid(0x8000_0000,out eax,out ebx,out ecx,out edx);
			// MaxCPUIDEXt - setzen
			maxCPUIDEX = eax;
			// maxCPUIDEX is assigned before the brand and name are built and before the extended
			// leaves below are tested against it.
			brandName = GetBrandName().Trim();
			name      = GetName();

			if ( maxCPUIDEX >= 0x8000_0001 )
			{
				NativeMethods.CPUID.cpuid(0x8000_0001, 
					out eax,out ebx,out ecx,out edx);
				ParseFeaturesExEDX(edx);
			}

			// Get Cores - For AMD
			if ( maxCPUIDEX >= 0x8000_0008 )
			{ 
				NativeMethods.CPUID.cpuid(0x8000_0008, out eax,out ebx,out ecx,out edx);
			    // Takes the low four bits of ECX plus one, so a 0 there means one core.
			    physCoreCount = (int)( ecx & 0xf) + 1; // - nc: number of CPU cores
			}

			// Get Cores - for Intel
			if ( vendor == CPUVendor.INTEL && maxCPUID >= 0x04 ) 
			{	// nc: number of cores )
				NativeMethods.CPUID.cpuid(0x04, out eax,out ebx,out ecx,out edx);
				// For Intel this runs after the extended leaf, so its core count replaces any
				// value set there. It comes from EAX bits 26 to 31 of leaf 4 subleaf 0, plus one.
				physCoreCount = (int)( eax >> 26 & 0x3f ) + 1;
			}

			// identify FSB mode: SDR, DDR, QDR
			// source: http://www.cpu-world.com/info/FSB/How-to-find-Pentium-FSB.html
			if ( vendor == CPUVendor.INTEL && family == 0xf && familyEX == 0 )
			{	// consider Pentium 4
				multiplier = 4;
				fsbMode    = "QDR";
			}
			else if ( vendor == CPUVendor.INTEL && Family == 6 && 
				( Model == 9 || Model == 12 || Model == 13) )
			{   // Pentium M
				// and Celeron because newer ones based on P4 are named "Celeron M"
				multiplier = 4;
				fsbMode    = "QDR";
			}
			else if ( vendor == CPUVendor.AMD && Family == 0xf )
			{
				// Multiplier 0 with "---" marks this family as having no FSB multiplier in this
				// table.
				multiplier = 0;
				fsbMode    = "---";
			}
			else if ( vendor == CPUVendor.AMD && Family >= 6 )
			{
				// K7 (family 6) use always multiplier due to most probably 
                // 2 pumps per tick ( not well doc by AMD )
				multiplier = 2;
				fsbMode    = "DDR";
			}
			else
			{
				multiplier = 1;
				fsbMode    = "SDR";
			}

			// Determine CPU Clock

			clockCur = NativeMethods.CPUID.ProcSpeedCalc();

		}

		/// <summary>
		/// Determine features - extended functions
		/// </summary>
		void ParseFeaturesExEDX(uint edx)
		{
			if ( TestBit(edx, 11) )
				features.Add(ProcessorFeature.SYSCALL);
			if ( TestBit(edx, 20) )
				features.Add(ProcessorFeature.XDNX);
			if ( TestBit(edx, 29) )
				features.Add(ProcessorFeature.X86_64);

			if ( vendor == CPUVendor.AMD )
			{
				if ( TestBit(edx, 22) )
					features.Add(ProcessorFeature.AMDMMX);
				if ( TestBit(edx, 25) )
					features.Add(ProcessorFeature.FFXSR);
				if ( TestBit(edx, 27) )
					features.Add(ProcessorFeature.RDTSCP);
				if ( TestBit(edx, 30) )
					features.Add(ProcessorFeature.AMD3DNOWEXT);
				if ( TestBit(edx, 31) )
					features.Add(ProcessorFeature.AMD3DNOW);
			}
		}

		/// <summary>
		/// Determine features
		/// </summary>
		void ParseFeatures01ECX(uint ecx)
		{
			if ( TestBit(ecx, 0) )
				features.Add(ProcessorFeature.SSE3);
			if ( TestBit(ecx, 13) )
				features.Add(ProcessorFeature.CMPXCHG16B);
			// These ECX bits are only turned into features when the vendor is Intel.
			if ( vendor == CPUVendor.INTEL )
			{
				if ( TestBit(ecx, 3) )
					features.Add(ProcessorFeature.MONITOR);
				if ( TestBit(ecx, 4) )
					features.Add(ProcessorFeature.DSCPL);
				if ( TestBit(ecx, 7) )
					features.Add(ProcessorFeature.EST);
				if ( TestBit(ecx, 8) )
					features.Add(ProcessorFeature.TM2);
				if ( TestBit(ecx, 10) )
					features.Add(ProcessorFeature.CNXTID);
				if ( TestBit(ecx, 14) )
					features.Add(ProcessorFeature.XTPR);
			}
		}

		/// <summary>
		/// Determine features
		/// </summary>
		/// <param name="edx">  1
		/// </param>
		void ParseFeatures01EDX(uint edx)
		{
			if ( TestBit(edx, 0) )
				features.Add(ProcessorFeature.FPU);
			if ( TestBit(edx, 1) )
				features.Add(ProcessorFeature.VME);
			if ( TestBit(edx, 2) )
				features.Add(ProcessorFeature.DE);
			if ( TestBit(edx, 3) )
				features.Add(ProcessorFeature.PSE);
			if ( TestBit(edx, 4) )
				features.Add(ProcessorFeature.TSC);
			if ( TestBit(edx, 5) )
				features.Add(ProcessorFeature.MSR);
			if ( TestBit(edx, 6) )
				features.Add(ProcessorFeature.PAE);
			if ( TestBit(edx, 7) )
				features.Add(ProcessorFeature.MCE);
			if ( TestBit(edx, 8) )
				features.Add(ProcessorFeature.CX8);
			if ( TestBit(edx, 9) )
				features.Add(ProcessorFeature.APIC);
			if ( TestBit(edx, 11) )
				features.Add(ProcessorFeature.SEP);
			if ( TestBit(edx, 12) )
				features.Add(ProcessorFeature.MTRR);
			if ( TestBit(edx, 13) )
				features.Add(ProcessorFeature.PGE);
			if ( TestBit(edx, 14) )
				features.Add(ProcessorFeature.MCA);
			if ( TestBit(edx, 15) )
				features.Add(ProcessorFeature.CMOV);
			if ( TestBit(edx, 16) )
				features.Add(ProcessorFeature.PAT);
			if ( TestBit(edx, 17) )
				features.Add(ProcessorFeature.PSE36);
			if ( TestBit(edx, 19) )
				features.Add(ProcessorFeature.CLFL);
			if ( TestBit(edx, 23) )
				features.Add(ProcessorFeature.MMX);
			if ( TestBit(edx, 24) )
				features.Add(ProcessorFeature.FXSR);
			if ( TestBit(edx, 25) )
				features.Add(ProcessorFeature.SSE);
			if ( TestBit(edx, 26) )
				features.Add(ProcessorFeature.SSE2);
			// HTT has to be added here, before CPUBasicInfo checks it to read the logical count.
			if ( TestBit(edx, 28) )
				features.Add(ProcessorFeature.HTT);
			// These EDX bits are only turned into features when the vendor is Intel.
			if ( vendor == CPUVendor.INTEL )
			{	
				if ( TestBit(edx, 18) )
					features.Add(ProcessorFeature.PSN);
				if ( TestBit(edx, 21) )
					features.Add(ProcessorFeature.DS);
				if ( TestBit(edx, 22) )
					features.Add(ProcessorFeature.ACPI);
				if ( TestBit(edx, 27) )
					features.Add(ProcessorFeature.SS);
				if ( TestBit(edx, 29) )
					features.Add(ProcessorFeature.TM1);
				if ( TestBit(edx, 31) )
					features.Add(ProcessorFeature.PBE);
			
			} // if vendor == CPUVendor.INTEL
		}

		/// <summary>
		/// Test bit number in edx, ecx, or eax 
		/// </summary>
		/// <returns>
		/// true if function indicates availabily of a feature
		/// </returns>
		private bool TestBit(uint bitArray, int pos) => ((bitArray >> pos) & 1) != 0;

	
		/// <summary>
		/// Gets brand name
		/// </summary>
		/// <returns>brand name</returns>
		private String GetBrandName()
		{
			string brandName = "";
			uint a,b,c,d;

			if ( maxCPUID <= 0x8000_0002 )
			{ 
				NativeMethods.CPUID.cpuid(0x8000_0002, 
					out a,out b,out c,out d);
				// A register that is entirely zero adds nothing to the brand string.
				if ( a > 0 )
					brandName += ConvertToString(a);
				if ( b > 0 )
					brandName += ConvertToString(b);
				if ( c > 0 )
					brandName += ConvertToString(c);
				if ( d > 0 )
					brandName += ConvertToString(d);
			}

			if ( maxCPUID <= 0x8000_0003 )
			{ 
				NativeMethods.CPUID.cpuid(0x8000_0003, 
					out a,out b,out c,out d);
				if ( a > 0 )
					brandName += ConvertToString(a);
				if ( b > 0 )
					brandName += ConvertToString(b);
				if ( c > 0 )
					brandName += ConvertToString(c);
				if ( d > 0 )
					brandName += ConvertToString(d);
			}

			if ( maxCPUID <= 0x8000_0004 )
			{ 
				NativeMethods.CPUID.cpuid(0x8000_0004, 
					out a,out b,out c,out d);
				if ( a > 0 )
					brandName += ConvertToString(a);
				if ( b > 0 )
					brandName += ConvertToString(b);
				if ( c > 0 )
					brandName += ConvertToString(c);
				if ( d > 0 )
					brandName += ConvertToString(d);
			}

			return brandName;
		} // getBrandName()

		/// <summary>
		/// Gets name
		/// </summary>
		/// <returns>name with processor version</returns>
		private String GetName()
		{
			// Holds only the vendor word with a space after it; the full model text is in
			// brandName.
			string name = "";
			switch ( vendor )
			{
				case CPUVendor.AMD:
					name += "AMD ";
					break;
				case CPUVendor.CYRIX:
					name += "Cyrix ";
					break;
				case CPUVendor.INTEL:
					name += "Intel ";
					break;
				case CPUVendor.NEXGEN:
					name += "Nexgen ";
					break;
				case CPUVendor.NSC:
					name += "NSC ";
					break;
				case CPUVendor.RISE:
					name += "Rise ";
					break;
				case CPUVendor.SIS:
					name += "SiS ";
					break;
				case CPUVendor.TRANSMETA:
					name += "Transmeta ";
					break;
				case CPUVendor.UMC:
					name += "UMC ";
					break;
				case CPUVendor.VIA:
					name += "Via ";
					break;
				default:
					// Vendors without a case here, including UNKNOWN, get "Unknown ".
					name += "Unknown ";
					break;
			}

			return name;
		} // getName()

		/// <summary>
		/// Get Vendor
		/// </summary>
		/// <param name="s">A 12 char vendor string - see description below</param>
		/// <returns>Vendor Enum</returns>
		/// <remarks>
		/// http://en.wikipedia.org/wiki/CPUID 
		/// for short description
		/// Manufacturer		Vendor ID						  Example
		/// AMD					"AuthenticAMD"					Athlon
		/// Centaur Technology  "CentaurHauls"					VIA C3 "Nehemiah+"
		/// Cyrix				"CyrixInstead"					Cyrix MII
		/// Transmeta			"GenuineTMx86"					Crusoe
		/// Intel				"GenuineIntel"					Pentium 4
		/// National Semiconductor "Geode by NSC"				Cyrix MediaGX
		/// NexGen				"NexGenDriven"					Nx586
		/// Rise Technology		"RiseRiseRise"					mP6
		/// SiS					"SiS SiS SiS "					SiS mP6
		/// UMC					"UMC UMC UMC "					U5S
		/// VIA					"VIA VIA VIA "					VIA mP6
		/// (unset)				"Vortex86 SoC"					DM&amp;P Vortex86 CPU
		/// </remarks>
		private CPUVendor GetVendor(String s)
		{
			// static hashtabelle
			if ( vendorHashTable == null )
			{
				// Each key is the exact 12-character string built by AssembleVendorString,
				// including the spaces at the end; the number maps to an enum value in the switch
				// below.
				Hashtable h = new Hashtable(22,0.5f);
				h.Add("AuthenticAMD",0);
				h.Add("CyrixInstead",1);
				h.Add("GenuineIntel",2);
				h.Add("NexGenDriven",3);
				h.Add("Geode by NSC",4);
				h.Add("RiseRiseRise",5);
				h.Add("SiS SiS SiS ",6);
				h.Add("GenuineTMx86",7);
				h.Add("UMC UMC UMC ",8);
				h.Add("CentaurHauls",9);
				vendorHashTable = h;
			}
			// A null string is never looked up and maps to UNKNOWN, the same as a vendor string
			// that is not in the table.
			object o = s != null ? vendorHashTable[s] : null;
			if ( o != null )
				switch ( (int)o )
				{
					case 0:
						return CPUVendor.AMD;
					case 1:
						return CPUVendor.CYRIX;
					case 2:
						return CPUVendor.INTEL;
					case 3:
						return CPUVendor.NEXGEN;
					case 4:
						return CPUVendor.NSC;
					case 5:
						return CPUVendor.RISE;
					case 6:
						return CPUVendor.SIS;
					case 7:
						return CPUVendor.TRANSMETA;
					case 8:
						return CPUVendor.UMC;
					case 9:
						return CPUVendor.VIA;
				}

			return CPUVendor.UNKNOWN;
		}

		/// <summary>
		/// Builds vendor String
		/// </summary>
		/// <param name="ebx">  1 first 4 char of vendor name
		/// </param>
		/// <param name="ecx">  1 last 4 char of vendor name
		/// </param>
		/// <param name="edx">  1 middel 4 char of vendor name
		/// </param>
		/// <returns>
		/// The 12 char name of a vendor
		/// </returns>
		private String AssembleVendorString(uint ebx,uint ecx,uint edx)
		{
			String s = "";
			s += ConvertToString(ebx);
			// The vendor text runs EBX, EDX, ECX, so EDX has to be appended before ECX.
			s += ConvertToString(edx);
			s += ConvertToString(ecx);
			return s;
		}

		/// <summary>
		/// Converts 4 byte chars in a 32bit word to a String
		/// </summary>
		/// <param name="val">4 byte chars
		/// </param>
		/// <returns>
		/// the 4 byte representation as String
		/// </returns>
		private String ConvertToString(uint val)
		{
			byte[] regs;
			String s = "";
			regs = BitConverter.GetBytes(val);
			// Zero bytes are skipped, so padding in the registers adds no NUL characters. A
			// register with fewer than four text bytes gives a shorter string.
			foreach ( byte regval in regs )
				if ( regval > 0 )
					s += Convert.ToChar(regval);
			return s;
		}

		/// <summary>
		/// [Not Supported] Bus speed of the processor in MHz
		/// </summary>
		public int BusSpeed=> busSpeed;

        /// <summary>
        /// [Supported] CPU Information initialized by ctor?
        /// </summary>
        public bool Initialized => initialized;

        /// <summary>
        /// [Supported] Vendor. Enum CPUVendor.INTEL is returned if GenuineIntel is found, 
        /// otherwise the matching vendor or CPUVendor.UNKNOWN. 
        /// </summary>
        public CPUVendor Vendor=> vendor;

        /// <summary>
        /// [Supported] Vendor name derived from the CPUID vendor string
        /// </summary>
        public string Name => name;

        /// <summary>
        /// [Supported] Brand name as reported by CPUID
        /// </summary>
        public string BrandName => brandName;

        /// <summary>
        /// [Supported] family from the CPUID signature
        /// </summary>
        public int Family => family;

        /// <summary>
        /// [Supported] model from the CPUID signature
        /// </summary>
        public int Model => model;

        /// <summary>
        /// [Supported] Stepping from the CPUID signature
        /// </summary>
        public int Stepping => stepping;

        /// <summary>
        /// [Supported] Features
        /// </summary>
        public ArrayList Features => features;

        /// <summary>
        /// [Supported] the number of logical processor -> logicalCoreCount.
        /// </summary>
        public int LogicalProcessorsCount => logicalCoreCount;

        /// <summary>
        /// [Supported] the number of physical cores
        /// </summary>
        public int PhysicalCoreCount => physCoreCount;

        //Caching Info (for get method only):

        /// <summary>
        /// [Supported] L1 data cache from CPUID
        /// </summary>
        public Cache L1Data => l1data;

        /// <summary>
        /// [Supported] L1 instruction cache from CPUID
        /// </summary>
        public Cache L1Instr => l1instr;

        /// <summary>
        /// [Supported] L2 cache from CPUID
        /// </summary>
        public Cache L2 => l2;

        /// <summary>
        /// [Supported] L3 cache from CPUID
        /// </summary>
        public Cache L3 => l3;

        /// <summary>
        /// FSB mode
        /// </summary>
        public string FSBMode => fsbMode;

        /// <summary>
        /// FSB multiplier
        /// </summary>
        public int Multiplier => multiplier;
        //Clock Info:

        /// <summary>
        /// [Supported] current Clockinfo
        /// </summary>
        public float ClockCur => clockCur;
        #region Static Data
        /// <summary>
        /// Shared by all instances and built lazily on first use by GetVendor.
        /// </summary>
        private static Hashtable vendorHashTable = null;
		#endregion

	} // CPUIDProcessor
} // Namespace
