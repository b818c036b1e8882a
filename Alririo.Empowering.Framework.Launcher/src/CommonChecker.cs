using System;
using System.Management;
using System.Security.Principal;
using Microsoft.Win32;

namespace Alririo.Empowering.Framework.Launcher
{
	/// <summary>
	/// Summary description for CommonChecker.
	/// </summary>
	public class CommonChecker
	{
		#region const declaration
		/// <summary>
		/// Read under HKLM for the machine flags.
		/// </summary>
		private const string ETFREG = "Software\\Alririo\\Empowering Technology 2.0\\Framework";
		private const string DotNetREG = @"Software\Microsoft\.NETFramework\policy";

		private const int WinXPMajorVersion = 5;
		private const int WinXPMinorVersion = 1;
		private const int WinXP64MinorVersion = 2;
		#endregion
		public CommonChecker()
		{
		}

		
		private static bool IsAdmin
		{
			get
			{
				WindowsIdentity identity = WindowsIdentity.GetCurrent();
				WindowsPrincipal principal = new WindowsPrincipal(identity);

				if (principal.IsInRole(WindowsBuiltInRole.Administrator))
					return true;
				
				return false;
			}
		}

		/// <summary>
		/// Empty means not yet resolved; it stays empty when the key or value is missing, so every
		/// call retries the registry read.
		/// </summary>
		private static string machinetype=string.Empty;
		public static string MachineType
		{
			get
			{
				if(machinetype.Equals(string.Empty))
				{
					RegistryKey rk = Registry.LocalMachine.OpenSubKey(
						CommonChecker.ETFREG, false);
		 
					if(rk != null)
					{
						object MType = rk.GetValue("MachineType", null);
						if(MType != null && MType.ToString() != string.Empty)
						{
							// Any stored number other than 1 maps to "NB", so only 1 yields "DT".
							switch(Convert.ToInt32(MType))
							{
								case 0: machinetype = "NB"; break;
								case 1: machinetype = "DT"; break;
								default: machinetype = "NB"; break;
							}
						}
					}
				}
				return machinetype;
			}
		}

		public static bool IsAlririoMachine()
		{	
			//Read "HKEY_LOCAL_MACHINE\Software\Alririo\Empowering Technology 2.0\Framework", key "Alririo".
			RegistryKey rk = Registry.LocalMachine.OpenSubKey(
				CommonChecker.ETFREG, false);
			 
			if(rk == null)
			{
				return false;
			}

			//if for any reason, this key doesn't exist, we may need to do BIOS check.
			object AlririoString = rk.GetValue("Alririo", null);
			// Only a missing, empty or zero flag triggers the WMI manufacturer check; any other
			// number is accepted at once.
			if(AlririoString == null || AlririoString.ToString() == string.Empty || Convert.ToInt32(AlririoString) == 0)
			{
				// Non-admins cannot reopen the HKLM key for writing, so without the flag they are
				// refused rather than checked by WMI.
				if(!IsAdmin)
				{
					return false;
				}
				else
				{
					rk.Close();
					rk = Registry.LocalMachine.OpenSubKey(
						CommonChecker.ETFREG, true);

					ManagementObjectSearcher searcher;
					searcher = new ManagementObjectSearcher("Select * from Win32_ComputerSystem");
            
					// Only the first result decides, and its verdict is cached as 1 or 0 so later
					// runs skip WMI.
					foreach (ManagementObject queryObj in searcher.Get())
					{
						string strBios = queryObj["Manufacturer"].ToString().ToLower();
						// The manufacturer is lowercased first, so "Alririo Corp" matches as well
						// as "alririo".
						if(!strBios.StartsWith("alririo"))
						{
							if(rk != null)
							{
								rk.SetValue("Alririo", 0);
								rk.Close();
							}
							return false;
						}
						else
						{
							if(rk != null)
							{
								rk.SetValue("Alririo", 1);
								rk.Close();
							}
							return true;
						}
					}
				}
			}
			else
			{
				return true;
			}
			 
			// Reached only when WMI returns no Win32_ComputerSystem rows, which counts as a pass.
			return true;
		}

		/// <summary>
		/// The OS of ETF 2.0 is for XP/XPE and XP64/WOW,i.e. Platform ID is 2(VER_PLATFORM_WIN32_NT), 
		/// major version is 5 and minor version is 1(XP/XPE) or 2(XP64/WOW) 
		/// </summary>
		/// <returns>suitable system or not</returns>
		public static bool IsSupportedOS
			(
			PlatformID platformID,
			int MajorVersion,
			int MinorVersion
			)
		{
			if (platformID != PlatformID.Win32NT)
			{
				return false;
			}

			if (MajorVersion != WinXPMajorVersion)
			{
				return false;
			}

			// Accepts only versions 5.1 and 5.2; for example 6.0 fails the major check and 5.0
			// falls to default.
			switch (MinorVersion)
			{
				case WinXPMinorVersion:
					return true;

				case WinXP64MinorVersion:
					return true;

				default:
					return false;
			}
		}

		/// <summary>
		/// It is for checking .NET version on registry whether is better 1.1
		/// </summary>
		/// <returns></returns>
		public static bool IsSupportedDotNetVersion()
		{
			RegistryKey policyKey = Registry.LocalMachine.OpenSubKey(DotNetREG,false);

			if(null != policyKey)
			{
				//if user installed more like 2.0,3.0 will have a empty key like 'v2.0'
				string[] subKeyNames = policyKey.GetSubKeyNames();
				// Only an exact "v1.1" subkey passes; a machine with only "v2.0" or later fails.
				if( subKeyNames.Length > 0 )
				{
					foreach( string subKeyName in subKeyNames )
					{						
						if ( "v1.1" == subKeyName )
						{
							return true;
						}
					}
				}
			}

			return false;
		}
	}
}
