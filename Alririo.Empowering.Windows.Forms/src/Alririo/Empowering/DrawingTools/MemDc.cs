/*
 * Gives double-buffered drawing over a whole window. The constructor copies the window DC's pixels
 * into an off-screen compatible bitmap, and GetGraphics draws on that copy. Dispose blits the copy
 * back and frees the GDI objects, so the drawing shows only after Dispose. The finalizer runs
 * Dispose if the caller did not.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing;

namespace Alririo.Empowering.DrawingTools
{
	/// <summary>
	/// Summary description for MemDc.
	/// </summary>
	internal class MemDC : IDisposable
	{
		private IntPtr handle;
		private IntPtr hDC;
		private IntPtr cDC;
		private IntPtr cBMP;
		private IntPtr oldBMP;
		private int height, width;
		private bool disposed;

		public MemDC(IntPtr Handle, int Width, int Height)
		{
			handle = Handle;
			height = Height;
			width = Width;

			hDC = WIN32.GetWindowDC(handle);
			cDC = WIN32.CreateCompatibleDC(hDC);
			if (cDC == IntPtr.Zero)
			{
				throw new Win32Exception(Marshal.GetLastWin32Error());
			}

			cBMP = WIN32.CreateCompatibleBitmap(hDC, width, height);
			// oldBMP is put back in Dispose so that cBMP is deselected before it is deleted.
			oldBMP = WIN32.SelectObject(cDC, cBMP);
			WIN32.BitBlt(cDC, 0, 0, width, height, hDC, 0, 0, WIN32.SRCCOPY);
		}

		public Graphics GetGraphics()
		{
			return Graphics.FromHdc(cDC);
		}

		#region IDisposable Members

		public void Dispose()
		{
			if (!disposed)
			{
				WIN32.BitBlt(hDC, 0, 0, width, height, cDC, 0, 0, WIN32.SRCCOPY);
				WIN32.SelectObject(cDC, oldBMP);
				WIN32.DeleteObject(cBMP);
				WIN32.DeleteDC(cDC);
				WIN32.ReleaseDC(handle, hDC);
				disposed = true;
				GC.SuppressFinalize(this);
			}
		}

		#endregion

		~MemDC()
		{
			if (!disposed)
			{
				Dispose();
			}
		}
	}
}
