using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
namespace Alririo.Empowering.Windows.Forms
{
    /// <summary>
    /// Image item holding label text, images, font and colors
    /// </summary>
    public class ImageItem
    {
        Image _img = null;
        Image _img2 = null;
        Font _font = null;
        Color _foreColor = Color.Empty;
        Color _backColor = Color.Empty;
        string _text = string.Empty;
        /// <summary>
        /// Internal position of the item, set by the code that owns the item's collection.
        /// </summary>
        internal int index = 0;
        /// <summary>
        /// Constructor only with text as label string
        /// </summary>
        /// <param name="text">label string</param>
        public ImageItem(string text) { _text = text; }
        /// <summary>
        /// Constructor with label string and font
        /// </summary>
        /// <param name="text">label string</param>
        /// <param name="font">font of the label</param>
        public ImageItem(string text, Font font) { _text = text; _font = font; }
        /// <summary>
        /// Constructor with label string and image
        /// </summary>
        /// <param name="text">label string</param>
        /// <param name="img">Image item in normal state</param>
        public ImageItem(string text, Image img) { _text = text; _img = img; }
        /// <summary>
        /// Constructor with label string, image and font
        /// </summary>
        /// <param name="text">label string</param>
        /// <param name="img">Image item in normal state</param>
        /// <param name="font">label string font</param>
        public ImageItem(string text, Image img, Font font) { _text = text; _img = img; _font = font; }
        /// <summary>
        /// Constructor with label string, normal and highlight image
        /// </summary>
        /// <param name="text">label string</param>
        /// <param name="img">Image item in normal state</param>
        /// <param name="img2">Image in highlight state</param>
        public ImageItem(string text, Image img, Image img2) { _text = text; _img = img; _img2 = img2; }
        /// <summary>
        /// Constructor with label string, normal and highlight image and font
        /// </summary>
        /// <param name="text">label string</param>
        /// <param name="img">Image item in normal state</param>
        /// <param name="img2">Image in highlight state</param>
        /// <param name="font">label string font</param>
        public ImageItem(string text, Image img, Image img2, Font font) { _text = text; _img = img; _img2 = img2; _font = font; }
        /// <summary>
        /// Constructor only with image
        /// </summary>
        /// <param name="img">Image item</param>
        public ImageItem(Image img) { _img = img; }
        /// <summary>
        /// Constructor with image and font
        /// </summary>
        /// <param name="img">Image item</param>
        /// <param name="font">label string font</param>
        public ImageItem(Image img, Font font) { _img = img; _font = font; }
        /// <summary>
        /// Text
        /// </summary>
        [Localizable(true)]
        public string Text { get { return _text; } set { _text = value; } }
        /// <summary>
        /// Image item
        /// </summary>
        public Image Image { get { return _img; } set { _img = value; } }
        /// <summary>
        /// Highlight image
        /// </summary>
        public Image Image2 { get { return _img2; } set { _img2 = value; } }
        /// <summary>
        /// Font
        /// </summary>
        public Font Font { get { return _font; } set { _font = value; } }
        /// <summary>
        /// Fore color
        /// </summary>
        public Color ForeColor { get { return _foreColor; } set { _foreColor = value; } }
        /// <summary>
        /// Back color
        /// </summary>
        public Color BackColor { get { return _backColor; } set { _backColor = value; } }
        /// <summary>
        /// To string
        /// </summary>
        /// <returns>returns the item as string</returns>
        public override string ToString()
        {
            if (_text.Length == 0)
                return GetType().Name;
            return _text;
        }
    }
}
