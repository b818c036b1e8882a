/*
 * Polls an SMSC super I/O chip's hardware monitor through direct port access by the TVicPort
 * driver. The constructor opens the driver, checks the chip id, finds the runtime register base,
 * and throws with the driver closed again when this isn't the expected chip. Every read is an
 * index write followed by a data read on an adjacent port, so these pairs must never interleave;
 * updateReadings does all its port reads under one lock. The fixed three temperatures and two fans
 * get default limits of 80 and 500.
 */
using System;
using System.Runtime.InteropServices;
using Alririo.Empowering.eSettings.Model.Interfaces;
using Alririo.Empowering.eSettings.Model.Interfaces.Computer;

namespace Alririo.Empowering.eSettings.Model.Providers
{
    /// <summary>
    /// Hardware monitor of an SMSC super I/O chip (LPC47M19x), read through the TVicPort port
    /// driver: the chip is found at configuration port 0x2E, its monitor registers through the
    /// runtime block of logical device 0x0A (index/data at base + 0x70/0x71).
    /// </summary>
    public class SMSCSensor : PolledSensor
    {
        private static class TVicPort
        {
            [DllImport("TVicPort.dll")]
            public static extern bool OpenTVicPort();
            [DllImport("TVicPort.dll")]
            public static extern void CloseTVicPort();
            [DllImport("TVicPort.dll")]
            public static extern byte ReadPort(ushort port);
            [DllImport("TVicPort.dll")]
            public static extern void WritePort(ushort port, byte value);
        }

        /// <summary>
        /// Port of the configuration index register; the data register is the next port.
        /// </summary>
        private const ushort configPort = 0x2E;
        /// <summary>
        /// Value register 0x20 must hold for the chip to be accepted.
        /// </summary>
        private const byte smscDeviceId = 0x60;
        private ushort hwmIndex;

        public SMSCSensor() : base("SMSC")
        {
            if (!TVicPort.OpenTVicPort())
                throw new Exception("Non SMSC chip: port driver not available");
            // The config reads sit between the 0x55 write here and the 0xAA write below; any new
            // configuration access belongs inside that bracket.
            TVicPort.WritePort(configPort, 0x55);
            byte id = readConfig(0x20);
            // Register 0x07 selects the logical device, and 0x60/0x61 then read that device's base
            // address.
            writeConfig(0x07, 0x0A);
            // High byte from 0x60, low byte from 0x61: 0x06 and 0x80 give base 0x0680, so the
            // monitor index port is 0x06F0 and the data port 0x06F1.
            ushort runtimeBase = (ushort)(readConfig(0x60) << 8 | readConfig(0x61));
            TVicPort.WritePort(configPort, 0xAA);
            // A base of 0 means the logical device has no runtime block, which is rejected like a
            // wrong id.
            if (id != smscDeviceId || runtimeBase == 0)
            {
                // The driver is closed before throwing, because no object is returned on which
                // Close could be called.
                TVicPort.CloseTVicPort();
                throw new Exception("Non SMSC chip");
            }
            hwmIndex = (ushort)(runtimeBase + 0x70);
            temps = new TemperatureData[3];
            tachos = new TachoData[2];
            string[] tempNames = { "Remote1", "Internal", "Remote2" };
            for (int i = 0; i < temps.Length; i++)
            {
                temps[i] = new TemperatureData();
                temps[i].Name = tempNames[i];
                temps[i].Upperlimit = 80;
            }
            for (int i = 0; i < tachos.Length; i++)
            {
                tachos[i] = new TachoData();
                tachos[i].Name = "Tacho" + (i + 1);
                tachos[i].LowerLimit = 500;
            }
            updateReadings();
        }

        /// <summary>
        /// Index first, then data; another port access between the two would read the wrong
        /// register.
        /// </summary>
        private byte readConfig(byte index)
        {
            TVicPort.WritePort(configPort, index);
            return TVicPort.ReadPort((ushort)(configPort + 1));
        }

        private void writeConfig(byte index, byte value)
        {
            TVicPort.WritePort(configPort, index);
            TVicPort.WritePort((ushort)(configPort + 1), value);
        }

        /// <summary>
        /// Same index/data pair on the monitor ports computed from the runtime base.
        /// </summary>
        private byte readMonitor(byte register)
        {
            TVicPort.WritePort(hwmIndex, register);
            return TVicPort.ReadPort((ushort)(hwmIndex + 1));
        }

        protected override void updateReadings()
        {
            lock (this)
            {
                for (int i = 0; i < temps.Length; i++)
                {
                    // Two's complement degrees C; 0x80 marks a missing diode.
                    byte t = readMonitor((byte)(0x25 + i));
                    temps[i].Valid = t != 0x80;
                    temps[i].Reading = (sbyte)t;
                }
                for (int i = 0; i < tachos.Length; i++)
                {
                    // 16-bit count of 90 kHz ticks per revolution pair; 0xFFFF is a stopped fan.
                    int count = readMonitor((byte)(0x28 + 2 * i)) | readMonitor((byte)(0x29 + 2 * i)) << 8;
                    // Excluding 0 also keeps the division below from dividing by zero.
                    tachos[i].Valid = count != 0 && count != 0xFFFF;
                    // 5400000 is 90 kHz times 60 seconds, so a count of 5400 gives 1000 and 2700
                    // gives 2000.
                    tachos[i].Reading = tachos[i].Valid ? 5400000 / count : 0;
                }
            }
        }

        /// <summary>
        /// Polling stops first, so no refresh runs against a driver that is already closed.
        /// </summary>
        public override void Close()
        {
            base.Close();
            TVicPort.CloseTVicPort();
        }
    }
}
