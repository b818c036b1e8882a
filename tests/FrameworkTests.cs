/*
 * Holds the launch bar helpers and the framework tests built on them. Bar registers plug-ins in
 * the test registry, starts a presenter with its view, pumps the message loop until a condition
 * holds, and reads back forms, registry values and plug-in counters; Viewable asks the X server
 * directly whether a window is shown. Each test closes every open form, clears the registry,
 * registers what it needs and starts the bar, so one test's state doesn't reach the next. Modal
 * windows are handled by a timer armed before the blocking call, which acts on the window once it
 * becomes visible.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using Alririo.Empowering.Framework.AlphaBlendedLaunchBarView;
using Alririo.Empowering.Framework.Host;
using Alririo.Empowering.Framework.Launcher;
using Alririo.Empowering.Framework.Presenter;
using Alririo.Empowering.Shared;
using Alririo.Empowering.Windows.Forms;

namespace Alririo.Tests
{
    /// <summary>
    /// The launch bar as Launcher.Main joins it after its checks: a FrameworkPresenter, a
    /// LaunchBarView attached to it, the loop run (here pumped by the test). The plug-ins are
    /// the test plug-in (tests/TestPlugin) registered in the test registry.
    /// </summary>
    static class Bar
    {
        public const string PluginClass = "Alririo.Empowering.Test.Plugin.TestPlugin";

        /// <summary>
        /// Every entry shares the same assembly and a blank 24×24 icon written once to the temp
        /// directory; an order of 0 writes no Order value at all.
        /// </summary>
        public static void Register(string name, int id, int order, string cls = PluginClass)
        {
            string icon = Path.Combine(Path.GetTempPath(), "alririo-test-icon.png");
            if (!File.Exists(icon))
                using (Bitmap b = new Bitmap(24, 24)) b.Save(icon, ImageFormat.Png);
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(TestRegistry.Framework25 + @"\Plugins\" + name))
            {
                k.SetValue("AssemblyName", "Alririo.Empowering.Test.Plugin.dll");
                k.SetValue("Class", cls);
                k.SetValue("ID", id);
                k.SetValue("AppIcon", icon);
                if (order != 0)
                    k.SetValue("Order", order);
            }
        }

        public static LaunchBarView Start(out FrameworkPresenter presenter)
        {
            // "NB" is the machine type CommonChecker reports for MachineType 0, as F1 checks.
            presenter = new FrameworkPresenter("NB");
            // The view is sized for the plug-in count the presenter found, then attached so the
            // presenter can drive it.
            LaunchBarView view = new LaunchBarView(presenter.PluginCount, presenter);
            presenter.AttachView(view);
            view.Show();
            // Loaded: every icon got its plug-in (AddApps gives it the hand cursor); then the
            // bar's PostInit (message 2311) runs.
            Pump(() => Icons(view).Length > 0 && view.Controls.OfType<AmazingButton>().All(b => b.Cursor == Cursors.Hand));
            // A condition that is never true makes Pump run its full 300 ms, giving the posted
            // PostInit message time to be handled.
            Pump(() => false, 300);
            return view;
        }

        public static int[] Icons(LaunchBarView view)
        {
            // IDs in the order the view holds its buttons, which F2 checks against the configured
            // order.
            return view.Controls.OfType<AmazingButton>().Select(b => (int)b.Tag).ToArray();
        }

        public static bool Pump(Func<bool> until, int ms = 15000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // DoEvents runs the message loop on this thread, and the short sleep keeps the loop
            // from spinning.
            while (!until() && watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            // Evaluated once more after the loop, so a condition that turned true at the deadline
            // still counts.
            return until();
        }

        public static T Window<T>() where T : Form
        {
            // Only a visible form counts; null when no T is shown.
            return Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
        }

        public static object Value(RegistryKey root, string key, string name)
        {
            // Null for a missing key, and GetValue gives null for a missing name, so callers can
            // assert absence with one call.
            using (RegistryKey k = root.OpenSubKey(key))
                return k == null ? null : k.GetValue(name);
        }

        /// <summary>A counter of the test plug-in (loaded by the host, not referenced here).</summary>
        public static int Field(PluginExt pex, string name)
        {
            // The cast fails if the public field isn't an int.
            return (int)pex.IPluginInst.GetType().GetField(name).GetValue(pex.IPluginInst);
        }

        /// <summary>Whether X shows the form's window: it and every window above it are mapped.</summary>
        public static bool Viewable(Form form)
        {
            // A null name makes Xlib connect to the display named by DISPLAY.
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            try
            {
                XWindowAttributes attributes;
                XGetWindowAttributes(display, form.Handle, out attributes);
                // map_state 2 is IsViewable in Xlib, set only when the window and all its
                // ancestors are mapped.
                return attributes.map_state == 2;
            }
            finally
            {
                XCloseDisplay(display);
            }
        }

        /// <summary>
        /// Mirrors Xlib's XWindowAttributes field for field: pointers, XIDs and C longs become
        /// IntPtr, while Bool and int stay int, so map_state sits at the native offset.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct XWindowAttributes
        {
            public int x, y, width, height, border_width, depth;
            public IntPtr visual, root;
            public int c_class, bit_gravity, win_gravity, backing_store;
            public IntPtr backing_planes, backing_pixel;
            public int save_under;
            public IntPtr colormap;
            public int map_installed, map_state;
            public IntPtr all_event_masks, your_event_mask, do_not_propagate_mask;
            public int override_redirect;
            public IntPtr screen;
        }

        [DllImport("libX11.so.6")]
        static extern IntPtr XOpenDisplay(IntPtr name);

        [DllImport("libX11.so.6")]
        static extern int XGetWindowAttributes(IntPtr display, IntPtr window, out XWindowAttributes attributes);

        [DllImport("libX11.so.6")]
        static extern int XCloseDisplay(IntPtr display);

        public static void CloseAll()
        {
            // Copied to an array first, because closing a form changes Application.OpenForms
            // during the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                f.Close();
            // Gives the close messages 100 ms to be handled before the next start.
            Pump(() => false, 100);
        }
    }

    [Collection("registry")]
    public class LauncherStartTests
    {
        static string MachineTypeFor(object value)
        {
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(TestRegistry.Framework20))
                k.SetValue("MachineType", value);
            // MachineType is cached in this private static field; resetting it to empty makes the
            // next read use the registry value just written.
            typeof(CommonChecker).GetField("machinetype", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, string.Empty);
            return CommonChecker.MachineType;
        }

        [Fact]
        public void F1_ChecksBeforeTheBar()
        {
            TestRegistry.Clear();
            Registry.LocalMachine.CreateSubKey(TestRegistry.Framework20).Close();
            // An empty Framework20 key isn't accepted, and the check records 0 in it.
            Assert.False(CommonChecker.IsAlririoMachine());
            Assert.Equal(0, Bar.Value(Registry.LocalMachine, TestRegistry.Framework20, "Alririo"));

            // Only Win32NT 5.1 and 5.2 pass; 5.0, 6.1 and other platforms are refused.
            Assert.True(CommonChecker.IsSupportedOS(PlatformID.Win32NT, 5, 1));
            Assert.True(CommonChecker.IsSupportedOS(PlatformID.Win32NT, 5, 2));
            Assert.False(CommonChecker.IsSupportedOS(PlatformID.Win32NT, 5, 0));
            Assert.False(CommonChecker.IsSupportedOS(PlatformID.Win32NT, 6, 1));
            Assert.False(CommonChecker.IsSupportedOS(PlatformID.Unix, 5, 1));

            // MachineType 1 gives DT, and the other values tried, 0 and 7, give NB.
            Assert.Equal("NB", MachineTypeFor(0));
            Assert.Equal("DT", MachineTypeFor(1));
            Assert.Equal("NB", MachineTypeFor(7));

            // A fresh name per run, so the first claim succeeds and the second on the same name is
            // refused.
            string name = "AlririoTest" + Guid.NewGuid();
            Assert.True(Util.SingleInstance("Alririo Empowering Technology", name, null));
            Assert.False(Util.SingleInstance("Alririo Empowering Technology", name, null));
        }
    }

    [Collection("registry")]
    public class LaunchBarTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test here starts with no forms open.
        /// </summary>
        public LaunchBarTests()
        {
            Bar.CloseAll();
        }

        [Fact]
        public void F2_OneIconPerRegisteredPluginInOrder()
        {
            TestRegistry.Clear();
            // Orders 2 and 1 put 102 before 101; the third registration produces no icon.
            Bar.Register("TestPlugin", 101, 2);
            Bar.Register("TestPlugin2", 102, 1);
            Bar.Register("Missing", 103, 3);
            FrameworkPresenter p;
            LaunchBarView bar = Bar.Start(out p);
            Assert.Equal(new[] { 102, 101 }, Bar.Icons(bar));
            // The bar takes its background art's size: each icon lies inside it.
            Assert.All(bar.Controls.OfType<AmazingButton>(), b => Assert.True(bar.ClientRectangle.Contains(b.Bounds), b.Bounds + " in " + bar.ClientRectangle));
            Bar.CloseAll();

            // An ini file next to the program overrides the registry order with id|order lines:
            // 101 at 1 and 102 at 5 put 101 first. It is deleted in finally, so later tests use
            // the registry order again.
            string ini = Path.Combine(Application.StartupPath, "Configuration File.ini");
            File.WriteAllText(ini, "# id|order\n101|1\n102|5\n");
            try
            {
                Assert.Equal(new[] { 101, 102 }, Bar.Icons(Bar.Start(out p)));
            }
            finally
            {
                File.Delete(ini);
                Bar.CloseAll();
            }

            // A plug-in whose class can't be made doesn't keep the others from loading.
            TestRegistry.Clear();
            Bar.Register("TestPlugin", 101, 1);
            // 102 names a class that doesn't exist; 101 still gets its hand cursor, the sign that
            // it was loaded.
            Bar.Register("TestPlugin2", 102, 2, "NoSuchClass");
            Bar.Start(out p);
            Assert.Equal(Cursors.Hand, p.FindPlugin(101).AppBtn.Cursor);
            Bar.CloseAll();
        }

        [Fact]
        public void F3_LaunchShowsTheStageAndLaunchIdLaunchesAtStart()
        {
            TestRegistry.Clear();
            Bar.Register("TestPlugin", 101, 0);
            FrameworkPresenter p;
            LaunchBarView bar = Bar.Start(out p);
            PluginExt pex = p.FindPlugin(101);
            // A left press, then the click, on the plug-in's icon.
            foreach (object[] ev in new[] { new object[] { "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) }, new object[] { "OnClick", EventArgs.Empty } })
                typeof(Control).GetMethod((string)ev[0], BindingFlags.Instance | BindingFlags.NonPublic).Invoke(pex.AppBtn, new[] { ev[1] });
            // The click opens the Stage for this plug-in and parents its page there.
            Stage stage = Bar.Window<Stage>();
            Assert.Equal(101, stage.PluginID);
            Assert.Same(stage, pex.AppPage.Parent);
            Assert.True(pex.Launched);
            // Closing the tool clears Launched and raises the plug-in's PageClosed counter once.
            p.CloseTool(101);
            Assert.False(pex.Launched);
            Assert.Equal(1, Bar.Field(pex, "PageClosed"));
            Bar.CloseAll();

            // Where Launcher.Main stores its argument.
            string key = (string)typeof(CommonChecker).Assembly.GetType("Alririo.Empowering.Framework.Launcher.Launcher")
                .GetField("FrameworkRegKey", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            // The key is read from the launcher's private static FrameworkRegKey, so LaunchID
            // lands where Launcher.Main stores it; a start with it set opens that plug-in's Stage
            // unprompted.
            using (RegistryKey k = Registry.CurrentUser.CreateSubKey(key))
                k.SetValue("LaunchID", 101);
            Bar.Start(out p);
            Bar.Pump(() => Bar.Window<Stage>() != null);
            Assert.Equal(101, Bar.Window<Stage>().PluginID);
            // The ID is reset to 0 once used, so the next start doesn't launch it again.
            Assert.Equal(0, Bar.Value(Registry.CurrentUser, key, "LaunchID"));
            Bar.CloseAll();
        }

        [Fact]
        public void F4_MaskAndWidgetOnTheDesktop()
        {
            TestRegistry.Clear();
            Bar.Register("TestPlugin", 101, 0);
            FrameworkPresenter p;
            LaunchBarView bar = Bar.Start(out p);
            // One SwitchState masks the desktop and shows the Paper window; the next returns to
            // Normal.
            p.SwitchState();
            Assert.Equal(ViewState.Masked, p.CurrentViewState);
            Assert.NotNull(Bar.Window<Paper>());

            p.ShowWidget(101, 40, 60);
            Form widget = p.FindPlugin(101).Widget;
            Assert.True(widget.Visible);
            Assert.Equal(new Point(40, 60), widget.Location);
            string plugin = TestRegistry.Framework25 + @"\Plugins\TestPlugin";
            // Showing a widget stores its position and the Enable state under the plug-in's key in
            // CurrentUser.
            Assert.Equal(40, Bar.Value(Registry.CurrentUser, plugin, "WidgetX"));
            Assert.Equal(60, Bar.Value(Registry.CurrentUser, plugin, "WidgetY"));
            Assert.Equal("Enable", Bar.Value(Registry.CurrentUser, plugin, "WidgetState"));

            // Leaving the mask, and again after a second Expose, the bar stays on the desktop.
            for (int i = 0; i < 2; i++)
            {
                // The second pass masks again first, so leaving the mask is checked twice.
                if (i > 0)
                    p.SwitchState();
                Assert.NotNull(Bar.Window<Paper>());
                p.SwitchState();
                // Half a second for the window changes before the X server is asked about the bar.
                Bar.Pump(() => false, 500);
                Assert.Equal(ViewState.Normal, p.CurrentViewState);
                Assert.Null(Bar.Window<Paper>());
                Assert.True(Bar.Viewable(bar));
                Assert.Same(widget, p.FindPlugin(101).Widget);
                Assert.Equal(new Point(40, 60), widget.Location);
            }
            Bar.CloseAll();
        }

        [Fact]
        public void F5_ShrinkExpandAndPositionKept()
        {
            TestRegistry.Clear();
            Bar.Register("TestPlugin", 101, 0);
            FrameworkPresenter p;
            LaunchBarView bar = Bar.Start(out p);
            // Shrunk, the bar hides its icons; expanded, it shows them again.
            p.ShrinkButtonSwitchState();
            Bar.Pump(() => !bar.Shrinking);
            Assert.Equal(ViewState.Shrinked, p.CurrentViewState);
            Assert.False(bar.Controls.OfType<AmazingButton>().Single().Visible);
            p.ShrinkButtonSwitchState();
            Bar.Pump(() => !bar.Shrinking);
            Assert.Equal(ViewState.Normal, p.CurrentViewState);
            Assert.True(bar.Controls.OfType<AmazingButton>().Single().Visible);

            bar.Location = new Point(10, 70);
            // Closing stores the location in CurrentUser as BarLocX and BarLocY, and the next
            // Start puts the bar back there.
            bar.Close();
            Assert.Equal(10, Bar.Value(Registry.CurrentUser, TestRegistry.Framework25, "BarLocX"));
            Assert.Equal(70, Bar.Value(Registry.CurrentUser, TestRegistry.Framework25, "BarLocY"));
            Assert.Equal(new Point(10, 70), Bar.Start(out p).Location);
            Bar.CloseAll();
        }
    }
}

namespace Alririo.Tests
{
    using Alririo.Empowering.Framework.PasswordSetting;

    [Collection("registry")]
    public class LaunchBarMenuTests
    {
        public LaunchBarMenuTests()
        {
            Bar.CloseAll();
        }

        /// <summary>Acts on the first visible window of type T once the modal loop shows it.</summary>
        static void When<T>(Action<T> act, string name = null) where T : Form
        {
            // Must be armed before the call that opens the window, since that call blocks in the
            // modal loop until the window closes.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // name narrows the match by the form's Name, for when T is Form itself.
                T window = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (name == null || f.Name == name));
                if (window != null)
                {
                    // Disposed before act, so a nested modal loop opened by act can't run this
                    // handler again.
                    timer.Dispose();
                    act(window);
                }
            };
            timer.Start();
        }

        [Fact]
        public void F6_PasswordRules()
        {
            TestRegistry.Clear();
            PasswordManager manager = new PasswordManager();
            Assert.False(manager.PasswordExists());
            Assert.Equal(PasswordManager.PwdReturnResult.RESULT_NOT_MATCH, manager.CreateNewPassword("abcd12", "abcd13", ""));
            // Three characters and thirteen are refused for length, while "abc d" has five and is
            // refused only for its space; none of the refusals leaves a password behind.
            Assert.Equal(PasswordManager.PwdReturnResult.RESULT_LENGTH_INVALID, manager.CreateNewPassword("abc", "abc", ""));
            Assert.Equal(PasswordManager.PwdReturnResult.RESULT_LENGTH_INVALID, manager.CreateNewPassword("abcdefghijklm", "abcdefghijklm", ""));
            Assert.Equal(PasswordManager.PwdReturnResult.RESULT_CHARACTER_INVALID, manager.CreateNewPassword("abc d", "abc d", ""));
            Assert.False(manager.PasswordExists());
            // The third argument is stored as the hint.
            Assert.Equal(PasswordManager.PwdReturnResult.RESULT_OK, manager.CreateNewPassword("abcd12", "abcd12", "letters"));
            Assert.True(manager.CheckPassword("abcd12"));
            Assert.False(manager.CheckPassword("abcd13"));
            Assert.Equal("letters", manager.Hint);
        }

        [Fact]
        public void F7_ProtectedPluginOpensOnlyWithThePassword()
        {
            TestRegistry.Clear();
            // The protected class makes the bar ask for its password before opening.
            Bar.Register("TestPlugin", 101, 0, "Alririo.Empowering.Test.Plugin.ProtectedTestPlugin");
            new PasswordManager().CreateNewPassword("abcd12", "abcd12", "");
            FrameworkPresenter p;
            Bar.Start(out p);

            When<PasswardNeededDialog>(d =>
            {
                // Armed inside the first handler, because the wrong-password dialog opens only
                // after OK is pressed; cancelling it ends the launch with no Stage.
                When<WrongPasswordDialog>(w => w.CancelButton.PerformClick());
                d.Controls.OfType<System.Windows.Forms.TextBox>().Single().Text = "wrong1";
                d.AcceptButton.PerformClick();
            });
            p.LaunchTool(101);
            Assert.Null(Bar.Window<Stage>());

            When<PasswardNeededDialog>(d =>
            {
                d.Controls.OfType<System.Windows.Forms.TextBox>().Single().Text = "abcd12";
                d.AcceptButton.PerformClick();
            });
            // The second try, with the right password, opens the Stage.
            p.LaunchTool(101);
            Assert.Equal(101, Bar.Window<Stage>().PluginID);
            Bar.CloseAll();
        }

        [Fact]
        public void F7_WithoutPasswordTheCenterCreatesOneAndThePluginOpens()
        {
            TestRegistry.Clear();
            Bar.Register("TestPlugin", 101, 0, "Alririo.Empowering.Test.Plugin.ProtectedTestPlugin");
            FrameworkPresenter p;
            Bar.Start(out p);
            // With no password set, launching shows WarningPasswordCenter instead of the Stage and
            // returns with it still open.
            p.LaunchTool(101);
            Assert.Null(Bar.Window<Stage>());
            WarningPasswordCenter center = Bar.Window<WarningPasswordCenter>();

            // Armed before the center's OK, which opens the create dialog; the information dialog
            // confirming the new password is accepted in turn.
            When<CreatePasswordDialog>(d =>
            {
                When<InformationDialog>(i => i.AcceptButton.PerformClick());
                d.Controls.Find("txtNewPassword", true)[0].Text = "abcd12";
                d.Controls.Find("txtConfirm", true)[0].Text = "abcd12";
                d.AcceptButton.PerformClick();
            });
            center.AcceptButton.PerformClick();
            // After that chain the password is stored, the center is closed and the plug-in's
            // Stage is shown.
            Assert.True(new PasswordManager().CheckPassword("abcd12"));
            Assert.Null(Bar.Window<WarningPasswordCenter>());
            Assert.Equal(101, Bar.Window<Stage>().PluginID);
            Bar.CloseAll();
        }

        [Fact]
        public void F6_SetupBarHidesAnItemFromTheNextStart()
        {
            TestRegistry.Clear();
            Bar.Register("TestPlugin", 101, 1);
            Bar.Register("TestPlugin2", 102, 2, "Alririo.Empowering.Test.Plugin.ProtectedTestPlugin");
            FrameworkPresenter p;
            Bar.Start(out p);
            // The setup window is found by its Name SetupBar and driven through ISetupView; item 0
            // is the first icon, TestPlugin, turned off before the left button confirms.
            When<Form>(f =>
            {
                ((ISetupView)f).SetItemValue(0, false);
                ((System.Windows.Forms.Button)f.Controls.Find("leftButton", true)[0]).PerformClick();
            }, "SetupBar");
            p.SetupBar();
            // The hidden state is stored per user as ItemState Disable, so the next start shows
            // only 102.
            Assert.Equal("Disable", Bar.Value(Registry.CurrentUser, TestRegistry.Framework25 + @"\Plugins\TestPlugin", "ItemState"));
            Bar.CloseAll();
            Assert.Equal(new[] { 102 }, Bar.Icons(Bar.Start(out p)));
            Bar.CloseAll();
        }

        [Fact]
        public void F6_SearchBarModeKeepsAFieldWithTextAcrossShrinking()
        {
            TestRegistry.Clear();
            Bar.Register("TestPlugin", 101, 0);
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(TestRegistry.Framework25))
                k.SetValue("LaunchBarMode", 1);
            FrameworkPresenter p;
            LaunchBarView bar = Bar.Start(out p);
            // The field's form is kept in a private field of LaunchBarViewEx, read here by
            // reflection.
            AlririoGoogleBar search = (AlririoGoogleBar)typeof(LaunchBarViewEx).GetField("googleFrm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(bar);
            // Typed text that must survive a shrink and an expand.
            search.textField.Text = "alririo";
            p.ShrinkButtonSwitchState();
            Bar.Pump(() => !bar.Shrinking);
            Assert.False(search.Visible);
            p.ShrinkButtonSwitchState();
            Bar.Pump(() => !bar.Shrinking);
            Assert.True(search.Visible);
            // The field follows the bar.
            Size offset = new Size(search.Left - bar.Left, search.Top - bar.Top);
            bar.Location = new Point(bar.Left + 5, bar.Top + 7);
            Assert.Equal(bar.Location + offset, search.Location);
            Bar.CloseAll();
        }

        [Fact]
        public void F6_AboutListsThePluginsAndTheirVersions()
        {
            TestRegistry.Clear();
            Bar.Register("TestPlugin", 101, 0);
            FrameworkPresenter p;
            Bar.Start(out p);
            string[] lines = null;
            // Armed before ShowAbout, which blocks until the dialog closes; the list is copied
            // before OK is pressed.
            When<About>(a =>
            {
                lines = a.Controls.OfType<System.Windows.Forms.ListBox>().Single().Items.Cast<string>().ToArray();
                a.AcceptButton.PerformClick();
            });
            p.ShowAbout();
            // Two lines, with the plug-in's name and version on the second.
            Assert.Equal(2, lines.Length);
            Assert.Equal("Test plug-in 1.0", lines[1]);
            Bar.CloseAll();
        }

        [Fact]
        public void F6_SetupWidgetOkSavesTheChoiceAndExitSavesTheState()
        {
            TestRegistry.Clear();
            Bar.Register("TestPlugin", 101, 0);
            FrameworkPresenter p;
            LaunchBarView bar = Bar.Start(out p);
            string plugin = TestRegistry.Framework25 + @"\Plugins\TestPlugin";
            // A registered plug-in starts with its widget state stored as Disable.
            Assert.Equal("Disable", Bar.Value(Registry.CurrentUser, plugin, "WidgetState"));

            When<SetupWidget>(s =>
            {
                // Turning item 0 on and pressing OK stores Enable and shows the widget at once.
                s.SetItemValue(0, true);
                s.AcceptButton.PerformClick();
            });
            p.SetupWidgets();
            Assert.Equal("Enable", Bar.Value(Registry.CurrentUser, plugin, "WidgetState"));
            Assert.True(p.FindPlugin(101).Widget.Visible);

            p.FindPlugin(101).WidgetLocation = new Point(30, 90);
            bar.Location = new Point(20, 50);
            // Exit(false) disposes the bar and saves the widget and bar positions in CurrentUser;
            // the plug-in's CloseHandled counter shows it was told once.
            p.Exit(false);
            Assert.True(bar.IsDisposed);
            Assert.Equal(30, Bar.Value(Registry.CurrentUser, plugin, "WidgetX"));
            Assert.Equal(90, Bar.Value(Registry.CurrentUser, plugin, "WidgetY"));
            Assert.Equal(20, Bar.Value(Registry.CurrentUser, TestRegistry.Framework25, "BarLocX"));
            Assert.Equal(1, Bar.Field(p.FindPlugin(101), "CloseHandled"));
            Bar.CloseAll();
        }
    }
}
