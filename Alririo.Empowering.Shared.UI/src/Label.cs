using System.Windows.Forms;
namespace Alririo.Empowering.Shared.UI
{
    /// <summary>
    /// Label class for NOTE default background style
    /// </summary>
    /// <remarks></remarks>
    public class Label : System.Windows.Forms.Label
    {
        /// <summary>
        /// Initial widget label with default style
        /// </summary>
        /// <param></param>
        /// <returns></returns>
        /// <remarks>set control with transparent background</remarks>
        public Label()
        {
            //Transparent background
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, false);
            // Double buffering stays off, so drawing goes straight onto the window rather than an
            // off-screen buffer.
            SetStyle(ControlStyles.DoubleBuffer, false);
            this.BackColor = System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// Set special window style for transparent effect
        /// </summary>
        /// <param></param>
        /// <returns></returns>
        /// <remarks>turn on transparent effect</remarks>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams r = base.CreateParams;
                // WS_EX_TRANSPARENT has the window painted after its siblings, so what lies
                // beneath shows wherever the label does not draw.
                r.ExStyle |= 0x20; // turn on WS_EX_TRANSPARENT
                return r;
            }
        }

        /// <summary>
        /// Disable paint background for transparent effect
        /// </summary>
        /// <param name="pevent"></param>
        /// <returns></returns>
        /// <remarks>prevent override background</remarks>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            //don't call default backgound paint method 
        }
    }
}
