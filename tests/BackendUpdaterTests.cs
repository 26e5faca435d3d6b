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
        public void UpdaterShowsServedVersionThenDownloadsAndExtractsSetup()
        {
            string dir = Path.GetDirectoryName(typeof(frmMain).Assembly.Location);
            string setup = Path.Combine(dir, "setup.exe");
            try
            {
                File.Delete(setup);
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
                    Assert.Contains("1.0.0", File.ReadAllText(setup));
                }
            }
            finally
            {
                foreach (var file in new[] { setup, Path.Combine(dir, "dropoff_setup.zip"), dir + "\\dropoff_setup.zip" })
                    File.Delete(file);
            }
        }
    }
}
