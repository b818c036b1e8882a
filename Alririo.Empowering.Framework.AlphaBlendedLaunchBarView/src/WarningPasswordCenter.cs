using Alririo.Empowering.Framework.Presenter;

namespace Alririo.Empowering.Framework.AlphaBlendedLaunchBarView
{
	/// <summary>
	/// The password center shown when a protected plug-in is launched or enabled before any
	/// framework password exists.
	/// </summary>
	public class WarningPasswordCenter : PasswordCenter, IWarningPasswordView
	{
		public WarningPasswordCenter(IFrameworkPresenter p)
			: base(p, "Create a new password", null)
		{
			this.message.Text = "This tool is protected by the framework password, which is not set yet. Create it first.";
		}
	}
}
