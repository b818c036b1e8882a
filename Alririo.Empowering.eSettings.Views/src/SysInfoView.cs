/*
 * Shows system information as item/value rows in one list view that is shared by seven tab pages,
 * and lets the user print, export or edit an asset tag. Selecting a tab moves the list view and
 * the print and export buttons onto that page and, if a handler is attached, raises OnSwitchPage
 * with the tab index. A caller then refills the list: ClearData suspends layout and moves the old
 * rows into a reusable pool, each AddData takes a row from that pool, and ShowData resumes layout,
 * so the three calls must come in that order. Asset tag edits and connection requests only raise
 * events, and the handlers decide what happens.
 */
using System.ComponentModel;
using Alririo.Empowering.eSettings.Views.Controls;
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Printing;
using Alririo.Empowering.Windows.Forms;
using Alririo.Empowering.Shared.UI;
using System.IO;
using System.Text;
using System.Resources;
using Alririo.Empowering.eSettings.Interfaces.SysInfo;
using Alririo.Empowering.eSettings.Interfaces;
using log4net;

namespace Alririo.Empowering.eSettings.Views
{
    [ToolboxItem(true)]
    public class SysInfoView : Alririo.Empowering.Windows.Forms.UserControl, ISysInfoView, IView
    {

        #region UI Definition
        private Alririo.Empowering.Windows.Forms.TabPage tabPageSummary;
		public System.Windows.Forms.ColumnHeader Item;
		public System.Windows.Forms.ColumnHeader Value;
        private Alririo.Empowering.Windows.Forms.TabControl tabSystemInfo;
        private Alririo.Empowering.Windows.Forms.TabPage tabPageVideo;
		private Alririo.Empowering.Windows.Forms.TabPage tabPageProcessor;
        private Alririo.Empowering.Windows.Forms.TabPage tabPageMemory;
        private Alririo.Empowering.Windows.Forms.TabPage tabPageNetwork;
		private Alririo.Empowering.Windows.Forms.TabPage tabPageAudio;
        private Alririo.Empowering.Windows.Forms.TabPage tabPageMB;
        private Alririo.Empowering.Windows.Forms.ImageButton printButton;
        private Alririo.Empowering.Windows.Forms.ListView dataDisplay;
		private Alririo.Empowering.Windows.Forms.ImageButton exportButton;
		private Alririo.Empowering.eSettings.Views.Controls.AssetTagPanel assetTagPanel;
		private Alririo.Empowering.Windows.Forms.Button viewConnectionBtn;

        #endregion

        private static readonly ILog logger = LogManager.GetLogger("SysInfoView");

        #region Private Data
        /// <summary>
        /// Holds ListViewItems taken out of the list by ClearData; GetItemFromPool hands them back
        /// out before any new item is created.
        /// </summary>
        private ArrayList itemPool = ArrayList.Synchronized(new ArrayList());
        private System.ComponentModel.Container components = null;
        #endregion

        #region Public Methods
        public SysInfoView()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // for view connection
            viewConnectionBtn.Location = new Point(dataDisplay.Location.X,viewConnectionBtn.Location.Y);
			// The panel's visibility drives the list height (274 or 335), so this hook keeps the
			// list from overlapping the panel when the panel is shown or hidden.
			assetTagPanel.EditButtonClick += new EventHandler(AssetTagPanel_EditButtonClick);
            assetTagPanel.VisibleChanged += new EventHandler(assetTagPanel_VisibleChanged);
            // InitializeComponent leaves index 6, the network page, selected; this resets it so
            // the view opens on the summary page.
            tabSystemInfo.SelectedIndex = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SysInfoView));
            this.tabSystemInfo = new Alririo.Empowering.Windows.Forms.TabControl();
            this.tabPageSummary = new Alririo.Empowering.Windows.Forms.TabPage();
            this.printButton = new Alririo.Empowering.Windows.Forms.ImageButton();
            this.exportButton = new Alririo.Empowering.Windows.Forms.ImageButton();
            this.dataDisplay = new Alririo.Empowering.Windows.Forms.ListView();
            this.Item = new System.Windows.Forms.ColumnHeader();
            this.Value = new System.Windows.Forms.ColumnHeader();
            this.assetTagPanel = new Alririo.Empowering.eSettings.Views.Controls.AssetTagPanel();
            this.tabPageProcessor = new Alririo.Empowering.Windows.Forms.TabPage();
            this.tabPageMemory = new Alririo.Empowering.Windows.Forms.TabPage();
            this.tabPageMB = new Alririo.Empowering.Windows.Forms.TabPage();
            this.tabPageVideo = new Alririo.Empowering.Windows.Forms.TabPage();
            this.tabPageAudio = new Alririo.Empowering.Windows.Forms.TabPage();
            this.tabPageNetwork = new Alririo.Empowering.Windows.Forms.TabPage();
            this.viewConnectionBtn = new Alririo.Empowering.Windows.Forms.Button();
            this.tabSystemInfo.SuspendLayout();
            this.tabPageSummary.SuspendLayout();
            this.tabPageNetwork.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabSystemInfo
            // 
            this.tabSystemInfo.AccessibleDescription = resources.GetString("tabSystemInfo.AccessibleDescription");
            this.tabSystemInfo.AccessibleName = resources.GetString("tabSystemInfo.AccessibleName");
            this.tabSystemInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabSystemInfo.Anchor")));
            this.tabSystemInfo.Controls.Add(this.tabPageSummary);
            this.tabSystemInfo.Controls.Add(this.tabPageProcessor);
            this.tabSystemInfo.Controls.Add(this.tabPageMemory);
            this.tabSystemInfo.Controls.Add(this.tabPageMB);
            this.tabSystemInfo.Controls.Add(this.tabPageVideo);
            this.tabSystemInfo.Controls.Add(this.tabPageAudio);
            this.tabSystemInfo.Controls.Add(this.tabPageNetwork);
            this.tabSystemInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabSystemInfo.Dock")));
            this.tabSystemInfo.Enabled = ((bool)(resources.GetObject("tabSystemInfo.Enabled")));
            this.tabSystemInfo.Font = ((System.Drawing.Font)(resources.GetObject("tabSystemInfo.Font")));
            this.tabSystemInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabSystemInfo.ImeMode")));
            this.tabSystemInfo.Location = ((System.Drawing.Point)(resources.GetObject("tabSystemInfo.Location")));
            this.tabSystemInfo.Name = "tabSystemInfo";
            this.tabSystemInfo.SelectedIndex = 6;
            this.tabSystemInfo.Size = ((System.Drawing.Size)(resources.GetObject("tabSystemInfo.Size")));
            this.tabSystemInfo.TabIndex = ((int)(resources.GetObject("tabSystemInfo.TabIndex")));
            this.tabSystemInfo.Text = resources.GetString("tabSystemInfo.Text");
            this.tabSystemInfo.Visible = ((bool)(resources.GetObject("tabSystemInfo.Visible")));
            this.tabSystemInfo.TabPageChangedEvent += new TabPageChangedHandler(tabSystemInfo_TabPageChangedEvent);
            // 
            // tabPageSummary
            // 
            this.tabPageSummary.AccessibleDescription = resources.GetString("tabPageSummary.AccessibleDescription");
            this.tabPageSummary.AccessibleName = resources.GetString("tabPageSummary.AccessibleName");
            this.tabPageSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPageSummary.Anchor")));
            this.tabPageSummary.AutoScroll = ((bool)(resources.GetObject("tabPageSummary.AutoScroll")));
            this.tabPageSummary.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPageSummary.AutoScrollMargin")));
            this.tabPageSummary.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPageSummary.AutoScrollMinSize")));
            this.tabPageSummary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.tabPageSummary.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPageSummary.BackgroundImage")));
            this.tabPageSummary.Controls.Add(this.printButton);
            this.tabPageSummary.Controls.Add(this.exportButton);
            this.tabPageSummary.Controls.Add(this.dataDisplay);
            this.tabPageSummary.Controls.Add(this.assetTagPanel);
            this.tabPageSummary.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPageSummary.Dock")));
            this.tabPageSummary.Enabled = ((bool)(resources.GetObject("tabPageSummary.Enabled")));
            this.tabPageSummary.Font = ((System.Drawing.Font)(resources.GetObject("tabPageSummary.Font")));
            this.tabPageSummary.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPageSummary.ImeMode")));
            this.tabPageSummary.Location = ((System.Drawing.Point)(resources.GetObject("tabPageSummary.Location")));
            this.tabPageSummary.Name = "tabPageSummary";
            this.tabPageSummary.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPageSummary.RightToLeft")));
            this.tabPageSummary.Size = ((System.Drawing.Size)(resources.GetObject("tabPageSummary.Size")));
            this.tabPageSummary.TabIndex = ((int)(resources.GetObject("tabPageSummary.TabIndex")));
            this.tabPageSummary.TabName = resources.GetString("tabPageSummary.TabName");
            this.tabPageSummary.Text = resources.GetString("tabPageSummary.Text");
            this.tabPageSummary.Visible = ((bool)(resources.GetObject("tabPageSummary.Visible")));
            // 
            // printButton
            // 
            this.printButton.AccessibleDescription = resources.GetString("printButton.AccessibleDescription");
            this.printButton.AccessibleName = resources.GetString("printButton.AccessibleName");
            this.printButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("printButton.Anchor")));
            this.printButton.BackColor = System.Drawing.Color.Transparent;
            this.printButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("printButton.BackgroundImage")));
            this.printButton.DisabledImage = ((System.Drawing.Bitmap)(resources.GetObject("printButton.DisabledImage")));
            this.printButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("printButton.Dock")));
            this.printButton.Enabled = ((bool)(resources.GetObject("printButton.Enabled")));
            this.printButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("printButton.FlatStyle")));
            this.printButton.Font = ((System.Drawing.Font)(resources.GetObject("printButton.Font")));
            this.printButton.HoveredImage = ((System.Drawing.Bitmap)(resources.GetObject("printButton.HoveredImage")));
            this.printButton.Image = ((System.Drawing.Image)(resources.GetObject("printButton.Image")));
            this.printButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("printButton.ImageAlign")));
            this.printButton.ImageIndex = ((int)(resources.GetObject("printButton.ImageIndex")));
            this.printButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("printButton.ImeMode")));
            this.printButton.Location = ((System.Drawing.Point)(resources.GetObject("printButton.Location")));
            this.printButton.Name = "printButton";
            this.printButton.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("printButton.NormalImage")));
            this.printButton.PressedImage = ((System.Drawing.Bitmap)(resources.GetObject("printButton.PressedImage")));
            this.printButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("printButton.RightToLeft")));
            this.printButton.Size = ((System.Drawing.Size)(resources.GetObject("printButton.Size")));
            this.printButton.Strechable = false;
            this.printButton.TabIndex = ((int)(resources.GetObject("printButton.TabIndex")));
            this.printButton.Text = resources.GetString("printButton.Text");
            this.printButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("printButton.TextAlign")));
            this.printButton.TextVisiable = false;
            this.printButton.Visible = ((bool)(resources.GetObject("printButton.Visible")));
            this.printButton.Click += new System.EventHandler(this.imgbtnPrint_Click);
            // 
            // exportButton
            // 
            this.exportButton.AccessibleDescription = resources.GetString("exportButton.AccessibleDescription");
            this.exportButton.AccessibleName = resources.GetString("exportButton.AccessibleName");
            this.exportButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("exportButton.Anchor")));
            this.exportButton.BackColor = System.Drawing.Color.Transparent;
            this.exportButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("exportButton.BackgroundImage")));
            this.exportButton.DisabledImage = ((System.Drawing.Bitmap)(resources.GetObject("exportButton.DisabledImage")));
            this.exportButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("exportButton.Dock")));
            this.exportButton.Enabled = ((bool)(resources.GetObject("exportButton.Enabled")));
            this.exportButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("exportButton.FlatStyle")));
            this.exportButton.Font = ((System.Drawing.Font)(resources.GetObject("exportButton.Font")));
            this.exportButton.HoveredImage = ((System.Drawing.Bitmap)(resources.GetObject("exportButton.HoveredImage")));
            this.exportButton.Image = ((System.Drawing.Image)(resources.GetObject("exportButton.Image")));
            this.exportButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("exportButton.ImageAlign")));
            this.exportButton.ImageIndex = ((int)(resources.GetObject("exportButton.ImageIndex")));
            this.exportButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("exportButton.ImeMode")));
            this.exportButton.Location = ((System.Drawing.Point)(resources.GetObject("exportButton.Location")));
            this.exportButton.Name = "exportButton";
            this.exportButton.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("exportButton.NormalImage")));
            this.exportButton.PressedImage = ((System.Drawing.Bitmap)(resources.GetObject("exportButton.PressedImage")));
            this.exportButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("exportButton.RightToLeft")));
            this.exportButton.Size = ((System.Drawing.Size)(resources.GetObject("exportButton.Size")));
            this.exportButton.Strechable = false;
            this.exportButton.TabIndex = ((int)(resources.GetObject("exportButton.TabIndex")));
            this.exportButton.Text = resources.GetString("exportButton.Text");
            this.exportButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("exportButton.TextAlign")));
            this.exportButton.TextVisiable = false;
            this.exportButton.Visible = ((bool)(resources.GetObject("exportButton.Visible")));
            this.exportButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.imgbtnSave_MouseUp);
            // 
            // dataDisplay
            // 
            this.dataDisplay.AccessibleDescription = resources.GetString("dataDisplay.AccessibleDescription");
            this.dataDisplay.AccessibleName = resources.GetString("dataDisplay.AccessibleName");
            this.dataDisplay.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("dataDisplay.Alignment")));
            this.dataDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dataDisplay.Anchor")));
            this.dataDisplay.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dataDisplay.BackgroundImage")));
            this.dataDisplay.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Item,
            this.Value});
            this.dataDisplay.ColumnSplitter = true;
            this.dataDisplay.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dataDisplay.Dock")));
            this.dataDisplay.Enabled = ((bool)(resources.GetObject("dataDisplay.Enabled")));
            this.dataDisplay.Font = ((System.Drawing.Font)(resources.GetObject("dataDisplay.Font")));
            this.dataDisplay.FullRowSelect = true;
            this.dataDisplay.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.dataDisplay.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dataDisplay.ImeMode")));
            this.dataDisplay.LabelWrap = ((bool)(resources.GetObject("dataDisplay.LabelWrap")));
            this.dataDisplay.Location = ((System.Drawing.Point)(resources.GetObject("dataDisplay.Location")));
            this.dataDisplay.Name = "dataDisplay";
            this.dataDisplay.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dataDisplay.RightToLeft")));
            this.dataDisplay.Size = ((System.Drawing.Size)(resources.GetObject("dataDisplay.Size")));
            this.dataDisplay.TabIndex = ((int)(resources.GetObject("dataDisplay.TabIndex")));
            this.dataDisplay.Text = resources.GetString("dataDisplay.Text");
            this.dataDisplay.View = System.Windows.Forms.View.Details;
            this.dataDisplay.Visible = ((bool)(resources.GetObject("dataDisplay.Visible")));
            // 
            // Item
            // 
            this.Item.Text = resources.GetString("Item.Text");
            this.Item.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("Item.TextAlign")));
            this.Item.Width = ((int)(resources.GetObject("Item.Width")));
            // 
            // Value
            // 
            this.Value.Text = resources.GetString("Value.Text");
            this.Value.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("Value.TextAlign")));
            this.Value.Width = ((int)(resources.GetObject("Value.Width")));
            // 
            // assetTagPanel
            // 
            this.assetTagPanel.AccessibleDescription = resources.GetString("assetTagPanel.AccessibleDescription");
            this.assetTagPanel.AccessibleName = resources.GetString("assetTagPanel.AccessibleName");
            this.assetTagPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("assetTagPanel.Anchor")));
            this.assetTagPanel.AssetTagEditEnabledAlways = false;
            this.assetTagPanel.AutoScroll = ((bool)(resources.GetObject("assetTagPanel.AutoScroll")));
            this.assetTagPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("assetTagPanel.AutoScrollMargin")));
            this.assetTagPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("assetTagPanel.AutoScrollMinSize")));
            this.assetTagPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("assetTagPanel.BackgroundImage")));
            this.assetTagPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("assetTagPanel.Dock")));
            this.assetTagPanel.Enabled = ((bool)(resources.GetObject("assetTagPanel.Enabled")));
            this.assetTagPanel.Font = ((System.Drawing.Font)(resources.GetObject("assetTagPanel.Font")));
            this.assetTagPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("assetTagPanel.ImeMode")));
            this.assetTagPanel.Location = ((System.Drawing.Point)(resources.GetObject("assetTagPanel.Location")));
            this.assetTagPanel.Name = "assetTagPanel";
            this.assetTagPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("assetTagPanel.RightToLeft")));
            this.assetTagPanel.Size = ((System.Drawing.Size)(resources.GetObject("assetTagPanel.Size")));
            this.assetTagPanel.TabIndex = ((int)(resources.GetObject("assetTagPanel.TabIndex")));
            this.assetTagPanel.Visible = ((bool)(resources.GetObject("assetTagPanel.Visible")));
            // 
            // tabPageProcessor
            // 
            this.tabPageProcessor.AccessibleDescription = resources.GetString("tabPageProcessor.AccessibleDescription");
            this.tabPageProcessor.AccessibleName = resources.GetString("tabPageProcessor.AccessibleName");
            this.tabPageProcessor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPageProcessor.Anchor")));
            this.tabPageProcessor.AutoScroll = ((bool)(resources.GetObject("tabPageProcessor.AutoScroll")));
            this.tabPageProcessor.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPageProcessor.AutoScrollMargin")));
            this.tabPageProcessor.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPageProcessor.AutoScrollMinSize")));
            this.tabPageProcessor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.tabPageProcessor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPageProcessor.BackgroundImage")));
            this.tabPageProcessor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPageProcessor.Dock")));
            this.tabPageProcessor.Enabled = ((bool)(resources.GetObject("tabPageProcessor.Enabled")));
            this.tabPageProcessor.Font = ((System.Drawing.Font)(resources.GetObject("tabPageProcessor.Font")));
            this.tabPageProcessor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPageProcessor.ImeMode")));
            this.tabPageProcessor.Location = ((System.Drawing.Point)(resources.GetObject("tabPageProcessor.Location")));
            this.tabPageProcessor.Name = "tabPageProcessor";
            this.tabPageProcessor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPageProcessor.RightToLeft")));
            this.tabPageProcessor.Size = ((System.Drawing.Size)(resources.GetObject("tabPageProcessor.Size")));
            this.tabPageProcessor.TabIndex = ((int)(resources.GetObject("tabPageProcessor.TabIndex")));
            this.tabPageProcessor.TabName = resources.GetString("tabPageProcessor.TabName");
            this.tabPageProcessor.Text = resources.GetString("tabPageProcessor.Text");
            this.tabPageProcessor.Visible = ((bool)(resources.GetObject("tabPageProcessor.Visible")));
            // 
            // tabPageMemory
            // 
            this.tabPageMemory.AccessibleDescription = resources.GetString("tabPageMemory.AccessibleDescription");
            this.tabPageMemory.AccessibleName = resources.GetString("tabPageMemory.AccessibleName");
            this.tabPageMemory.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPageMemory.Anchor")));
            this.tabPageMemory.AutoScroll = ((bool)(resources.GetObject("tabPageMemory.AutoScroll")));
            this.tabPageMemory.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPageMemory.AutoScrollMargin")));
            this.tabPageMemory.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPageMemory.AutoScrollMinSize")));
            this.tabPageMemory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.tabPageMemory.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPageMemory.BackgroundImage")));
            this.tabPageMemory.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPageMemory.Dock")));
            this.tabPageMemory.Enabled = ((bool)(resources.GetObject("tabPageMemory.Enabled")));
            this.tabPageMemory.Font = ((System.Drawing.Font)(resources.GetObject("tabPageMemory.Font")));
            this.tabPageMemory.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPageMemory.ImeMode")));
            this.tabPageMemory.Location = ((System.Drawing.Point)(resources.GetObject("tabPageMemory.Location")));
            this.tabPageMemory.Name = "tabPageMemory";
            this.tabPageMemory.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPageMemory.RightToLeft")));
            this.tabPageMemory.Size = ((System.Drawing.Size)(resources.GetObject("tabPageMemory.Size")));
            this.tabPageMemory.TabIndex = ((int)(resources.GetObject("tabPageMemory.TabIndex")));
            this.tabPageMemory.TabName = resources.GetString("tabPageMemory.TabName");
            this.tabPageMemory.Text = resources.GetString("tabPageMemory.Text");
            this.tabPageMemory.Visible = ((bool)(resources.GetObject("tabPageMemory.Visible")));
            // 
            // tabPageMB
            // 
            this.tabPageMB.AccessibleDescription = resources.GetString("tabPageMB.AccessibleDescription");
            this.tabPageMB.AccessibleName = resources.GetString("tabPageMB.AccessibleName");
            this.tabPageMB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPageMB.Anchor")));
            this.tabPageMB.AutoScroll = ((bool)(resources.GetObject("tabPageMB.AutoScroll")));
            this.tabPageMB.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPageMB.AutoScrollMargin")));
            this.tabPageMB.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPageMB.AutoScrollMinSize")));
            this.tabPageMB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.tabPageMB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPageMB.BackgroundImage")));
            this.tabPageMB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPageMB.Dock")));
            this.tabPageMB.Enabled = ((bool)(resources.GetObject("tabPageMB.Enabled")));
            this.tabPageMB.Font = ((System.Drawing.Font)(resources.GetObject("tabPageMB.Font")));
            this.tabPageMB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPageMB.ImeMode")));
            this.tabPageMB.Location = ((System.Drawing.Point)(resources.GetObject("tabPageMB.Location")));
            this.tabPageMB.Name = "tabPageMB";
            this.tabPageMB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPageMB.RightToLeft")));
            this.tabPageMB.Size = ((System.Drawing.Size)(resources.GetObject("tabPageMB.Size")));
            this.tabPageMB.TabIndex = ((int)(resources.GetObject("tabPageMB.TabIndex")));
            this.tabPageMB.TabName = resources.GetString("tabPageMB.TabName");
            this.tabPageMB.Text = resources.GetString("tabPageMB.Text");
            this.tabPageMB.Visible = ((bool)(resources.GetObject("tabPageMB.Visible")));
            // 
            // tabPageVideo
            // 
            this.tabPageVideo.AccessibleDescription = resources.GetString("tabPageVideo.AccessibleDescription");
            this.tabPageVideo.AccessibleName = resources.GetString("tabPageVideo.AccessibleName");
            this.tabPageVideo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPageVideo.Anchor")));
            this.tabPageVideo.AutoScroll = ((bool)(resources.GetObject("tabPageVideo.AutoScroll")));
            this.tabPageVideo.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPageVideo.AutoScrollMargin")));
            this.tabPageVideo.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPageVideo.AutoScrollMinSize")));
            this.tabPageVideo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.tabPageVideo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPageVideo.BackgroundImage")));
            this.tabPageVideo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPageVideo.Dock")));
            this.tabPageVideo.Enabled = ((bool)(resources.GetObject("tabPageVideo.Enabled")));
            this.tabPageVideo.Font = ((System.Drawing.Font)(resources.GetObject("tabPageVideo.Font")));
            this.tabPageVideo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPageVideo.ImeMode")));
            this.tabPageVideo.Location = ((System.Drawing.Point)(resources.GetObject("tabPageVideo.Location")));
            this.tabPageVideo.Name = "tabPageVideo";
            this.tabPageVideo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPageVideo.RightToLeft")));
            this.tabPageVideo.Size = ((System.Drawing.Size)(resources.GetObject("tabPageVideo.Size")));
            this.tabPageVideo.TabIndex = ((int)(resources.GetObject("tabPageVideo.TabIndex")));
            this.tabPageVideo.TabName = resources.GetString("tabPageVideo.TabName");
            this.tabPageVideo.Text = resources.GetString("tabPageVideo.Text");
            this.tabPageVideo.Visible = ((bool)(resources.GetObject("tabPageVideo.Visible")));
            // 
            // tabPageAudio
            // 
            this.tabPageAudio.AccessibleDescription = resources.GetString("tabPageAudio.AccessibleDescription");
            this.tabPageAudio.AccessibleName = resources.GetString("tabPageAudio.AccessibleName");
            this.tabPageAudio.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPageAudio.Anchor")));
            this.tabPageAudio.AutoScroll = ((bool)(resources.GetObject("tabPageAudio.AutoScroll")));
            this.tabPageAudio.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPageAudio.AutoScrollMargin")));
            this.tabPageAudio.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPageAudio.AutoScrollMinSize")));
            this.tabPageAudio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.tabPageAudio.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPageAudio.BackgroundImage")));
            this.tabPageAudio.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPageAudio.Dock")));
            this.tabPageAudio.Enabled = ((bool)(resources.GetObject("tabPageAudio.Enabled")));
            this.tabPageAudio.Font = ((System.Drawing.Font)(resources.GetObject("tabPageAudio.Font")));
            this.tabPageAudio.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPageAudio.ImeMode")));
            this.tabPageAudio.Location = ((System.Drawing.Point)(resources.GetObject("tabPageAudio.Location")));
            this.tabPageAudio.Name = "tabPageAudio";
            this.tabPageAudio.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPageAudio.RightToLeft")));
            this.tabPageAudio.Size = ((System.Drawing.Size)(resources.GetObject("tabPageAudio.Size")));
            this.tabPageAudio.TabIndex = ((int)(resources.GetObject("tabPageAudio.TabIndex")));
            this.tabPageAudio.TabName = resources.GetString("tabPageAudio.TabName");
            this.tabPageAudio.Text = resources.GetString("tabPageAudio.Text");
            this.tabPageAudio.Visible = ((bool)(resources.GetObject("tabPageAudio.Visible")));
            // 
            // tabPageNetwork
            // 
            this.tabPageNetwork.AccessibleDescription = resources.GetString("tabPageNetwork.AccessibleDescription");
            this.tabPageNetwork.AccessibleName = resources.GetString("tabPageNetwork.AccessibleName");
            this.tabPageNetwork.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPageNetwork.Anchor")));
            this.tabPageNetwork.AutoScroll = ((bool)(resources.GetObject("tabPageNetwork.AutoScroll")));
            this.tabPageNetwork.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPageNetwork.AutoScrollMargin")));
            this.tabPageNetwork.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPageNetwork.AutoScrollMinSize")));
            this.tabPageNetwork.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.tabPageNetwork.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPageNetwork.BackgroundImage")));
            this.tabPageNetwork.Controls.Add(this.viewConnectionBtn);
            this.tabPageNetwork.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPageNetwork.Dock")));
            this.tabPageNetwork.Enabled = ((bool)(resources.GetObject("tabPageNetwork.Enabled")));
            this.tabPageNetwork.Font = ((System.Drawing.Font)(resources.GetObject("tabPageNetwork.Font")));
            this.tabPageNetwork.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPageNetwork.ImeMode")));
            this.tabPageNetwork.Location = ((System.Drawing.Point)(resources.GetObject("tabPageNetwork.Location")));
            this.tabPageNetwork.Name = "tabPageNetwork";
            this.tabPageNetwork.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPageNetwork.RightToLeft")));
            this.tabPageNetwork.Size = ((System.Drawing.Size)(resources.GetObject("tabPageNetwork.Size")));
            this.tabPageNetwork.TabIndex = ((int)(resources.GetObject("tabPageNetwork.TabIndex")));
            this.tabPageNetwork.TabName = resources.GetString("tabPageNetwork.TabName");
            this.tabPageNetwork.Text = resources.GetString("tabPageNetwork.Text");
            this.tabPageNetwork.Visible = ((bool)(resources.GetObject("tabPageNetwork.Visible")));
            // 
            // viewConnectionBtn
            // 
            this.viewConnectionBtn.AccessibleDescription = resources.GetString("viewConnectionBtn.AccessibleDescription");
            this.viewConnectionBtn.AccessibleName = resources.GetString("viewConnectionBtn.AccessibleName");
            this.viewConnectionBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("viewConnectionBtn.Anchor")));
            this.viewConnectionBtn.AutoResizeWithText = true;
            this.viewConnectionBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("viewConnectionBtn.BackgroundImage")));
            this.viewConnectionBtn.ButtonIcon = null;
            this.viewConnectionBtn.DisableTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(168)))), ((int)(((byte)(168)))));
            this.viewConnectionBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("viewConnectionBtn.Dock")));
            this.viewConnectionBtn.Enabled = ((bool)(resources.GetObject("viewConnectionBtn.Enabled")));
            this.viewConnectionBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("viewConnectionBtn.FlatStyle")));
            this.viewConnectionBtn.Font = ((System.Drawing.Font)(resources.GetObject("viewConnectionBtn.Font")));
            this.viewConnectionBtn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.viewConnectionBtn.Image = ((System.Drawing.Image)(resources.GetObject("viewConnectionBtn.Image")));
            this.viewConnectionBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("viewConnectionBtn.ImageAlign")));
            this.viewConnectionBtn.ImageIndex = ((int)(resources.GetObject("viewConnectionBtn.ImageIndex")));
            this.viewConnectionBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("viewConnectionBtn.ImeMode")));
            this.viewConnectionBtn.Location = ((System.Drawing.Point)(resources.GetObject("viewConnectionBtn.Location")));
            this.viewConnectionBtn.Name = "viewConnectionBtn";
            this.viewConnectionBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("viewConnectionBtn.RightToLeft")));
            this.viewConnectionBtn.Size = ((System.Drawing.Size)(resources.GetObject("viewConnectionBtn.Size")));
            this.viewConnectionBtn.TabIndex = ((int)(resources.GetObject("viewConnectionBtn.TabIndex")));
            this.viewConnectionBtn.Text = resources.GetString("viewConnectionBtn.Text");
            this.viewConnectionBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("viewConnectionBtn.TextAlign")));
            this.viewConnectionBtn.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.viewConnectionBtn.Visible = ((bool)(resources.GetObject("viewConnectionBtn.Visible")));
            this.viewConnectionBtn.Click += new System.EventHandler(this.viewConnectionBtn_Click);
            // 
            // SysInfoView
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.tabSystemInfo);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "SysInfoView";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.tabSystemInfo.ResumeLayout(false);
            this.tabPageSummary.ResumeLayout(false);
            this.tabPageNetwork.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// A control has only one parent, so adding the shared list and buttons to the selected
        /// page takes them off the page that held them before.
        /// </summary>
        private void tabSystemInfo_TabPageChangedEvent(object sender, int index)
        {
            tabSystemInfo.TabPages[index].Controls.Add(this.printButton);
            tabSystemInfo.TabPages[index].Controls.Add(this.exportButton);
            tabSystemInfo.TabPages[index].Controls.Add(this.dataDisplay);
            // Only the summary page (index 0) holds the asset tag panel, so only there is the list
            // 61 pixels shorter (274 instead of 335).
            if (index == 0 && assetTagPanel.Visible)
            {
                dataDisplay.Size = new Size(dataDisplay.Size.Width, 274);
            }
            else
            {
                dataDisplay.Size = new Size(dataDisplay.Size.Width, 335);
            }
            if (OnSwitchPage != null)
            {
                // The cast relies on the tab order set in InitializeComponent matching the order
                // of the SysInfoPages values.
                OnSwitchPage(this, new PageSwitchEventArgs((SysInfoPages)index));
            }
        }
        #region Implementation of ISysInfoView

        public event SwitchPageEvent OnSwitchPage;
        public event SetAssetTagHandler SetAssetTag;
        public event ViewConnectionsHandler OnViewConnections;

        public bool AssetTagEditEnabledAlways
        {
            get
            {
                return assetTagPanel.AssetTagEditEnabledAlways;
            }
            set
            {
                assetTagPanel.AssetTagEditEnabledAlways = value;
            }
        }

        /// <summary>
        /// Setting this changes the panel's visibility, which also fires
        /// assetTagPanel_VisibleChanged and resizes the list.
        /// </summary>
        public bool AssetTagEnable { 
            get
            {
                return assetTagPanel.Visible;
            }
            set
            {
                assetTagPanel.Visible = value;
            }
        }

        /// <summary>
        /// The interface gets the control's own visibility and not the asset tag panel's.
        /// </summary>
        bool ISysInfoView.Visible
        {
            get
            {
                return base.Visible;
            }
        }

        event EventHandler ISysInfoView.VisibleChanged
        {
            add
            {
                base.VisibleChanged += value;
            }
            remove
            {
                base.VisibleChanged -= value;
            }
        }

        public Control ControlObject
        {
            get
            {
                return this;
            }
        }

        public string AssetTag
        {
            set
            {
                assetTagPanel.TagText = value;
            }
        }

        /// <summary>
        /// Layout is suspended here and stays suspended until ShowData, so that a batch of AddData
        /// calls is laid out only once.
        /// </summary>
        public void ClearData()
        {
            logger.Info("Clearing data");
            if (dataDisplay != null)
            {
                this.SuspendLayout();

                dataDisplay.SuspendLayout();

                if ((dataDisplay.Items != null) && (dataDisplay.Items.Count > 0))
                {
                    // The rows are copied into the pool before Clear so that they can be reused
                    // rather than rebuilt; an empty list adds nothing to the pool.
                    itemPool.AddRange(dataDisplay.Items);
                    dataDisplay.Items.Clear();
                }
            }
        }

        /// <summary>
        /// Takes the first pooled item and resets its text, sub-items and selection; if the pool is
        /// empty it creates a new item. AddData sets the font afterwards.
        /// </summary>
        private ListViewItem GetItemFromPool()
        {
            if (itemPool.Count > 0)
            {
                ListViewItem item = itemPool[0] as ListViewItem;
                itemPool.Remove(item);
                item.Text = string.Empty;
                item.SubItems.Clear();
                item.Selected = false;
                return item;
            }
            return new ListViewItem();
        }

        public void ShowData()
        {
            logger.Info("Showing data");
            // Ends the layout suspension begun in ClearData. The Invalidate call then forces a
            // repaint of the new rows.
            dataDisplay.ResumeLayout();

            this.ResumeLayout();

            dataDisplay.Invalidate();
        }

        public void AddData(string item, string value, Font style)
        {
            ListViewItem listItem = GetItemFromPool();
            // The text becomes sub-item 0 and the value becomes sub-item 1, which are the two
            // columns that printing and export read. string.Intern throws on null, so neither
            // argument may be null.
            listItem.Text = string.Intern(item);
            listItem.Font = style;
            listItem.SubItems.Add(string.Intern(value));

            dataDisplay.Items.Add(listItem);
        }

        /// <summary>
        /// Runs only when the list has rows. Any failure, including one from the dialog or the
        /// printer, is logged at Info level and goes no further.
        /// </summary>
        private void handlePrint()
		{
			try
			{
                if (dataDisplay.Items.Count != 0)
                {
                    PrintDocument printDocument1 = new PrintDocument();
                    printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(sysInfoPrint);

                    PrintDialog printDialog1 = new PrintDialog();
                    printDialog1.Document = printDocument1;

                    if (printDialog1.ShowDialog() == DialogResult.OK)
                    {
                        if ((printDocument1.PrintController != null) && (printDocument1.PrinterSettings != null))
                        {
                            printDocument1.Print();
                        }
                    }
                }
			}
			catch (Exception ex)
			{
				logger.Info(ex.ToString());
			}
		}

		/// <summary>
		/// Draws the whole list in one page callback. HasMorePages is never set, so the document
		/// ends after this page. Labels start at x 20 and values at x 220, both 20 units from the
		/// top.
		/// </summary>
		private void sysInfoPrint(object sender, PrintPageEventArgs ev)
		{
			SolidBrush myBrush = new SolidBrush(Color.Black);

			SizeF sizeLabel, sizeValue;
			PointF pointLabel = new PointF(20, 20), pointValue = new PointF(220, 20);

            string LabelString = "Item";
			string ValueString = "Value";

			//Specify some fonts to use
			Font myFont = new Font("Arial", 9, FontStyle.Bold,GraphicsUnit.Point);

			//Measure the string size, for this particular font
			sizeLabel = ev.Graphics.MeasureString( LabelString, myFont );
			sizeValue = ev.Graphics.MeasureString( ValueString, myFont );

			//Print the string
			ev.Graphics.DrawString(LabelString, myFont, myBrush, pointLabel);
			ev.Graphics.DrawString(ValueString, myFont, myBrush, pointValue);

			// The two columns move down by their own measured heights, so they stay level only
			// while labels and values measure the same height.
			pointLabel.Y += sizeLabel.Height;
			pointValue.Y += sizeValue.Height;

			foreach ( ListViewItem item in dataDisplay.Items)
			{
				sizeLabel = ev.Graphics.MeasureString( item.SubItems[0].Text, myFont);
				sizeValue = ev.Graphics.MeasureString( item.SubItems[1].Text, myFont);

                ev.Graphics.DrawString(item.SubItems[0].Text, myFont, myBrush, pointLabel);
                ev.Graphics.DrawString(item.SubItems[1].Text, myFont, myBrush, pointValue);

				pointLabel.Y += sizeLabel.Height;
				pointValue.Y += sizeValue.Height;
			}
		}

        private void handleExport()
        {
            // The label is left-aligned and padded to 40 characters. For example, "CPU" is
            // followed by 37 spaces and then the value. A label longer than 40 characters is not
            // cut, and its value follows it directly.
            string format = "{0,-40}{1}";
            string name = tabSystemInfo.TabPages[tabSystemInfo.SelectedIndex].TabName;
            name = name.Trim();
            logger.Info(string.Format("Exporting {0} information to file",name));

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = string.Format("Save {0} information to...", name);
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            saveFileDialog.FileName = name + ".txt";
            saveFileDialog.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            // Index 2 selects the "All files" filter, which keeps whatever extension the user
            // types.
            saveFileDialog.FilterIndex = 2;
            saveFileDialog.RestoreDirectory = true;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The file is overwritten and written as UTF-8. It holds the tab name, a blank
                // line, and then one padded row per list item.
                StreamWriter stream = new StreamWriter(saveFileDialog.FileName, false, System.Text.Encoding.UTF8);
                stream.WriteLine(string.Format("{0}", name));
                stream.WriteLine("");
				foreach (ListViewItem item in dataDisplay.Items)
					stream.WriteLine(string.Format(format, item.SubItems[0].Text, item.SubItems[1].Text));
			
                stream.Close();
            }
        }

		private void imgbtnPrint_Click(object sender, EventArgs e)
		{
			handlePrint();
		}

		/// <summary>
		/// Export starts on mouse-button release, whichever button is pressed.
		/// </summary>
		private void imgbtnSave_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            handleExport();
		}


		/// <summary>
		/// Only raises SetAssetTag; nothing happens when no handler is attached. The handler is
		/// expected to call EditAssetTag and set AssetTag.
		/// </summary>
		private void AssetTagPanel_EditButtonClick(object sender, EventArgs e)
		{
            if (null != SetAssetTag)
            {
                SetAssetTag();
            }
		}

        /// <summary>
        /// Returns the entered tag, or null if the dialog is closed any way other than OK.
        /// </summary>
        public string EditAssetTag()
        {
            AssetTagEditDialog assetTagEditDlg = new AssetTagEditDialog();
            if (assetTagEditDlg.ShowDialog() == DialogResult.OK)
            {
                return assetTagEditDlg.AssetTag;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns true only when the user picks Retry; Cancel and closing the dialog both give
        /// false.
        /// </summary>
        public bool ShowRetryMessage(string messageString, string titleString)
        {
            eSettingsMessageBox DdiEdidMessageDlg = new eSettingsMessageBox(this, messageString, titleString, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
            if (DdiEdidMessageDlg.ShowDialog() == DialogResult.Retry)
                return true;
            else
                return false;
        }

        #endregion

        /// <summary>
        /// Applies the same 274 and 335 heights as the tab handler, but without checking which tab
        /// is selected.
        /// </summary>
        private void assetTagPanel_VisibleChanged(object sender, EventArgs e)
        {
            if (assetTagPanel.Visible)
            {
                dataDisplay.Size = new Size(dataDisplay.Size.Width, 274);
            }
            else
            {
                dataDisplay.Size = new Size(dataDisplay.Size.Width, 335);
            }
        }


        private void viewConnectionBtn_Click(object sender, EventArgs e)
        {
            if (null != OnViewConnections)
            {
                OnViewConnections();
            }
        }
    }
}
