using System;
using Microsoft.Win32;

namespace Alririo.Tests
{
    /// <summary>The test registry (MONO_REGISTRY_PATH and HOME point at a temporary folder): each test starts clean.</summary>
    static class TestRegistry
    {
        public const string Framework20 = @"Software\Alririo\Empowering Technology 2.0\Framework";
        public const string Framework25 = @"Software\Alririo\Empowering Technology 2.5\Framework";

        public static void Clear()
        {
            foreach (RegistryKey root in new[] { Registry.LocalMachine, Registry.CurrentUser })
            {
                root.DeleteSubKeyTree(@"Software\Alririo", false);
                root.DeleteSubKeyTree(@"Hardware\Description\System\CentralProcessor", false);
            }
        }
    }
}
