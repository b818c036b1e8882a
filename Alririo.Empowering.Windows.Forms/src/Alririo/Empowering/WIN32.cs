using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Alririo.Empowering
{
	/// <summary>
	/// The Win32 constants, structures and functions the controls call: window and GDI device
	/// contexts, carets, messages and layered windows.
	/// </summary>
	public class WIN32
	{
		public const int WS_EX_LAYERED = 0x00080000;
		public const int WM_NCHITTEST = 0x0084;
		public const int WM_NCPAINT = 0x0085;
		public const int WM_NCMOUSEMOVE = 0x00A0;
		public const int WM_QUERYENDSESSION = 0x0011;
		public const int HTCLIENT = 1;
		public const int HTCAPTION = 2;
		public const int HT_CAPTION = HTCAPTION;
		public const int SRCCOPY = 0x00CC0020;
		public const uint CFE_LINK = 0x0020;
		public const int SCF_SELECTION = 0x0001;
		public const int EM_SETCHARFORMAT = 0x0444;
		public const byte AC_SRC_OVER = 0x00;
		public const byte AC_SRC_ALPHA = 0x01;
		public const int ULW_ALPHA = 0x00000002;

		public enum Messages
		{
			WM_NCPAINT = 0x0085
		}

		public enum TernaryRasterOperations
		{
			SRCCOPY = 0x00CC0020
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct Size
		{
			public int cx;
			public int cy;
			public Size(int cx, int cy) { this.cx = cx; this.cy = cy; }
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct Point
		{
			public int x;
			public int y;
			public Point(int x, int y) { this.x = x; this.y = y; }
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct BLENDFUNCTION
		{
			public byte BlendOp;
			public byte BlendFlags;
			public byte SourceConstantAlpha;
			public byte AlphaFormat;
		}

		[StructLayout(LayoutKind.Sequential)]
		public class BITMAPINFOHEADER
		{
			public int biSize;
			public int biWidth;
			public int biHeight;
			public short biPlanes;
			public short biBitCount;
			public int biCompression;
			public int biSizeImage;
			public int biXPelsPerMeter;
			public int biYPelsPerMeter;
			public int biClrUsed;
			public int biClrImportant;
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct CHARFORMAT2_STRUCT
		{
			public UInt32 cbSize;
			public UInt32 dwMask;
			public UInt32 dwEffects;
			public Int32 yHeight;
			public Int32 yOffset;
			public Int32 crTextColor;
			public byte bCharSet;
			public byte bPitchAndFamily;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
			public char[] szFaceName;
			public UInt16 wWeight;
			public UInt16 sSpacing;
			public int crBackColor;
			public int lcid;
			public int dwReserved;
			public Int16 sStyle;
			public Int16 wKerning;
			public byte bUnderlineType;
			public byte bAnimation;
			public byte bRevAuthor;
			public byte bReserved1;
		}

		[DllImport("user32.dll")]
		public static extern IntPtr GetDC(IntPtr hWnd);
		[DllImport("user32.dll")]
		public static extern IntPtr GetWindowDC(IntPtr hWnd);
		[DllImport("user32.dll")]
		public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
		[DllImport("user32.dll")]
		public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
		[DllImport("user32.dll")]
		public static extern bool HideCaret(IntPtr hWnd);
		[DllImport("user32.dll")]
		public static extern bool ShowCaret(IntPtr hWnd);
		[DllImport("user32.dll")]
		public static extern bool CreateCaret(IntPtr hWnd, IntPtr hBitmap, int nWidth, int nHeight);
		[DllImport("user32.dll", SetLastError = true)]
		public static extern bool UpdateLayeredWindow(IntPtr hwnd, IntPtr hdcDst, ref Point pptDst, ref Size psize, IntPtr hdcSrc, ref Point pprSrc, int crKey, ref BLENDFUNCTION pblend, int dwFlags);

		[DllImport("gdi32.dll", SetLastError = true)]
		public static extern IntPtr CreateCompatibleDC(IntPtr hDC);
		[DllImport("gdi32.dll")]
		public static extern IntPtr CreateCompatibleBitmap(IntPtr hDC, int nWidth, int nHeight);
		[DllImport("gdi32.dll")]
		public static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObject);
		[DllImport("gdi32.dll")]
		public static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);
		[DllImport("gdi32.dll")]
		public static extern bool DeleteObject(IntPtr hObject);
		[DllImport("gdi32.dll")]
		public static extern bool DeleteDC(IntPtr hDC);
		[DllImport("gdi32.dll")]
		public static extern IntPtr CreateDIBSection(IntPtr hdc, [In, MarshalAs(UnmanagedType.LPStruct)] BITMAPINFOHEADER pbmi, uint iUsage, out IntPtr ppvBits, IntPtr hSection, uint dwOffset);

		[DllImport("kernel32.dll")]
		public static extern void RtlMoveMemory(IntPtr dest, IntPtr source, int length);

		[DllImport("comctl32.dll")]
		public static extern int ImageList_Add(IntPtr himl, IntPtr hbmImage, IntPtr hbmMask);

		/// <summary>
		/// Shows a 32bpp bitmap with per-pixel alpha as the whole content of a layered form.
		/// </summary>
		public static void ApplyPerPixelFormMap(Form form, Bitmap bitmap)
		{
			ApplyPerPixelFormMap(form, bitmap, 1.0);
		}

		/// <summary>
		/// As above, with the whole window faded by opacity (0..1).
		/// </summary>
		public static void ApplyPerPixelFormMap(Form form, Bitmap bitmap, double opacity)
		{
			if (form == null || bitmap == null)
				return;
			IntPtr screenDc = GetDC(IntPtr.Zero);
			IntPtr memDc = CreateCompatibleDC(screenDc);
			IntPtr hBmp = IntPtr.Zero;
			IntPtr hOldBmp = IntPtr.Zero;
			try
			{
				hBmp = bitmap.GetHbitmap(Color.FromArgb(0));
				hOldBmp = SelectObject(memDc, hBmp);

				Size newSize = new Size(bitmap.Width, bitmap.Height);
				Point sourceLocation = new Point(0, 0);
				Point newLocation = new Point(form.Left, form.Top);
				BLENDFUNCTION blend = new BLENDFUNCTION();
				blend.BlendOp = AC_SRC_OVER;
				blend.BlendFlags = 0;
				blend.SourceConstantAlpha = (byte)(255 * opacity);
				blend.AlphaFormat = AC_SRC_ALPHA;

				UpdateLayeredWindow(form.Handle, screenDc, ref newLocation, ref newSize, memDc, ref sourceLocation, 0, ref blend, ULW_ALPHA);
			}
			finally
			{
				ReleaseDC(IntPtr.Zero, screenDc);
				if (hBmp != IntPtr.Zero)
				{
					SelectObject(memDc, hOldBmp);
					DeleteObject(hBmp);
				}
				DeleteDC(memDc);
			}
		}
	}
}
