/*
 * Lays out the monitoring view's temperature and fan-speed tab pages, reading most control
 * properties from localized resources and hooking click and value-change handlers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Alririo.Empowering.eSettings.Interfaces;
using Alririo.Empowering.eSettings.Interfaces.Monitor;
using Alririo.Empowering.Shared.UI;
using System.Drawing;
using log4net;
using System.Text;
using System.Drawing.Text;

namespace Alririo.Empowering.eSettings.Views
{
    public partial class MonitoringView : Alririo.Empowering.Windows.Forms.UserControl, IMonitoringView, IView
    {    
        #region Component Part I
        #region Activate in Design-Time
        /// <summary>
        /// Both temperature up-down controls take values from 0 to 100 in steps of 1 and start at
        /// 0.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitoringView));
            this.picboxTemperature.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("picboxTemperature.RightToLeft")));
            this.picboxTemperature.Size = ((System.Drawing.Size)(resources.GetObject("picboxTemperature.Size")));
            this.picboxTemperature.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("picboxTemperature.SizeMode")));
            this.picboxTemperature.TabIndex = ((int)(resources.GetObject("picboxTemperature.TabIndex")));
            this.picboxTemperature.TabStop = false;
            this.picboxTemperature.Text = resources.GetString("picboxTemperature.Text");
            this.picboxTemperature.Visible = ((bool)(resources.GetObject("picboxTemperature.Visible")));
            this.picboxTemperature.Click += new System.EventHandler(this.Temperature_Click);
            // 
            // ilblPower
            // 
            this.ilblPower.AccessibleDescription = resources.GetString("ilblPower.AccessibleDescription");
            this.ilblPower.AccessibleName = resources.GetString("ilblPower.AccessibleName");
            this.ilblPower.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ilblPower.Anchor")));
            this.ilblPower.AutoSize = ((bool)(resources.GetObject("ilblPower.AutoSize")));
            this.ilblPower.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.ilblPower.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ilblPower.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ilblPower.Dock")));
            this.ilblPower.Enabled = ((bool)(resources.GetObject("ilblPower.Enabled")));
            this.ilblPower.Font = ((System.Drawing.Font)(resources.GetObject("ilblPower.Font")));
            this.ilblPower.ForeColor = System.Drawing.Color.White;
            this.ilblPower.Image = ((System.Drawing.Image)(resources.GetObject("ilblPower.Image")));
            this.ilblPower.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ilblPower.ImageAlign")));
            this.ilblPower.ImageIndex = ((int)(resources.GetObject("ilblPower.ImageIndex")));
            this.ilblPower.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ilblPower.ImeMode")));
            this.ilblPower.Location = ((System.Drawing.Point)(resources.GetObject("ilblPower.Location")));
            this.ilblPower.Name = "ilblPower";
            this.ilblPower.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ilblPower.RightToLeft")));
            this.ilblPower.Size = ((System.Drawing.Size)(resources.GetObject("ilblPower.Size")));
            this.ilblPower.TabIndex = ((int)(resources.GetObject("ilblPower.TabIndex")));
            this.ilblPower.Text = resources.GetString("ilblPower.Text");
            this.ilblPower.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ilblPower.TextAlign")));
            this.ilblPower.Visible = ((bool)(resources.GetObject("ilblPower.Visible")));
            this.ilblPower.Click += new System.EventHandler(this.Power_Click);
            // 
            // label25
            // 
            this.label25.AccessibleDescription = resources.GetString("label25.AccessibleDescription");
            this.label25.AccessibleName = resources.GetString("label25.AccessibleName");
            this.label25.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label25.Anchor")));
            this.label25.AutoSize = ((bool)(resources.GetObject("label25.AutoSize")));
            this.label25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.label25.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label25.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label25.Dock")));
            this.label25.DrawLine = false;
            this.label25.Enabled = ((bool)(resources.GetObject("label25.Enabled")));
            this.label25.Font = ((System.Drawing.Font)(resources.GetObject("label25.Font")));
            this.label25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.label25.Image = ((System.Drawing.Image)(resources.GetObject("label25.Image")));
            this.label25.Image2 = null;
            this.label25.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label25.ImageAlign")));
            this.label25.ImageCount = 0;
            this.label25.ImageIndex = ((int)(resources.GetObject("label25.ImageIndex")));
            this.label25.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label25.ImeMode")));
            this.label25.Location = ((System.Drawing.Point)(resources.GetObject("label25.Location")));
            this.label25.Name = "label25";
            this.label25.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label25.RightToLeft")));
            this.label25.Size = ((System.Drawing.Size)(resources.GetObject("label25.Size")));
            this.label25.TabIndex = ((int)(resources.GetObject("label25.TabIndex")));
            this.label25.Text = resources.GetString("label25.Text");
            this.label25.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label25.TextAlign")));
            this.label25.Visible = ((bool)(resources.GetObject("label25.Visible")));
            this.label25.Click += new System.EventHandler(this.Power_Click);
            // 
            // tabPageTemperature
            // 
            this.tabPageTemperature.AccessibleDescription = resources.GetString("tabPageTemperature.AccessibleDescription");
            this.tabPageTemperature.AccessibleName = resources.GetString("tabPageTemperature.AccessibleName");
            this.tabPageTemperature.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPageTemperature.Anchor")));
            this.tabPageTemperature.AutoScroll = ((bool)(resources.GetObject("tabPageTemperature.AutoScroll")));
            this.tabPageTemperature.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPageTemperature.AutoScrollMargin")));
            this.tabPageTemperature.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPageTemperature.AutoScrollMinSize")));
            this.tabPageTemperature.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.tabPageTemperature.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPageTemperature.BackgroundImage")));
            this.tabPageTemperature.Controls.Add(this.label3);
            this.tabPageTemperature.Controls.Add(this.label27);
            this.tabPageTemperature.Controls.Add(this.label31);
            this.tabPageTemperature.Controls.Add(this.label9);
            this.tabPageTemperature.Controls.Add(this.panel4);
            this.tabPageTemperature.Controls.Add(this.panel5);
            this.tabPageTemperature.Controls.Add(this.numudSystemTemp);
            this.tabPageTemperature.Controls.Add(this.label2);
            this.tabPageTemperature.Controls.Add(this.ilblSystemTemp);
            this.tabPageTemperature.Controls.Add(this.numudCPUTemp);
            this.tabPageTemperature.Controls.Add(this.label1);
            this.tabPageTemperature.Controls.Add(this.ilblCPUTemp);
            this.tabPageTemperature.Controls.Add(this.lineBottom);
            this.tabPageTemperature.Controls.Add(this.lineTop);
            this.tabPageTemperature.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPageTemperature.Dock")));
            this.tabPageTemperature.Enabled = ((bool)(resources.GetObject("tabPageTemperature.Enabled")));
            this.tabPageTemperature.Font = ((System.Drawing.Font)(resources.GetObject("tabPageTemperature.Font")));
            this.tabPageTemperature.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPageTemperature.ImeMode")));
            this.tabPageTemperature.Location = ((System.Drawing.Point)(resources.GetObject("tabPageTemperature.Location")));
            this.tabPageTemperature.Name = "tabPageTemperature";
            this.tabPageTemperature.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPageTemperature.RightToLeft")));
            this.tabPageTemperature.Size = ((System.Drawing.Size)(resources.GetObject("tabPageTemperature.Size")));
            this.tabPageTemperature.TabIndex = ((int)(resources.GetObject("tabPageTemperature.TabIndex")));
            this.tabPageTemperature.TabName = resources.GetString("tabPageTemperature.TabName");
            this.tabPageTemperature.Text = resources.GetString("tabPageTemperature.Text");
            this.tabPageTemperature.Visible = ((bool)(resources.GetObject("tabPageTemperature.Visible")));
            // 
            // label3
            // 
            this.label3.AccessibleDescription = resources.GetString("label3.AccessibleDescription");
            this.label3.AccessibleName = resources.GetString("label3.AccessibleName");
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label3.Anchor")));
            this.label3.AutoSize = ((bool)(resources.GetObject("label3.AutoSize")));
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.label3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label3.Dock")));
            this.label3.DrawLine = false;
            this.label3.Enabled = ((bool)(resources.GetObject("label3.Enabled")));
            this.label3.Font = ((System.Drawing.Font)(resources.GetObject("label3.Font")));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));
            this.label3.Image2 = null;
            this.label3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.ImageAlign")));
            this.label3.ImageCount = 0;
            this.label3.ImageIndex = ((int)(resources.GetObject("label3.ImageIndex")));
            this.label3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label3.ImeMode")));
            this.label3.Location = ((System.Drawing.Point)(resources.GetObject("label3.Location")));
            this.label3.Name = "label3";
            this.label3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label3.RightToLeft")));
            this.label3.Size = ((System.Drawing.Size)(resources.GetObject("label3.Size")));
            this.label3.TabIndex = ((int)(resources.GetObject("label3.TabIndex")));
            this.label3.Text = resources.GetString("label3.Text");
            this.label3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.TextAlign")));
            this.label3.Visible = ((bool)(resources.GetObject("label3.Visible")));
            // 
            // label27
            // 
            this.label27.AccessibleDescription = resources.GetString("label27.AccessibleDescription");
            this.label27.AccessibleName = resources.GetString("label27.AccessibleName");
            this.label27.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label27.Anchor")));
            this.label27.AutoSize = ((bool)(resources.GetObject("label27.AutoSize")));
            this.label27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.label27.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label27.Dock")));
            this.label27.DrawLine = false;
            this.label27.Enabled = ((bool)(resources.GetObject("label27.Enabled")));
            this.label27.Font = ((System.Drawing.Font)(resources.GetObject("label27.Font")));
            this.label27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.label27.Image = ((System.Drawing.Image)(resources.GetObject("label27.Image")));
            this.label27.Image2 = null;
            this.label27.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label27.ImageAlign")));
            this.label27.ImageCount = 0;
            this.label27.ImageIndex = ((int)(resources.GetObject("label27.ImageIndex")));
            this.label27.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label27.ImeMode")));
            this.label27.Location = ((System.Drawing.Point)(resources.GetObject("label27.Location")));
            this.label27.Name = "label27";
            this.label27.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label27.RightToLeft")));
            this.label27.Size = ((System.Drawing.Size)(resources.GetObject("label27.Size")));
            this.label27.TabIndex = ((int)(resources.GetObject("label27.TabIndex")));
            this.label27.Text = resources.GetString("label27.Text");
            this.label27.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label27.TextAlign")));
            this.label27.Visible = ((bool)(resources.GetObject("label27.Visible")));
            // 
            // label31
            // 
            this.label31.AccessibleDescription = resources.GetString("label31.AccessibleDescription");
            this.label31.AccessibleName = resources.GetString("label31.AccessibleName");
            this.label31.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label31.Anchor")));
            this.label31.AutoSize = ((bool)(resources.GetObject("label31.AutoSize")));
            this.label31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.label31.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label31.Dock")));
            this.label31.DrawLine = false;
            this.label31.Enabled = ((bool)(resources.GetObject("label31.Enabled")));
            this.label31.Font = ((System.Drawing.Font)(resources.GetObject("label31.Font")));
            this.label31.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.label31.Image = ((System.Drawing.Image)(resources.GetObject("label31.Image")));
            this.label31.Image2 = null;
            this.label31.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label31.ImageAlign")));
            this.label31.ImageCount = 0;
            this.label31.ImageIndex = ((int)(resources.GetObject("label31.ImageIndex")));
            this.label31.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label31.ImeMode")));
            this.label31.Location = ((System.Drawing.Point)(resources.GetObject("label31.Location")));
            this.label31.Name = "label31";
            this.label31.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label31.RightToLeft")));
            this.label31.Size = ((System.Drawing.Size)(resources.GetObject("label31.Size")));
            this.label31.TabIndex = ((int)(resources.GetObject("label31.TabIndex")));
            this.label31.Text = resources.GetString("label31.Text");
            this.label31.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label31.TextAlign")));
            this.label31.Visible = ((bool)(resources.GetObject("label31.Visible")));
            // 
            // label9
            // 
            this.label9.AccessibleDescription = resources.GetString("label9.AccessibleDescription");
            this.label9.AccessibleName = resources.GetString("label9.AccessibleName");
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label9.Anchor")));
            this.label9.AutoSize = ((bool)(resources.GetObject("label9.AutoSize")));
            this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.label9.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label9.Dock")));
            this.label9.DrawLine = false;
            this.label9.Enabled = ((bool)(resources.GetObject("label9.Enabled")));
            this.label9.Font = ((System.Drawing.Font)(resources.GetObject("label9.Font")));
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.label9.Image = ((System.Drawing.Image)(resources.GetObject("label9.Image")));
            this.label9.Image2 = null;
            this.label9.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label9.ImageAlign")));
            this.label9.ImageCount = 0;
            this.label9.ImageIndex = ((int)(resources.GetObject("label9.ImageIndex")));
            this.label9.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label9.ImeMode")));
            this.label9.Location = ((System.Drawing.Point)(resources.GetObject("label9.Location")));
            this.label9.Name = "label9";
            this.label9.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label9.RightToLeft")));
            this.label9.Size = ((System.Drawing.Size)(resources.GetObject("label9.Size")));
            this.label9.TabIndex = ((int)(resources.GetObject("label9.TabIndex")));
            this.label9.Text = resources.GetString("label9.Text");
            this.label9.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label9.TextAlign")));
            this.label9.Visible = ((bool)(resources.GetObject("label9.Visible")));
            // 
            // panel4
            // 
            this.panel4.AccessibleDescription = resources.GetString("panel4.AccessibleDescription");
            this.panel4.AccessibleName = resources.GetString("panel4.AccessibleName");
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel4.Anchor")));
            this.panel4.AutoScroll = ((bool)(resources.GetObject("panel4.AutoScroll")));
            this.panel4.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel4.AutoScrollMargin")));
            this.panel4.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel4.AutoScrollMinSize")));
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(108)))), ((int)(((byte)(124)))));
            this.panel4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel4.BackgroundImage")));
            this.panel4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel4.Dock")));
            this.panel4.Enabled = ((bool)(resources.GetObject("panel4.Enabled")));
            this.panel4.Font = ((System.Drawing.Font)(resources.GetObject("panel4.Font")));
            this.panel4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel4.ImeMode")));
            this.panel4.Location = ((System.Drawing.Point)(resources.GetObject("panel4.Location")));
            this.panel4.Name = "panel4";
            this.panel4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel4.RightToLeft")));
            this.panel4.Size = ((System.Drawing.Size)(resources.GetObject("panel4.Size")));
            this.panel4.TabIndex = ((int)(resources.GetObject("panel4.TabIndex")));
            this.panel4.Text = resources.GetString("panel4.Text");
            this.panel4.Visible = ((bool)(resources.GetObject("panel4.Visible")));
            // 
            // panel5
            // 
            this.panel5.AccessibleDescription = resources.GetString("panel5.AccessibleDescription");
            this.panel5.AccessibleName = resources.GetString("panel5.AccessibleName");
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel5.Anchor")));
            this.panel5.AutoScroll = ((bool)(resources.GetObject("panel5.AutoScroll")));
            this.panel5.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel5.AutoScrollMargin")));
            this.panel5.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel5.AutoScrollMinSize")));
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.panel5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel5.BackgroundImage")));
            this.panel5.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel5.Dock")));
            this.panel5.Enabled = ((bool)(resources.GetObject("panel5.Enabled")));
            this.panel5.Font = ((System.Drawing.Font)(resources.GetObject("panel5.Font")));
            this.panel5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel5.ImeMode")));
            this.panel5.Location = ((System.Drawing.Point)(resources.GetObject("panel5.Location")));
            this.panel5.Name = "panel5";
            this.panel5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel5.RightToLeft")));
            this.panel5.Size = ((System.Drawing.Size)(resources.GetObject("panel5.Size")));
            this.panel5.TabIndex = ((int)(resources.GetObject("panel5.TabIndex")));
            this.panel5.Text = resources.GetString("panel5.Text");
            this.panel5.Visible = ((bool)(resources.GetObject("panel5.Visible")));
            // 
            // numudSystemTemp
            // 
            this.numudSystemTemp.AccessibleDescription = resources.GetString("numudSystemTemp.AccessibleDescription");
            this.numudSystemTemp.AccessibleName = resources.GetString("numudSystemTemp.AccessibleName");
            this.numudSystemTemp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numudSystemTemp.Anchor")));
            this.numudSystemTemp.AutoScroll = ((bool)(resources.GetObject("numudSystemTemp.AutoScroll")));
            this.numudSystemTemp.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("numudSystemTemp.AutoScrollMargin")));
            this.numudSystemTemp.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("numudSystemTemp.AutoScrollMinSize")));
            this.numudSystemTemp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.numudSystemTemp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("numudSystemTemp.BackgroundImage")));
            this.numudSystemTemp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numudSystemTemp.Dock")));
            this.numudSystemTemp.Enabled = ((bool)(resources.GetObject("numudSystemTemp.Enabled")));
            this.numudSystemTemp.Font = ((System.Drawing.Font)(resources.GetObject("numudSystemTemp.Font")));
            this.numudSystemTemp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numudSystemTemp.ImeMode")));
            this.numudSystemTemp.Increment = 1;
            this.numudSystemTemp.Location = ((System.Drawing.Point)(resources.GetObject("numudSystemTemp.Location")));
            this.numudSystemTemp.Maximum = 100;
            this.numudSystemTemp.Minimum = 0;
            this.numudSystemTemp.Name = "numudSystemTemp";
            this.numudSystemTemp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numudSystemTemp.RightToLeft")));
            this.numudSystemTemp.Size = ((System.Drawing.Size)(resources.GetObject("numudSystemTemp.Size")));
            this.numudSystemTemp.TabIndex = ((int)(resources.GetObject("numudSystemTemp.TabIndex")));
            this.numudSystemTemp.Value = 0;
            this.numudSystemTemp.Visible = ((bool)(resources.GetObject("numudSystemTemp.Visible")));
            this.numudSystemTemp.ValueChanged += new System.EventHandler(this.numudSystemTemp_ValueChanged);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = resources.GetString("label2.AccessibleDescription");
            this.label2.AccessibleName = resources.GetString("label2.AccessibleName");
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
            this.label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
            this.label2.DrawLine = false;
            this.label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
            this.label2.Font = ((System.Drawing.Font)(resources.GetObject("label2.Font")));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
            this.label2.Image2 = null;
            this.label2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.ImageAlign")));
            this.label2.ImageCount = 0;
            this.label2.ImageIndex = ((int)(resources.GetObject("label2.ImageIndex")));
            this.label2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label2.ImeMode")));
            this.label2.Location = ((System.Drawing.Point)(resources.GetObject("label2.Location")));
            this.label2.Name = "label2";
            this.label2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label2.RightToLeft")));
            this.label2.Size = ((System.Drawing.Size)(resources.GetObject("label2.Size")));
            this.label2.TabIndex = ((int)(resources.GetObject("label2.TabIndex")));
            this.label2.Text = resources.GetString("label2.Text");
            this.label2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.TextAlign")));
            this.label2.Visible = ((bool)(resources.GetObject("label2.Visible")));
            // 
            // ilblSystemTemp
            // 
            this.ilblSystemTemp.AccessibleDescription = resources.GetString("ilblSystemTemp.AccessibleDescription");
            this.ilblSystemTemp.AccessibleName = resources.GetString("ilblSystemTemp.AccessibleName");
            this.ilblSystemTemp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ilblSystemTemp.Anchor")));
            this.ilblSystemTemp.AutoSize = ((bool)(resources.GetObject("ilblSystemTemp.AutoSize")));
            this.ilblSystemTemp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.ilblSystemTemp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ilblSystemTemp.Dock")));
            this.ilblSystemTemp.Enabled = ((bool)(resources.GetObject("ilblSystemTemp.Enabled")));
            this.ilblSystemTemp.Font = ((System.Drawing.Font)(resources.GetObject("ilblSystemTemp.Font")));
            this.ilblSystemTemp.ForeColor = System.Drawing.Color.White;
            this.ilblSystemTemp.Image = ((System.Drawing.Image)(resources.GetObject("ilblSystemTemp.Image")));
            this.ilblSystemTemp.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ilblSystemTemp.ImageAlign")));
            this.ilblSystemTemp.ImageIndex = ((int)(resources.GetObject("ilblSystemTemp.ImageIndex")));
            this.ilblSystemTemp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ilblSystemTemp.ImeMode")));
            this.ilblSystemTemp.Location = ((System.Drawing.Point)(resources.GetObject("ilblSystemTemp.Location")));
            this.ilblSystemTemp.Name = "ilblSystemTemp";
            this.ilblSystemTemp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ilblSystemTemp.RightToLeft")));
            this.ilblSystemTemp.Size = ((System.Drawing.Size)(resources.GetObject("ilblSystemTemp.Size")));
            this.ilblSystemTemp.TabIndex = ((int)(resources.GetObject("ilblSystemTemp.TabIndex")));
            this.ilblSystemTemp.Text = resources.GetString("ilblSystemTemp.Text");
            this.ilblSystemTemp.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ilblSystemTemp.TextAlign")));
            this.ilblSystemTemp.Visible = ((bool)(resources.GetObject("ilblSystemTemp.Visible")));
            // 
            // numudCPUTemp
            // 
            this.numudCPUTemp.AccessibleDescription = resources.GetString("numudCPUTemp.AccessibleDescription");
            this.numudCPUTemp.AccessibleName = resources.GetString("numudCPUTemp.AccessibleName");
            this.numudCPUTemp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numudCPUTemp.Anchor")));
            this.numudCPUTemp.AutoScroll = ((bool)(resources.GetObject("numudCPUTemp.AutoScroll")));
            this.numudCPUTemp.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("numudCPUTemp.AutoScrollMargin")));
            this.numudCPUTemp.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("numudCPUTemp.AutoScrollMinSize")));
            this.numudCPUTemp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.numudCPUTemp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("numudCPUTemp.BackgroundImage")));
            this.numudCPUTemp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numudCPUTemp.Dock")));
            this.numudCPUTemp.Enabled = ((bool)(resources.GetObject("numudCPUTemp.Enabled")));
            this.numudCPUTemp.Font = ((System.Drawing.Font)(resources.GetObject("numudCPUTemp.Font")));
            this.numudCPUTemp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numudCPUTemp.ImeMode")));
            this.numudCPUTemp.Increment = 1;
            this.numudCPUTemp.Location = ((System.Drawing.Point)(resources.GetObject("numudCPUTemp.Location")));
            this.numudCPUTemp.Maximum = 100;
            this.numudCPUTemp.Minimum = 0;
            this.numudCPUTemp.Name = "numudCPUTemp";
            this.numudCPUTemp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numudCPUTemp.RightToLeft")));
            this.numudCPUTemp.Size = ((System.Drawing.Size)(resources.GetObject("numudCPUTemp.Size")));
            this.numudCPUTemp.TabIndex = ((int)(resources.GetObject("numudCPUTemp.TabIndex")));
            this.numudCPUTemp.Value = 0;
            this.numudCPUTemp.Visible = ((bool)(resources.GetObject("numudCPUTemp.Visible")));
            this.numudCPUTemp.ValueChanged += new System.EventHandler(this.numudCPUTemp_ValueChanged);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
            this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
            this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
            this.label1.DrawLine = false;
            this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
            this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
            this.label1.Image2 = null;
            this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
            this.label1.ImageCount = 0;
            this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
            this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
            this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
            this.label1.Name = "label1";
            this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
            this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
            this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
            this.label1.Text = resources.GetString("label1.Text");
            this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
            this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
            // 
            // ilblCPUTemp
            // 
            this.ilblCPUTemp.AccessibleDescription = resources.GetString("ilblCPUTemp.AccessibleDescription");
            this.ilblCPUTemp.AccessibleName = resources.GetString("ilblCPUTemp.AccessibleName");
            this.ilblCPUTemp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ilblCPUTemp.Anchor")));
            this.ilblCPUTemp.AutoSize = ((bool)(resources.GetObject("ilblCPUTemp.AutoSize")));
            this.ilblCPUTemp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.ilblCPUTemp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ilblCPUTemp.Dock")));
            this.ilblCPUTemp.Enabled = ((bool)(resources.GetObject("ilblCPUTemp.Enabled")));
            this.ilblCPUTemp.Font = ((System.Drawing.Font)(resources.GetObject("ilblCPUTemp.Font")));
            this.ilblCPUTemp.ForeColor = System.Drawing.Color.White;
            this.ilblCPUTemp.Image = ((System.Drawing.Image)(resources.GetObject("ilblCPUTemp.Image")));
            this.ilblCPUTemp.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ilblCPUTemp.ImageAlign")));
            this.ilblCPUTemp.ImageIndex = ((int)(resources.GetObject("ilblCPUTemp.ImageIndex")));
            this.ilblCPUTemp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ilblCPUTemp.ImeMode")));
            this.ilblCPUTemp.Location = ((System.Drawing.Point)(resources.GetObject("ilblCPUTemp.Location")));
            this.ilblCPUTemp.Name = "ilblCPUTemp";
            this.ilblCPUTemp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ilblCPUTemp.RightToLeft")));
            this.ilblCPUTemp.Size = ((System.Drawing.Size)(resources.GetObject("ilblCPUTemp.Size")));
            this.ilblCPUTemp.TabIndex = ((int)(resources.GetObject("ilblCPUTemp.TabIndex")));
            this.ilblCPUTemp.Text = resources.GetString("ilblCPUTemp.Text");
            this.ilblCPUTemp.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ilblCPUTemp.TextAlign")));
            this.ilblCPUTemp.Visible = ((bool)(resources.GetObject("ilblCPUTemp.Visible")));
            // 
            // lineBottom
            // 
            this.lineBottom.AccessibleDescription = resources.GetString("lineBottom.AccessibleDescription");
            this.lineBottom.AccessibleName = resources.GetString("lineBottom.AccessibleName");
            this.lineBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lineBottom.Anchor")));
            this.lineBottom.AutoScroll = ((bool)(resources.GetObject("lineBottom.AutoScroll")));
            this.lineBottom.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("lineBottom.AutoScrollMargin")));
            this.lineBottom.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("lineBottom.AutoScrollMinSize")));
            this.lineBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(236)))), ((int)(((byte)(240)))));
            this.lineBottom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lineBottom.BackgroundImage")));
            this.lineBottom.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lineBottom.Dock")));
            this.lineBottom.Enabled = ((bool)(resources.GetObject("lineBottom.Enabled")));
            this.lineBottom.Font = ((System.Drawing.Font)(resources.GetObject("lineBottom.Font")));
            this.lineBottom.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lineBottom.ImeMode")));
            this.lineBottom.Location = ((System.Drawing.Point)(resources.GetObject("lineBottom.Location")));
            this.lineBottom.Name = "lineBottom";
            this.lineBottom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lineBottom.RightToLeft")));
            this.lineBottom.Size = ((System.Drawing.Size)(resources.GetObject("lineBottom.Size")));
            this.lineBottom.TabIndex = ((int)(resources.GetObject("lineBottom.TabIndex")));
            this.lineBottom.Text = resources.GetString("lineBottom.Text");
            this.lineBottom.Visible = ((bool)(resources.GetObject("lineBottom.Visible")));
            // 
            // lineTop
            // 
            this.lineTop.AccessibleDescription = resources.GetString("lineTop.AccessibleDescription");
            this.lineTop.AccessibleName = resources.GetString("lineTop.AccessibleName");
            this.lineTop.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lineTop.Anchor")));
            this.lineTop.AutoScroll = ((bool)(resources.GetObject("lineTop.AutoScroll")));
            this.lineTop.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("lineTop.AutoScrollMargin")));
            this.lineTop.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("lineTop.AutoScrollMinSize")));
            this.lineTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(108)))), ((int)(((byte)(124)))));
            this.lineTop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lineTop.BackgroundImage")));
            this.lineTop.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lineTop.Dock")));
            this.lineTop.Enabled = ((bool)(resources.GetObject("lineTop.Enabled")));
            this.lineTop.Font = ((System.Drawing.Font)(resources.GetObject("lineTop.Font")));
            this.lineTop.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lineTop.ImeMode")));
            this.lineTop.Location = ((System.Drawing.Point)(resources.GetObject("lineTop.Location")));
            this.lineTop.Name = "lineTop";
            this.lineTop.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lineTop.RightToLeft")));
            this.lineTop.Size = ((System.Drawing.Size)(resources.GetObject("lineTop.Size")));
            this.lineTop.TabIndex = ((int)(resources.GetObject("lineTop.TabIndex")));
            this.lineTop.Text = resources.GetString("lineTop.Text");
            this.lineTop.Visible = ((bool)(resources.GetObject("lineTop.Visible")));
            // 
            // tabPageFanSpeed
            // 
            this.tabPageFanSpeed.AccessibleDescription = resources.GetString("tabPageFanSpeed.AccessibleDescription");
            this.tabPageFanSpeed.AccessibleName = resources.GetString("tabPageFanSpeed.AccessibleName");
            this.tabPageFanSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPageFanSpeed.Anchor")));
            this.tabPageFanSpeed.AutoScroll = ((bool)(resources.GetObject("tabPageFanSpeed.AutoScroll")));
            this.tabPageFanSpeed.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPageFanSpeed.AutoScrollMargin")));
            this.tabPageFanSpeed.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPageFanSpeed.AutoScrollMinSize")));
            this.tabPageFanSpeed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.tabPageFanSpeed.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPageFanSpeed.BackgroundImage")));
            this.tabPageFanSpeed.Controls.Add(this.label6);
            this.tabPageFanSpeed.Controls.Add(this.label5);
            this.tabPageFanSpeed.Controls.Add(this.label7);
            this.tabPageFanSpeed.Controls.Add(this.ilblSystemFanState);
            this.tabPageFanSpeed.Controls.Add(this.ilblCPUFanState);
            this.tabPageFanSpeed.Controls.Add(this.ilblCPUFanSpeed);
            this.tabPageFanSpeed.Controls.Add(this.label33);
            this.tabPageFanSpeed.Controls.Add(this.ilblSystemFanSpeed);
            this.tabPageFanSpeed.Controls.Add(this.panel23);
            this.tabPageFanSpeed.Controls.Add(this.panel24);
            this.tabPageFanSpeed.Controls.Add(this.panel19);
            this.tabPageFanSpeed.Controls.Add(this.panel20);
            this.tabPageFanSpeed.Controls.Add(this.panel21);
            this.tabPageFanSpeed.Controls.Add(this.panel17);
            this.tabPageFanSpeed.Controls.Add(this.panel18);
            this.tabPageFanSpeed.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPageFanSpeed.Dock")));
            this.tabPageFanSpeed.Enabled = ((bool)(resources.GetObject("tabPageFanSpeed.Enabled")));
            this.tabPageFanSpeed.Font = ((System.Drawing.Font)(resources.GetObject("tabPageFanSpeed.Font")));
            this.tabPageFanSpeed.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPageFanSpeed.ImeMode")));
            this.tabPageFanSpeed.Location = ((System.Drawing.Point)(resources.GetObject("tabPageFanSpeed.Location")));
            this.tabPageFanSpeed.Name = "tabPageFanSpeed";
            this.tabPageFanSpeed.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPageFanSpeed.RightToLeft")));
            this.tabPageFanSpeed.Size = ((System.Drawing.Size)(resources.GetObject("tabPageFanSpeed.Size")));
            this.tabPageFanSpeed.TabIndex = ((int)(resources.GetObject("tabPageFanSpeed.TabIndex")));
            this.tabPageFanSpeed.TabName = resources.GetString("tabPageFanSpeed.TabName");
            this.tabPageFanSpeed.Text = resources.GetString("tabPageFanSpeed.Text");
            this.tabPageFanSpeed.Visible = ((bool)(resources.GetObject("tabPageFanSpeed.Visible")));
            // 
            // label6
            // 
            this.label6.AccessibleDescription = resources.GetString("label6.AccessibleDescription");
            this.label6.AccessibleName = resources.GetString("label6.AccessibleName");
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label6.Anchor")));
            this.label6.AutoSize = ((bool)(resources.GetObject("label6.AutoSize")));
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.label6.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label6.Dock")));
            this.label6.DrawLine = false;
            this.label6.Enabled = ((bool)(resources.GetObject("label6.Enabled")));
            this.label6.Font = ((System.Drawing.Font)(resources.GetObject("label6.Font")));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.label6.Image = ((System.Drawing.Image)(resources.GetObject("label6.Image")));
            this.label6.Image2 = null;
            this.label6.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label6.ImageAlign")));
            this.label6.ImageCount = 0;
            this.label6.ImageIndex = ((int)(resources.GetObject("label6.ImageIndex")));
            this.label6.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label6.ImeMode")));
            this.label6.Location = ((System.Drawing.Point)(resources.GetObject("label6.Location")));
            this.label6.Name = "label6";
            this.label6.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label6.RightToLeft")));
            this.label6.Size = ((System.Drawing.Size)(resources.GetObject("label6.Size")));
            this.label6.TabIndex = ((int)(resources.GetObject("label6.TabIndex")));
            this.label6.Text = resources.GetString("label6.Text");
            this.label6.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label6.TextAlign")));
            this.label6.Visible = ((bool)(resources.GetObject("label6.Visible")));
            // 
            // label5
            // 
            this.label5.AccessibleDescription = resources.GetString("label5.AccessibleDescription");
            this.label5.AccessibleName = resources.GetString("label5.AccessibleName");
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label5.Anchor")));
            this.label5.AutoSize = ((bool)(resources.GetObject("label5.AutoSize")));
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.label5.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label5.Dock")));
            this.label5.DrawLine = false;
            this.label5.Enabled = ((bool)(resources.GetObject("label5.Enabled")));
            this.label5.Font = ((System.Drawing.Font)(resources.GetObject("label5.Font")));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.label5.Image = ((System.Drawing.Image)(resources.GetObject("label5.Image")));
            this.label5.Image2 = null;
            this.label5.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label5.ImageAlign")));
            this.label5.ImageCount = 0;
            this.label5.ImageIndex = ((int)(resources.GetObject("label5.ImageIndex")));
            this.label5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label5.ImeMode")));
            this.label5.Location = ((System.Drawing.Point)(resources.GetObject("label5.Location")));
            this.label5.Name = "label5";
            this.label5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label5.RightToLeft")));
            this.label5.Size = ((System.Drawing.Size)(resources.GetObject("label5.Size")));
            this.label5.TabIndex = ((int)(resources.GetObject("label5.TabIndex")));
            this.label5.Text = resources.GetString("label5.Text");
            this.label5.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label5.TextAlign")));
            this.label5.Visible = ((bool)(resources.GetObject("label5.Visible")));
            // 
            // label7
            // 
            this.label7.AccessibleDescription = resources.GetString("label7.AccessibleDescription");
            this.label7.AccessibleName = resources.GetString("label7.AccessibleName");
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label7.Anchor")));
            this.label7.AutoSize = ((bool)(resources.GetObject("label7.AutoSize")));
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.label7.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label7.Dock")));
            this.label7.DrawLine = false;
            this.label7.Enabled = ((bool)(resources.GetObject("label7.Enabled")));
            this.label7.Font = ((System.Drawing.Font)(resources.GetObject("label7.Font")));
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.label7.Image = ((System.Drawing.Image)(resources.GetObject("label7.Image")));
            this.label7.Image2 = null;
            this.label7.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label7.ImageAlign")));
            this.label7.ImageCount = 0;
            this.label7.ImageIndex = ((int)(resources.GetObject("label7.ImageIndex")));
            this.label7.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label7.ImeMode")));
            this.label7.Location = ((System.Drawing.Point)(resources.GetObject("label7.Location")));
            this.label7.Name = "label7";
            this.label7.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label7.RightToLeft")));
            this.label7.Size = ((System.Drawing.Size)(resources.GetObject("label7.Size")));
            this.label7.TabIndex = ((int)(resources.GetObject("label7.TabIndex")));
            this.label7.Text = resources.GetString("label7.Text");
            this.label7.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label7.TextAlign")));
            this.label7.Visible = ((bool)(resources.GetObject("label7.Visible")));
            // 
            // ilblSystemFanState
            // 
            this.ilblSystemFanState.AccessibleDescription = resources.GetString("ilblSystemFanState.AccessibleDescription");
            this.ilblSystemFanState.AccessibleName = resources.GetString("ilblSystemFanState.AccessibleName");
            this.ilblSystemFanState.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ilblSystemFanState.Anchor")));
            this.ilblSystemFanState.AutoSize = ((bool)(resources.GetObject("ilblSystemFanState.AutoSize")));
            this.ilblSystemFanState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.ilblSystemFanState.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ilblSystemFanState.Dock")));
            this.ilblSystemFanState.Enabled = ((bool)(resources.GetObject("ilblSystemFanState.Enabled")));
            this.ilblSystemFanState.Font = ((System.Drawing.Font)(resources.GetObject("ilblSystemFanState.Font")));
            this.ilblSystemFanState.ForeColor = System.Drawing.Color.White;
            this.ilblSystemFanState.Image = ((System.Drawing.Image)(resources.GetObject("ilblSystemFanState.Image")));
            this.ilblSystemFanState.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ilblSystemFanState.ImageAlign")));
            this.ilblSystemFanState.ImageIndex = ((int)(resources.GetObject("ilblSystemFanState.ImageIndex")));
            this.ilblSystemFanState.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ilblSystemFanState.ImeMode")));
            this.ilblSystemFanState.Location = ((System.Drawing.Point)(resources.GetObject("ilblSystemFanState.Location")));
            this.ilblSystemFanState.Name = "ilblSystemFanState";
            this.ilblSystemFanState.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ilblSystemFanState.RightToLeft")));
            this.ilblSystemFanState.Size = ((System.Drawing.Size)(resources.GetObject("ilblSystemFanState.Size")));
            this.ilblSystemFanState.TabIndex = ((int)(resources.GetObject("ilblSystemFanState.TabIndex")));
            this.ilblSystemFanState.Text = resources.GetString("ilblSystemFanState.Text");
            this.ilblSystemFanState.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ilblSystemFanState.TextAlign")));
            this.ilblSystemFanState.Visible = ((bool)(resources.GetObject("ilblSystemFanState.Visible")));
            // 
            // ilblCPUFanState
            // 
            this.ilblCPUFanState.AccessibleDescription = resources.GetString("ilblCPUFanState.AccessibleDescription");
            this.ilblCPUFanState.AccessibleName = resources.GetString("ilblCPUFanState.AccessibleName");
            this.ilblCPUFanState.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ilblCPUFanState.Anchor")));
            this.ilblCPUFanState.AutoSize = ((bool)(resources.GetObject("ilblCPUFanState.AutoSize")));
            this.ilblCPUFanState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.ilblCPUFanState.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ilblCPUFanState.Dock")));
            this.ilblCPUFanState.Enabled = ((bool)(resources.GetObject("ilblCPUFanState.Enabled")));
            this.ilblCPUFanState.Font = ((System.Drawing.Font)(resources.GetObject("ilblCPUFanState.Font")));
            this.ilblCPUFanState.ForeColor = System.Drawing.Color.White;
            this.ilblCPUFanState.Image = ((System.Drawing.Image)(resources.GetObject("ilblCPUFanState.Image")));
            this.ilblCPUFanState.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ilblCPUFanState.ImageAlign")));
            this.ilblCPUFanState.ImageIndex = ((int)(resources.GetObject("ilblCPUFanState.ImageIndex")));
            this.ilblCPUFanState.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ilblCPUFanState.ImeMode")));
            this.ilblCPUFanState.Location = ((System.Drawing.Point)(resources.GetObject("ilblCPUFanState.Location")));
            this.ilblCPUFanState.Name = "ilblCPUFanState";
            this.ilblCPUFanState.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ilblCPUFanState.RightToLeft")));
            this.ilblCPUFanState.Size = ((System.Drawing.Size)(resources.GetObject("ilblCPUFanState.Size")));
        }
        #endregion
        #endregion
    }
}
