/*
 * A label that draws only its text and lets its parent show through. It adds the WS_EX_TRANSPARENT
 * extended style when the window is created, skips background painting, and runs without double
 * buffering.
 */
namespace Alririo.Empowering.eSettings.Views.Template
{
    using System.Drawing;
    using System.Windows.Forms;

    public class Label : System.Windows.Forms.Label
    {
        private const int WS_EX_TRANSPARENT = 0x20;

        public Label()
        {
            // This style must be set before BackColor is set to Transparent, or WinForms throws.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, false);
            this.SetStyle(ControlStyles.DoubleBuffer, false);
            this.BackColor = Color.Transparent;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= WS_EX_TRANSPARENT;
                return cp;
            }
        }

        /// <summary>
        /// Left empty so nothing fills the background and the parent's pixels stay visible behind
        /// the text.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }
    }
}
