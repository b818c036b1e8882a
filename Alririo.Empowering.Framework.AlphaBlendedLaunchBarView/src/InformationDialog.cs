/*
 * Builds a message dialog with one OK button, captioned with the given caption, whose label shows
 * the text and any detail.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Alririo.Empowering.Shared.UI;

namespace Alririo.Empowering.Framework.AlphaBlendedLaunchBarView
{
	/// <summary>
	/// A message with an OK button; detail, when given, is shown under the message.
	/// </summary>
	public class InformationDialog : DialogTemplate
	{
		public InformationDialog(string caption, string text, string detail)
		{
			System.Windows.Forms.Label message = new System.Windows.Forms.Label();
			message.BackColor = Color.Transparent;
			message.Location = new Point(30, 50);
			message.Size = new Size(380, 110);
			// A null or empty detail shows the text alone; text "Saved" with detail "3 files"
			// shows "Saved", a blank line, then "3 files".
			message.Text = (detail == null || detail == "") ? text : text + "\n\n" + detail;
			this.Controls.Add(message);
			this.Text = caption;
			this.CaptionText = caption;
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.LeftButtonVisible = false;
			this.RightButtonLabel = "OK";
			this.AcceptButton = this.rightButton;
			this.rightButtonClickHandler += new EventHandler(this.btnOK_Click);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Setting DialogResult ends ShowDialog and returns OK to the caller.
			this.DialogResult = DialogResult.OK;
		}
	}
}
