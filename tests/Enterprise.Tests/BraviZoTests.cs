/*
 * These tests run BraviZo.exe under mono as a child process and check what it writes to the
 * registry. Each test gets its own temporary folder from NewFolder. RunBraviZo writes the given
 * XML to cfg/config.xml there and starts the program with that folder's path. It returns
 * everything the program printed. ReadValue then reads the results straight from the XML files
 * that Mono's registry keeps under the folder's reg directory, so no registry API is involved.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Enterprise.Tests
{
    // Runs BraviZo.exe itself, as an administrator would, with Mono's registry pointed at a folder of the test's own.
    public class BraviZoTests
    {
        internal static string RunBraviZo(string configXml, string work, string registry = null)
        {
            // The program is given the cfg folder, not the file, so config.xml must sit directly
            // inside it.
            Directory.CreateDirectory(Path.Combine(work, "cfg"));
            File.WriteAllText(Path.Combine(work, "cfg", "config.xml"), configXml);
            string exe = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "BraviZo.exe");
            // Both paths are quoted so that spaces in the base or temp directory survive argument
            // splitting.
            var start = new ProcessStartInfo("mono", "\"" + exe + "\" \"" + Path.Combine(work, "cfg") + "\"")
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, RedirectStandardInput = true
            };
            // By default the registry goes to work/reg, the folder ReadValue reads; a caller may
            // pass another folder instead.
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry ?? Path.Combine(work, "reg");
            // Asks Mono to map Windows-style path case and separators onto the file system.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(start))
            {
                // Closing input means any read the program makes gets end of stream instead of
                // waiting forever.
                p.StandardInput.Close();
                // Output and error text are joined, so assertions find messages in either stream.
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        // Mono keeps each registry key as <folder>/LocalMachine/<lower-cased path>/values.xml.
        static string ReadValue(string work, string key, string name)
        {
            // For example, Software\Microsoft\Office\Word\Addins\TorteDex maps to
            // reg/LocalMachine/software/microsoft/office/word/addins/tortedex/values.xml.
            string file = Path.Combine(work, "reg", "LocalMachine", key.ToLower().Replace('\\', '/'), "values.xml");
            // Returns null when the key was never written, which the malformed-config test relies
            // on.
            if (!File.Exists(file)) return null;
            // Takes the text of the first value element whose name attribute matches, or null if
            // none does.
            return XDocument.Load(file).Root.Elements("value").Where(v => (string)v.Attribute("name") == name).Select(v => v.Value).FirstOrDefault();
        }

        static string NewFolder()
        {
            // A random folder name keeps repeated or parallel runs from seeing each other's config
            // or registry values.
            string work = Path.Combine(Path.GetTempPath(), "bravizo-" + Path.GetRandomFileName());
            Directory.CreateDirectory(work);
            return work;
        }

        [Fact]
        public void WritesTheConfiguredSettingsAndLoadBehaviours()
        {
            string work = NewFolder();
            string output = RunBraviZo(@"<?xml version=""1.0"" encoding=""utf-8"" ?>
<Config>
  <Setting Key=""GalteniaCTX_WebRoot"" Value=""http://127.0.0.1:8765"" />
  <Setting Key=""GalteniaCTX_SiteList"" Value=""http://127.0.0.1:8765|Local CTX"" />
  <Setting Key=""GalteniaCTX_AuthMode"" Value=""1"" />
  <Setting Key=""Outlook_LoadBehaviour"" Value=""0"" />
  <Setting Key=""Excel_LoadBehaviour"" Value=""2"" />
</Config>", work);

            Assert.Contains("Complete", output);
            const string settings = @"SOFTWARE\Galtenia\tortedex";
            Assert.Equal("http://127.0.0.1:8765", ReadValue(work, settings, "GalteniaCTX_WebRoot"));
            Assert.Equal("http://127.0.0.1:8765|Local CTX", ReadValue(work, settings, "GalteniaCTX_SiteList"));
            Assert.Equal("1", ReadValue(work, settings, "GalteniaCTX_AuthMode"));
            // Settings the file leaves out take the program's defaults.
            Assert.Equal("0", ReadValue(work, settings, "GalteniaCTX_AllDocuments"));
            Assert.Equal("Log into KM", ReadValue(work, settings, "GalteniaCTX_LoginText"));
            // The stored config-file setting is a path ending in the file the program read.
            Assert.EndsWith("config.xml", ReadValue(work, settings, "GalteniaCTX_ConfigFile"));

            // Word and PowerPoint are not in the config and get 3; Outlook and Excel get the
            // configured 0 and 2.
            Assert.Equal("3", ReadValue(work, @"Software\Microsoft\Office\Word\Addins\TorteDex", "LoadBehavior"));
            Assert.Equal("0", ReadValue(work, @"Software\Microsoft\Office\Outlook\Addins\ZenveVan", "LoadBehavior"));
            Assert.Equal("2", ReadValue(work, @"Software\Microsoft\Office\Excel\Addins\AlteRel", "LoadBehavior"));
            Assert.Equal("3", ReadValue(work, @"Software\Microsoft\Office\Powerpoint\Addins\CynoFen", "LoadBehavior"));
        }

        [Fact]
        public void AMalformedConfigReportsTheErrorAndWritesNothing()
        {
            string work = NewFolder();
            // The XML is cut off mid-element, so it cannot be parsed.
            string output = RunBraviZo("<Config><Setting Key=\"GalteniaCTX_WebRoot\"", work);

            // The program prints an error yet still reports Complete, so both strings are
            // expected.
            Assert.Contains("Error ", output);
            Assert.Contains("Complete", output);
            // No values.xml exists for either key, so ReadValue returns null.
            Assert.Null(ReadValue(work, @"SOFTWARE\Galtenia\tortedex", "GalteniaCTX_WebRoot"));
            Assert.Null(ReadValue(work, @"Software\Microsoft\Office\Word\Addins\TorteDex", "LoadBehavior"));
        }
    }
}
