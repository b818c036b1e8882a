/*
 * A dialog base class with two buttons. The constructor builds a left and a right button anchored
 * to the bottom-right corner. Their Click events are forwarded to the public
 * leftButtonClickHandler and rightButtonClickHandler events, which throw if nobody has subscribed.
 * OnResize moves both buttons on every size change. The Enable, Visible and Label properties read
 * and write each button's Enabled, Visible and Text directly, so subscribers should be attached
 * before the dialog is shown.
 */
namespace Alririo.Empowering.Shared.UI
{
    using Alririo.Empowering.Windows.Forms;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Text;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Button = Alririo.Empowering.Windows.Forms.Button;

    public class DialogTemplate : Dialog
    {
        private Container components;
        /// <summary>
        /// Backing delegate for leftButtonClickHandler. The Synchronized accessors lock on the
        /// instance, so concurrent add and remove calls are serialized.
        /// </summary>
        private EventHandler leftButtonClick;
        protected Button leftButton;
        private EventHandler rightButtonClick;
        protected Button rightButton;

        [Category("Action")]
        public event EventHandler leftButtonClickHandler
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.leftButtonClick += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.leftButtonClick -= value;
            }
        }

        [Category("Action")]
        public event EventHandler rightButtonClickHandler
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.rightButtonClick += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.rightButtonClick -= value;
            }
        }

        public DialogTemplate()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The right button gets TabIndex 1 and the left gets 2, so tabbing reaches the right
        /// button first even though it sits further right.
        /// </summary>
        private void InitializeComponent()
        {
            this.leftButton = new Button();
            this.rightButton = new Button();
            base.SuspendLayout();
            this.leftButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.leftButton.AutoResizeWithText = true;
            this.leftButton.BackColor = Color.FromArgb(0xe8, 0xed, 0xf2);
            this.leftButton.ButtonIcon = null;
            this.leftButton.DisableTextColor = Color.FromArgb(0xce, 0xe5, 0xf1);
            this.leftButton.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            this.leftButton.ForeColor = Color.FromArgb(0xff, 0xff, 0xff);
            this.leftButton.Location = new Point(0xd4, 0xaf);
            this.leftButton.Name = "leftButton";
            this.leftButton.Size = new Size(0x69, 30);
            this.leftButton.TabIndex = 2;
            this.leftButton.TextRendering = TextRenderingHint.SystemDefault;
            this.leftButton.UseVisualStyleBackColor = false;
            this.leftButton.Click += new EventHandler(this.leftButton_Click);
            this.rightButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.rightButton.AutoResizeWithText = true;
            this.rightButton.BackColor = Color.FromArgb(0xe8, 0xed, 0xf2);
            this.rightButton.ButtonIcon = null;
            this.rightButton.DisableTextColor = Color.FromArgb(0xce, 0xe5, 0xf1);
            this.rightButton.Font = new Font("Arial", 12f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            this.rightButton.ForeColor = Color.FromArgb(0xff, 0xff, 0xff);
            this.rightButton.Location = new Point(0x142, 0xaf);
            this.rightButton.Name = "rightButton";
            this.rightButton.Size = new Size(0x69, 30);
            this.rightButton.TabIndex = 1;
            this.rightButton.TextRendering = TextRenderingHint.SystemDefault;
            this.rightButton.UseVisualStyleBackColor = false;
            this.rightButton.Click += new EventHandler(this.rightButton_Click);
            base.AutoScaleBaseSize = new Size(5, 15);
            base.ClientSize = new Size(0x1be, 0xe7);
            base.Controls.Add(this.rightButton);
            base.Controls.Add(this.leftButton);
            base.MinimumSize = new Size(0x1b4, 0xe7);
            base.Name = "DialogTemplate";
            this.Text = "test";
            base.Controls.SetChildIndex(this.leftButton, 0);
            base.Controls.SetChildIndex(this.rightButton, 0);
            base.ResumeLayout(false);
        }

        private void leftButton_Click(object sender, EventArgs e)
        {
            // A click with no subscriber throws instead of being ignored, so every dialog that
            // shows the left button must attach a handler.
            if (this.leftButtonClick == null)
            {
                throw new Exception("ERROR: Don't know how to handle Left button click event");
            }
            this.leftButtonClick(sender, e);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // This guard skips positioning when a resize runs before InitializeComponent has
            // assigned the buttons.
            if ((this.rightButton != null) && (this.leftButton != null))
            {
                // Uses the outer Width and Height, not ClientSize. For example, with Width 450,
                // Height 260 and a 105x30 button, X = 450 - 15 - 105 = 330 and Y = 260 - 33 - 30 =
                // 197.
                this.rightButton.Location = new Point((base.Width - 15) - this.rightButton.Width, (base.Height - 0x21) - this.rightButton.Height);
                // The left button sits 5 pixels left of the right one on the same row. Continuing
                // the example, X = 330 - 5 - 105 = 220.
                this.leftButton.Location = new Point((this.rightButton.Location.X - 5) - this.leftButton.Width, this.rightButton.Location.Y);
            }
            // Repaints the whole dialog immediately after each resize, not just when it is next
            // invalidated.
            this.Refresh();
        }

        /// <summary>
        /// The right button follows the same rule: an unsubscribed click raises an exception.
        /// </summary>
        private void rightButton_Click(object sender, EventArgs e)
        {
            if (this.rightButtonClick == null)
            {
                throw new Exception("ERROR: Don't know how to handle Right button click event");
            }
            this.rightButtonClick(sender, e);
        }

        [Category("AlririoEmpowering")]
        public bool LeftButtonEnable
        {
            get
            {
                return this.leftButton.Enabled;
            }
            set
            {
                this.leftButton.Enabled = value;
            }
        }

        [Category("AlririoEmpowering")]
        public bool LeftButtonVisible
        {
            get
            {
                return this.leftButton.Visible;
            }
            set
            {
                this.leftButton.Visible = value;
            }
        }

        /// <summary>
        /// Localizable lets the designer store a separate label for each culture; the value is
        /// written straight to the left button's Text.
        /// </summary>
        [Category("AlririoEmpowering"), Localizable(true)]
        public string LeftButtonLabel
        {
            get
            {
                return this.leftButton.Text;
            }
            set
            {
                this.leftButton.Text = value;
            }
        }

        [Localizable(true), Category("AlririoEmpowering")]
        public string RightButtonLabel
        {
            get
            {
                return this.rightButton.Text;
            }
            set
            {
                this.rightButton.Text = value;
            }
        }

        [Category("AlririoEmpowering")]
        public bool RightButtonEnable
        {
            get
            {
                return this.rightButton.Enabled;
            }
            set
            {
                this.rightButton.Enabled = value;
            }
        }

        [Category("AlririoEmpowering")]
        public bool RightButtonVisible
        {
            get
            {
                return this.rightButton.Visible;
            }
            set
            {
                this.rightButton.Visible = value;
            }
        }
    }
}
