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
        const string ESettings20 = @"Software\Alririo\Empowering Technology 2.0\Framework\Plugins\eSettings";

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
            Assert.Same(Bar.Window<Stage>(), pex.AppPage.Parent);
            return pex.AppPage;
        }

        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        static dynamic Computer(PluginExt pex)
        {
            return Field(pex.IPluginInst, "computer");
        }

        static Control Page(Control mainView, string type)
        {
            return mainView.Controls.Cast<Control>().FirstOrDefault(c => c.GetType().Name == type);
        }

        static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true)[0];
        }

        static bool Pump(Func<bool> done, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return done();
        }

        /// <summary>Runs act while the dialogs that open are answered in turn; returns their type names.</summary>
        static string Answer(Action act, params Action<Form>[] answers)
        {
            var handled = Application.OpenForms.Cast<Form>().ToList();
            string seen = "";
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Visible && !handled.Contains(o));
                if (f == null)
                    return;
                int n = seen.Split(' ').Length - 1;
                handled.Add(f);
                seen += f.GetType().Name + " ";
                if (n < answers.Length)
                    answers[n](f);
            };
            timer.Start();
            act();
            timer.Stop();
            Application.DoEvents();
            return seen.Trim();
        }

        /// <summary>Types into an eSettings dialog's text boxes, in order, and presses its left (OK / Retry) button.</summary>
        static Action<Form> Type(params string[] texts)
        {
            return f =>
            {
                Control[] boxes = f.Controls.Cast<Control>().Where(c => c is System.Windows.Forms.TextBox).OrderBy(c => c.TabIndex).ToArray();
                for (int i = 0; i < texts.Length; i++)
                    boxes[i].Text = texts[i];
                ((System.Windows.Forms.Button)f.Controls.Find("leftButton", true)[0]).PerformClick();
            };
        }

        static ListView Rows(Control sysInfo)
        {
            return Find<ListView>(sysInfo, "dataDisplay");
        }

        [Fact]
        public void E1_PluginLoadsWithIconAndUptimeTooltip()
        {
            PluginExt pex;
            Start(out pex);
            Assert.Contains(AppFeature.SysTray, pex.AppFeatures.Cast<AppFeature>());
            AmazingButton icon = Bar.Window<LaunchBarView>().Controls.OfType<AmazingButton>().Single(b => (int)b.Tag == 8000);
            Assert.NotNull(icon.NormalImage);
            // The updater's first pass runs one minute after the plug-in starts.
            Bar.Pump(() => icon.Tooltip.StartsWith("System has been up"), 80000);

            Match m = Regex.Match(icon.Tooltip, @"^System has been up (?:(\d+) Days? )?(?:(\d+) Hrs? )?(?:(\d+) Mins?)?$");
            Assert.True(m.Success, icon.Tooltip);
            int minutes = 0;
            int[] scale = { 24 * 60, 60, 1 };
            for (int i = 0; i < 3; i++)
                if (m.Groups[i + 1].Success)
                    minutes += int.Parse(m.Groups[i + 1].Value) * scale[i];
            double uptime = double.Parse(File.ReadAllText("/proc/uptime").Split(' ')[0], CultureInfo.InvariantCulture);
            Assert.InRange(uptime / 60 - minutes, -1, 2);
        }

        [Fact]
        public void E2_PageButtonsFollowFeaturesAndOpenTheirPage()
        {
            PluginExt pex;
            Start(out pex);
            dynamic features = Computer(pex).Features;
            bool[] own = { features.HaveSystemInfo, features.HaveBootOption, features.HaveSecurity, features.HaveMonitoring };
            Assert.Equal(own.Count(b => b), pex.AppFuncBtns.Count);

            // Every feature, as an eSettingsConfig.xml with FullOverride gives them.
            bool lite = features.IsLite;
            features.IsLite = false;
            features.HaveSecurity = true;
            features.HaveMonitoring = true;
            try
            {
                FrameworkPresenter p = Start(out pex);
                ImageRadio[] buttons = pex.AppFuncBtns.Cast<ImageRadio>().ToArray();
                Assert.Equal(new[] { "System information", "Boot option", "Bios password", "Monitoring" }, buttons.Select(b => b.Text));

                Control main = Launch(p, pex);
                Control sysInfo = Page(main, "SysInfoView");
                Assert.True(sysInfo.Visible);

                buttons[3].Checked = true;
                Application.DoEvents();
                Assert.True(Page(main, "MonitoringView").Visible);
                Assert.False(sysInfo.Visible);

                // While LAN-scope manages the machine, Boot option is refused with the notice.
                Computer(pex).LanscopeManaged = true;
                Assert.Equal("MSGLANScope", Answer(() => buttons[1].Checked = true, f => f.Close()));
                Assert.Null(Page(main, "BootOptionView"));
                Assert.True(buttons[3].Checked);
                Assert.False(buttons[1].Checked);
                Computer(pex).LanscopeManaged = false;
            }
            finally
            {
                features.IsLite = lite;
                features.HaveSecurity = own[2];
                features.HaveMonitoring = own[3];
            }
        }

        [Fact]
        public void E3_SystemInformationShowsThisMachineExportsAndEditsTheAssetTag()
        {
            PluginExt pex;
            FrameworkPresenter p = Start(out pex);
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
            Assert.True(Pump(() => shown().Contains("Service tag=ST-4711"), 60));

            // Every tab opens; the network tab lists this machine's adapters.
            TabControl tabs = Find<TabControl>(sysInfo, "tabSystemInfo");
            for (int i = 1; i < 7; i++)
            {
                tabs.SelectedIndex = i;
                Application.DoEvents();
            }
            string[] adapters = Directory.GetFileSystemEntries("/sys/class/net").Select(Path.GetFileName).ToArray();
            Assert.True(Pump(() => shown().Any(r => r.StartsWith("Device Name=")), 10));
            Assert.All(shown().Where(r => r.StartsWith("Device Name=")), r => Assert.Contains(r.Substring(12), adapters));
            tabs.SelectedIndex = 0;
            Application.DoEvents();

            // Export through the save dialog.
            string file = Path.Combine(Path.GetTempPath(), "esettings-export-" + Guid.NewGuid() + ".txt");
            Answer(() => Call(sysInfo, "handleExport"), f =>
            {
                f.Controls.OfType<ComboBox>().First(c => c.Text.EndsWith(".txt")).Text = file;
                f.Controls.OfType<System.Windows.Forms.Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
            });
            string[] lines = File.ReadAllLines(file);
            File.Delete(file);
            Assert.Contains(lines, l => l.StartsWith("Service tag") && l.EndsWith("ST-4711"));
            Assert.Equal(rows.Items.Count + 2, lines.Length);

            // Asset tag, on a BIOS that has none yet (the stand-in's file removed): a tag with a space
            // is refused (retry is declined), a plain one reaches the BIOS.
            File.Delete(Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".bios-settings"));
            dynamic bios = Computer(pex).Bios;
            string before = bios.AssetTag;
            Assert.Equal("AssetTagEditDialog eSettingsMessageBox", Answer(() => Call(sysInfo, "AssetTagPanel_EditButtonClick", null, EventArgs.Empty),
                Type("BAD TAG"), f => ((System.Windows.Forms.Button)f.Controls.Find("rightButton", true)[0]).PerformClick()));
            Assert.Equal(before, (string)bios.AssetTag);
            Answer(() => Call(sysInfo, "AssetTagPanel_EditButtonClick", null, EventArgs.Empty), Type("AT-2024/7"));
            Assert.Equal("AT-2024/7", (string)bios.AssetTag);
        }
    }
}
