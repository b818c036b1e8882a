/*
 * Static GDI+ helpers for skinned drawing: converting bitmaps to premultiplied ARGB, mapping
 * ContentAlignment to StringFormat, tiling textures into rectangles, and drawing plain or
 * nine-part bitmap borders. The bitmap-border overload builds eight edge and corner rectangles and
 * draws each through the four-argument DrawTexture. That DrawTexture tiles into an off-screen
 * buffer so every tile pattern starts at its target rectangle's corner. The helpers keep no state
 * between calls. Fill failures that raise ExternalException are swallowed, so nothing is drawn for
 * that call instead of an error.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel;

namespace Alririo.Empowering.DrawingTools
{
    public class Drawing
    {
        /// <summary>
        /// Returns a copy in 32bpp premultiplied ARGB and disposes the input, so the caller must
        /// not touch origBitmap afterwards; null in gives null out.
        /// </summary>
        public static Bitmap preRender(Bitmap origBitmap)
        {
            if (null == origBitmap)
            {
                return null;
            }

            Bitmap rtnBitmap = new Bitmap(origBitmap.Width,
                                           origBitmap.Height,
                                           PixelFormat.Format32bppPArgb);
            Graphics g = Graphics.FromImage(rtnBitmap);

            // Drawing at the source's own size copies every pixel one to one while GDI+ converts
            // the pixel format.
            g.DrawImage(origBitmap,
                        0, 0,
                        origBitmap.Width,
                        origBitmap.Height);

            g.Dispose();
            origBitmap.Dispose();
            return rtnBitmap;
        }

        /// <summary>
        /// 获取 StringFormat
        /// </summary>
        /// <param name="contentAlignment">对齐方式 </param>
        /// <returns></returns>
        public static StringFormat GetStringFormat(ContentAlignment contentAlignment)
        {
            // Combined flag values such as TopLeft | TopRight are not defined members, so they
            // throw here instead of falling through the switch.
            if (!Enum.IsDefined(typeof(ContentAlignment), contentAlignment))
            {
                throw new InvalidEnumArgumentException(
                    "contentAlignment", (int)contentAlignment, typeof(ContentAlignment));
            }

            StringFormat stringFormat = new StringFormat();

            // The vertical part of the alignment goes to LineAlignment and the horizontal part to
            // Alignment, each as Near, Center or Far; for example BottomLeft gives LineAlignment
            // Far and Alignment Near. The caller owns the returned StringFormat and should dispose
            // it.
            switch (contentAlignment)
            {
                case ContentAlignment.MiddleCenter:
                    stringFormat.LineAlignment = StringAlignment.Center;
                    stringFormat.Alignment = StringAlignment.Center;
                    break;

                case ContentAlignment.MiddleLeft:
                    stringFormat.LineAlignment = StringAlignment.Center;
                    stringFormat.Alignment = StringAlignment.Near;
                    break;

                case ContentAlignment.MiddleRight:
                    stringFormat.LineAlignment = StringAlignment.Center;
                    stringFormat.Alignment = StringAlignment.Far;
                    break;

                case ContentAlignment.TopCenter:
                    stringFormat.LineAlignment = StringAlignment.Near;
                    stringFormat.Alignment = StringAlignment.Center;
                    break;

                case ContentAlignment.TopLeft:
                    stringFormat.LineAlignment = StringAlignment.Near;
                    stringFormat.Alignment = StringAlignment.Near;
                    break;

                case ContentAlignment.TopRight:
                    stringFormat.LineAlignment = StringAlignment.Near;
                    stringFormat.Alignment = StringAlignment.Far;
                    break;

                case ContentAlignment.BottomCenter:
                    stringFormat.LineAlignment = StringAlignment.Far;
                    stringFormat.Alignment = StringAlignment.Center;
                    break;

                case ContentAlignment.BottomLeft:
                    stringFormat.LineAlignment = StringAlignment.Far;
                    stringFormat.Alignment = StringAlignment.Near;
                    break;

                case ContentAlignment.BottomRight:
                    stringFormat.LineAlignment = StringAlignment.Far;
                    stringFormat.Alignment = StringAlignment.Far;
                    break;
            }

            return stringFormat;
        }


        /// <summary>
        /// 部分绘制Texture
        /// </summary>
        /// <remarks>在指定目标区域</remarks>
        /// <param name="g">Graphics对象</param>
        /// <param name="rectDes">目标区域</param>
        /// <param name="texture">Texture图片</param>
        public static void DrawTexturePart(Graphics g, Rectangle rectDes, Bitmap texture)
        {
            // Empty or negative areas are skipped before any brush is made.
            if (rectDes.Width <= 0 || rectDes.Height <= 0) return;

            Rectangle rectSrc = new Rectangle(0, 0, texture.Width, texture.Height);
            // The brush is not translated, so its tiles are aligned to the Graphics origin rather
            // than to rectDes; a rectangle starting at x = 5 begins partway into a tile.
            // DrawTexture avoids this by filling a buffer first.
            TextureBrush brush = new TextureBrush(texture, rectSrc);

            try
            {
                g.FillRectangle(brush, rectDes);
            }
            catch (ExternalException)
            {
                //an error occurs when locking image failed
                //just pass it.
            }
            brush.Dispose();
        }


        /// <summary>
        /// 绘制Texture
        /// </summary>
        /// <remarks>在目标区域按源图片大小循环填充Texture</remarks>
        /// <param name="g">Graphics对象</param>
        /// <param name="rectDes">目标区域</param>
        /// <param name="texture">Texture图片</param> 
        public static void DrawTexture(Graphics g, Rectangle rectDes, Bitmap texture)
        {
            // Uses the whole image as the repeating tile.
            DrawTexture(g, rectDes, texture, new Rectangle(0, 0, texture.Width, texture.Height));
        }

        /// <summary>
        /// 绘制Texture
        /// </summary>
        /// <remarks>在目标区域按指定源区域循环填充Texture</remarks>
        /// <param name="g">Graphics对象</param>
        /// <param name="rectDes">目标区域</param>
        /// <param name="texture">Texture图片</param>
        /// <param name="rectSrc">源区域</param>
        public static void DrawTexture(Graphics g, Rectangle rectDes, Bitmap texture, Rectangle rectSrc)
        {
            if (rectDes.Width <= 0 || rectDes.Height <= 0) return;

            // Only rectSrc of the texture forms the tile; for example 0,0,8,4 repeats the top-left
            // 8×4 pixels across the area.
            TextureBrush brush = new TextureBrush(texture, rectSrc);

            // The buffer takes its resolution from g. Because the buffer is filled from its own
            // (0,0), the tile pattern starts at the top-left corner of rectDes when the buffer is
            // drawn there.
            Bitmap bBuff = new Bitmap(rectDes.Width, rectDes.Height, g);
            Graphics gBuff = Graphics.FromImage(bBuff);
            try
            {
                //now fill the picture on our buffer
                gBuff.FillRectangle(brush, 0, 0, bBuff.Width, bBuff.Height);
            }
            catch (ExternalException)
            {
                //an error occurs when locking image failed
                //just pass it.
            }

            //draw the complete buffer on top
            g.DrawImage(bBuff, rectDes);

            //clean all so memory is free again
            brush.Dispose();
            // The buffer is still drawn after a swallowed fill failure, then all three GDI+
            // objects are released.
            gBuff.Dispose();
            bBuff.Dispose();

            //exit sub
            return;
        }


        /// <summary>
        /// 绘制边框
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="rectArea">边框区域</param>
        /// <param name="borderColor">边框颜色</param>
        public static void DrawBorder(Graphics g, Rectangle rectArea, Color borderColor)
        {
            if (rectArea.Width <= 0 || rectArea.Height <= 0) return;

            // GDI+ centres the 6-pixel pen on the outline by default, so the border reaches 3
            // pixels inside and 3 outside rectArea.
            Pen borderPen = new Pen(borderColor, 6);
            g.DrawRectangle(borderPen,rectArea);

            borderPen.Dispose();
        }
        
        /// <summary>
        /// 绘制边框
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="rectArea">边框区域</param>
        /// <param name="bitmaps">边框Texture</param>
        public static void DrawBorder(Graphics g, Rectangle rectArea, params Bitmap[] bitmaps)
        {
            if (rectArea.Width <= 0 || rectArea.Height <= 0) return;

            // The eight required bitmaps are, in order: left-top corner, left edge, left-bottom
            // corner, right-top corner, right edge, right-bottom corner, top edge and bottom edge.
            // An optional ninth bitmap fills the inside. More than nine are ignored.
            if (bitmaps.Length < 8)
            {
                throw new ArgumentException();
            }

            Bitmap bmpLeftTopCorner;
            Bitmap bmpLeftBorder;
            Bitmap bmpLeftBottomCorner;

            Bitmap bmpRightTopCorner;
            Bitmap bmpRightBorder;
            Bitmap bmpRightBottomCorner;

            Bitmap bmpTopBorder;
            Bitmap bmpBottomBorder;

            Bitmap bmpTextutr = null;

            bmpLeftTopCorner = bitmaps[0];
            bmpLeftBorder = bitmaps[1];
            bmpLeftBottomCorner = bitmaps[2];

            bmpRightTopCorner = bitmaps[3];
            bmpRightBorder = bitmaps[4];
            bmpRightBottomCorner = bitmaps[5];

            bmpTopBorder = bitmaps[6];
            bmpBottomBorder = bitmaps[7];

            if (bitmaps.Length >= 9)
            {
                bmpTextutr = bitmaps[8];
            }

            int left;
            int top;
            int width;
            int height;
            left = rectArea.Left;
            top = rectArea.Top;
            width = rectArea.Width;
            height = rectArea.Height;

            //左上角
            Rectangle r = new Rectangle(left , top, bmpLeftTopCorner.Width, bmpLeftTopCorner.Height);
            // Corners are drawn at their bitmap's own size. Edges are tiled along the gap between
            // the two corners they join.
            Drawing.DrawTexture(g, r, bmpLeftTopCorner);

            //左边框
            r = new Rectangle(left , top + bmpLeftTopCorner.Height,
                              bmpLeftBorder.Width,
                              height - bmpLeftTopCorner.Height - bmpLeftBottomCorner.Height);
            // Example: with rectArea at (10,10) sized 100×60 and 8×8 corners, this edge starts at
            // (10,18) and is 60 − 8 − 8 = 44 high.
            Drawing.DrawTexture(g, r, bmpLeftBorder);

            //左下角
            r = new Rectangle(left, top + height - bmpLeftBottomCorner.Height, bmpLeftBottomCorner.Width, bmpLeftBottomCorner.Height);
            Drawing.DrawTexture(g, r, bmpLeftBottomCorner);

            //右上角
            r = new Rectangle(left + width - bmpRightTopCorner.Width, top, bmpRightTopCorner.Width, bmpRightTopCorner.Height);
            Drawing.DrawTexture(g, r, bmpRightTopCorner);

            //右边框
            r = new Rectangle(left + width - bmpRightBorder.Width, top + bmpRightTopCorner.Height,
                              bmpRightBorder.Width, height - bmpRightTopCorner.Height - bmpRightBottomCorner.Height);
            Drawing.DrawTexture(g, r, bmpRightBorder);

            //右下角
            r = new Rectangle(left + width - bmpRightBottomCorner.Width, top + height - bmpRightBottomCorner.Height, bmpRightBottomCorner.Width, bmpRightBottomCorner.Height);
            Drawing.DrawTexture(g, r, bmpRightBottomCorner);

            //上边框
            r = new Rectangle(left + bmpLeftTopCorner.Width, top,
                           width - bmpLeftTopCorner.Width - bmpRightTopCorner.Width,
                           bmpTopBorder.Height);
            // Same example: the top edge starts at x = 18 and is 100 − 8 − 8 = 84 wide. When the
            // corners are larger than the area, this length is zero or negative and DrawTexture
            // skips the edge.
            Drawing.DrawTexture(g, r, bmpTopBorder);

            //下边框
            r = new Rectangle(left + bmpLeftBottomCorner.Width,
                               top + height - bmpBottomBorder.Height,
                               width - bmpLeftBottomCorner.Width - bmpRightBottomCorner.Width,
                               bmpBottomBorder.Height);
            Drawing.DrawTexture(g, r, bmpBottomBorder);

            //填充
            if (null != bmpTextutr)
            {
                // The fill takes its left and top inset from the left-top corner, its width from
                // both top corners and its height from both left corners. With 8×8 corners in the
                // 100×60 example it covers 84×44 at (18,18).
                r = new Rectangle(left + bmpLeftTopCorner.Width, top + bmpLeftTopCorner.Height,
                                width - bmpLeftTopCorner.Width-bmpRightTopCorner.Width,
                                height-bmpLeftTopCorner.Height-bmpLeftBottomCorner.Height);
                Drawing.DrawTexture(g, r, bmpTextutr);
            }
        }

        /// <summary>
        /// Draw a rectangle line with actual fill 
        /// </summary>
        /// <param name="g">The graphics instance</param>
        /// <param name="x">leftside location of the rectangle</param>
        /// <param name="y">topside location of the rectangle</param>
        /// <param name="width">Width of the square</param>
        /// <param name="height">Height of the square</param>
        /// <param name="color">Color of the square</param>
        public static void DrawRectangleWithFill(Graphics g, float x, float y, float width, float height, Color color)
        {
            // The casts truncate toward zero, so 3.9 becomes 3 and -0.5 becomes 0.
            DrawRectangleWithFill(g, (int)x, (int)y, (int)width, (int)height, color);
        }

        /// <summary>
        /// Draw a rectangle line with actual fill 
        /// </summary>
        /// <param name="g">The graphics instance</param>
        /// <param name="x">leftside location of the rectangle</param>
        /// <param name="y">topside location of the rectangle</param>
        /// <param name="width">Width of the rectangle</param>
        /// <param name="height">Height of the rectangle</param>
        /// <param name="color">Color of the rectangle</param>
        public static void DrawRectangleWithFill(Graphics g, int x, int y, int width, int height, Color color)
        {
            // Outlines with four 1-pixel fills instead of a pen. The outline covers columns x to x
            // + width and rows y to y + height inclusive, so it is width + 1 by height + 1 pixels;
            // x = 0, width = 10 puts the right line at column 10.
            using (Brush solidBrush = new SolidBrush(color))
            {
                // The bottom and right lines are one pixel longer, so together they cover the
                // corner pixel at (x + width, y + height). If a fill throws ExternalException, the
                // lines already drawn stay.
                try
                {
                    // Left Hand Line
                    g.FillRectangle(solidBrush, x, y, 1, height);

                    // Bottom Line 
                    g.FillRectangle(solidBrush, x, (y + height), (width + 1), 1);

                    // Top Line 
                    g.FillRectangle(solidBrush, x, y, width, 1);

                    // Right Hand Line
                    g.FillRectangle(solidBrush, (x + width), y, 1, (height + 1));
                }
                catch (ExternalException)
                {
                }
            }
        }
    }
}
