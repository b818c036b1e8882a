/*
 * Declares the handler signature for events that carry an AddAppsEventArgs.
 */
namespace Alririo.Empowering.Framework.Presenter
{
	public class AddAppsDelegates
	{
		public AddAppsDelegates() {}

		public delegate void AddAppsHandler(object sender, AddAppsEventArgs e);
	}
}
