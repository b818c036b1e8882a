/*
 * Runs an invisible form that claims Scroll Lock as a system-wide hotkey and, on each press,
 * brings up a target application. It finds the target's window by its caption, then restores and
 * focuses it if present or starts a launcher from a folder read from the registry if absent. Only
 * when the window already existed is a custom message then posted to it. Main starts the form only
 * if no window captioned "Monitor" exists, so just one copy runs. The hotkey is unregistered when
 * the form closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace SysMonitor
{
    public class SysMonitor : System.Windows.Forms.Form
    {
		// Monitor Hotkey ID
		private const int	ScrollLockID = 6666;

		// Alririo ETF Hotkey ID
		private const int	ACEREKEY = 200630;

		// Window messages
		private const int WM_USER = 0x0400;
		private const int WM_VKEKEY	= 0x0906;
		private const int WM_HOTKEY = 0x0312;
		private const int VK_SCROLL = 0x91;

		// ShowWindow Flags
		private const int SW_RESTORE = 9;

		// Window Manipulation APIs
		[DllImport("user32.dll")]
		static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

		[DllImport("user32.dll")]
		static extern int SetForegroundWindow(IntPtr hwnd);

		[DllImport("user32.dll")]
		static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

		[DllImport("user32.dll")]
		static extern bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vlc);

		[DllImport("user32.dll")]
		static extern bool UnregisterHotKey(IntPtr hWnd,int id);

		[DllImport("user32.dll")]
		static extern bool PostMessage(IntPtr hWnd, UInt32 Msg, int wParam, int lParam);

		string		BaseFolder 
		{
			get
			{
				// An empty string means "not read yet". A missing key or value leaves it empty, so
				// each later access queries the registry again.
				if (baseFolder == "")
				{
					try
					{
						// Get Alririo ETF base folder from registry
						RegistryKey key = Registry.LocalMachine.OpenSubKey(ETFREG, false);
						if (key == null)
							return "";
						object obj = key.GetValue("BaseFolder", null);
						if (obj != null)
							baseFolder = obj.ToString();
						key.Close();
					}
					catch (Exception) {}
				}
				return baseFolder;
			}
		}

		string		LauncherPath
		{
			get
			{
				// Built once and then reused. If BaseFolder was still empty at that time, the
				// cached path is "\" followed by the launcher name.
				if (launcherPath=="")
					launcherPath = string.Format("{0}\\{1}", BaseFolder, Launcher);
				return launcherPath;
			}
		}

        private System.ComponentModel.Container components = null;
		readonly string		ETFREG		= @"Software\Alririo\Empowering Technology 2.0\Framework";
		readonly string		Launcher	= @"Framework.Launcher.exe";
		readonly string		ETFCaption	= @"Alririo Empowering Technology";
		string		baseFolder	= "";
		string		launcherPath= "";
		IntPtr		ETFHandle	= IntPtr.Zero;

		public SysMonitor()
		{
			InitializeComponent();
			// The off-screen position, zero opacity and zero size keep the form out of sight while
			// it still owns a window handle that can receive hotkey messages.
			Location = new Point(10000, 10000);
			Closed	+= new EventHandler(SysMonitor_Closed);

			// A modifier value of 0 means the bare Scroll Lock key fires the hotkey.
			RegisterHotKey(this.Handle, ScrollLockID, 0, VK_SCROLL);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        private void InitializeComponent()
        {
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScale = false;
            this.Text = "Monitor";
            this.Opacity = 0.0;
            this.ShowInTaskbar = false;
            this.ControlBox = false;
            this.MaximizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.ClientSize = new System.Drawing.Size(0, 0);
            this.MinimizeBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SysMonitor";
        }

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
        static void Main()
        {
			// This matches the form's own Text set in InitializeComponent, so a second start exits
			// without showing anything.
			IntPtr H = FindWindow(null, "Monitor");
			if ( H == IntPtr.Zero)
				Application.Run(new SysMonitor());
        }

		void SysMonitor_Closed(object sender, EventArgs e)
		{
			if (Handle != IntPtr.Zero)
			{
				UnregisterHotKey(this.Handle, ScrollLockID);
			}
		}

		/// <summary>
		/// Override window procedure
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)
			{
				case WM_HOTKEY: 
				{
					LaunchETF();
					// After a fresh launch ETFHandle is still zero, so the message goes out only
					// when the window was already open.
					if (ETFHandle != IntPtr.Zero)
						PostMessage(ETFHandle, WM_VKEKEY, ACEREKEY, 0);
				}
				break;

			}
			// Every message, hotkeys included, still reaches the default handling.
			base.WndProc(ref m);
		}

		void LaunchETF()
		{
			// Any failure while checking the file or starting the process is swallowed, so a
			// hotkey press cannot end the monitor.
			try
			{
				if (File.Exists(LauncherPath))
				{
					ETFHandle = FindWindow(null, ETFCaption);
					if (ETFHandle == IntPtr.Zero)
					{
						Process	P = new Process();
						P.StartInfo.FileName = LauncherPath;
						P.Start();
					}
					else
					{
						SetForegroundWindow(ETFHandle);
						ShowWindow(ETFHandle, SW_RESTORE);
					}
				}
			}
			catch (Exception) {}
		}

    }
}
