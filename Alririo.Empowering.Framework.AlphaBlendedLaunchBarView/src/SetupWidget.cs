/*
 * A localized setup dialog in which the user ticks item IDs in a checked list, built on
 * DialogTemplate and driven by a presenter through ISetupView. The presenter fills the list with
 * AddItem and reads or sets each tick by index. Pressing OK hands control to the presenter's
 * Setup_WidgetConfig, which can keep the dialog open for another pass, and Cancel disposes it. The
 * constructor must run InitializeComponent before it sets the localized texts, because that call
 * creates the controls those texts go into.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Alririo.Empowering.Windows.Forms;
using Alririo.Empowering.Shared.UI;
using Alririo.Empowering.Framework.Presenter;
using Alririo.Empowering.Framework.Shared;
using Common = Alririo.Empowering.Framework.Shared.Common;

namespace Alririo.Empowering.Framework.AlphaBlendedLaunchBarView
{
	/// <summary>
	/// Summary description for SetupWidget.
	/// </summary>
	public class SetupWidget : DialogTemplate, ISetupView
	{
		private System.ComponentModel.Container components;
        private Alririo.Empowering.Windows.Forms.CheckedListBox checkedListBox;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// GetString looks keys up for the current UI culture, so the texts and the window title
        /// matched in the constructor follow the user's language.
        /// </summary>
        private ResourceManager stringManager = new ResourceManager("Alririo.Empowering.Framework.AlphaBlendedLaunchBarView.Resources.locales.strings", System.Reflection.Assembly.GetExecutingAssembly());

		private IFrameworkPresenter presenter;

        /// <summary>
        /// Returns the form itself, so the presenter can use this dialog as the owner of any window
        /// it opens.
        /// </summary>
        public IWin32Window DialogOwner
        {
            get { return this; }
        }

        public Alririo.Empowering.Windows.Forms.CheckedListBox CheckedListBox
        {
            get { return checkedListBox; }
            set { checkedListBox = value; }
        }

		/// <summary>
		/// Title, hint and button labels come from the localized strings resource and replace the
		/// designer text.
		/// </summary>
		public SetupWidget(IFrameworkPresenter p)
		{
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // label1 and the buttons only exist after this call, so the text assignments below
            // would throw NullReferenceException if they ran first.
            InitializeComponent();

			this.presenter = p;
			TopMost = false;
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = stringManager.GetString("SETUP");
			label1.Text= stringManager.GetString("SETUPHINT");
			this.LeftButtonLabel= stringManager.GetString("OK");
			this.RightButtonLabel=stringManager.GetString("CANCEL");

			// The Prime_CM appearance uses a black hint; other models use the same dark blue as
			// the list text.
			label1.ForeColor = (Common.AppearanceChange == Common.ModelEnum.Prime_CM)? Color.Black : Color.FromArgb(3, 62, 104);

			// Checked once, at construction. The dialog stays on top only if a window with the
			// localized password center title exists then; opening that window later has no
			// effect.
			if(Win32.FindWindow(null, stringManager.GetString("PWDCENTERTITLE"))!=IntPtr.Zero)
			{
				this.TopMost = true;
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never assigns components, so here it stays null and only
				// base.Dispose runs.
				if (components != null) 
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Each SetChildIndex call moves its control to index 0, so the last one, checkedListBox,
		/// ends up in front of the label and both buttons.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupWidget));
            this.checkedListBox = new Alririo.Empowering.Windows.Forms.CheckedListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // leftButton
            // 
            this.leftButton.AccessibleDescription = null;
            this.leftButton.AccessibleName = null;
            resources.ApplyResources(this.leftButton, "leftButton");
            this.leftButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.leftButton.BackgroundImage = null;
            // 
            // rightButton
            // 
            this.rightButton.AccessibleDescription = null;
            this.rightButton.AccessibleName = null;
            resources.ApplyResources(this.rightButton, "rightButton");
            this.rightButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.rightButton.BackgroundImage = null;
            // 
            // checkedListBox
            // 
            this.checkedListBox.AccessibleDescription = null;
            this.checkedListBox.AccessibleName = null;
            resources.ApplyResources(this.checkedListBox, "checkedListBox");
            this.checkedListBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(230)))), ((int)(((byte)(242)))));
            this.checkedListBox.BackgroundImage = null;
            this.checkedListBox.CheckOnClick = true;
            this.checkedListBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.checkedListBox.Name = "checkedListBox";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // SetupWidget
            // 
            this.AcceptButton = this.leftButton;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.CaptionIcon = ((System.Drawing.Bitmap)(resources.GetObject("$this.CaptionIcon")));
            this.CaptionText = "Empowering Technology Setup";
            this.Controls.Add(this.checkedListBox);
            this.Controls.Add(this.label1);
            this.LeftButtonVisible = true;
            this.Name = "SetupWidget";
            this.RightButtonVisible = true;
            this.leftButtonClickHandler += new System.EventHandler(this.btnOK_Click);
            this.rightButtonClickHandler += new System.EventHandler(this.btnCancel_Click);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.leftButton, 0);
            this.Controls.SetChildIndex(this.rightButton, 0);
            this.Controls.SetChildIndex(this.checkedListBox, 0);
            this.ResumeLayout(false);
        }

		#region event handles and member functions

        /// <summary>
        /// Nothing is passed to the presenter here, so unticked or changed items have no effect
        /// when the user cancels.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.presenter.Setup_WidgetConfig();
            // Setup_WidgetConfig can ask for another pass by setting ContinueToRunSetup. The flag
            // is cleared and the dialog stays open instead of being disposed.
            if (this.presenter.ContinueToRunSetup)
            {
                presenter.ContinueToRunSetup = false;
                return;
            }
            this.Dispose();
        }

        #endregion
        public void AddItem(string ItemID)
        {
            // The casts go through the standard CheckedListBox members. Duplicate IDs are skipped,
            // so existing indexes stay stable.
            if (!((System.Windows.Forms.CheckedListBox)this.checkedListBox).Items.Contains(ItemID))
            {
                ((System.Windows.Forms.CheckedListBox)this.checkedListBox).Items.Add(ItemID);
            }
        }

        /// <summary>
        /// The index follows the order of the first AddItem call for each ID. An index outside the
        /// list makes GetItemChecked throw ArgumentOutOfRangeException.
        /// </summary>
        public bool GetItemValue(int index)
        {
            return ((System.Windows.Forms.CheckedListBox)this.checkedListBox).GetItemChecked(index);
        }

        public void SetItemValue(int index, bool value)
        {
            ((System.Windows.Forms.CheckedListBox)this.checkedListBox).SetItemChecked(index, value);
        }

        #region ISetupView Members

        /// <summary>
        /// These explicit implementations forward to the Form members, so callers that only hold
        /// ISetupView get the same modal, close and visibility behaviour.
        /// </summary>
        DialogResult ISetupView.ShowDialog()
        {
            return base.ShowDialog();
        }

        void ISetupView.Close()
        {
            base.Close();
        }

        bool ISetupView.Visible
        {
            get { return base.Visible; }
        }

        #endregion
    }
}
