/*
 * Keeps static pools of solid brushes, texture brushes and pens, so callers can borrow one with a
 * Get method and hand it back with the matching Return method. Get takes an object out of its pool
 * and sets the new color or wrap mode, and Return adds it back while ignoring null. A solid brush
 * or pen is reused whatever its previous color. A texture brush is reused only when its image
 * matches by size and by SHA-256 hash; otherwise a new brush is made. The pools are lazily created
 * statics, and the singleton instance holds no state of its own.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace Alririo.Empowering.Windows.Forms.Cache
{
    public sealed class AllocatorSingleton
    {
          /// <summary>
          /// The private constructor leaves Nested as the only place an instance is created.
          /// </summary>
          private AllocatorSingleton() { }

        public static AllocatorSingleton CacheAllocator
        {
            get
            {
                // The instance is created when Nested is first touched, not when
                // AllocatorSingleton itself is loaded.
                return Nested.cacheAllocator;
            }
        }
        // cache of solid brushes
        private static Collection<SolidBrush> solidBrushCache;
        // cache of texture brushes
        private static Collection<TextureBrush> textureBrushCache;
        // cache of pens
        private static Collection<Pen> penCache;
        public static Collection<SolidBrush> SolidBrushCache
        {
            get
            {
                // Each pool is created on first access, and the Get and Return methods reach it
                // through this property, so the pool exists before it is read.
                if (solidBrushCache == null)
                {
                    solidBrushCache = new Collection<SolidBrush>();
                }
                return solidBrushCache;
            }
        }

        public static Collection<TextureBrush> TextureBrushCache
        {
            get
            {
                if (textureBrushCache == null)
                {
                    textureBrushCache = new Collection<TextureBrush>();
                }
                return textureBrushCache;
            }
        }

        public static Collection<Pen> PenCache
        {
            get
            {
                if (penCache == null)
                {
                    penCache = new Collection<Pen>();
                }
                return penCache;
            }
        }

        public static SolidBrush GetSolidBrush(Color drawColor)
        {
            SolidBrush solidbrush;
            // Takes the oldest returned brush: if A and then B were returned, the next call gets
            // A, recolored so its previous color does not carry over.
            if (!SolidBrushCache.Count.Equals(0))
            {
                    solidbrush = SolidBrushCache[0];
                    SolidBrushCache.RemoveAt(0);
                    solidbrush.Color = drawColor;
                    return solidbrush;
            }
            solidbrush = new SolidBrush(drawColor);
            return solidbrush;
        }

        /// <summary>
        /// The brush is pooled as it is, so the caller must not use or dispose it afterwards, since
        /// a later GetSolidBrush may hand it to another caller.
        /// </summary>
        public static void ReturnSolidBrush(SolidBrush solidbrush)
        {
            if (solidbrush != null)
            {
                SolidBrushCache.Add(solidbrush);
            }
        }

        public static TextureBrush GetTextureBrush(Image image, WrapMode wrapmode)
        {
            TextureBrush texturebrush;
            int iSearchBrush;
            // Reading Count through the property creates the pool first, which lets the loop below
            // use the textureBrushCache field directly.
            int icount = TextureBrushCache.Count;
            if (!icount.Equals(0))
            {
                // Linear search for the first pooled brush whose image matches; if none matches,
                // the loop ends and a new brush is built from image and wrapmode.
                for (iSearchBrush = 0; iSearchBrush < textureBrushCache.Count; iSearchBrush++)
                {
                    if (textureBrushCache[iSearchBrush] != null)
                    {
                        if (ImageComparison(textureBrushCache[iSearchBrush].Image, image))
                        {
                            texturebrush = textureBrushCache[iSearchBrush];
                            // The brush is removed and returned at once, so the index shift after
                            // RemoveAt never affects the search.
                            textureBrushCache.RemoveAt(iSearchBrush);
                            // Only the wrap mode is reset; any transform a previous user set on
                            // the brush stays.
                            texturebrush.WrapMode = wrapmode;
                            return texturebrush;
                        }
                    }
                }
            }

            texturebrush = new TextureBrush(image, wrapmode);
            return texturebrush;
        }

        /// <summary>
        /// Two images match when their Size is equal and the SHA-256 hashes of the bytes
        /// ImageConverter produces for each are equal.
        /// </summary>
        private static bool ImageComparison(Image img1, Image img2)
        {
            if (img1.Size != img2.Size)
                return false;
            ImageConverter converter = new ImageConverter();
            byte[] bytes = new byte[1];
            bytes = (byte[])converter.ConvertTo(img1, bytes.GetType());
            byte[] img2bytes = new byte[1];
            img2bytes = (byte[])converter.ConvertTo(img2, img2bytes.GetType());
            System.Security.Cryptography.SHA256Managed sha = new System.Security.Cryptography.SHA256Managed();
            byte[] img1bytehash = sha.ComputeHash(bytes);
            byte[] img2bytehash = sha.ComputeHash(img2bytes);
            // Both hashes are 32 bytes, so every byte is checked and true comes back only when all
            // are equal.
            for (int i = 0; i < img1bytehash.Length && i < img2bytehash.Length; i++)
            {
                if (img1bytehash[i] != img2bytehash[i])
                    return false;
            }
            return true;
        }

        public static void ReturnTextureBrush(TextureBrush texturebrush)
        {
            if (texturebrush != null)
            {
                TextureBrushCache.Add(texturebrush);
            }
        }

        public static Pen GetPen(Color penColor)
        {
            Pen pen;
            int iSearchpen;
            int icount = PenCache.Count;
            if(!icount.Equals(0))
            {
                // Any non-null pen qualifies, so the first pooled pen is taken and only its Color
                // is replaced; its width and other settings from a previous user stay.
                for (iSearchpen = 0; iSearchpen < penCache.Count; iSearchpen++)
                  {
                    if (penCache[iSearchpen] != null)
                    {
                        pen = penCache[iSearchpen];
                        penCache.RemoveAt(iSearchpen);
                        pen.Color = penColor;
                        return pen;
                    }
                    }
            }
            pen = new Pen(penColor);
            return pen;
        }
        public static void ReturnPen(Pen pen)
        {
            if (pen != null)
            {
                PenCache.Add(pen);
            }
        }
        class Nested
        {
            static Nested()
            {
            }
            /// <summary>
            /// The empty static constructor keeps this field from being initialized before Nested
            /// is first used.
            /// </summary>
            internal static readonly AllocatorSingleton cacheAllocator = new AllocatorSingleton();
        }
    }
}
