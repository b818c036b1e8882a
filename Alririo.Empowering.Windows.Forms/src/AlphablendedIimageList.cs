/*
 * Adds images to a WinForms ImageList while keeping per-pixel alpha. Icons go in as icons. Any
 * other bitmap is scaled to the list's ImageSize, copied into a 32-bit DIB section and passed to
 * the native ImageList_Add with no mask, so the alpha channel alone carries transparency.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;


namespace Alririo.Empowering.Windows.Forms
{
    public sealed class AlphablendedIimageList
    {
        /// <summary>
        /// Private, so the class is used only through its static methods.
        /// </summary>
        private AlphablendedIimageList()
        {
        }

        /// <summary>
        /// Add ico from a <strong>Image</strong> instance
        /// </summary>
        /// <param name="image">the instance of Image</param>
        /// <param name="imageList">the instance of the ImageList</param>
        public static void AddFromImage(Image image, ImageList imageList)
        {
            // Throws InvalidCastException when image is not a Bitmap, for example a Metafile.
            Add((Bitmap)image, imageList);
        }

        /// <summary>
        /// Add ico from a valid icon
        /// </summary>
        /// <param name="icon">ico source</param>
        /// <param name="imageList">the instance of ImageList</param>
        public static void AddFromIcon(Icon icon, ImageList imageList)
        {
            imageList.Images.Add(Icon.FromHandle(icon.Handle));
        }

        /// <summary>
        /// Add icon from a valid ico file
        /// </summary>
        /// <param name="fileName">the ico file</param>
        /// <param name="imageList">the instance of ImageList</param>
        public static void AddFromFile(String fileName, ImageList imageList)
        {
            if (!File.Exists(fileName))
            {
                throw new FileNotFoundException();
            }
            Bitmap bmp = new Bitmap(fileName);
            // The file is opened as a Bitmap only to read its format; icon files are reloaded as
            // Icon so the list keeps the icon's own transparency.
            if (bmp.RawFormat.Guid == ImageFormat.Icon.Guid)
            {
                Icon icon = new Icon(fileName);
                imageList.Images.Add(Icon.FromHandle(icon.Handle));
                icon.Dispose();
            }
            else
            {
                Add(bmp, imageList);
            }
            bmp.Dispose();
        }

        private static void Add(Bitmap bmp, ImageList imageList)
        {
            IntPtr hbitmap;
            IntPtr pdata;
            WIN32.BITMAPINFOHEADER structure = new WIN32.BITMAPINFOHEADER();
            Bitmap bmp2;
            if (bmp.Size != imageList.ImageSize)
            {
                bmp2 = new Bitmap(bmp, imageList.ImageSize.Width,
                    imageList.ImageSize.Height);
            }
            else
            {
                bmp2 = (Bitmap)bmp.Clone();
            }
            // 40 is the byte size of BITMAPINFOHEADER, and 0x20 asks for 32 bits per pixel so the
            // alpha byte is kept.
            structure.biSize = 40;
            structure.biBitCount = 0x20;
            structure.biPlanes = 1;
            structure.biWidth = bmp2.Width;
            structure.biHeight = bmp2.Height;
            // A positive biHeight makes the DIB bottom-up, while GDI+ rows run top-down, so this
            // flip reverses the row order and the straight copy below lands upright.
            bmp2.RotateFlip(RotateFlipType.Rotate180FlipX);
            hbitmap = WIN32.CreateDIBSection(new IntPtr(0), structure, 0,
                out pdata, new IntPtr(0), 0);
            BitmapData bitmapdata = bmp2.LockBits(new Rectangle(0, 0, bmp2.Width,
                bmp2.Height), ImageLockMode.ReadOnly,
                PixelFormat.Format32bppArgb);
            // Copies Height × Stride bytes; a 16×16 image at 4 bytes per pixel has a stride of 64
            // and moves 1024 bytes.
            WIN32.RtlMoveMemory(pdata, bitmapdata.Scan0,
                bmp2.Height * bitmapdata.Stride);
            bmp2.UnlockBits(bitmapdata);
            WIN32.ImageList_Add(imageList.Handle, hbitmap, new IntPtr(0));
            // ImageList_Add takes its own copy of the bitmap, so the DIB section can be freed
            // right after.
            WIN32.DeleteObject(hbitmap);
        }
    }
}
