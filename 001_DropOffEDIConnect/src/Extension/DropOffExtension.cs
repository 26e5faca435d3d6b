/*
 * Sends consignment numbers of parcels handed in at a branch to the drop-off shipment API and acts
 * on the returned status code. On success it saves the shipment and prints a label, and it also
 * reports received batches and cancellations back to the server. Both four-argument shipment
 * methods call the two-argument CreateShipment overload, which posts the request and returns the
 * raw response. One of them shows each failure in a message box, while the other collects the
 * failure text into a result object. Every method logs through one static logger and reads branch
 * and endpoint settings from MasterData, and the two shipment methods also share one static
 * connection checker.
 */
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Extension.Printer;
using DropOff_EDI_Connect.Internet;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.Dropoff;
using DropOff_EDI_Connect.Models.Feature;
using DropOff_EDI_Connect.Models.Serverless;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Windows.Forms;
using DropOff_EDI_Connect.Extension.Serverless;

namespace DropOff_EDI_Connect.Extension
{
    /// <summary>
    /// Holds only static extension methods, so calls read as consignment.CreateShipment(...) or
    /// list.DeleteReceived(), and the only state is the two static fields below.
    /// </summary>
    public static class DropOffExtension
    {

        /// <summary>
        /// The initializer runs inside the class's static constructor, so
        /// GetCurrentMethod().DeclaringType resolves to this class and every log entry is tagged
        /// with it.
        /// </summary>
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// One shared instance serves every call. Both four-argument shipment methods check it
        /// before sending anything, and they go to the no-connection branch when it reports false.
        /// </summary>
        static InternetConnection internetConnection = new InternetConnection();


        /// <summary>
        /// This is the interactive variant. Every outcome except success is shown in a message box.
        /// It returns true on status 200, or on 004 when the earlier drop was at this branch.
        /// payerId is set only for the configured payer on 004.
        /// </summary>
        public static Boolean CreateShipment(this string consignment, Boolean isPrint, string menuType,out string payerId)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            Boolean ret = false;
            payerId = string.Empty;
            // Without a connection no request is sent: the else branch logs and shows the error,
            // and the method returns false.
            if (internetConnection.CheckInternetConnection())
            {
                // This resolves to the two-argument overload at the end of the class, with an
                // empty booking, and gets back whatever the API send returned.
                var responseModel = CreateShipment(consignment, string.Empty);

                // DoEvents lets the Windows Forms message loop handle pending paint and input
                // messages after the blocking API call, before any dialog opens.
                Application.DoEvents();


                // A null response skips the whole switch, so no message is shown and false is
                // returned.
                if (responseModel != null)
                {
                    var statusCode = responseModel.status.statusCode;
                    var statusDesc = responseModel.status.statusDesc;

                    _logger.Info(MethodBase.GetCurrentMethod().Name + "|statusCode: " + statusCode + ", statusDesc: " + statusDesc);

                    switch (statusCode)
                    {
                        case "200":
                            var dbMsg = string.Empty;
                            // The shipment is stored locally before any printing, so it is kept
                            // even if the label later fails to print.
                            using (var cDb=new clsDatabase())
                            {
                                cDb.SaveShipment(responseModel.shipmentInfo, ref dbMsg);
                            }

                            // Auto-print rule: printing is forced on the ORDER menu (compared in
                            // upper case) when the caller did not ask to print, the profile flag
                            // is on, the payer is in the configured list and the shipment has
                            // exactly one package. Example: menuType "order", isPrint false,
                            // listed payer and totalPackage 1 prints, but the same with
                            // totalPackage 2 does not.
                            if (menuType.ToUpper().Equals("ORDER"))
                            {
                                if (!isPrint)
                                {
                                    if (MasterData.sProfile.isJalvidorLabel)
                                    {
                                        if (MasterData.payerIdJalvidor.Contains(responseModel.shipmentInfo.payerId))
                                        {
                                            if (responseModel.shipmentInfo.totalPackage.Equals(1))
                                            {
                                                isPrint = true;
                                            }
                                        }
                                    }
                                }
                            }


                            if (isPrint)
                            {
                                // With the UsedSFLicensePlate feature on, the whole response goes
                                // to the cloud print path. Otherwise the local print path fills
                                // the three ref strings, and only a non-empty error code is logged
                                // and shown.
                                if (FeatureSettingExtensions.FeatureActive(FeatureNames.UsedSFLicensePlate))
                                {
                                    responseModel.PrintLPSFCloudPrint();
                                }
                                else
                                {
                                    var errorCode = string.Empty;
                                    var errorDescription = string.Empty;
                                    var message = string.Empty;
                                    PrintLicensePlateExtension.PrintLicensePlate(responseModel.shipmentInfo, ref errorCode, ref errorDescription, ref message);

                                    // if error message, display message
                                    if (errorCode != "")
                                    {
                                        _logger.Info(MethodBase.GetCurrentMethod().Name + "|Print Label: " + errorCode + " " + errorDescription + " " + message);
                                        MessageForm.vMessageOK(errorCode, errorDescription, message, "Print Label", "Yes");
                                    }

                                }
                            }
                            // Only status 200 sets ret. Every other case ends with ret false
                            // unless it returns directly from case 004.
                            ret = true;
                            break;
                        // Statuses 002, 003, 500 and the default case only log and show a message
                        // box. None of them saves or prints.
                        case "002":
                            

                            _logger.Error(MethodBase.GetCurrentMethod().Name + "|Print Label: ไม่พบข้อมูล Label ใน EDI " + consignment + " กรุณาติดต่อเจ้าหน้าที่");
                            MessageForm.vMessageOK("กรุณาติดต่อระบบ Jalvidor", " Lazada ฯลฯ เนื่องจากไม่พบ", "ข้อมูลส่งมาที่ส่วนกลางเคอรี่", "ไม่สามารถสร้าง Shipment ได้", "Yes");

                            break;
                        case "003":
                            
                            _logger.Error(MethodBase.GetCurrentMethod().Name + "|หมายเลขคอน " + consignment + " ไม่สามารถทำการ drop ได้, code: " + statusCode + ", desc: " + statusDesc);
                            MessageForm.vMessageOK("หมายเลขคอน", consignment, "ไม่สามารถทำการ drop ได้", "code: " + statusCode + " desc: " + statusDesc, "Yes");
                           
                            break;
                        case "004":

                            // Status 004 means the consignment has already been received. For the
                            // configured payer in MasterData.JalratroFriends (compared without
                            // regard to case), the payer ID goes out through payerId and false is
                            // returned, so the caller can send the parcel to its own flow.
                            if (responseModel.receivedInfo.payerId.ToUpper()== MasterData.JalratroFriends.ToUpper())
                            {

                                // The modal notice blocks until it is closed and is then disposed
                                // at once. Its ShowDialog result is not read, so how it is closed
                                // does not change the outcome.
                                frmShowDialogConfirm fm = new frmShowDialogConfirm("ไม่สามารถนำส่งพัสดุที่เมนูนี้ได้", "เนื่องจากพัสดุนี้เป็นพัสดุของ" + Environment.NewLine + "Jalratro Friends (" + responseModel.receivedInfo.consignmentNo + ")" + Environment.NewLine + "โปรดนำส่งโดยการเรียกรถเข้ารับ" + Environment.NewLine + "ผ่านแอพลิเคชัน Jalratro Friends เท่านั้น", false);
                                fm.ShowDialog();
                                fm.Dispose();
                                payerId = responseModel.receivedInfo.payerId;
                                return false;

                            }
                            else
                            {
                                
                                _logger.Error(MethodBase.GetCurrentMethod().Name + "|มีการ drop คอน " + consignment + " แล้วที่สาขา " + responseModel.receivedInfo.branchId + ", " + responseModel.receivedInfo.receivedNo);

                                // The already-dropped message is shown before the branch check, so
                                // the user sees it on both paths that follow.
                                MessageForm.vMessageOK("มีการ drop คอน", consignment, "แล้วที่สาขา [" + responseModel.receivedInfo.branchId + "]", responseModel.receivedInfo.receivedNo, "Yes");

                                
                                // A reprint is offered only when the earlier drop was at this
                                // branch, compared by exact string equality. The method returns
                                // true whether or not the user confirms the reprint.
                                if (responseModel.receivedInfo.branchId.Equals(MasterData.sProfile.branchId))
                                {
                                    _logger.Info(MethodBase.GetCurrentMethod().Name + "|Print Label: ยืนยันการพิมพ์ซ้ำ คุณต้องการพิมพ์ซ้ำ Label " + consignment);
                                    DialogResult result = MessageForm.vMessageOK_Cancel("ยืนยันการพิมพ์ซ้ำ", "คุณต้องการพิมพ์ซ้ำ Label", consignment, "Print Label");
                                    if (result == DialogResult.Yes) RePrintLicensePlateExtension.ReprintLicensePlate(consignment);
                                    return true;
                                }
                                else
                                {
                                    _logger.Error(MethodBase.GetCurrentMethod().Name + "|Print Label: ไม่สามารถ รีปริ้นได้ " + consignment + " Dropoff ที่สาขา " + responseModel.receivedInfo.branchId);
                                    MessageForm.vMessageOK("ไม่สามารถ รีปริ้นได้", consignment, "Dropoff ที่สาขา " + responseModel.receivedInfo.branchId, "Print Label", "Yes");
                                }
                            }

                            break;
                        case "500":
                           
                            _logger.Error(MethodBase.GetCurrentMethod().Name + "|Print Label Get Shipment Error code: " + statusCode + ", desc: " + statusDesc + ", " + consignment + ", กรุณาติดต่อเจ้าหน้าที่");
                            MessageForm.vMessageOK("Get Shipment Error code: " + statusCode + " desc: " + statusDesc, consignment, "กรุณาติดต่อเจ้าหน้าที่", "Print Label", "Yes");
                            
                            break;
                        // Status 503 builds its text from four routing fields of shipmentInfo. If
                        // all four are blank the API itself is blamed, if some are blank their
                        // labels are listed, and if none are blank errMsg stays empty.
                        case "503":

                            _logger.Info("GetShipment statusCode : " + statusCode + " , statusDesc : " + statusDesc);

                            var errMsg = string.Empty;

                            // Because of the null-conditional operators, a missing shipmentInfo
                            // counts as all four fields blank and gives the first message.
                            if (string.IsNullOrWhiteSpace(responseModel?.shipmentInfo?.routeCode) &&
                                string.IsNullOrWhiteSpace(responseModel?.shipmentInfo?.batchType) &&
                                string.IsNullOrWhiteSpace(responseModel?.shipmentInfo?.linehualRoute) &&
                                string.IsNullOrWhiteSpace(responseModel?.shipmentInfo?.dcCode))
                            {

                                errMsg = "ไม่สามารถออกลาเบลได้เนื่องจาก API มีปัญหา";

                            }
                            else if (string.IsNullOrWhiteSpace(responseModel?.shipmentInfo?.routeCode) ||
                               string.IsNullOrWhiteSpace(responseModel?.shipmentInfo?.batchType) ||
                               string.IsNullOrWhiteSpace(responseModel?.shipmentInfo?.linehualRoute) ||
                               string.IsNullOrWhiteSpace(responseModel?.shipmentInfo?.dcCode))
                            {

                                errMsg = "ไม่สามารถออกลาเบลได้เนื่องจากมีค่าไม่ถูกต้อง\n";

                                var errMsgPart = string.Empty;
                             
                                // Labels are appended in the fixed order DC, DelRoute, LineHual,
                                // PresortOption, standing for dcCode, routeCode, linehualRoute and
                                // batchType. Example: dcCode "D1", routeCode "", linehualRoute " "
                                // and batchType "B" give "DelRoute,LineHual", because whitespace
                                // also counts as blank.
                                if (string.IsNullOrWhiteSpace(responseModel?.shipmentInfo?.dcCode))
                                {
                                    errMsgPart += "DC";
                                }

                                // Each check names the routing field it finds empty.
                                if (string.IsNullOrWhiteSpace(responseModel?.shipmentInfo?.routeCode))
                                {
                                    // A comma goes in only when an earlier label is already
                                    // present, so the list never starts with a separator.
                                    errMsgPart += (string.IsNullOrEmpty(errMsgPart)? "": ",") + "DelRoute";
                                }

                                if (string.IsNullOrWhiteSpace(responseModel?.shipmentInfo?.linehualRoute))
                                {
                                    errMsgPart += (string.IsNullOrEmpty(errMsgPart) ? "" : ",") + "LineHual";
                                }

                                if (string.IsNullOrWhiteSpace(responseModel?.shipmentInfo?.batchType))
                                {
                                    errMsgPart += (string.IsNullOrEmpty(errMsgPart) ? "" : ",") + "PresortOption";
                                }

                                errMsg += errMsgPart + " เป็นค่าว่าง";
                            }

                            // The 503 case shows its message but leaves ret false.
                            MessageForm.vMessageOK("code:" + statusCode, errMsg, "กรุณาติดต่อผู้ดูแลระบบ", "Print Label", "Yes");
                            break;
                        default:
                            _logger.Error(MethodBase.GetCurrentMethod().Name + "|Print Label code: " + statusCode + ", desc: " + statusDesc + ", " + consignment + ", กรุณาติดต่อเจ้าหน้าที่");
                            MessageForm.vMessageOK("code: " + statusCode + " desc: " + statusDesc, consignment, "กรุณาติดต่อเจ้าหน้าที่", "Print Label", "Yes");
                            break;
                    }
                }
            }
            else
            {
                _logger.Error(MethodBase.GetCurrentMethod().Name + "|Print Label: ไม่สามารถเชื่อมต่อ Internet เพื่อตรวจสอบรายการได้, กรุณาติดต่อเจ้าหน้าที่ Shop");
                MessageForm.vMessageOK("ไม่สามารถเชื่อมต่อ Net", "เพื่อตรวจสอบรายการได้", "กรุณาติดต่อเจ้าหน้าที่ Shop", "Print Label", "Yes");
            }
            // This logs ret, which stays false on every path other than status 200. The early
            // returns in case 004 bypass this line.
            _logger.Info(string.Format("{0}|return: {1}", MethodBase.GetCurrentMethod().Name, (ret)));
            return ret;
        }

        /// <summary>
        /// Follows the same flow as the interactive CreateShipment, but most failures become text
        /// in the returned SaveShipmentResultModel rather than a message box. Print errors, the
        /// reprint question and the payer popup are still shown as dialogs.
        /// </summary>
        public static SaveShipmentResultModel CreateShipmentDropoff(this string consignment, Boolean isPrint,string menuType, out string payerId)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            Boolean ret = false;
            // This default text is what comes back when there is no response, and each failure
            // case below replaces it.
            String msg = "หมายเลขคอน " + consignment + " ไม่สามารถทำการ drop ได้";
            payerId = string.Empty;
            if (internetConnection.CheckInternetConnection())
            {
                var responseModel = CreateShipment(consignment, string.Empty);


                Application.DoEvents();


                // As in the interactive variant, a null response leaves ret false and msg at its
                // default.
                if (responseModel != null)
                {
                    var statusCode = responseModel.status.statusCode;
                    var statusDesc = responseModel.status.statusDesc;

                    _logger.Info(MethodBase.GetCurrentMethod().Name + "|statusCode: " + statusCode + ", statusDesc: " + statusDesc);

                    switch (statusCode)
                    {
                        case "200":
                            var dbMsg = string.Empty;
                            using (var cDb = new clsDatabase())
                            {
                                cDb.SaveShipment(responseModel.shipmentInfo, ref dbMsg);
                            }

                            // This is the same auto-print rule as in the interactive variant:
                            // ORDER menu, no explicit print request, profile flag set, listed
                            // payer and exactly one package.
                            if (menuType.ToUpper().Equals("ORDER"))
                            {
                                if (!isPrint)
                                {
                                    if (MasterData.sProfile.isJalvidorLabel)
                                    {
                                        if (MasterData.payerIdJalvidor.Contains(responseModel.shipmentInfo.payerId))
                                        {
                                            if (responseModel.shipmentInfo.totalPackage.Equals(1))
                                            {
                                                isPrint = true;
                                            }
                                        }
                                    }
                                }
                            }


                            if (isPrint)
                            {
                                if (FeatureSettingExtensions.FeatureActive(FeatureNames.UsedSFLicensePlate))
                                {
                                    responseModel.PrintLPSFCloudPrint();
                                }
                                else
                                {
                                    var errorCode = string.Empty;
                                    var errorDescription = string.Empty;
                                    var message = string.Empty;

                                    PrintLicensePlateExtension.PrintLicensePlate(responseModel.shipmentInfo, ref errorCode, ref errorDescription, ref message);

                                    // if error message, display message
                                    if (errorCode != "")
                                    {
                                        _logger.Info(MethodBase.GetCurrentMethod().Name + "|Print Label: " + errorCode + " " + errorDescription + " " + message);
                                        MessageForm.vMessageOK(errorCode, errorDescription, message, "Print Label", "Yes");
                                    }


                                }

                            }
                            ret = true;

                            break;
                        case "002":



                            _logger.Error(MethodBase.GetCurrentMethod().Name + "|Print Label: ไม่พบข้อมูล Label ใน EDI " + consignment + " กรุณาติดต่อเจ้าหน้าที่");
                            msg = "กรุณาติดต่อระบบ Jalvidor Lazada ฯลฯ เนื่องจากไม่พบข้อมูลส่งมาที่ส่วนกลางเคอรี่ ไม่สามารถสร้าง Shipment ได้";

                            break;
                        case "003":


                            _logger.Error(MethodBase.GetCurrentMethod().Name + "|หมายเลขคอน " + consignment + " ไม่สามารถทำการ drop ได้, code: " + statusCode + ", desc: " + statusDesc);
                            msg = "หมายเลขคอน " + consignment + " ไม่สามารถทำการ drop ได้";

                            break;
                        case "004":
                            
                            // For the configured payer, compared without regard to case, a popup
                            // is shown. Only if it closes with OK does the method return a false
                            // result with payerId set and no message. Any other close falls
                            // through to the already-dropped handling below.
                            if (responseModel.receivedInfo.payerId.ToUpper() == MasterData.JalratroFriends.ToUpper())
                            {

                                frmPopupSOK frm = new frmPopupSOK("เนื่องจากพัสดุนี้เป็นพัสดุของ Jalratro", "Friends (" + responseModel.receivedInfo.consignmentNo + ") โปรดนำส่งพัสดุที่", "เมนู Jalratro Friends เท่านั้น", "ไม่สามารถนำส่งพัสดุที่เมนูนี้ได้", "นำส่งพัสดุ Jalratro Friends");
                                frm.ShowDialog();
                                frm.Dispose();
                                if (frm.DialogResult == DialogResult.OK)
                                {
                                    payerId = responseModel.receivedInfo.payerId;
                                    // This returns without a message. The caller is expected to
                                    // act on payerId instead.
                                    return new SaveShipmentResultModel(false);
                                }
                                
                            }


                            // From here the consignment is treated as already dropped, and msg
                            // names the branch of the earlier drop.
                            _logger.Error(MethodBase.GetCurrentMethod().Name + "|มีการ drop คอน " + consignment + " แล้วที่สาขา " + responseModel.receivedInfo.branchId + ", " + responseModel.receivedInfo.receivedNo);
                            msg = "มีการ drop คอน " + consignment + " แล้วที่สาขา [" + responseModel.receivedInfo.branchId + "]";

                            // A drop at this same branch returns a true result after the optional
                            // reprint. It is built with the one-argument constructor, so no
                            // message is passed back.
                            if (responseModel.receivedInfo.branchId.Equals(MasterData.sProfile.branchId))
                            {

                                _logger.Info(MethodBase.GetCurrentMethod().Name + "|Print Label: ยืนยันการพิมพ์ซ้ำ คุณต้องการพิมพ์ซ้ำ Label " + consignment);

                                DialogResult result = MessageForm.vMessageOK_Cancel("ยืนยันการพิมพ์ซ้ำ", "คุณต้องการพิมพ์ซ้ำ Label", consignment, "Print Label");
                                if (result == DialogResult.Yes) RePrintLicensePlateExtension.ReprintLicensePlate(consignment);

                                return new SaveShipmentResultModel(true);

                            }
                            else
                            {
                                _logger.Error(MethodBase.GetCurrentMethod().Name + "|Print Label: ไม่สามารถ รีปริ้นได้ " + consignment + " Dropoff ที่สาขา " + responseModel.receivedInfo.branchId);
                                // A drop at another branch cannot be reprinted here. msg names
                                // that branch and the result stays false.
                                msg = "ไม่สามารถ รีปริ้นได้ " + consignment + " Dropoff ที่สาขา[" + (responseModel.receivedInfo.branchId) + "]";
                                
                            }

                            break;
                        case "500":

                            _logger.Error(MethodBase.GetCurrentMethod().Name + "|Print Label Get Shipment Error code: " + statusCode + ", desc: " + statusDesc + ", " + consignment + ", กรุณาติดต่อเจ้าหน้าที่");
                            msg = "Get Shipment Error code: " + statusCode + " " + consignment + " กรุณาติดต่อเจ้าหน้าที่";

                            break;
                        case "503":
                            _logger.Info("GetShipment statusCode : " + statusCode + " , statusDesc : " + statusDesc);

                            var errMsg = string.Empty;

                            // This is the same four-field check as in the interactive variant, but
                            // here the text is returned instead of shown.
                            if (string.IsNullOrWhiteSpace(responseModel?.shipmentInfo?.routeCode) &&
                                string.IsNullOrWhiteSpace(responseModel?.shipmentInfo?.batchType) &&
                                string.IsNullOrWhiteSpace(responseModel?.shipmentInfo?.linehualRoute) &&
                                string.IsNullOrWhiteSpace(responseModel?.shipmentInfo?.dcCode))
                            {
                                errMsg = "ไม่สามารถออกลาเบลได้เนื่องจาก API มีปัญหา";

                            }
                            else if (string.IsNullOrWhiteSpace(responseModel?.shipmentInfo?.routeCode) ||
                               string.IsNullOrWhiteSpace(responseModel?.shipmentInfo?.batchType) ||
                               string.IsNullOrWhiteSpace(responseModel?.shipmentInfo?.linehualRoute) ||
                               string.IsNullOrWhiteSpace(responseModel?.shipmentInfo?.dcCode))
                            {
                                errMsg = "ไม่สามารถออกลาเบลได้เนื่องจากมีค่าไม่ถูกต้อง\n";

                                var errMsgPart = string.Empty;

                                if (string.IsNullOrWhiteSpace(responseModel?.shipmentInfo?.dcCode))
                                {
                                    errMsgPart += "DC";
                                }

                                if (string.IsNullOrWhiteSpace(responseModel?.shipmentInfo?.routeCode))
                                {
                                    errMsgPart += (string.IsNullOrEmpty(errMsgPart) ? "" : ",") + "DelRoute";
                                }

                                if (string.IsNullOrWhiteSpace(responseModel?.shipmentInfo?.linehualRoute))
                                {
                                    errMsgPart += (string.IsNullOrEmpty(errMsgPart) ? "" : ",") + "LineHual";
                                }

                                if (string.IsNullOrWhiteSpace(responseModel?.shipmentInfo?.batchType))
                                {
                                    errMsgPart += (string.IsNullOrEmpty(errMsgPart) ? "" : ",") + "PresortOption";
                                }

                                errMsg += errMsgPart + " เป็นค่าว่าง";
                            }

                            // The contact-admin note is appended to errMsg, so when no field is
                            // blank msg holds only that note.
                            msg = errMsg + " กรุณาติดต่อผู้ดูแลระบบ";
                            break;
                        default:
                            _logger.Error(MethodBase.GetCurrentMethod().Name + "|Print Label code: " + statusCode + ", desc: " + statusDesc + ", " + consignment + ", กรุณาติดต่อเจ้าหน้าที่");
                            msg = "code: " + statusCode + " desc: " + statusDesc + " กรุณาติดต่อเจ้าหน้าที่";
                            break;
                    }

                }
            }
            else
            {
                _logger.Error(MethodBase.GetCurrentMethod().Name + "|Print Label: ไม่สามารถเชื่อมต่อ Internet เพื่อตรวจสอบรายการได้, กรุณาติดต่อเจ้าหน้าที่ Shop");
                msg = "ไม่สามารถเชื่อมต่อ Net เพื่อตรวจสอบรายการได้ กรุณาติดต่อเจ้าหน้าที่ Shop";
            }
            _logger.Info(string.Format("{0}|return: {1}", MethodBase.GetCurrentMethod().Name, (ret)));
            // Every path that reaches this line pairs ret with msg, and ret is true only after
            // status 200.
            return new SaveShipmentResultModel(ret, msg);
        }

        /// <summary>
        /// Asks the server whether this consignment was already dropped and returns true only when
        /// the response code is "200". Any other code shows where and under which received number
        /// it was dropped, offers a reprint and returns false. A null response or an exception also
        /// returns false, without a dialog.
        /// </summary>
        public static Boolean CheckConDropAlready(this string consignment)
        {

            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            var receivedNo = string.Empty;
            Boolean ret = false;
            try
            {
                // The request carries the consignment, this branch's ID and an empty received
                // number.
                var reqModel = new ApiRequestModel
                {
                    method = HttpMethod.Post,
                    endpoint = "dropoff/get_shipment_already",
                    baseUrl = MasterData.sApiPosWeb.urlApi,
                    appId = MasterData.sApiPosWeb.appId,
                    appKey = MasterData.sApiPosWeb.appKey,
                    data = new ReqGetShipment
                    {
                        consignment_no = consignment,
                        branch_id = MasterData.sProfile.branchId,
                        received_no = receivedNo
                    }
                };


                var responseModel = reqModel.Send<ResGetShipment>(true);

                Application.DoEvents();

                if (responseModel != null)
                {
                    if (responseModel.info.code == "200")
                    {
                        ret = true;
                    }
                    else
                    {

                        _logger.Info(MethodBase.GetCurrentMethod().Name + "|" + responseModel.info.received + " มีการ drop คอน " + consignment + " แล้วที่สาขา " + responseModel.info.location);

                        MessageForm.vMessageOK("มีการ drop คอน", consignment, "แล้วที่สาขา [" + responseModel.info.location + "]", responseModel.info.received, "Yes");

                        var L1 = "";
                        var L2 = "";
                        var cancelText = "";

                        // The two language flags are checked in turn, so Thai text overrides
                        // English when both are set. When neither is set, all three texts stay
                        // empty.
                        if (DropOff_EDI_Connect.Common.clsGlobals.L_En)
                        {
                            L1 = "Do you want to reprint ?";
                            L2 = consignment;
                            cancelText = "Confirm reprint";
                        }
                        if (DropOff_EDI_Connect.Common.clsGlobals.L_Th)
                        {
                            L1 = "คุณต้องการพิมพ์ซ้ำ Label";
                            L2 = consignment;
                            cancelText = "ยืนยันการพิมพ์ซ้ำ";
                        }

                        // Only DialogResult.Yes triggers the reprint, and the method still returns
                        // false afterwards.
                        DialogResult result = MessageForm.vMessageOK_Cancel(cancelText, L1, L2, "Print Label");
                        if (result == DialogResult.Yes)
                        {
                            _logger.Info(MethodBase.GetCurrentMethod().Name + "|ยืนยันการพิมพ์ซ้ำ");
                            RePrintLicensePlateExtension.ReprintLicensePlate(consignment);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, whether from the request or a dialog, is logged at fatal level
                // and swallowed, which leaves ret false.
                _logger.Fatal(ex, "Error: Get EDI");
                _logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
            }
            _logger.Info(string.Format("{0}|return: {1}", MethodBase.GetCurrentMethod().Name, (ret)));
            return ret;
        }

        /// <summary>
        /// This posts the package details of a received number to the server and returns true only
        /// on status 200. With the JalratroGo feature off, details come from the local database.
        /// With it on, they are fetched one consignment at a time from the serverless API.
        /// </summary>
        public static Boolean CheckUpdateReceived(this string receivedNo)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            Boolean ret = false;
            try
            {
                // detail starts empty. If neither source fills it, an empty package list is still
                // posted below.
                var detail = new List<ShipmentToServerDetail>();
                ApiRequestModel apiModel;

                if (!FeatureSettingExtensions.FeatureActive(FeatureNames.JalratroGo))
                {
                    using (clsDatabase c = new clsDatabase())
                    {
                        detail = c.GetDetailToServerPOS(MasterData.sProfile.branchId, receivedNo);
                    }
                }
                else
                {
                    var response = PrintReceivedDropOffExtension.PrintReceivedDropOff(MasterData.sProfile.branchId, receivedNo);
                    // All four parts must be present. If any of them is null, no detail is
                    // gathered and the post below still goes out.
                    if (response != null && response.status != null && response.tb_ReceivedDropOffHead != null && response.tb_ReceivedDropOffDetail != null)
                    {
                        foreach (ResSaveReceivedDetail item in response.tb_ReceivedDropOffDetail)
                        {
                            // One GET is made per consignment in the received batch, with the
                            // branch ID in the path and the consignment number in the query
                            // string.
                            ApiRequestModel reqLicense = new ApiRequestModel
                            {
                                method = HttpMethod.Get,
                                endpoint = $"Print/PrintLicencePlateDropOff/{MasterData.sProfile.branchId}?consignmentNo={item.consignmentNo}",
                                baseUrl = MasterData.sApiServerless.urlApi,
                                appId = MasterData.sApiServerless.appId,
                                appKey = MasterData.sApiServerless.appKey
                            };

                            ResPrintLicensePlateModel licensePlate = reqLicense.Send<ResPrintLicensePlateModel>(true);
                            if (licensePlate != null)
                            {
                                // Each package of the consignment becomes one detail row.
                                // dimWeight is sent as packageWeight, and the other three
                                // dimensions map one to one.
                                foreach (Package pkg in licensePlate.tb_ShipmentDropOffPackage)
                                {
                                    detail.Add(new ShipmentToServerDetail
                                    {
                                        consignmentNo = pkg.consignmentNo,
                                        packageNo = pkg.packageNo,
                                        packageType = pkg.packageType,
                                        packageWeight = pkg.dimWeight,
                                        packageLength = pkg.dimLength,
                                        packageBreadth = pkg.dimBreadth,
                                        packageHeight = pkg.dimHeight
                                    });
                                }
                            }
                            else
                            {
                                // A missing license-plate response shows a message, and the break
                                // that follows stops the loop. Later consignments are skipped,
                                // while the rows gathered so far are still posted.
                                _logger.Error(MethodBase.GetCurrentMethod().Name + "| ไม่พบคอน " + item.consignmentNo + " กรุณาติดต่อเจ้าหน้าที่");
                                MessageForm.vMessageOK("ไม่พบคอน", item.consignmentNo, "กรุณาติดต่อเจ้าหน้าที่", "Get ConsignmentDetail", "Yes");
                                break;
                            }
                        }
                    }
                }

                var model = new ShipmentToServerModel
                {
                    branchId = MasterData.sProfile.branchId,
                    receivedNo = receivedNo,
                    packageDetail = detail
                };

                // The save goes to the drop-off detail API, not to the serverless API used for the
                // lookups above.
                apiModel = new ApiRequestModel
                {
                    method = HttpMethod.Post,
                    endpoint = "Shipment/SaveReceived",
                    baseUrl = MasterData.sApiDropOffDetail.urlApi,
                    appId = MasterData.sApiDropOffDetail.appId,
                    appKey = MasterData.sApiDropOffDetail.appKey,
                    data = model,
                };

                var responseModel = apiModel.Send<StatusModel>(true);

                if (responseModel != null)
                {
                    // Only status "200" counts as success, and a null response leaves false.
                    ret = (responseModel.statusCode == "200");
                }
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, "Error: Get EDI");
                _logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
            }
            _logger.Info(string.Format("{0}|return: {1}", MethodBase.GetCurrentMethod().Name, (ret)));
            return ret;
        }

        /// <summary>
        /// Wraps the given cancel entries with this branch's ID and posts them to the cancel
        /// endpoint, returning true only on status "200". The list is passed on as it is, so an
        /// empty list is still posted, and any exception is logged and gives false.
        /// </summary>
        public static Boolean DeleteReceived(this List<CancelShipmentDropDetail> cancelShipmentDropModel)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            Boolean ret = false;
            try
            {
                var model = new CancelShipmentDropModel()
                {
                    branchId = MasterData.sProfile.branchId,
                    ConsignmentStatus = cancelShipmentDropModel
                };

                var apiModel = new ApiRequestModel
                {
                    method = HttpMethod.Post,
                    endpoint = "Shipment/CancelShipmentDrop",
                    baseUrl = MasterData.sApiDropOffDetail.urlApi,
                    appId = MasterData.sApiDropOffDetail.appId,
                    appKey = MasterData.sApiDropOffDetail.appKey,
                    data = model
                };

                var responseModel = apiModel.Send<StatusModel>(true);

                Application.DoEvents();

                if (responseModel != null)
                {
                    ret = (responseModel.statusCode == "200");
                }
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, "Error: Get EDI");
                _logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
            }
            _logger.Info(string.Format("{0}|return: {1}", MethodBase.GetCurrentMethod().Name, (ret)));
            return ret;
        }

        /// <summary>
        /// Builds and posts the v2 shipment request for one consignment and returns the parsed
        /// ShipmentInfoModel. If anything throws, the empty model created at the start is returned.
        /// The response is logged as JSON before it is returned.
        /// </summary>
        public static ShipmentInfoModel CreateShipment(this string consignmentNo, string booking)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            ShipmentInfoModel responseModel = new ShipmentInfoModel();
            try
            {
                // The cut-off time is read from the local database. The DateTime.Now default
                // applies only if that read throws, and in that case the method has already left
                // the try block.
                DateTime cutOffTime = DateTime.Now;
                using (clsDatabase sdb = new clsDatabase())
                {
                    cutOffTime = Convert.ToDateTime(sdb.GetCutOffTime());
                }

                // onTime is false only when the current time is past the cut-off on the cut-off's
                // own date. Example: with a cut-off today at 15:00, now 16:00 gives false and now
                // 14:00 gives true, while a cut-off dated yesterday gives true at any hour.
                var reqModel = new ShipmentRequest
                {
                    branchId = MasterData.sProfile.branchId,
                    consignmentNo = consignmentNo,
                    booking = booking,
                    isGetShipmentBsd = clsGlobals.uBsd,
                    onTime = (DateTime.Now > cutOffTime && DateTime.Now.Date == cutOffTime.Date) ? false : true
                };

                // This request uses the drop-off detail API settings, the same ones used by the
                // SaveReceived and CancelShipmentDrop requests.
                var apiReqModel = new ApiRequestModel
                {
                    method = HttpMethod.Post,
                    endpoint = "v2/Shipment",
                    baseUrl = MasterData.sApiDropOffDetail.urlApi,
                    appId = MasterData.sApiDropOffDetail.appId,
                    appKey = MasterData.sApiDropOffDetail.appKey,
                    data = reqModel
                };

                responseModel = apiReqModel.Send<ShipmentInfoModel>(true);
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, "Error: GetShipment");
                _logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
            }

            // Newtonsoft serializes a null response as the text "null", so this entry also shows
            // when Send returned nothing.
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|return: " + JsonConvert.SerializeObject(responseModel));
            return responseModel;
        }
    }
}
