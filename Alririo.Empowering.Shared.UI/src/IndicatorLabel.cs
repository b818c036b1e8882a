/*
 * Shows a small status indicator on the gray three-part background: a 16-pixel picture box on the
 * left and a label holding a message. Setting State swaps the picture for the normal or error
 * image and shows either a fixed word or the stored message, depending on UseDefaultMessage.
 * MessageString and Text write the same field and push it straight to the label. ShowIndicator
 * hides the picture and moves the label left, and OnSizeChanged keeps the label width tied to the
 * control width.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Alririo.Empowering.Windows.Forms;

namespace Alririo.Empowering.Shared.UI
{
	/// <summary>
	/// Summary description for IndicatorLabel.
	/// </summary>
	[ToolboxItem(true)]
	public class IndicatorLabel : GrayBackground
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label stateLabel;
		private System.Windows.Forms.PictureBox statePic;	
		public enum StateEnums{
			NORMAL,
			ERROR,
		}
		private StateEnums state = StateEnums.NORMAL;
		private bool showIndicator = true;
		private string messageString = "Message";
		/// <summary>
		/// When true, State shows "Normal" or "Error" instead of messageString, and ShowIndicator
		/// leaves the label text untouched.
		/// </summary>
		private bool useDefaultMessage = false;

		[Category("Alririo.Empowering")]
		public string MessageString
		{
			get
			{
			    return messageString;
			}
			set
			{
				messageString = value;
				stateLabel.Text = messageString;		
			} 
		}

		[Category("Alririo.Empowering")]
		public override string Text
		{
			get
			{
				return messageString;
			}
			set
			{
				messageString = value;
                stateLabel.Text = messageString; 
			}
		}

		[Category("Alririo.Empowering")]
		public ContentAlignment TextAlign
		{
			get
			{
				return stateLabel.TextAlign;
			}
			set
			{
				stateLabel.TextAlign = value;
			}
		}

		[Category("Alririo.Empowering")]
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
		[Category("Alririo.Empowering")]
		public bool ShowIndicator
		{
			get
			{
				return showIndicator;
			}
			set
			{
				showIndicator = value;
				// With the indicator hidden the label starts at x=3; with it shown the label
				// starts at x=18, just right of the 16-pixel picture placed at x=2.
				if (!showIndicator)
				{
					stateLabel.Location = new Point(3,0);
					statePic.Visible = false;
				}
				else
				{
					stateLabel.Location = new Point(18,0);
					statePic.Visible = true;
				}
				if (!useDefaultMessage)
				{
					stateLabel.Text = messageString;
				}
			}
		}

		public StateEnums State
		{
			get
			{
				return this.state;
			}
			set
			{
				this.state = value;
				switch (state){
					case StateEnums.NORMAL:
						stateLabel.Text = useDefaultMessage?"Normal":messageString;
						statePic.Image = IndicatorLabelResources.NormalImage;
						break;
					case StateEnums.ERROR:
						stateLabel.Text = useDefaultMessage?"Error":messageString;
						statePic.Image = IndicatorLabelResources.ErrorImage;
						break;
					default:
						stateLabel.Text = useDefaultMessage?"Warning":messageString;
						statePic.Image = IndicatorLabelResources.WarningImage;
						throw new Exception("Unknown state");
				}
			}
		}

		public IndicatorLabel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// The label keeps 27 pixels of the width free when the picture is shown and 12 when it is
		/// hidden. For example, the default width of 102 minus 27 gives the 75-pixel label width
		/// set in InitializeComponent.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			if (showIndicator)
			{
				// The null check is needed because the GrayBackground constructor changes the size
				// before this class's InitializeComponent has created stateLabel, and that size
				// change already reaches this override.
				if (this.stateLabel != null)
				{
					this.stateLabel.Size = new Size(this.Width - 27, this.Height);
				}
			}
			else 
			{
				if (this.stateLabel != null)
				{
					this.stateLabel.Size = new Size(this.Width - 12, this.Height);
				}
			}
			base.OnSizeChanged(e);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(IndicatorLabel));
			this.stateLabel = new System.Windows.Forms.Label();
			this.statePic = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// stateLabel
			// 
			this.stateLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(162)), ((System.Byte)(173)), ((System.Byte)(186)));
			this.stateLabel.Location = new System.Drawing.Point(18, 0);
			this.stateLabel.Name = "stateLabel";
			this.stateLabel.Size = new System.Drawing.Size(75, 16);
			this.stateLabel.TabIndex = 0;
			this.stateLabel.Text = "Normal";
			this.stateLabel.Click += new System.EventHandler(this.stateLabel_Click);
			// 
			// statePic
			// 
			this.statePic.BackColor = System.Drawing.Color.Transparent;
			this.statePic.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.statePic.Image = ((System.Drawing.Image)(resources.GetObject("statePic.Image")));
			this.statePic.Location = new System.Drawing.Point(2,0);
			this.statePic.Name = "statePic";
			this.statePic.Size = new System.Drawing.Size(16, 16);
			this.statePic.TabIndex = 1;
			this.statePic.TabStop = false;
			// 
			// IndicatorLabel
			// 
			this.Controls.Add(this.statePic);
			this.Controls.Add(this.stateLabel);
			this.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.ForeColor = System.Drawing.Color.White;
			this.Location = new System.Drawing.Point(0, 1);
			this.Name = "IndicatorLabel";
			this.Size = new System.Drawing.Size(102, 16);
			this.ResumeLayout(false);
		}
		#endregion

		#region Eventhandler 
		private void stateLabel_Click(object sender, EventArgs e)
		{

		}
		#endregion

	}
}
