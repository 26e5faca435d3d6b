// Stand-in for the new version's installer, the setup.exe in the updater's dropoff_setup.zip (the real
// installer can't be had here). The backend stand-in serves this program with the offered version appended
// after its own bytes. It installs nothing and leaves the program as it is: it writes a line to setup.log
// beside itself (and to the console) saying that it ran and for which version, then ends.
using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace Setup
{
    public static class Program
    {
        public const string VersionMark = "\nDROPOFF-SETUP-VERSION:";

        public static void Main()
        {
            string path = Assembly.GetExecutingAssembly().Location;
            string text = Encoding.UTF8.GetString(File.ReadAllBytes(path));
            int at = text.LastIndexOf(VersionMark, StringComparison.Ordinal);
            string version = at < 0 ? "unknown" : text.Substring(at + VersionMark.Length).Trim();
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " installer stand-in ran for DropOff version " + version + " (nothing installed)";
            File.AppendAllText(Path.Combine(Path.GetDirectoryName(path), "setup.log"), line + Environment.NewLine);
            Console.WriteLine(line);
        }
    }
}
