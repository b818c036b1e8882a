using Alririo.Empowering.Framework.Host;

namespace Alririo.Empowering.Framework.Presenter
{
	/// <summary>
	/// What the launch bar and its dialogs ask of the framework presenter.
	/// </summary>
	public interface IFrameworkPresenter
	{
		event AddAppsDelegates.AddAppsHandler OnAddApps;

		int PluginCount { get; }

		ViewState CurrentViewState { get; }

		/// <summary>
		/// ID of the plug-in waiting to open once a password is given, -1 for none.
		/// </summary>
		int PressedIcon { get; set; }

		bool SaveConfig { get; set; }

		bool ContinueToRunSetup { get; set; }

		bool ChooseExit { get; }

		IPasswordView PasswordCenter { get; }

		void AttachView(ILaunchBarView view);

		void StartInitThread();

		PluginExt FindPlugin(int id);

		void LaunchTool(int id);

		void ShowStage(int id);

		void CloseTool(int id);

		void SwitchState();

		void ShrinkButtonSwitchState();

		void PluginIconDrag(int id);

		void ShowWidget(int id, int x, int y);

		void UpdateAppTooltip();

		void UpdateWidgetState();

		bool CheckOpenedDialog();

		void SetLaunchBarTopMost(bool topMost);

		void SetupWidgets();

		void Setup_WidgetConfig();

		void SetupBar();

		void SaveItemState();

		void SetupPassword();

		void ShowAbout();

		void ShowHelp();

		void ShowTutorial();

		void SaveStateBeforeShutDown();

		void Exit(bool shutdown);
	}
}
