using System;
using Alririo.Empowering.eSettings.Model.Providers;
using System.Management;

namespace Alririo.Empowering.eSettings.Model.Interfaces
{
	#region Interface that will represent the System BIOS.

	/// <summary>
	/// Defines all the information that a IBios needs to provide
	/// </summary>
	public interface IBIOS
	{

		/// <summary>
		/// Vendor of the BIOS
		/// </summary>
		String Vendor {get;}
		
		/// <summary>
		/// Version of the BIOS
		/// </summary>
		String Version{get;}

		/// <summary>
		/// Release of the BIOS
		/// </summary>
		String ReleaseDate{get;}

		/// <summary>
		/// Memory size reported by the BIOS
		/// </summary>
		String BiosMemorySize{get;}


		/// <summary>
		/// Does this bios have an INT 15 service
		/// </summary>
		Boolean Int15Enabled {get;}

        /// <summary>
        /// Always Set Asset Tag
        /// </summary>
        Boolean AlwaysSetAssetTag
        {
            // Writable, unlike the read-only BIOS facts above; a write reaches the BIOS setting,
            // not just a cached value.
            get;
            set;
        }

        /// <summary>
        /// Bypass Asset Tag
        /// </summary>
        Boolean BypassAssetTag
        {
            // Writable BIOS flag; set together with AlwaysSetAssetTag and AssetTag when changing
            // asset tag handling.
            get;
            set;
        }

        /// <summary>
        /// Asset Tag
        /// </summary>
        String AssetTag
        {
            // Writable; the setter writes the tag to the BIOS, so callers should expect hardware
            // access rather than a plain field store.
            get;
            set;
        }

        /// <summary>
        /// Fast Boot
        /// </summary>
        Boolean FastBoot
        {
            // Writable BIOS flag; the new value applies to later boots.
            get;
            set;
        }

        /// <summary>
        /// This method sets the password of the specified user level
        /// </summary>
        /// <param name="userLevel">The user level to set the password for.
        ///Where 0 -> Supervisor, 1 -> Administrator, 2 -> User</param> 
        /// <param name="password">The password to set (Cannot Be Null or Empty)</param>
        /// <returns>Returns true if succeded</returns>
        Boolean PasswordSet(Int32 userLevel, String password);

        /// <summary>
        /// This method checks if the password of the specified user level
        /// </summary>
        /// <param name="userLevel">The user level to set the password for.
        ///Where 0 -> Supervisor, 1 -> Administrator, 2 -> User</param> 
        /// <param name="password">The password to check for</param>
        /// <returns>Returns true if succeded</returns>
        Boolean PasswordCheck(Int32 userLevel, String password);

        /// <summary>
        /// This method checks if the password of the specified user level exits
        /// </summary>
        /// <param name="userLevel">The user level to set the password for.
        ///Where 0 -> Supervisor, 1 -> Administrator, 2 -> User</param> 
        /// <returns>Returns true if exists</returns>
        Boolean PasswordExist(Int32 userLevel);

        /// <summary>
        /// This method removes a password of the specified user level
        /// </summary>
        /// <param name="userLevel">The user level to set the password for.
        ///Where 0 -> Supervisor, 1 -> Administrator, 2 -> User</param> 
        /// <returns>Returns true if removed, or no password</returns>
        Boolean PasswordRemove(Int32 userLevel);

        /// <summary>
        /// This method returns the current Boot Sequence
        /// </summary>
        /// <returns>Boot sequence</returns>
        Byte[] GetBootSequence();

        /// <summary>
        /// This method sets the custom boot sequence
        /// </summary>
        /// <param name="sequence">The new boot sequence</param>
        /// <param name="length">Number of available items in the array</param>
        /// <returns>Returns true if succeded</returns>
        Boolean SetBootSequenceNB(Byte[] sequence, Int32 length);

        /// <summary>
        /// This method sets the custom boot sequence
        /// </summary>
        /// <param name="preset">One of the available presets</param>
        /// <returns>Returns true if succeded</returns>
        Boolean SetBootSequenceDT(Int32 preset);

	}
	#endregion

}
