/*
 * The same transparent, text-only label with double buffering turned on. UpdateStyles applies the
 * style changes at once, and the WS_EX_TRANSPARENT style is added when the window is created.
 */
namespace Alririo.Empowering.eSettings.Views.Template
{
    using System.Drawing;
    using System.Windows.Forms;

    public class LabelEx : System.Windows.Forms.Label
    {
        private const int WS_EX_TRANSPARENT = 0x20;

        public LabelEx()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, false);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            // Applies the new style bits to the control before BackColor becomes Transparent,
            // which needs SupportsTransparentBackColor to be set already.
            this.UpdateStyles();
            this.BackColor = Color.Transparent;
        }

        /// <summary>
        /// An empty override, so no background is drawn under the text.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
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
    }
}
