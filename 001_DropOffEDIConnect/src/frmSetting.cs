/*
 * A settings screen with two tabs. The configuration tab loads INI values and feature flags into
 * its controls and writes them back on Save. The tool tab looks up consignments and receipts and
 * marks SIP. On load, the JalratroGo feature flag picks server or serverless mode, which decides
 * whether the database group and the queue box are shown and whether gvDetail gets a SIP button
 * column. CheckConfig fills the controls, decrypting user and password, and btnDatabaseSave_Click
 * writes them back, updates feature settings for the branch in txtBranch and exits the
 * application. Tool-tab searches go to clsDatabase in server mode and to the serverless
 * GetConsignment/GetReceipt calls otherwise, each clearing the three grids first through dgvClear.
 */
using DropOff_EDI_Connect.Extension;
using DropOff_EDI_Connect.Log;
using System;
using System.Windows.Forms;
using System.Reflection;
using DropOff_EDI_Connect.Common;
using System.IO;
using System.Drawing.Printing;
using DropOff_EDI_Connect.Models;
using System.Drawing;
using DropOff_EDI_Connect.Models.Serverless.Table;
using DropOff_EDI_Connect.Models.Feature;
using DropOff_EDI_Connect.Extension.Serverless;

namespace DropOff_EDI_Connect
{
    public partial class frmSetting : Form
    {
        private static readonly ILogService _logger = new Log.FileLogService(MethodInfo.GetCurrentMethod().DeclaringType); //เรียกครั่งเดียวใช้ตลอดทั้ง class
        /// <summary>
        /// Passed to components.Dispose in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TabControl tabControl1;
        private TabPage tabDatabase;
        private TabPage tabTool;
        private TextBox txtDatabase;
        private Label label1;
        private Label label3;
        private TextBox txtPassword;
        private Label label2;
        private TextBox txtUser;
        private Button btnDatabaseSave;
        private OpenFileDialog openFileDialog1;
        private Panel panel1;
        private Button btnClose;
        private Label labelHead;
        private TextBox txtServer;
        private Label label4;
        private ComboBox comboPrinterB;
        /// <summary>
        /// Its text is stored under PRINTER/Receipt, and comboPrinterB's under PRINTER/Barcode;
        /// both are DropDownList combos, so only names already in the list can be selected.
        /// </summary>
        private ComboBox comboPrinterQ;
        private Label label5;
        private Label label6;
        private DataGridView gvCon;
        /// <summary>
        /// In server mode, frmSetting_Load adds a SIP button column to gvDetail before any data is
        /// bound, which gvDetail_CellContentClick expects at column index 0.
        /// </summary>
        private DataGridView gvSIPSOP;
        private DataGridView gvDetail;
        private Label labelB;
        private Label labelQ;
        private Button btnSearchCon;
        private TextBox txtSearch;
        private Label label9;
        private Button btnSearchDetail;
        private TextBox txtReceivedNo;
        private Label label8;
        private Label label11;
        private GroupBox groupBox1;
        /// <summary>
        /// This box and the other designer-hidden boxes (RTSP_03/04/05, LINE pay, Fast, Easy, Bsd,
        /// KF) are still read in CheckConfig and saved in btnDatabaseSave_Click, so their INI
        /// values carry through a save unchanged unless the code sets them.
        /// </summary>
        private CheckBox checkBoxRTSP_FAM;
        private CheckBox checkBoxAdsLINEPay;
        private CheckBox checkBoxRTSP_05;
        private CheckBox checkBoxRTSP_04;
        private CheckBox checkBoxRTSP_03;
        private Label label12;
        /// <summary>
        /// Holds the UseAds/uAdsTimer value as typed; txtAdsTimer_KeyPress limits keystrokes to
        /// digits and control keys.
        /// </summary>
        private TextBox txtAdsTimer;
        private Label label13;
        private Label btType;
        private CheckBox checkBoxFast;
        private CheckBox checkBoxEasy;
        private Label label16;
        private CheckBox checkBoxReprint;
        private CheckBox checkBoxJalratroClub;
        private CheckBox checkBoxDropoff;
        private CheckBox checkboxBsd;
        private GroupBox gbPrinter;
        private GroupBox gbServer;
        private GroupBox gbBranch;
        private Label label7;
        /// <summary>
        /// The same text is saved as BRANCH/BranchId and used as the branch key for every
        /// UpdateFeatureSettings call on save.
        /// </summary>
        private TextBox txtBranch;
        /// <summary>
        /// Exactly one of rdbServer and rdbServerless is kept checked; it decides which branch of
        /// btnDatabaseSave_Click runs.
        /// </summary>
        private RadioButton rdbServerless;
        private RadioButton rdbServer;
        /// <summary>
        /// Shown only in serverless mode; its state comes from the QueueServerless flag on load and
        /// is written back only when saving in serverless mode.
        /// </summary>
        private CheckBox checkBoxQueue;
        private CheckBox checkBoxELabel;
        private CheckBox checkBoxKF;
        private CheckBox checkBoxSCL;
        private CheckBox checkBoxMore5;
        private CheckBox checkBoxLess5;
        private CheckBox checkBoxBanner;

        /// <summary>
        /// No settings are read here; all loading from the INI and feature flags happens in
        /// frmSetting_Load, after the controls exist.
        /// </summary>
        public frmSetting()
        {
            InitializeComponent();
            
        }

        private void frmSetting_Load(object sender, EventArgs e)
        {
            // A failure anywhere in the outer try is logged as Fatal with End, and End is then
            // logged again after the catch, so a failed load shows two End entries.
            _logger.Info(MethodInfo.GetCurrentMethod().Name + "|Start");
            try
            {
                // The form drops its border and fills its container maximized; btnClose starts
                // hidden because the database tab is the one shown first.
                this.FormBorderStyle = FormBorderStyle.None;
                this.Dock = DockStyle.Fill;
                this.WindowState = FormWindowState.Maximized;
                this.Activate();
                btnClose.Hide();
                // The two language flags are checked in turn, so if both are true the Thai heading
                // wins; if neither is true, the designer's Thai text stays.
                if (clsGlobals.L_En == true)
                {
                    labelHead.Text = "Parameter Setup :";
                }
                if (clsGlobals.L_Th == true)
                {
                    labelHead.Text = "การตั้งค่า :";
                }
                // Any exception from opening clsDatabase or from GetProfile is discarded, so an
                // unreachable database does not stop the form from loading.
                try
                {
                    using (clsDatabase l_clsDatabase = new clsDatabase())
                    {
                        l_clsDatabase.GetProfile();
                        rdbServer.Checked = true;
                    }
                }
                catch
                {
                }

                // The JalratroGo feature flag, not the profile check above, decides which radio
                // button starts checked.
                this.rdbServer.Checked = !Extension.FeatureSettingExtensions.FeatureActive(FeatureNames.JalratroGo);
                this.rdbServerless.Checked = Extension.FeatureSettingExtensions.FeatureActive(FeatureNames.JalratroGo);
                // FeatureActive is queried again for each use; each call is a separate lookup of
                // the JalratroGo flag.
                if (Extension.FeatureSettingExtensions.FeatureActive(FeatureNames.JalratroGo))
                {
                    gbServer.Visible = false;
                    checkBoxQueue.Visible = true;
                    checkBoxQueue.Checked = Extension.FeatureSettingExtensions.FeatureActive(FeatureNames.QueueServerless);
                   
                }
                else
                {
                    gbServer.Visible = true;
                    checkBoxQueue.Visible = false;

                    // The button column is created only on the server path, so in serverless mode
                    // gvDetail has no SIP button and column 0 holds ConsignmentNo.
                    DataGridViewButtonColumn clm = new DataGridViewButtonColumn();
                    clm.UseColumnTextForButtonValue = true;
                    clm.Text = "SIP";
                    clm.Name = "SIP";
                    gvDetail.Columns.Add(clm);
                }

                // Printers must be in the combo lists before CheckConfig sets their Text, because
                // a DropDownList combo can only select a name already present; a matching name
                // also raises SelectedIndexChanged and updates the online label.
                getPrinterName();
                CheckConfig();

            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, MethodInfo.GetCurrentMethod().Name + "()");
                _logger.Info(MethodInfo.GetCurrentMethod().Name + "|End");
            }
            _logger.Info(MethodInfo.GetCurrentMethod().Name + "|End");
        }

        /// <summary>
        /// Closes the instance held in GlobalsForm.vfrmSetting, not necessarily this one, and then
        /// opens the home form inside frmMain.panelMain.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            _logger.Info(MethodInfo.GetCurrentMethod().Name + "|Start");
            GlobalsForm.vfrmSetting.Close();
            GlobalsForm.frmHomeOpen(frmMain.panelMain);
            _logger.Info(MethodInfo.GetCurrentMethod().Name + "|End");
        }
        /// <summary>
        /// Copies every setting from the INI into the controls. It runs on load and again from
        /// tabControl1_Selecting, so any unsaved edits on the database tab are overwritten each
        /// time it runs.
        /// </summary>
        private void CheckConfig()
        {
            _logger.Info(MethodInfo.GetCurrentMethod().Name + "|Start");
            clsIniHelper inifile = new clsIniHelper();

            try
            {
                // The four DATABASE values are read first but shown last, after all checkboxes and
                // combos are filled.
                string strServer = inifile.ReadIniString("DATABASE", "ServerIP");
                string strDatabaseName = inifile.ReadIniString("DATABASE", "DatabaseName");
                string strPassword = inifile.ReadIniString("DATABASE", "Password");
                string strUserID = inifile.ReadIniString("DATABASE", "UserID");

                // Each flag is converted with StringToBoolean; the save writes them with
                // bool.ToString, as "True" or "False", which is the form these reads get back.
                checkBoxReprint.Checked = ExtensionMethod.StringToBoolean(inifile.ReadIniString("UseFORM", "uReprint"));
                checkBoxFast.Checked = ExtensionMethod.StringToBoolean(inifile.ReadIniString("UseFORM", "uFastlane"));
                checkBoxEasy.Checked = ExtensionMethod.StringToBoolean(inifile.ReadIniString("UseFORM", "uEasyShip"));
                checkBoxJalratroClub.Checked = ExtensionMethod.StringToBoolean(inifile.ReadIniString("UseFORM", "uJalratroClub"));
                checkBoxDropoff.Checked = ExtensionMethod.StringToBoolean(inifile.ReadIniString("UseFORM", "uDropoff"));
                checkboxBsd.Checked = ExtensionMethod.StringToBoolean(inifile.ReadIniString("UseFORM", "uBsd"));
                checkBoxAdsLINEPay.Checked = ExtensionMethod.StringToBoolean(inifile.ReadIniString("UseAds", "uAdsLINEPay"));
                checkBoxRTSP_FAM.Checked = ExtensionMethod.StringToBoolean(inifile.ReadIniString("UseAds", "uAdsRTSPFAM"));
                checkBoxRTSP_03.Checked = ExtensionMethod.StringToBoolean(inifile.ReadIniString("UseAds", "uAds03"));
                checkBoxRTSP_04.Checked = ExtensionMethod.StringToBoolean(inifile.ReadIniString("UseAds", "uAds04"));
                checkBoxRTSP_05.Checked = ExtensionMethod.StringToBoolean(inifile.ReadIniString("UseAds", "uAds05"));
                // These six reads pass "True" as a third argument to ReadIniString, a fallback the
                // other reads do not supply, so these boxes can start checked on an INI that lacks
                // the key.
                checkBoxELabel.Checked = ExtensionMethod.StringToBoolean(inifile.ReadIniString("UseFORM", "uELabel","True"));
                checkBoxLess5.Checked = ExtensionMethod.StringToBoolean(inifile.ReadIniString("UseFORM", "uLess5Box", "True"));
                checkBoxMore5.Checked = ExtensionMethod.StringToBoolean(inifile.ReadIniString("UseFORM", "uMore5Box", "True"));
                checkBoxSCL.Checked = ExtensionMethod.StringToBoolean(inifile.ReadIniString("UseFORM", "uSCL", "True"));
                checkBoxKF.Checked = ExtensionMethod.StringToBoolean(inifile.ReadIniString("UseFORM", "uKF", "True"));
                checkBoxBanner.Checked = ExtensionMethod.StringToBoolean(inifile.ReadIniString("UseAds", "uAdsBanner", "True"));
                txtAdsTimer.Text = inifile.ReadIniString("UseAds", "uAdsTimer");
                // Setting Text on the DropDownList combo selects the entry only if that printer is
                // installed; otherwise nothing is selected and the status label keeps its previous
                // text.
                comboPrinterQ.Text = inifile.ReadIniString("PRINTER", "Receipt");
                comboPrinterB.Text = inifile.ReadIniString("PRINTER", "Barcode");
                txtBranch.Text = inifile.ReadIniString("BRANCH", "BranchId");

                txtServer.Text = strServer;
                txtDatabase.Text = strDatabaseName;
                // User and password are stored encrypted with EncryptExtension.passphrase, the
                // reverse of btnDatabaseSave_Click; if Decrypt throws, the fields set above keep
                // their new values and the catch below logs the error.
                txtPassword.Text = DropOff_EDI_Connect.Extension.EncryptExtension.Decrypt(strPassword, EncryptExtension.passphrase);
                txtUser.Text = DropOff_EDI_Connect.Extension.EncryptExtension.Decrypt(strUserID, EncryptExtension.passphrase);

            }
            catch (Exception ex)
            {
                // The catch reads ServerIP and DatabaseName from the INI again only to include
                // them in the Fatal message.
                _logger.Fatal(ex, "Error: Open safemode for config database, ServerIP: " + inifile.ReadIniString("DATABASE", "ServerIP") + ", DatabaseName: " + inifile.ReadIniString("DATABASE", "DatabaseName"));
                _logger.Fatal(ex, MethodInfo.GetCurrentMethod().Name + "()");
                _logger.Info(MethodInfo.GetCurrentMethod().Name + "|End");
            }
            _logger.Info(MethodInfo.GetCurrentMethod().Name + "|End");
        }
        /// <summary>
        /// Saves all settings and then ends the application. Server mode writes database
        /// credentials, the encrypted connection string and the log path; both modes write the
        /// JalratroGo flag for txtBranch, and the printer, form, ads, branch and banner keys are
        /// written in either mode.
        /// </summary>
        private void btnDatabaseSave_Click(object sender, EventArgs e)
        {
            _logger.Info(MethodInfo.GetCurrentMethod().Name + "|Start");
            // Logs both radio states, e.g. "Setting server True : serverless False" for server
            // mode.
            _logger.Info(string.Format("Setting server {0} : serverless {1}", rdbServer.Checked, rdbServerless.Checked));
            clsIniHelper l_IniFile = new clsIniHelper();
            if (rdbServer.Checked)
            {
                string serverIp = txtServer.Text;
                string databaseName = txtDatabase.Text;
                string password = txtPassword.Text;
                string userId = txtUser.Text;

                // Encrypted with the same passphrase CheckConfig uses to decrypt, so the two
                // methods must change together.
                password = EncryptExtension.Encrypt(password, EncryptExtension.passphrase);
                userId = EncryptExtension.Encrypt(userId, EncryptExtension.passphrase);

                l_IniFile.IniWriteValue("DATABASE", "ServerIP", serverIp);
                l_IniFile.IniWriteValue("DATABASE", "DatabaseName", databaseName);
                l_IniFile.IniWriteValue("DATABASE", "Password", password);
                l_IniFile.IniWriteValue("DATABASE", "UserID", userId);
                // Writing FALSE to SAFEMODE/CONFIG_DB records that the database settings have now
                // been saved.
                l_IniFile.IniWriteValue("SAFEMODE", "CONFIG_DB", "FALSE");

                //Write on appSetting for Connection String
                MasterData.Database l_Database = clsConfigHelper.read_database_config();
                // The connection string is built from what read_database_config returns, after the
                // INI writes above; with server "srv01", database "dbA", user "u" and password "p"
                // it becomes "Data Source=srv01;Initial catalog=dbA;Persist Security
                // Info=True;User ID=u;Password=p;".
                string l_pattern = "Data Source={0};Initial catalog={1};Persist Security Info=True;User ID={2};Password={3};";
                string l_connectionstring = String.Format(l_pattern, l_Database.serverIp, l_Database.databaseName, l_Database.userId, l_Database.password);
                // The whole string goes through AES_encrypt, a different call from the Encrypt
                // used for the INI fields, before being stored as the DbStringCon app setting.
                string encryptedConnectionString = EncryptExtension.AES_encrypt(l_connectionstring);
                clsConfigHelper.UpdateSetting("DbStringCon", encryptedConnectionString);

                //Write on appSetting for Log Path
                Boolean l_LogSafemode = false;
                try
                {
                    // An empty CONFIG_LOG means false; Boolean.Parse accepts "TRUE" or "true"
                    // regardless of case, and any other text throws and is caught below as false.
                    string l_SafeMode = l_IniFile.ReadIniString("SAFEMODE", "CONFIG_LOG");
                    if (l_SafeMode != "")
                    {
                        l_LogSafemode = Boolean.Parse(l_SafeMode);
                    }
                    else
                    {
                        l_LogSafemode = false;
                    }
                }
                catch (Exception ex)
                {
                    _logger.Fatal(ex, "Error: Open safemode for config database, ServerIP: " + serverIp + ", DatabaseName: " + databaseName);
                    _logger.Fatal(ex, MethodInfo.GetCurrentMethod().Name + "()");
                    _logger.Info(MethodInfo.GetCurrentMethod().Name + "|End");
                    l_LogSafemode = false;
                }
                if (l_LogSafemode)
                {
                    // The log path becomes the current working directory, and CONFIG_LOG is reset
                    // to FALSE so this happens only on the first save with the flag set.
                    clsConfigHelper.UpdateSetting("LogPath", Directory.GetCurrentDirectory());
                    l_IniFile.IniWriteValue("SAFEMODE", "CONFIG_LOG", "FALSE");
                }

                // Server mode turns JalratroGo off for the branch typed in the box, the same text
                // saved as BranchId below. QueueServerless is written only in serverless mode, so
                // switching to server keeps its last value.
                Bussiness.Feature.FeatureService.UpdateFeatureSettings(txtBranch.Text, FeatureNames.JalratroGo, false);
            }
            else
            {
                // Serverless mode turns JalratroGo on for the typed branch and stores the queue
                // box as QueueServerless; no DATABASE keys or connection string are written on
                // this path.
                Bussiness.Feature.FeatureService.UpdateFeatureSettings(txtBranch.Text, FeatureNames.JalratroGo, true);
                Bussiness.Feature.FeatureService.UpdateFeatureSettings(txtBranch.Text, FeatureNames.QueueServerless, checkBoxQueue.Checked);
            }
            //write PRINTER
            l_IniFile.IniWriteValue("PRINTER", "Receipt", comboPrinterQ.Text);
            // These writes run in both modes, after the mode-specific block.
            l_IniFile.IniWriteValue("PRINTER", "Barcode", comboPrinterB.Text);

            //Write USE FORM
            l_IniFile.IniWriteValue("UseFORM", "uReprint", checkBoxReprint.Checked.ToString());
            // Booleans are written as "True"/"False", including those of hidden checkboxes.
            l_IniFile.IniWriteValue("UseFORM", "uFastlane", checkBoxFast.Checked.ToString());
            l_IniFile.IniWriteValue("UseFORM", "uEasyShip", checkBoxEasy.Checked.ToString());
            l_IniFile.IniWriteValue("UseFORM", "uJalratroClub", checkBoxJalratroClub.Checked.ToString());
            l_IniFile.IniWriteValue("UseFORM", "uDropoff", checkBoxDropoff.Checked.ToString());
            l_IniFile.IniWriteValue("UseFORM", "uBsd", checkboxBsd.Checked.ToString());

            //Write USE Ads
            l_IniFile.IniWriteValue("UseAds", "uAdsLINEPay", checkBoxAdsLINEPay.Checked.ToString());
            l_IniFile.IniWriteValue("UseAds", "uAdsRTSPFAM", checkBoxRTSP_FAM.Checked.ToString());
            l_IniFile.IniWriteValue("UseAds", "uAds03", checkBoxRTSP_03.Checked.ToString());
            l_IniFile.IniWriteValue("UseAds", "uAds04", checkBoxRTSP_04.Checked.ToString());
            l_IniFile.IniWriteValue("UseAds", "uAds05", checkBoxRTSP_05.Checked.ToString());
            // The timer text is saved as typed, which may be empty because KeyPress allows
            // Backspace.
            l_IniFile.IniWriteValue("UseAds", "uAdsTimer", txtAdsTimer.Text);

            //Write BRANCH
            l_IniFile.IniWriteValue("BRANCH", "BranchId", txtBranch.Text);

            //Write ELABEL
            l_IniFile.IniWriteValue("UseFORM", "uELabel", checkBoxELabel.Checked.ToString());

            // uLess5Box, uMore5Box, uSCL and uKF are the same keys CheckConfig reads with the
            // "True" fallback.
            l_IniFile.IniWriteValue("UseFORM", "uLess5Box", checkBoxLess5.Checked.ToString());

            l_IniFile.IniWriteValue("UseFORM", "uMore5Box", checkBoxMore5.Checked.ToString());

            l_IniFile.IniWriteValue("UseFORM", "uSCL", checkBoxSCL.Checked.ToString());

            l_IniFile.IniWriteValue("UseFORM", "uKF", checkBoxKF.Checked.ToString());

            //Write Banner Active
            l_IniFile.IniWriteValue("UseAds", "uAdsBanner", checkBoxBanner.Checked.ToString());

            // The Thai warning is shown before anything closes; the application exits only after
            // the user presses OK.
            MessageBox.Show("โปรแกรมจะปิด และเปิดใหม่อีกครั้ง", "SETUP Setting", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            // Closes each MDI child whose reference differs from this form's Parent before
            // exiting.
            foreach (Form childForm in MdiChildren)
            {
                if (childForm != this.Parent)
                {
                    childForm.Close();
                }
            }
            // Application.Exit closes the forms and returns, so the End log line below still runs.
            Application.Exit();
            _logger.Info(MethodInfo.GetCurrentMethod().Name + "|End");
        }

        /// <summary>
        /// When the database tab is the selected one, every field is reloaded from the INI,
        /// replacing unsaved edits. btnClose is shown only on the tool page, "tabTool".
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            _logger.Info(MethodInfo.GetCurrentMethod().Name + "|Start");
            if (tabControl1.SelectedTab == tabControl1.TabPages["tabDatabase"])
            {
                btnClose.Hide();
                CheckConfig();
            }
            else if (tabControl1.SelectedTab == tabControl1.TabPages["tabTool"])
            {
                btnClose.Show();
            }

            _logger.Info(MethodInfo.GetCurrentMethod().Name + "|End");
        }

        /// <summary>
        /// Adds every installed printer to both combos; it is called once on load, so calling it
        /// again would add duplicates.
        /// </summary>
        private void getPrinterName()
        {
            _logger.Info(MethodInfo.GetCurrentMethod().Name + "|Start");
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                comboPrinterQ.Items.Add(printer);
                comboPrinterB.Items.Add(printer);
            }
            _logger.Info(MethodInfo.GetCurrentMethod().Name + "|End");
        }

        /// <summary>
        /// Whenever a queue printer is picked, including when CheckConfig sets its Text, labelQ
        /// shows "WorkOffline" or "Printer Online" from PrinterExtensions.CheckOnline.
        /// </summary>
        private void comboPrinterQ_SelectedIndexChanged(object sender, EventArgs e)
        {
            _logger.Info(MethodInfo.GetCurrentMethod().Name + "|Start");
            String printerName = comboPrinterQ.Text;
            if (!DropOff_EDI_Connect.Extension.PrinterExtensions.CheckOnline((printerName)))
            {
                labelQ.Text = "WorkOffline";
            }
            else
            {
                labelQ.Text = "Printer Online";
            }
            _logger.Info(MethodInfo.GetCurrentMethod().Name + "|End");
        }

        /// <summary>
        /// Same as the queue combo, for the barcode printer and labelB.
        /// </summary>
        private void comboPrinterB_SelectedIndexChanged(object sender, EventArgs e)
        {
            _logger.Info(MethodInfo.GetCurrentMethod().Name + "|Start");
            String printerName = comboPrinterB.Text;
            if (!DropOff_EDI_Connect.Extension.PrinterExtensions.CheckOnline((printerName)))
            {
                labelB.Text = "WorkOffline";
            }
            else
            {
                labelB.Text = "Printer Online";
            }
            _logger.Info(MethodInfo.GetCurrentMethod().Name + "|End");
        }

        /// <summary>
        /// Searches by the label in txtSearch. Server mode queries clsDatabase and writes the found
        /// receipt number back into txtReceivedNo; serverless mode goes through GetDataServerless.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            _logger.Info(MethodInfo.GetCurrentMethod().Name + "|Start");
            // The grids are cleared first so that bound data from an earlier search is dropped and
            // serverless rows can be added by hand.
            this.dgvClear();
            // Starts empty and is filled by searchCon through the ref parameter; it stays empty
            // when no receipt is found.
            string ReceiveNO = "";

            if (!Extension.FeatureSettingExtensions.FeatureActive(FeatureNames.JalratroGo))
            {
                using (clsDatabase l_clsDatabase = new clsDatabase())
                {
                    gvCon.DataSource = l_clsDatabase.searchCon(txtSearch.Text, ref ReceiveNO);
                    txtReceivedNo.Text = ReceiveNO;
                    // searchRecieve matches both arguments against Received_No, so the label is
                    // not passed: the detail grid lists the whole receipt, or nothing when no
                    // receipt was found (an empty filter would list every receipt).
                    gvDetail.DataSource = ReceiveNO == "" ? null : l_clsDatabase.searchRecieve(ReceiveNO, "");
                    // The SIP/SOP grid is filtered by both the found receipt number and the label
                    // text.
                    gvSIPSOP.DataSource = l_clsDatabase.searchSIPSOP(ReceiveNO, txtSearch.Text);
                }
            }
            else
            {
                // The receipt box is passed too, so if it already holds a number, both the
                // consignment lookup and the receipt lookup run and their rows end up in the same
                // grids.
                GetDataServerless(txtSearch.Text.Trim(), txtReceivedNo.Text.Trim());
            }

            _logger.Info(MethodInfo.GetCurrentMethod().Name + "|End");
        }

        /// <summary>
        /// Fills the three grids by hand from serverless responses. The consignment block and the
        /// receipt block run independently and both only append rows, so the caller must call
        /// dgvClear first; setting ColumnCount on a grid that still has a DataSource is not
        /// allowed.
        /// </summary>
        private void GetDataServerless(string consigment, string receivedNo)
        {
            // A blank or whitespace-only consignment skips this block without any message.
            if (!string.IsNullOrWhiteSpace(consigment))
            {
                DropOff_EDI_Connect.Models.Serverless.ResGetConsignment consignmentRespone = GetConsignmentExtension.GetConsignment(consigment, true);
                // A null response, a null status, or any status code other than the strings "200"
                // or "201" leaves the grids empty, with nothing shown or logged.
                if (consignmentRespone != null)
                    if (consignmentRespone.status != null)
                        if (consignmentRespone.status.statusCode == "200" || consignmentRespone.status.statusCode == "201")
                        {
                            // Columns are created by count and named here rather than bound, so
                            // their order must match the Rows.Add arguments below.
                            gvCon.ColumnCount = 7;
                            gvCon.Columns[0].Name = "Received_No";
                            gvCon.Columns[1].Name = "ConsignmentNo";
                            gvCon.Columns[2].Name = "QTY";
                            gvCon.Columns[3].Name = "PostalCode";
                            gvCon.Columns[4].Name = "Recepient_Name";
                            gvCon.Columns[5].Name = "Sender_Name";
                            gvCon.Columns[6].Name = "Recepient_Mobile";
                            // One summary row per consignment; TotPkg is turned into text for the
                            // QTY column.
                            gvCon.Rows.Add(
                               consignmentRespone.shipmentDropOff.ReceivedNo,
                               consignmentRespone.shipmentDropOff.ConsignmentNo,
                               consignmentRespone.shipmentDropOff.TotPkg.ToString(),
                               consignmentRespone.shipmentDropOff.RecipientZipcode,
                               consignmentRespone.shipmentDropOff.RecipientName,
                               consignmentRespone.shipmentDropOff.SenderName,
                               consignmentRespone.shipmentDropOff.RecipientMobile1
                               );
                            gvCon.Refresh();

                            gvDetail.ColumnCount = 4;
                            gvDetail.Columns[0].Name = "ConsignmentNo";
                            gvDetail.Columns[1].Name = "Recepient_Name";
                            gvDetail.Columns[2].Name = "Recepient_Mobile";
                            gvDetail.Columns[3].Name = "ScanSIP";
                            // One gvDetail row per package, repeating the consignment's number,
                            // name and mobile; a consignment with 3 packages gives 1 gvCon row and
                            // 3 rows in each of gvDetail and gvSIPSOP.
                            foreach (TbShipmentDropOffPackage item in consignmentRespone.shipmentDropOffPackages)
                            {
                                gvDetail.Rows.Add(
                                 consignmentRespone.shipmentDropOff.ConsignmentNo,
                                 consignmentRespone.shipmentDropOff.RecipientName,
                                 consignmentRespone.shipmentDropOff.RecipientMobile1,
                                 item.ScanSip
                                 );
                                gvDetail.Refresh();
                            }

                            gvSIPSOP.ColumnCount = 6;
                            gvSIPSOP.Columns[0].Name = "ConsignmentNo";
                            gvSIPSOP.Columns[1].Name = "Pkg_No";
                            gvSIPSOP.Columns[2].Name = "SIP";
                            gvSIPSOP.Columns[3].Name = "ScanSIPDate";
                            gvSIPSOP.Columns[4].Name = "SOP";
                            gvSIPSOP.Columns[5].Name = "SOPDate";

                            // The SOP and SOPDate columns are filled from ScanPup and ScanPupDate.
                            foreach (TbShipmentDropOffPackage item in consignmentRespone.shipmentDropOffPackages)
                            {
                                gvSIPSOP.Rows.Add(
                                 item.ConsignmentNo,
                                 item.PackageNo,
                                 item.ScanSip,
                                 item.ScanSipDate,
                                 item.ScanPup,
                                 item.ScanPupDate
                                 );
                                gvSIPSOP.Refresh();
                            }
                        }
            }

            // Runs after the consignment block, so a receipt that contains the searched
            // consignment lists that consignment twice.
            if (!string.IsNullOrWhiteSpace(receivedNo))
            {
                DropOff_EDI_Connect.Models.Serverless.ResGetReceipt receiptRespone = GetReceiptExtension.GetReceipt(receivedNo);
                if (receiptRespone != null)
                    if (receiptRespone.status != null)
                        if (receiptRespone.status.statusCode == "200" || receiptRespone.status.statusCode == "201")
                        {
                            // Makes one GetConsignment call per receipt line; a line whose lookup
                            // fails or has a non-200/201 status is skipped and the remaining lines
                            // are still added.
                            foreach (TbReceivedDropOffDetail receiptDetail in receiptRespone.receiptDetail)
                            {
                                DropOff_EDI_Connect.Models.Serverless.ResGetConsignment consignmentRespone = GetConsignmentExtension.GetConsignment(receiptDetail.ConsignmentNo, true);
                                if (consignmentRespone != null)
                                    if (consignmentRespone.status != null)
                                        if (consignmentRespone.status.statusCode == "200" || consignmentRespone.status.statusCode == "201")
                                        {
                                            // Setting the same ColumnCount again keeps rows added
                                            // by earlier lines, so the grids build up across the
                                            // loop.
                                            gvCon.ColumnCount = 7;
                                            gvCon.Columns[0].Name = "Received_No";
                                            gvCon.Columns[1].Name = "ConsignmentNo";
                                            gvCon.Columns[2].Name = "QTY";
                                            gvCon.Columns[3].Name = "PostalCode";
                                            gvCon.Columns[4].Name = "Recepient_Name";
                                            gvCon.Columns[5].Name = "Sender_Name";
                                            gvCon.Columns[6].Name = "Recepient_Mobile";
                                            gvCon.Rows.Add(
                                               consignmentRespone.shipmentDropOff.ReceivedNo,
                                               consignmentRespone.shipmentDropOff.ConsignmentNo,
                                               consignmentRespone.shipmentDropOff.TotPkg.ToString(),
                                               consignmentRespone.shipmentDropOff.RecipientZipcode,
                                               consignmentRespone.shipmentDropOff.RecipientName,
                                               consignmentRespone.shipmentDropOff.SenderName,
                                               consignmentRespone.shipmentDropOff.RecipientMobile1
                                               );
                                            gvCon.Refresh();

                                            gvDetail.ColumnCount = 4;
                                            gvDetail.Columns[0].Name = "ConsignmentNo";
                                            gvDetail.Columns[1].Name = "Recepient_Name";
                                            gvDetail.Columns[2].Name = "Recepient_Mobile";
                                            gvDetail.Columns[3].Name = "ScanSIP";
                                            foreach (TbShipmentDropOffPackage item in consignmentRespone.shipmentDropOffPackages)
                                            {
                                                gvDetail.Rows.Add(
                                                 consignmentRespone.shipmentDropOff.ConsignmentNo,
                                                 consignmentRespone.shipmentDropOff.RecipientName,
                                                 consignmentRespone.shipmentDropOff.RecipientMobile1,
                                                 item.ScanSip
                                                 );
                                                gvDetail.Refresh();
                                            }

                                            gvSIPSOP.ColumnCount = 6;
                                            gvSIPSOP.Columns[0].Name = "ConsignmentNo";
                                            gvSIPSOP.Columns[1].Name = "Pkg_No";
                                            gvSIPSOP.Columns[2].Name = "SIP";
                                            gvSIPSOP.Columns[3].Name = "ScanSIPDate";
                                            gvSIPSOP.Columns[4].Name = "SOP";
                                            gvSIPSOP.Columns[5].Name = "SOPDate";

                                            foreach (TbShipmentDropOffPackage item in consignmentRespone.shipmentDropOffPackages)
                                            {
                                                gvSIPSOP.Rows.Add(
                                                 item.ConsignmentNo,
                                                 item.PackageNo,
                                                 item.ScanSip,
                                                 item.ScanSipDate,
                                                 item.ScanPup,
                                                 item.ScanPupDate
                                                 );
                                                gvSIPSOP.Refresh();
                                            }
                                        }
                            }
                        }
            }
        }

        /// <summary>
        /// DataSource is cleared before Rows.Clear because a data-bound grid does not allow its
        /// rows to be cleared; the designer button column in gvDetail is not a row and is kept.
        /// </summary>
        private void dgvClear()
        {
            _logger.Info(MethodInfo.GetCurrentMethod().Name + "|Start");
            gvCon.DataSource = null;
            gvDetail.DataSource = null;
            gvSIPSOP.DataSource = null;
            gvCon.Rows.Clear();
            gvDetail.Rows.Clear();
            gvSIPSOP.Rows.Clear();
            _logger.Info(MethodInfo.GetCurrentMethod().Name + "|End");
        }

        /// <summary>
        /// Searches by the receipt number in txtReceivedNo. In server mode, searchCon may update
        /// ReceiveNO through ref, but the detail and SIP/SOP queries use the box text unchanged,
        /// and the box itself is not updated.
        /// </summary>
        private void btnSearchDetail_Click(object sender, EventArgs e)
        {
            _logger.Info(MethodInfo.GetCurrentMethod().Name + "|Start");
            this.dgvClear();
            string ReceiveNO = txtReceivedNo.Text;
            if (!Extension.FeatureSettingExtensions.FeatureActive(FeatureNames.JalratroGo))
            {
                using (clsDatabase l_clsDatabase = new clsDatabase())
                {
                    gvCon.DataSource = l_clsDatabase.searchCon(txtSearch.Text, ref ReceiveNO);
                    gvDetail.DataSource = l_clsDatabase.searchRecieve(txtReceivedNo.Text, "");
                    gvSIPSOP.DataSource = l_clsDatabase.searchSIPSOP(txtReceivedNo.Text, txtSearch.Text);
                }
            }
            else
            {
                GetDataServerless(txtSearch.Text.Trim(), txtReceivedNo.Text.Trim());
            }
            _logger.Info(MethodInfo.GetCurrentMethod().Name + "|End");
        }

        /// <summary>
        /// Handles the SIP button in server mode. It passes the value in cell 1, the first bound
        /// column after the button, to SIP_SETTING, and on success re-runs the three queries so the
        /// grids show the new state.
        /// </summary>
        private void gvDetail_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            _logger.Info(MethodInfo.GetCurrentMethod().Name + "|Start");
            // Only the button column at index 0 acts; in serverless mode there is no button and
            // the feature check below also stops it.
            if (e.ColumnIndex == 0)
            {
                if (gvDetail.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                {
                    if (!Extension.FeatureSettingExtensions.FeatureActive(FeatureNames.JalratroGo))
                    {
                        using (clsDatabase l_clsDatabase = new clsDatabase())
                        {
                            // Cells[1].Value is converted to text with ToString here and again for
                            // the log and message lines.
                            if (l_clsDatabase.SIP_SETTING(gvDetail.Rows[e.RowIndex].Cells[1].Value.ToString()))
                            {
                                _logger.Info(string.Format("{0}|บันทึก SIP {1} Complete", MethodInfo.GetCurrentMethod().Name, gvDetail.Rows[e.RowIndex].Cells[1].Value));
                                MessageBox.Show("บันทึก SIP " + gvDetail.Rows[e.RowIndex].Cells[1].Value.ToString() + " Complete ");
                                // The refresh reads the receipt number from txtReceivedNo, so it
                                // shows the receipt currently in that box.
                                this.dgvClear();
                                string ReceiveNO = txtReceivedNo.Text;
                                gvCon.DataSource = l_clsDatabase.searchCon(txtSearch.Text, ref ReceiveNO);
                                gvDetail.DataSource = l_clsDatabase.searchRecieve(ReceiveNO, "");
                                gvSIPSOP.DataSource = l_clsDatabase.searchSIPSOP(ReceiveNO, txtSearch.Text);
                            }
                            else
                            {
                                _logger.Error(MethodInfo.GetCurrentMethod().Name + "|บันทึก Error");
                                MessageBox.Show("บันทึก Error ");
                            }
                        }
                    }
                }
            }
            _logger.Info(MethodInfo.GetCurrentMethod().Name + "|End");
        }

        /// <summary>
        /// Marks any key that is neither a control character nor a digit as handled, so it is not
        /// typed; Backspace still works because it counts as a control character.
        /// </summary>
        private void txtAdsTimer_KeyPress(object sender, KeyPressEventArgs e)
        {
            _logger.Info(MethodInfo.GetCurrentMethod().Name + "|Start");
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
            _logger.Info(MethodInfo.GetCurrentMethod().Name + "|End");
        }

        /// <summary>
        /// A click normally leaves rdbServer checked, which shows the database group; the else path
        /// re-checks it if neither radio ended up checked. checkBoxQueue visibility is not changed
        /// here, only on load.
        /// </summary>
        private void rdbServer_Click(object sender, EventArgs e)
        {
            _logger.Info(MethodInfo.GetCurrentMethod().Name + "|Start");
            if (rdbServer.Checked)
            {
                gbServer.Visible = true;
            }
            else
            {
                if (!rdbServerless.Checked)
                    rdbServer.Checked = true;
            }
            _logger.Info(MethodInfo.GetCurrentMethod().Name + "|End");
        }

        /// <summary>
        /// Mirror of rdbServer_Click: hides the database group, since the serverless save path
        /// writes no database credentials.
        /// </summary>
        private void rdbServerless_Click(object sender, EventArgs e)
        {
            _logger.Info(MethodInfo.GetCurrentMethod().Name + "|Start");
            if (rdbServerless.Checked)
            {
                gbServer.Visible = false;
            }
            else
            {
                if (!rdbServer.Checked)
                    rdbServerless.Checked = true;
            }
            _logger.Info(MethodInfo.GetCurrentMethod().Name + "|End");
        }

        /// <summary>
        /// Releases the container's components, if any, then lets Form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. It wires Load, Selecting, both radio Click handlers, both combo
        /// SelectedIndexChanged handlers, the Save, close and search buttons and the gvDetail cell
        /// click. It masks both txtUser and txtPassword and gives txtAdsTimer a starting "10",
        /// which CheckConfig then replaces with the INI value.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetting));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabDatabase = new System.Windows.Forms.TabPage();
            this.rdbServerless = new System.Windows.Forms.RadioButton();
            this.rdbServer = new System.Windows.Forms.RadioButton();
            this.gbBranch = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtBranch = new System.Windows.Forms.TextBox();
            this.gbServer = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDatabase = new System.Windows.Forms.TextBox();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.gbPrinter = new System.Windows.Forms.GroupBox();
            this.comboPrinterQ = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.labelB = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelQ = new System.Windows.Forms.Label();
            this.comboPrinterB = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxBanner = new System.Windows.Forms.CheckBox();
            this.checkBoxELabel = new System.Windows.Forms.CheckBox();
            this.checkBoxKF = new System.Windows.Forms.CheckBox();
            this.checkBoxSCL = new System.Windows.Forms.CheckBox();
            this.checkBoxMore5 = new System.Windows.Forms.CheckBox();
            this.checkBoxLess5 = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.checkboxBsd = new System.Windows.Forms.CheckBox();
            this.btType = new System.Windows.Forms.Label();
            this.checkBoxDropoff = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.checkBoxJalratroClub = new System.Windows.Forms.CheckBox();
            this.checkBoxQueue = new System.Windows.Forms.CheckBox();
            this.checkBoxReprint = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.checkBoxFast = new System.Windows.Forms.CheckBox();
            this.checkBoxEasy = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtAdsTimer = new System.Windows.Forms.TextBox();
            this.checkBoxRTSP_05 = new System.Windows.Forms.CheckBox();
            this.checkBoxRTSP_04 = new System.Windows.Forms.CheckBox();
            this.checkBoxRTSP_03 = new System.Windows.Forms.CheckBox();
            this.checkBoxRTSP_FAM = new System.Windows.Forms.CheckBox();
            this.checkBoxAdsLINEPay = new System.Windows.Forms.CheckBox();
            this.btnDatabaseSave = new System.Windows.Forms.Button();
            this.tabTool = new System.Windows.Forms.TabPage();
            this.label9 = new System.Windows.Forms.Label();
            this.btnSearchDetail = new System.Windows.Forms.Button();
            this.txtReceivedNo = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btnSearchCon = new System.Windows.Forms.Button();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.gvSIPSOP = new System.Windows.Forms.DataGridView();
            this.gvDetail = new System.Windows.Forms.DataGridView();
            this.gvCon = new System.Windows.Forms.DataGridView();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.labelHead = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabDatabase.SuspendLayout();
            this.gbBranch.SuspendLayout();
            this.gbServer.SuspendLayout();
            this.gbPrinter.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabTool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvSIPSOP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCon)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tabControl1.Controls.Add(this.tabDatabase);
            this.tabControl1.Controls.Add(this.tabTool);
            this.tabControl1.Location = new System.Drawing.Point(12, 71);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(985, 623);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            // 
            // tabDatabase
            // 
            this.tabDatabase.Controls.Add(this.rdbServerless);
            this.tabDatabase.Controls.Add(this.rdbServer);
            this.tabDatabase.Controls.Add(this.gbBranch);
            this.tabDatabase.Controls.Add(this.gbServer);
            this.tabDatabase.Controls.Add(this.gbPrinter);
            this.tabDatabase.Controls.Add(this.groupBox1);
            this.tabDatabase.Controls.Add(this.btnDatabaseSave);
            this.tabDatabase.Location = new System.Drawing.Point(4, 22);
            this.tabDatabase.Name = "tabDatabase";
            this.tabDatabase.Padding = new System.Windows.Forms.Padding(3);
            this.tabDatabase.Size = new System.Drawing.Size(977, 597);
            this.tabDatabase.TabIndex = 0;
            this.tabDatabase.Text = "Database";
            this.tabDatabase.UseVisualStyleBackColor = true;
            // 
            // rdbServerless
            // 
            this.rdbServerless.AutoSize = true;
            this.rdbServerless.Location = new System.Drawing.Point(80, 9);
            this.rdbServerless.Name = "rdbServerless";
            this.rdbServerless.Size = new System.Drawing.Size(74, 17);
            this.rdbServerless.TabIndex = 26;
            this.rdbServerless.TabStop = true;
            this.rdbServerless.Text = "Serverless";
            this.rdbServerless.UseVisualStyleBackColor = true;
            this.rdbServerless.Click += new System.EventHandler(this.rdbServerless_Click);
            // 
            // rdbServer
            // 
            this.rdbServer.AutoSize = true;
            this.rdbServer.Location = new System.Drawing.Point(6, 9);
            this.rdbServer.Name = "rdbServer";
            this.rdbServer.Size = new System.Drawing.Size(56, 17);
            this.rdbServer.TabIndex = 25;
            this.rdbServer.TabStop = true;
            this.rdbServer.Text = "Server";
            this.rdbServer.UseVisualStyleBackColor = true;
            this.rdbServer.Click += new System.EventHandler(this.rdbServer_Click);
            // 
            // gbBranch
            // 
            this.gbBranch.Controls.Add(this.label7);
            this.gbBranch.Controls.Add(this.txtBranch);
            this.gbBranch.Location = new System.Drawing.Point(6, 439);
            this.gbBranch.Name = "gbBranch";
            this.gbBranch.Size = new System.Drawing.Size(513, 58);
            this.gbBranch.TabIndex = 24;
            this.gbBranch.TabStop = false;
            this.gbBranch.Text = "Branch";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(4, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 18);
            this.label7.TabIndex = 7;
            this.label7.Text = "BranchID";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBranch
            // 
            this.txtBranch.Location = new System.Drawing.Point(69, 19);
            this.txtBranch.Name = "txtBranch";
            this.txtBranch.Size = new System.Drawing.Size(90, 20);
            this.txtBranch.TabIndex = 8;
            // 
            // gbServer
            // 
            this.gbServer.Controls.Add(this.label4);
            this.gbServer.Controls.Add(this.label1);
            this.gbServer.Controls.Add(this.txtDatabase);
            this.gbServer.Controls.Add(this.txtServer);
            this.gbServer.Controls.Add(this.txtUser);
            this.gbServer.Controls.Add(this.label2);
            this.gbServer.Controls.Add(this.txtPassword);
            this.gbServer.Controls.Add(this.label3);
            this.gbServer.Location = new System.Drawing.Point(6, 32);
            this.gbServer.Name = "gbServer";
            this.gbServer.Size = new System.Drawing.Size(513, 137);
            this.gbServer.TabIndex = 23;
            this.gbServer.TabStop = false;
            this.gbServer.Text = "Server";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(3, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 18);
            this.label4.TabIndex = 7;
            this.label4.Text = "Server";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(4, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Database";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDatabase
            // 
            this.txtDatabase.Location = new System.Drawing.Point(69, 39);
            this.txtDatabase.Name = "txtDatabase";
            this.txtDatabase.Size = new System.Drawing.Size(350, 20);
            this.txtDatabase.TabIndex = 1;
            // 
            // txtServer
            // 
            this.txtServer.Location = new System.Drawing.Point(69, 14);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(350, 20);
            this.txtServer.TabIndex = 8;
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(69, 62);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(350, 20);
            this.txtUser.TabIndex = 2;
            this.txtUser.UseSystemPasswordChar = true;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(4, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "User Name";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(69, 88);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(350, 20);
            this.txtPassword.TabIndex = 4;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 91);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Password";
            // 
            // gbPrinter
            // 
            this.gbPrinter.Controls.Add(this.comboPrinterQ);
            this.gbPrinter.Controls.Add(this.label6);
            this.gbPrinter.Controls.Add(this.labelB);
            this.gbPrinter.Controls.Add(this.label5);
            this.gbPrinter.Controls.Add(this.labelQ);
            this.gbPrinter.Controls.Add(this.comboPrinterB);
            this.gbPrinter.Location = new System.Drawing.Point(6, 175);
            this.gbPrinter.Name = "gbPrinter";
            this.gbPrinter.Size = new System.Drawing.Size(513, 82);
            this.gbPrinter.TabIndex = 22;
            this.gbPrinter.TabStop = false;
            this.gbPrinter.Text = "Printer";
            // 
            // comboPrinterQ
            // 
            this.comboPrinterQ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPrinterQ.FormattingEnabled = true;
            this.comboPrinterQ.Location = new System.Drawing.Point(69, 19);
            this.comboPrinterQ.Name = "comboPrinterQ";
            this.comboPrinterQ.Size = new System.Drawing.Size(350, 21);
            this.comboPrinterQ.TabIndex = 11;
            this.comboPrinterQ.SelectedIndexChanged += new System.EventHandler(this.comboPrinterQ_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(-8, 41);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 20);
            this.label6.TabIndex = 9;
            this.label6.Text = "Barcode";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelB
            // 
            this.labelB.AutoSize = true;
            this.labelB.Location = new System.Drawing.Point(425, 46);
            this.labelB.Name = "labelB";
            this.labelB.Size = new System.Drawing.Size(10, 13);
            this.labelB.TabIndex = 16;
            this.labelB.Text = "-";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(-8, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 18);
            this.label5.TabIndex = 10;
            this.label5.Text = "Queue";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelQ
            // 
            this.labelQ.AutoSize = true;
            this.labelQ.Location = new System.Drawing.Point(425, 22);
            this.labelQ.Name = "labelQ";
            this.labelQ.Size = new System.Drawing.Size(10, 13);
            this.labelQ.TabIndex = 15;
            this.labelQ.Text = "-";
            // 
            // comboPrinterB
            // 
            this.comboPrinterB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPrinterB.FormattingEnabled = true;
            this.comboPrinterB.Location = new System.Drawing.Point(69, 43);
            this.comboPrinterB.Name = "comboPrinterB";
            this.comboPrinterB.Size = new System.Drawing.Size(350, 21);
            this.comboPrinterB.TabIndex = 12;
            this.comboPrinterB.SelectedIndexChanged += new System.EventHandler(this.comboPrinterB_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxBanner);
            this.groupBox1.Controls.Add(this.checkBoxELabel);
            this.groupBox1.Controls.Add(this.checkBoxKF);
            this.groupBox1.Controls.Add(this.checkBoxSCL);
            this.groupBox1.Controls.Add(this.checkBoxMore5);
            this.groupBox1.Controls.Add(this.checkBoxLess5);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.checkboxBsd);
            this.groupBox1.Controls.Add(this.btType);
            this.groupBox1.Controls.Add(this.checkBoxDropoff);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.checkBoxJalratroClub);
            this.groupBox1.Controls.Add(this.checkBoxQueue);
            this.groupBox1.Controls.Add(this.checkBoxReprint);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.checkBoxFast);
            this.groupBox1.Controls.Add(this.checkBoxEasy);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.txtAdsTimer);
            this.groupBox1.Controls.Add(this.checkBoxRTSP_05);
            this.groupBox1.Controls.Add(this.checkBoxRTSP_04);
            this.groupBox1.Controls.Add(this.checkBoxRTSP_03);
            this.groupBox1.Controls.Add(this.checkBoxRTSP_FAM);
            this.groupBox1.Controls.Add(this.checkBoxAdsLINEPay);
            this.groupBox1.Location = new System.Drawing.Point(6, 263);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(513, 170);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            // 
            // checkBoxBanner
            // 
            this.checkBoxBanner.AutoSize = true;
            this.checkBoxBanner.Location = new System.Drawing.Point(74, 49);
            this.checkBoxBanner.Name = "checkBoxBanner";
            this.checkBoxBanner.Size = new System.Drawing.Size(60, 17);
            this.checkBoxBanner.TabIndex = 39;
            this.checkBoxBanner.Text = "Banner";
            this.checkBoxBanner.UseVisualStyleBackColor = true;
            // 
            // checkBoxELabel
            // 
            this.checkBoxELabel.AutoSize = true;
            this.checkBoxELabel.Location = new System.Drawing.Point(74, 81);
            this.checkBoxELabel.Name = "checkBoxELabel";
            this.checkBoxELabel.Size = new System.Drawing.Size(62, 17);
            this.checkBoxELabel.TabIndex = 38;
            this.checkBoxELabel.Text = "E-Label";
            this.checkBoxELabel.UseVisualStyleBackColor = true;
            // 
            // checkBoxKF
            // 
            this.checkBoxKF.AutoSize = true;
            this.checkBoxKF.Location = new System.Drawing.Point(208, 104);
            this.checkBoxKF.Name = "checkBoxKF";
            this.checkBoxKF.Size = new System.Drawing.Size(79, 17);
            this.checkBoxKF.TabIndex = 37;
            this.checkBoxKF.Text = "DRABENEX Friend";
            this.checkBoxKF.UseVisualStyleBackColor = true;
            this.checkBoxKF.Visible = false;
            // 
            // checkBoxSCL
            // 
            this.checkBoxSCL.AutoSize = true;
            this.checkBoxSCL.Location = new System.Drawing.Point(138, 104);
            this.checkBoxSCL.Name = "checkBoxSCL";
            this.checkBoxSCL.Size = new System.Drawing.Size(46, 17);
            this.checkBoxSCL.TabIndex = 36;
            this.checkBoxSCL.Text = "SCL";
            this.checkBoxSCL.UseVisualStyleBackColor = true;
            // 
            // checkBoxMore5
            // 
            this.checkBoxMore5.AutoSize = true;
            this.checkBoxMore5.Location = new System.Drawing.Point(283, 81);
            this.checkBoxMore5.Name = "checkBoxMore5";
            this.checkBoxMore5.Size = new System.Drawing.Size(64, 17);
            this.checkBoxMore5.TabIndex = 35;
            this.checkBoxMore5.Text = "6 Boxes";
            this.checkBoxMore5.UseVisualStyleBackColor = true;
            // 
            // checkBoxLess5
            // 
            this.checkBoxLess5.AutoSize = true;
            this.checkBoxLess5.Location = new System.Drawing.Point(208, 81);
            this.checkBoxLess5.Name = "checkBoxLess5";
            this.checkBoxLess5.Size = new System.Drawing.Size(73, 17);
            this.checkBoxLess5.TabIndex = 34;
            this.checkBoxLess5.Text = "1-5 Boxes";
            this.checkBoxLess5.UseVisualStyleBackColor = true;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(5, 136);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(60, 20);
            this.label16.TabIndex = 29;
            this.label16.Text = "Menu";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkboxBsd
            // 
            this.checkboxBsd.AutoSize = true;
            this.checkboxBsd.Location = new System.Drawing.Point(473, 10);
            this.checkboxBsd.Name = "checkboxBsd";
            this.checkboxBsd.Size = new System.Drawing.Size(48, 17);
            this.checkboxBsd.TabIndex = 33;
            this.checkboxBsd.Text = "BSD";
            this.checkboxBsd.UseVisualStyleBackColor = true;
            this.checkboxBsd.Visible = false;
            // 
            // btType
            // 
            this.btType.Location = new System.Drawing.Point(5, 78);
            this.btType.Name = "btType";
            this.btType.Size = new System.Drawing.Size(60, 20);
            this.btType.TabIndex = 27;
            this.btType.Text = "Type";
            this.btType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBoxDropoff
            // 
            this.checkBoxDropoff.AutoSize = true;
            this.checkBoxDropoff.Location = new System.Drawing.Point(74, 104);
            this.checkBoxDropoff.Name = "checkBoxDropoff";
            this.checkBoxDropoff.Size = new System.Drawing.Size(61, 17);
            this.checkBoxDropoff.TabIndex = 32;
            this.checkBoxDropoff.Text = "Dropoff";
            this.checkBoxDropoff.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(8, 17);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(60, 20);
            this.label12.TabIndex = 22;
            this.label12.Text = "Time Delay";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBoxJalratroClub
            // 
            this.checkBoxJalratroClub.AutoSize = true;
            this.checkBoxJalratroClub.Location = new System.Drawing.Point(138, 81);
            this.checkBoxJalratroClub.Name = "checkBoxJalratroClub";
            this.checkBoxJalratroClub.Size = new System.Drawing.Size(71, 17);
            this.checkBoxJalratroClub.TabIndex = 31;
            this.checkBoxJalratroClub.Text = "DRABENEX Club";
            this.checkBoxJalratroClub.UseVisualStyleBackColor = true;
            // 
            // checkBoxQueue
            // 
            this.checkBoxQueue.AutoSize = true;
            this.checkBoxQueue.Location = new System.Drawing.Point(145, 137);
            this.checkBoxQueue.Name = "checkBoxQueue";
            this.checkBoxQueue.Size = new System.Drawing.Size(58, 17);
            this.checkBoxQueue.TabIndex = 30;
            this.checkBoxQueue.Text = "Queue";
            this.checkBoxQueue.UseVisualStyleBackColor = true;
            // 
            // checkBoxReprint
            // 
            this.checkBoxReprint.AutoSize = true;
            this.checkBoxReprint.Location = new System.Drawing.Point(74, 136);
            this.checkBoxReprint.Name = "checkBoxReprint";
            this.checkBoxReprint.Size = new System.Drawing.Size(60, 17);
            this.checkBoxReprint.TabIndex = 30;
            this.checkBoxReprint.Text = "Reprint";
            this.checkBoxReprint.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 46);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 20);
            this.label11.TabIndex = 19;
            this.label11.Text = "Ads";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBoxFast
            // 
            this.checkBoxFast.AutoSize = true;
            this.checkBoxFast.Location = new System.Drawing.Point(473, 10);
            this.checkBoxFast.Name = "checkBoxFast";
            this.checkBoxFast.Size = new System.Drawing.Size(70, 17);
            this.checkBoxFast.TabIndex = 29;
            this.checkBoxFast.Text = "FastLane";
            this.checkBoxFast.UseVisualStyleBackColor = true;
            this.checkBoxFast.Visible = false;
            // 
            // checkBoxEasy
            // 
            this.checkBoxEasy.AutoSize = true;
            this.checkBoxEasy.Location = new System.Drawing.Point(473, 10);
            this.checkBoxEasy.Name = "checkBoxEasy";
            this.checkBoxEasy.Size = new System.Drawing.Size(70, 17);
            this.checkBoxEasy.TabIndex = 28;
            this.checkBoxEasy.Text = "EasyShip";
            this.checkBoxEasy.UseVisualStyleBackColor = true;
            this.checkBoxEasy.Visible = false;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(126, 16);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(33, 20);
            this.label13.TabIndex = 25;
            this.label13.Text = "sec";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAdsTimer
            // 
            this.txtAdsTimer.Location = new System.Drawing.Point(69, 16);
            this.txtAdsTimer.Name = "txtAdsTimer";
            this.txtAdsTimer.Size = new System.Drawing.Size(56, 20);
            this.txtAdsTimer.TabIndex = 23;
            this.txtAdsTimer.Text = "10";
            this.txtAdsTimer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAdsTimer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAdsTimer_KeyPress);
            // 
            // checkBoxRTSP_05
            // 
            this.checkBoxRTSP_05.AutoSize = true;
            this.checkBoxRTSP_05.Location = new System.Drawing.Point(473, 33);
            this.checkBoxRTSP_05.Name = "checkBoxRTSP_05";
            this.checkBoxRTSP_05.Size = new System.Drawing.Size(59, 17);
            this.checkBoxRTSP_05.TabIndex = 24;
            this.checkBoxRTSP_05.Text = "Ads 05";
            this.checkBoxRTSP_05.UseVisualStyleBackColor = true;
            this.checkBoxRTSP_05.Visible = false;
            // 
            // checkBoxRTSP_04
            // 
            this.checkBoxRTSP_04.AutoSize = true;
            this.checkBoxRTSP_04.Location = new System.Drawing.Point(473, 33);
            this.checkBoxRTSP_04.Name = "checkBoxRTSP_04";
            this.checkBoxRTSP_04.Size = new System.Drawing.Size(59, 17);
            this.checkBoxRTSP_04.TabIndex = 23;
            this.checkBoxRTSP_04.Text = "Ads 04";
            this.checkBoxRTSP_04.UseVisualStyleBackColor = true;
            this.checkBoxRTSP_04.Visible = false;
            // 
            // checkBoxRTSP_03
            // 
            this.checkBoxRTSP_03.AutoSize = true;
            this.checkBoxRTSP_03.Location = new System.Drawing.Point(473, 33);
            this.checkBoxRTSP_03.Name = "checkBoxRTSP_03";
            this.checkBoxRTSP_03.Size = new System.Drawing.Size(59, 17);
            this.checkBoxRTSP_03.TabIndex = 22;
            this.checkBoxRTSP_03.Text = "Ads 03";
            this.checkBoxRTSP_03.UseVisualStyleBackColor = true;
            this.checkBoxRTSP_03.Visible = false;
            // 
            // checkBoxRTSP_FAM
            // 
            this.checkBoxRTSP_FAM.AutoSize = true;
            this.checkBoxRTSP_FAM.Location = new System.Drawing.Point(473, 33);
            this.checkBoxRTSP_FAM.Name = "checkBoxRTSP_FAM";
            this.checkBoxRTSP_FAM.Size = new System.Drawing.Size(79, 17);
            this.checkBoxRTSP_FAM.TabIndex = 21;
            this.checkBoxRTSP_FAM.Text = "Family Mart";
            this.checkBoxRTSP_FAM.UseVisualStyleBackColor = true;
            this.checkBoxRTSP_FAM.Visible = false;
            // 
            // checkBoxAdsLINEPay
            // 
            this.checkBoxAdsLINEPay.AutoSize = true;
            this.checkBoxAdsLINEPay.Location = new System.Drawing.Point(474, 33);
            this.checkBoxAdsLINEPay.Name = "checkBoxAdsLINEPay";
            this.checkBoxAdsLINEPay.Size = new System.Drawing.Size(68, 17);
            this.checkBoxAdsLINEPay.TabIndex = 20;
            this.checkBoxAdsLINEPay.Text = "LINEPay";
            this.checkBoxAdsLINEPay.UseVisualStyleBackColor = true;
            this.checkBoxAdsLINEPay.Visible = false;
            // 
            // btnDatabaseSave
            // 
            this.btnDatabaseSave.Location = new System.Drawing.Point(354, 502);
            this.btnDatabaseSave.Name = "btnDatabaseSave";
            this.btnDatabaseSave.Size = new System.Drawing.Size(75, 23);
            this.btnDatabaseSave.TabIndex = 6;
            this.btnDatabaseSave.Text = "Save";
            this.btnDatabaseSave.UseVisualStyleBackColor = true;
            this.btnDatabaseSave.Click += new System.EventHandler(this.btnDatabaseSave_Click);
            // 
            // tabTool
            // 
            this.tabTool.Controls.Add(this.label9);
            this.tabTool.Controls.Add(this.btnSearchDetail);
            this.tabTool.Controls.Add(this.txtReceivedNo);
            this.tabTool.Controls.Add(this.label8);
            this.tabTool.Controls.Add(this.btnSearchCon);
            this.tabTool.Controls.Add(this.txtSearch);
            this.tabTool.Controls.Add(this.gvSIPSOP);
            this.tabTool.Controls.Add(this.gvDetail);
            this.tabTool.Controls.Add(this.gvCon);
            this.tabTool.Location = new System.Drawing.Point(4, 22);
            this.tabTool.Name = "tabTool";
            this.tabTool.Padding = new System.Windows.Forms.Padding(3);
            this.tabTool.Size = new System.Drawing.Size(977, 597);
            this.tabTool.TabIndex = 1;
            this.tabTool.Text = "แก้ไข";
            this.tabTool.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 148);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(76, 13);
            this.label9.TabIndex = 16;
            this.label9.Text = "เลขที่ใบนำฝาก";
            // 
            // btnSearchDetail
            // 
            this.btnSearchDetail.Location = new System.Drawing.Point(367, 143);
            this.btnSearchDetail.Name = "btnSearchDetail";
            this.btnSearchDetail.Size = new System.Drawing.Size(66, 23);
            this.btnSearchDetail.TabIndex = 15;
            this.btnSearchDetail.Text = "ค้นหา";
            this.btnSearchDetail.UseVisualStyleBackColor = true;
            this.btnSearchDetail.Click += new System.EventHandler(this.btnSearchDetail_Click);
            // 
            // txtReceivedNo
            // 
            this.txtReceivedNo.Location = new System.Drawing.Point(83, 145);
            this.txtReceivedNo.Name = "txtReceivedNo";
            this.txtReceivedNo.Size = new System.Drawing.Size(278, 20);
            this.txtReceivedNo.TabIndex = 14;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 31);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(33, 13);
            this.label8.TabIndex = 13;
            this.label8.Text = "Label";
            // 
            // btnSearchCon
            // 
            this.btnSearchCon.Location = new System.Drawing.Point(367, 26);
            this.btnSearchCon.Name = "btnSearchCon";
            this.btnSearchCon.Size = new System.Drawing.Size(66, 23);
            this.btnSearchCon.TabIndex = 12;
            this.btnSearchCon.Text = "ค้นหา";
            this.btnSearchCon.UseVisualStyleBackColor = true;
            this.btnSearchCon.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(83, 28);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(278, 20);
            this.txtSearch.TabIndex = 11;
            // 
            // gvSIPSOP
            // 
            this.gvSIPSOP.AllowUserToAddRows = false;
            this.gvSIPSOP.AllowUserToDeleteRows = false;
            this.gvSIPSOP.AllowUserToResizeColumns = false;
            this.gvSIPSOP.AllowUserToResizeRows = false;
            this.gvSIPSOP.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.gvSIPSOP.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.gvSIPSOP.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvSIPSOP.Location = new System.Drawing.Point(495, 168);
            this.gvSIPSOP.MultiSelect = false;
            this.gvSIPSOP.Name = "gvSIPSOP";
            this.gvSIPSOP.ReadOnly = true;
            this.gvSIPSOP.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvSIPSOP.Size = new System.Drawing.Size(476, 377);
            this.gvSIPSOP.TabIndex = 10;
            // 
            // gvDetail
            // 
            this.gvDetail.AllowUserToAddRows = false;
            this.gvDetail.AllowUserToDeleteRows = false;
            this.gvDetail.AllowUserToResizeColumns = false;
            this.gvDetail.AllowUserToResizeRows = false;
            this.gvDetail.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.gvDetail.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.gvDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvDetail.Location = new System.Drawing.Point(9, 168);
            this.gvDetail.MultiSelect = false;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.ReadOnly = true;
            this.gvDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvDetail.Size = new System.Drawing.Size(480, 377);
            this.gvDetail.TabIndex = 9;
            this.gvDetail.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvDetail_CellContentClick);
            // 
            // gvCon
            // 
            this.gvCon.AllowUserToAddRows = false;
            this.gvCon.AllowUserToResizeColumns = false;
            this.gvCon.AllowUserToResizeRows = false;
            this.gvCon.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.gvCon.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.gvCon.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvCon.Location = new System.Drawing.Point(6, 56);
            this.gvCon.MultiSelect = false;
            this.gvCon.Name = "gvCon";
            this.gvCon.ReadOnly = true;
            this.gvCon.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvCon.Size = new System.Drawing.Size(965, 68);
            this.gvCon.TabIndex = 8;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.labelHead);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1012, 70);
            this.panel1.TabIndex = 10;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnClose.BackgroundImage = global::DropOff_EDI_Connect.Properties.Resources._2_01;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(15, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(60, 60);
            this.btnClose.TabIndex = 10;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // labelHead
            // 
            this.labelHead.AutoSize = true;
            this.labelHead.Font = new System.Drawing.Font("Calibri", 24.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHead.ForeColor = System.Drawing.Color.Black;
            this.labelHead.Location = new System.Drawing.Point(82, 11);
            this.labelHead.Name = "labelHead";
            this.labelHead.Size = new System.Drawing.Size(131, 40);
            this.labelHead.TabIndex = 10;
            this.labelHead.Text = "การตั้งค่า :";
            // 
            // frmSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(109)))), ((int)(((byte)(0)))));
            this.ClientSize = new System.Drawing.Size(1012, 730);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Setting";
            this.Load += new System.EventHandler(this.frmSetting_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabDatabase.ResumeLayout(false);
            this.tabDatabase.PerformLayout();
            this.gbBranch.ResumeLayout(false);
            this.gbBranch.PerformLayout();
            this.gbServer.ResumeLayout(false);
            this.gbServer.PerformLayout();
            this.gbPrinter.ResumeLayout(false);
            this.gbPrinter.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabTool.ResumeLayout(false);
            this.tabTool.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvSIPSOP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCon)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }

}
