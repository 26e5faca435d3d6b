/*
 * Fetches an installer link from a web API, downloads the zip it points to into the updater's own
 * folder, extracts it there and launches setup.exe. Load clears leftover files from an earlier run
 * and fetches the link once. Shown asks the API again and may replace that link. The one-second
 * timer then runs a state machine whose stage is stored as a string in timer1.Tag: "0" downloads,
 * "1" extracts, and anything else finishes and starts the installer. Each stage disables the timer
 * on entry and re-enables it only on success. The progress bar is animated toward fixed ceilings
 * rather than driven by bytes transferred, and all work runs on the UI thread with DoEvents
 * keeping the window repainting.
 */
using DropoffModel;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Windows.Forms;

namespace DropoffAutoUpdate
{
    public partial class frmMain : Form
    {   
        /// <summary>
        /// Folder of the running executable; the zip, msi and exe names are joined to it with a
        /// backslash, so every download, extraction and launch happens beside the updater itself.
        /// </summary>
        string localPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        /// <summary>
        /// Ceiling for the current animation loop, raised by each stage (5, 10, 20, 30, 80, 90, 95,
        /// 100). Loops only move the bar upward, so a ceiling already passed does nothing; since
        /// the bar keeps its default Maximum of 100, the value doubles as the percent shown.
        /// </summary>
        public int max_step = 1;
        /// <summary>
        /// Milliseconds slept per bar increment; going from 30 to 80 blocks for 50 × 50 = 2500 ms
        /// in total, with DoEvents between steps.
        /// </summary>
        public int sleep = 50;

        /// <summary>
        /// Null until Load, Shown or timer stage 0 fills it; Shown overwrites it whenever the API
        /// returns a link, and the others fetch only while it is still null.
        /// </summary>
        string remoteFilePath = null;
        string zipName = "dropoff_setup.zip";
        string msiName = "dropoff_setup.msi";
        /// <summary>
        /// Load deletes any existing copy, so the setup.exe launched at the end can only come from
        /// the extracted archive.
        /// </summary>
        string exeName = "setup.exe";

        public frmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prefixes each log line with day/month and time to the millisecond, then a newline so the
        /// next call starts on its own line.
        /// </summary>
        public void AppendText(string message)
        {
            string datetime = DateTime.Now.ToString("dd/MM HH:mm:ss.fff");
            txtProgress.AppendText(datetime + " : " + message + Environment.NewLine);
        }

        /// <summary>
        /// The endpoint comes from the getLinkDropoff appSetting, falling back to a built-in
        /// address when the key is absent. It posts a fixed JSON body and returns the raw response
        /// text. On any exception it logs the error and returns an empty string, which Json.NET
        /// deserializes to null, so callers treat it as "no link".
        /// </summary>
        private string GetLinkDownload()
        {
            try
            {
                string endpoint = System.Configuration.ConfigurationManager.AppSettings["getLinkDropoff"] ?? "https://pos.courier.example/poswebapi/pos/getLinkDropoff";
                string body = @"{""req"": {""info"": {""branch_id"": ""TEST""}}}";

                APIHelper api = new APIHelper();
                return api.WebApiHelper(endpoint, body, "POST");

            }
            catch(Exception ex)
            {
                AppendText("Error: " + ex.Message);
                return string.Empty;
            }
            
        }

        /// <summary>
        /// The parameter localPath hides the field. The file is always saved as dropoff_setup.zip
        /// whatever the URL names it; the name taken from the URL is only logged. Any failure shows
        /// a message box and returns false, including a null remoteFilePath, since the Uri
        /// constructor throws on null.
        /// </summary>
        private bool DownloadFile(string remoteFilePath, string localPath)
        {
            try
            {

                string datetime = DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss.fff");
                txtProgress.AppendText(datetime + " : " + "Starting downloading update..." + Environment.NewLine);

                string localFilePath = localPath + "\\" + zipName;
                AppendText("กำลังตรวจสอบไฟล์ติดตั้งสำหรับดาวน์โหลดจาก -> " + remoteFilePath);

                Uri uri = new Uri(remoteFilePath);
                // GetLeftPart(Path) drops the query and fragment, so ".../files/pkg.zip?v=2"
                // yields a short name of "pkg.zip".
                string filename = uri.GetLeftPart(UriPartial.Path);
                string shortname = Path.GetFileName(filename);
                AppendText("ไฟล์ติดตั้ง -> " + shortname);
                Application.DoEvents();

                AppendText("กำลังดาวน์โหลดไฟล์ -> " + localFilePath);

                using (WebClient client = new WebClient())
                {
                    // Synchronous: the window is frozen until the whole file has arrived, and an
                    // existing file at the target path is overwritten.
                    client.DownloadFile(remoteFilePath, localFilePath);
                }


                AppendText("ดาวน์โหลดสำเร็จ");
                Application.DoEvents();

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error:" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// zipPath arrives as a folder and the zip name is appended. ExtractToDirectory throws if
        /// any entry's target file already exists, which is why Load deletes leftover setup files
        /// first; the error is shown and false is returned.
        /// </summary>
        private bool ExtractFile(string zipPath, string extractPath)
        {
            try
            {
                zipPath = zipPath + "\\" + zipName;
                AppendText("เริ่มต้นแตกไฟล์ -> dropoff_setup.zip");
                Application.DoEvents();
                ZipFile.ExtractToDirectory(zipPath, extractPath);
                AppendText("แตกไฟล์สำหรับติดตั้งสำเร็จ");
                Application.DoEvents();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message, "ข้อผิดพลาด", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Makes its own API call; it returns null when the call failed, the response did not
        /// deserialize, or the download link is empty.
        /// </summary>
        private string getDownloadFilePath()
        {
            string jsonDropoffLink = GetLinkDownload();
            DropoffModel.resGetLinkModel linkModelResult = JsonConvert.DeserializeObject<DropoffModel.resGetLinkModel>(jsonDropoffLink);
            if (linkModelResult != null && !string.IsNullOrEmpty(linkModelResult.dropoff_version_download))
            {
                return linkModelResult.dropoff_version_download;
            }

            return null;
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            string version = Application.ProductVersion;
            version = version.Substring(0, version.LastIndexOf("."));
            lblVersionProgram.Text = "V" + version;

            string localFilePath = localPath + "\\" + zipName;
            string newLocalFilePath = localPath + "\\" + msiName;
            string localsetupExePath = localPath + "\\" + exeName;

            // Stale files are removed so extraction does not collide with existing names and an
            // old setup.exe is never launched.
            if (File.Exists(localFilePath))
            {
                AppendText("ลบไฟล์ติดตั้ง dropoff_setup.zip -> " + localFilePath);
                Application.DoEvents();
                File.Delete(localFilePath);
                AppendText("ลบไฟล์ติดตั้งสำเร็จ");
                Application.DoEvents();
            }
            if (File.Exists(newLocalFilePath))
            {
                AppendText("ลบไฟล์ติดตั้ง dropoff_setup.msi -> " + newLocalFilePath);
                Application.DoEvents();
                File.Delete(newLocalFilePath);
                AppendText("ลบไฟล์ติดตั้งสำเร็จ");
                Application.DoEvents();
            }
            if (File.Exists(localsetupExePath))
            {
                AppendText("ลบไฟล์ติดตั้ง setup.exe -> " + localsetupExePath);
                Application.DoEvents();
                File.Delete(localsetupExePath);
                AppendText("ลบไฟล์ติดตั้งสำเร็จ");
                Application.DoEvents();
            }

            // The field starts null, so this fetch runs on the first load.
            if (remoteFilePath == null)
            {
                remoteFilePath = getDownloadFilePath();
            }

        }

        /// <summary>
        /// Calls the API again independently of Load. Only when a version is returned does it
        /// update the label, animate to 5, take the download link (if any) and animate to 10, then
        /// animate to 20. With no version nothing changes, and stage 0 relies on whatever link Load
        /// fetched.
        /// </summary>
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            string jsonDropoffLink = GetLinkDownload();
            DropoffModel.resGetLinkModel linkModelResult = JsonConvert.DeserializeObject<DropoffModel.resGetLinkModel>(jsonDropoffLink);
            if (linkModelResult != null && !string.IsNullOrEmpty(linkModelResult.dropoff_version))
            {
                lblVersion.Text = "V" + linkModelResult.dropoff_version;
                lblStatus.Text = "Initialize...";
                max_step = 5;
                while (ProgressBar1.Value < max_step)
                {
                    System.Threading.Thread.Sleep(sleep);
                    ProgressBar1.Value++;
                    lblPercent.Text = ProgressBar1.Value.ToString() + "%";
                    Application.DoEvents();
                }
                
                if (!string.IsNullOrEmpty(linkModelResult.dropoff_version_download))
                {
                    remoteFilePath = linkModelResult.dropoff_version_download;
                    lblStatus.Text = "Get Auto Link Download...";
                    max_step = 10;
                    while (ProgressBar1.Value < max_step)
                    {
                        System.Threading.Thread.Sleep(sleep);
                        ProgressBar1.Value++;
                        lblPercent.Text = ProgressBar1.Value.ToString() + "%";
                        Application.DoEvents();
                    }
                }

                lblStatus.Text = "Initialize...";
                max_step = 20;
                while (ProgressBar1.Value < max_step)
                {
                    System.Threading.Thread.Sleep(sleep);
                    ProgressBar1.Value++;
                    lblPercent.Text = ProgressBar1.Value.ToString() + "%";
                    Application.DoEvents();
                }
            }

        }

        /// <summary>
        /// Stops the timer first so no further tick is queued while the blocking work below runs.
        /// The stage number is parsed from the Tag string, which the designer initializes to "0".
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            string localsetupExePath = localPath + "\\" + exeName;
            timer1.Enabled = false;

            int step = int.Parse(timer1.Tag.ToString());

            if (step == 0)
            {
                lblStatus.Text = "Downloading...";
                max_step = 30;
                while (ProgressBar1.Value < max_step)
                {
                    System.Threading.Thread.Sleep(sleep);
                    ProgressBar1.Value++;
                    lblPercent.Text = ProgressBar1.Value.ToString() + "%";
                    Application.DoEvents();
                }

                // Last chance to obtain the link if neither Load nor Shown got one; a null here
                // makes DownloadFile fail and the app exit.
                if (remoteFilePath == null)
                {
                    remoteFilePath = getDownloadFilePath();
                }

                bool result = DownloadFile(remoteFilePath, localPath);

                if (result)
                {
                    lblStatus.Text = "Downloading...";
                    max_step = 80;
                    while (ProgressBar1.Value < max_step)
                    {
                        System.Threading.Thread.Sleep(sleep);
                        ProgressBar1.Value++;
                        lblPercent.Text = ProgressBar1.Value.ToString() + "%";
                        Application.DoEvents();
                    }

                    // Moves to the extract stage; the next tick fires one interval (1000 ms)
                    // later.
                    timer1.Tag = "1";
                    timer1.Enabled = true;
                    timer1.Start();
                }
                else
                {
                    DialogResult res = MessageBox.Show("ไม่สามารถดาวน์โหลดไฟล์ติดตั้ง Dropoff ได้", "ข้อผิดพลาด", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // An OK-only message box returns OK when dismissed, so the application exits
                    // after a failed download.
                    if (res == DialogResult.OK)
                        Application.Exit();

                }

            }
            else if (step == 1)
            {
                lblStatus.Text = "Extracting File...";
                max_step = 90;
                while (ProgressBar1.Value < max_step)
                {
                    System.Threading.Thread.Sleep(sleep);
                    ProgressBar1.Value++;
                    lblPercent.Text = ProgressBar1.Value.ToString() + "%";
                    Application.DoEvents();
                }

                // Extracts into the same folder that holds the zip.
                bool result = ExtractFile(localPath, localPath);

                if (result)
                {
                    lblStatus.Text = "Extracting File...";
                    max_step = 95;
                    while (ProgressBar1.Value < max_step)
                    {
                        System.Threading.Thread.Sleep(sleep);
                        ProgressBar1.Value++;
                        lblPercent.Text = ProgressBar1.Value.ToString() + "%";
                        Application.DoEvents();
                    }

                    timer1.Tag = "2";
                    timer1.Enabled = true;
                    timer1.Start();
                }
                else
                {
                    DialogResult res = MessageBox.Show("ไม่สามารถแตกไฟล์เพื่อเตรียมการติดตั้ง Dropoff ได้", "ประมวลผล", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    
                    if (res == DialogResult.OK)
                        Application.Exit();
                }

            }
            else
            {
                // Reached for any stage other than 0 or 1. It fills the bar to 100, parks the
                // timer at stage "3" and, once the user confirms, starts setup.exe before exiting.
                AppendText("เริ่มทำการติดตั้งโปรแกรม");
                lblStatus.Text = "Download Successful.";
                max_step = 100;
                while (ProgressBar1.Value <  max_step)
                {
                    System.Threading.Thread.Sleep(sleep);
                    ProgressBar1.Value++;
                    lblPercent.Text = ProgressBar1.Value.ToString() + "%";
                    Application.DoEvents();
                }
                timer1.Stop();
                timer1.Tag = "3";
                timer1.Enabled = false;
                DialogResult res = MessageBox.Show("ดาวน์โหลด Dropoff เวอร์ชันใหม่เรียบร้อยแล้ว \r\nกรุณากดปุ่ม OK เพื่อเริ่มการติดตั้ง", "ดาวน์โหลดสำเร็จ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (res == DialogResult.OK)
                    Process.Start(localsetupExePath);

                Application.Exit();
            }
        }

        private void PnExit_DoubleClick(object sender, EventArgs e)
        {
            // The form has no border, hence no close button. This transparent panel in the
            // top-right area is the only exit shown, and Environment.Exit ends the process at
            // once, even during a stage.
            Environment.Exit(0);
        }
    }
}
