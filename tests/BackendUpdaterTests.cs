using DropoffAutoUpdate;
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DropOff.Tests
{
    public class BackendUpdaterTests
    {
        static object Call(object form, string name, params object[] args) =>
            typeof(frmMain).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);

        static T Field<T>(object form, string name) =>
            (T)typeof(frmMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        [Fact]
        public void UpdaterShowsServedVersionThenDownloadsExtractsAndStartsSetup()
        {
            string dir = Path.GetDirectoryName(typeof(frmMain).Assembly.Location);
            string setup = Path.Combine(dir, "setup.exe"), log = Path.Combine(dir, "setup.log");
            try
            {
                // Leftovers from an earlier run are removed first; otherwise the log check could
                // pass without the installer starting.
                File.Delete(setup);
                File.Delete(log);
                using (var backend = new BackendStandIn())
                using (var form = new frmMain())
                {
                    // The designer starts timer1, whose last step waits on a message box: the steps run here one by one.
                    Field<Timer>(form, "timer1").Enabled = false;

                    Call(form, "FrmMain_Shown", form, EventArgs.Empty);
                    Assert.Equal("V1.0.0", Field<Label>(form, "lblVersion").Text);

                    string link = (string)Call(form, "getDownloadFilePath");
                    Assert.Equal(backend.Url + "/files/dropoff_setup.zip", link);
                    Assert.True((bool)Call(form, "DownloadFile", link, dir));
                    Assert.True((bool)Call(form, "ExtractFile", dir, dir));

                    // The last step: OK on its message starts the installer (the stand-in writes setup.log).
                    form.sleep = 0;
                    // The tick is called directly with sleep at 0 and Tag "2", and the Dialogs
                    // helper answers the message box with OK.
                    Field<Timer>(form, "timer1").Tag = "2";
                    using (new SettingsStartupTests.Dialogs(DialogResult.OK)) Call(form, "Timer1_Tick", form, EventArgs.Empty);
                    Application.DoEvents(); // takes the quit message that the updater's Application.Exit posts
                    // The installer is a separate process, so the loop polls up to 100 times at
                    // 100 ms for its log before reading it.
                    for (int i = 0; i < 100 && !File.Exists(log); i++) System.Threading.Thread.Sleep(100);
                    Assert.Contains("installer stand-in ran for DropOff version 1.0.0", File.ReadAllText(log));
                }
            }
            finally
            {
                // Both the Path.Combine form and the backslash-joined form of the zip path are
                // deleted; on Windows they name the same file, elsewhere they differ.
                foreach (var file in new[] { setup, log, Path.Combine(dir, "dropoff_setup.zip"), dir + "\\dropoff_setup.zip" })
                    File.Delete(file);
            }
        }
    }
}
