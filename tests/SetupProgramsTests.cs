/*
 * Runs the two setup programs against a test registry and checks the values they write.
 * WMIAlririoCheck's private Main is called through reflection after fake processor names are
 * planted. SysMonitor is sent a fake hot-key message, and the tests look for a started launcher by
 * scanning /proc. Both classes share the "registry" collection, so their key changes never overlap
 * with those of other tests.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Alririo.Tests
{
    [Collection("registry")]
    public class WMIAlririoCheckTests
    {
        static void RunMain(params string[] processors)
        {
            Type program = Assembly.Load("WMIAlririoCheck").GetType("WMIAlririoCheck.WMIAlririoCheck");
            // stopAnimation is static and keeps its value within the process, so it is reset to
            // false before each run; a Celeron seen in one run would otherwise disable animation
            // in the next.
            program.GetField("stopAnimation", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
            // Processor i is written under subkey i, so two names fill keys 0 and 1.
            for (int i = 0; i < processors.Length; i++)
                using (RegistryKey k = Registry.LocalMachine.CreateSubKey(@"Hardware\Description\System\CentralProcessor\" + i))
                    k.SetValue("ProcessorNameString", processors[i]);
            program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new string[0] });
        }

        static object Framework(string name)
        {
            using (RegistryKey k = Registry.LocalMachine.OpenSubKey(TestRegistry.Framework20))
                return k == null ? null : k.GetValue(name);
        }

        [Fact]
        public void CeleronDisablesAnimationAndNonVendorMachineWritesZero()
        {
            TestRegistry.Clear();
            Registry.LocalMachine.CreateSubKey(TestRegistry.Framework20).Close();
            // One Celeron among the processors is enough to disable animation.
            RunMain("Intel(R) Core(TM) i5", "Intel(R) Celeron(R) CPU");
            Assert.Equal("Disabled", Framework("Animation"));
            Assert.Equal(0, Framework("Alririo"));

            // No Clear here, so the framework key from the first run is still there. A name with
            // only "CELERON" leaves animation enabled, so the match depends on case.
            RunMain("Intel(R) Core(TM) i5", "CELERON only in capitals");
            Assert.Equal("Enabled", Framework("Animation"));
        }

        [Fact]
        public void WritesNothingWithoutFrameworkKey()
        {
            TestRegistry.Clear();
            RunMain("Intel(R) Celeron(R) CPU");
            // The program writes only into a key that already exists and never creates it.
            Assert.Null(Registry.LocalMachine.OpenSubKey(TestRegistry.Framework20));
        }
    }

    [Collection("registry")]
    public class SysMonitorTests
    {
        class Monitor : SysMonitor.SysMonitor
        {
            public void PressHotKey()
            {
                // 0x0312 is the Win32 WM_HOTKEY message, and 6666 is the id the monitor expects;
                // the message goes straight into WndProc, so no real key press or registration is
                // needed.
                Message m = Message.Create(Handle, 0x0312, (IntPtr)6666, IntPtr.Zero);
                WndProc(ref m);
            }
        }

        /// <summary>The launchers running, by their command line.</summary>
        static Process[] Launchers()
        {
            // Only numeric /proc entries are processes. A process can exit between the listing and
            // the read, and the IOException from that read counts as not a launcher.
            return Directory.GetDirectories("/proc").Select(d => Path.GetFileName(d)).Where(id => id.All(char.IsDigit))
                .Where(id => { try { return File.ReadAllText("/proc/" + id + "/cmdline").Contains("Framework.Launcher.exe"); } catch (IOException) { return false; } })
                .Select(id => Process.GetProcessById(int.Parse(id))).ToArray();
        }

        [Fact]
        public void ScrollLockStartsLauncherFromBaseFolderOnlyWhenItExists()
        {
            TestRegistry.Clear();
            // The folder is new and empty, so BaseFolder points to a place without a launcher, and
            // pressing the hot key must start nothing.
            string folder = Path.Combine(Path.GetTempPath(), "sysmon-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(TestRegistry.Framework20))
                k.SetValue("BaseFolder", folder);
            using (Monitor monitor = new Monitor())
                monitor.PressHotKey();
            Assert.Empty(Launchers());

            // BaseFolder as the set-up step writes it: the output folder, where the launcher is.
            TestRegistry.Clear();
            string output = Path.GetDirectoryName(typeof(SysMonitor.SysMonitor).Assembly.Location);
            // The setup script writes BaseFolder as the real install step does, pointing at the
            // build output that contains the launcher.
            Process.Start("bash", "'" + Path.Combine(output, "..", "setup.sh") + "' '" + output + "'").WaitForExit();
            using (Monitor monitor = new Monitor())
                monitor.PressHotKey();
            // The launcher runs up to its vendor check, which writes Alririo=0 on this machine.
            object flag = null;
            // The launcher starts in the background, so the Alririo value is polled 300 times at
            // 100 ms intervals, for up to 30 seconds.
            for (int i = 0; i < 300 && flag == null; i++)
            {
                Thread.Sleep(100);
                using (RegistryKey k = Registry.LocalMachine.OpenSubKey(TestRegistry.Framework20))
                    flag = k.GetValue("Alririo");
            }
            Process[] launchers = Launchers();
            // Launchers are killed before the asserts so that a failed assert still leaves no
            // process running.
            foreach (Process launcher in launchers)
                launcher.Kill();
            Assert.Equal(0, flag);
            Assert.Single(launchers);
        }
    }
}
