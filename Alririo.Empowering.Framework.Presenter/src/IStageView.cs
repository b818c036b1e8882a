using System;
using Alririo.Empowering.Framework.Host;

namespace Alririo.Empowering.Framework.Presenter
{
	/// <summary>
	/// The window that shows a launched plug-in: its page, form image and function buttons.
	/// </summary>
	public interface IStageView
	{
		event EventHandler Closed;

		/// <summary>
		/// ID of the plug-in shown, 0 while none is.
		/// </summary>
		int PluginID
		{
			get;
		}

		void ShowApp(PluginExt pex);

		void Close();
	}
}
