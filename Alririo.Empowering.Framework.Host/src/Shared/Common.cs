using System;
using Microsoft.Win32;

namespace Alririo.Empowering.Framework.Shared
{
    /// <summary>
    /// Framework-wide settings: the machine type handed in by the launcher and the look read
    /// from the registry.
    /// </summary>
    public class Common
    {
        public enum ModelEnum
        {
            None = 0,
            ConsumerModel = 1,
            Black = 2,
            Prime_CM = 3
        }

        private static readonly string ETFREG = @"Software\Alririo\Empowering Technology 2.5\Framework";
        private static string machineType = string.Empty;

        /// <summary>
        /// "NB", "DT" or empty; set by FrameworkPresenter from the launcher's check.
        /// </summary>
        public static string MachineType
        {
            get { return machineType; }
            set { machineType = value; }
        }

        /// <summary>
        /// HKLM AppearanceChange: 1 consumer, 2 black, 3 Prime CM; missing or other values None.
        /// </summary>
        public static ModelEnum AppearanceChange
        {
            get
            {
                RegistryKey rk = Registry.LocalMachine.OpenSubKey(ETFREG, false);
                if (rk == null)
                {
                    return ModelEnum.None;
                }
                object value = rk.GetValue("AppearanceChange", null);
                rk.Close();
                int model;
                if (value == null || !int.TryParse(value.ToString(), out model) || !Enum.IsDefined(typeof(ModelEnum), model))
                {
                    return ModelEnum.None;
                }
                return (ModelEnum)model;
            }
        }

        /// <summary>
        /// Repaints every window, the desktop included.
        /// </summary>
        public static void RefreshDesktop()
        {
            Win32.InvalidateRect(IntPtr.Zero, IntPtr.Zero, true);
        }
    }
}
