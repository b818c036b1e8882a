using System;
using Alririo.Empowering.eSettings.Model.SMBiosData;

namespace Alririo.Empowering.eSettings.Model.Interfaces
{
   /// <summary>
    /// Smbios sub-system
    /// </summary>
    public interface ISmbios
    {

        /// <summary>
        /// Collection of bios informations
        /// </summary>
        BiosInfo BiosInfo { get; }

        /// <summary>
        /// Collection of system informations
        /// </summary>
        SystemInfo SystemInfo { get; }

        /// <summary>
        /// Collection of processor informations
        /// </summary>
        ProcessorInfos Processors { get; }

        /// <summary>
        /// Collection of physical memory array informations
        /// </summary>
        PhysMemArrayCollection PhysMemArrays { get;}

		/// <summary>
		/// Name of chipset
		/// </summary>
		String ChipsetName {get;}
    }
}
