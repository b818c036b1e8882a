using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Alririo.Empowering.DrawingTools
{
	/// <summary>
	/// Turns the opaque pixels of a bitmap into a window region, and makes tinted masks of a
	/// bitmap's shape.
	/// </summary>
	public class BitmapToRegion
	{
		public enum TransparencyMode
		{
			/// <summary>The colour of the top-left pixel is left out of the region.</summary>
			ColorKeyTransparent,
			/// <summary>Only the colour of the top-left pixel makes the region.</summary>
			ColorKeyOpaque
		}

		/// <summary>
		/// Builds a region from the bitmap, row by row. Fully transparent pixels are always left
		/// out; the top-left pixel's colour is the key the mode applies to.
		/// </summary>
		public static Region ConvertWithFullTransparent(Bitmap bitmap, TransparencyMode mode)
		{
			if (bitmap == null)
				throw new ArgumentNullException("bitmap");

			Region region = new Region();
			region.MakeEmpty();
			int[] pixels = GetPixels(bitmap);
			int width = bitmap.Width;
			int height = bitmap.Height;
			int key = pixels.Length > 0 ? pixels[0] : 0;

			for (int y = 0; y < height; y++)
			{
				int x = 0;
				while (x < width)
				{
					while (x < width && !IsOpaque(pixels[y * width + x], key, mode))
						x++;
					int start = x;
					while (x < width && IsOpaque(pixels[y * width + x], key, mode))
						x++;
					if (x > start)
						region.Union(new Rectangle(start, y, x - start, 1));
				}
			}
			return region;
		}

		/// <summary>
		/// Returns a bitmap of the same size filled with the mask colour wherever the source has
		/// alpha, scaled by that alpha.
		/// </summary>
		public static Bitmap CreateMask(Bitmap bitmap, Color mask)
		{
			if (bitmap == null)
				return null;
			int[] pixels = GetPixels(bitmap);
			for (int i = 0; i < pixels.Length; i++)
			{
				int alpha = ((pixels[i] >> 24) & 0xFF) * mask.A / 255;
				pixels[i] = Color.FromArgb(alpha, mask.R, mask.G, mask.B).ToArgb();
			}
			Bitmap result = new Bitmap(bitmap.Width, bitmap.Height, PixelFormat.Format32bppArgb);
			BitmapData data = result.LockBits(new Rectangle(0, 0, result.Width, result.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
			for (int y = 0; y < result.Height; y++)
				System.Runtime.InteropServices.Marshal.Copy(pixels, y * result.Width, new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), result.Width);
			result.UnlockBits(data);
			return result;
		}

		private static bool IsOpaque(int argb, int key, TransparencyMode mode)
		{
			if (((argb >> 24) & 0xFF) == 0)
				return false;
			if (mode == TransparencyMode.ColorKeyTransparent)
				return argb != key;
			return argb == key;
		}

		private static int[] GetPixels(Bitmap bitmap)
		{
			int width = bitmap.Width;
			int height = bitmap.Height;
			int[] pixels = new int[width * height];
			BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
			for (int y = 0; y < height; y++)
				System.Runtime.InteropServices.Marshal.Copy(new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), pixels, y * width, width);
			bitmap.UnlockBits(data);
			return pixels;
		}
	}
}
