using System.Windows.Forms;
namespace Alririo.Empowering.Shared.UI
{
	/// <summary>
	/// label class for NOTE feature style
	/// </summary>
	public class LabelEx : System.Windows.Forms.Label
	{
		/// <summary>
		/// Init label with note feature style
		/// </summary>
		/// <param></param>
		/// <returns></returns>
        /// <remarks>initial style and background</remarks>
		public LabelEx()
		{
			//Internally set through the (protected) SetStyle method.
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			// This is the same transparency setup as Label, but with double buffering on.
			this.SetStyle(ControlStyles.AllPaintingInWmPaint,false);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			// UpdateStyles applies the new styles to a window handle that already exists.
			this.UpdateStyles( );

			// This must follow SupportsTransparentBackColor, or BackColor rejects Transparent.
			this.BackColor = System.Drawing.Color.Transparent;
		}

        /// <summary>
        /// Set special window style for transparent effect
        /// </summary>
        /// <param></param>
        /// <returns></returns>
        /// <remarks>turn on transparent effect</remarks>
		protected override System.Windows.Forms.CreateParams CreateParams
		{
			get
			{ 
				CreateParams p = base.CreateParams;
				// CreateParams is read each time the handle is created, so the style holds across
				// handle re-creation.
				p.ExStyle |= 0x20; // turn on WS_EX_TRANSPARENT
				return p;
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
