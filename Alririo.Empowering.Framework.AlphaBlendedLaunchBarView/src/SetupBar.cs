/*
 * Shows a modal dialog of checkable text items that a presenter fills and reads by position.
 * AddItem appends names in call order and skips duplicates, so an item's index is where it was
 * first added. OK asks the presenter to save item state and then disposes the form, while Cancel
 * disposes it without saving.
 */
using System;
using System.Windows.Forms;
using Alririo.Empowering.Framework.Presenter;

namespace Alririo.Empowering.Framework.AlphaBlendedLaunchBarView
{

    internal class SetupBar : Form,ISetupView
    {
        private Label label;
        private Button rightButton;
        private Button leftButton;
        private CheckedListBox checkedListBox;

        private IFrameworkPresenter presenter;

        public SetupBar(IFrameworkPresenter p)
        {
            InitializeComponent();
            this.presenter = p;

            this.StartPosition = FormStartPosition.CenterScreen;
            this.AutoScaleMode = AutoScaleMode.None;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.TopMost = false;
            this.ShowIcon = false;
        }

        public void AddItem(string Item)
        {
            // Because duplicates are skipped, adding "A", "B", "A" gives "A" index 0 and "B" index
            // 1.
            if (this.checkedListBox.Items.Contains(Item) == false)
            {
                this.checkedListBox.Items.Add(Item);
            }
        }

        /// <summary>
        /// The index must fall within the list's items, or the CheckedListBox throws.
        /// </summary>
        public bool GetItemValue(int index)
        {
            if (this.checkedListBox.GetItemChecked(index))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public void SetItemValue(int index,bool value)
        {
            this.checkedListBox.SetItemChecked(index, value);
        }

        #region ISetupView Members

        /// <summary>
        /// These explicit interface members forward to the Form's own ShowDialog, Close and
        /// Visible.
        /// </summary>
        DialogResult ISetupView.ShowDialog()
        {
            return this.ShowDialog();
        }

        void ISetupView.Close()
        {
            this.Close();
        }

        bool ISetupView.Visible
        {
            get { return this.Visible; }
        }

        #endregion

        private void InitializeComponent()
        {
            this.label = new System.Windows.Forms.Label();
            this.rightButton = new System.Windows.Forms.Button();
            this.leftButton = new System.Windows.Forms.Button();
            this.checkedListBox = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label.Location = new System.Drawing.Point(33, 31);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(391, 18);
            this.label.TabIndex = 3;
            this.label.Text = "Select plugin to load:";
            // 
            // rightButton
            // 
            this.rightButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.rightButton.Location = new System.Drawing.Point(317, 297);
            this.rightButton.Name = "rightButton";
            this.rightButton.Size = new System.Drawing.Size(88, 26);
            this.rightButton.TabIndex = 2;
            this.rightButton.Text = "Cancel";
            this.rightButton.UseVisualStyleBackColor = true;
            this.rightButton.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // leftButton
            // 
            this.leftButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.leftButton.Location = new System.Drawing.Point(223, 297);
            this.leftButton.Name = "leftButton";
            this.leftButton.Size = new System.Drawing.Size(88, 26);
            this.leftButton.TabIndex = 1;
            this.leftButton.Text = "OK";
            this.leftButton.UseVisualStyleBackColor = true;
            this.leftButton.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // checkedListBox
            // 
            this.checkedListBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.checkedListBox.FormattingEnabled = true;
            this.checkedListBox.Location = new System.Drawing.Point(36, 52);
            this.checkedListBox.Name = "checkedListBox";
            this.checkedListBox.Size = new System.Drawing.Size(369, 208);
            this.checkedListBox.TabIndex = 0;
            // 
            // SetupBar
            // 
            this.ClientSize = new System.Drawing.Size(446, 351);
            this.Controls.Add(this.checkedListBox);
            this.Controls.Add(this.leftButton);
            this.Controls.Add(this.rightButton);
            this.Controls.Add(this.label);
            this.Name = "SetupBar";
            this.Text = "Empowering Technology Setup View";
            this.ResumeLayout(false);

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Saving runs before Dispose, so the list box is still alive during the presenter
            // call.
            this.presenter.SaveItemState();
            this.Dispose();
        }
    }
}
