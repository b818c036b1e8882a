/*
 * Shows a status icon next to a text label on the gray bar, with State choosing the icon and the
 * text. MessageString and Text share messageString and push it straight to the label. State and
 * ShowIndicator then show either that message or fixed words, depending on useDefaultMessage.
 * Hiding the indicator moves the label into the icon's place, and OnSizeChanged widens the label
 * to fill what the icon leaves. Setting UseDefaultMessage changes nothing on screen until State or
 * ShowIndicator is set again.
 */
namespace Alririo.Empowering.eSettings.Views.Template
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
    using Alririo.Empowering.Windows.Forms;

	[ToolboxItem(true)]
    public class IndicatorLabel :  Alririo.Empowering.eSettings.Views.GrayBackground 
	{
        private LabelEx stateLabel;
        private PictureBox statePic;

        private bool showIndicator = true;

		private System.ComponentModel.Container components = null;

        public enum StateEnums
        {
            NORMAL = 0,
            ERROR
        }

        private StateEnums state = StateEnums.NORMAL;
        private string messageString = "Message";

        /// <summary>
        /// When true, State writes fixed words such as "Normal" or "Error" in place of
        /// messageString.
        /// </summary>
        private bool useDefaultMessage = false; 

        [CategoryAttribute("Alririo.Empowering")]
        public string MessageString
        {
            get
            {
                return this.messageString;
            }
            set
            {
                this.messageString = value;
                this.stateLabel.Text = this.messageString;
            }
        }

        /// <summary>
        /// Text reads and writes the same messageString as MessageString, so setting either one
        /// updates both.
        /// </summary>
        [CategoryAttribute("Alririo.Empowering")]
        public override string Text
        {
            get
            {
                return this.messageString;
            }
            set
            {
                this.messageString = value;
                this.stateLabel.Text = this.messageString;
            }
        }

        [CategoryAttribute("Alririo.Empowering")]
        public ContentAlignment TextAlign
        {
            get
            {
                return this.stateLabel.TextAlign;
            }
            set
            {
                this.stateLabel.TextAlign = value;
            }
        }

        [CategoryAttribute("Alririo.Empowering")]
        public bool UseDefaultMessage
        {
            get
            {
                return this.useDefaultMessage;
            }
            set
            {
                this.useDefaultMessage = value;
            }
        }

        [CategoryAttribute("Alririo.Empowering")]
        public bool ShowIndicator
        {
            get
            {
                return this.showIndicator;
            }
            // When hidden, the label moves to x=3 over the icon space and the picture hides;
            // showing it again puts both back.
            set
            {
                showIndicator = value;
                if (this.showIndicator == false)
                {
                    this.stateLabel.Location = new Point(3, 0);
                    this.statePic.Visible = false;
                }
                else
                {
                    this.stateLabel.Location = new Point(18, 0);
                    this.statePic.Visible = true;
                }

                // Only puts the custom message back; with default messages on, the label keeps
                // whatever State last wrote.
                if (this.useDefaultMessage == false)
                    this.stateLabel.Text = this.messageString;
            }
        }

        public StateEnums State
        {
            get
            {
                return state;
            }
            set
            {
                state = value;
                // Each case sets text and icon together so they always match. The default case
                // catches values cast from integers outside the enum: it shows the warning icon
                // and text, then throws, with state already holding that value.
                switch (state)
                {
                    case StateEnums.NORMAL:
                        this.stateLabel.Text = this.useDefaultMessage ? "Normal" : this.messageString;
                        this.statePic.Image = IndicatorLabelResources.NormalImage;
                        break;

                    case StateEnums.ERROR:
                        this.stateLabel.Text = this.useDefaultMessage ? "Error" : this.messageString;
                        this.statePic.Image = IndicatorLabelResources.ErrorImage;
                        break;

                    default:
                        this.stateLabel.Text = this.useDefaultMessage ? "Warning" : this.messageString;
                        this.statePic.Image = IndicatorLabelResources.WarningImage;
                        throw new Exception("Unknown state");                        
                }
            }
        }

		/// <summary>
		/// The designer places the label at x=18 and shows the icon, matching ShowIndicator's
		/// default of true.
		/// </summary>
		public IndicatorLabel()
		{
			InitializeComponent();
		}

        /// <summary>
        /// The label gets the width minus 27 with the icon and minus 12 without; the designer's
        /// 102-wide control gives 75, its starting label width. The null checks matter because the
        /// base constructor sets Height, which raises this override before InitializeComponent has
        /// created stateLabel.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            if (this.showIndicator)
            {
                if (this.stateLabel != null)
                    this.stateLabel.Size = new Size(this.Width - 27, this.Height);
            }
            else
            {
                if (this.stateLabel != null)
                    this.stateLabel.Size = new Size(this.Width - 12, this.Height);
            }

            // The base call clamps the height, recomputes the strip width and repaints.
            base.OnSizeChanged(e);
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(IndicatorLabel));
            this.stateLabel = new LabelEx();
            this.statePic = new Alririo.Empowering.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // stateLabel
            // 
            this.stateLabel.BackColor = System.Drawing.Color.Transparent;
            this.stateLabel.Location = new System.Drawing.Point(18, 0);
            this.stateLabel.Name = "stateLabel";
            this.stateLabel.Size = new System.Drawing.Size(75, 16);
            this.stateLabel.TabIndex = 0;
            this.stateLabel.Text = "Normal";
            // 
            // statePic
            // 
            this.statePic.BackColor = System.Drawing.Color.Transparent;
            this.statePic.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.statePic.Image = ((System.Drawing.Image)(resources.GetObject("statePic.Image")));
            this.statePic.Location = new System.Drawing.Point(2, 0);
            this.statePic.Name = "statePic";
            this.statePic.Size = new System.Drawing.Size(16, 16);
            this.statePic.TabIndex = 1;
            this.statePic.TabStop = false;
            // 
            // IndicatorLabel
            // 
            this.Controls.Add(this.statePic);
            this.Controls.Add(this.stateLabel);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Location = new System.Drawing.Point(0, 1);
            this.Name = "IndicatorLabel";
            this.Size = new System.Drawing.Size(102, 16);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
