/*
 * Applies designer settings for the fan labels, panels and the disk tab, loading most values from
 * resources and wiring the disk combo and paint handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Alririo.Empowering.eSettings.Interfaces;
using Alririo.Empowering.eSettings.Interfaces.Monitor;
using Alririo.Empowering.Shared.UI;
using Alririo.Empowering.Windows.Forms;

namespace Alririo.Empowering.eSettings.Views
{
	public partial class MonitoringView : Alririo.Empowering.Windows.Forms.UserControl, Alririo.Empowering.eSettings.Interfaces.Monitor.IMonitoringView, Alririo.Empowering.eSettings.Interfaces.IView
	{
		/// <summary>
		/// Each lookup uses the current UI culture, so localized resources can change layout as
		/// well as text.
		/// </summary>
		private void InitializeComponentPart3()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MonitoringView));
			this.ilblCPUFanState.TabIndex = (int)resources.GetObject("ilblCPUFanState.TabIndex");
			this.ilblCPUFanState.Text = resources.GetString("ilblCPUFanState.Text");
			this.ilblCPUFanState.TextAlign = (System.Drawing.ContentAlignment)resources.GetObject("ilblCPUFanState.TextAlign");
			this.ilblCPUFanState.Visible = (bool)resources.GetObject("ilblCPUFanState.Visible");
			//
			// ilblCPUFanSpeed
			//
			this.ilblCPUFanSpeed.AccessibleDescription = resources.GetString("ilblCPUFanSpeed.AccessibleDescription");
			this.ilblCPUFanSpeed.AccessibleName = resources.GetString("ilblCPUFanSpeed.AccessibleName");
			this.ilblCPUFanSpeed.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("ilblCPUFanSpeed.Anchor");
			this.ilblCPUFanSpeed.AutoSize = (bool)resources.GetObject("ilblCPUFanSpeed.AutoSize");
			this.ilblCPUFanSpeed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
			this.ilblCPUFanSpeed.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("ilblCPUFanSpeed.Dock");
			this.ilblCPUFanSpeed.Enabled = (bool)resources.GetObject("ilblCPUFanSpeed.Enabled");
			this.ilblCPUFanSpeed.Font = (System.Drawing.Font)resources.GetObject("ilblCPUFanSpeed.Font");
			this.ilblCPUFanSpeed.ForeColor = System.Drawing.Color.White;
			this.ilblCPUFanSpeed.Image = (System.Drawing.Image)resources.GetObject("ilblCPUFanSpeed.Image");
			this.ilblCPUFanSpeed.ImageAlign = (System.Drawing.ContentAlignment)resources.GetObject("ilblCPUFanSpeed.ImageAlign");
			this.ilblCPUFanSpeed.ImageIndex = (int)resources.GetObject("ilblCPUFanSpeed.ImageIndex");
			this.ilblCPUFanSpeed.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("ilblCPUFanSpeed.ImeMode");
			this.ilblCPUFanSpeed.Location = (System.Drawing.Point)resources.GetObject("ilblCPUFanSpeed.Location");
			this.ilblCPUFanSpeed.Name = "ilblCPUFanSpeed";
			this.ilblCPUFanSpeed.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("ilblCPUFanSpeed.RightToLeft");
			this.ilblCPUFanSpeed.Size = (System.Drawing.Size)resources.GetObject("ilblCPUFanSpeed.Size");
			this.ilblCPUFanSpeed.TabIndex = (int)resources.GetObject("ilblCPUFanSpeed.TabIndex");
			this.ilblCPUFanSpeed.Text = resources.GetString("ilblCPUFanSpeed.Text");
			this.ilblCPUFanSpeed.TextAlign = (System.Drawing.ContentAlignment)resources.GetObject("ilblCPUFanSpeed.TextAlign");
			this.ilblCPUFanSpeed.Visible = (bool)resources.GetObject("ilblCPUFanSpeed.Visible");
			//
			// label33
			//
			this.label33.AccessibleDescription = resources.GetString("label33.AccessibleDescription");
			this.label33.AccessibleName = resources.GetString("label33.AccessibleName");
			this.label33.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("label33.Anchor");
			this.label33.AutoSize = (bool)resources.GetObject("label33.AutoSize");
			this.label33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
			this.label33.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("label33.Dock");
			this.label33.DrawLine = false;
			this.label33.Enabled = (bool)resources.GetObject("label33.Enabled");
			this.label33.Font = (System.Drawing.Font)resources.GetObject("label33.Font");
			this.label33.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
			this.label33.Image = (System.Drawing.Image)resources.GetObject("label33.Image");
			this.label33.Image2 = null;
			this.label33.ImageAlign = (System.Drawing.ContentAlignment)resources.GetObject("label33.ImageAlign");
			this.label33.ImageCount = 0;
			this.label33.ImageIndex = (int)resources.GetObject("label33.ImageIndex");
			this.label33.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("label33.ImeMode");
			this.label33.Location = (System.Drawing.Point)resources.GetObject("label33.Location");
			this.label33.Name = "label33";
			this.label33.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("label33.RightToLeft");
			this.label33.Size = (System.Drawing.Size)resources.GetObject("label33.Size");
			this.label33.TabIndex = (int)resources.GetObject("label33.TabIndex");
			this.label33.Text = resources.GetString("label33.Text");
			this.label33.TextAlign = (System.Drawing.ContentAlignment)resources.GetObject("label33.TextAlign");
			this.label33.Visible = (bool)resources.GetObject("label33.Visible");
			//
			// ilblSystemFanSpeed
			//
			this.ilblSystemFanSpeed.AccessibleDescription = resources.GetString("ilblSystemFanSpeed.AccessibleDescription");
			this.ilblSystemFanSpeed.AccessibleName = resources.GetString("ilblSystemFanSpeed.AccessibleName");
			this.ilblSystemFanSpeed.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("ilblSystemFanSpeed.Anchor");
			this.ilblSystemFanSpeed.AutoSize = (bool)resources.GetObject("ilblSystemFanSpeed.AutoSize");
			this.ilblSystemFanSpeed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
			this.ilblSystemFanSpeed.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("ilblSystemFanSpeed.Dock");
			this.ilblSystemFanSpeed.Enabled = (bool)resources.GetObject("ilblSystemFanSpeed.Enabled");
			this.ilblSystemFanSpeed.Font = (System.Drawing.Font)resources.GetObject("ilblSystemFanSpeed.Font");
			this.ilblSystemFanSpeed.ForeColor = System.Drawing.Color.White;
			this.ilblSystemFanSpeed.Image = (System.Drawing.Image)resources.GetObject("ilblSystemFanSpeed.Image");
			this.ilblSystemFanSpeed.ImageAlign = (System.Drawing.ContentAlignment)resources.GetObject("ilblSystemFanSpeed.ImageAlign");
			this.ilblSystemFanSpeed.ImageIndex = (int)resources.GetObject("ilblSystemFanSpeed.ImageIndex");
			this.ilblSystemFanSpeed.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("ilblSystemFanSpeed.ImeMode");
			this.ilblSystemFanSpeed.Location = (System.Drawing.Point)resources.GetObject("ilblSystemFanSpeed.Location");
			this.ilblSystemFanSpeed.Name = "ilblSystemFanSpeed";
			this.ilblSystemFanSpeed.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("ilblSystemFanSpeed.RightToLeft");
			this.ilblSystemFanSpeed.Size = (System.Drawing.Size)resources.GetObject("ilblSystemFanSpeed.Size");
			this.ilblSystemFanSpeed.TabIndex = (int)resources.GetObject("ilblSystemFanSpeed.TabIndex");
			this.ilblSystemFanSpeed.Text = resources.GetString("ilblSystemFanSpeed.Text");
			this.ilblSystemFanSpeed.TextAlign = (System.Drawing.ContentAlignment)resources.GetObject("ilblSystemFanSpeed.TextAlign");
			this.ilblSystemFanSpeed.Visible = (bool)resources.GetObject("ilblSystemFanSpeed.Visible");
			//
			// panel23
			//
			this.panel23.AccessibleDescription = resources.GetString("panel23.AccessibleDescription");
			this.panel23.AccessibleName = resources.GetString("panel23.AccessibleName");
			this.panel23.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("panel23.Anchor");
			this.panel23.AutoScroll = (bool)resources.GetObject("panel23.AutoScroll");
			this.panel23.AutoScrollMargin = (System.Drawing.Size)resources.GetObject("panel23.AutoScrollMargin");
			this.panel23.AutoScrollMinSize = (System.Drawing.Size)resources.GetObject("panel23.AutoScrollMinSize");
			this.panel23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
			this.panel23.BackgroundImage = (System.Drawing.Image)resources.GetObject("panel23.BackgroundImage");
			this.panel23.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("panel23.Dock");
			this.panel23.Enabled = (bool)resources.GetObject("panel23.Enabled");
			this.panel23.Font = (System.Drawing.Font)resources.GetObject("panel23.Font");
			this.panel23.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("panel23.ImeMode");
			this.panel23.Location = (System.Drawing.Point)resources.GetObject("panel23.Location");
			this.panel23.Name = "panel23";
			this.panel23.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("panel23.RightToLeft");
			this.panel23.Size = (System.Drawing.Size)resources.GetObject("panel23.Size");
			this.panel23.TabIndex = (int)resources.GetObject("panel23.TabIndex");
			this.panel23.Text = resources.GetString("panel23.Text");
			this.panel23.Visible = (bool)resources.GetObject("panel23.Visible");
			//
			// panel24
			//
			this.panel24.AccessibleDescription = resources.GetString("panel24.AccessibleDescription");
			this.panel24.AccessibleName = resources.GetString("panel24.AccessibleName");
			this.panel24.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("panel24.Anchor");
			this.panel24.AutoScroll = (bool)resources.GetObject("panel24.AutoScroll");
			this.panel24.AutoScrollMargin = (System.Drawing.Size)resources.GetObject("panel24.AutoScrollMargin");
			this.panel24.AutoScrollMinSize = (System.Drawing.Size)resources.GetObject("panel24.AutoScrollMinSize");
			this.panel24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(108)))), ((int)(((byte)(124)))));
			this.panel24.BackgroundImage = (System.Drawing.Image)resources.GetObject("panel24.BackgroundImage");
			this.panel24.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("panel24.Dock");
			this.panel24.Enabled = (bool)resources.GetObject("panel24.Enabled");
			this.panel24.Font = (System.Drawing.Font)resources.GetObject("panel24.Font");
			this.panel24.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("panel24.ImeMode");
			this.panel24.Location = (System.Drawing.Point)resources.GetObject("panel24.Location");
			this.panel24.Name = "panel24";
			this.panel24.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("panel24.RightToLeft");
			this.panel24.Size = (System.Drawing.Size)resources.GetObject("panel24.Size");
			this.panel24.TabIndex = (int)resources.GetObject("panel24.TabIndex");
			this.panel24.Text = resources.GetString("panel24.Text");
			this.panel24.Visible = (bool)resources.GetObject("panel24.Visible");
			//
			// panel19
			//
			this.panel19.AccessibleDescription = resources.GetString("panel19.AccessibleDescription");
			this.panel19.AccessibleName = resources.GetString("panel19.AccessibleName");
			this.panel19.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("panel19.Anchor");
			this.panel19.AutoScroll = (bool)resources.GetObject("panel19.AutoScroll");
			this.panel19.AutoScrollMargin = (System.Drawing.Size)resources.GetObject("panel19.AutoScrollMargin");
			this.panel19.AutoScrollMinSize = (System.Drawing.Size)resources.GetObject("panel19.AutoScrollMinSize");
			this.panel19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(108)))), ((int)(((byte)(124)))));
			this.panel19.BackgroundImage = (System.Drawing.Image)resources.GetObject("panel19.BackgroundImage");
			this.panel19.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("panel19.Dock");
			this.panel19.Enabled = (bool)resources.GetObject("panel19.Enabled");
			this.panel19.Font = (System.Drawing.Font)resources.GetObject("panel19.Font");
			this.panel19.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("panel19.ImeMode");
			this.panel19.Location = (System.Drawing.Point)resources.GetObject("panel19.Location");
			this.panel19.Name = "panel19";
			this.panel19.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("panel19.RightToLeft");
			this.panel19.Size = (System.Drawing.Size)resources.GetObject("panel19.Size");
			this.panel19.TabIndex = (int)resources.GetObject("panel19.TabIndex");
			this.panel19.Text = resources.GetString("panel19.Text");
			this.panel19.Visible = (bool)resources.GetObject("panel19.Visible");
			//
			// panel20
			//
			this.panel20.AccessibleDescription = resources.GetString("panel20.AccessibleDescription");
			this.panel20.AccessibleName = resources.GetString("panel20.AccessibleName");
			this.panel20.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("panel20.Anchor");
			this.panel20.AutoScroll = (bool)resources.GetObject("panel20.AutoScroll");
			this.panel20.AutoScrollMargin = (System.Drawing.Size)resources.GetObject("panel20.AutoScrollMargin");
			this.panel20.AutoScrollMinSize = (System.Drawing.Size)resources.GetObject("panel20.AutoScrollMinSize");
			this.panel20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
			this.panel20.BackgroundImage = (System.Drawing.Image)resources.GetObject("panel20.BackgroundImage");
			this.panel20.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("panel20.Dock");
			this.panel20.Enabled = (bool)resources.GetObject("panel20.Enabled");
			this.panel20.Font = (System.Drawing.Font)resources.GetObject("panel20.Font");
			this.panel20.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("panel20.ImeMode");
			this.panel20.Location = (System.Drawing.Point)resources.GetObject("panel20.Location");
			this.panel20.Name = "panel20";
			this.panel20.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("panel20.RightToLeft");
			this.panel20.Size = (System.Drawing.Size)resources.GetObject("panel20.Size");
			this.panel20.TabIndex = (int)resources.GetObject("panel20.TabIndex");
			this.panel20.Text = resources.GetString("panel20.Text");
			this.panel20.Visible = (bool)resources.GetObject("panel20.Visible");
			//
			// panel21
			//
			this.panel21.AccessibleDescription = resources.GetString("panel21.AccessibleDescription");
			this.panel21.AccessibleName = resources.GetString("panel21.AccessibleName");
			this.panel21.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("panel21.Anchor");
			this.panel21.AutoScroll = (bool)resources.GetObject("panel21.AutoScroll");
			this.panel21.AutoScrollMargin = (System.Drawing.Size)resources.GetObject("panel21.AutoScrollMargin");
			this.panel21.AutoScrollMinSize = (System.Drawing.Size)resources.GetObject("panel21.AutoScrollMinSize");
			this.panel21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(108)))), ((int)(((byte)(124)))));
			this.panel21.BackgroundImage = (System.Drawing.Image)resources.GetObject("panel21.BackgroundImage");
			this.panel21.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("panel21.Dock");
			this.panel21.Enabled = (bool)resources.GetObject("panel21.Enabled");
			this.panel21.Font = (System.Drawing.Font)resources.GetObject("panel21.Font");
			this.panel21.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("panel21.ImeMode");
			this.panel21.Location = (System.Drawing.Point)resources.GetObject("panel21.Location");
			this.panel21.Name = "panel21";
			this.panel21.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("panel21.RightToLeft");
			this.panel21.Size = (System.Drawing.Size)resources.GetObject("panel21.Size");
			this.panel21.TabIndex = (int)resources.GetObject("panel21.TabIndex");
			this.panel21.Text = resources.GetString("panel21.Text");
			this.panel21.Visible = (bool)resources.GetObject("panel21.Visible");
			//
			// panel17
			//
			this.panel17.AccessibleDescription = resources.GetString("panel17.AccessibleDescription");
			this.panel17.AccessibleName = resources.GetString("panel17.AccessibleName");
			this.panel17.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("panel17.Anchor");
			this.panel17.AutoScroll = (bool)resources.GetObject("panel17.AutoScroll");
			this.panel17.AutoScrollMargin = (System.Drawing.Size)resources.GetObject("panel17.AutoScrollMargin");
			this.panel17.AutoScrollMinSize = (System.Drawing.Size)resources.GetObject("panel17.AutoScrollMinSize");
			this.panel17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
			this.panel17.BackgroundImage = (System.Drawing.Image)resources.GetObject("panel17.BackgroundImage");
			this.panel17.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("panel17.Dock");
			this.panel17.Enabled = (bool)resources.GetObject("panel17.Enabled");
			this.panel17.Font = (System.Drawing.Font)resources.GetObject("panel17.Font");
			this.panel17.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("panel17.ImeMode");
			this.panel17.Location = (System.Drawing.Point)resources.GetObject("panel17.Location");
			this.panel17.Name = "panel17";
			this.panel17.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("panel17.RightToLeft");
			this.panel17.Size = (System.Drawing.Size)resources.GetObject("panel17.Size");
			this.panel17.TabIndex = (int)resources.GetObject("panel17.TabIndex");
			this.panel17.Text = resources.GetString("panel17.Text");
			this.panel17.Visible = (bool)resources.GetObject("panel17.Visible");
			//
			// panel18
			//
			this.panel18.AccessibleDescription = resources.GetString("panel18.AccessibleDescription");
			this.panel18.AccessibleName = resources.GetString("panel18.AccessibleName");
			this.panel18.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("panel18.Anchor");
			this.panel18.AutoScroll = (bool)resources.GetObject("panel18.AutoScroll");
			this.panel18.AutoScrollMargin = (System.Drawing.Size)resources.GetObject("panel18.AutoScrollMargin");
			this.panel18.AutoScrollMinSize = (System.Drawing.Size)resources.GetObject("panel18.AutoScrollMinSize");
			this.panel18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(108)))), ((int)(((byte)(124)))));
			this.panel18.BackgroundImage = (System.Drawing.Image)resources.GetObject("panel18.BackgroundImage");
			this.panel18.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("panel18.Dock");
			this.panel18.Enabled = (bool)resources.GetObject("panel18.Enabled");
			this.panel18.Font = (System.Drawing.Font)resources.GetObject("panel18.Font");
			this.panel18.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("panel18.ImeMode");
			this.panel18.Location = (System.Drawing.Point)resources.GetObject("panel18.Location");
			this.panel18.Name = "panel18";
			this.panel18.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("panel18.RightToLeft");
			this.panel18.Size = (System.Drawing.Size)resources.GetObject("panel18.Size");
			this.panel18.TabIndex = (int)resources.GetObject("panel18.TabIndex");
			this.panel18.Text = resources.GetString("panel18.Text");
			this.panel18.Visible = (bool)resources.GetObject("panel18.Visible");
			//
			// tabPageHD
			//
			this.tabPageHD.AccessibleDescription = resources.GetString("tabPageHD.AccessibleDescription");
			this.tabPageHD.AccessibleName = resources.GetString("tabPageHD.AccessibleName");
			this.tabPageHD.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("tabPageHD.Anchor");
			this.tabPageHD.AutoScroll = (bool)resources.GetObject("tabPageHD.AutoScroll");
			this.tabPageHD.AutoScrollMargin = (System.Drawing.Size)resources.GetObject("tabPageHD.AutoScrollMargin");
			this.tabPageHD.AutoScrollMinSize = (System.Drawing.Size)resources.GetObject("tabPageHD.AutoScrollMinSize");
			this.tabPageHD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
			this.tabPageHD.BackgroundImage = (System.Drawing.Image)resources.GetObject("tabPageHD.BackgroundImage");
			this.tabPageHD.Controls.Add(this.ilblTotalSpace);
			this.tabPageHD.Controls.Add(this.label15);
			this.tabPageHD.Controls.Add(this.ilblAvailSpace);
			this.tabPageHD.Controls.Add(this.ilblUsedSpace);
			this.tabPageHD.Controls.Add(this.panel32);
			this.tabPageHD.Controls.Add(this.label10);
			this.tabPageHD.Controls.Add(this.label8);
			this.tabPageHD.Controls.Add(this.pictureBox3);
			this.tabPageHD.Controls.Add(this.pictureBox4);
			this.tabPageHD.Controls.Add(this.comboHD);
			this.tabPageHD.Controls.Add(this.labelFileSystemName);
			this.tabPageHD.Controls.Add(this.picbxHD2);
			this.tabPageHD.Controls.Add(this.picbxHD);
			this.tabPageHD.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("tabPageHD.Dock");
			this.tabPageHD.Enabled = (bool)resources.GetObject("tabPageHD.Enabled");
			this.tabPageHD.Font = (System.Drawing.Font)resources.GetObject("tabPageHD.Font");
			this.tabPageHD.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("tabPageHD.ImeMode");
			this.tabPageHD.Location = (System.Drawing.Point)resources.GetObject("tabPageHD.Location");
			this.tabPageHD.Name = "tabPageHD";
			this.tabPageHD.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("tabPageHD.RightToLeft");
			this.tabPageHD.Size = (System.Drawing.Size)resources.GetObject("tabPageHD.Size");
			this.tabPageHD.TabIndex = (int)resources.GetObject("tabPageHD.TabIndex");
			this.tabPageHD.TabName = resources.GetString("tabPageHD.TabName");
			this.tabPageHD.Text = resources.GetString("tabPageHD.Text");
			this.tabPageHD.Visible = (bool)resources.GetObject("tabPageHD.Visible");
			//
			// ilblTotalSpace
			//
			this.ilblTotalSpace.AccessibleDescription = resources.GetString("ilblTotalSpace.AccessibleDescription");
			this.ilblTotalSpace.AccessibleName = resources.GetString("ilblTotalSpace.AccessibleName");
			this.ilblTotalSpace.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("ilblTotalSpace.Anchor");
			this.ilblTotalSpace.AutoSize = (bool)resources.GetObject("ilblTotalSpace.AutoSize");
			this.ilblTotalSpace.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
			this.ilblTotalSpace.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("ilblTotalSpace.Dock");
			this.ilblTotalSpace.Enabled = (bool)resources.GetObject("ilblTotalSpace.Enabled");
			this.ilblTotalSpace.Font = (System.Drawing.Font)resources.GetObject("ilblTotalSpace.Font");
			this.ilblTotalSpace.ForeColor = System.Drawing.Color.White;
			this.ilblTotalSpace.Image = (System.Drawing.Image)resources.GetObject("ilblTotalSpace.Image");
			this.ilblTotalSpace.ImageAlign = (System.Drawing.ContentAlignment)resources.GetObject("ilblTotalSpace.ImageAlign");
			this.ilblTotalSpace.ImageIndex = (int)resources.GetObject("ilblTotalSpace.ImageIndex");
			this.ilblTotalSpace.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("ilblTotalSpace.ImeMode");
			this.ilblTotalSpace.Location = (System.Drawing.Point)resources.GetObject("ilblTotalSpace.Location");
			this.ilblTotalSpace.Name = "ilblTotalSpace";
			this.ilblTotalSpace.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("ilblTotalSpace.RightToLeft");
			this.ilblTotalSpace.Size = (System.Drawing.Size)resources.GetObject("ilblTotalSpace.Size");
			this.ilblTotalSpace.TabIndex = (int)resources.GetObject("ilblTotalSpace.TabIndex");
			this.ilblTotalSpace.Text = resources.GetString("ilblTotalSpace.Text");
			this.ilblTotalSpace.TextAlign = (System.Drawing.ContentAlignment)resources.GetObject("ilblTotalSpace.TextAlign");
			this.ilblTotalSpace.Visible = (bool)resources.GetObject("ilblTotalSpace.Visible");
			//
			// label15
			//
			this.label15.AccessibleDescription = resources.GetString("label15.AccessibleDescription");
			this.label15.AccessibleName = resources.GetString("label15.AccessibleName");
			this.label15.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("label15.Anchor");
			this.label15.AutoSize = (bool)resources.GetObject("label15.AutoSize");
			this.label15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
			this.label15.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("label15.Dock");
			this.label15.DrawLine = false;
			this.label15.Enabled = (bool)resources.GetObject("label15.Enabled");
			this.label15.Font = (System.Drawing.Font)resources.GetObject("label15.Font");
			this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
			this.label15.Image = (System.Drawing.Image)resources.GetObject("label15.Image");
			this.label15.Image2 = null;
			this.label15.ImageAlign = (System.Drawing.ContentAlignment)resources.GetObject("label15.ImageAlign");
			this.label15.ImageCount = 0;
			this.label15.ImageIndex = (int)resources.GetObject("label15.ImageIndex");
			this.label15.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("label15.ImeMode");
			this.label15.Location = (System.Drawing.Point)resources.GetObject("label15.Location");
			this.label15.Name = "label15";
			this.label15.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("label15.RightToLeft");
			this.label15.Size = (System.Drawing.Size)resources.GetObject("label15.Size");
			this.label15.TabIndex = (int)resources.GetObject("label15.TabIndex");
			this.label15.Text = resources.GetString("label15.Text");
			this.label15.TextAlign = (System.Drawing.ContentAlignment)resources.GetObject("label15.TextAlign");
			this.label15.Visible = (bool)resources.GetObject("label15.Visible");
			//
			// ilblAvailSpace
			//
			this.ilblAvailSpace.AccessibleDescription = resources.GetString("ilblAvailSpace.AccessibleDescription");
			this.ilblAvailSpace.AccessibleName = resources.GetString("ilblAvailSpace.AccessibleName");
			this.ilblAvailSpace.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("ilblAvailSpace.Anchor");
			this.ilblAvailSpace.AutoSize = (bool)resources.GetObject("ilblAvailSpace.AutoSize");
			this.ilblAvailSpace.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
			this.ilblAvailSpace.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("ilblAvailSpace.Dock");
			this.ilblAvailSpace.Enabled = (bool)resources.GetObject("ilblAvailSpace.Enabled");
			this.ilblAvailSpace.Font = (System.Drawing.Font)resources.GetObject("ilblAvailSpace.Font");
			this.ilblAvailSpace.ForeColor = System.Drawing.Color.White;
			this.ilblAvailSpace.Image = (System.Drawing.Image)resources.GetObject("ilblAvailSpace.Image");
			this.ilblAvailSpace.ImageAlign = (System.Drawing.ContentAlignment)resources.GetObject("ilblAvailSpace.ImageAlign");
			this.ilblAvailSpace.ImageIndex = (int)resources.GetObject("ilblAvailSpace.ImageIndex");
			this.ilblAvailSpace.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("ilblAvailSpace.ImeMode");
			this.ilblAvailSpace.Location = (System.Drawing.Point)resources.GetObject("ilblAvailSpace.Location");
			this.ilblAvailSpace.Name = "ilblAvailSpace";
			this.ilblAvailSpace.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("ilblAvailSpace.RightToLeft");
			this.ilblAvailSpace.Size = (System.Drawing.Size)resources.GetObject("ilblAvailSpace.Size");
			this.ilblAvailSpace.TabIndex = (int)resources.GetObject("ilblAvailSpace.TabIndex");
			this.ilblAvailSpace.Text = resources.GetString("ilblAvailSpace.Text");
			this.ilblAvailSpace.TextAlign = (System.Drawing.ContentAlignment)resources.GetObject("ilblAvailSpace.TextAlign");
			this.ilblAvailSpace.Visible = (bool)resources.GetObject("ilblAvailSpace.Visible");
			//
			// ilblUsedSpace
			//
			this.ilblUsedSpace.AccessibleDescription = resources.GetString("ilblUsedSpace.AccessibleDescription");
			this.ilblUsedSpace.AccessibleName = resources.GetString("ilblUsedSpace.AccessibleName");
			this.ilblUsedSpace.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("ilblUsedSpace.Anchor");
			this.ilblUsedSpace.AutoSize = (bool)resources.GetObject("ilblUsedSpace.AutoSize");
			this.ilblUsedSpace.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
			this.ilblUsedSpace.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("ilblUsedSpace.Dock");
			this.ilblUsedSpace.Enabled = (bool)resources.GetObject("ilblUsedSpace.Enabled");
			this.ilblUsedSpace.Font = (System.Drawing.Font)resources.GetObject("ilblUsedSpace.Font");
			this.ilblUsedSpace.ForeColor = System.Drawing.Color.White;
			this.ilblUsedSpace.Image = (System.Drawing.Image)resources.GetObject("ilblUsedSpace.Image");
			this.ilblUsedSpace.ImageAlign = (System.Drawing.ContentAlignment)resources.GetObject("ilblUsedSpace.ImageAlign");
			this.ilblUsedSpace.ImageIndex = (int)resources.GetObject("ilblUsedSpace.ImageIndex");
			this.ilblUsedSpace.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("ilblUsedSpace.ImeMode");
			this.ilblUsedSpace.Location = (System.Drawing.Point)resources.GetObject("ilblUsedSpace.Location");
			this.ilblUsedSpace.Name = "ilblUsedSpace";
			this.ilblUsedSpace.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("ilblUsedSpace.RightToLeft");
			this.ilblUsedSpace.Size = (System.Drawing.Size)resources.GetObject("ilblUsedSpace.Size");
			this.ilblUsedSpace.TabIndex = (int)resources.GetObject("ilblUsedSpace.TabIndex");
			this.ilblUsedSpace.Text = resources.GetString("ilblUsedSpace.Text");
			this.ilblUsedSpace.TextAlign = (System.Drawing.ContentAlignment)resources.GetObject("ilblUsedSpace.TextAlign");
			this.ilblUsedSpace.Visible = (bool)resources.GetObject("ilblUsedSpace.Visible");
			//
			// panel32
			//
			this.panel32.AccessibleDescription = resources.GetString("panel32.AccessibleDescription");
			this.panel32.AccessibleName = resources.GetString("panel32.AccessibleName");
			this.panel32.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("panel32.Anchor");
			this.panel32.AutoScroll = (bool)resources.GetObject("panel32.AutoScroll");
			this.panel32.AutoScrollMargin = (System.Drawing.Size)resources.GetObject("panel32.AutoScrollMargin");
			this.panel32.AutoScrollMinSize = (System.Drawing.Size)resources.GetObject("panel32.AutoScrollMinSize");
			this.panel32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(108)))), ((int)(((byte)(124)))));
			this.panel32.BackgroundImage = (System.Drawing.Image)resources.GetObject("panel32.BackgroundImage");
			this.panel32.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("panel32.Dock");
			this.panel32.Enabled = (bool)resources.GetObject("panel32.Enabled");
			this.panel32.Font = (System.Drawing.Font)resources.GetObject("panel32.Font");
			this.panel32.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("panel32.ImeMode");
			this.panel32.Location = (System.Drawing.Point)resources.GetObject("panel32.Location");
			this.panel32.Name = "panel32";
			this.panel32.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("panel32.RightToLeft");
			this.panel32.Size = (System.Drawing.Size)resources.GetObject("panel32.Size");
			this.panel32.TabIndex = (int)resources.GetObject("panel32.TabIndex");
			this.panel32.Text = resources.GetString("panel32.Text");
			this.panel32.Visible = (bool)resources.GetObject("panel32.Visible");
			//
			// label10
			//
			this.label10.AccessibleDescription = resources.GetString("label10.AccessibleDescription");
			this.label10.AccessibleName = resources.GetString("label10.AccessibleName");
			this.label10.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("label10.Anchor");
			this.label10.AutoSize = (bool)resources.GetObject("label10.AutoSize");
			this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
			this.label10.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("label10.Dock");
			this.label10.DrawLine = false;
			this.label10.Enabled = (bool)resources.GetObject("label10.Enabled");
			this.label10.Font = (System.Drawing.Font)resources.GetObject("label10.Font");
			this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
			this.label10.Image = (System.Drawing.Image)resources.GetObject("label10.Image");
			this.label10.Image2 = null;
			this.label10.ImageAlign = (System.Drawing.ContentAlignment)resources.GetObject("label10.ImageAlign");
			this.label10.ImageCount = 0;
			this.label10.ImageIndex = (int)resources.GetObject("label10.ImageIndex");
			this.label10.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("label10.ImeMode");
			this.label10.Location = (System.Drawing.Point)resources.GetObject("label10.Location");
			this.label10.Name = "label10";
			this.label10.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("label10.RightToLeft");
			this.label10.Size = (System.Drawing.Size)resources.GetObject("label10.Size");
			this.label10.TabIndex = (int)resources.GetObject("label10.TabIndex");
			this.label10.Text = resources.GetString("label10.Text");
			this.label10.TextAlign = (System.Drawing.ContentAlignment)resources.GetObject("label10.TextAlign");
			this.label10.Visible = (bool)resources.GetObject("label10.Visible");
			//
			// label8
			//
			this.label8.AccessibleDescription = resources.GetString("label8.AccessibleDescription");
			this.label8.AccessibleName = resources.GetString("label8.AccessibleName");
			this.label8.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("label8.Anchor");
			this.label8.AutoSize = (bool)resources.GetObject("label8.AutoSize");
			this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
			this.label8.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("label8.Dock");
			this.label8.DrawLine = false;
			this.label8.Enabled = (bool)resources.GetObject("label8.Enabled");
			this.label8.Font = (System.Drawing.Font)resources.GetObject("label8.Font");
			this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
			this.label8.Image = (System.Drawing.Image)resources.GetObject("label8.Image");
			this.label8.Image2 = null;
			this.label8.ImageAlign = (System.Drawing.ContentAlignment)resources.GetObject("label8.ImageAlign");
			this.label8.ImageCount = 0;
			this.label8.ImageIndex = (int)resources.GetObject("label8.ImageIndex");
			this.label8.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("label8.ImeMode");
			this.label8.Location = (System.Drawing.Point)resources.GetObject("label8.Location");
			this.label8.Name = "label8";
			this.label8.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("label8.RightToLeft");
			this.label8.Size = (System.Drawing.Size)resources.GetObject("label8.Size");
			this.label8.TabIndex = (int)resources.GetObject("label8.TabIndex");
			this.label8.Text = resources.GetString("label8.Text");
			this.label8.TextAlign = (System.Drawing.ContentAlignment)resources.GetObject("label8.TextAlign");
			this.label8.Visible = (bool)resources.GetObject("label8.Visible");
			//
			// pictureBox3
			//
			this.pictureBox3.AccessibleDescription = resources.GetString("pictureBox3.AccessibleDescription");
			this.pictureBox3.AccessibleName = resources.GetString("pictureBox3.AccessibleName");
			this.pictureBox3.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("pictureBox3.Anchor");
			this.pictureBox3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
			this.pictureBox3.BackgroundImage = (System.Drawing.Image)resources.GetObject("pictureBox3.BackgroundImage");
			this.pictureBox3.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("pictureBox3.Dock");
			this.pictureBox3.Enabled = (bool)resources.GetObject("pictureBox3.Enabled");
			this.pictureBox3.Font = (System.Drawing.Font)resources.GetObject("pictureBox3.Font");
			this.pictureBox3.Image = (System.Drawing.Image)resources.GetObject("pictureBox3.Image");
			this.pictureBox3.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("pictureBox3.ImeMode");
			this.pictureBox3.Location = (System.Drawing.Point)resources.GetObject("pictureBox3.Location");
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("pictureBox3.RightToLeft");
			this.pictureBox3.Size = (System.Drawing.Size)resources.GetObject("pictureBox3.Size");
			this.pictureBox3.SizeMode = (System.Windows.Forms.PictureBoxSizeMode)resources.GetObject("pictureBox3.SizeMode");
			this.pictureBox3.TabIndex = (int)resources.GetObject("pictureBox3.TabIndex");
			this.pictureBox3.TabStop = false;
			this.pictureBox3.Text = resources.GetString("pictureBox3.Text");
			this.pictureBox3.Visible = (bool)resources.GetObject("pictureBox3.Visible");
			//
			// pictureBox4
			//
			this.pictureBox4.AccessibleDescription = resources.GetString("pictureBox4.AccessibleDescription");
			this.pictureBox4.AccessibleName = resources.GetString("pictureBox4.AccessibleName");
			this.pictureBox4.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("pictureBox4.Anchor");
			this.pictureBox4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
			this.pictureBox4.BackgroundImage = (System.Drawing.Image)resources.GetObject("pictureBox4.BackgroundImage");
			this.pictureBox4.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("pictureBox4.Dock");
			this.pictureBox4.Enabled = (bool)resources.GetObject("pictureBox4.Enabled");
			this.pictureBox4.Font = (System.Drawing.Font)resources.GetObject("pictureBox4.Font");
			this.pictureBox4.Image = (System.Drawing.Image)resources.GetObject("pictureBox4.Image");
			this.pictureBox4.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("pictureBox4.ImeMode");
			this.pictureBox4.Location = (System.Drawing.Point)resources.GetObject("pictureBox4.Location");
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("pictureBox4.RightToLeft");
			this.pictureBox4.Size = (System.Drawing.Size)resources.GetObject("pictureBox4.Size");
			this.pictureBox4.SizeMode = (System.Windows.Forms.PictureBoxSizeMode)resources.GetObject("pictureBox4.SizeMode");
			this.pictureBox4.TabIndex = (int)resources.GetObject("pictureBox4.TabIndex");
			this.pictureBox4.TabStop = false;
			this.pictureBox4.Text = resources.GetString("pictureBox4.Text");
			this.pictureBox4.Visible = (bool)resources.GetObject("pictureBox4.Visible");
			//
			// comboHD
			//
			this.comboHD.AccessibleDescription = resources.GetString("comboHD.AccessibleDescription");
			this.comboHD.AccessibleName = resources.GetString("comboHD.AccessibleName");
			this.comboHD.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("comboHD.Anchor");
			this.comboHD.AutoScroll = (bool)resources.GetObject("comboHD.AutoScroll");
			this.comboHD.AutoScrollMargin = (System.Drawing.Size)resources.GetObject("comboHD.AutoScrollMargin");
			this.comboHD.AutoScrollMinSize = (System.Drawing.Size)resources.GetObject("comboHD.AutoScrollMinSize");
			this.comboHD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
			this.comboHD.BackgroundImage = (System.Drawing.Image)resources.GetObject("comboHD.BackgroundImage");
			this.comboHD.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("comboHD.Dock");
			this.comboHD.DroppedDown = false;
			this.comboHD.Enabled = (bool)resources.GetObject("comboHD.Enabled");
			this.comboHD.Font = (System.Drawing.Font)resources.GetObject("comboHD.Font");
			this.comboHD.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
			this.comboHD.ImageCount = 0;
			this.comboHD.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("comboHD.ImeMode");
			this.comboHD.Location = (System.Drawing.Point)resources.GetObject("comboHD.Location");
			this.comboHD.MaxDropDownItems = 8;
			this.comboHD.MouseEntered = false;
			this.comboHD.Name = "comboHD";
			this.comboHD.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("comboHD.RightToLeft");
			this.comboHD.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(193)))), ((int)(((byte)(251)))));
			this.comboHD.SelectedIndex = -1;
			this.comboHD.Size = (System.Drawing.Size)resources.GetObject("comboHD.Size");
			this.comboHD.TabIndex = (int)resources.GetObject("comboHD.TabIndex");
			this.comboHD.Visible = (bool)resources.GetObject("comboHD.Visible");
			this.comboHD.SelectedIndexChanged += new System.EventHandler(this.comboHD_SelectedIndexChanged);
			//
			// labelFileSystemName
			//
			this.labelFileSystemName.AccessibleDescription = resources.GetString("labelFileSystemName.AccessibleDescription");
			this.labelFileSystemName.AccessibleName = resources.GetString("labelFileSystemName.AccessibleName");
			this.labelFileSystemName.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("labelFileSystemName.Anchor");
			this.labelFileSystemName.AutoSize = (bool)resources.GetObject("labelFileSystemName.AutoSize");
			this.labelFileSystemName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
			this.labelFileSystemName.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("labelFileSystemName.Dock");
			this.labelFileSystemName.DrawLine = false;
			this.labelFileSystemName.Enabled = (bool)resources.GetObject("labelFileSystemName.Enabled");
			this.labelFileSystemName.Font = (System.Drawing.Font)resources.GetObject("labelFileSystemName.Font");
			this.labelFileSystemName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
			this.labelFileSystemName.Image = (System.Drawing.Image)resources.GetObject("labelFileSystemName.Image");
			this.labelFileSystemName.Image2 = null;
			this.labelFileSystemName.ImageAlign = (System.Drawing.ContentAlignment)resources.GetObject("labelFileSystemName.ImageAlign");
			this.labelFileSystemName.ImageCount = 0;
			this.labelFileSystemName.ImageIndex = (int)resources.GetObject("labelFileSystemName.ImageIndex");
			this.labelFileSystemName.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("labelFileSystemName.ImeMode");
			this.labelFileSystemName.Location = (System.Drawing.Point)resources.GetObject("labelFileSystemName.Location");
			this.labelFileSystemName.Name = "labelFileSystemName";
			this.labelFileSystemName.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("labelFileSystemName.RightToLeft");
			this.labelFileSystemName.Size = (System.Drawing.Size)resources.GetObject("labelFileSystemName.Size");
			this.labelFileSystemName.TabIndex = (int)resources.GetObject("labelFileSystemName.TabIndex");
			this.labelFileSystemName.Text = resources.GetString("labelFileSystemName.Text");
			this.labelFileSystemName.TextAlign = (System.Drawing.ContentAlignment)resources.GetObject("labelFileSystemName.TextAlign");
			this.labelFileSystemName.Visible = (bool)resources.GetObject("labelFileSystemName.Visible");
			//
			// picbxHD2
			//
			this.picbxHD2.AccessibleDescription = resources.GetString("picbxHD2.AccessibleDescription");
			this.picbxHD2.AccessibleName = resources.GetString("picbxHD2.AccessibleName");
			this.picbxHD2.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("picbxHD2.Anchor");
			this.picbxHD2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
			this.picbxHD2.BackgroundImage = (System.Drawing.Image)resources.GetObject("picbxHD2.BackgroundImage");
			this.picbxHD2.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("picbxHD2.Dock");
			this.picbxHD2.Enabled = (bool)resources.GetObject("picbxHD2.Enabled");
			this.picbxHD2.Font = (System.Drawing.Font)resources.GetObject("picbxHD2.Font");
			this.picbxHD2.Image = (System.Drawing.Image)resources.GetObject("picbxHD2.Image");
			this.picbxHD2.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("picbxHD2.ImeMode");
			this.picbxHD2.Location = (System.Drawing.Point)resources.GetObject("picbxHD2.Location");
			this.picbxHD2.Name = "picbxHD2";
			this.picbxHD2.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("picbxHD2.RightToLeft");
			this.picbxHD2.Size = (System.Drawing.Size)resources.GetObject("picbxHD2.Size");
			this.picbxHD2.SizeMode = (System.Windows.Forms.PictureBoxSizeMode)resources.GetObject("picbxHD2.SizeMode");
			this.picbxHD2.TabIndex = (int)resources.GetObject("picbxHD2.TabIndex");
			this.picbxHD2.TabStop = false;
			this.picbxHD2.Text = resources.GetString("picbxHD2.Text");
			this.picbxHD2.Visible = (bool)resources.GetObject("picbxHD2.Visible");
			//
			// picbxHD
			//
			this.picbxHD.AccessibleDescription = resources.GetString("picbxHD.AccessibleDescription");
			this.picbxHD.AccessibleName = resources.GetString("picbxHD.AccessibleName");
			this.picbxHD.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("picbxHD.Anchor");
			this.picbxHD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
			this.picbxHD.BackgroundImage = (System.Drawing.Image)resources.GetObject("picbxHD.BackgroundImage");
			this.picbxHD.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("picbxHD.Dock");
			this.picbxHD.Enabled = (bool)resources.GetObject("picbxHD.Enabled");
			this.picbxHD.Font = (System.Drawing.Font)resources.GetObject("picbxHD.Font");
			this.picbxHD.Image = (System.Drawing.Image)resources.GetObject("picbxHD.Image");
			this.picbxHD.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("picbxHD.ImeMode");
			this.picbxHD.Location = (System.Drawing.Point)resources.GetObject("picbxHD.Location");
			this.picbxHD.Name = "picbxHD";
			this.picbxHD.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("picbxHD.RightToLeft");
			this.picbxHD.Size = (System.Drawing.Size)resources.GetObject("picbxHD.Size");
			this.picbxHD.SizeMode = (System.Windows.Forms.PictureBoxSizeMode)resources.GetObject("picbxHD.SizeMode");
			this.picbxHD.TabIndex = (int)resources.GetObject("picbxHD.TabIndex");
			this.picbxHD.TabStop = false;
			this.picbxHD.Text = resources.GetString("picbxHD.Text");
			this.picbxHD.Visible = (bool)resources.GetObject("picbxHD.Visible");
			this.picbxHD.Paint += new System.Windows.Forms.PaintEventHandler(this.picbxHD_Paint);
			//
			// tabPageMemory
			//
			this.tabPageMemory.AccessibleDescription = resources.GetString("tabPageMemory.AccessibleDescription");
			this.tabPageMemory.AccessibleName = resources.GetString("tabPageMemory.AccessibleName");
			this.tabPageMemory.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("tabPageMemory.Anchor");
			this.tabPageMemory.AutoScroll = (bool)resources.GetObject("tabPageMemory.AutoScroll");
			this.tabPageMemory.AutoScrollMargin = (System.Drawing.Size)resources.GetObject("tabPageMemory.AutoScrollMargin");
			this.tabPageMemory.AutoScrollMinSize = (System.Drawing.Size)resources.GetObject("tabPageMemory.AutoScrollMinSize");
			this.tabPageMemory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
			this.tabPageMemory.BackgroundImage = (System.Drawing.Image)resources.GetObject("tabPageMemory.BackgroundImage");
			this.tabPageMemory.Controls.Add(this.ilblUsedMem);
			this.tabPageMemory.Controls.Add(this.label13);
			this.tabPageMemory.Controls.Add(this.ilblTotalMem);
		}
	}
}
