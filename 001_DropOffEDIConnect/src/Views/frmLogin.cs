/*
 * Guards the staff main menu with one password. CheckPassword picks which password to compare
 * against; it is public and static, so it can be called without this form. Both btnLogin_Click and
 * the Enter key go through it. A match closes this form and opens the main menu in
 * frmMain.panelMain. A miss shows the login-failed message and clears the box, and Back returns to
 * the home screen.
 */
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Const;
using DropOff_EDI_Connect.ErrorEnum;
using DropOff_EDI_Connect.Extension;
using DropOff_EDI_Connect.Extension.Serverless;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.Feature;
using DropOff_EDI_Connect.Models.Serverless;
using System;
using System.Reflection;
using System.Windows.Forms;

namespace DropOff_EDI_Connect.Views
{
    /// <summary>
    /// Staff log-in in front of the main menu. Server mode checks ConstantCenter.AdminPassword,
    /// serverless mode the branch's drop-off password from the server.
    /// </summary>
    public partial class frmLogin : Form
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        public frmLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True when password is the one this branch's mode accepts. An empty entry never passes.
        /// </summary>
        public static bool CheckPassword(string password)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            bool result = false;
            // Null or empty input fails before any server call or comparison.
            if (!string.IsNullOrEmpty(password))
            {
                // The JalratroGo feature switch picks the source: when it is on, the password is
                // fetched for MasterData.sProfile.branchId on every check; when it is off, the
                // fixed ConstantCenter.AdminPassword is used.
                if (FeatureSettingExtensions.FeatureActive(FeatureNames.JalratroGo))
                {
                    ResGetpasswordDropoffModel reply = MasterData.sProfile.branchId.GetPasswordDropoff();
                    // A null reply counts as a failure; the match is exact and case-sensitive, so
                    // "abc" does not pass for "ABC".
                    result = reply != null && reply.password == password;
                }
                else
                {
                    result = password == ConstantCenter.AdminPassword;
                }
            }
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|return: " + result);
            return result;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            if (CheckPassword(txtPassword.Text))
            {
                this.Close();
                GlobalsForm.frmMainMenuOpen(frmMain.panelMain);
            }
            else
            {
                MessageForm.vMessageOK(LoginEnum.LoginFail.First.Name, LoginEnum.LoginFail.Second.Name, LoginEnum.LoginFail.Third.Name, LoginEnum.LoginFail.Head.Name);
                txtPassword.ClearAndFocus();
            }
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
        }

        private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter only runs the same login path; the key press is not marked handled here.
            if (e.KeyChar == (char)13)
            {
                btnLogin_Click(sender, e);
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
            GlobalsForm.frmHomeOpen(frmMain.panelMain);
        }
    }
}
