/*
 * Defines the numbered value sets that the device interfaces use for processor, memory, drive,
 * port and SMBIOS data, such as IProcessor.Vendor and IPort.Type. Each member's number is given
 * explicitly, and several sets leave gaps or start at 1, so a value cast from a raw number may
 * match no member.
 */
namespace Alririo.Empowering.eSettings.Model.Interfaces
{
	#region Enumerations

	/// <summary>
	/// Values 5 and 6 have no member, so casting either from a raw status gives a value whose
	/// ToString is just the number.
	/// </summary>
	public enum CPUStatus
	{
		UNKNOWN = 0,
		ENABLED = 1,
		DISABLEDUSER = 2,
		DISABLEDPOST = 3,
		IDLE = 4,
		OTHER = 7,
	}

	public enum CPUVendor
	{
		/// <summary>
		/// AMD is 0, so an unassigned CPUVendor field reads as AMD rather than UNKNOWN.
		/// </summary>
		AMD = 0,
		CYRIX = 1,
		INTEL = 2,
		/// <summary>
		/// Intel shares value 2 with INTEL; comparisons treat them as equal, but ToString on that
		/// value may return either name.
		/// </summary>
		Intel = INTEL,
		NEXGEN = 3,
		NSC = 4,
		RISE = 5,
		SIS = 6,
		TRANSMETA = 7,
		UMC = 8,
		VIA = 9,
		UNKNOWN = 10,
	}

	public enum DriveTypeEnums
	{
		REMOVABLE = 0,
		FIXED = 1,
		OPTICAL = 2,
	}

	public enum InterfaceEnums
	{
		PATA = 0,
		SATA = 1,
		SCSI = 2,
	}

	/// <summary>
	/// This set, like MemLocation, MemUse, ProcessorFamily, ProcessorType and ProcessorUpgrade,
	/// starts at 1, so the default value 0 is not a named member.
	/// </summary>
	public enum MemErrorCorrection
	{
		OTHER = 1,
		UNKNOWN = 2,
		NONE = 3,
		PARITY = 4,
		SINGLEBITECC = 5,
		MULTIBITECC = 6,
		CRC = 7,
	}

	public enum MemLocation
	{
		OTHER = 1,
		UNKNOWN = 2,
		SYSBOARD = 3,
		ISABOARD = 4,
		EISACARD = 5,
		PCICARD = 6,
		MCACARD = 7,
		PCMCIA = 8,
		PROPRIETORY = 9,
		NUBUS = 10,
		/// <summary>
		/// The PC98 locations jump to 160 through 163, leaving 11 to 159 unnamed.
		/// </summary>
		PC98C20 = 160,
		PC98C24 = 161,
		PC98E = 162,
		PC98LOCAL = 163,
	}

	public enum MemUse
	{
		OTHER = 1,
		UNKNOWN = 2,
		SYSTEM = 3,
		VIDEO = 4,
		FLASH = 5,
		NVRAM = 6,
		CACHE = 7,
	}

	public enum PortTypeEnums
	{
		SERIAL = 0,
		INFRARED = 1,
		PARALLEL = 2,
	}

	public enum ProcessorFamily
	{
		OTHER = 1,
		UNKNOWN = 2,
		X8086 = 3,
		X80286 = 4,
		I386 = 5,
		I486 = 6,
		X8087 = 7,
		X80287 = 8,
		X80387 = 9,
		X80487 = 10,
		PENTIUM = 11,
		PENTIUMPRO = 12,
		PENTIUM2 = 13,
		PENTIUMMMX = 14,
		CELERON = 15,
		PENTIUM2XEON = 16,
		PENTIUM3 = 17,
		M1 = 18,
		M2 = 19,
		AMDDURON = 24,
		K5 = 25,
		K6 = 26,
		K6_2 = 27,
		K6_3 = 28,
		AMDATHLON = 29,
		AMD2900 = 30,
		K6_2PLUS = 31,
		POWERPC = 32,
		POWERPC601 = 33,
		POWERPC603 = 34,
		POWERPC603PLUS = 35,
		POWERPC604 = 36,
		POWERPC620 = 37,
		POWERPCX704 = 38,
		POWERPC750 = 39,
		ALPHA = 48,
		ALPHA21064 = 49,
		ALPHA21066 = 50,
		ALPHA21164 = 51,
		ALPHA21164PC = 52,
		ALPHA21164a = 53,
		ALPHA21264 = 54,
		ALPHA21364 = 55,
		MIPS = 64,
		MIPSR4000 = 65,
		MIPSR4200 = 66,
		MIPSR44000 = 67,
		MIPSR46000 = 68,
		MIPSR10000 = 69,
		SPARC = 80,
		SUPERSPARC = 81,
		MICROSPARC2 = 82,
		MICROSPARC2ep = 83,
		ULTRASPARC = 84,
		ULTRASPARC2 = 85,
		ULTRASPARC2i = 86,
		ULTRASPARC3 = 87,
		ULTRASPARC3i = 88,
		_68040 = 96,
		_68xxx = 97,
		_68000 = 98,
		_68010 = 99,
		_68020 = 100,
		_68030 = 101,
		HOBBIT = 112,
		CRUSOETM5000 = 120,
		CRUSOETM3000 = 121,
		WEITEK = 128,
		ITANIUM = 130,
		AMDATHLON64 = 131,
		AMDOPTERON = 132,
		PARISC = 144,
		PARISC8500 = 145,
		PARISC8000 = 146,
		PARISC7300LC = 147,
		PARISC7200 = 148,
		PARISC7100LC = 149,
		PARISC7100 = 150,
		V30 = 160,
		PENTIUM3XEON = 176,
		PENTIUM3SPEEDSTEP = 177,
		PENTIUM4 = 178,
		XEON = 179,
		AS400 = 180,
		XEONMP = 181,
		ATHLONXP = 182,
		ATHLONMP = 183,
		ITANIUM2 = 184,
		IBM390 = 200,
		G4 = 201,
		G5 = 202,
		I860 = 250,
		I960 = 251,
	}

	/// <summary>
	/// Members are consecutive positions 0 to 46, not single-bit masks, so OR-ing them gives a
	/// different feature: SSE (23) | SSE2 (24) is 31, which is MONITOR.
	/// </summary>
	public enum ProcessorFeature : uint
	{
		FPU = 0,
		VME = 1,
		DE = 2,
		PSE = 3,
		TSC = 4,
		MSR = 5,
		PAE = 6,
		MCE = 7,
		CX8 = 8,
		APIC = 9,
		SEP = 10,
		MTRR = 11,
		PGE = 12,
		MCA = 13,
		CMOV = 14,
		PAT = 15,
		PSE36 = 16,
		PSN = 17,
		CLFL = 18,
		DS = 19,
		ACPI = 20,
		MMX = 21,
		FXSR = 22,
		SSE = 23,
		SSE2 = 24,
		SS = 25,
		HTT = 26,
		TM1 = 27,
		IA64 = 28,
		/// <summary>
		/// IsIA64 is a second name for value 28, so it compares equal to IA64.
		/// </summary>
		IsIA64 = IA64,
		PBE = 29,
		SSE3 = 30,
		MONITOR = 31,
		DSCPL = 32,
		VMX = 33,
		EST = 34,
		TM2 = 35,
		CNXTID = 36,
		CMPXCHG16B = 37,
		XTPR = 38,
		X86_64 = 39,
		XDNX = 40,
		SYSCALL = 41,
		AMDMMX = 42,
		FFXSR = 43,
		RDTSCP = 44,
		AMD3DNOWEXT = 45,
		AMD3DNOW = 46,
	}

	public enum ProcessorType
	{
		OTHER = 1,
		UNKNOWN = 2,
		CPU = 3,
		MATH = 4,
		DSP = 5,
		VIDEO = 6,
	}

	public enum ProcessorUpgrade
	{
		OTHER = 1,
		UNKNOWN = 2,
		DAUGHTERBOARD = 3,
		ZIF = 4,
		REPLACEABLE = 5,
		NONE = 6,
		LIF = 7,
		SLOT1 = 8,
		SLOT2 = 9,
		_370PIN = 10,
		SLOTA = 11,
		SLOTM = 12,
		SOCKET423 = 13,
		SOCKETA = 14,
		SOCKET478 = 15,
		SOCKET754 = 16,
		SOCKET940 = 17,
	}

	public enum SMBIOSType
	{
		/// <summary>
		/// TYPE000 to TYPE039 carry the values 0 to 39.
		/// </summary>
		TYPE000 = 0,
		TYPE001 = 1,
		TYPE002 = 2,
		TYPE003 = 3,
		TYPE004 = 4,
		TYPE005 = 5,
		TYPE006 = 6,
		TYPE007 = 7,
		TYPE008 = 8,
		TYPE009 = 9,
		TYPE010 = 10,
		TYPE011 = 11,
		TYPE012 = 12,
		TYPE013 = 13,
		TYPE014 = 14,
		TYPE015 = 15,
		TYPE016 = 16,
		TYPE017 = 17,
		TYPE018 = 18,
		TYPE019 = 19,
		TYPE020 = 20,
		TYPE021 = 21,
		TYPE022 = 22,
		TYPE023 = 23,
		TYPE024 = 24,
		TYPE025 = 25,
		TYPE026 = 26,
		TYPE027 = 27,
		TYPE028 = 28,
		TYPE029 = 29,
		TYPE030 = 30,
		TYPE031 = 31,
		TYPE032 = 32,
		TYPE033 = 33,
		TYPE034 = 34,
		TYPE035 = 35,
		TYPE036 = 36,
		TYPE037 = 37,
		TYPE038 = 38,
		TYPE039 = 39,
		TYPE126 = 40,
		TYPE127 = 127,
		TYPE131 = 128,
	}

	public enum SocketStatus
	{
		/// <summary>
		/// UNPOPULATED is 0, so the default SocketStatus reads as unpopulated.
		/// </summary>
		UNPOPULATED = 0,
		POPULATED = 1,
	}

	#endregion
}
