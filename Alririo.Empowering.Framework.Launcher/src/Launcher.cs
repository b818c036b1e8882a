/*
 * Configures log4net, tries to become the single running instance, then gates start-up on an
 * Alririo-machine check, a supported-OS check and a .NET 1.1 check, each failure showing an error
 * box and returning. It then picks the thread cultures from the current culture and the
 * CommonChecker.MachineType value, stores any launch ID given on the command line under the
 * per-user registry key, and runs the launch bar form wired to a FrameworkPresenter.
 */
using System;
using System.IO;
using System.Threading;
using System.Configuration;
using System.Windows.Forms;
using System.Globalization;
using System.Security.Principal;

using Microsoft.Win32;
using log4net;
using log4net.Config;

using Alririo.Empowering.Shared;
using Alririo.Empowering.Framework.Presenter;
using Alririo.Empowering.Framework.AlphaBlendedLaunchBarView;

namespace Alririo.Empowering.Framework.Launcher
{
	/// <summary>
	/// Summary description for Launcher.
	/// </summary>
	class Launcher
	{
		static readonly ILog ETFlogger = LogManager.GetLogger("LauncherLogger");
		const string FrameworkRegKey = @"Software\Alririo\Empowering Technology 2.5\Framework";

		[STAThread]
		private static void Main(string[] args)
		{
			// Trigger log4net configuration
			XmlConfigurator.Configure(new FileInfo("Log4NetETFConfig.xml"));

			bool IsRun = false;
			int timeout = 3;
            
			// Three attempts, each failure followed by a 2-second sleep, so Main waits about 6
			// seconds before giving up silently when Util.SingleInstance never returns true.
			for(int i=0;i<timeout;i++)
			{
				if(Util.SingleInstance("Alririo Empowering Technology", "AlririoETF2", null))
				{
					IsRun = true;
					break;
				}
				else
				{
					Thread.Sleep(2000);
				}
			}

			if(IsRun)
			{
				AppDomain.CurrentDomain.SetPrincipalPolicy( PrincipalPolicy.WindowsPrincipal ); 
				string CheckSystemType = ConfigurationSettings.AppSettings["CheckSystemType"];
				// A missing setting (null) keeps the check on; any other value than exactly
				// "true", such as "True", turns it off.
				if(CheckSystemType=="true" || CheckSystemType==null)
				{
					// Check Alririo system.
					if(!CommonChecker.IsAlririoMachine())
					{
						MessageBox.Show("Sorry! This is not a Alririo system.", "Alririo Empowering Technology", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}
				string CheckOSType = ConfigurationSettings.AppSettings["CheckOSType"];
				if(CheckOSType=="true" || CheckOSType==null)
				{
					//Check supported OS.
					OperatingSystem OS = Environment.OSVersion;
					if(!CommonChecker.IsSupportedOS(OS.Platform,OS.Version.Major,OS.Version.Minor))
					{
						MessageBox.Show("Sorry! Unsupported Operating System.", "Alririo Empowering Technology", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}
				//Check .NET version.
				if(!CommonChecker.IsSupportedDotNetVersion())
				{
					// Unlike the two checks above, the .NET check has no configuration switch.
					MessageBox.Show("Sorry! Microsoft .NetFramework 1.1 is required.", "Alririo Empowering Technology", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

#region Set right the ETF language

				// Parent of a specific culture is its neutral culture, so "pl-PL" gives "pl".
				string strLang = Thread.CurrentThread.CurrentCulture.Parent.Name;

				string machineType = CommonChecker.MachineType;

				// MachineType is empty when the HKLM value is absent, which falls to the else
				// branch and keeps the user's culture.
				if(machineType.Equals("NB"))
				{
					if(strLang.Equals("cs") || strLang.Equals("da") || strLang.Equals("fi") ||
						strLang.Equals("el") || strLang.Equals("hu") || strLang.Equals("no") ||
						strLang.Equals("pl") || strLang.Equals("ru") || strLang.Equals("tr"))
					{
						Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
						Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
					}
					else
					{
						// The UI culture is set from the current culture's name, e.g. "de-DE", so
						// both match.
						Thread.CurrentThread.CurrentUICulture = new CultureInfo(Thread.CurrentThread.CurrentCulture.Name);
						Thread.CurrentThread.CurrentCulture = new CultureInfo(Thread.CurrentThread.CurrentCulture.Name);
					}
				}
				else
				{
					Thread.CurrentThread.CurrentUICulture = new CultureInfo(Thread.CurrentThread.CurrentCulture.Name);
					Thread.CurrentThread.CurrentCulture = new CultureInfo(Thread.CurrentThread.CurrentCulture.Name);
				}

#endregion

				int LaunchID = 0;

				// This is the per-user hive and a 2.5 path, separate from the HKLM 2.0 key that
				// CommonChecker reads.
				RegistryKey frameworkKey = Registry.CurrentUser.OpenSubKey(FrameworkRegKey,true);

				//Create Framework Registry if needed.
				if(frameworkKey == null)
				{
					// A newly created key gets Alririo set to 1 in the user hive; the machine
					// check reads HKLM instead.
					frameworkKey = Registry.CurrentUser.CreateSubKey(FrameworkRegKey);
					frameworkKey.SetValue("Alririo", 1);
				}

				if(args.Length>0)
				{
					// A non-numeric first argument makes Convert.ToInt32 throw FormatException.
					LaunchID=Convert.ToInt32(args[0]);
					ETFlogger.Info(string.Format("Launch ID {0}",LaunchID));
					frameworkKey.SetValue("LaunchID", LaunchID);
				}

				frameworkKey.Close();

				FrameworkPresenter fPresenter = new FrameworkPresenter(machineType);

				// The view is built with the presenter, and the presenter is attached to the view
				// only afterwards.
				LaunchBarView launchView = new LaunchBarView(fPresenter.PluginCount, fPresenter );

				fPresenter.AttachView(launchView);
                
				// Blocks on the message loop until the launch bar form closes.
				Application.Run(launchView);
			}
		}
	}
}
