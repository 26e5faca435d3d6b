using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// The program reads and writes Config.ini and its database relative to the working directory,
// which is one per process: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DropOff.Tests
{
    /// <summary>
    /// Runs a test in a fresh empty working directory and goes back to the previous one after.
    /// </summary>
    public class TempWorkingDirectory : IDisposable
    {
        private readonly string _previous = Directory.GetCurrentDirectory();
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "dropoff-test-" + Guid.NewGuid().ToString("N"));

        public TempWorkingDirectory()
        {
            Directory.CreateDirectory(Path);
            Directory.SetCurrentDirectory(Path);
        }

        /// <summary>
        /// The report files beside the program, which the printing code loads from the working
        /// directory's Report folder.
        /// </summary>
        public static void CopyReports()
        {
            Directory.CreateDirectory("Report");
            foreach (string report in Directory.GetFiles(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Report")))
                File.Copy(report, System.IO.Path.Combine("Report", System.IO.Path.GetFileName(report)));
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(_previous);
            try { Directory.Delete(Path, true); } catch (IOException) { }
        }
    }

    public static class Screens
    {
        /// <summary>
        /// Closes the screens embedded in host: closing stops the queue screens' advert timers,
        /// which disposing alone leaves running into the next test.
        /// </summary>
        public static void CloseAll(Control host)
        {
            foreach (Form screen in host.Controls.OfType<Form>().ToList()) screen.Close();
        }
    }
}
