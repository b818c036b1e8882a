/*
 * Holds the data for one app being added: its icon, hover image list and its interval, hover text
 * image, drag-and-drop cursor, id and tooltip. The constructor stores every argument as given,
 * nulls included. Each property reads or writes its field directly, with no checks.
 */
using System;
using System.Drawing;

using Alririo.Empowering.Windows.Forms;

namespace Alririo.Empowering.Framework.Presenter
{
	public class AddAppsEventArgs : EventArgs
	{
		private Image appIcon;
		private AlphaImageList appHoverImage;
		private Image appHoverTextImage;
		/// <summary>
		/// The only constructor always overwrites this default, so Tooltip is whatever the caller
		/// passed, even null.
		/// </summary>
		private String toolTip = "";
		/// <summary>
		/// Typed as Object, so a value of any type is accepted without a type check.
		/// </summary>
		private Object appDNDCursor = null;
		private int id;
		private int appHoverImageInterval;

		public Image AppIcon
		{
			get { return appIcon; }
			set { appIcon = value; }
		}

		public AlphaImageList AppHoverImage
		{
			get { return appHoverImage; }
			set { appHoverImage = value; }
		}

		public Image AppHoverTextImage
		{
			get { return appHoverTextImage; }
			set { appHoverTextImage = value; }
		}

		public Object AppDNDCursor
		{
			get { return appDNDCursor; }
			set { appDNDCursor = value; }
		}

		public int ID
		{
			get { return id; }
			set { id = value; }
		}

		public String Tooltip
		{
			get { return toolTip; }
			set { toolTip = value; }
		}

		public int AppHoverImageInterval
		{
			get { return appHoverImageInterval; }
			set { appHoverImageInterval = value; }
		}

		public AddAppsEventArgs(Image appIcon, AlphaImageList appHoverImage, Image appHoverTextImage, Object appDNDCursor, int id, String toolTip, int appHoverImageInterval)
		{
			this.appIcon = appIcon;
			this.appHoverImage = appHoverImage;
			this.AppHoverTextImage = appHoverTextImage;
			this.appDNDCursor = appDNDCursor;
			this.id = id;
			this.toolTip = toolTip;
			this.appHoverImageInterval = appHoverImageInterval;
		}
	}
}
