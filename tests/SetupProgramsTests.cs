using System;
using System.Diagnostics;
using System.IO;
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
            program.GetField("stopAnimation", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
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
            RunMain("Intel(R) Core(TM) i5", "Intel(R) Celeron(R) CPU");
            Assert.Equal("Disabled", Framework("Animation"));
            Assert.Equal(0, Framework("Alririo"));

            RunMain("Intel(R) Core(TM) i5", "CELERON only in capitals");
            Assert.Equal("Enabled", Framework("Animation"));
        }

        [Fact]
        public void WritesNothingWithoutFrameworkKey()
        {
            TestRegistry.Clear();
            RunMain("Intel(R) Celeron(R) CPU");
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
                Message m = Message.Create(Handle, 0x0312, (IntPtr)6666, IntPtr.Zero);
                WndProc(ref m);
            }
        }

        [Fact]
        public void ScrollLockStartsLauncherFromBaseFolderOnlyWhenItExists()
        {
            TestRegistry.Clear();
            string folder = Path.Combine(Path.GetTempPath(), "sysmon-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string marker = Path.Combine(folder, "started");
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(TestRegistry.Framework20))
                k.SetValue("BaseFolder", folder);

            using (Monitor monitor = new Monitor())
                monitor.PressHotKey();
            Thread.Sleep(500);
            Assert.False(File.Exists(marker));

            string launcher = Path.Combine(folder, "Framework.Launcher.exe");
            File.WriteAllText(launcher, "#!/bin/sh\ntouch '" + marker + "'\n");
            Process.Start("chmod", "+x '" + launcher + "'").WaitForExit();
            using (Monitor monitor = new Monitor())
                monitor.PressHotKey();
            for (int i = 0; i < 50 && !File.Exists(marker); i++)
                Thread.Sleep(100);
            Assert.True(File.Exists(marker));
        }
    }
}
