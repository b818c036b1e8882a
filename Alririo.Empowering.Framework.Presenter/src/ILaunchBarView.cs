/*
 * Abstracts the main bar window: cursor, topmost and opacity settings, read-only placement and
 * shrink or transparency flags, tooltip modes, integer-keyed app icons, thread-marshalling calls,
 * and factories for the stage, paper, setup, about, password and error views.
 */
using Alririo.Empowering.Framework.Host;
using Alririo.Empowering.Windows.Forms;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alririo.Empowering.Framework.Presenter
{
	public interface ILaunchBarView
	{
		Cursor Cursor
		{
			get;
			set;
		}

		bool TopMost
		{
			get;
			set;
		}

		Point Location
		{
			get;
		}

		Size Size
		{
			get;
		}

		double Opacity
		{
			get;
			set;
		}

		IWin32Window DialogOwner
		{
			get;
		}

		bool Shrinking
		{
			get;
		}

		bool TransparentBar
		{
			get;
		}

		void PluginIconDrag(int id);

		void Shrink();

		void Close();

		void Hide();

		void Show();

		void SetOwner(Form owner);

		void ResetOwner();

		void NormalElogoTooltip();

		void MaskElogoTooltip();

		void ShrinkElogoTooltip();

		void MinimizeBtnTooltip();

		IntPtr FindLaunchBarWindowHandle();

		void UpdateBarView();

		/// <summary>
		/// The Create methods return view interfaces rather than forms; CreateAbout,
		/// CreatePasswordCenter and CreateNeedPwdDialog also take a PluginHost.
		/// </summary>
		IStageView CreateStage();

		IPaperView CreatePaper();

		ISetupView CreateSetupWidgetView();

		ISetupView CreateSetupBarView();

		IAboutView CreateAbout(PluginHost host);

		IPasswordView CreatePasswordCenter(PluginHost host);

		IPasswordView CreateWarningPasswordCenter();

		INeedPasswordView CreateNeedPwdDialog(PluginHost host);

		IPrivilegeErrView CreatePrivilegeErrDialog(int PluginID);

		void UpdateAppTooltip(int appID, string appTooltip);

		void UpdateAppHoverImage(int appID, AlphaImageList appHoverImage);

		void UpdateAppHoverTextImage(int appID, Image appHoverTextImage);

		void UpdateAppIconImage(int appID, Image appIcon);

		/// <summary>
		/// The PluginExt is passed by ref, so the implementation may replace the caller's
		/// reference.
		/// </summary>
		void PreAddAppIcon(ref PluginExt pex);

		/// <summary>
		/// Registers an app under an integer ID; the UpdateApp methods above change single parts
		/// for that ID.
		/// </summary>
		void AddApps(Image appIcon, AlphaImageList appHoverImage, Image appHoverTextImage, object appDNDCursor, int ID, string toolTip, int appHoverImageInterval);

        /// <summary>
        /// These members share the shape of Control's, so a Form can satisfy them directly;
        /// off-thread callers check InvokeRequired, then Invoke or pair BeginInvoke with EndInvoke.
        /// </summary>
        object Invoke(Delegate method);

        object Invoke(Delegate method, object[] argsList);

        IAsyncResult BeginInvoke(Delegate method);

        IAsyncResult BeginInvoke(Delegate method, object[] argsList);

        object EndInvoke(IAsyncResult asyncResult);

        bool InvokeRequired { get; }

	}
}
