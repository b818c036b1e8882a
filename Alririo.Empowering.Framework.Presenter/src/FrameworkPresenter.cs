using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using Microsoft.Win32;
using log4net;
using Alririo.Empowering.Framework.Host;
using Alririo.Empowering.Framework.Interface;
using Alririo.Empowering.Framework.PasswordSetting;
using Alririo.Empowering.Framework.Shared;

namespace Alririo.Empowering.Framework.Presenter
{
	/// <summary>
	/// Drives the launch bar: the plug-ins come from the PluginHost, each launched plug-in is shown
	/// in a Stage, the mask (Paper) holds the widgets, and the menu's dialogs are opened here.
	/// </summary>
	public class FrameworkPresenter : IFrameworkPresenter
	{
		private const int WM_THREADFINISH = 2311;
		private const string PLUGINRK = @"Software\Alririo\Empowering Technology 2.5\Framework\Plugins";
		private static readonly ILog logger = LogManager.GetLogger("FrameworkPresenterLogger");

		private PluginHost host;
		private ILaunchBarView view;
		private ViewState viewState = ViewState.Normal;
		private IStageView stage;
		private IPaperView paper;
		private ISetupView setupView;
		private IAboutView aboutView;
		private IPasswordView passwordCenter;
		private INeedPasswordView needPwdView;
		private PasswordManager pwdManager = new PasswordManager();
		private int pressedIcon = -1;
		private bool saveConfig;
		private bool continueToRunSetup;
		private bool chooseExit;
		private Thread initThread;

		public event AddAppsDelegates.AddAppsHandler OnAddApps;

		public FrameworkPresenter(string machineType)
		{
			Common.MachineType = machineType;
			// The host gathers the registered plug-ins in its constructor; the order of
			// Configuration File.ini is applied before the bar gets its icons.
			host = new PluginHost();
			host.ReadPluginOrder();
		}

		#region Properties

		/// <summary>
		/// Icons on the bar: the registered plug-ins SetupBar hasn't hidden.
		/// </summary>
		public int PluginCount
		{
			get
			{
				int count = 0;
				foreach (PluginExt pex in host.Plugins)
				{
					if (ItemShown(pex))
					{
						count++;
					}
				}
				return count;
			}
		}

		public ViewState CurrentViewState
		{
			get { return viewState; }
		}

		public int PressedIcon
		{
			get { return pressedIcon; }
			set { pressedIcon = value; }
		}

		public bool SaveConfig
		{
			get { return saveConfig; }
			set { saveConfig = value; }
		}

		public bool ContinueToRunSetup
		{
			get { return continueToRunSetup; }
			set { continueToRunSetup = value; }
		}

		public bool ChooseExit
		{
			get { return chooseExit; }
		}

		public IPasswordView PasswordCenter
		{
			get { return passwordCenter; }
		}

		#endregion

		#region Start-up

		public void AttachView(ILaunchBarView view)
		{
			this.view = view;
			for (int i = 0; i < host.Plugins.Count; i++)
			{
				PluginExt pex = host.Plugins[i];
				if (ItemShown(pex))
				{
					view.PreAddAppIcon(ref pex);
				}
			}
		}

		/// <summary>
		/// Loads the plug-ins off the UI thread; the bar gets OnAddApps per plug-in, then message
		/// 2311.
		/// </summary>
		public void StartInitThread()
		{
			// The bar's Load starts it; Mono raises Load again each time the bar's window is made anew
			// (SwitchState), and the plug-ins are loaded once.
			if (initThread != null)
			{
				return;
			}
			initThread = new Thread(new ThreadStart(LazyInitialization));
			initThread.Name = "LazyInitializationThread";
			initThread.IsBackground = true;
			initThread.SetApartmentState(ApartmentState.STA);
			initThread.Start();
		}

		private void LazyInitialization()
		{
			try
			{
				host.LoadPluginDllFromRegistry();
				host.ReadWidgetStateFromHKCURegistry();
				foreach (PluginExt pex in host.Plugins)
				{
					if (pex.IPluginInst == null)
					{
						continue;
					}
					pex.OnUpdateApp += new IPluginDelegates.UpdateHandler(plugin_OnUpdateApp);
					if (OnAddApps != null)
					{
						OnAddApps(this, new AddAppsEventArgs(pex.AppIcon, pex.AppHoverImage, pex.AppHoverTextImage, pex.AppDNDCursor, pex.ID, pex.Tooltip, pex.AppHoverImageInterval));
					}
				}
				view.Invoke(new MethodInvoker(ShowActiveWidgets));
			}
			catch (Exception e)
			{
				logger.Info(string.Format("{0}{1}", e.Message, e.StackTrace));
			}
			PostToView(WM_THREADFINISH);
		}

		/// <summary>
		/// Posts msg to the bar: it reaches the bar's WndProc from the bar's own message loop.
		/// </summary>
		private void PostToView(int msg)
		{
			view.BeginInvoke(new MethodInvoker(delegate
			{
				Message m = Message.Create(view.FindLaunchBarWindowHandle(), msg, IntPtr.Zero, IntPtr.Zero);
				((Control)view).WindowTarget.OnMessage(ref m);
			}));
		}

		private void ShowActiveWidgets()
		{
			foreach (PluginExt pex in host.ActiveWidgets)
			{
				PlaceWidget(pex);
			}
		}

		private void PlaceWidget(PluginExt pex)
		{
			if (pex.Widget == null)
			{
				return;
			}
			pex.Widget.StartPosition = FormStartPosition.Manual;
			pex.Widget.Location = pex.WidgetLocation;
			pex.ShowWidget();
			pex.Widget.BringToFront();
		}

		private void plugin_OnUpdateApp(object sender, UpdateEventArgs e)
		{
			if (view.InvokeRequired)
			{
				view.BeginInvoke(new IPluginDelegates.UpdateHandler(plugin_OnUpdateApp), new object[] { sender, e });
				return;
			}
			PluginExt pex = null;
			foreach (PluginExt p in host.Plugins)
			{
				if (p.IPluginInst == sender)
				{
					pex = p;
				}
			}
			if (pex == null)
			{
				pex = host.FindPluginExt(e.ID);
			}
			if (pex == null)
			{
				return;
			}
			// No list means everything may have changed.
			bool all = e.UpdateObjects == null;
			if (all || e.UpdateObjects.Contains(Component.Tooltip))
			{
				view.UpdateAppTooltip(pex.ID, pex.Tooltip);
			}
			if (all || e.UpdateObjects.Contains(Component.IconImage))
			{
				view.UpdateAppIconImage(pex.ID, pex.AppIcon);
			}
			if ((all || e.UpdateObjects.Contains(Component.HoverImage)) && pex.AppHoverImage != null)
			{
				view.UpdateAppHoverImage(pex.ID, pex.AppHoverImage);
			}
			if (all || e.UpdateObjects.Contains(Component.HoverTextImage))
			{
				view.UpdateAppHoverTextImage(pex.ID, pex.AppHoverTextImage);
			}
		}

		#endregion

		#region Plug-ins

		public PluginExt FindPlugin(int id)
		{
			return host.FindPluginExt(id);
		}

		/// <summary>
		/// Opens the plug-in in the Stage; one that needs the framework password asks for it
		/// first, or for one to be created when none is set.
		/// </summary>
		public void LaunchTool(int id)
		{
			PluginExt pex = host.FindPluginExt(id);
			if (pex == null || pex.IPluginInst == null)
			{
				return;
			}
			if (pex.AppFeatures != null && pex.AppFeatures.Contains(AppFeature.NeedPassword))
			{
				pressedIcon = id;
				saveConfig = false;
				if (!pwdManager.PasswordExists())
				{
					// CreatePasswordDialog opens the stage once the password is created.
					passwordCenter = view.CreateWarningPasswordCenter();
					passwordCenter.Show();
					return;
				}
				needPwdView = view.CreateNeedPwdDialog(host);
				DialogResult result = needPwdView.ShowDialog(view.DialogOwner);
				pressedIcon = -1;
				if (result != DialogResult.OK)
				{
					return;
				}
			}
			ShowStage(id);
		}

		public void ShowStage(int id)
		{
			PluginExt pex = host.FindPluginExt(id);
			if (pex == null || pex.IPluginInst == null)
			{
				return;
			}
			if (stage != null && stage.PluginID != id)
			{
				CloseTool(stage.PluginID);
			}
			if (stage == null)
			{
				stage = view.CreateStage();
				stage.Closed += new EventHandler(stage_Closed);
			}
			pex.Launched = true;
			stage.ShowApp(pex);
			pex.ShowPage();
		}

		public void CloseTool(int id)
		{
			if (stage != null && stage.PluginID == id)
			{
				stage.Close();
			}
		}

		private void stage_Closed(object sender, EventArgs e)
		{
			IStageView closed = (IStageView)sender;
			if (closed == stage)
			{
				stage = null;
			}
			PluginExt pex = host.FindPluginExt(closed.PluginID);
			if (pex != null && pex.Launched)
			{
				pex.Launched = false;
				pex.ClosePage();
			}
		}

		public void UpdateAppTooltip()
		{
			foreach (PluginExt pex in host.Plugins)
			{
				if (pex.IPluginInst != null)
				{
					view.UpdateAppTooltip(pex.ID, pex.Tooltip);
				}
			}
		}

		#endregion

		#region View state and widgets

		/// <summary>
		/// Normal and the mask (Masked, the bar's Expose) take turns; from Shrinked the bar expands.
		/// </summary>
		public void SwitchState()
		{
			if (view.Shrinking)
			{
				return;
			}
			switch (viewState)
			{
				case ViewState.Normal:
					viewState = ViewState.Masked;
					paper = view.CreatePaper();
					paper.SetMaskColor(Color.Black);
					Rectangle bounds = Screen.PrimaryScreen.Bounds;
					Bitmap desktop = new Bitmap(bounds.Width, bounds.Height);
					Graphics g = Graphics.FromImage(desktop);
					g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
					g.Dispose();
					paper.SetBackgroundImg(desktop);
					paper.Closed += new EventHandler(paper_Closed);
					paper.Show();
					// The bar stays above the mask, and so do the widgets.
					view.SetOwner(paper.GetPaperForm());
					ShowActiveWidgets();
					view.MaskElogoTooltip();
					break;
				case ViewState.Masked:
					viewState = ViewState.Normal;
					view.ResetOwner();
					if (paper != null)
					{
						IPaperView closing = paper;
						paper = null;
						closing.Close();
					}
					// Mono moves a form that leaves its owner's owned forms under a hidden window; a new
					// window handle puts the bar back on the desktop.
					if (Type.GetType("Mono.Runtime") != null)
					{
						typeof(Control).GetMethod("RecreateHandle", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, null);
					}
					view.NormalElogoTooltip();
					break;
				case ViewState.Shrinked:
					viewState = ViewState.Normal;
					view.Shrink();
					break;
			}
		}

		private void paper_Closed(object sender, EventArgs e)
		{
			// Closed from outside (not by SwitchState): leave the mask too.
			if (paper != null && viewState == ViewState.Masked)
			{
				SwitchState();
			}
		}

		public void ShrinkButtonSwitchState()
		{
			if (view.Shrinking)
			{
				return;
			}
			switch (viewState)
			{
				case ViewState.Masked:
					SwitchState();
					viewState = ViewState.Shrinked;
					view.Shrink();
					break;
				case ViewState.Normal:
					viewState = ViewState.Shrinked;
					view.Shrink();
					break;
				case ViewState.Shrinked:
					viewState = ViewState.Normal;
					view.Shrink();
					break;
			}
		}

		public void PluginIconDrag(int id)
		{
			PluginExt pex = host.FindPluginExt(id);
			if (viewState == ViewState.Masked && pex != null && pex.Widget != null)
			{
				view.PluginIconDrag(id);
			}
		}

		/// <summary>
		/// Shows the plug-in's widget at (x, y) and saves it as enabled there.
		/// </summary>
		public void ShowWidget(int id, int x, int y)
		{
			PluginExt pex = host.FindPluginExt(id);
			if (pex == null || pex.Widget == null)
			{
				return;
			}
			pex.WidgetLocation = new Point(x, y);
			pex.WidgetEnabled = PluginExt.WidgetState.Enable;
			if (!host.ActiveWidgets.Contains(pex))
			{
				host.ActiveWidgets.Add(pex);
			}
			PlaceWidget(pex);
			host.SaveWidgetStateToRegistry();
		}

		/// <summary>
		/// Shows the enabled widgets, closes the others and saves their states.
		/// </summary>
		public void UpdateWidgetState()
		{
			foreach (PluginExt pex in host.Plugins)
			{
				if (pex.Widget == null)
				{
					continue;
				}
				if (pex.WidgetEnabled == PluginExt.WidgetState.Enable)
				{
					if (!host.ActiveWidgets.Contains(pex))
					{
						host.ActiveWidgets.Add(pex);
					}
					PlaceWidget(pex);
				}
				else
				{
					host.ActiveWidgets.Remove(pex);
					pex.CloseWidget();
				}
			}
			host.SaveWidgetStateToRegistry();
		}

		#endregion

		#region Bar and dialogs

		public bool CheckOpenedDialog()
		{
			return (setupView != null && setupView.Visible)
				|| (aboutView != null && aboutView.Visible)
				|| (passwordCenter != null && passwordCenter.Visible)
				|| (needPwdView != null && needPwdView.Visible);
		}

		public void SetLaunchBarTopMost(bool topMost)
		{
			view.TopMost = topMost;
		}

		/// <summary>
		/// Lists the plug-ins that have a widget, checked where the widget is enabled.
		/// </summary>
		public void SetupWidgets()
		{
			setupView = view.CreateSetupWidgetView();
			StringCollection items = new StringCollection();
			foreach (PluginExt pex in host.Plugins)
			{
				pex.SetupViewIndex = -1;
				if (pex.AppFeatures == null || !pex.AppFeatures.Contains(AppFeature.Widget))
				{
					continue;
				}
				pex.SetupViewIndex = AddSetupItem(items, pex.AppName);
				setupView.SetItemValue(pex.SetupViewIndex, pex.WidgetEnabled == PluginExt.WidgetState.Enable);
			}
			setupView.ShowDialog();
			EndModal();
		}

		/// <summary>
		/// The setup views list a name once: plug-ins of the same name share its item.
		/// </summary>
		private int AddSetupItem(StringCollection items, string name)
		{
			int index = items.IndexOf(name);
			if (index < 0)
			{
				setupView.AddItem(name);
				index = items.Add(name);
			}
			return index;
		}

		/// <summary>
		/// SetupWidget and SetupBar close by disposing themselves; under Mono the modal loop
		/// then leaves the other windows disabled, so they are enabled again here.
		/// </summary>
		private static void EndModal()
		{
			foreach (Form form in Application.OpenForms)
			{
				form.Enabled = true;
			}
		}

		/// <summary>
		/// Applies the widget setup. A protected plug-in's widget waits for the framework
		/// password: while none is set, the setup stays open and the password center asks for
		/// one, after which CreatePasswordDialog applies the states.
		/// </summary>
		public void Setup_WidgetConfig()
		{
			bool warnPassword = false;
			foreach (PluginExt pex in host.Plugins)
			{
				if (pex.SetupViewIndex < 0)
				{
					continue;
				}
				bool enable = setupView.GetItemValue(pex.SetupViewIndex);
				pex.WidgetEnabled = enable ? PluginExt.WidgetState.Enable : PluginExt.WidgetState.Disable;
				pex.WarningSetupPassword = enable && pex.AppFeatures.Contains(AppFeature.NeedPassword) && !pwdManager.PasswordExists();
				warnPassword |= pex.WarningSetupPassword;
			}
			if (warnPassword)
			{
				pressedIcon = -1;
				saveConfig = true;
				continueToRunSetup = true;
				passwordCenter = view.CreateWarningPasswordCenter();
				passwordCenter.Show();
				return;
			}
			UpdateWidgetState();
		}

		/// <summary>
		/// Lists every plug-in, checked where it is shown on the bar.
		/// </summary>
		public void SetupBar()
		{
			setupView = view.CreateSetupBarView();
			StringCollection items = new StringCollection();
			foreach (PluginExt pex in host.Plugins)
			{
				pex.SetupViewIndex = AddSetupItem(items, pex.AppName != null ? pex.AppName : pex.PluginRegName);
				setupView.SetItemValue(pex.SetupViewIndex, ItemShown(pex));
			}
			setupView.ShowDialog();
			EndModal();
		}

		/// <summary>
		/// Saves SetupBar's choices as ItemState under HKCU ...\Plugins\&lt;name&gt;; the bar
		/// leaves out hidden items from its next start.
		/// </summary>
		public void SaveItemState()
		{
			foreach (PluginExt pex in host.Plugins)
			{
				RegistryKey key = Registry.CurrentUser.CreateSubKey(PLUGINRK + "\\" + pex.PluginRegName);
				key.SetValue("ItemState", setupView.GetItemValue(pex.SetupViewIndex) ? "Enable" : "Disable");
				key.Close();
			}
		}

		private static bool ItemShown(PluginExt pex)
		{
			RegistryKey key = Registry.CurrentUser.OpenSubKey(PLUGINRK + "\\" + pex.PluginRegName, false);
			if (key == null)
			{
				return true;
			}
			object state = key.GetValue("ItemState", null);
			key.Close();
			return state == null || state.ToString() != "Disable";
		}

		public void SetupPassword()
		{
			pressedIcon = -1;
			saveConfig = false;
			passwordCenter = view.CreatePasswordCenter(host);
			passwordCenter.Show();
		}

		public void ShowAbout()
		{
			aboutView = view.CreateAbout(host);
			foreach (PluginExt pex in host.Plugins)
			{
				if (pex.IPluginInst == null)
				{
					continue;
				}
				StringCollection lines = new StringCollection();
				string line = pex.AppName;
				if (pex.Version != null)
				{
					foreach (string version in pex.Version)
					{
						line += " " + version;
					}
				}
				lines.Add(line);
				aboutView.AddItem(lines);
			}
			aboutView.ShowDialog();
		}

		public void ShowHelp()
		{
			StartLocalizedFile("ETFHelp");
		}

		public void ShowTutorial()
		{
			StartLocalizedFile("ETFTutorial");
		}

		/// <summary>
		/// Opens StartupPath\name.chm, or name-&lt;language&gt;.chm for other languages than
		/// English, through the shell.
		/// </summary>
		private void StartLocalizedFile(string name)
		{
			string cultureName = Thread.CurrentThread.CurrentUICulture.Parent.Name;
			string filename;
			if (cultureName == null || cultureName == "" || cultureName.Equals("en"))
			{
				filename = string.Format("{0}\\{1}.chm", Application.StartupPath, name);
			}
			else
			{
				filename = string.Format("{0}\\{1}-{2}.chm", Application.StartupPath, name, cultureName);
			}
			try
			{
				Process.Start(filename);
			}
			catch (Exception e)
			{
				logger.Info(string.Format("Cannot open {0}: {1}", filename, e.Message));
			}
		}

		/// <summary>
		/// Saves the widgets' places and states and tells the plug-ins that asked for it that the
		/// bar closes.
		/// </summary>
		public void SaveStateBeforeShutDown()
		{
			host.SaveWidgetStateToRegistry();
			foreach (PluginExt pex in host.Plugins)
			{
				if (pex.AppFeatures != null && pex.AppFeatures.Contains(AppFeature.NeedCloseHandler))
				{
					pex.BarCloseHandler(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Saves the state, closes the plug-ins' windows and the bar.
		/// </summary>
		public void Exit(bool shutdown)
		{
			chooseExit = true;
			SaveStateBeforeShutDown();
			if (stage != null)
			{
				stage.Close();
			}
			foreach (PluginExt pex in host.ActiveWidgets)
			{
				pex.CloseWidget();
			}
			view.Close();
		}

		#endregion
	}
}
