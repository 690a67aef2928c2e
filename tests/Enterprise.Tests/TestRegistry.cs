using System;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Mono keeps HKLM in files under MONO_REGISTRY_PATH, found at the process's first registry call, and HKCU under
    /// $HOME/.mono/registry (test.runsettings gives the tests a home of their own).
    /// Tests that read or write the registry in this process belong to this collection and call Use() first,
    /// so they all see one folder of their own and never the machine's.
    /// </summary>
    [CollectionDefinition("registry", DisableParallelization = true)]
    public class RegistryCollection { }

    public static class TestRegistry
    {
        static readonly Lazy<string> folder = new Lazy<string>(() =>
        {
            string dir = Path.Combine(Path.GetTempPath(), "enterprise-registry-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", dir);
            // The suite's user values left by an earlier run go, so each run starts as a new user.
            Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\Galtenia", false);
            return dir;
        });

        public static string Use() { return folder.Value; }
    }
}
