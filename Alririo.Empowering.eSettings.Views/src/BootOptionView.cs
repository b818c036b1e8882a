/*
 * Shows an ordered list of boot entries with up and down arrows, drag-and-drop reordering and a
 * fast-boot check box, as a control that implements IBootOptionView. Arrow clicks and drops never
 * reorder the list themselves. Instead they raise BootSequenceChanged with a (from, to) pair, and
 * the list changes only when a subscriber calls Insert. Insert sets SelectedIndex, which raises
 * SelectedIndexChanged and refreshes which arrows are enabled. Check box changes are forwarded as
 * EnableFastBootChanged, and IsNB shows or hides the fast-boot controls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using log4net;

using Alririo.Empowering.eSettings.Interfaces;
using Alririo.Empowering.eSettings.Interfaces.BootOption;

namespace Alririo.Empowering.eSettings.Views
{
    [ToolboxItem(true)]	
	public class BootOptionView : Alririo.Empowering.Windows.Forms.UserControl, IBootOptionView
    {
        /// <summary>
        /// Insert writes every move to this logger at Info level, with the list count at that
        /// moment.
        /// </summary>
        static readonly log4net.ILog logger = LogManager.GetLogger("eSettings BootOption View");
        /// <summary>
        /// Must match the item height the list actually draws, or drag-and-drop picks the wrong
        /// row.
        /// </summary>
        readonly int AlririoListBoxItemHeight = 18; // Modify this if Alririo.Empowering.Windows.Forms change the listbox item height		

        private Label labelBootSequence;
        private Label label1;
        private Alririo.Empowering.Windows.Forms.CheckBox chkFastBoot;
        private Panel panelNbBootSequence;
        private Label labelBootSequenceDescriptionNB;
        private Alririo.Empowering.Windows.Forms.ListBox bootOrderList;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Alririo.Empowering.Windows.Forms.ImageButton arrowUp;
        private Alririo.Empowering.Windows.Forms.ImageButton arrowDown;
        private System.ComponentModel.Container components = null;

        public BootOptionView()
        {
            InitializeComponent();
            // The list is still empty at this point, so both arrows start disabled.
            updateUpDownArrow();			
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Almost every property is read from the resource manager under keys of the form
        /// "name.Property", so layout and text changes belong in the resources. Only colors, the
        /// owner-draw mode, AllowDrop and the event wiring are set in code.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BootOptionView));
            this.labelBootSequence = new Label();
            this.label1 = new Label();
            this.chkFastBoot = new Alririo.Empowering.Windows.Forms.CheckBox();
            this.panelNbBootSequence = new Panel();
            this.arrowDown = new Alririo.Empowering.Windows.Forms.ImageButton();
            this.arrowUp = new Alririo.Empowering.Windows.Forms.ImageButton();
            this.bootOrderList = new Alririo.Empowering.Windows.Forms.ListBox();
            this.labelBootSequenceDescriptionNB = new Label();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.panelNbBootSequence.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelBootSequence
            // 
            this.labelBootSequence.AccessibleDescription = resources.GetString("labelBootSequence.AccessibleDescription");
            this.labelBootSequence.AccessibleName = resources.GetString("labelBootSequence.AccessibleName");
            this.labelBootSequence.Anchor = (AnchorStyles)resources.GetObject("labelBootSequence.Anchor");
            this.labelBootSequence.AutoSize = (bool)resources.GetObject("labelBootSequence.AutoSize");
            this.labelBootSequence.Dock = (DockStyle)resources.GetObject("labelBootSequence.Dock");
            this.labelBootSequence.Enabled = (bool)resources.GetObject("labelBootSequence.Enabled");
            this.labelBootSequence.Font = (Font)resources.GetObject("labelBootSequence.Font");
            this.labelBootSequence.ForeColor = Color.FromArgb(3, 62, 104);
            this.labelBootSequence.Image = (Image)resources.GetObject("labelBootSequence.Image");
            this.labelBootSequence.ImageAlign = (ContentAlignment)resources.GetObject("labelBootSequence.ImageAlign");
            this.labelBootSequence.ImageIndex = (int)resources.GetObject("labelBootSequence.ImageIndex");
            this.labelBootSequence.ImeMode = (ImeMode)resources.GetObject("labelBootSequence.ImeMode");
            this.labelBootSequence.Location = (Point)resources.GetObject("labelBootSequence.Location");
            this.labelBootSequence.Name = "labelBootSequence";
            this.labelBootSequence.RightToLeft = (RightToLeft)resources.GetObject("labelBootSequence.RightToLeft");
            this.labelBootSequence.Size = (Size)resources.GetObject("labelBootSequence.Size");
            this.labelBootSequence.TabIndex = (int)resources.GetObject("labelBootSequence.TabIndex");
            this.labelBootSequence.Text = resources.GetString("labelBootSequence.Text");
            this.labelBootSequence.TextAlign = (ContentAlignment)resources.GetObject("labelBootSequence.TextAlign");
            this.labelBootSequence.Visible = (bool)resources.GetObject("labelBootSequence.Visible");
            // 
            // label1
            // 
            this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
            this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
            this.label1.Anchor = (AnchorStyles)resources.GetObject("label1.Anchor");
            this.label1.AutoSize = (bool)resources.GetObject("label1.AutoSize");
            this.label1.Dock = (DockStyle)resources.GetObject("label1.Dock");
            this.label1.Enabled = (bool)resources.GetObject("label1.Enabled");
            this.label1.Font = (Font)resources.GetObject("label1.Font");
            this.label1.ForeColor = Color.FromArgb(3, 62, 104);
            this.label1.Image = (Image)resources.GetObject("label1.Image");
            this.label1.ImageAlign = (ContentAlignment)resources.GetObject("label1.ImageAlign");
            this.label1.ImageIndex = (int)resources.GetObject("label1.ImageIndex");
            this.label1.ImeMode = (ImeMode)resources.GetObject("label1.ImeMode");
            this.label1.Location = (Point)resources.GetObject("label1.Location");
            this.label1.Name = "label1";
            this.label1.RightToLeft = (RightToLeft)resources.GetObject("label1.RightToLeft");
            this.label1.Size = (Size)resources.GetObject("label1.Size");
            this.label1.TabIndex = (int)resources.GetObject("label1.TabIndex");
            this.label1.Text = resources.GetString("label1.Text");
            this.label1.TextAlign = (ContentAlignment)resources.GetObject("label1.TextAlign");
            this.label1.Visible = (bool)resources.GetObject("label1.Visible");
            // 
            // chkFastBoot
            // 
            this.chkFastBoot.AccessibleDescription = resources.GetString("chkFastBoot.AccessibleDescription");
            this.chkFastBoot.AccessibleName = resources.GetString("chkFastBoot.AccessibleName");
            this.chkFastBoot.Anchor = (AnchorStyles)resources.GetObject("chkFastBoot.Anchor");
            this.chkFastBoot.Appearance = (Appearance)resources.GetObject("chkFastBoot.Appearance");
            this.chkFastBoot.AutoResize = true;
            this.chkFastBoot.BackColor = Color.Transparent;
            this.chkFastBoot.BackgroundImage = (Image)resources.GetObject("chkFastBoot.BackgroundImage");
            this.chkFastBoot.CheckAlign = (ContentAlignment)resources.GetObject("chkFastBoot.CheckAlign");
            this.chkFastBoot.Dock = (DockStyle)resources.GetObject("chkFastBoot.Dock");
            this.chkFastBoot.Enabled = (bool)resources.GetObject("chkFastBoot.Enabled");
            this.chkFastBoot.FlatStyle = (FlatStyle)resources.GetObject("chkFastBoot.FlatStyle");
            this.chkFastBoot.Font = (Font)resources.GetObject("chkFastBoot.Font");
            this.chkFastBoot.ForeColor = Color.FromArgb(3, 62, 104);
            this.chkFastBoot.Image = (Image)resources.GetObject("chkFastBoot.Image");
            this.chkFastBoot.ImageAlign = (ContentAlignment)resources.GetObject("chkFastBoot.ImageAlign");
            this.chkFastBoot.ImageIndex = (int)resources.GetObject("chkFastBoot.ImageIndex");
            this.chkFastBoot.ImeMode = (ImeMode)resources.GetObject("chkFastBoot.ImeMode");
            this.chkFastBoot.Location = (Point)resources.GetObject("chkFastBoot.Location");
            this.chkFastBoot.Name = "chkFastBoot";
            this.chkFastBoot.RightToLeft = (RightToLeft)resources.GetObject("chkFastBoot.RightToLeft");
            this.chkFastBoot.Size = (Size)resources.GetObject("chkFastBoot.Size");
            this.chkFastBoot.TabIndex = (int)resources.GetObject("chkFastBoot.TabIndex");
            this.chkFastBoot.Text = resources.GetString("chkFastBoot.Text");
            this.chkFastBoot.TextAlign = (ContentAlignment)resources.GetObject("chkFastBoot.TextAlign");
            this.chkFastBoot.Visible = (bool)resources.GetObject("chkFastBoot.Visible");
            this.chkFastBoot.CheckedChanged += new EventHandler(this.chkFastBoot_CheckedChanged);
            // 
            // panelNbBootSequence
            // 
            this.panelNbBootSequence.AccessibleDescription = resources.GetString("panelNbBootSequence.AccessibleDescription");
            this.panelNbBootSequence.AccessibleName = resources.GetString("panelNbBootSequence.AccessibleName");
            this.panelNbBootSequence.Anchor = (AnchorStyles)resources.GetObject("panelNbBootSequence.Anchor");
            this.panelNbBootSequence.AutoScroll = (bool)resources.GetObject("panelNbBootSequence.AutoScroll");
            this.panelNbBootSequence.AutoScrollMargin = (Size)resources.GetObject("panelNbBootSequence.AutoScrollMargin");
            this.panelNbBootSequence.AutoScrollMinSize = (Size)resources.GetObject("panelNbBootSequence.AutoScrollMinSize");
            this.panelNbBootSequence.BackgroundImage = (Image)resources.GetObject("panelNbBootSequence.BackgroundImage");
            this.panelNbBootSequence.Controls.Add(this.arrowDown);
            this.panelNbBootSequence.Controls.Add(this.arrowUp);
            this.panelNbBootSequence.Controls.Add(this.bootOrderList);
            this.panelNbBootSequence.Controls.Add(this.labelBootSequenceDescriptionNB);
            this.panelNbBootSequence.Dock = (DockStyle)resources.GetObject("panelNbBootSequence.Dock");
            this.panelNbBootSequence.Enabled = (bool)resources.GetObject("panelNbBootSequence.Enabled");
            this.panelNbBootSequence.Font = (Font)resources.GetObject("panelNbBootSequence.Font");
            this.panelNbBootSequence.ImeMode = (ImeMode)resources.GetObject("panelNbBootSequence.ImeMode");
            this.panelNbBootSequence.Location = (Point)resources.GetObject("panelNbBootSequence.Location");
            this.panelNbBootSequence.Name = "panelNbBootSequence";
            this.panelNbBootSequence.RightToLeft = (RightToLeft)resources.GetObject("panelNbBootSequence.RightToLeft");
            this.panelNbBootSequence.Size = (Size)resources.GetObject("panelNbBootSequence.Size");
            this.panelNbBootSequence.TabIndex = (int)resources.GetObject("panelNbBootSequence.TabIndex");
            this.panelNbBootSequence.Text = resources.GetString("panelNbBootSequence.Text");
            this.panelNbBootSequence.Visible = (bool)resources.GetObject("panelNbBootSequence.Visible");
            // 
            // arrowDown
            // 
            this.arrowDown.AccessibleDescription = resources.GetString("arrowDown.AccessibleDescription");
            this.arrowDown.AccessibleName = resources.GetString("arrowDown.AccessibleName");
            this.arrowDown.Anchor = (AnchorStyles)resources.GetObject("arrowDown.Anchor");
            this.arrowDown.BackColor = Color.Transparent;
            this.arrowDown.BackgroundImage = (Image)resources.GetObject("arrowDown.BackgroundImage");
            this.arrowDown.DisabledImage = (Bitmap)resources.GetObject("arrowDown.DisabledImage");
            this.arrowDown.Dock = (DockStyle)resources.GetObject("arrowDown.Dock");
            this.arrowDown.Enabled = (bool)resources.GetObject("arrowDown.Enabled");
            this.arrowDown.FlatStyle = (FlatStyle)resources.GetObject("arrowDown.FlatStyle");
            this.arrowDown.Font = (Font)resources.GetObject("arrowDown.Font");
            this.arrowDown.HoveredImage = (Bitmap)resources.GetObject("arrowDown.HoveredImage");
            this.arrowDown.Image = (Image)resources.GetObject("arrowDown.Image");
            this.arrowDown.ImageAlign = (ContentAlignment)resources.GetObject("arrowDown.ImageAlign");
            this.arrowDown.ImageIndex = (int)resources.GetObject("arrowDown.ImageIndex");
            this.arrowDown.ImeMode = (ImeMode)resources.GetObject("arrowDown.ImeMode");
            this.arrowDown.Location = (Point)resources.GetObject("arrowDown.Location");
            this.arrowDown.Name = "arrowDown";
            this.arrowDown.NormalImage = (Bitmap)resources.GetObject("arrowDown.NormalImage");
            this.arrowDown.PressedImage = (Bitmap)resources.GetObject("arrowDown.PressedImage");
            this.arrowDown.RightToLeft = (RightToLeft)resources.GetObject("arrowDown.RightToLeft");
            this.arrowDown.Size = (Size)resources.GetObject("arrowDown.Size");
            this.arrowDown.Strechable = false;
            this.arrowDown.TabIndex = (int)resources.GetObject("arrowDown.TabIndex");
            this.arrowDown.Text = resources.GetString("arrowDown.Text");
            this.arrowDown.TextAlign = (ContentAlignment)resources.GetObject("arrowDown.TextAlign");
            this.arrowDown.TextVisiable = false;
            this.arrowDown.Visible = (bool)resources.GetObject("arrowDown.Visible");
            this.arrowDown.Click += new EventHandler(this.btnArrowDown_Click);
            // 
            // arrowUp
            // 
            this.arrowUp.AccessibleDescription = resources.GetString("arrowUp.AccessibleDescription");
            this.arrowUp.AccessibleName = resources.GetString("arrowUp.AccessibleName");
            this.arrowUp.Anchor = (AnchorStyles)resources.GetObject("arrowUp.Anchor");
            this.arrowUp.BackColor = Color.Transparent;
            this.arrowUp.BackgroundImage = (Image)resources.GetObject("arrowUp.BackgroundImage");
            this.arrowUp.DisabledImage = (Bitmap)resources.GetObject("arrowUp.DisabledImage");
            this.arrowUp.Dock = (DockStyle)resources.GetObject("arrowUp.Dock");
            this.arrowUp.Enabled = (bool)resources.GetObject("arrowUp.Enabled");
            this.arrowUp.FlatStyle = (FlatStyle)resources.GetObject("arrowUp.FlatStyle");
            this.arrowUp.Font = (Font)resources.GetObject("arrowUp.Font");
            this.arrowUp.HoveredImage = (Bitmap)resources.GetObject("arrowUp.HoveredImage");
            this.arrowUp.Image = (Image)resources.GetObject("arrowUp.Image");
            this.arrowUp.ImageAlign = (ContentAlignment)resources.GetObject("arrowUp.ImageAlign");
            this.arrowUp.ImageIndex = (int)resources.GetObject("arrowUp.ImageIndex");
            this.arrowUp.ImeMode = (ImeMode)resources.GetObject("arrowUp.ImeMode");
            this.arrowUp.Location = (Point)resources.GetObject("arrowUp.Location");
            this.arrowUp.Name = "arrowUp";
            this.arrowUp.NormalImage = (Bitmap)resources.GetObject("arrowUp.NormalImage");
            this.arrowUp.PressedImage = (Bitmap)resources.GetObject("arrowUp.PressedImage");
            this.arrowUp.RightToLeft = (RightToLeft)resources.GetObject("arrowUp.RightToLeft");
            this.arrowUp.Size = (Size)resources.GetObject("arrowUp.Size");
            this.arrowUp.Strechable = false;
            this.arrowUp.TabIndex = (int)resources.GetObject("arrowUp.TabIndex");
            this.arrowUp.Text = resources.GetString("arrowUp.Text");
            this.arrowUp.TextAlign = (ContentAlignment)resources.GetObject("arrowUp.TextAlign");
            this.arrowUp.TextVisiable = false;
            this.arrowUp.Visible = (bool)resources.GetObject("arrowUp.Visible");
            this.arrowUp.Click += new EventHandler(this.btnArrowUp_Click);
            // 
            // bootOrderList
            // 
            this.bootOrderList.AccessibleDescription = resources.GetString("bootOrderList.AccessibleDescription");
            this.bootOrderList.AccessibleName = resources.GetString("bootOrderList.AccessibleName");
            this.bootOrderList.AllowDrop = true;
            this.bootOrderList.Anchor = (AnchorStyles)resources.GetObject("bootOrderList.Anchor");
            this.bootOrderList.BackColor = Color.FromArgb(219, 230, 242);
            this.bootOrderList.BackgroundImage = (Image)resources.GetObject("bootOrderList.BackgroundImage");
            this.bootOrderList.ColumnWidth = (int)resources.GetObject("bootOrderList.ColumnWidth");
            this.bootOrderList.Dock = (DockStyle)resources.GetObject("bootOrderList.Dock");
            this.bootOrderList.DrawMode = DrawMode.OwnerDrawVariable;
            this.bootOrderList.Enabled = (bool)resources.GetObject("bootOrderList.Enabled");
            this.bootOrderList.Font = (Font)resources.GetObject("bootOrderList.Font");
            this.bootOrderList.ForeColor = Color.FromArgb(3, 62, 104);
            this.bootOrderList.HorizontalExtent = (int)resources.GetObject("bootOrderList.HorizontalExtent");
            this.bootOrderList.HorizontalScrollbar = (bool)resources.GetObject("bootOrderList.HorizontalScrollbar");
            this.bootOrderList.ImeMode = (ImeMode)resources.GetObject("bootOrderList.ImeMode");
            this.bootOrderList.IntegralHeight = (bool)resources.GetObject("bootOrderList.IntegralHeight");
            this.bootOrderList.ItemHeight = (int)resources.GetObject("bootOrderList.ItemHeight");
            this.bootOrderList.Location = (Point)resources.GetObject("bootOrderList.Location");
            this.bootOrderList.Name = "bootOrderList";
            this.bootOrderList.RightToLeft = (RightToLeft)resources.GetObject("bootOrderList.RightToLeft");
            this.bootOrderList.ScrollAlwaysVisible = (bool)resources.GetObject("bootOrderList.ScrollAlwaysVisible");
            this.bootOrderList.Size = (Size)resources.GetObject("bootOrderList.Size");
            this.bootOrderList.TabIndex = (int)resources.GetObject("bootOrderList.TabIndex");
            this.bootOrderList.Visible = (bool)resources.GetObject("bootOrderList.Visible");
            this.bootOrderList.MouseDown += new MouseEventHandler(this.listBox1_MouseDown);
            this.bootOrderList.DragDrop += new DragEventHandler(this.listBox1_DragDrop);
            this.bootOrderList.SelectedIndexChanged += new EventHandler(this.listBox1_SelectedIndexChanged);
            this.bootOrderList.DragEnter += new DragEventHandler(this.listBox1_DragEnter);
            // 
            // labelBootSequenceDescriptionNB
            // 
            this.labelBootSequenceDescriptionNB.AccessibleDescription = resources.GetString("labelBootSequenceDescriptionNB.AccessibleDescription");
            this.labelBootSequenceDescriptionNB.AccessibleName = resources.GetString("labelBootSequenceDescriptionNB.AccessibleName");
            this.labelBootSequenceDescriptionNB.Anchor = (AnchorStyles)resources.GetObject("labelBootSequenceDescriptionNB.Anchor");
            this.labelBootSequenceDescriptionNB.AutoSize = (bool)resources.GetObject("labelBootSequenceDescriptionNB.AutoSize");
            this.labelBootSequenceDescriptionNB.Dock = (DockStyle)resources.GetObject("labelBootSequenceDescriptionNB.Dock");
            this.labelBootSequenceDescriptionNB.Enabled = (bool)resources.GetObject("labelBootSequenceDescriptionNB.Enabled");
            this.labelBootSequenceDescriptionNB.Font = (Font)resources.GetObject("labelBootSequenceDescriptionNB.Font");
            this.labelBootSequenceDescriptionNB.ForeColor = Color.FromArgb(3, 62, 104);
            this.labelBootSequenceDescriptionNB.Image = (Image)resources.GetObject("labelBootSequenceDescriptionNB.Image");
            this.labelBootSequenceDescriptionNB.ImageAlign = (ContentAlignment)resources.GetObject("labelBootSequenceDescriptionNB.ImageAlign");
            this.labelBootSequenceDescriptionNB.ImageIndex = (int)resources.GetObject("labelBootSequenceDescriptionNB.ImageIndex");
            this.labelBootSequenceDescriptionNB.ImeMode = (ImeMode)resources.GetObject("labelBootSequenceDescriptionNB.ImeMode");
            this.labelBootSequenceDescriptionNB.Location = (Point)resources.GetObject("labelBootSequenceDescriptionNB.Location");
            this.labelBootSequenceDescriptionNB.Name = "labelBootSequenceDescriptionNB";
            this.labelBootSequenceDescriptionNB.RightToLeft = (RightToLeft)resources.GetObject("labelBootSequenceDescriptionNB.RightToLeft");
            this.labelBootSequenceDescriptionNB.Size = (Size)resources.GetObject("labelBootSequenceDescriptionNB.Size");
            this.labelBootSequenceDescriptionNB.TabIndex = (int)resources.GetObject("labelBootSequenceDescriptionNB.TabIndex");
            this.labelBootSequenceDescriptionNB.Text = resources.GetString("labelBootSequenceDescriptionNB.Text");
            this.labelBootSequenceDescriptionNB.TextAlign = (ContentAlignment)resources.GetObject("labelBootSequenceDescriptionNB.TextAlign");
            this.labelBootSequenceDescriptionNB.Visible = (bool)resources.GetObject("labelBootSequenceDescriptionNB.Visible");
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
            this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
            this.groupBox1.Anchor = (AnchorStyles)resources.GetObject("groupBox1.Anchor");
            this.groupBox1.BackgroundImage = (Image)resources.GetObject("groupBox1.BackgroundImage");
            this.groupBox1.Dock = (DockStyle)resources.GetObject("groupBox1.Dock");
            this.groupBox1.Enabled = (bool)resources.GetObject("groupBox1.Enabled");
            this.groupBox1.Font = (Font)resources.GetObject("groupBox1.Font");
            this.groupBox1.ImeMode = (ImeMode)resources.GetObject("groupBox1.ImeMode");
            this.groupBox1.Location = (Point)resources.GetObject("groupBox1.Location");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = (RightToLeft)resources.GetObject("groupBox1.RightToLeft");
            this.groupBox1.Size = (Size)resources.GetObject("groupBox1.Size");
            this.groupBox1.TabIndex = (int)resources.GetObject("groupBox1.TabIndex");
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = resources.GetString("groupBox1.Text");
            this.groupBox1.Visible = (bool)resources.GetObject("groupBox1.Visible");
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = resources.GetString("groupBox2.AccessibleDescription");
            this.groupBox2.AccessibleName = resources.GetString("groupBox2.AccessibleName");
            this.groupBox2.Anchor = (AnchorStyles)resources.GetObject("groupBox2.Anchor");
            this.groupBox2.BackgroundImage = (Image)resources.GetObject("groupBox2.BackgroundImage");
            this.groupBox2.Dock = (DockStyle)resources.GetObject("groupBox2.Dock");
            this.groupBox2.Enabled = (bool)resources.GetObject("groupBox2.Enabled");
            this.groupBox2.Font = (Font)resources.GetObject("groupBox2.Font");
            this.groupBox2.ImeMode = (ImeMode)resources.GetObject("groupBox2.ImeMode");
            this.groupBox2.Location = (Point)resources.GetObject("groupBox2.Location");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.RightToLeft = (RightToLeft)resources.GetObject("groupBox2.RightToLeft");
            this.groupBox2.Size = (Size)resources.GetObject("groupBox2.Size");
            this.groupBox2.TabIndex = (int)resources.GetObject("groupBox2.TabIndex");
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = resources.GetString("groupBox2.Text");
            this.groupBox2.Visible = (bool)resources.GetObject("groupBox2.Visible");
            // 
            // BootOptionView
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = (bool)resources.GetObject("$this.AutoScroll");
            this.AutoScrollMargin = (Size)resources.GetObject("$this.AutoScrollMargin");
            this.AutoScrollMinSize = (Size)resources.GetObject("$this.AutoScrollMinSize");
            this.BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelBootSequence);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chkFastBoot);
            this.Controls.Add(this.panelNbBootSequence);
            this.Enabled = (bool)resources.GetObject("$this.Enabled");
            this.Font = (Font)resources.GetObject("$this.Font");
            this.ImeMode = (ImeMode)resources.GetObject("$this.ImeMode");
            this.Location = (Point)resources.GetObject("$this.Location");
            this.Name = "BootOptionView";
            this.RightToLeft = (RightToLeft)resources.GetObject("$this.RightToLeft");
            this.Size = (Size)resources.GetObject("$this.Size");
            this.panelNbBootSequence.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Returns the view itself, so a host can place it in its own container through the
        /// interface.
        /// </summary>
        public System.Windows.Forms.Control ControlObject
        {
            get { return this; }
        }

        public bool FastBootEnabled
        {
            get { return chkFastBoot.Checked; }
            set { chkFastBoot.Checked = value; }
        }

        public event EventHandler EnableFastBootChanged;

        /// <summary>
        /// Receives the current index and the wanted index of the entry to move.
        /// </summary>
        public event BootSequenceHandler BootSequenceChanged;

        /// <summary>
        /// Appends to the end, so the order of AddItem calls is the order shown. No event is
        /// raised.
        /// </summary>
        public void AddItem(String item)
        {
            bootOrderList.Items.Add(item);
        }

        public void ClearList()
        {			
			bootOrderList.Items.Clear();
        }

        /// <summary>
        /// newpos counts positions after the removal. For example, moving 1 to 3 in five items
        /// leaves the entry at index 3. Setting SelectedIndex then refreshes the arrows through
        /// SelectedIndexChanged.
        /// </summary>
        public void Insert(int selected, int newpos)
        {
			logger.Info(String.Format("Inserting from {0}, to {1}, current count {2}", selected, newpos,
				bootOrderList.Items.Count));
            Object item = bootOrderList.Items[selected];
            bootOrderList.Items.RemoveAt(selected);
            bootOrderList.Items.Insert(newpos, item);
            bootOrderList.SelectedIndex = newpos;
        }

        public int SelectedIndex
        {
            get { return bootOrderList.SelectedIndex; }
            set { bootOrderList.SelectedIndex = value; }
        }

        /// <summary>
        /// Write-only. False hides label1, the fast-boot check box and groupBox2, and true shows
        /// them. The list and arrows stay visible either way.
        /// </summary>
        public bool IsNB
        {
            set
            {
                if (!value)
                {
                    label1.Visible = false;
                    chkFastBoot.Visible = false;
                    groupBox2.Visible = false;
                }
                else
                {
                    label1.Visible = true;
                    chkFastBoot.Visible = true;
                    groupBox2.Visible = true;
                }
            }
        }

        private void chkFastBoot_CheckedChanged(object sender, EventArgs e)
        {
            // Forwards the check box's own EventArgs, with this view as the sender.
            if (EnableFastBootChanged != null)
                EnableFastBootChanged(this, e);
        }

        /// <summary>
        /// Only the event is raised, with (from, to). The list itself is not reordered here.
        /// </summary>
        private void btnArrowUp_Click(object sender, EventArgs e)
        {
            if (BootSequenceChanged != null)
                BootSequenceChanged(bootOrderList.SelectedIndex, bootOrderList.SelectedIndex - 1);
        }

        /// <summary>
        /// For example, with entry 2 selected this raises (2, 3).
        /// </summary>
        private void btnArrowDown_Click(object sender, EventArgs e)
        {
            if (BootSequenceChanged != null)
                BootSequenceChanged(bootOrderList.SelectedIndex, bootOrderList.SelectedIndex + 1);
        }

        /// <summary>
        /// Despite its name, this is called from the drop handler with a point already in client
        /// coordinates. It returns an item index, or -1 past the last item.
        /// </summary>
        private int indexOfSelectedWhenMouseDown(object sender, int x, int y)
        {			
            ListBox lb = (ListBox)sender;
            int index = -1;
            Point point = new Point(x, y);
			// Hit-testing assumes every row is exactly this many pixels high. For example, a list
			// 100 pixels high gives 5 whole visible rows, and the last partial row is ignored.
			int totalItemCount = lb.Height / AlririoListBoxItemHeight;

            // A point above the list counts as the first row.
            if (point.Y < 0) point.Y = 0;
			// The first matching row wins, so a point exactly on a boundary belongs to the upper
			// row. For example, with Y = 40 the loop stops at row 2 (36 to 54). With TopIndex 3
			// this gives item 5, if the list has at least six items.
			for (index = 0; index < totalItemCount; index++)			
			    if (point.Y >= index * AlririoListBoxItemHeight && point.Y <= (index + 1) * AlririoListBoxItemHeight)
			    	break;			
				
			// Past the last item, the result is -1. This test adds TopIndex, so it compares the
			// item index, not the visible row number.
			if (index + lb.TopIndex > lb.Items.Count - 1) 			
                index = -1;
			// Converts the visible row number into an item index in a scrolled list.
			if(index != -1)
				index += lb.TopIndex;

            return index;
        }

        private void listBox1_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts only text, which is the form of data listBox1_MouseDown starts the drag
            // with.
            if (e.Data.GetDataPresent(DataFormats.Text))			
                e.Effect = DragDropEffects.Move;			
            else			
                e.Effect = DragDropEffects.None;			
        }

        private void listBox1_DragDrop(object sender, DragEventArgs e)
        {            
            ListBox lbox = (ListBox)sender;
			// Drag coordinates come in screen coordinates and must be converted before
			// hit-testing.
			Point localPoint = lbox.PointToClient(new Point(e.X, e.Y));			
			if (localPoint.Y < 0)			
                localPoint.Y = 0;

			int dropIndex = indexOfSelectedWhenMouseDown(sender, localPoint.X, localPoint.Y);            
			// A drop below the last item moves the entry to the end.
			if (dropIndex == -1)			
				dropIndex = (lbox.Items.Count) - 1;
			// Dropping an entry back on its own row raises no event.
			if (dropIndex == lbox.SelectedIndex)			
				return;
			// For example, dragging entry 1 below the last of five entries raises (1, 4).
			if (BootSequenceChanged != null)			
				BootSequenceChanged(lbox.SelectedIndex, (int)dropIndex);            
        }

        /// <summary>
        /// Up is disabled on the first row and down on the last. With a single entry, index 0 is
        /// both, so both arrows are disabled.
        /// </summary>
        private void updateUpDownArrow()
        {
            if (bootOrderList.Items.Count > 0 && bootOrderList.SelectedIndex != -1)
            {
                if (bootOrderList.SelectedIndex == 0)
                    arrowUp.Enabled = false;
                else
                    arrowUp.Enabled = true;

                if (bootOrderList.SelectedIndex == bootOrderList.Items.Count - 1)
                    arrowDown.Enabled = false;
                else
                    arrowDown.Enabled = true;
            }
            else
            {
                // With an empty list or no selection, neither arrow can move anything.
                arrowDown.Enabled = false;
                arrowUp.Enabled = false;
            }
        }

        private void listBox1_MouseDown(object sender, MouseEventArgs e)
        {
            ListBox lb = (ListBox)sender;
            // The selection is read here and used as the entry to drag.
            int startIndex = lb.SelectedIndex;
            // Refreshes the arrows before the drag starts, because the drag below does not return
            // until the drop ends.
            updateUpDownArrow();

            /* DO DRAW DROP */
            if (startIndex != -1)
            {
                // The dragged data is only the entry's text, which satisfies the Text check in
                // DragEnter. The drop handler uses the list's SelectedIndex, not this text, to
                // decide what moves.
                String item = lb.Items[startIndex].ToString();
                base.DoDragDrop(item, DragDropEffects.Copy | DragDropEffects.Move);
            }
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs after clicks and after Insert, so the arrows follow every change of selection.
            updateUpDownArrow();
        }
    }
}
