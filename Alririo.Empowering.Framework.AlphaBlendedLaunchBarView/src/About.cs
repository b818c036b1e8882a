/*
 * Shows a dialog whose list starts with the executing assembly's version, followed by whatever
 * lines callers pass to AddItem. The caption and the single button's label come from the strings
 * resource under the keys ABOUT and OK. Pressing the button sets DialogResult to OK, which ends a
 * ShowDialog call.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Alririo.Empowering.Framework.Host;
using Alririo.Empowering.Framework.Presenter;
using Alririo.Empowering.Shared.UI;

namespace Alririo.Empowering.Framework.AlphaBlendedLaunchBarView
{
	/// <summary>
	/// The framework's version and the names and versions of the loaded plug-ins.
	/// </summary>
	public class About : DialogTemplate, IAboutView
	{
		private System.Windows.Forms.ListBox list;
		/// <summary>
		/// Lookups use the current UI culture, and GetString returns null for a key the resource
		/// set lacks.
		/// </summary>
		private ResourceManager stringManager = new ResourceManager("Alririo.Empowering.Framework.AlphaBlendedLaunchBarView.Resources.locales.strings", Assembly.GetExecutingAssembly());

		public About(IFrameworkPresenter p, PluginHost host)
		{
			this.list = new System.Windows.Forms.ListBox();
			this.list.Location = new Point(30, 50);
			this.list.Size = new Size(385, 120);
			// The version line is always item 0, so every line AddItem adds comes after it.
			this.list.Items.Add("Alririo Empowering Technology " + Assembly.GetExecutingAssembly().GetName().Version);
			this.Controls.Add(this.list);
			this.Text = stringManager.GetString("ABOUT");
			this.CaptionText = this.Text;
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.LeftButtonVisible = false;
			this.RightButtonLabel = stringManager.GetString("OK");
			this.AcceptButton = this.rightButton;
			this.rightButtonClickHandler += new EventHandler(this.btnOK_Click);
		}

		/// <summary>
		/// Appends the lines in their order; an empty collection adds nothing, and duplicate
		/// strings become separate rows.
		/// </summary>
		public void AddItem(StringCollection stringcollection)
		{
			foreach (string line in stringcollection)
			{
				this.list.Items.Add(line);
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}
	}
}
