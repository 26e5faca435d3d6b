/*
 * Registers a consignment as dropped off at the current branch by posting a shipment request to
 * the serverless API, then acts on the reply's status code. Codes 200 and 201 count as success and
 * call PrintLicensePlate with the caller's isPrint flag; other codes are logged and reported.
 * SaveShipment shows each failure in a message box and returns a bool. SaveShipmentDropoff instead
 * returns the text in a SaveShipmentResultModel for the caller to show. Both return the payer id
 * through an out parameter when an already-dropped parcel belongs to the configured partner payer.
 */
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.Dropoff;
using DropOff_EDI_Connect.Models.Serverless;
using System;
using System.Net.Http;
using System.Reflection;

namespace DropOff_EDI_Connect.Extension.Serverless
{
    public static class SaveShipmentExtension
    {
        /// <summary>
        /// The static initializer tags the logger with this class; both methods share it.
        /// </summary>
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returns true only for 200 or 201. The payerId out parameter stays empty except in the
        /// partner-app case, where it holds the payer id.
        /// </summary>
        public static bool SaveShipment(this string consignment, bool isPrint, out string payerId)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().DeclaringType}|Start");
            // Only the 200 and 201 cases set result to true, so every other path returns false.
            bool result = false;
            // This is assigned before the try so the out parameter is set on every return,
            // including from the catch.
            payerId = string.Empty;
            try
            {
                // booking is always sent empty and OnTime true; computerName carries the
                // workstation's machine name.
                var reqShipment = new ReqShipmentModel()
                {
                    branchId = MasterData.sProfile.branchId,
                    consignmentNo = consignment,
                    booking = string.Empty,
                    OnTime = true,
                    computerName = Environment.MachineName
                };

                var apiRequest = new ApiRequestModel()
                {
                    method = HttpMethod.Post,
                    endpoint = "DropOff/Shipment",
                    baseUrl = MasterData.sApiServerless.urlApi,
                    appId = MasterData.sApiServerless.appId,
                    appKey = MasterData.sApiServerless.appKey,
                    data = reqShipment
                };

                var objResultModel = apiRequest.Send<ShipmentInfoModel>(true);

                // A null reply or null status goes to the else branch, which shows a generic
                // failure box.
                if (objResultModel != null && objResultModel.status != null)
                {
                    switch (objResultModel.status.statusCode)
                    {
                        case "200":
                            result = true;
                            // PrintLicensePlate is called only inside the success cases, with
                            // isPrint passed through unchanged.
                            PrintLicencePlateExtension.PrintLicensePlate(consignment, isPrint);
                            break;
                        case "201":
                            result = true;
                            PrintLicencePlateExtension.PrintLicensePlate(consignment, isPrint);
                            break;
                        // Code 002 means no label data was found; it is logged and shown, and
                        // result stays false.
                        case "002":
                            _logger.Error($"{MethodBase.GetCurrentMethod().Name}|Print Label: ไม่พบข้อมูล Label ใน EDI {consignment} กรุณาติดต่อเจ้าหน้าที่");
                            MessageForm.vMessageOK("ไม่พบข้อมูล Label ใน EDI", consignment, "กรุณาติดต่อเจ้าหน้าที่",
                                              "Print Label", "Yes");
                            break;
                        // For code 003, the server's code and description go into the box's fourth
                        // field.
                        case "003":
                            _logger.Error($"{MethodBase.GetCurrentMethod().Name}|หมายเลขคอน {consignment} ไม่สามารถทำการ drop ได้, code: {objResultModel.status.statusCode}, desc: {objResultModel.status.statusDesc}");
                            MessageForm.vMessageOK("หมายเลขคอน", consignment, "ไม่สามารถทำการ drop ได้",
                                        $"code: {objResultModel.status.statusCode} desc: {objResultModel.status.statusDesc}", "Yes");
                            break;
                        // Code 004 means the consignment was already dropped. receivedInfo is read
                        // without a null check, so if it or its payerId is null the catch returns
                        // false without a message box.
                        case "004":
                            _logger.Error($"{MethodBase.GetCurrentMethod().Name}|มีการ drop คอน {consignment} แล้วที่สาขา {objResultModel.receivedInfo.branchId}, {objResultModel.receivedInfo.receivedNo}");
                            // Both sides are upper-cased, so the comparison ignores case; for
                            // example, a payerId of "abc" matches a configured "ABC".
                            if(objResultModel.receivedInfo.payerId.ToUpper() == MasterData.JalratroFriends.ToUpper())
                            {
                                var frmFriends = new frmShowDialogConfirm("ไม่สามารถนำส่งพัสดุที่เมนูนี้ได้", $"เนื่องจากพัสดุนี้เป็นพัสดุของ{Environment.NewLine}Jalratro Friends ({objResultModel.receivedInfo.consignmentNo}){Environment.NewLine}โปรดนำส่งโดยการเรียกรถเข้ารับ{Environment.NewLine}ผ่านแอพลิเคชัน Jalratro Friends เท่านั้น",false);
                                // The dialog's result is not read here, unlike in
                                // SaveShipmentDropoff; whatever staff press, the method returns
                                // false.
                                frmFriends.ShowDialog();
                                frmFriends.Dispose();
                                // A non-empty payerId together with false lets the caller tell this
                                // case apart from an ordinary failure.
                                payerId = objResultModel.receivedInfo.payerId;
                                return false;
                            }
                            // Parcels of any other payer get the already-dropped box that names
                            // the branch and the received number, and result stays false.
                            MessageForm.vMessageOK("มีการ drop คอน", consignment, "แล้วที่สาขา [" +
                                        objResultModel.receivedInfo.branchId + "]", objResultModel.receivedInfo.receivedNo, "Yes");
                            break;
                        case "500":
                            _logger.Error($"{MethodBase.GetCurrentMethod().Name}|Print Label Get Shipment Error code: {objResultModel.status.statusCode}, desc: {objResultModel.status.statusDesc}, {consignment}, กรุณาติดต่อเจ้าหน้าที่");
                            MessageForm.vMessageOK("Get Shipment Error code: " + objResultModel.status.statusCode + " desc: " +
                                        objResultModel.status.statusDesc, consignment, "กรุณาติดต่อเจ้าหน้าที่", "Print Label", "Yes");
                            break;
                        // result is already false here; this case logs at Info level rather than
                        // Error.
                        default:
                            result = false;
                            _logger.Info($"{MethodBase.GetCurrentMethod().Name}| ไม่สามารถสร้าง drop ได้ code: {objResultModel.status.statusCode} \r\n desc: {objResultModel.status.statusDesc}");
                            MessageForm.vMessageOK("หมายเลขคอน", consignment, "ไม่สามารถทำการ drop ได้",
                                        "code: " + objResultModel.status.statusCode + " \r\n desc: " +
                                        objResultModel.status.statusDesc, "Yes");
                            break;
                    }
                }
                else
                {
                    MessageForm.vMessageOK("หมายเลขคอน", consignment, "ไม่สามารถทำการ drop ได้",
                               "แจ้งเตือน", "Yes");

                    // This early return skips the End log entry.
                    return result;
                }

                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");

                return result;
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                // The exception is logged as Fatal and false is returned with no message box;
                // payerId stays empty.
                return false;
            }
        }

        /// <summary>
        /// Sends the same request and handles status codes the same way as SaveShipment, but
        /// records the text in SaveShipmentResultModel instead of showing message boxes. On
        /// success, message keeps its initial default text alongside a true result.
        /// </summary>
        public static SaveShipmentResultModel SaveShipmentDropoff(this string consignment, bool isPrint, out string payerId)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().DeclaringType}|Start");
            bool result = false;
            // No assignment replaces this default text on a null reply or in the 200 and 201
            // cases, so those paths return it.
            string message = "หมายเลขคอน " + consignment + " ไม่สามารถทำการ drop ได้";
            payerId = string.Empty;
            try
            {
                var reqShipment = new ReqShipmentModel()
                {
                    branchId = MasterData.sProfile.branchId,
                    consignmentNo = consignment,
                    booking = string.Empty,
                    OnTime = true,
                    computerName = Environment.MachineName
                };

                var apiRequest = new ApiRequestModel()
                {
                    method = HttpMethod.Post,
                    endpoint = "DropOff/Shipment",
                    baseUrl = MasterData.sApiServerless.urlApi,
                    appId = MasterData.sApiServerless.appId,
                    appKey = MasterData.sApiServerless.appKey,
                    data = reqShipment
                };

                var objResultModel = apiRequest.Send<ShipmentInfoModel>(true);

                if (objResultModel != null && objResultModel.status != null)
                {
                    switch (objResultModel.status.statusCode)
                    {
                        case "200":
                            result = true;
                            PrintLicencePlateExtension.PrintLicensePlate(consignment, isPrint);
                            break;
                        case "201":
                            result = true;
                            PrintLicencePlateExtension.PrintLicensePlate(consignment, isPrint);
                            break;
                        case "002":
                            _logger.Error($"{MethodBase.GetCurrentMethod().Name}|Print Label: ไม่พบข้อมูล Label ใน EDI {consignment} กรุณาติดต่อเจ้าหน้าที่");
                            message = $"ไม่พบข้อมูล Label ใน EDI กรุณาติดต่อเจ้าหน้าที่";
                            break;
                        case "003":
                            _logger.Error($"{MethodBase.GetCurrentMethod().Name}|หมายเลขคอน {consignment} ไม่สามารถทำการ drop ได้, code: {objResultModel.status.statusCode}, desc: {objResultModel.status.statusDesc}");
                            message = $"หมายเลขคอน {consignment} ไม่สามารถทำการ drop ได้";
                            break;
                        case "004":
                            _logger.Error($"{MethodBase.GetCurrentMethod().Name}|มีการ drop คอน {consignment} แล้วที่สาขา {objResultModel.receivedInfo.branchId}, {objResultModel.receivedInfo.receivedNo}");
                            // Here the prompt is a frmPopupSOK, and the button staff press decides
                            // the outcome.
                            if (objResultModel.receivedInfo.payerId.ToUpper() == MasterData.JalratroFriends.ToUpper())
                            {
                                var frmFriends = new frmPopupSOK("เนื่องจากพัสดุนี้เป็นพัสดุของ Jalratro",
                                    $"Friends ({objResultModel.receivedInfo.consignmentNo}) โปรดนำส่งพัสดุที่",
                                    "เมนู Jalratro Friends เท่านั้น", "ไม่สามารถนำส่งพัสดุที่เมนูนี้ได้", "นำส่งพัสดุ Jalratro Friends");
                                frmFriends.ShowDialog();
                                frmFriends.Dispose();
                                // Only when staff press OK does the method return early with
                                // payerId set and no message. Any other button falls through to the
                                // already-dropped message below.
                                if (frmFriends.DialogResult == System.Windows.Forms.DialogResult.OK)
                                {
                                    // An early return only happens when staff press OK; any other
                                    // button falls through to the already-dropped text.
                                    payerId = objResultModel.receivedInfo.payerId;
                                    // result is still false here; this return uses the
                                    // one-argument constructor and sets no message.
                                    return new SaveShipmentResultModel(result);
                                }
                            }
                            // Reached for non-partner payers and for partner parcels closed
                            // without OK. For example, branch B01 and received number R9 end the
                            // text with "[B01] R9".
                            message = $"มีการ drop คอน {consignment} แล้วที่สาขา [{objResultModel.receivedInfo.branchId}] {objResultModel.receivedInfo.receivedNo}";
                            break;
                        case "500":
                            _logger.Error($"{MethodBase.GetCurrentMethod().Name}|Print Label Get Shipment Error code: {objResultModel.status.statusCode}, desc: {objResultModel.status.statusDesc}, {consignment}, กรุณาติดต่อเจ้าหน้าที่");
                            message = $"Get Shipment Error code: {objResultModel.status.statusCode} desc: " +
                                        $"{objResultModel.status.statusDesc} กรุณาติดต่อเจ้าหน้าที่";
                            break;
                        default:
                            result = false;
                            _logger.Info($"{MethodBase.GetCurrentMethod().Name}| ไม่สามารถสร้าง drop ได้ code: {objResultModel.status.statusCode} \r\n desc: {objResultModel.status.statusDesc}");
                            message = $"หมายเลขคอน {consignment} ไม่สามารถทำการ drop ได้";
                            break;
                    }
                }
                else
                {
                    // This is the same text as the default case; this early return skips the End
                    // log entry.
                    message = $"หมายเลขคอน {consignment} ไม่สามารถทำการ drop ได้";

                    return new SaveShipmentResultModel(result, message);
                }

                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");

                // Cases 002, 003, 004, 500 and default return false with the text they set; 200
                // and 201 return true with the default text.
                return new SaveShipmentResultModel(result, message);
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                // Returns false with message as it stood when the exception occurred.
                return new SaveShipmentResultModel(false, message);
            }
        }
    }
}
