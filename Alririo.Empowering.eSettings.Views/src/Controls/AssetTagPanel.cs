/*
 * A user control that shows a caption, an asset tag value and an edit button, and passes the
 * button's click on to subscribers through EditButtonClick. InitializeComponent loads almost every
 * property of the four child controls from this type's resources and hooks up the button click and
 * the panel's Layout event. On each layout pass the handler pins the button to the right edge,
 * shortens the value to fit before the button while the button is enabled, and puts the value
 * beside the caption, centered on it vertically. TagText and EditButtonEnabled both change the
 * button's state, and whichever runs last decides it.
 */
namespace Alririo.Empowering.eSettings.Views.Controls
{
    using System;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using log4net;

    using Alririo.Empowering.Windows.Forms;
    
    /// <summary>
    /// Shows the asset tag next to its caption, with an edit button pinned to the right edge.
    /// </summary>
    public class AssetTagPanel : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The logger is keyed by the class's short name, not its full name.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(AssetTagPanel).Name);

        private System.Windows.Forms.GroupBox assetTagSeparator;
        private Alririo.Empowering.Windows.Forms.Button assetTagEdit;
        private Alririo.Empowering.Windows.Forms.Label description;
        private System.Windows.Forms.Label assetTagValue;
        /// <summary>
        /// These are pixel sizes used by the Layout handler: the gap after the caption, the gap
        /// before the button, and the fixed height given to a shortened value.
        /// </summary>
        private static readonly int valueOffset = 10;
        private static readonly int editButtonOffset = 6;
        private static readonly int valueHeight = 20;

        private static readonly int xorigin = 0;
        private static readonly int yorigin = 29;

        /// <summary>
        /// Only TagText reads this, so it must be set before the tag text for the button to stay.
        /// </summary>
        private bool assetTagEditEnabledAlways = false;

        #region Event Related Functions
        [System.ComponentModel.Category("Action")]
        public event EventHandler EditButtonClick;
        #endregion
        
        private System.ComponentModel.Container components = null;

        public AssetTagPanel()
        {
            this.InitializeComponent();
        }

        public string TagText
        {
            // A non-blank tag hides and disables the edit button unless AssetTagEditEnabledAlways
            // was already set. Null, empty or all-space text leaves the button as it is. Only
            // EditButtonEnabled shows it again.
            set
            {
                this.assetTagValue.Text = value;
                logger.Info( String.Format("Asset tag set to ]{0}[", value) );
                if (!assetTagEditEnabledAlways && (this.assetTagValue.Text != null) && (this.assetTagValue.Text.Trim().Length > 0 ) )
                {
                    this.assetTagEdit.Enabled = false;
                    this.assetTagEdit.Visible = false;
                }
            }
        }

        /// <summary>
        /// Because the Layout handler shortens the value only while the button is enabled, this
        /// setter also decides whether a long value is cut to fit.
        /// </summary>
        public bool EditButtonEnabled
        {
            set
            {
                this.assetTagEdit.Visible = value;
                this.assetTagEdit.Enabled = value; 
            }
        }

        public bool AssetTagEditEnabledAlways
        {
            get
            {
                return this.assetTagEditEnabledAlways;
            }
            set
            {
                this.assetTagEditEnabledAlways = value;
            }
        }

        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Most properties come from this type's resources, keyed as "controlName.Property", while
        /// the colors are set in code. Layout is suspended while the children are added, and
        /// resumed without forcing a layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            ResourceManager resources = new ResourceManager(typeof(AssetTagPanel));
            this.assetTagSeparator = new System.Windows.Forms.GroupBox();
            this.assetTagEdit = new Alririo.Empowering.Windows.Forms.Button();
            this.description = new Alririo.Empowering.Windows.Forms.Label();
            this.assetTagValue = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // assetTagSeparator
            // 
            this.assetTagSeparator.AccessibleDescription = resources.GetString("assetTagSeparator.AccessibleDescription");
            this.assetTagSeparator.AccessibleName = resources.GetString("assetTagSeparator.AccessibleName");
            this.assetTagSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("assetTagSeparator.Anchor")));
            this.assetTagSeparator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("assetTagSeparator.BackgroundImage")));
            this.assetTagSeparator.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("assetTagSeparator.Dock")));
            this.assetTagSeparator.Enabled = ((bool)(resources.GetObject("assetTagSeparator.Enabled")));
            this.assetTagSeparator.Font = ((System.Drawing.Font)(resources.GetObject("assetTagSeparator.Font")));
            this.assetTagSeparator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("assetTagSeparator.ImeMode")));
            this.assetTagSeparator.Location = ((System.Drawing.Point)(resources.GetObject("assetTagSeparator.Location")));
            this.assetTagSeparator.Name = "assetTagSeparator";
            this.assetTagSeparator.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("assetTagSeparator.RightToLeft")));
            this.assetTagSeparator.Size = ((System.Drawing.Size)(resources.GetObject("assetTagSeparator.Size")));
            this.assetTagSeparator.TabIndex = ((int)(resources.GetObject("assetTagSeparator.TabIndex")));
            this.assetTagSeparator.TabStop = false;
            this.assetTagSeparator.Text = resources.GetString("assetTagSeparator.Text");
            this.assetTagSeparator.Visible = ((bool)(resources.GetObject("assetTagSeparator.Visible")));
            // 
            // assetTagEdit
            // 
            this.assetTagEdit.AccessibleDescription = resources.GetString("assetTagEdit.AccessibleDescription");
            this.assetTagEdit.AccessibleName = resources.GetString("assetTagEdit.AccessibleName");
            this.assetTagEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("assetTagEdit.Anchor")));
            this.assetTagEdit.AutoResizeWithText = true;
            this.assetTagEdit.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
            this.assetTagEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("assetTagEdit.BackgroundImage")));
            this.assetTagEdit.ButtonIcon = null;
            this.assetTagEdit.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(206)), ((System.Byte)(229)), ((System.Byte)(241)));
            this.assetTagEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("assetTagEdit.Dock")));
            this.assetTagEdit.Enabled = ((bool)(resources.GetObject("assetTagEdit.Enabled")));
            this.assetTagEdit.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("assetTagEdit.FlatStyle")));
            this.assetTagEdit.Font = ((System.Drawing.Font)(resources.GetObject("assetTagEdit.Font")));
            this.assetTagEdit.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.assetTagEdit.Image = ((System.Drawing.Image)(resources.GetObject("assetTagEdit.Image")));
            this.assetTagEdit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("assetTagEdit.ImageAlign")));
            this.assetTagEdit.ImageIndex = ((int)(resources.GetObject("assetTagEdit.ImageIndex")));
            this.assetTagEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("assetTagEdit.ImeMode")));
            this.assetTagEdit.Location = ((System.Drawing.Point)(resources.GetObject("assetTagEdit.Location")));
            this.assetTagEdit.Name = "assetTagEdit";
            this.assetTagEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("assetTagEdit.RightToLeft")));
            this.assetTagEdit.Size = ((System.Drawing.Size)(resources.GetObject("assetTagEdit.Size")));
            this.assetTagEdit.TabIndex = ((int)(resources.GetObject("assetTagEdit.TabIndex")));
            this.assetTagEdit.Text = resources.GetString("assetTagEdit.Text");
            this.assetTagEdit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("assetTagEdit.TextAlign")));
            this.assetTagEdit.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.assetTagEdit.Visible = ((bool)(resources.GetObject("assetTagEdit.Visible")));
            this.assetTagEdit.Click += new System.EventHandler(this.assetTagEdit_Click);
            // 
            // description
            // 
            this.description.AccessibleDescription = resources.GetString("description.AccessibleDescription");
            this.description.AccessibleName = resources.GetString("description.AccessibleName");
            this.description.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("description.Anchor")));
            this.description.AutoSize = ((bool)(resources.GetObject("description.AutoSize")));
            this.description.BackColor = System.Drawing.Color.Transparent;
            this.description.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("description.Dock")));
            this.description.DrawLine = false;
            this.description.Enabled = ((bool)(resources.GetObject("description.Enabled")));
            this.description.Font = ((System.Drawing.Font)(resources.GetObject("description.Font")));
            this.description.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
            this.description.Image = ((System.Drawing.Image)(resources.GetObject("description.Image")));
            this.description.Image2 = null;
            this.description.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("description.ImageAlign")));
            this.description.ImageCount = 0;
            this.description.ImageIndex = ((int)(resources.GetObject("description.ImageIndex")));
            this.description.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("description.ImeMode")));
            this.description.Location = ((System.Drawing.Point)(resources.GetObject("description.Location")));
            this.description.Name = "description";
            this.description.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("description.RightToLeft")));
            this.description.Size = ((System.Drawing.Size)(resources.GetObject("description.Size")));
            this.description.TabIndex = ((int)(resources.GetObject("description.TabIndex")));
            this.description.Text = resources.GetString("description.Text");
            this.description.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("description.TextAlign")));
            this.description.Visible = ((bool)(resources.GetObject("description.Visible")));
            // 
            // assetTagValue
            // 
            this.assetTagValue.AccessibleDescription = resources.GetString("assetTagValue.AccessibleDescription");
            this.assetTagValue.AccessibleName = resources.GetString("assetTagValue.AccessibleName");
            this.assetTagValue.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("assetTagValue.Anchor")));
            this.assetTagValue.AutoSize = ((bool)(resources.GetObject("assetTagValue.AutoSize")));
            this.assetTagValue.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
            this.assetTagValue.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("assetTagValue.Dock")));
            this.assetTagValue.Enabled = ((bool)(resources.GetObject("assetTagValue.Enabled")));
            this.assetTagValue.Font = ((System.Drawing.Font)(resources.GetObject("assetTagValue.Font")));
            this.assetTagValue.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
            this.assetTagValue.Image = ((System.Drawing.Image)(resources.GetObject("assetTagValue.Image")));
            this.assetTagValue.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("assetTagValue.ImageAlign")));
            this.assetTagValue.ImageIndex = ((int)(resources.GetObject("assetTagValue.ImageIndex")));
            this.assetTagValue.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("assetTagValue.ImeMode")));
            this.assetTagValue.Location = ((System.Drawing.Point)(resources.GetObject("assetTagValue.Location")));
            this.assetTagValue.Name = "assetTagValue";
            this.assetTagValue.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("assetTagValue.RightToLeft")));
            this.assetTagValue.Size = ((System.Drawing.Size)(resources.GetObject("assetTagValue.Size")));
            this.assetTagValue.TabIndex = ((int)(resources.GetObject("assetTagValue.TabIndex")));
            this.assetTagValue.Text = resources.GetString("assetTagValue.Text");
            this.assetTagValue.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("assetTagValue.TextAlign")));
            this.assetTagValue.Visible = ((bool)(resources.GetObject("assetTagValue.Visible")));
            // 
            // this
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.assetTagEdit);
            this.Controls.Add(this.description);
            this.Controls.Add(this.assetTagValue);
            this.Controls.Add(this.assetTagSeparator);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "AssetTagPanel";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.AssetTagPanel_Layout);
            this.ResumeLayout(false);

        }
        #endregion

        #region Event Handler Delegates
        private void assetTagEdit_Click(object sender, System.EventArgs e)
        {
            // The event is null when no one has subscribed. The sender passed on is the button,
            // not the panel.
            if (this.EditButtonClick != null)
            {
                this.EditButtonClick(sender, e);
            }
        }
        #endregion

        private void AssetTagPanel_Layout(object sender, LayoutEventArgs e)
        {
            logger.Info("asset tag layout event");

            // resize the asset tag value
            this.assetTagValue.AutoSize = true;
            // AutoSize is turned back on every pass, so a value shortened by an earlier pass grows
            // back to its text before the width check below.
            this.assetTagValue.TextAlign = ContentAlignment.MiddleLeft;
            // The EndsWith check makes repeated layout passes add the trailing space only once.
            // After a layout pass, Text holds one more character than TagText set.
            if (!this.assetTagValue.Text.EndsWith(" "))
            {
                this.assetTagValue.Text += " ";
            }

            //// move the edit button
            //// it's fixed size
            this.assetTagEdit.Location = new System.Drawing.Point(this.Size.Width - this.assetTagEdit.Size.Width, this.assetTagEdit.Location.Y);
            
            // The value is shortened only while the button is enabled. With the button disabled, a
            // long value may run under it.
            if (this.assetTagEdit.Enabled)
            {

                logger.Info( String.Format( "Asset Tag Edit button state: {0}, visible {1}", this.assetTagEdit.Enabled, this.assetTagEdit.Visible ) );
                logger.Info("resizing the asset tag value field");
                // This is the room left before the button, less a 6 px gap. A button at X=225 and
                // a value at X=100 give 119 px.
                int owidth = this.assetTagEdit.Location.X - this.assetTagValue.Location.X - editButtonOffset;
                if (this.assetTagValue.Size.Width > owidth)
                {
                    // AutoSize is switched off first, or the label would size itself back to fit
                    // its text and undo the new width.
                    this.assetTagValue.AutoSize = false;
                    this.assetTagValue.Size = new System.Drawing.Size(owidth, valueHeight);
                }
            }

            // center align the asset tag value
            int ycenter = this.description.Location.Y + (this.description.Size.Height / 2);
            // The value sits 10 px right of the caption and is centered on the caption's vertical
            // middle.
            this.assetTagValue.Location = new System.Drawing.Point(this.description.Location.X + this.description.Size.Width + valueOffset, ycenter - (this.assetTagValue.Size.Height / 2));
        }


    }
}
