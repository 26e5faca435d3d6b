/*
 * Wraps calls to a serverless HTTP API as extension methods on a grid, a branch id, a consignment
 * number or a receipt number. Each method builds an ApiRequestModel whose base URL, appId and
 * appKey come from MasterData.sApiServerless, sends it with Send<T>, and on an exception logs it
 * and returns a newly constructed model instead of throwing. CheckBoxByConsignment calls
 * GetConsignment once per distinct consignment in the grid and compares the scanned box count with
 * the server's package total. PrintLicensePlate fetches licence-plate data, calls SaveTempShipment
 * once per package and then prints. MasterData has to be populated before any of these run, and
 * several methods show modal message boxes when something fails.
 */
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Windows.Forms;
using DropOff_EDI_Connect.Models.Serverless;
using NLog;
using DropOff_EDI_Connect.Common;

namespace DropOff_EDI_Connect.Extension.Serverless
{
    /// <summary>
    /// Checks a grid of scanned labels against the package totals the server holds for each
    /// consignment.
    /// </summary>
    public static class CheckBoxByConsignmentExtension
    {
        /// <summary>
        /// In a static field initializer GetCurrentMethod returns the type initializer, so
        /// DeclaringType is this class and the logger is tagged with its name; every class below
        /// repeats this pattern for its own logger.
        /// </summary>
        private static readonly ILogService _logger = new FileLogService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returns true only when every consignment in the grid gets a 200 or 201 status and its
        /// scanned row count equals shipmentDropOff.TotPkg, and it stops at the first failure.
        /// consignmnetList is replaced rather than appended to, and it ends up holding the
        /// consignment numbers checked so far, the failing one included. An empty grid gives an
        /// empty list and true.
        /// </summary>
        public static bool CheckBoxByConsignment(this DataGridView dataGridView,ref List<string> consignmnetList)
        {
            consignmnetList = new List<string>();
            // Rows are grouped by the value in the second cell (index 1), the consignment number,
            // and the groups come out in the order their keys first appear in the grid.
            List<IGrouping<object, DataGridViewRow>> consignmentDetail = dataGridView.Rows.Cast<DataGridViewRow>().GroupBy(x => x.Cells[1].Value).ToList();
            bool result = true;
            for (int i = 0; i < consignmentDetail.Count; i++)
            {
                consignmnetList.Add(consignmentDetail[i].Key.ToString());
                // popUp is true, so GetConsignment may already have shown its own message for
                // status 400, 402 or 403 before this method returns false.
                ResGetConsignment oresGetConsignment = GetConsignmentExtension.GetConsignment(consignmentDetail[i].Key.ToString(), true);
                if (oresGetConsignment!=null && oresGetConsignment.status != null && (oresGetConsignment.status.statusCode == "200" || oresGetConsignment.status.statusCode == "201"))
                {
                    
                    // Counts the grid rows whose second cell text matches the key. Example: rows
                    // A, A, B with TotPkg 3 for A give 2 against 3, so a message with both numbers
                    // is shown and false is returned before B is ever queried.
                    var countForMessageBox = dataGridView.Rows.Cast<DataGridViewRow>().Where(x =>x.Cells[1].Value.ToString() == consignmentDetail[i].Key.ToString()).Count();
                    if (countForMessageBox != oresGetConsignment.shipmentDropOff.TotPkg) 
                    {
                        _logger.Error($"{MethodInfo.GetCurrentMethod().Name}|Check Label: จำนวนกล่องของ consignment ที่แสกนไม่เท่ากับจำนวนกล่องทั้งหมด");
                        MessageForm.vMessageOK("กรุณาตรวจสอบ", $"จำนวนกล่องของ consignment ที่แสกน : {countForMessageBox}", $"ไม่เท่ากับจำนวนกล่องทั้งหมด : {oresGetConsignment.shipmentDropOff.TotPkg}", "Check Label", "Yes");
                        return false;
                    }
                }
                else
                {
                    // Any other status, a null status or a null response ends the check with false
                    // and no message from this method.
                    return false;
                }
            }
            return result;
        }
    }

    //GetBranchConfig
    public static class GetBranchConfigExtension
    {
        private static readonly ILogService _logger = new FileLogService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Fetches the branch configuration with a GET to MasterData/GetBranchConfig/{branchId},
        /// with branchId placed in the path as given.
        /// </summary>
        public static BranchConfigModel GetBranchConfig(this string branchId)
        {
            _logger.Info(string.Format("{0}|{1}", MethodInfo.GetCurrentMethod().DeclaringType, "Start"));
            try
            {
                var request = new ApiRequestModel
                {
                    method = HttpMethod.Get,
                    endpoint = string.Format("MasterData/GetBranchConfig/{0}", branchId),
                    baseUrl = MasterData.sApiServerless.urlApi,
                    appId = MasterData.sApiServerless.appId,
                    appKey = MasterData.sApiServerless.appKey
                };

                var oResult = request.Send<BranchConfigModel>();

                _logger.Info(MethodInfo.GetCurrentMethod().Name + "|End");
                return oResult;
            }
            catch (Exception exc)
            {
                // After an exception the caller gets a new, non-null BranchConfigModel rather than
                // null, so a null check alone does not reveal the failure.
                _logger.Fatal(exc, MethodInfo.GetCurrentMethod().Name + "()");
                _logger.Info(string.Format("{0}|End", MethodInfo.GetCurrentMethod().Name));
                return new BranchConfigModel();
            }
        }
    }

    public static class GetConsignmentExtension
    {
        private static readonly ILogService _logger = new FileLogService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Fetches one consignment by its number and returns the response whatever its status. When
        /// popUp is true, codes 403, 402 and 400 also show a modal message, while every other code,
        /// 200 and 201 included, stays silent. Passing popUp false suppresses all messages.
        /// </summary>
        public static ResGetConsignment GetConsignment(this string consigmentNo,bool popUp = true)
        {
            _logger.Info(string.Format("{0}|{1}", MethodInfo.GetCurrentMethod().DeclaringType, "Start"));
            try
            {
                var request = new ApiRequestModel
                {
                     method = HttpMethod.Get,
                    endpoint = string.Format("DropOff/GetConsignment/{0}", consigmentNo),
                    baseUrl = MasterData.sApiServerless.urlApi,
                    appId = MasterData.sApiServerless.appId,
                    appKey = MasterData.sApiServerless.appKey
                };

                var oResult = request.Send<ResGetConsignment>(false);
              
                // Messages need both a response and a status object; without them the result,
                // possibly null, is returned unchanged.
                if (oResult != null && oResult.status != null)
                {
                    if (popUp)
                    {
                        // Each handled code writes an error log line and then shows a message, and
                        // a null consignment number is shown as an empty string.
                        switch (oResult.status.statusCode)
                        {
                            case "403":
                                _logger.Error(MethodInfo.GetCurrentMethod().Name + "|แจ้งเตือน: กรุณาตรวจสอบ ไม่พบหมายเลข consignment " + consigmentNo);
                                MessageForm.vMessageOK("กรุณาตรวจสอบ", "ไม่พบหมายเลข consignment", consigmentNo ?? "", "แจ้งเตือน", "Yes");
                                break;
                            case "402":
                                _logger.Error(MethodInfo.GetCurrentMethod().Name + "|แจ้งเตือน: กรุณาตรวจสอบ ไม่ส่งหมายเลข consignment " + consigmentNo);
                                MessageForm.vMessageOK("กรุณาตรวจสอบ", "ไม่ส่งหมายเลข consignment", consigmentNo ?? "", "แจ้งเตือน", "Yes");
                                break;
                            // Status 400 is reported as a wrong AppId/AppKey pair, and the
                            // consignment number is not shown.
                            case "400":
                                _logger.Error(MethodInfo.GetCurrentMethod().Name + "|แจ้งเตือน: กรุณาตรวจสอบ AppId and AppKey");
                                MessageForm.vMessageOK("กรุณาติดต่อเจ้าหน้าที่", "AppId and AppKey", "ไม่ถูกต้อง", "แจ้งเตือน", "Yes");
                                break;
                            default:
                                break;
                        } 
                    }
                }

                _logger.Info(MethodInfo.GetCurrentMethod().Name + "|End");
                return oResult;
            }
            catch (Exception exc)
            {
                _logger.Fatal(exc, MethodInfo.GetCurrentMethod().Name + "()");
                _logger.Info(string.Format("{0}|End", MethodInfo.GetCurrentMethod().Name));
                // A new empty model is returned, so CheckBoxByConsignment applies its status
                // checks to it as it would to a server reply.
                return new ResGetConsignment();
            }
        }
    }

    public static class GetpasswordDropoffExtension
    {
        private static readonly ILogService _logger = new FileLogService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Sends a GET to Account/GetPasswordDropoff/{branchId} and returns the model without
        /// looking at its status, so no messages come from here.
        /// </summary>
        public static ResGetpasswordDropoffModel GetPasswordDropoff(this string branchId)
        {
            _logger.Info(string.Format("{0}|{1}", MethodInfo.GetCurrentMethod().DeclaringType, "Start"));
            try
            {
                var request = new ApiRequestModel
                {              
                    endpoint = string.Format("Account/GetPasswordDropoff/{0}", branchId),
                    method = HttpMethod.Get,
                    baseUrl = MasterData.sApiServerless.urlApi,
                    appId = MasterData.sApiServerless.appId,
                    appKey = MasterData.sApiServerless.appKey
                };

                var oResult = request.Send<ResGetpasswordDropoffModel>();

                _logger.Info(MethodInfo.GetCurrentMethod().Name + "|End");
                return oResult;
            }
            catch (Exception exc)
            {
                _logger.Fatal(exc, MethodInfo.GetCurrentMethod().Name + "()");
                _logger.Info(string.Format("{0}|End", MethodInfo.GetCurrentMethod().Name));
                return new ResGetpasswordDropoffModel();
            }

        }
    }

    public static class GetMasterDataExtension
    {
        private static readonly ILogService _logger = new FileLogService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Sends a GET to MasterData/GetMasterData/{branchId} and returns a
        /// MasterData.ProfileServerless. An exception yields a new empty profile, not null.
        /// </summary>
        public static MasterData.ProfileServerless GetMasterData(this string branchId)
        {
            _logger.Info(string.Format("{0}|{1}", MethodInfo.GetCurrentMethod().DeclaringType, "Start"));
            try
            {
                var request = new ApiRequestModel
                {
                    endpoint = string.Format("MasterData/GetMasterData/{0}", branchId),
                    method = HttpMethod.Get,
                    baseUrl = MasterData.sApiServerless.urlApi,
                    appId = MasterData.sApiServerless.appId,
                    appKey = MasterData.sApiServerless.appKey
                };

                var oResult = request.Send<MasterData.ProfileServerless>(false);

                _logger.Info(MethodInfo.GetCurrentMethod().Name + "|End");
                return oResult;
            }
            catch (Exception exc)
            {
                _logger.Fatal(exc, MethodInfo.GetCurrentMethod().Name + "()");
                _logger.Info(string.Format("{0}|End", MethodInfo.GetCurrentMethod().Name));
                return new MasterData.ProfileServerless();
            }
        }
    }

    public static class GetReceiptExtension
    {
        private static readonly ILogService _logger = new FileLogService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Fetches a receipt by its received number. There is no flag to silence messages here: 403
        /// and 404 share one message that includes the server's statusDesc, 402 and 400 have their
        /// own, and the response is returned in every case.
        /// </summary>
        public static ResGetReceipt GetReceipt(this string receivedNo)
        {
            _logger.Info(string.Format("{0}|{1}", MethodInfo.GetCurrentMethod().DeclaringType, "Start"));
            try
            {
                var request = new ApiRequestModel
                {
                    method = HttpMethod.Get,
                    endpoint = string.Format("DropOff/GetReceipt/{0}", receivedNo),
                    baseUrl = MasterData.sApiServerless.urlApi,
                    appId = MasterData.sApiServerless.appId,
                    appKey = MasterData.sApiServerless.appKey
                };

                var oResult = request.Send<ResGetReceipt>(false);
                if (oResult != null && oResult.status != null)
                {
                    switch (oResult.status.statusCode)
                    {
                        case "403":
                        // 404 falls through to the 403 branch.
                        case "404":
                            _logger.Error(MethodInfo.GetCurrentMethod().Name + "| ไม่พบใบนำฝาก " + receivedNo + " กรุณาติดต่อเจ้าหน้าที่ statusDesc : " + oResult.status.statusDesc);
                            // statusDesc may be null, and it is shown as an empty string in that
                            // case.
                            MessageForm.vMessageOK("ไม่พบใบนำฝาก : " + receivedNo,
                            "กรุณาติดต่อเจ้าหน้าที่",
                            oResult.status.statusDesc ?? "", "Get receivedNo", "Yes");
                            break;
                        case "402":
                            _logger.Error(MethodInfo.GetCurrentMethod().Name + "|แจ้งเตือน: กรุณาตรวจสอบ ไม่ส่งหมายเลข receivedNo " + receivedNo);
                            MessageForm.vMessageOK("กรุณาตรวจสอบ", "ไม่ส่งหมายเลข", "receivedNo : " + receivedNo, "แจ้งเตือน", "Yes");
                            break;
                        case "400":
                            _logger.Error(MethodInfo.GetCurrentMethod().Name + "|แจ้งเตือน: กรุณาตรวจสอบ AppId and AppKey");
                            MessageForm.vMessageOK("กรุณาติดต่อเจ้าหน้าที่", "AppId and AppKey", "ไม่ถูกต้อง", "แจ้งเตือน", "Yes");
                            break;
                        default:
                            break;
                    }
                }
               
                _logger.Info(MethodInfo.GetCurrentMethod().Name + "|End");
                return oResult;
            }
            catch (Exception exc)
            {
                _logger.Fatal(exc, MethodInfo.GetCurrentMethod().Name + "()");
                _logger.Info(string.Format("{0}|End", MethodInfo.GetCurrentMethod().Name));
                return new ResGetReceipt();
            }

        }
    }

    public static class GetTempShipmentDetailExtension
    {
        private static readonly ILogService _logger = new FileLogService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// branchId goes into the path and userId into the query string. Example: branchId B01 and
        /// userId U1 give DropOff/GetTempShipmentDetail/B01?userId=U1.
        /// </summary>
        public static ResSaveTempShipmentModel GetTempShipmentDetail(this string branchId,string userId)
        {
            _logger.Info(string.Format("{0}|{1}", MethodInfo.GetCurrentMethod().DeclaringType, "Start"));
            try
            {
                var request = new ApiRequestModel
                {
                    method = HttpMethod.Get,
                    endpoint = string.Format("DropOff/GetTempShipmentDetail/{0}?userId={1}", branchId,userId),
                    baseUrl = MasterData.sApiServerless.urlApi,
                    appId = MasterData.sApiServerless.appId,
                    appKey = MasterData.sApiServerless.appKey
                };

                var oResult = request.Send<ResSaveTempShipmentModel>();
          
                _logger.Info(MethodInfo.GetCurrentMethod().Name + "|End");
                return oResult;
            }
            catch (Exception exc)
            {
                _logger.Fatal(exc, MethodInfo.GetCurrentMethod().Name + "()");
                _logger.Info(string.Format("{0}|End", MethodInfo.GetCurrentMethod().Name));
                return new ResSaveTempShipmentModel();
            }

        }
    }

    public static class LoginExtension
    {
        private static readonly ILogService _logger = new FileLogService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Posts a login for the branch. Apart from branchId, the body comes from MasterData.sUser
        /// (userId, computerName, token), so sUser has to be set first.
        /// </summary>
        public static VerifyLoginModel Login(this string branchId)
        {
            _logger.Info(string.Format("{0}|{1}", MethodInfo.GetCurrentMethod().DeclaringType, "Start"));
            try
            {
                var request = new ApiRequestModel
                {
                    method = HttpMethod.Post,
                    endpoint = "DropOff/Login",
                    baseUrl = MasterData.sApiServerless.urlApi,
                    appId = MasterData.sApiServerless.appId,
                    appKey = MasterData.sApiServerless.appKey,
                    data = new
                    {
                        branchId = branchId,
                        userId = MasterData.sUser.userId,
                        computerName = MasterData.sUser.computerName,
                        token = MasterData.sUser.token
                    }
                };

                var oResult = request.Send<VerifyLoginModel>();

                _logger.Info(MethodInfo.GetCurrentMethod().Name + "|End");
                return oResult;
            }
            catch (Exception exc)
            {
                _logger.Fatal(exc, MethodInfo.GetCurrentMethod().Name + "()");
                _logger.Info(string.Format("{0}|End", MethodInfo.GetCurrentMethod().Name));
                return new VerifyLoginModel();
            }
        }

    }

    public static class PrintLicencePlateExtension
    {
        private static readonly ILogService _logger = new FileLogService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Fetches licence-plate data for the consignment at the profile's branch. It saves one
        /// temp shipment per package, numbered from 1, and prints only after every save succeeds.
        /// All failures end the method without a result and with a message.
        /// </summary>
        public static void PrintLicensePlate(this string consignment, bool isPrint,List<Models.Dropoff.Package> package = null)
        {
            try
            {
                _logger.Info($"{MethodInfo.GetCurrentMethod().DeclaringType}|Start");

                // The branch comes from MasterData.sProfile, not from the caller; only the
                // consignment number comes from the string the method extends.
                var request = new ApiRequestModel
                {
                    endpoint = $"Print/PrintLicencePlateDropOff/{MasterData.sProfile.branchId}?consignmentNo={consignment}",
                    method = HttpMethod.Get,
                    baseUrl = MasterData.sApiServerless.urlApi,
                    appId = MasterData.sApiServerless.appId,
                    appKey = MasterData.sApiServerless.appKey
                };

                var oLicenceplate = request.Send<ResPrintLicensePlateModel>();

                if (oLicenceplate != null)
                {
                    // On Jalvidor-label branches, a call that did not ask to print still prints
                    // when the payer is listed and totalPackage is exactly 1. A caller's isPrint
                    // of true is never turned off.
                    if (MasterData.sProfile.isJalvidorLabel && !isPrint)
                    {
                        isPrint = MasterData.payerIdJalvidor.Contains(oLicenceplate.tb_ShipmentDropOff.payerId) && oLicenceplate.tb_ShipmentDropOff.totalPackage.Equals(1);
                    }
                    // totalPackage sets the number of saves. A value of 0 means no saves, and the
                    // method goes straight to the print decision.
                    int iCountLicenceplate = oLicenceplate.tb_ShipmentDropOff.totalPackage;
                    // When package is given, it must hold at least totalPackage entries. With
                    // totalPackage 3 and 2 entries, two saves happen, the third index throws, and
                    // the error is logged and shown, with no print.
                    for (int i = 0; i < iCountLicenceplate; i++)
                    {
                        bool result = false;
                        if (package != null)
                        {
                            // Packages are numbered from 1, so index 0 is saved as package 1.
                            result = SaveTempShipmentExtension.SaveTempShipment(oLicenceplate.tb_ShipmentDropOff.consignmentNo, i + 1, package[i]);
                        }
                        else
                        {
                            result = SaveTempShipmentExtension.SaveTempShipment(oLicenceplate.tb_ShipmentDropOff.consignmentNo, i + 1, null);
                        }

                        // Saves made before a failing one are not undone by this method, and
                        // nothing is printed.
                        if (!result)
                        {
                            _logger.Info($"{MethodInfo.GetCurrentMethod().Name}| ไม่สามารถบันทึกลง tb_tmp_ShipmentDropoff ได้ | {MasterData.sApiServerless.urlApi}");
                            MessageForm.vMessageOK("หมายเลขคอน", consignment, $"ไม่สามารถบันทึกลง tb_tmp_ShipmentDropoff ได้","บันทึกลง tb_tmp_ShipmentDropoff", "Yes");
                            return;
                        }
                    }


                    if (isPrint)
                    {
                        // The UsedSFLicensePlate feature chooses the print path. The cloud printer
                        // takes the whole response; the local printer takes only
                        // tb_ShipmentDropOff plus three message strings it may fill. No label
                        // message is shown on the cloud path.
                        if (FeatureSettingExtensions.FeatureActive(Models.Feature.FeatureNames.UsedSFLicensePlate))
                        {
                            DropOff_EDI_Connect.Extension.Printer.PrintLicensePlateExtension.PrintLPSFCloudPrint(oLicenceplate);
                        }
                        else
                        {
                            string printResultMsg1 = string.Empty;
                            string printResultMsg2 = string.Empty;
                            string printResultMsg3 = string.Empty;

                            DropOff_EDI_Connect.Extension.Printer.PrintLicensePlateExtension.PrintLicensePlate(oLicenceplate.tb_ShipmentDropOff, ref printResultMsg1, ref printResultMsg2, ref printResultMsg3, null);

                            // The label message is shown only when the printer call filled in
                            // printResultMsg1.
                            if (printResultMsg1 != "")
                            {
                                _logger.Info($"{MethodInfo.GetCurrentMethod().Name}|Print Label: {printResultMsg1} {printResultMsg2} {printResultMsg3}");
                                MessageForm.vMessageOK(printResultMsg1, printResultMsg2, printResultMsg3, "Print Label", "Yes");
                            }
                        }
                    }
                }
                else
                {
                    // A null response is treated as a failed connection, and the message shows the
                    // consignment and the API URL.
                    _logger.Info($"{MethodInfo.GetCurrentMethod().Name}| ไม่สามารถเชื่อมต่อกับ API ได้ | {MasterData.sApiServerless.urlApi}");
                    MessageForm.vMessageOK("หมายเลขคอน", consignment, $"ไม่สามารถเชื่อมต่อกับ API ได้", MasterData.sApiServerless.urlApi ?? "", "Yes");
                    return;
                }

                
            }
            catch (Exception ex)
            {
				// Every exception, including one from a save or from a printer call, ends here
				// with the same fixed message, so the user is not told which step failed.
				_logger.Fatal(ex,$"{MethodInfo.GetCurrentMethod().Name}() Error:  {ex.Message}");
				_logger.Info($"{MethodInfo.GetCurrentMethod().Name}|End");
                MessageForm.vMessageOK("หมายเลขคอน", consignment, "ไม่สามารถพิมพ์ Label ได้", "กรุณาติดต่อเจ้าหน้าที่", "Yes");
                return;
            }           

        }
    }
}
