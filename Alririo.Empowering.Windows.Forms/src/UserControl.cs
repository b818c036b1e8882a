/*
 * Base panel that paints its own theme-coloured background and one-pixel border on every
 * background paint. The constructor applies the designer defaults, then replaces the back colour
 * and picks the border colour according to Common.AppearanceChange. The border colour is static,
 * so all instances share the scheme chosen by the most recent construction.
 */
namespace Alririo.Empowering.Windows.Forms
{
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;

    public class UserControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.Name = "UserControl";
            this.Size = new System.Drawing.Size(592, 80);
            this.ResumeLayout(false);

        }

        #endregion

        // construction
        public UserControl()
        {
            InitializeComponent();
            if (Common.AppearanceChange != Common.ModelEnum.Aspire)
            {
                base.BackColor = Color.FromArgb(194, 207, 218);
                stdBorderColor = Color.FromArgb(136, 158, 178);
            }
            else
            {
                base.BackColor = Color.FromArgb(242, 242, 242);
                stdBorderColor = Color.FromArgb(80, 147, 31);
            }

            this.Name = "UserControl";
            this.Size = new System.Drawing.Size(592, 80);
        }

        private static Color stdBorderColor = Color.Empty;

        // override OnPaintBackground
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            try
            {
                // avoid flicker
                using (Brush g = new SolidBrush(this.BackColor))
                {
                    // A GDI+ ExternalException from the fill is swallowed, so a failed background
                    // paint still goes on to draw the border.
                    try
                    {
                        pevent.Graphics.FillRectangle(g, this.ClientRectangle);
                    }
                    catch (System.Runtime.InteropServices.ExternalException)
                    {

                    }
                }
            }
            catch (System.Runtime.InteropServices.ExternalException el)
            {
                int merror = System.Runtime.InteropServices.Marshal.GetLastWin32Error();
            }
            // Draw the border because repaint by other form cause border repaint by itself
            using (Pen pen = new Pen(stdBorderColor))
            {
                // Width and height are reduced by one because the pen covers one more pixel than
                // the size given; on a 592x80 client the lines fall on x 0 and 591 and on y 0 and
                // 79.
                pevent.Graphics.DrawRectangle(pen, this.ClientRectangle.Left, this.ClientRectangle.Top, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
            }
        }
    }
}
