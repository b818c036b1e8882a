/*
 * Shows a dialog with a single OK button saying that the plug-in with the given ID needs
 * administrator rights. The plug-in's name comes from presenter.FindPlugin.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Alririo.Empowering.Framework.Host;
using Alririo.Empowering.Framework.Presenter;
using Alririo.Empowering.Shared.UI;

namespace Alririo.Empowering.Framework.AlphaBlendedLaunchBarView
{
	/// <summary>
	/// Tells that a plug-in can't run with the user's rights.
	/// </summary>
	public class PrivilegeErrDialog : DialogTemplate, IPrivilegeErrView
	{
		public PrivilegeErrDialog(IFrameworkPresenter p, int PluginID)
		{
			// If no plug-in is found, or its AppName is null, the message names "This tool"
			// instead.
			PluginExt pex = p.FindPlugin(PluginID);
			System.Windows.Forms.Label message = new System.Windows.Forms.Label();
			message.BackColor = Color.Transparent;
			message.Location = new Point(30, 50);
			message.Size = new Size(380, 110);
			message.Text = string.Format("{0} needs administrator rights.", pex != null && pex.AppName != null ? pex.AppName : "This tool");
			this.Controls.Add(message);
			this.Text = "Alririo Empowering Technology";
			this.CaptionText = this.Text;
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.LeftButtonVisible = false;
			this.RightButtonLabel = "OK";
			this.rightButtonClickHandler += new EventHandler(this.btnOK_Click);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Setting DialogResult ends ShowDialog and returns OK to the caller.
			this.DialogResult = DialogResult.OK;
		}
	}
}
