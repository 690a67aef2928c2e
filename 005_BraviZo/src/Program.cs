/*
 * Chooses one set of add-in settings and writes it into the local machine registry. Main first
 * reads the tenant ids from the machine's cloud-join records. It then takes settings from a
 * config.xml in the folder named by the first argument. When that file is absent, it uses an
 * embedded XML block picked by the machine's domain name or by a joined tenant id, with a
 * catch-all default. Each value is read from that one XmlDocument through GetParam and stored
 * under a product key, and SetLoadBehaviour writes a LoadBehavior DWORD for each of four Office
 * programs. Failures go to the Application event log and to the console.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using System.DirectoryServices;
using System.IO;
using System.Diagnostics;

namespace BraviZo
{
    /// <summary>
    /// Console entry class with only static members and no fields. The loaded XmlDocument is passed
    /// between methods as an argument, not held as shared state.
    /// </summary>
    class Program
    {
        /// <summary>
        /// Returns the lowercased TenantId of each subkey under the CloudDomainJoin JoinInfo key,
        /// in subkey order. The list is empty when the key is missing, has no subkeys, or no subkey
        /// holds a non-empty TenantId. Lowercasing matters because Main tests membership with
        /// List.Contains, which compares case-sensitively against lowercase literals.
        /// </summary>
        private static List<string> LoadAzureADTenants()
        {
            List<string> tenants = new List<string>();

            //Working out if the tenant is Azure A
            using (RegistryKey localKey = Registry.LocalMachine)
            {
                // Opened read-only. OpenSubKey returns null instead of throwing when the path does
                // not exist, as on a machine with no join records, and the null test below turns
                // that into an empty list.
                using (RegistryKey AADTenantKey = localKey.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\CloudDomainJoin\JoinInfo", false))
                {
                    if (AADTenantKey != null)
                    {
                        string[] subKeys = AADTenantKey.GetSubKeyNames();

                        // GetSubKeyNames gives an empty array when there are no subkeys, so the
                        // length test alone decides whether the loop runs.
                        if (subKeys != null && subKeys.Length >= 1)
                        {
                            foreach (string subKey in subKeys)
                            {
                                // Each subkey is reopened from the hive root with its full path
                                // rebuilt from the parent path and the subkey name. This
                                // OpenSubKey overload opens read-only.
                                using (RegistryKey subKeyObj = localKey.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\CloudDomainJoin\JoinInfo" + "\\" + subKey))
                                {
                                    // The second GetValue argument supplies an empty string when
                                    // TenantId is absent, so ToString always works on a string.
                                    // The empty check below then drops subkeys that carry no id.
                                    string tenantId = subKeyObj.GetValue("TenantId", "").ToString();
                                    if (tenantId != "")
                                    {
                                        // Example: an id stored with upper-case hex letters is
                                        // added in lower case, so a later Contains test against
                                        // the same id written in lower case matches.
                                        tenants.Add(tenantId.ToLower());
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The list may be empty. Main's tenant tests then all fail, and selection rests on the
            // domain name alone.
            return tenants;
        }

        /// <summary>
        /// Runs the whole setup in one pass: build the config, write the product values, then write
        /// the four add-in LoadBehavior values. Any exception inside the try, from XML parsing,
        /// registry access or a non-numeric LoadBehaviour setting, stops the remaining writes and
        /// is logged and printed. Complete is still printed afterwards. Only the first argument, a
        /// folder path, is used.
        /// </summary>
        static void Main(string[] args)
        {
            try
            {
                // Tenant ids are read before selection because several branches below also match
                // on a joined tenant. A machine whose domain is unknown, or whose lookup fails,
                // can still receive one of those settings sets.
                List<string> adTenantIds = LoadAzureADTenants();

                // The single document that every later GetParam call reads. Each path below fills
                // it exactly once, through Load on the file or LoadXml in one branch of the chain,
                // which ends in an unconditional else.
                XmlDocument config = new XmlDocument();

                string configLoc = "";
                // Without arguments configLoc stays empty, and the File.Exists test is skipped in
                // favour of the embedded sets.
                if (args.Count() >= 1)
                {
                    // A quoted folder path ending in a backslash, such as "C:\Setup\", reaches
                    // args[0] as C:\Setup" because the backslash escapes the closing quote.
                    // TrimEnd strips that stray quote, so the path built is C:\Setup\config.xml.
                    // An argument with no trailing quote is used unchanged.
                    configLoc = args[0].TrimEnd('"') + "\\config.xml";
                    // The computed path is printed whether or not the file exists. The console
                    // output then shows which file was looked for before any fallback to the
                    // embedded sets.
                    Console.WriteLine("Config: " + configLoc);
                }

                // Records where the settings came from and is written to GalteniaCTX_ConfigFile at
                // the end. It holds the config.xml path, the domain string read, or the word
                // Default.
                string configFile = "";

                // A missing file is not an error: File.Exists returning false leads to the
                // domain-based selection. A file that exists but holds malformed XML makes Load
                // throw. The outer handler then logs it, and no registry value is written, because
                // all writes come after this point.
                if (configLoc != "" && File.Exists(configLoc))
                {
                    // The file may contain any Setting keys, including ones no embedded block
                    // sets, such as GalteniaCTX_RibbonBeforeControlID or GalteniaCTX_LoadingText.
                    // Those otherwise always receive their GetParam defaults.
                    config.Load(configLoc);
                    configFile = configLoc;
                } else
                {

                    // Starts as an empty string, so a failed lookup still leaves a value that
                    // ToLower can be called on in every comparison below.
                    string domain = "";
                    try
                    {
                        // GetComputerDomain throws when the machine is not joined to an Active
                        // Directory domain or the domain cannot be reached. The empty catch
                        // swallows that and leaves domain empty, so only the tenant-id tests or
                        // the final default can match.
                        domain = System.DirectoryServices.ActiveDirectory.Domain.GetComputerDomain().Name;
                        // Printed only when the lookup succeeds. A missing Domain line in the
                        // output means the empty-domain path was taken.
                        Console.WriteLine("Domain: " + domain);
                    }
                    catch
                    {

                    }

                    // The branches form one if/else chain tested from top to bottom, and the first
                    // true condition wins. Only the left side is lowercased, so each domain
                    // literal must be written in lower case to ever match. Every embedded block
                    // uses the same Config/Setting Key/Value shape that GetParam queries, and a
                    // new branch has to keep that shape.
                    if (domain.ToLower() == "firm-a.example")
                    {
                        // The domain is stored as returned by the lookup, not lowercased, so
                        // GalteniaCTX_ConfigFile keeps its original casing.
                        configFile = domain;
                        // Keys this block omits, such as GalteniaCTX_AuthMode and
                        // GalteniaCTX_NTLM, fall back to the defaults given in the GetParam calls
                        // further down, here 0 and an empty string.
                        config.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8"" ?>
                                            <Config>
                                              <Setting Key=""GalteniaCTX_WebRoot"" Value=""http://web-a.example/syseroctx"" />
                                              <Setting Key=""GalteniaCTX_ForcedCTXURL"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_AllDocuments"" Value=""0"" />
                                              <Setting Key=""GalteniaCTX_SiteList"" Value=""http://web-a.example/syseroctx|Firm A CTX"" />
                                              <Setting Key=""Outlook_LoadBehaviour"" Value=""0"" />
                                              <Setting Key=""Word_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Powerpoint_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Excel_LoadBehaviour"" Value=""3"" />
                                            </Config>
                                        ");
                    }
                    else if (domain.ToLower() == "dev.vendor.example" && Environment.MachineName.ToString().ToLower() == "DEV-LAPTOP01".ToLower())
                    {
                        // Reached only when both the domain and the machine name match, and both
                        // sides of the machine-name test are lowercased, so its casing does not
                        // matter. On the same domain with any other machine name the chain moves
                        // on. None of the later domain tests match this domain, so such a machine
                        // ends with a tenant block or the default.
                        configFile = domain;
                        // SiteList holds several comma-separated entries here. This program copies
                        // the whole string into the registry and never splits it.
                        config.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8"" ?>
                                            <Config>
                                              <Setting Key=""GalteniaCTX_WebRoot"" Value=""https://www.vendor.example"" />
                                              <Setting Key=""GalteniaCTX_ForcedCTXURL"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_AllDocuments"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_AuthMode"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_SiteList"" Value=""https://www.vendor.example|Galtenia,https://test.vendor.example|GalteniaTest,https://devbox.dev.vendor.example|Development"" />
                                              <Setting Key=""Outlook_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Word_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Powerpoint_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Excel_LoadBehaviour"" Value=""3"" />
                                            </Config>
                                        ");
                    }
                    else if (domain.ToLower() == "firm-b.example")
                    {
                        configFile = domain;
                        // The only embedded block that sets GalteniaCTX_NTLM. With every other
                        // branch, GetParam writes an empty string for that value.
                        config.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8"" ?>
                                            <Config>
                                              <Setting Key=""GalteniaCTX_WebRoot"" Value=""https://legal.firm-b.example"" />
                                              <Setting Key=""GalteniaCTX_ForcedCTXURL"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_AllDocuments"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_SiteList"" Value=""https://legal.firm-b.example"" />
                                              <Setting Key=""GalteniaCTX_NTLM"" Value=""authhost-b"" />
                                              <Setting Key=""Outlook_LoadBehaviour"" Value=""0"" />
                                              <Setting Key=""Word_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Powerpoint_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Excel_LoadBehaviour"" Value=""3"" />
                                            </Config>
                                        ");
                    } 
                    else if (domain.ToLower() == "ad.firm-c.example")
                    {
                        configFile = domain;
                        // ForcedCTXURL, AllDocuments and the LoadBehaviour entries are all text in
                        // the XML. Only the LoadBehaviour ones are converted to integers later;
                        // the rest are stored as strings.
                        config.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8"" ?>
                                            <Config>
                                              <Setting Key=""GalteniaCTX_WebRoot"" Value=""https://web.firm-c.example/syseroctx"" />
                                              <Setting Key=""GalteniaCTX_ForcedCTXURL"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_AllDocuments"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_SiteList"" Value=""https://web.firm-c.example/syseroctx"" />
                                              <Setting Key=""Outlook_LoadBehaviour"" Value=""0"" />
                                              <Setting Key=""Word_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Powerpoint_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Excel_LoadBehaviour"" Value=""3"" />
                                            </Config>
                                        ");
                    }
                    else if (domain.ToLower() == "firm-d" || domain.ToLower() == "firm-d.example")
                    {
                        // Either of two domain strings selects this block, and configFile keeps
                        // whichever one was actually read.
                        configFile = domain;
                        // ForcedCTXURL is 0 here while most domain blocks use 1. The text is
                        // stored unchanged in the registry.
                        config.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8"" ?>
                                            <Config>
                                              <Setting Key=""GalteniaCTX_WebRoot"" Value=""http://web.firm-d.example/syseroctx"" />
                                              <Setting Key=""GalteniaCTX_ForcedCTXURL"" Value=""0"" />
                                              <Setting Key=""GalteniaCTX_AllDocuments"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_SiteList"" Value=""http://web.firm-d.example/syseroctx"" />
                                              <Setting Key=""Outlook_LoadBehaviour"" Value=""0"" />
                                              <Setting Key=""Word_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Powerpoint_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Excel_LoadBehaviour"" Value=""3"" />
                                            </Config>
                                        ");
                    }
                    else if (domain.ToLower() == "firm-e.example")
                    {
                        configFile = domain;
                        config.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8"" ?>
                                            <Config>
                                              <Setting Key=""GalteniaCTX_WebRoot"" Value=""http://web-e.example/syseroctx"" />
                                              <Setting Key=""GalteniaCTX_ForcedCTXURL"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_AllDocuments"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_SiteList"" Value=""http://web-e.example/syseroctx"" />
                                              <Setting Key=""Outlook_LoadBehaviour"" Value=""0"" />
                                              <Setting Key=""Word_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Powerpoint_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Excel_LoadBehaviour"" Value=""3"" />
                                            </Config>
                                        ");
                    }
                    else if (domain.ToLower() == "firm-f.example")
                    {
                        configFile = domain;
                        // The only embedded block that sets GalteniaCTX_LoginText. It replaces the
                        // default caption passed to GetParam for that key.
                        config.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8"" ?>
                                            <Config>
                                              <Setting Key=""GalteniaCTX_WebRoot"" Value=""https://web.firm-f.example"" />
                                              <Setting Key=""GalteniaCTX_ForcedCTXURL"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_AllDocuments"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_SiteList"" Value=""https://web.firm-f.example"" />
                                              <Setting Key=""Outlook_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Word_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Powerpoint_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Excel_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""GalteniaCTX_LoginText"" Value=""Login KM"" />
                                            </Config>
                                        ");
                    }
                    else if (domain.ToLower() == "firm-g.example")
                    {
                        configFile = domain;
                        config.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8"" ?>
                                            <Config>
                                              <Setting Key=""GalteniaCTX_WebRoot"" Value=""http://web-g.example/GalteniaCTX"" />
                                              <Setting Key=""GalteniaCTX_ForcedCTXURL"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_AllDocuments"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_SiteList"" Value=""http://web-g.example/GalteniaCTX"" />
                                              <Setting Key=""Outlook_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Word_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Powerpoint_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Excel_LoadBehaviour"" Value=""3"" />
                                            </Config>
                                        ");
                    }
                    else if (domain.ToLower() == "firm-h.example")
                    {
                        configFile = domain;
                        // Outlook is 3 while Word, PowerPoint and Excel are 0, the reverse of most
                        // blocks. SetLoadBehaviour turns each string into the integer it writes.
                        config.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8"" ?>
                                            <Config>
                                              <Setting Key=""GalteniaCTX_WebRoot"" Value=""https://web.firm-h.example"" />
                                              <Setting Key=""GalteniaCTX_ForcedCTXURL"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_AllDocuments"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_SiteList"" Value=""https://web.firm-h.example"" />
                                              <Setting Key=""Outlook_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Word_LoadBehaviour"" Value=""0"" />
                                              <Setting Key=""Powerpoint_LoadBehaviour"" Value=""0"" />
                                              <Setting Key=""Excel_LoadBehaviour"" Value=""0"" />
                                            </Config>
                                        ");
                    }
                    else if (domain.ToLower() == "firm-i.example")
                    {
                        configFile = domain;
                        // SiteList lists two entries separated by a comma, each with text after a
                        // pipe. The string is stored as one registry value without parsing.
                        config.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8"" ?>
                                            <Config>
                                              <Setting Key=""GalteniaCTX_WebRoot"" Value=""http://web-i.example/GalteniaCTX"" />
                                              <Setting Key=""GalteniaCTX_ForcedCTXURL"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_AllDocuments"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_SiteList"" Value=""http://web-i.example/GalteniaCTX|Internal,https://automations.firm-i.example|Automations"" />
                                              <Setting Key=""Outlook_LoadBehaviour"" Value=""0"" />
                                              <Setting Key=""Word_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Powerpoint_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Excel_LoadBehaviour"" Value=""3"" />
                                            </Config>
                                        ");
                    }
                    else if (domain.ToLower() == "firm-j.example" )
                    {
                        configFile = domain;
                        config.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8"" ?>
                                            <Config>
                                              <Setting Key=""GalteniaCTX_WebRoot"" Value=""http://web-j.example/GalteniaCTX"" />
                                              <Setting Key=""GalteniaCTX_ForcedCTXURL"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_AllDocuments"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_SiteList"" Value=""http://web-j.example/GalteniaCTX"" />
                                              <Setting Key=""Outlook_LoadBehaviour"" Value=""0"" />
                                              <Setting Key=""Word_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Powerpoint_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Excel_LoadBehaviour"" Value=""3"" />
                                            </Config>
                                        ");
                    }
                    else if (domain.ToLower() == "firm-k.example")
                    {
                        configFile = domain;
                        // Word alone keeps 3 while PowerPoint and Excel get 0. Each program's
                        // value is written independently, so mixed values like this are allowed.
                        config.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8"" ?>
                                            <Config>
                                              <Setting Key=""GalteniaCTX_WebRoot"" Value=""https://web.firm-k.example"" />
                                              <Setting Key=""GalteniaCTX_ForcedCTXURL"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_AllDocuments"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_SiteList"" Value=""https://web.firm-k.example"" />
                                              <Setting Key=""Outlook_LoadBehaviour"" Value=""0"" />
                                              <Setting Key=""Word_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Powerpoint_LoadBehaviour"" Value=""0"" />
                                              <Setting Key=""Excel_LoadBehaviour"" Value=""0"" />
                                            </Config>
                                        ");
                    }
                    else if (domain.ToLower() == "firm-l.example")
                    {
                        configFile = domain;
                        config.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8"" ?>
                                            <Config>
                                              <Setting Key=""GalteniaCTX_WebRoot"" Value=""https://web.firm-l.example"" />
                                              <Setting Key=""GalteniaCTX_ForcedCTXURL"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_AllDocuments"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_SiteList"" Value=""https://web.firm-l.example"" />
                                              <Setting Key=""Outlook_LoadBehaviour"" Value=""0"" />
                                              <Setting Key=""Word_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Powerpoint_LoadBehaviour"" Value=""0"" />
                                              <Setting Key=""Excel_LoadBehaviour"" Value=""0"" />
                                            </Config>
                                        ");
                    }
                    else if (domain.ToLower() == "firm-m.example" || adTenantIds.Contains("00000000-0000-0000-0000-000000000001"))
                    {
                        // This condition also holds when the tenant list contains the given id,
                        // whatever the domain. configFile then records the domain string, which is
                        // empty if the lookup failed. The branch sits below the earlier domain
                        // tests, so a machine on one of those domains keeps that earlier block
                        // even when joined to this tenant.
                        configFile = domain;
                        config.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8"" ?>
                                            <Config>
                                              <Setting Key=""GalteniaCTX_WebRoot"" Value=""https://esign.firm-m.example"" />
                                              <Setting Key=""GalteniaCTX_ForcedCTXURL"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_AllDocuments"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_SiteList"" Value=""https://esign.firm-m.example"" />
                                              <Setting Key=""Outlook_LoadBehaviour"" Value=""0"" />
                                              <Setting Key=""Word_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Powerpoint_LoadBehaviour"" Value=""0"" />
                                              <Setting Key=""Excel_LoadBehaviour"" Value=""0"" />
                                            </Config>
                                        ");
                    }
                    else if (domain.ToLower() == "firm-n.example")
                    {
                        configFile = domain;
                        config.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8"" ?>
                                            <Config>
                                              <Setting Key=""GalteniaCTX_WebRoot"" Value=""http://web-n.example/syseroctx"" />
                                              <Setting Key=""GalteniaCTX_ForcedCTXURL"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_AllDocuments"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_SiteList"" Value=""http://web-n.example/syseroctx"" />
                                              <Setting Key=""Outlook_LoadBehaviour"" Value=""0"" />
                                              <Setting Key=""Word_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Powerpoint_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Excel_LoadBehaviour"" Value=""3"" />
                                            </Config>
                                        ");
                    }
                    else if (domain.ToLower() == "firm-o.example" || domain.ToLower() == "aadds.firm-o.example" || adTenantIds.Contains("00000000-0000-0000-0000-000000000002"))
                    {
                        // Three alternatives select this block: two domain strings or one joined
                        // tenant id. AuthMode is set to 1 here, so the written AuthMode is 1
                        // rather than the 0 default.
                        configFile = domain;
                        config.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8"" ?>
                                            <Config>
                                              <Setting Key=""GalteniaCTX_WebRoot"" Value=""https://web.firm-o.example"" />
                                              <Setting Key=""GalteniaCTX_ForcedCTXURL"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_AllDocuments"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_SiteList"" Value=""https://web.firm-o.example"" />
                                              <Setting Key=""GalteniaCTX_AuthMode"" Value=""1"" />
                                              <Setting Key=""Outlook_LoadBehaviour"" Value=""0"" />
                                              <Setting Key=""Word_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Powerpoint_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Excel_LoadBehaviour"" Value=""3"" />
                                            </Config>
                                        ");
                    }
                    else if (domain.ToLower() == "firm-p.example")
                    {
                        configFile = domain;
                        config.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8"" ?>
                                            <Config>
                                              <Setting Key=""GalteniaCTX_WebRoot"" Value=""https://web.firm-p.example/syseroctx"" />
                                              <Setting Key=""GalteniaCTX_ForcedCTXURL"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_AllDocuments"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_SiteList"" Value=""https://web.firm-p.example/syseroctx"" />
                                              <Setting Key=""Outlook_LoadBehaviour"" Value=""0"" />
                                              <Setting Key=""Word_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Powerpoint_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Excel_LoadBehaviour"" Value=""3"" />
                                            </Config>
                                        ");
                    }
                    else if (domain.ToLower() == "firm-q.example")
                    {
                        configFile = domain;
                        config.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8"" ?>
                                            <Config>
                                              <Setting Key=""GalteniaCTX_WebRoot"" Value=""https://web.firm-q.example"" />
                                              <Setting Key=""GalteniaCTX_ForcedCTXURL"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_AllDocuments"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_SiteList"" Value=""https://web.firm-q.example"" />
                                              <Setting Key=""Outlook_LoadBehaviour"" Value=""0"" />
                                              <Setting Key=""Word_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Powerpoint_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Excel_LoadBehaviour"" Value=""3"" />
                                            </Config>
                                        ");
                    }
                    else if (domain.ToLower() == "firm-r.example")
                    {
                        configFile = domain;
                        // AuthMode 1 is included, so GetParam returns it instead of its default of
                        // 0.
                        config.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8"" ?>
                                            <Config>
                                              <Setting Key=""GalteniaCTX_WebRoot"" Value=""https://firm-r.vendor.example"" />
                                              <Setting Key=""GalteniaCTX_ForcedCTXURL"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_AllDocuments"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_AuthMode"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_SiteList"" Value=""https://firm-r.vendor.example"" />
                                              <Setting Key=""Outlook_LoadBehaviour"" Value=""0"" />
                                              <Setting Key=""Word_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Powerpoint_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Excel_LoadBehaviour"" Value=""3"" />
                                            </Config>
                                        ");
                    }
                    else if (domain.ToLower() == "firm-s.example" || domain.ToLower() == "hosted-s.example")
                    {
                        configFile = domain;
                        config.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8"" ?>
                                            <Config>
                                              <Setting Key=""GalteniaCTX_WebRoot"" Value=""https://web.firm-s.example"" />
                                              <Setting Key=""GalteniaCTX_ForcedCTXURL"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_AllDocuments"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_AuthMode"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_SiteList"" Value=""https://web.firm-s.example"" />
                                              <Setting Key=""Outlook_LoadBehaviour"" Value=""0"" />
                                              <Setting Key=""Word_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Powerpoint_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Excel_LoadBehaviour"" Value=""3"" />
                                            </Config>
                                        ");
                    }
                    else if (domain.ToLower() == "firm-t.example")
                    {
                        configFile = domain;
                        config.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8"" ?>
                                            <Config>
                                              <Setting Key=""GalteniaCTX_WebRoot"" Value=""https://firm-t.vendor.example"" />
                                              <Setting Key=""GalteniaCTX_ForcedCTXURL"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_AllDocuments"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_AuthMode"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_SiteList"" Value=""https://firm-t.vendor.example"" />
                                              <Setting Key=""Outlook_LoadBehaviour"" Value=""0"" />
                                              <Setting Key=""Word_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Powerpoint_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Excel_LoadBehaviour"" Value=""3"" />
                                            </Config>
                                        ");
                    }
                    else if (domain.ToLower() == "firm-u.example" || domain.ToLower() == "firm-u-ad.example")
                    {
                        // Two domain strings select this block; the stored configFile is whichever
                        // one was read.
                        configFile = domain;
                        config.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8"" ?>
                                            <Config>
                                              <Setting Key=""GalteniaCTX_WebRoot"" Value=""https://web.firm-u.example"" />
                                              <Setting Key=""GalteniaCTX_ForcedCTXURL"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_AllDocuments"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_SiteList"" Value=""https://web.firm-u.example"" />
                                              <Setting Key=""Outlook_LoadBehaviour"" Value=""0"" />
                                              <Setting Key=""Word_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Powerpoint_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Excel_LoadBehaviour"" Value=""3"" />
                                            </Config>
                                        ");
                    }
                    else if (domain.ToLower() == "firm-v.example" || adTenantIds.Contains("00000000-0000-0000-0000-000000000003"))
                    {
                        // Like the other tenant-aware branches, this one matches on the domain or
                        // on a joined tenant, so it also applies on machines that are outside any
                        // domain.
                        configFile = domain;
                        config.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8"" ?>
                                            <Config>
                                              <Setting Key=""GalteniaCTX_WebRoot"" Value=""https://kyc.firm-v.example"" />
                                              <Setting Key=""GalteniaCTX_ForcedCTXURL"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_AllDocuments"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_SiteList"" Value=""https://kyc.firm-v.example"" />
                                              <Setting Key=""GalteniaCTX_AuthMode"" Value=""1"" />
                                              <Setting Key=""Outlook_LoadBehaviour"" Value=""0"" />
                                              <Setting Key=""Word_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Powerpoint_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Excel_LoadBehaviour"" Value=""3"" />
                                            </Config>
                                        ");
                    }
                    else if (domain.ToLower() == "firm-w.example")
                    {
                        configFile = domain;
                        config.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8"" ?>
                                            <Config>
                                              <Setting Key=""GalteniaCTX_WebRoot"" Value=""https://web.firm-w.example"" />
                                              <Setting Key=""GalteniaCTX_ForcedCTXURL"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_AllDocuments"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_SiteList"" Value=""https://web.firm-w.example"" />
                                              <Setting Key=""GalteniaCTX_AuthMode"" Value=""1"" />
                                              <Setting Key=""Outlook_LoadBehaviour"" Value=""0"" />
                                              <Setting Key=""Word_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Powerpoint_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Excel_LoadBehaviour"" Value=""3"" />
                                            </Config>
                                        ");
                    }
                     else if (domain.ToLower() == "firm-x.example")
                    {
                        configFile = domain;
                        config.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8"" ?>
                                            <Config>
                                              <Setting Key=""GalteniaCTX_WebRoot"" Value=""http://web-x.example/syseroctx"" />
                                              <Setting Key=""GalteniaCTX_ForcedCTXURL"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_AllDocuments"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_SiteList"" Value=""http://web-x.example/syseroctx"" />
                                              <Setting Key=""Outlook_LoadBehaviour"" Value=""0"" />
                                              <Setting Key=""Word_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Powerpoint_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Excel_LoadBehaviour"" Value=""3"" />
                                            </Config>
                                        ");
                    }
                    else if (domain.ToLower() == "firm-y.example" || adTenantIds.Contains("00000000-0000-0000-0000-000000000004"))
                    {
                        // Matches either the domain or a joined tenant id. Because it is tested
                        // before the tenant-only branch below, a machine joined to both tenants
                        // gets this block.
                        configFile = domain;
                        config.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8"" ?>
                                            <Config>
                                              <Setting Key=""GalteniaCTX_WebRoot"" Value=""https://firm-y.vendor.example"" />
                                              <Setting Key=""GalteniaCTX_ForcedCTXURL"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_AllDocuments"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_SiteList"" Value=""https://firm-y.vendor.example"" />
                                              <Setting Key=""GalteniaCTX_AuthMode"" Value=""1"" />
                                              <Setting Key=""Outlook_LoadBehaviour"" Value=""0"" />
                                              <Setting Key=""Word_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Powerpoint_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Excel_LoadBehaviour"" Value=""3"" />
                                            </Config>
                                        ");
                    }
                    else if (adTenantIds.Contains("00000000-0000-0000-0000-000000000005"))
                    {
                        // Tests a tenant id only, so configFile is set to whatever domain was
                        // read, possibly an empty string. The stored ConfigFile then shows that
                        // domain rather than which block was used.
                        configFile = domain;
                        config.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8"" ?>
                                            <Config>
                                              <Setting Key=""GalteniaCTX_WebRoot"" Value=""https://test.vendor.example"" />
                                              <Setting Key=""GalteniaCTX_ForcedCTXURL"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_AllDocuments"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_SiteList"" Value=""https://test.vendor.example"" />
                                              <Setting Key=""GalteniaCTX_AuthMode"" Value=""1"" />
                                              <Setting Key=""Outlook_LoadBehaviour"" Value=""0"" />
                                              <Setting Key=""Word_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Powerpoint_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Excel_LoadBehaviour"" Value=""3"" />
                                            </Config>
                                        ");
                    }
                    else if (domain.ToLower() == "firm-z.example")
                    {
                        configFile = domain;
                        // Tested after the tenant-only branch above, so a machine on this domain
                        // that is also joined to that tenant gets the tenant's block instead.
                        config.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8"" ?>
                                            <Config>
                                              <Setting Key=""GalteniaCTX_WebRoot"" Value=""http://web.firm-z.example"" />
                                              <Setting Key=""GalteniaCTX_ForcedCTXURL"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_AllDocuments"" Value=""1"" />
                                              <Setting Key=""GalteniaCTX_SiteList"" Value=""http://web.firm-z.example"" />
                                              <Setting Key=""Outlook_LoadBehaviour"" Value=""0"" />
                                              <Setting Key=""Word_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Powerpoint_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Excel_LoadBehaviour"" Value=""3"" />
                                            </Config>
                                        ");
                    }
                    else
                    {
                        // Reached when no domain or tenant test matches, including a failed domain
                        // lookup with no listed tenant joined. Here configFile gets the fixed name
                        // Default instead of the domain.
                        configFile = "Default";
                        // The fallback set has ForcedCTXURL and AllDocuments at 0, AuthMode at 1,
                        // and only Word's LoadBehaviour at 3.
                        config.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8"" ?>
                                            <Config>
                                              <Setting Key=""GalteniaCTX_WebRoot"" Value=""https://www.vendor2.example"" />
                                              <Setting Key=""GalteniaCTX_ForcedCTXURL"" Value=""0"" />
                                              <Setting Key=""GalteniaCTX_AllDocuments"" Value=""0"" />
                                              <Setting Key=""GalteniaCTX_SiteList"" Value=""https://www.vendor2.example|vendor2.example"" />
                                              <Setting Key=""GalteniaCTX_AuthMode"" Value=""1"" />
                                              <Setting Key=""Outlook_LoadBehaviour"" Value=""0"" />
                                              <Setting Key=""Word_LoadBehaviour"" Value=""3"" />
                                              <Setting Key=""Powerpoint_LoadBehaviour"" Value=""0"" />
                                              <Setting Key=""Excel_LoadBehaviour"" Value=""0"" />
                                            </Config>
                                        ");
                    }
                }

                // Writing under the local machine hive needs administrative rights. Without them,
                // the writable OpenSubKey or CreateSubKey below throws, and the outer handler logs
                // the error.
                RegistryKey rk = Registry.LocalMachine;

                // Opened writable first so existing values are overwritten in place. SetValue
                // replaces a value of the same name, so a rerun with another config leaves only
                // the newer values for these names.
                RegistryKey sk1 = rk.OpenSubKey(@"SOFTWARE\Galtenia\tortedex",true);
                if (sk1 == null)
                {
                    // CreateSubKey creates any missing parent keys along the path and returns the
                    // new key open for writing.
                    sk1 = rk.CreateSubKey(@"SOFTWARE\Galtenia\tortedex");
                    Console.WriteLine("Created LM Subkey");
                }

                if (sk1!=null)
                {
                    // Each SetValue here passes a string, so every setting, numeric-looking ones
                    // included, becomes a string value. No embedded block sets
                    // RibbonBeforeControlID, so it is empty unless a config.xml supplies it.
                    sk1.SetValue("GalteniaCTX_RibbonBeforeControlID", GetParam("GalteniaCTX_RibbonBeforeControlID", config, ""));
                    // WebRoot, ForcedCTXURL and SiteList pass no default, so GetParam returns an
                    // empty string when a config.xml omits them. Every embedded block supplies all
                    // three.
                    sk1.SetValue("GalteniaCTX_WebRoot", GetParam("GalteniaCTX_WebRoot", config));
                    sk1.SetValue("GalteniaCTX_ForcedCTXURL", GetParam("GalteniaCTX_ForcedCTXURL", config));
                    sk1.SetValue("GalteniaCTX_SiteList", GetParam("GalteniaCTX_SiteList", config));
                    // A default applies only when the key is absent from the document. A Setting
                    // present with an empty Value attribute still yields the empty string.
                    sk1.SetValue("GalteniaCTX_AllDocuments", GetParam("GalteniaCTX_AllDocuments", config, "0"));
                    sk1.SetValue("GalteniaCTX_UseAutoValidation", GetParam("GalteniaCTX_UseAutoValidation", config, "true"));
                    sk1.SetValue("GalteniaCTX_NTLM", GetParam("GalteniaCTX_NTLM", config, ""));
                    sk1.SetValue("GalteniaCTX_AuthMode", GetParam("GalteniaCTX_AuthMode", config, "0"));
                    // No embedded block sets LoadingText, so without a config.xml the default
                    // caption is what gets written.
                    sk1.SetValue("GalteniaCTX_LoadingText", GetParam("GalteniaCTX_LoadingText", config, "Loading Galtenia..."));
                    sk1.SetValue("GalteniaCTX_LoginText", GetParam("GalteniaCTX_LoginText", config, "Log into KM"));
                    // Not read from the XML: it is the source recorded during selection, a file
                    // path, a domain string or Default.
                    sk1.SetValue("GalteniaCTX_ConfigFile", configFile);
                    Console.WriteLine("Created Values");
                }

                //Setting LoadBehaviours
                SetLoadBehaviour("TorteDex","Word", "Word_LoadBehaviour", config);
                // Each call pairs an add-in name with its host program and the setting key holding
                // its value. The calls run in sequence, so an exception in one skips the ones
                // after it.
                SetLoadBehaviour("ZenveVan","Outlook", "Outlook_LoadBehaviour", config);
                SetLoadBehaviour("AlteRel", "Excel", "Excel_LoadBehaviour", config);
                SetLoadBehaviour("CynoFen", "Powerpoint", "Powerpoint_LoadBehaviour", config);

            }
            catch (Exception ex)
            {
                 // The message and stack trace go to the Application event log first, then to the
                 // console. WriteEventLog swallows its own failures, so a logging problem cannot
                 // replace the original error.
                 WriteEventLog("Config Error : " + ex.Message + Environment.NewLine + ex.StackTrace, EventLogEntryType.Error);

                Console.WriteLine("Error " + ex.Message);
                // The two ReadLine calls hold the console open until two lines are entered,
                // keeping the error visible in its own window. With redirected, already-ended
                // input they return null at once.
                Console.ReadLine();
                Console.ReadLine();
            }
            // Printed after success and after a handled error alike. Main returns void and does
            // not rethrow, so the exit code is zero either way.
            Console.WriteLine("Complete");
        }

        /// <summary>
        /// Reads the named setting, with "3" when it is absent, and writes it as LoadBehavior under
        /// Software\Microsoft\Office\&lt;Program&gt;\Addins\&lt;AddinName&gt; in the local machine
        /// hive, creating the key if needed. Example: the Outlook call with a block holding 0
        /// writes DWORD 0 to Software\Microsoft\Office\Outlook\Addins\ZenveVan.
        /// </summary>
        public static void SetLoadBehaviour(string AddinName, string Program, string ConfigName, XmlDocument config)
        {
            // Convert.ToInt32 parses the text. A non-numeric value throws FormatException and one
            // beyond Int32 range throws OverflowException, and both reach Main's handler. Because
            // an int is passed to SetValue below, the registry value is a DWORD, not a string.
            int LoadBehaviour = Convert.ToInt32(GetParam(ConfigName, config, "3"));
            RegistryKey rk = Registry.LocalMachine;

            // The program name is used as given, for example Powerpoint. Registry key names
            // compare without regard to case, so it resolves to the same key as any other casing.
            string regLocation = string.Format(@"Software\Microsoft\Office\{0}\Addins\{1}", Program, AddinName);

            RegistryKey sk1 = rk.OpenSubKey(regLocation, true);
            // The path is printed before the open, so the console shows which key a following
            // failure concerns.
            Console.WriteLine(regLocation);
            if (sk1== null)
            {
                // Created only when the writable open found nothing, mirroring the product-key
                // handling in Main.
                sk1 = rk.CreateSubKey(regLocation);
                Console.WriteLine("Created addin lm loc: " + regLocation);
            }

            // Any existing LoadBehavior is overwritten on every run, so the loaded XML, or the 3
            // default, decides the final value.
            sk1.SetValue("LoadBehavior", LoadBehaviour);
            Console.WriteLine("LoadBehaviour set: " + LoadBehaviour.ToString());

        }

        /// <summary>
        /// Writes one entry for the source TorteDexSetup, registering that source in the
        /// Application log on first use. Any failure, such as lacking rights to create the source,
        /// is swallowed, so a call never throws.
        /// </summary>
        public static void WriteEventLog(string Message, EventLogEntryType Type)
        {
            try
            {
                string SourceName = "TorteDexSetup";
                string LogName = "Application";

                // Once the source exists on the machine, later runs skip CreateEventSource and
                // only write the entry.
                if (!EventLog.SourceExists(SourceName))
                    EventLog.CreateEventSource(SourceName, LogName);

                // Writing by source name sends the entry to the log the source is registered
                // under. That is Application when this method created it.
                EventLog.WriteEntry(SourceName, Message, Type);
            }
            catch { }
        }

        /// <summary>
        /// Finds the first Setting element anywhere in the document whose Key attribute equals
        /// ParamName and returns its Value attribute text. When none matches, it returns Default,
        /// or an empty string when no default was given. Duplicate keys resolve to the first in
        /// document order. Example: GetParam("GalteniaCTX_NTLM", config, "") yields that block's
        /// text in the one branch defining it and "" for all others.
        /// </summary>
        static string GetParam(string ParamName, XmlDocument config, string Default = null)
        {
            // The // step matches Setting elements at any depth, not only directly under Config,
            // and the attribute comparison is case-sensitive.
            XmlNode node = config.SelectSingleNode(string.Format(@"//Setting[@Key='{0}']", ParamName));
            if (node != null)
                return node.Attributes["Value"].Value;

            // The null-coalescing fallback turns a missing default into an empty string, so
            // callers never get null from this method.
            return Default ?? "";
        }
    }
}
