// Stand-in for Windows' reg.exe, which does not exist here. Sellelor.SQLDataAdapter moves its
// transaction id counter on by running "reg add HKLM\software\Tiffany /v <name> /d <value> /f".
// Under Mono the registry is a file store (MONO_REGISTRY_PATH, else /usr/share/.mono/registry);
// this program runs under Mono through the "reg" script beside it and writes the value into that
// store with Microsoft.Win32.Registry, where the program reads it back. Only "reg add" with /v and
// /d is done.
// Mono hands the arguments over as a Unix shell would and takes the backslashes as escapes, so the
// key can arrive as "HKLMsoftwareTiffany": its parts are then found among the keys that exist.
using System;
using Microsoft.Win32;

namespace Reg
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 2 || !Is(args[0], "add"))
            {
                Console.Error.WriteLine("reg stand-in: only \"reg add <key> /v <name> /d <data> [/f]\" is done.");
                return 1;
            }
            string name = "", data = "";
            for (int i = 2; i < args.Length; i++)
            {
                if (Is(args[i], "/v") && i + 1 < args.Length) name = args[++i];
                else if (Is(args[i], "/d") && i + 1 < args.Length) data = args[++i];
            }
            string path;
            if (!SplitRoot(args[1], out path))
            {
                Console.Error.WriteLine("ERROR: Invalid key name.");
                return 1;
            }
            using (RegistryKey key = Open(Registry.LocalMachine, path))
                key.SetValue(name, data);
            Console.WriteLine("The operation completed successfully.");
            return 0;
        }

        static bool Is(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        static bool SplitRoot(string key, out string path)
        {
            path = key.StartsWith("HKLM", StringComparison.OrdinalIgnoreCase) ? key.Substring(4) : null;
            return path != null;
        }

        // Opens (or makes) the key for writing. The path, its backslashes lost, is matched part by
        // part against the names of the keys that exist; what is left over becomes a new key.
        static RegistryKey Open(RegistryKey root, string path)
        {
            RegistryKey current = root;
            while (path.Length > 0)
            {
                string match = null;
                foreach (string n in current.GetSubKeyNames())
                    if (path.StartsWith(n, StringComparison.OrdinalIgnoreCase) && (match == null || n.Length > match.Length))
                        match = n;
                RegistryKey next = match != null ? current.OpenSubKey(match, true) : current.CreateSubKey(path);
                path = match != null ? path.Substring(match.Length) : "";
                if (current != root)
                    current.Close();
                current = next;
            }
            return current;
        }
    }
}
