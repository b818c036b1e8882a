/*
 * Checks the hardware model the plug-in reads through ComputerSingleton.Computer against what this
 * machine's /sys tree and firmware table report, and checks the model's config and SMBIOS parsers
 * on input built inside the test. ReadyComputer is the shared entry point: every machine test
 * first waits for the ready flag, then reads the model. Structure and Body build raw SMBIOS bytes
 * that are fed into a WmiSmbios instance through reflection. The BIOS test changes device state
 * and leaves it changed, and the "registry" collection makes these tests run one at a time
 * alongside the other tests of that collection.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using Alririo.Empowering.eSettings.Interfaces.Security;
using Alririo.Empowering.eSettings.Model;
using Alririo.Empowering.eSettings.Model.Interfaces;
using Alririo.Empowering.eSettings.Model.Interfaces.Computer;
using Alririo.Empowering.eSettings.Model.Providers;
using Xunit;

namespace Alririo.Tests
{
    /// <summary>
    /// The eSettings hardware model (002) as the plug-in gets it, ComputerSingleton.Computer, on
    /// this machine; and its parsers on input the test makes. Serialised with the other tests of
    /// shared machine state (the registry, the BIOS settings device).
    /// </summary>
    [Collection("registry")]
    public class ModelTests
    {
        /// <summary>The computer once every worker has reported (IsReady.Computer).</summary>
        static IComputer ReadyComputer()
        {
            // The singleton starts filling itself in the background, so the flags are polled: 600
            // waits of 100 ms each give the workers up to 60 seconds.
            IComputer computer = ComputerSingleton.Computer;
            for (int i = 0; i < 600 && !computer.ReadyFlags.Contains(IsReady.Computer); i++)
                Thread.Sleep(100);
            // Fails with a message instead of letting the later asserts run against a half-filled
            // model.
            Assert.True(computer.ReadyFlags.Contains(IsReady.Computer), "IsReady.Computer never came");
            return computer;
        }

        [Fact]
        public void ComputerBecomesReadyWithEveryPartAndFeaturesFromTheMachine()
        {
            IComputer computer = ReadyComputer();

            foreach (IsReady flag in new[] { IsReady.AUDIO, IsReady.VIDEO, IsReady.BLUETOOTH, IsReady.WebCam, IsReady.Battery,
                IsReady.PROCESSOR, IsReady.NETWORK, IsReady.MODEM, IsReady.OPERATINGSYSTEM, IsReady.BIOS, IsReady.HDD,
                IsReady.ODD, IsReady.SERIAL, IsReady.INFRARED, IsReady.PARALLEL, IsReady.MOTHERBOARD, IsReady.MEMORY })
                Assert.True(computer.ReadyFlags.Contains(flag), flag + " missing");
            // SMBIOS is there exactly when the firmware's table can be read.
            bool table;
            // Any read failure, such as no file or no permission, counts as no table, so the
            // expected SMBIOS flag is false.
            try { table = File.ReadAllBytes("/sys/firmware/dmi/tables/DMI").Length > 0; }
            catch (Exception) { table = false; }
            Assert.Equal(table, computer.ReadyFlags.Contains(IsReady.SMBIOS));

            // No battery device here: a desktop; its model is not one of the two monitored ones, so lite.
            Assert.False(computer.IsNb);
            // Lite is expected because the machine is a desktop of an unmonitored model, and lite
            // leaves only the System Information page.
            Assert.True(computer.Features.IsLite);
            Assert.True(computer.Features.HaveSystemInfo);
            Assert.False(computer.Features.HaveBootOption || computer.Features.HaveSecurity || computer.Features.HaveMonitoring);

            Assert.NotEqual("", computer.OS.Name);
            // LastBoot is a WMI datetime string; converting it also proves it is well formed, and
            // the five-year window rejects a default or garbage date.
            DateTime boot = ManagementDateTimeConverter.ToDateTime(computer.OS.LastBoot);
            Assert.InRange(boot, DateTime.Now.AddYears(-5), DateTime.Now);
            Assert.True(computer.Processor.Initialized);
            Assert.True(computer.Processor.PhysicalCoreCount >= 1);
        }

        [Fact]
        public void NetworkAdaptersAreThisMachinesInterfaces()
        {
            IComputer computer = ReadyComputer();
            // Only interfaces whose type file reads 1, the Linux Ethernet link type, are expected;
            // loopback and other link types are left out.
            var expected = Directory.GetDirectories("/sys/class/net").Select(Path.GetFileName)
                .Where(n => File.ReadAllText("/sys/class/net/" + n + "/type").Trim() == "1").OrderBy(n => n).ToList();

            // The collection is read while holding its lock so the background workers cannot
            // change it during the copy; the lock is released before any assert can throw.
            computer.NetworkDevices.GetLock();
            var adapters = computer.NetworkDevices.Cast<INetwork>().ToList();
            computer.NetworkDevices.ReleaseLock();

            Assert.Equal(expected, adapters.Select(a => a.Name).OrderBy(n => n).ToList());
            foreach (INetwork a in adapters)
            {
                string dir = "/sys/class/net/" + a.Name + "/";
                // The sysfs address is lowercase hex with colons, so the model's Mac is expected
                // in uppercase.
                Assert.Equal(File.ReadAllText(dir + "address").Trim().ToUpperInvariant(), a.Mac);
                string state = File.ReadAllText(dir + "operstate").Trim();
                // Other operstate values, such as unknown, say nothing about the link, so
                // Connected is only checked for up and down.
                if (state == "up" || state == "down")
                    Assert.Equal(state == "up", a.Connected);
            }
        }

        [Fact]
        public void FeaturesComeFromTheConfigFile()
        {
            string file = Path.GetTempFileName();
            try
            {
                // Values are matched without regard to case ("True"), and "1" also counts as true
                // for BypassAssetTag.
                File.WriteAllText(file, "<eSettingsConfig><FullOverride>true</FullOverride><HaveSecurity>true</HaveSecurity>"
                    + "<HaveMonitoring>True</HaveMonitoring><HaveBootOption>false</HaveBootOption><BypassAssetTag>1</BypassAssetTag></eSettingsConfig>");
                FeatureConfig full = FeatureConfig.LoadConfig(file);
                Assert.True(full.FullOverride);
                // HaveSystemInfo is true even though the file never names it.
                Assert.True(full.HaveSystemInfo && full.HaveSecurity && full.HaveMonitoring && full.BypassAssetTag);
                Assert.False(full.HaveBootOption || full.IsLite || full.EnableAssetTagEditAlways);

                // Lite shows the System Information page only, whatever else the file turns on.
                File.WriteAllText(file, "<eSettingsConfig><IsLite>true</IsLite><HaveSecurity>true</HaveSecurity>"
                    + "<EnableAssetTagEditAlways>true</EnableAssetTagEditAlways></eSettingsConfig>");
                FeatureConfig lite = FeatureConfig.LoadConfig(file);
                Assert.True(lite.IsLite && lite.HaveSystemInfo && lite.EnableAssetTagEditAlways);
                Assert.False(lite.HaveSecurity || lite.HaveBootOption || lite.HaveMonitoring);
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>One SMBIOS structure: formatted bytes (type, length, handle filled in) and strings.</summary>
        static IEnumerable<byte> Structure(byte type, int handle, byte[] body, params string[] strings)
        {
            // The 4-byte header holds the type, a length that counts the header plus the formatted
            // body, and the handle in little-endian order; for example, handle 0x11 becomes bytes
            // 0x11, 0x00.
            var s = new List<byte> { type, (byte)(body.Length + 4), (byte)handle, (byte)(handle >> 8) };
            s.AddRange(body);
            foreach (string str in strings)
            {
                // Each string is ASCII and ends with its own 0 byte, and SMBIOS refers to it by
                // its 1-based position.
                s.AddRange(System.Text.Encoding.ASCII.GetBytes(str));
                s.Add(0);
            }
            // A structure with no strings still needs two 0 bytes at its end, so an extra 0 is
            // added before the final one.
            if (strings.Length == 0)
                s.Add(0);
            s.Add(0);
            return s;
        }

        static byte[] Body(int length, params object[] offsetValue)
        {
            // Offsets are given as in the SMBIOS spec, counted from the start of the structure, so
            // the body leaves out the 4 header bytes and each offset is moved back by 4.
            // Body(0x12, 0x04, (byte)1) gives 14 bytes with b[0] = 1.
            byte[] b = new byte[length - 4];
            for (int i = 0; i < offsetValue.Length; i += 2)
            {
                // A byte[] value is copied whole; any other value is widened to 8 bytes through
                // UInt64 and then cut down to the size its type implies: 1 for byte, 2 for ushort,
                // 4 for uint, and 8 for anything else, such as a ulong. Offsets have to be boxed
                // ints for the cast below.
                byte[] v = offsetValue[i + 1] is byte[] ? (byte[])offsetValue[i + 1] : BitConverter.GetBytes(Convert.ToUInt64(offsetValue[i + 1]));
                int size = offsetValue[i + 1] is byte ? 1 : offsetValue[i + 1] is ushort ? 2 : offsetValue[i + 1] is uint ? 4 : v.Length;
                Array.Copy(v, 0, b, (int)offsetValue[i] - 4, size);
            }
            return b;
        }

        [Fact]
        public void SmbiosTableGivesBiosSystemProcessorAndMemory()
        {
            // The expected UUID string shows the first four, the next two and the next two bytes
            // reversed, with the last eight bytes read as stored.
            byte[] uuid = { 0x33, 0x22, 0x11, 0x00, 0x55, 0x44, 0x77, 0x66, 0x88, 0x99, 0xAA, 0xBB, 0xCC, 0xDD, 0xEE, 0xFF };
            var table = new List<byte>();
            // Type 0 holds the indices 1, 2 and 3 of the three strings at offsets 4, 5 and 8, so
            // the release date is the third string.
            table.AddRange(Structure(0, 0, Body(0x12, 0x04, (byte)1, 0x05, (byte)2, 0x08, (byte)3), "Vendor", "1.02", "03/15/2007"));
            table.AddRange(Structure(1, 1, Body(0x19, 0x08, uuid)));
            // Type 4 holds the external clock, maximum speed and current speed as 16-bit values at
            // offsets 0x12, 0x14 and 0x16.
            table.AddRange(Structure(4, 2, Body(0x1A, 0x12, (ushort)200, 0x14, (ushort)2400, 0x16, (ushort)2000)));
            // The first array gives its maximum capacity in KB at offset 7: 4 × 1024 × 1024 KB is
            // 4 GB, which matches 4UL << 30 asserted below.
            table.AddRange(Structure(16, 0x10, Body(0x0F, 0x07, 4u * 1024 * 1024, 0x0D, (ushort)2)));
            // A capacity of 0x80000000 at offset 7 means the real size is the 64-bit byte count at
            // 0x0F, so this longer structure yields 5UL << 40.
            table.AddRange(Structure(16, 0x11, Body(0x17, 0x07, 0x80000000u, 0x0F, 5UL << 40)));
            // Memory devices name their array's handle at offset 4, their size at 0x0C and their
            // type at 0x12; the last device points to 0x99, which matches no array.
            table.AddRange(Structure(17, 0x20, Body(0x15, 0x04, (ushort)0x10, 0x0C, (ushort)1024, 0x12, (byte)0x13)));
            table.AddRange(Structure(17, 0x21, Body(0x15, 0x04, (ushort)0x10, 0x0C, (ushort)(0x8000 | 512), 0x12, (byte)0x13)));
            table.AddRange(Structure(17, 0x22, Body(0x15, 0x04, (ushort)0x10, 0x0C, (ushort)0, 0x12, (byte)0x02)));
            table.AddRange(Structure(17, 0x23, Body(0x15, 0x04, (ushort)0x99, 0x0C, (ushort)2048)));
            // Type 127 ends the table.
            table.AddRange(Structure(127, 0x30, new byte[0]));

            // The provider as its constructor leaves it once the table is read from WMI.
            var smbios = (WmiSmbios)FormatterServices.GetUninitializedObject(typeof(WmiSmbios));
            // GetUninitializedObject skips the constructor and its WMI read, so every field that
            // constructor would set is set here by name. The offsets 0, 1 and 2 tell the splitter
            // where the type, length and handle bytes sit in each header.
            var fields = new Dictionary<string, object> { { "SMBiosRawData", table.ToArray() },
                { "structures", new System.Collections.ArrayList() }, { "processors", new ProcessorInfos() },
                { "physMemArrays", new PhysMemArrayCollection() }, { "chipsetName", "" },
                { "offsetType", 0 }, { "offsetLength", 1 }, { "offsetHandle", 2 } };
            foreach (var f in fields)
                typeof(WmiSmbios).GetField(f.Key, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(smbios, f.Value);
            // The order matters: parse walks the list that splitStructures fills from the raw
            // bytes.
            foreach (string step in new[] { "splitStructures", "parse" })
                typeof(WmiSmbios).GetMethod(step, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(smbios, null);

            Assert.Equal("03/15/2007", smbios.BiosInfo.ReleaseDate);
            Assert.Equal("00112233-4455-6677-8899-AABBCCDDEEFF", smbios.SystemInfo.UUID);
            Assert.Equal(200, smbios.Processors[0].ExternalClock);
            Assert.Equal(2, smbios.PhysMemArrays.Count);
            Assert.Equal(4UL << 30, smbios.PhysMemArrays[0].MaxCap);
            Assert.Equal(5UL << 40, smbios.PhysMemArrays[1].MaxCap);
            // The device of an unknown array is dropped; sizes in MB, or KB with bit 15 set; 0 is an empty slot.
            Assert.Equal(new[] { 1024UL << 20, 512UL << 10, 0UL }, smbios.PhysMemArrays[0].MemDevices.Select(d => d.Size));
            // InstalledSize adds the device sizes of all arrays: 1 GB plus 512 KB, with the empty
            // slot counting as 0.
            Assert.Equal((1024UL << 20) + (512UL << 10), smbios.PhysMemArrays.InstalledSize);
            Assert.Equal("DDR2", MemoryDevice.GetMemDeviceType(smbios.PhysMemArrays[0].MemDevices[0].MemType));
        }

        [Fact]
        public void BiosSettingsSetThroughIBIOSAreReadBack()
        {
            IBIOS bios = ReadyComputer().Bios;

            // The asset tag is written and then read back from the BIOS, not from a cache in the
            // test.
            bios.AssetTag = "TAG-0042";
            Assert.Equal("TAG-0042", bios.AssetTag);

            // The Security page hands (int)UserLevel to the BIOS, whose levels are 0 Supervisor, 2 User.
            // Removing the supervisor password removes the user's.
            Assert.True(bios.PasswordSet((int)UserLevel.Supervisor, "super"));
            Assert.True(bios.PasswordSet((int)UserLevel.User, "user"));
            // Each password is checked only against its own level, so the user password fails at
            // level 0.
            Assert.True(bios.PasswordCheck(0, "super"));
            Assert.False(bios.PasswordCheck(0, "user"));
            Assert.True(bios.PasswordCheck(2, "user"));
            Assert.True(bios.PasswordRemove((int)UserLevel.Supervisor));
            Assert.False(bios.PasswordExist(0) || bios.PasswordExist(2));

            byte[] sequence = bios.GetBootSequence();
            // The new order is the reverse of the old one with 0xff appended, and only the
            // original count is passed. The read-back equals the bare reverse, so the 0xff beyond
            // that count is not kept.
            byte[] reordered = sequence.Reverse().Concat(new byte[] { 0xff }).ToArray();
            Assert.True(bios.SetBootSequenceNB(reordered, sequence.Length));
            Assert.Equal(sequence.Reverse(), bios.GetBootSequence());

            // Fast boot is flipped from whatever it currently is, so the test passes whatever
            // state the device starts in.
            bool fast = bios.FastBoot;
            bios.FastBoot = !fast;
            Assert.Equal(!fast, bios.FastBoot);
        }
    }
}
