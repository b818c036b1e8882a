/*
 * Combines an image, a name label and an indicator label into a clickable status tile, with
 * pass-through properties for each child's value. Clicks on the image or the name are forwarded
 * through ClickHandler with the clicked child as sender; the indicator label has no click wiring.
 * The indicator is switched on in the constructor after designer setup and starts in the NORMAL
 * state.
 */
namespace Alririo.Empowering.eSettings.Views
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
    using System.Resources;
    
    using Alririo.Empowering.Windows.Forms;
    using Alririo.Empowering.Windows;

	public class StatusBlock : Alririo.Empowering.Windows.Forms.UserControl
    {
        private System.Windows.Forms.PictureBox itemPic;
        private System.Windows.Forms.Label itemName;
        private Alririo.Empowering.Shared.UI.IndicatorLabel indicatorLabel1;
		private System.Drawing.Color normalColor = Color.FromArgb(76, 148, 77);
		private System.Drawing.Color errorColor = Color.Red;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        
        public StatusBlock()
        {
            // This call is required by the Windows.Forms Designer.
			InitializeComponent();
            // This runs after InitializeComponent so the indicator control already exists; the
            // designer code never sets ShowIndicator itself.
            indicatorLabel1.ShowIndicator = true;
        }

        /// <summary>
        /// Reads and writes the indicator label's state directly, with no copy kept in this
        /// control.
        /// </summary>
        public Alririo.Empowering.Shared.UI.IndicatorLabel.StateEnums State
        {
            get
            {
                return indicatorLabel1.State;
            }
            set
            {
                indicatorLabel1.State = value;
            }
        }

        public System.Drawing.Image ItemImage
        {
            get
            {
                return itemPic.Image;
            }
            set
            {
                itemPic.Image = value;
            }
        }

        /// <summary>
        /// Marked localizable so a name set in the designer can be stored per culture; any assigned
        /// value replaces the default text.
        /// </summary>
        [Localizable(true)]
        public String ItemName
        {
            get
            {
                return this.itemName.Text;
            }
            set
            {
                this.itemName.Text = value;
            }
        }
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.itemPic = new System.Windows.Forms.PictureBox();
            this.itemName = new System.Windows.Forms.Label();
            this.indicatorLabel1 = new Alririo.Empowering.Shared.UI.IndicatorLabel();
            this.SuspendLayout();
            // 
            // itemPic
            // 
            this.itemPic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.itemPic.Location = new System.Drawing.Point(0, 0);
            this.itemPic.Name = "itemPic";
            this.itemPic.Size = new System.Drawing.Size(48, 48);
            this.itemPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.itemPic.TabIndex = 34;
            this.itemPic.TabStop = false;
            this.itemPic.Click += new System.EventHandler(this.Status_Click);
            // 
            // itemName
            // 
            this.itemName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.itemName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.itemName.Location = new System.Drawing.Point(56, 0);
            this.itemName.Name = "itemName";
            this.itemName.Size = new System.Drawing.Size(120, 16);
            this.itemName.TabIndex = 35;
            this.itemName.Text = "Memory Usage";
            this.itemName.Click += new System.EventHandler(this.Status_Click);
            // 
            // indicatorLabel1
            // 
            this.indicatorLabel1.BackColor = System.Drawing.Color.Transparent;
            this.indicatorLabel1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.indicatorLabel1.ForeColor = System.Drawing.Color.White;
            this.indicatorLabel1.Location = new System.Drawing.Point(56, 22);
            this.indicatorLabel1.Name = "indicatorLabel1";
            this.indicatorLabel1.Size = new System.Drawing.Size(81, 16);
            this.indicatorLabel1.State = Alririo.Empowering.Shared.UI.IndicatorLabel.StateEnums.NORMAL;
            this.indicatorLabel1.TabIndex = 0;
            // 
            // StatusBlock
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.indicatorLabel1);
            this.Controls.Add(this.itemName);
            this.Controls.Add(this.itemPic);
            this.Name = "StatusBlock";
            this.Size = new System.Drawing.Size(184, 64);
            this.ResumeLayout(false);

        }
		#endregion
		
		#region Events
        [Category("Action"), Description("Occurs when clicked on.")]
        public event System.EventHandler ClickHandler;

        /// <summary>
        /// The image and the name label share this handler, so sender is whichever child was
        /// clicked, not this control. With no subscriber the click throws instead of being ignored.
        /// </summary>
        private void Status_Click(object sender, System.EventArgs e)
        {
            if (ClickHandler == null)
            {
                throw new Exception("No click handler connected");
            }
            else
            {
                this.ClickHandler(sender, e);
            }
        }
		#endregion
	}
}
