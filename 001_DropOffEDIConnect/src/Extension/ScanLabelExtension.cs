/*
 * Reports outcomes of the label-scanning screens. Most methods play the shared error sound, write
 * a log entry, and show a message through MessageForm.vMessageOK in the language chosen by the
 * clsGlobals.L_En and L_Th flags. Methods extending a TextBox then clear it and return focus so
 * the next label can be scanned; methods extending a string or Label leave input focus alone. The
 * flags are mostly checked independently: if both are true both messages appear, and if neither is
 * true only the sound, log and clearing happen. A few methods skip the flags and always use Thai.
 */
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Sound;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;

namespace DropOff_EDI_Connect.Extension
{
    public static class ScanLabelExtension
    {
        #region "Private Classes"
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// A single SoundHelper shared by every method that signals an error.
        /// </summary>
        private static SoundHelper sound = new SoundHelper();
        #endregion

        #region "ScanLabel"
        /// <summary>
        /// Reports a label that is already recorded, showing the consignment number.
        /// </summary>
        public static void ScanLabelDuplicate(this TextBox textBox, string consignment)
        {
            sound.Sound_SIP_Error();                        

            if (clsGlobals.L_En == true)
            {
                _logger.Error(MethodBase.GetCurrentMethod().Name + "|Scan Label: Scan Label duplicate Label no." + consignment);
                MessageForm.vMessageOK("Scan Label Duplicate", "Label no.", consignment, "Scan Label", "Yes");
            }

            if (clsGlobals.L_Th == true)
            { 
                _logger.Error(MethodBase.GetCurrentMethod().Name + "|Scan Label: มีข้อมูลในระบบแล้ว Label no." + consignment);
                MessageForm.vMessageOK("มีข้อมูลในระบบแล้ว", "Label no.", consignment, "Scan Label", "Yes");
            }

            // Clearing and refocusing last lets the operator scan again as soon as the message is
            // closed.
            textBox.ClearAndFocus();
        }
        public static void ScanLabelNotFound(this TextBox textBox, string consignment)
        {
            sound.Sound_SIP_Error();

            if (clsGlobals.L_En == true)
            {
                _logger.Error(MethodBase.GetCurrentMethod().Name + "|Scan Label: Not found Label no." + consignment);
                MessageForm.vMessageOK("Not found", "Label no.", consignment, "Scan Label", "Yes");
            }

            if (clsGlobals.L_Th == true)
            {
                _logger.Error(MethodBase.GetCurrentMethod().Name + "|Scan Label: ไม่มีข้อมูล Label no." + consignment);
                MessageForm.vMessageOK("ไม่มีข้อมูล", "Label no.", consignment, "Scan Label", "Yes");
            }

            textBox.ClearAndFocus();
        }
        /// <summary>
        /// The branch id shown comes from MasterData.sProfile, not from the scanned label. Both
        /// language branches carry the same Thai follow-up text.
        /// </summary>
        public static void ScanLabelNotFoundBranch(this TextBox textBox)
        {
            sound.Sound_SIP_Error();

            if (clsGlobals.L_En == true)
            {
                _logger.Error(MethodBase.GetCurrentMethod().Name + "|Check Label: Not found BranchID " + Models.MasterData.sProfile.branchId + " กรุณาติดต่อเจ้าหน้าที่");
                MessageForm.vMessageOK("Not found BranchID", Models.MasterData.sProfile.branchId , "กรุณาติดต่อเจ้าหน้าที่", "Check Label", "Yes");
            }

            if (clsGlobals.L_Th == true)
            {
                _logger.Error(MethodBase.GetCurrentMethod().Name + "|Check Label: ไม่พบรหัส Shop " + Models.MasterData.sProfile.branchId + " กรุณาติดต่อเจ้าหน้าที่");
                MessageForm.vMessageOK("ไม่พบรหัส Shop", Models.MasterData.sProfile.branchId , "กรุณาติดต่อเจ้าหน้าที่", "Check Label", "Yes");
            }

            textBox.ClearAndFocus();
        }
        public static void ScanLabelSaveReceiveHeaderError(this TextBox textBox, string receivedNo)
        {
            sound.Sound_SIP_Error();
            // This generic entry is written before the language checks, so it is logged even when
            // neither flag is set.
            _logger.Error(MethodBase.GetCurrentMethod().Name + "|Gen Received_No Error");

            if (clsGlobals.L_En == true)
            {
                _logger.Error(MethodBase.GetCurrentMethod().Name + "|Check Label: Save header error, Received_No: " + receivedNo);
                MessageForm.vMessageOK("Save Header error", "Received_No[" + receivedNo + "]", "กรุณาติดต่อเจ้าหน้าที่", "Check Label", "Yes");
            }
            if (clsGlobals.L_Th == true)
            {
                _logger.Error(MethodBase.GetCurrentMethod().Name + "|Check Label: บันทึก Header ไม่ได้, Received_No: " + receivedNo);
                MessageForm.vMessageOK("บันทึก Header ไม่ได้", "Received_No[" + receivedNo + "]", "กรุณาติดต่อเจ้าหน้าที่", "Check Label", "Yes");
            }

            textBox.ClearAndFocus();
        }
        /// <summary>
        /// Unlike the methods above, this uses else-if with Thai tested first. If both flags are
        /// true only the Thai message appears.
        /// </summary>
        public static void ScanLabelSaveReceiveError(this TextBox textBox, string receivedNo)
        {
            sound.Sound_SIP_Error();

            if (clsGlobals.L_Th == true)
            {
                _logger.Error(MethodBase.GetCurrentMethod().Name + "|Please try again: บันทึกข้อมูลไม่สมบรูณ์, Received_No: " + receivedNo + " กรุณา drop ใหม่อีกครั้ง");
                MessageForm.vMessageOK("บันทึกข้อมูลไม่สมบรูณ์", "Received_No[" + receivedNo + "]", "กรุณา drop ใหม่อีกครั้ง", "Please try again", "Yes");
            }
            else if (clsGlobals.L_En == true)
            {
                _logger.Error(MethodBase.GetCurrentMethod().Name + "|Please try again: Can't save, Received_No: " + receivedNo + " Please drop and scan again");
                MessageForm.vMessageOK("Can't save", "Received_No[" + receivedNo + "]", "Please drop and scan again.", "Please try again", "Yes");
            }

            textBox.ClearAndFocus();
        }
        /// <summary>
        /// Takes the received number as its target. It plays no sound and always shows a Thai
        /// message regardless of the language flags.
        /// </summary>
        public static void ScanLabelUpdateReceiveError(this string receivedNo)
        {
            _logger.Error(MethodBase.GetCurrentMethod().Name + "|Can't save received: ไม่สามารถบันทึกที่ส่วนกลางได้, Received_No กรุณาติดต่อเจ้าหน้าที่");
            MessageForm.vMessageOK("ไม่สามารถบันทึกที่ส่วนกลางได้", "Received_No[" + receivedNo + "]", "กรุณาติดต่อเจ้าหน้าที่", "Can't Save Received", "Yes");
        }
        /// <summary>
        /// The three message strings are passed in from the caller's save result and shown as
        /// given. The two language branches are identical, so both flags true shows the same
        /// message twice. No text box is cleared here.
        /// </summary>
        public static void ScanLabelSavePackageError(this string consignmentNo, string receivedNo, string strReturnSIPMsg1, string strReturnSIPMsg2, string strReturnSIPMsg3)
        {
            sound.Sound_SIP_Error();

            _logger.Error(MethodBase.GetCurrentMethod().Name + "|Save DropOff package error Received_No: " + receivedNo + ", ConsignmentNo: " + consignmentNo);

            if (clsGlobals.L_En == true)
            {
                _logger.Error(MethodBase.GetCurrentMethod().Name + "|Save SIP Error: " + strReturnSIPMsg1 + " " + strReturnSIPMsg2 + " " + strReturnSIPMsg3);
                MessageForm.vMessageOK(strReturnSIPMsg1, strReturnSIPMsg2, strReturnSIPMsg3, "Save SIP", "Yes");
            }

            if (clsGlobals.L_Th == true)
            {
                _logger.Error(MethodBase.GetCurrentMethod().Name + "|Save SIP Error: " + strReturnSIPMsg1 + " " + strReturnSIPMsg2 + " " + strReturnSIPMsg3);
                MessageForm.vMessageOK(strReturnSIPMsg1, strReturnSIPMsg2, strReturnSIPMsg3, "Save SIP", "Yes");
            }
        }
        public static void ScanLabelConsignmentNotFound(this string consignmentNo, string strReturnGetDetailMsg1, string strReturnGetDetailMsg2, string strReturnGetDetailMsg3)
        {
            sound.Sound_SIP_Error();

            _logger.Error(MethodBase.GetCurrentMethod().Name + "|No Consignment_No: " + consignmentNo);

            // The English branch drops strReturnGetDetailMsg3 and shows a fixed contact-admin line
            // in its place; the Thai branch shows all three strings.
            if (clsGlobals.L_En == true)
            {
                _logger.Error(MethodBase.GetCurrentMethod().Name + "|Get Detail Error: " + strReturnGetDetailMsg1 + " " + strReturnGetDetailMsg2 + " Please contact admin");
                MessageForm.vMessageOK(strReturnGetDetailMsg1, strReturnGetDetailMsg2, "Please contact admin.", "Get Detail", "Yes");
            }

            if (clsGlobals.L_Th == true)
            {
                _logger.Error(MethodBase.GetCurrentMethod().Name + "|Get Detail Error: " + strReturnGetDetailMsg1 + " " + strReturnGetDetailMsg2 + " " + strReturnGetDetailMsg3);
                MessageForm.vMessageOK(strReturnGetDetailMsg1, strReturnGetDetailMsg2, strReturnGetDetailMsg3, "Get Detail", "Yes");
            }
        }
        /// <summary>
        /// Shows the caller's three strings once, with no language check.
        /// </summary>
        public static void ScanLabelSaveDropOffDetailError(this string consignmentNo, string strReturnDetailMsg1, string strReturnDetailMsg2, string strReturnDetailMsg3)
        {
            sound.Sound_SIP_Error();
            _logger.Error(MethodBase.GetCurrentMethod().Name + "|Save Detail Error : No Consignment_No: " + consignmentNo + " : " + strReturnDetailMsg1 + " " + strReturnDetailMsg2 + " " + strReturnDetailMsg3);
            MessageForm.vMessageOK(strReturnDetailMsg1, strReturnDetailMsg2, strReturnDetailMsg3, "Save Detail", "Yes");
        }

        #endregion

        #region "Log"
        /// <summary>
        /// Only writes an Info entry after a package is saved; nothing is shown to the user.
        /// </summary>
        public static void ScanLabelPackageComplete(this string consignmentNo, string receivedNo)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Save DropOff package complete Received_No: " + receivedNo + ", ConsignmentNo: " + consignmentNo);
        }
        #endregion

        /// <summary>
        /// Shows a prompt to select the last package of a label, without the error sound and
        /// without touching any input box.
        /// </summary>
        public static void DeleteError(this string consignmentNo)
        {
            if (clsGlobals.L_En == true)
            {
                _logger.Error(MethodBase.GetCurrentMethod().Name + "|Delete Boxes: Please select last package no." + consignmentNo);
                MessageForm.vMessageOK("Please select", "last package no.", consignmentNo, "Delete Boxes", "Yes");
            }

            if (clsGlobals.L_Th == true)
            {
                _logger.Error(MethodBase.GetCurrentMethod().Name + "|Delete Boxes: กรุณาเลือกจำนวนกล่องสุดท้ายของ Label " + consignmentNo);
                MessageForm.vMessageOK("กรุณาเลือก", "จำนวนกล่องสุดท้ายของ Label", consignmentNo, "Delete Boxes", "Yes");
            }
        }

        /// <summary>
        /// Writes the counts into the label and the log. For totalCon 3 and packageAllCount 5,
        /// English gives "Total Cons:3; Total Boxes:5". If both flags are true the Thai text is
        /// assigned last and replaces it; if neither is true the label keeps its old text.
        /// </summary>
        public static void TotalCon(this Label label, int totalCon, int packageAllCount)
        {
            if (clsGlobals.L_En == true)
            {
                _logger.Info(string.Format("{0}|Total Cons: {1}, Total Boxes: {2}", MethodBase.GetCurrentMethod().Name, totalCon, packageAllCount));
                label.Text = "Total Cons:" + totalCon.ToString() + "; Total Boxes:" + packageAllCount.ToString();
            }

            if (clsGlobals.L_Th == true)
            {
                _logger.Info(string.Format("{0}|จำนวนรายการ: {1}, จำนวนกล่อง: {2}", MethodBase.GetCurrentMethod().Name, totalCon, packageAllCount));
                label.Text = "จำนวนรายการ:" + totalCon.ToString() + "; จำนวนกล่อง:" + packageAllCount.ToString();
            }
        }
        /// <summary>
        /// Always Thai, with no flag check and no sound; the label argument is not changed.
        /// </summary>
        public static void TotalConNotCorrect(this Label label)
        {
            _logger.Error(MethodBase.GetCurrentMethod().Name + "|Check Label: กรุณาตรวจสอบจำนวนของกล่องที่สแกนไม่ตรงกับจำนวนกล่องทั้งหมด");
            MessageForm.vMessageOK("กรุณาตรวจสอบ", "จำนวนของกล่องที่สแกน", "ไม่ตรงกับจำนวนกล่องทั้งหมด", "Check Label", "Yes");
        }
        /// <summary>
        /// Always Thai, asking for a label or QR code printed by the Drop-Off machine; the label
        /// argument is not changed.
        /// </summary>
        public static void PrintReceivedCountZero(this Label label)
        {
            _logger.Error(MethodBase.GetCurrentMethod().Name + "|Check Label: กรุณาสแกน Label หรือ QR Code ที่พิมพ์จากเครื่อง Drop-Off");
            MessageForm.vMessageOK("กรุณาสแกน", "Label หรือ QR Code", "ที่พิมพ์จากเครื่อง Drop-Off", "Check Label", "Yes");
        }
        /// <summary>
        /// Shows a message only when L_Th is true. With English alone selected, nothing is shown or
        /// logged.
        /// </summary>
        public static void SaveReceivedError(this Label label)
        {
            if (clsGlobals.L_Th == true)
            {
                _logger.Error(MethodBase.GetCurrentMethod().Name + "|Can't save received: ไม่สามารถบันทึกที่ส่วนกลางได้, กรุณาติดต่อเจ้าหน้าที่");
                MessageForm.vMessageOK("ไม่สามารถบันทึกที่ส่วนกลางได้", "กรุณาติดต่อเจ้าหน้าที่", "", "Can't Save Received", "Yes");
            }
        }
    }
}
