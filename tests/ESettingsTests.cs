/*
 * Drives the eSettings plug-in end to end through the launch bar. Each test registers it under ID
 * 8000, starts the bar with Start, and reaches the plug-in's private state through the reflection
 * helpers Field, Call and Computer. Pages are opened with Launch or Open. Modal dialogs are driven
 * by Answer, whose UI-thread timer fills them with Type or closes them with PressRight while the
 * blocking call runs. WithEveryFeature turns the optional feature flags on around a second start
 * and restores them afterwards, and results are checked against the BIOS object, the registry and
 * files under /proc and /sys.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Alririo.Empowering.Framework.Host;
using Alririo.Empowering.Framework.Interface;
using Alririo.Empowering.Framework.AlphaBlendedLaunchBarView;
using Alririo.Empowering.Framework.Presenter;
using AmazingButton = Alririo.Empowering.Windows.Forms.AmazingButton;
using ImageRadio = Alririo.Empowering.Windows.Forms.ImageRadio;
using TabControl = Alririo.Empowering.Windows.Forms.TabControl;
using Microsoft.Win32;
using Xunit;

namespace Alririo.Tests
{
    /// <summary>
    /// The eSettings plug-in as the launcher runs it after its checks: registered as setup.sh does,
    /// loaded by the bar's presenter through PluginHost from out/eSettings, launched into the Stage.
    /// </summary>
    [Collection("registry")]
    public class ESettingsTests
    {
        /// <summary>
        /// The eSettings key under the 2.0 tree: E3 writes Additional Info entries here, and E6
        /// reads the Sensor1 threshold back from it.
        /// </summary>
        const string ESettings20 = @"Software\Alririo\Empowering Technology 2.0\Framework\Plugins\eSettings";

        /// <summary>
        /// Gives a fresh bar with only eSettings registered, because every form is closed and the
        /// test registry cleared first, so nothing from an earlier test is loaded. ID 8000 is the
        /// number every other helper uses to find and launch the plug-in, and the test fails at
        /// once when the host couldn't create the plug-in instance.
        /// </summary>
        static FrameworkPresenter Start(out PluginExt pex)
        {
            Bar.CloseAll();
            TestRegistry.Clear();
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(TestRegistry.Framework25 + @"\Plugins\eSettings"))
            {
                k.SetValue("AssemblyName", "Alririo.Empowering.eSettings.Plugin.dll");
                k.SetValue("Class", "Alririo.Empowering.eSettings.Plugin.eSettingsPlugin");
                k.SetValue("ID", 8000);
            }
            FrameworkPresenter p;
            Bar.Start(out p);
            pex = p.FindPlugin(8000);
            Assert.NotNull(pex.IPluginInst);
            return p;
        }

        /// <summary>Launches the plug-in from the bar; returns its page, shown in the Stage.</summary>
        static Control Launch(FrameworkPresenter p, PluginExt pex)
        {
            p.LaunchTool(8000);
            // Window returns null when no Stage is visible, so this fails both when nothing is
            // shown and when the page sits elsewhere.
            Assert.Same(Bar.Window<Stage>(), pex.AppPage.Parent);
            return pex.AppPage;
        }

        /// <summary>
        /// Runs test on the plug-in started with every feature, as an eSettingsConfig.xml with
        /// FullOverride gives them; the machine's own features are restored afterwards.
        /// </summary>
        static void WithEveryFeature(Action<FrameworkPresenter, PluginExt> test)
        {
            PluginExt pex;
            // This first start only reaches the Computer's feature flags; their values are kept so
            // the finally block can put the machine's own back even when the test fails.
            Start(out pex);
            dynamic features = Computer(pex).Features;
            bool lite = features.IsLite, security = features.HaveSecurity, monitoring = features.HaveMonitoring;
            features.IsLite = false;
            features.HaveSecurity = true;
            features.HaveMonitoring = true;
            try
            {
                // Started again after the flags change, so the plug-in under test is built while
                // they are all on; the presenter of this second start is the one handed to test.
                FrameworkPresenter p = Start(out pex);
                test(p, pex);
            }
            finally
            {
                features.IsLite = lite;
                features.HaveSecurity = security;
                features.HaveMonitoring = monitoring;
            }
        }

        /// <summary>Launches the plug-in and opens the page of its button number button.</summary>
        static Control Open(FrameworkPresenter p, PluginExt pex, int button, string type)
        {
            Control main = Launch(p, pex);
            ((ImageRadio)pex.AppFuncBtns[button]).Checked = true;
            Application.DoEvents();
            Control page = Page(main, type);
            Assert.True(page.Visible);
            return page;
        }

        /// <summary>A BIOS settings device as it comes new: the stand-in's file removed.</summary>
        static void NewBios()
        {
            // Deleting a file that isn't there does nothing, so this also works on a machine that
            // never had it.
            File.Delete(Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".bios-settings"));
        }

        /// <summary>
        /// Presses the dialog's right-hand button, used to decline a retry or close a message; the
        /// search goes through nested containers, and indexing [0] throws when the dialog has no
        /// such button.
        /// </summary>
        static readonly Action<Form> PressRight = f => ((System.Windows.Forms.Button)f.Controls.Find("rightButton", true)[0]).PerformClick();

        /// <summary>
        /// Searches only the runtime type's own private fields, so a private field declared in a
        /// base class isn't found; GetField then returns null and GetValue throws.
        /// </summary>
        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Invokes a private method, such as an event handler, directly instead of through its
        /// control; args must match its parameters, as in the (null, EventArgs.Empty) pairs passed
        /// for click handlers.
        /// </summary>
        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>
        /// Returned as dynamic so Features, Bios and Motherboard are bound at run time without a
        /// reference to their types.
        /// </summary>
        static dynamic Computer(PluginExt pex)
        {
            return Field(pex.IPluginInst, "computer");
        }

        /// <summary>
        /// Looks only at the main view's direct children and matches the class name without
        /// namespace; null when that page hasn't been created.
        /// </summary>
        static Control Page(Control mainView, string type)
        {
            return mainView.Controls.Cast<Control>().FirstOrDefault(c => c.GetType().Name == type);
        }

        /// <summary>
        /// Searches all descendants and takes the first control with that name; throws when none
        /// exists or it isn't a T.
        /// </summary>
        static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        /// <summary>Runs act while the dialogs that open are answered in turn; returns their type names.</summary>
        static string Answer(Action act, params Action<Form>[] answers)
        {
            // Forms already open before act count as handled, so the bar and Stage are never taken
            // for dialogs.
            var handled = Application.OpenForms.Cast<Form>().ToList();
            string seen = "";
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            // The timer runs on the UI thread, so its ticks still fire while act sits inside a
            // dialog's modal loop; each tick answers at most one newly visible form.
            timer.Tick += delegate
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Visible && !handled.Contains(o));
                if (f == null)
                    return;
                // The count of forms seen so far: "" splits into one empty part, giving 0, and "A
                // " into two, giving 1, so the nth dialog gets the nth answer.
                int n = seen.Split(' ').Length - 1;
                handled.Add(f);
                seen += f.GetType().Name + " ";
                // Dialogs beyond the answers given are recorded but get no answer.
                if (n < answers.Length)
                    answers[n](f);
            };
            timer.Start();
            act();
            // Stopping first means no further dialog is answered, while the final pump lets
            // closing forms finish.
            timer.Stop();
            Application.DoEvents();
            return seen.Trim();
        }

        /// <summary>Types into an eSettings dialog's text boxes, in order, and presses its left (OK / Retry) button.</summary>
        static Action<Form> Type(params string[] texts)
        {
            return f =>
            {
                // Boxes are taken in tab order, so for the change dialog the old password goes
                // first and then the new one; a dialog with fewer boxes than texts throws.
                Control[] boxes = f.Controls.Cast<Control>().Where(c => c is System.Windows.Forms.TextBox).OrderBy(c => c.TabIndex).ToArray();
                for (int i = 0; i < texts.Length; i++)
                    boxes[i].Text = texts[i];
                ((System.Windows.Forms.Button)f.Controls.Find("leftButton", true)[0]).PerformClick();
            };
        }

        static ListView Rows(Control sysInfo)
        {
            // Tests read column 0 and column 1 of each item as name and value.
            return Find<ListView>(sysInfo, "dataDisplay");
        }

        [Fact]
        public void E1_PluginLoadsWithIconAndUptimeTooltip()
        {
            PluginExt pex;
            Start(out pex);
            // The plug-in asks for a tray presence, and its bar icon is found by the ID held in
            // the button's Tag.
            Assert.Contains(AppFeature.SysTray, pex.AppFeatures.Cast<AppFeature>());
            AmazingButton icon = Bar.Window<LaunchBarView>().Controls.OfType<AmazingButton>().Single(b => (int)b.Tag == 8000);
            Assert.NotNull(icon.NormalImage);
            // The updater's first pass runs one minute after the plug-in starts.
            Bar.Pump(() => icon.Tooltip.StartsWith("System has been up"), 80000);

            // Days, hours and minutes may each be missing, and each takes an optional plural s.
            Match m = Regex.Match(icon.Tooltip, @"^System has been up (?:(\d+) Days? )?(?:(\d+) Hrs? )?(?:(\d+) Mins?)?$");
            Assert.True(m.Success, icon.Tooltip);
            int minutes = 0;
            // Minutes per unit for the three groups: "System has been up 1 Day 2 Hrs 5 Mins" gives
            // 1×1440 + 2×60 + 5 = 1565.
            int[] scale = { 24 * 60, 60, 1 };
            for (int i = 0; i < 3; i++)
                if (m.Groups[i + 1].Success)
                    minutes += int.Parse(m.Groups[i + 1].Value) * scale[i];
            // The first field of /proc/uptime is seconds since boot with a dot for decimals, hence
            // the invariant culture.
            double uptime = double.Parse(File.ReadAllText("/proc/uptime").Split(' ')[0], CultureInfo.InvariantCulture);
            // The tooltip is refreshed only now and then and drops the seconds, so it may trail
            // the real uptime; from one minute ahead to two behind is accepted.
            Assert.InRange(uptime / 60 - minutes, -1, 2);
        }

        [Fact]
        public void E2_PageButtonsFollowFeaturesAndOpenTheirPage()
        {
            PluginExt pex;
            Start(out pex);
            dynamic features = Computer(pex).Features;
            // With the machine's own flags each enabled feature gets one button, so the count of
            // true flags must equal the button count.
            bool[] own = { features.HaveSystemInfo, features.HaveBootOption, features.HaveSecurity, features.HaveMonitoring };
            Assert.Equal(own.Count(b => b), pex.AppFuncBtns.Count);

            WithEveryFeature((p, everything) =>
            {
                ImageRadio[] buttons = everything.AppFuncBtns.Cast<ImageRadio>().ToArray();
                // This fixed order is what Open's button index refers to.
                Assert.Equal(new[] { "System information", "Boot option", "Bios password", "Monitoring" }, buttons.Select(b => b.Text));

                Control main = Launch(p, everything);
                Control sysInfo = Page(main, "SysInfoView");
                // Launching shows the first page without any button pressed.
                Assert.True(sysInfo.Visible);

                buttons[3].Checked = true;
                Application.DoEvents();
                Control monitoring = Page(main, "MonitoringView");
                Assert.True(monitoring.Visible);
                Assert.False(sysInfo.Visible);
                // The Stage holds the page it shows, also when going back to a page shown before.
                Stage stage = Bar.Window<Stage>();
                // Maps the page's client area to the screen and then into the Stage's client
                // coordinates; it holds when that rectangle lies wholly inside the Stage.
                Func<Control, bool> holds = page => stage.ClientRectangle.Contains(stage.RectangleToClient(page.RectangleToScreen(page.ClientRectangle)));
                Assert.True(holds(monitoring));
                // Passing through the password page before returning checks a page shown before,
                // not only a new one.
                buttons[2].Checked = true;
                Application.DoEvents();
                buttons[0].Checked = true;
                Application.DoEvents();
                Assert.True(sysInfo.Visible);
                Assert.True(holds(sysInfo));

                // While LAN-scope manages the machine, Boot option is refused with the notice.
                Computer(everything).LanscopeManaged = true;
                // The refusal shows a single dialog, closed here; the Boot option page is never
                // created, and the selection goes back to the first button.
                Assert.Equal("MSGLANScope", Answer(() => buttons[1].Checked = true, f => f.Close()));
                Assert.Null(Page(main, "BootOptionView"));
                Assert.True(buttons[0].Checked);
                Assert.False(buttons[1].Checked);
                Computer(everything).LanscopeManaged = false;
            });
        }

        [Fact]
        public void E3_SystemInformationShowsThisMachineExportsAndEditsTheAssetTag()
        {
            PluginExt pex;
            FrameworkPresenter p = Start(out pex);
            // One extra info page with a single entry, its item name and value given for "en"; the
            // plug-in lists it among the system information rows.
            using (RegistryKey page = Registry.LocalMachine.CreateSubKey(ESettings20 + @"\Additional Info\0"))
            {
                page.SetValue("Entries", 1);
                using (RegistryKey item = page.CreateSubKey(@"0\Item"))
                    item.SetValue("en", "Service tag");
                using (RegistryKey value = page.CreateSubKey(@"0\Value"))
                    value.SetValue("en", "ST-4711");
            }
            Control sysInfo = Page(Launch(p, pex), "SysInfoView");
            ListView rows = Rows(sysInfo);
            Func<string[]> shown = () => rows.Items.Cast<ListViewItem>().Select(i => i.Text + "=" + i.SubItems[1].Text).ToArray();
            // The rows fill in asynchronously, so the test waits up to a minute for the added
            // entry.
            Assert.True(Bar.Pump(() => shown().Contains("Service tag=ST-4711"), 60000));

            // Every tab opens; the network tab lists this machine's adapters.
            TabControl tabs = Find<TabControl>(sysInfo, "tabSystemInfo");
            // Tabs 1 to 6 are each selected once, with DoEvents so each one loads.
            for (int i = 1; i < 7; i++)
            {
                tabs.SelectedIndex = i;
                Application.DoEvents();
            }
            string[] adapters = Directory.GetFileSystemEntries("/sys/class/net").Select(Path.GetFileName).ToArray();
            Assert.True(Bar.Pump(() => shown().Any(r => r.StartsWith("Device Name=")), 10000));
            // "Device Name=" is 12 characters, so the rest of the row is the adapter's name, which
            // must be one of the interface names under /sys/class/net.
            Assert.All(shown().Where(r => r.StartsWith("Device Name=")), r => Assert.Contains(r.Substring(12), adapters));
            // Back to the first tab so the export and row count below use the system information
            // rows.
            tabs.SelectedIndex = 0;
            Application.DoEvents();

            // Export through the save dialog.
            string file = Path.Combine(Path.GetTempPath(), "esettings-export-" + Guid.NewGuid() + ".txt");
            Answer(() => Call(sysInfo, "handleExport"), f =>
            {
                // The file name field is the combo box showing a .txt name; the ampersand is
                // dropped from the button text because it marks a mnemonic.
                f.Controls.OfType<ComboBox>().First(c => c.Text.EndsWith(".txt")).Text = file;
                f.Controls.OfType<System.Windows.Forms.Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
            });
            string[] lines = File.ReadAllLines(file);
            File.Delete(file);
            Assert.Contains(lines, l => l.StartsWith("Service tag") && l.EndsWith("ST-4711"));
            // The export holds every shown row plus two more lines.
            Assert.Equal(rows.Items.Count + 2, lines.Length);

            // Asset tag, on a BIOS that has none yet: a tag with a space is refused (retry is
            // declined), a plain one reaches the BIOS.
            NewBios();
            dynamic bios = Computer(pex).Bios;
            string before = bios.AssetTag;
            // The first answer types a tag with a space and presses OK; the message that follows
            // is declined with the right button, so no retry happens and the BIOS keeps its tag.
            Assert.Equal("AssetTagEditDialog eSettingsMessageBox", Answer(() => Call(sysInfo, "AssetTagPanel_EditButtonClick", null, EventArgs.Empty),
                Type("BAD TAG"), PressRight));
            Assert.Equal(before, (string)bios.AssetTag);
            Answer(() => Call(sysInfo, "AssetTagPanel_EditButtonClick", null, EventArgs.Empty), Type("AT-2024/7"));
            Assert.Equal("AT-2024/7", (string)bios.AssetTag);
            // Laying the panel out again keeps the shown tag as it is.
            Control tag = Find<Control>(sysInfo, "assetTagValue");
            // Two layout passes in a row; the label must still end in exactly one space, so layout
            // doesn't keep adding padding.
            tag.Parent.PerformLayout();
            tag.Parent.PerformLayout();
            Assert.Equal(tag.Text.TrimEnd() + " ", tag.Text);
        }

        [Fact]
        public void E4_BootOrderMovesReachTheBios()
        {
            // The BIOS starts with no saved settings, so FastBoot begins off.
            NewBios();
            WithEveryFeature((p, pex) =>
            {
                dynamic bios = Computer(pex).Bios;
                // Read before the page opens; the checks below compare the BIOS against this
                // starting order.
                byte[] order = bios.GetBootSequence();
                Control view = Open(p, pex, 1, "BootOptionView");
                ListBox list = Find<ListBox>(view, "bootOrderList");
                Assert.Equal(order.Length, list.Items.Count);
                // Showing the page writes nothing to the BIOS.
                string settings = Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".bios-settings");
                // The settings file has no FastBoot entry unless something was written, so this
                // shows that opening the page saved nothing.
                Assert.False(File.Exists(settings) && File.ReadAllText(settings).Contains("FastBoot="));
                Assert.True(order.Length >= 2, "this machine boots from fewer than two devices");

                object first = list.Items[0];
                list.SelectedIndex = 0;
                // Moving the first entry down swaps the first two bytes: a starting order {3, 1,
                // ...} becomes {1, 3, ...}, and the same list item object moves to index 1.
                Call(view, "btnArrowDown_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { order[1], order[0] }, ((byte[])bios.GetBootSequence()).Take(2));
                Assert.Same(first, list.Items[1]);

                // A move past the end is refused: neither the BIOS nor the list changes.
                list.SelectedIndex = list.Items.Count - 1;
                Call(view, "btnArrowDown_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { order[1], order[0] }, ((byte[])bios.GetBootSequence()).Take(2));
                Assert.Same(first, list.Items[1]);
                // With no entry selected, neither arrow can be pressed.
                list.SelectedIndex = -1;
                Assert.False(Find<Control>(view, "arrowDown").Enabled || Find<Control>(view, "arrowUp").Enabled);

                // Sets the box to the opposite of the BIOS value; as the new BIOS starts with
                // FastBoot off, the check goes on and the BIOS must follow.
                Find<System.Windows.Forms.CheckBox>(view, "chkFastBoot").Checked = !(bool)bios.FastBoot;
                Assert.True((bool)bios.FastBoot);
            });
        }

        [Fact]
        public void E5_BiosPasswordsAreCreatedChangedAndRemovedByTheRules()
        {
            NewBios();
            WithEveryFeature((p, pex) =>
            {
                dynamic bios = Computer(pex).Bios;
                Control view = Open(p, pex, 2, "SecurityView");
                // Builds a click action per button name for Answer to run while the dialogs are
                // answered.
                Func<string, Action> click = name => () => Find<System.Windows.Forms.Button>(view, name).PerformClick();
                Control supervisor = Find<Control>(view, "btnSupersivorPasswordCreate");
                // The button says Create while no supervisor password exists and Change once one
                // does.
                Assert.Equal("Create", supervisor.Text);

                // Each password action here opens its dialog and then an eSettingsMessageBox,
                // which PressRight closes whether it reports success or offers a retry.
                Assert.Equal("CreatePasswordDialog eSettingsMessageBox", Answer(click("btnSupersivorPasswordCreate"), Type("sup1"), PressRight));
                // Slot 0 holds the supervisor password and slot 2 the user password.
                Assert.True(bios.PasswordCheck(0, "sup1"));
                Assert.Equal("Change", supervisor.Text);

                // A character outside the allowed set is refused; the retry is declined.
                Assert.Equal("CreatePasswordDialog eSettingsMessageBox", Answer(click("btnUserPasswordCreate"), Type("us#1"), PressRight));
                Assert.False(bios.PasswordExist(2));
                Answer(click("btnUserPasswordCreate"), Type("usr1"), PressRight);
                Assert.True(bios.PasswordCheck(2, "usr1"));

                // The old password is checked first: a wrong one changes nothing.
                Assert.Equal("ChangePasswordDialog eSettingsMessageBox", Answer(click("btnSupersivorPasswordCreate"), Type("nope", "sup2"), PressRight));
                Assert.True(bios.PasswordCheck(0, "sup1"));
                Answer(click("btnSupersivorPasswordCreate"), Type("sup1", "sup2"), PressRight);
                Assert.True(bios.PasswordCheck(0, "sup2"));

                // Removing asks for the current password; once the supervisor password is gone
                // too, its button returns to Create.
                Assert.Equal("RemovePasswordDialog eSettingsMessageBox", Answer(click("btnUserPasswordRemove"), Type("usr1"), PressRight));
                Assert.False(bios.PasswordExist(2));
                Answer(click("btnSupervisorPasswordRemove"), Type("sup2"), PressRight);
                Assert.False(bios.PasswordExist(0));
                Assert.Equal("Create", supervisor.Text);
            });
        }

        [Fact]
        public void E6_MonitoringReadsThresholdsDisksAndMemory()
        {
            WithEveryFeature((p, pex) =>
            {
                // Threshold.xml, read from the current directory, for this machine's board.
                string dir = Path.Combine(Path.GetTempPath(), "esettings-" + Guid.NewGuid());
                Directory.CreateDirectory(dir);
                // Two entries: one for another model, whose values must be ignored, and one whose
                // Model is this board's trimmed model name, giving the expected indices and the
                // second sensor's upper limit.
                File.WriteAllLines(Path.Combine(dir, "Threshold.xml"), new[] { "<Matrix>",
                    "  <Computer Model=\"other\">", "    <CpuSensorIndex>3</CpuSensorIndex>", "  </Computer>",
                    "  <Computer Model=\"" + (string)Computer(pex).Motherboard.Model.Trim() + "\">", "    <CpuSensorIndex>1</CpuSensorIndex>",
                    "    <SystemSensorIndex>0</SystemSensorIndex>", "    <Sensor2Upper>71</Sensor2Upper>", "  </Computer>", "</Matrix>" });
                string cwd = Environment.CurrentDirectory;
                // The file is read from the current directory when the page opens, so the
                // directory is switched only around Open and restored even if opening fails.
                Environment.CurrentDirectory = dir;
                Control view;
                try
                {
                    view = Open(p, pex, 3, "MonitoringView");
                }
                finally
                {
                    Environment.CurrentDirectory = cwd;
                    Directory.Delete(dir, true);
                }
                // The monitoring presenter is reached through the plug-in's private
                // mainViewPresenter field.
                object presenter = Field(Field(pex.IPluginInst, "mainViewPresenter"), "monitoringPresenter");
                Assert.Equal(1, Field(presenter, "CpuSensorIndex"));
                Assert.Equal(0, Field(presenter, "SystemSensorIndex"));
                // Only the second threshold comes from the file (71); the other three hold 80, 90
                // and 90.
                Assert.Equal(new[] { 80, 71, 90, 90 }, (int[])Field(presenter, "SensorThreshold"));

                // Disks: this machine's fixed drives, the first one's size and file system.
                DriveInfo root = new DriveInfo(Environment.GetLogicalDrives()[0]);
                dynamic disks = Find<Control>(view, "comboHD");
                Assert.Equal(root.Name + "  " + (root.TotalSize >> 30) + " GB", (string)disks.Items[0].Text);
                // In /proc/mounts the second field is the mount point and the third the file
                // system type; the last line for a mount point wins because a later mount on it
                // hides earlier ones.
                Assert.Equal(File.ReadAllLines("/proc/mounts").Select(l => l.Split(' ')).Last(m => m[1] == root.Name)[2], Find<Control>(view, "labelFileSystemName").Text);

                // Memory: the memory tab runs the updater thread with the real figures.
                Find<TabControl>(view, "tabMonitoring").SelectedIndex = 4;
                Assert.True(((Thread)Field(presenter, "memoryUsageThread")).IsAlive);
                string total = File.ReadAllLines("/proc/meminfo").First(l => l.StartsWith("MemTotal:")).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1];
                // MemTotal is in kB: 16303428 kB / 1024 gives 15921 MB, shown after a leading
                // space.
                Assert.Equal(" " + long.Parse(total) / 1024 + " MB", Find<Control>(view, "ilblTotalMem").Text);

                // A threshold set on the page is written to the registry.
                dynamic cpu = Find<Control>(view, "numudCPUTemp");
                cpu.Value = 77;
                // Setting the control's value alone puts the CPU threshold into the registry as
                // Sensor1 under the 2.0 eSettings key, with no button pressed.
                Assert.Equal(77, Registry.LocalMachine.OpenSubKey(ESettings20).GetValue("Sensor1"));
                // Leaves the memory tab before the test ends.
                Find<TabControl>(view, "tabMonitoring").SelectedIndex = 0;
            });
        }
    }
}
