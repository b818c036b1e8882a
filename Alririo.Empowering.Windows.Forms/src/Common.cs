/*
 * Reads the "AppearanceChange" value from a fixed key under HKEY_LOCAL_MACHINE through advapi32
 * calls and maps it to a model, caching the answer in a static field. Only a successful query is
 * cached. A failed open, a failed query or an exception returns None and leaves the cache empty,
 * so the next access reads the registry again. Dialog reads this property to pick its background
 * color.
 */
using System;
using System.Runtime.InteropServices;

namespace Alririo.Empowering.Windows.Forms
{
    public class Common
    {
        /// <summary>
        /// None also serves as the "not yet read" marker for the cached model field.
        /// </summary>
        public enum ModelEnum
        {
            None,
            Aspire,
            TravelMate
        };

        public const int KEY_READ = 0x20019;
        /// <summary>
        /// OR'ed into the access mask so the 64-bit registry view is opened even from a 32-bit
        /// process.
        /// </summary>
        public const int KEY_WOW64_64KEY = 0x0100;

        private static readonly string ETFREG = @"Software\Alririo\Empowering Technology 2.5\Framework";

        /// <summary>
        /// Stays None until a query succeeds; after that the getter returns it without touching the
        /// registry.
        /// </summary>
        private static ModelEnum model = Common.ModelEnum.None;
        private static readonly IntPtr HKEY_LOCAL_MACHINE = new System.IntPtr(-0x7FFFFFFE);

        public static ModelEnum AppearanceChange
        {
            get
            {
                if (model == Common.ModelEnum.None)
                {
                    try
                    {
                        uint lpcbData, lpType;
                        IntPtr keyPtr;
                        int lpData;
                        // A nonzero return is an error code and no handle was opened, so this path
                        // has nothing to close.
                        if (RegOpenKeyEx(HKEY_LOCAL_MACHINE, ETFREG, 0, (KEY_READ | KEY_WOW64_64KEY), out keyPtr) != 0)
                        {
                            Console.WriteLine("{0}: RegOpenKeyEx fails!", Marshal.GetLastWin32Error());
                            return Common.ModelEnum.None;
                        }

                        // In: buffer capacity in bytes, 4 for the int out parameter. Out: bytes
                        // actually written.
                        lpcbData = 4;
                        if (RegQueryValueEx(keyPtr, "AppearanceChange", 0, out lpType, out lpData, ref lpcbData) != 0)
                        {
                            Console.WriteLine("{0}: RegQueryValueEx fails!", Marshal.GetLastWin32Error());
                            // The key did open, so the handle is released before returning.
                            RegCloseKey(keyPtr);
                            return Common.ModelEnum.None;
                        }

                        // A stored value of 1 selects Aspire. Any other number, for example 0 or
                        // 2, selects TravelMate.
                        if (lpData.ToString() == "1")
                        {
                            model = Common.ModelEnum.Aspire;
                        }
                        else
                        {
                            model = Common.ModelEnum.TravelMate;
                        }
                        RegCloseKey(keyPtr);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.StackTrace);
                        return Common.ModelEnum.None;
                    }
                }
                return model;
            }
        }

        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern int RegOpenKeyEx(IntPtr hkey, string subkey, uint options, int sam, out IntPtr phkResult);

        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern int RegCloseKey(IntPtr hKey);

        /// <summary>
        /// Binds the W entry point with Unicode marshaling so the value name is passed as UTF-16.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "RegQueryValueExW", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int RegQueryValueEx(IntPtr hkey, string lpValueName, int lpReserved, out uint lpType, out int lpData, ref uint lpcbData);

    };
};
