using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Alririo.Empowering.Framework.AlphaBlendedLaunchBarView
{
	/// <summary>
	/// The search field over the bar's search box (LaunchBarMode 1): Enter searches the web in
	/// the default browser. It follows the bar when the bar moves.
	/// </summary>
	public class AlririoGoogleBar : System.Windows.Forms.Form
	{
		private const string searchURL = "http://www.google.com/search?q=";

		public System.Windows.Forms.TextBox textField;
		private Point offset;

		public AlririoGoogleBar()
		{
			this.textField = new System.Windows.Forms.TextBox();
			this.textField.BorderStyle = BorderStyle.None;
			this.textField.Location = new Point(0, 0);
			this.textField.Size = new Size(60, 14);
			this.textField.KeyDown += new KeyEventHandler(this.textField_KeyDown);
			this.Controls.Add(this.textField);
			this.FormBorderStyle = FormBorderStyle.None;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.BackColor = Color.White;
			this.TransparencyKey = Color.White;
			this.ClientSize = this.textField.Size;
		}

		/// <summary>
		/// Places the field at offset within the bar and keeps it there.
		/// </summary>
		public void Initialize(Form owner, Point offset)
		{
			this.offset = offset;
			this.Owner = owner;
			this.Location = new Point(owner.Left + offset.X, owner.Top + offset.Y);
			owner.LocationChanged += new EventHandler(this.bar_LocationChanged);
		}

		/// <summary>
		/// Shown again only while it holds a search text.
		/// </summary>
		public void HideorShow()
		{
			if (this.textField.Text != String.Empty)
			{
				this.Show();
			}
			else
			{
				this.Hide();
			}
		}

		/// <summary>
		/// The program that opens http addresses (HKCR http\shell\open\command); where the
		/// registry names none, the desktop's opener (xdg-open) outside Windows.
		/// </summary>
		public static string get_default_browser()
		{
			RegistryKey key = Registry.ClassesRoot.OpenSubKey(@"http\shell\open\command", false);
			string command = (key != null) ? key.GetValue("", "") as string : null;
			if (key != null)
			{
				key.Close();
			}
			if (command == null || command == String.Empty)
			{
				if (Environment.OSVersion.Platform == PlatformID.Unix)
				{
					return "xdg-open";
				}
				throw new InvalidOperationException("No default browser is registered.");
			}
			command = command.Trim();
			if (command.StartsWith("\""))
			{
				return command.Substring(1, command.IndexOf('"', 1) - 1);
			}
			int exe = command.ToLower().IndexOf(".exe");
			return (exe >= 0) ? command.Substring(0, exe + 4) : command.Split(' ')[0];
		}

		private void bar_LocationChanged(object sender, EventArgs e)
		{
			this.Location = new Point(this.Owner.Left + this.offset.X, this.Owner.Top + this.offset.Y);
		}

		private void textField_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter && this.textField.Text.Trim() != String.Empty)
			{
				Process.Start(get_default_browser(), searchURL + Uri.EscapeDataString(this.textField.Text.Trim()));
				e.Handled = true;
			}
		}
	}
}
