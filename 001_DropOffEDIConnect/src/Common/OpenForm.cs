/*
 * Chooses which queue form to show inside frmMain.panelMain, based on flags in clsGlobals that
 * must be set before OpenActiveForm runs. When the club flag is on, the number of enabled services
 * (fastlane, easyship, dropoff) selects one of five loyalty form variants. When it is off,
 * fastlane or easyship selects frmQueueOpen, and otherwise frmQueueNFOpen is shown. The class
 * holds no resources, and disposing only sets a flag.
 */
using DropOff_EDI_Connect.Log;
using System;
using System.Reflection;
using Extensions = DropOff_EDI_Connect.Extension.EnumExtension;

namespace DropOff_EDI_Connect.Common
{
    public class OpenForm : IDisposable
    {
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);
        private bool disposedValue = false;

        #region "Constructors"
        public OpenForm()
        {
        }
        #endregion

        #region "Methods"
        /// <summary>
        /// The disposing branch is empty. The flag only makes repeated calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                }
                disposedValue = true;
            }
        }

        /// <summary>
        /// An explicit interface implementation, reachable only through an IDisposable reference or
        /// a using statement.
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void OpenActiveForm()
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");

            if (clsGlobals.uJalratroClub)
            {
                // Counts how many of the three service flags are on, giving a value from 0 to 3.
                int btnEnable = 0;
                btnEnable = clsGlobals.uFastlane ? btnEnable + 1 : btnEnable;
                btnEnable = clsGlobals.uEasyship ? btnEnable + 1 : btnEnable;
                btnEnable = clsGlobals.uDropoff ? btnEnable + 1 : btnEnable;

                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|uJalratroClub: {clsGlobals.uJalratroClub}, btnEnable: {btnEnable}");
                if (btnEnable == 0)
                {

                    GlobalsForm.frmQueueLoyalty2btnOpen(frmMain.panelMain);

                }
                else if (btnEnable == 1)
                {
                    GlobalsForm.frmQueueLoyalty3btnOpen(frmMain.panelMain);
                }
                else if (btnEnable == 2 && clsGlobals.uDropoff)
                {
                    // Count 2 including dropoff, for example fastlane plus dropoff or easyship
                    // plus dropoff, opens the 4-button variant.
                    GlobalsForm.frmQueueLoyalty4btnOpen(frmMain.panelMain);
                }
                else if (btnEnable == 2 && !clsGlobals.uDropoff)
                {
                    // Count 2 without dropoff can only be fastlane plus easyship.
                    GlobalsForm.frmQueueLoyalty5btnOpen(frmMain.panelMain);
                }
                else
                {
                    // Reached only when all three flags are on.
                    GlobalsForm.frmQueueLoyaltyOpen(frmMain.panelMain);
                }

            }
            else
            {
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|uJalratroClub: {clsGlobals.uJalratroClub}, uFastlane: {clsGlobals.uFastlane}, uEasyship: {clsGlobals.uEasyship}");
                // The dropoff flag plays no part in this branch.
                if (clsGlobals.uFastlane || clsGlobals.uEasyship)
                {
                    GlobalsForm.frmQueueOpen(frmMain.panelMain);
                }
                else
                {
                    GlobalsForm.frmQueueNFOpen(frmMain.panelMain);
                }
            }

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
        }

        #endregion

    }
}
