using Alririo.Empowering.Framework.Presenter;

namespace Alririo.Empowering.Framework.AlphaBlendedLaunchBarView
{
	/// <summary>
	/// The launch bar as Launcher.Main creates it: LaunchBarViewEx with the transparent bar.
	/// </summary>
	public class LaunchBarView : LaunchBarViewEx
	{
		public LaunchBarView(int pCount, IFrameworkPresenter p)
			: base(pCount, p, true)
		{
		}
	}
}
