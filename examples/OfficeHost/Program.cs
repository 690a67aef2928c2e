// mono OfficeHost.exe <Word|Excel|PowerPoint|Outlook> [file] [--addin <path to the add-in dll>]
// Starts the stand-in application with the add-in, then reads one command a line from standard input (help lists them).
namespace OfficeHost
{
    using System;
    using System.Collections.Generic;
    using System.Threading;

    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            var rest = new List<string>();
            string addIn = null;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--addin" && i + 1 < args.Length) addIn = args[++i];
                else rest.Add(args[i]);
            }
            if (rest.Count < 1 || rest.Count > 2)
            {
                Console.Error.WriteLine("usage: OfficeHost <Word|Excel|PowerPoint|Outlook> [file] [--addin <add-in dll>]  (or OFFICEHOST_ADDIN=<dll>)");
                Console.Error.WriteLine(Host.Help);
                return 2;
            }
            try { OfficeApp.Create(rest[0]); }
            catch (ArgumentException e) { Console.Error.WriteLine(e.Message); return 2; }

            var host = new Host { Echo = line => { lock (Console.Out) Console.Out.WriteLine(line); } };
            host.Start(rest[0], rest.Count > 1 ? rest[1] : null, addIn);
            string command;
            while (!host.HasQuit && (command = Console.In.ReadLine()) != null)
            {
                lock (Console.Out) Console.Out.WriteLine("> " + command);
                host.Execute(command);
            }
            if (!host.HasQuit) host.Execute("quit");
            // A dialog raised while quitting (a document's close handler) is dismissed, as the user would.
            for (int i = 0; i < 10 && !host.HasQuit; i++)
            {
                host.Execute("closeform");
                for (int j = 0; j < 20 && !host.HasQuit; j++) Thread.Sleep(50);
            }
            Console.Out.Flush();
            // The add-in's own threads end with the process, as they do when Office exits.
            Environment.Exit(0);
            return 0;
        }
    }
}
