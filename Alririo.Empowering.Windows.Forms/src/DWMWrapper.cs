/*
 * Wraps Desktop Window Manager calls from dwmapi.dll, plus two user32 calls, in static helpers for
 * glass frame extension, blur behind, composition state, timing info and MMCSS. NativeMethods
 * holds the interop structs, enums and imports. The outer methods fill those structs, make the
 * call, and most of them turn an exception into a false return. ExtendFrame with dragging stores
 * its margins in one static field, which form_MouseDown reads on every later click.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;

namespace Alririo.Empowering.Windows.Forms
{
	public class DWMWrapper
	{
		public class NativeMethods
		{
			// Define the structure that maps to the unmanaged DWM_BLUR_BEHIND structure. 
			[StructLayout(LayoutKind.Sequential)]
			internal struct DWM_BLURBEHIND 
			{
				/// <summary>
				/// Says which of the following fields DWM reads; the flags can be combined with a
				/// bitwise or.
				/// </summary>
				internal BlurBehindWindowFlag dwFlags;
				[MarshalAs(UnmanagedType.Bool)]	internal bool fEnable;
				internal IntPtr hRgnBlur;
				[MarshalAs(UnmanagedType.Bool)]	internal bool fTransitionOnMaximized;
			};

			[StructLayout(LayoutKind.Sequential)]
			public struct Margins
			{
				public int Left;
				public int Right;
				public int Top;
				public int Bottom;

				/// <summary>
				/// Builds the glass area as top, left, bottom and right strips, using the same 34
				/// and 14 offsets as form_MouseDown so the region matches where a click drags. For
				/// a 300 by 200 form with all margins 10: top (10,0,300,10), left (0,0,10,200),
				/// bottom (10,156,300,10), right (276,10,10,200).
				/// </summary>
				public Region ToRegion(Form form)
				{
					Region region = new Region(new Rectangle(Left, 0, form.Width, Top));
					region.Union(new Rectangle(0, 0, Left, form.Height));
					region.Union(new Rectangle(Left, form.Height-Bottom-34, form.Width, Bottom));
					region.Union(new Rectangle(form.Width-Right-14, Top, Right, form.Height));
					return region;
				}
			};
			[StructLayout(LayoutKind.Sequential)]
			public struct UnsignedRatio
			{
				public uint Numerator;
				public uint Denominator;
			};
			[StructLayout(LayoutKind.Sequential)]
			public struct DwmTimingInfo
			{
				public uint Size;
				public UnsignedRatio RefreshRate;
				public UnsignedRatio CompositionRate;
				public ulong QPCTimeVBlank;
				public ulong RefreshCounter;
				public ulong QPCTimeCompose;
				public ulong QPCTimeComposeRefresh;
				public ulong LastFrameTargetRefresh;
				public uint FlipsOutstanding;
				public ulong LastFrame;
				public ulong AvailableFrames;
				public ulong LastClearedFrame;
				public ulong RecievedFrames;
				public ulong DisplayedFrames;
				public ulong DroppedFrames;
				public ulong MissedFrames;

			};
			public enum DWMWINDOWATTRIBUTE : int
			{
				DWMWA_NCRENDERING_ENABLED = 1,
				DWMWA_NCRENDERING_POLICY,
				DWMWA_TRANSITIONS_FORCEDISABLED,
				DWMWA_LAST
			}
			public enum DWMNCRENDERINGPOLICY : int
			{
				DWMNCRP_USEWINDOWSTYLE,
				DWMNCRP_DISABLED,
				DWMNCRP_ENABLED
			}
			public enum BlurBehindWindowFlag : int
			{
				DWM_BB_ENABLE = 0x00000001,
				DWM_BB_BLURREGION = 0x00000002,
				DWM_BB_TRANSITIONONMAXIMIZED = 0x00000004
			}
			// Import dwmapi.dll and define extern methods 

			[DllImport("dwmapi.dll", CharSet = CharSet.Auto, PreserveSig = false)]
			public static extern void DwmExtendFrameIntoClientArea(IntPtr hWnd, ref Margins pMargins);
			/// <summary>
			/// Declared without PreserveSig = false, so the HRESULT it returns is dropped and a
			/// failing call raises no exception.
			/// </summary>
			[DllImport("dwmapi.dll", CharSet = CharSet.Auto)]
			internal static extern void DwmIsCompositionEnabled(ref bool isEnabled);
			[DllImport("dwmapi.dll", CharSet = CharSet.Auto, PreserveSig = false)]
			internal static extern void DwmEnableBlurBehindWindow(IntPtr hWnd, ref DWM_BLURBEHIND BlurDetails);
			[DllImport("dwmapi.dll", CharSet = CharSet.Auto)]
			internal static extern void DwmEnableMMCSS(bool fEnableMMCSS);
			[DllImport("dwmapi.dll", CharSet = CharSet.Auto, PreserveSig = false)]
			internal static extern void DwmGetCompositionTimingInfo(IntPtr hWnd, ref DwmTimingInfo timinginfo);

			[DllImport("user32.dll")]
			internal static extern bool ReleaseCapture();
			[DllImport("user32.dll")]
			internal static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

		};

		const int HTCAPTION = 0x2;
		const int WM_NCLBUTTONDOWN = 0xA1;

		/// <summary>
		/// Holds the margins from the last ExtendFrame call with dragging on; it is static, so one
		/// value serves every form hooked up that way.
		/// </summary>
		private static NativeMethods.Margins _extendmouse;
		

		/// <summary>
		/// Returns false only when the call itself throws, such as when dwmapi.dll cannot be
		/// loaded; the DWM result code is not checked.
		/// </summary>
		public static bool EnableMMCSS(bool enable)
		{
			try 
			{
				NativeMethods.DwmEnableMMCSS(enable);
				return true;
			}
			catch
			{
				return false;
			}

			
		}
		public static bool ExtendFrame(IntPtr hWnd, ref NativeMethods.Margins margins)
		{
			try 
			{
				NativeMethods.DwmExtendFrameIntoClientArea(hWnd, ref margins);
				return true;
			}
			catch(Exception)
			{
				return false;
			}

			
		}
		public static bool ExtendFrame(Form form, ref NativeMethods.Margins margins)
		{
			return ExtendFrame(form.Handle, ref margins);
		}
		/// <summary>
		/// Each call with enableDragging adds another MouseDown subscription and overwrites
		/// _extendmouse, even when the form is a different one.
		/// </summary>
		public static bool ExtendFrame(Form form, ref NativeMethods.Margins margins, bool enableDragging)
		{
			try 
			{
				NativeMethods.DwmExtendFrameIntoClientArea(form.Handle, ref margins);
				if(enableDragging)
				{
					_extendmouse = margins;
					form.MouseDown += new MouseEventHandler(form_MouseDown);
				}

				return true;
			}
			catch(Exception)
			{
				return false;
			}

			
		}

		internal static void form_MouseDown(Object sender, MouseEventArgs e)
		{
			Form form = sender as Form;
			if(form != null)
			{
				// The inner rectangle runs from Left to Width-Right-14 across and from Top to
				// Height-Bottom-34 down, with the bounds excluded; a click outside it counts as
				// glass. For a 300 by 200 form with margins 10, a click at (5,100) is outside and
				// drags, while (100,100) is inside and does nothing.
				if(!((e.X > _extendmouse.Left && e.X <  form.Width - _extendmouse.Right - 14) && 
					 (e.Y > _extendmouse.Top && e.Y < form.Height - _extendmouse.Bottom - 34)))
				{
					// Whenever the mouse is down at the glass area,
					// then we'll fake as we pressed down on the title bar. 
					NativeMethods.ReleaseCapture();
					// Releasing capture first lets the window manager take the press;
					// WM_NCLBUTTONDOWN with HTCAPTION makes it treat the press as one on the title
					// bar and start a window drag.
					NativeMethods.SendMessage(form.Handle, DWMWrapper.WM_NCLBUTTONDOWN, DWMWrapper.HTCAPTION, 0);
				}
			}
		}


		public static NativeMethods.DwmTimingInfo GetTimingInfo(IntPtr hWnd)
		{
			NativeMethods.DwmTimingInfo timingInfo = new NativeMethods.DwmTimingInfo();
			// DWM checks this size before it fills the struct. There is no catch here, so a
			// failing HRESULT reaches the caller as an exception.
			timingInfo.Size = (uint)Marshal.SizeOf(typeof(NativeMethods.DwmTimingInfo));
			NativeMethods.DwmGetCompositionTimingInfo(hWnd, ref timingInfo);

			return timingInfo;
		}
		public static NativeMethods.DwmTimingInfo GetTimingInfo(Form form)
		{
			NativeMethods.DwmTimingInfo timingInfo = new NativeMethods.DwmTimingInfo();
			timingInfo.Size = (uint)Marshal.SizeOf(typeof(NativeMethods.DwmTimingInfo));
			NativeMethods.DwmGetCompositionTimingInfo(form.Handle, ref timingInfo);

			return timingInfo;
		}
		public static bool Enabled
		{
			get
			{
				bool isEnabled = false;
				NativeMethods.DwmIsCompositionEnabled(ref isEnabled);
				return isEnabled;
			}
		}
		public static bool Supported
		{
			get
			{
				// Major version 6 or higher counts as supported. Otherwise it looks for dwmapi.dll
				// by a relative path, which File.Exists resolves against the current directory.
				return ((Environment.OSVersion.Version.Major >= 6)? true : File.Exists("dwmapi.dll"))? true : false;
			}
		}
		public static bool SetBlurBehindClientArea(IntPtr hWnd, NativeMethods.BlurBehindWindowFlag flags, bool enable, IntPtr HRGN, bool transitions)
		{
			// Blurs the client area 
			NativeMethods.DWM_BLURBEHIND BlurDetails = new NativeMethods.DWM_BLURBEHIND();

			BlurDetails.dwFlags = flags;
			BlurDetails.fEnable = enable;
			BlurDetails.hRgnBlur = HRGN;
			BlurDetails.fTransitionOnMaximized = transitions;

			try 
			{
				NativeMethods.DwmEnableBlurBehindWindow(hWnd, ref BlurDetails);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
		public static bool SetBlurBehindClientArea(Form form, NativeMethods.BlurBehindWindowFlag flags, bool enable, IntPtr HRGN, bool transitions)
		{
			// Blurs the client area 
			NativeMethods.DWM_BLURBEHIND BlurDetails = new NativeMethods.DWM_BLURBEHIND();

			BlurDetails.dwFlags = flags;
			BlurDetails.fEnable = enable;
			BlurDetails.hRgnBlur = HRGN;
			BlurDetails.fTransitionOnMaximized = transitions;

			try 
			{
				NativeMethods.DwmEnableBlurBehindWindow(form.Handle, ref BlurDetails);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

	}
}
