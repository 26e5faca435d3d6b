/*
 * Prints parcel license-plate labels by two routes. The local route fills one data row per package
 * into a Crystal Reports template from the working directory's Report folder and prints it on the
 * printer named in MasterData.sPrinter.licensePlate, returning success plus three operator
 * messages. The cloud route builds a single StandardLP record for a shipment's last package, asks
 * SFService.SFCloudPrintPDF for a PDF location, then prints that PDF either in memory with
 * Spire.PDF or by saving it under a dated folder and launching the PDF reader found in the
 * registry. The reader path, once found, is cached in SFService.AdobeAcrobatAppPath, so later
 * prints skip the registry lookup. Both routes read shared MasterData state: the profile branch,
 * the current user, the printer name and the surcharge table.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Extension.EstimateDelDate;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Extension.Printer;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models.Dropoff;
using DropOff_EDI_Connect.Models.Feature;
using static DropOff_EDI_Connect.Models.MasterData;
using DropOff_EDI_Connect.Models.Print;
using DropOff_EDI_Connect.Models.Serverless;
using DropOff_EDI_Connect.Services.SF;
using Microsoft.Win32;
using Spire.Pdf;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;

namespace DropOff_EDI_Connect.Extension.Printer
{
    /// <summary>
    /// Extension methods on shipment and label models. All printing goes through the one printer
    /// name held in MasterData.sPrinter.licensePlate.
    /// </summary>
    public static class PrintLicensePlateExtension
    {
        /// <summary>
        /// Shared by every method here. Each entry is tagged with the declaring type and prefixed
        /// with the calling method's name.
        /// </summary>
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Prints labels numbered 1 to totalPackage by calling PrintLP once per package. It returns
        /// true only if every label printed. For example, with 3 packages where label 2 fails, all
        /// three are still attempted, the result is false, and the messages describe the last
        /// failure. If totalPackage is zero, the loop never runs and the result is false.
        /// </summary>
        public static bool PrintLicensePlate(this ShipmentInfoDetail shipmentInfo, ref string printResultMsg1, ref string printResultMsg2, ref string printResultMsg3, List<Package> package = null)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            bool result = false;

            // A single model is reused for every label. Every field is assigned again on each
            // pass, so nothing carries over from the previous package.
            LicensePlateModel vLP = new LicensePlateModel();
            for (int i = 0; i < shipmentInfo.totalPackage; i++)
            {
                vLP.consignmentNo = shipmentInfo.consignmentNo.ToUpper();
                vLP.totalPackage = shipmentInfo.totalPackage;
                // Package numbers are 1-based, so package i+1 of totalPackage goes into the
                // barcode text.
                vLP.packageNo = i + 1;
                vLP.serviceCode = shipmentInfo.serviceCode;
                vLP.postalCode = shipmentInfo.recipientPostalCode;
                vLP.routeCode = shipmentInfo.routeCode;
                vLP.linehualRoute = shipmentInfo.linehualRoute;
                vLP.sender = shipmentInfo.senderName;
                vLP.recipient = shipmentInfo.recipientName;
                // When a list is given, entry i supplies the description and weight for label i+1,
                // so the list needs at least totalPackage entries. A null dimWeight prints as 0.
                if (package != null)
                {
                    vLP.package = package[i].packageDesc;
                    vLP.weight = package[i].dimWeight ?? 0;
                }
                else
                {
                    vLP.package = string.Empty;
                    vLP.weight = 0;
                }

                vLP.custId = shipmentInfo.custId;
                vLP.branchId = MasterData.sProfile.branchId;
                vLP.senderMobile = shipmentInfo.senderMobile1;
                vLP.receiptMobile = shipmentInfo.recipientMobile1;
                vLP.receiptAddress = shipmentInfo.recipientAddress;
                vLP.receiptProvince = shipmentInfo.recipientProvince;
                vLP.receiptAmphur = shipmentInfo.recipientDistrict;
                vLP.receiptTumbon = shipmentInfo.recipientSubDistrict;
                vLP.isBsd = shipmentInfo.isBsd ?? false;
                // The local route always stamps a fixed "DROPOFF" here, whereas the cloud routes
                // use the logged-in user id.
                vLP.printBy = "DROPOFF";
                vLP.dcCode = shipmentInfo.dcCode;
                vLP.dcZone = shipmentInfo.dcZone;
                vLP.batchType = shipmentInfo.batchType;
                // The default DateTime means "no estimated date". PrintLP compares against it to
                // blank the Est_Del_Date parameter.
                vLP.estDelDate = shipmentInfo?.estDelDate ?? new DateTime();
                // PrintLP is evaluated first, so every label is sent even after an earlier
                // failure. The (i == 0 || result) part decides whether the run as a whole stays
                // successful.
                if (vLP.PrintLP(ref printResultMsg1, ref printResultMsg2, ref printResultMsg3) && (i == 0 || result))
                {
                    // While every label so far has printed, the messages are cleared. After a
                    // failed label the result stays false and its failure text is kept.
                    printResultMsg1 = string.Empty;
                    printResultMsg2 = string.Empty;
                    printResultMsg3 = string.Empty;
                    result = true;
                }
                else
                {
                    // Once result is false, no later label can set it back to true, because the
                    // success branch needs result to be true when i > 0.
                    result = false;
                }
            }
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|return: {result}");
            return result;
        }
        /// <summary>
        /// Builds one row in the DS_LP typed table, then checks that the printer exists and is
        /// online. Only then does it load rptLP.rpt, set its parameters and print. It returns true
        /// only after PrintToPrinter completes. A printer problem returns false with three
        /// messages, and thrown exceptions are turned into messages in the catch block.
        /// </summary>
        public static bool PrintLP(this LicensePlateModel vLP, ref string strReturnMsg1, ref string strReturnMsg2, ref string strReturnMsg3)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");
            ReportDocument crystalRpt = null;
            try
            {
                // The path depends on the process's current directory, not on the executable's
                // folder, so a changed working directory makes the report load fail.
                string rpPath = Directory.GetCurrentDirectory() + @"\Report\";
                // Lets the UI process pending messages before the blocking report work starts.
                Application.DoEvents();
                // The same text feeds both the QR code and the linear barcode. For example,
                // consignment ABC123, package 2 of 3, route R1 gives "ABC123 2 3 R1".
                string strBarcode = string.Format("{0} {1} {2} {3}", vLP.consignmentNo, vLP.packageNo, vLP.totalPackage, vLP.routeCode);
                string strReport = rpPath + "rptLP.rpt";
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|" + $"barcode: {strBarcode}, report_path: {rpPath}");

                // The typed table from DS_LP supplies the column names the report is bound to.
                // Each column set below must exist in it.
                DataTable _dataTable = new DS_LP.dt_consignmentDataTable();
                DataRow newRow = _dataTable.NewRow(); //Create a new row

                newRow["consignment_no"] = vLP.consignmentNo;
                newRow["tot_pkg"] = vLP.totalPackage;
                newRow["pkg_no"] = vLP.packageNo;
                newRow["service_code"] = vLP.serviceCode;
                newRow["postal_code"] = vLP.postalCode;
                newRow["route_code"] = vLP.routeCode;
                newRow["QR"] = strBarcode.QRcode();
                newRow["lh_route"] = vLP.linehualRoute;
                newRow["sender"] = vLP.sender;
                newRow["recipient"] = vLP.recipient;
                newRow["package"] = "";
                newRow["weight"] = vLP.weight;
                newRow["LP"] = strBarcode.GenerateBarcode();

                // The column always receives the formatted date, even for the default value. Only
                // the Est_Del_Date report parameter set later is blanked for that case.
                newRow["Est_Del_Date"] = vLP.estDelDate.GetEstimateDelDate();

                _dataTable.Rows.Add(newRow);

                bool result = false;
                // First gate: the configured printer name must pass
                // PrinterExtensions.CheckAlready. Otherwise the messages name the consignment, no
                // report is created, and false is returned.
                if (!PrinterExtensions.CheckAlready(MasterData.sPrinter.licensePlate))
                {
                    strReturnMsg1 = "ไม่สามารถพิมพ์ Label ได้";
                    strReturnMsg2 = vLP.consignmentNo;
                    strReturnMsg3 = "กรุณาตรวจสอบชื่อ Printer";
                    _logger.Error(MethodBase.GetCurrentMethod().Name + "|" + strReturnMsg1 + " " + strReturnMsg2 + " " + strReturnMsg3);
                }
                else
                {
                    // Second gate: the printer must report as online. Otherwise the messages point
                    // the operator to the printer's offline mode.
                    if (!PrinterExtensions.CheckOnline(MasterData.sPrinter.licensePlate))
                    {
                        _logger.Error(MethodBase.GetCurrentMethod().Name + "|ไม่สามารถพิมพ์ Label ได้ ตรวจสอบ Offline Mode เครื่องปริ้นเตอร์");
                        strReturnMsg1 = "ไม่สามารถพิมพ์ Label ได้";
                        strReturnMsg2 = "ตรวจสอบ Offline Mode";
                        strReturnMsg3 = "เครื่องปริ้นเตอร์";
                        result = false;
                    }
                    else
                    {
                        crystalRpt = new ReportDocument();
                        crystalRpt.Load(strReport);
                        crystalRpt.SetDataSource(_dataTable);
                        // Parameter names must match those defined in rptLP.rpt. Note that dim_wt
                        // receives the package text, not the weight.
                        crystalRpt.SetParameterValue("branch_id", vLP.branchId);
                        crystalRpt.SetParameterValue("dim_wt", vLP.package);
                        crystalRpt.SetParameterValue("sort_type", vLP.batchType);

                        // Each optional text parameter falls back to an empty string when its
                        // value is null or whitespace, so every parameter gets a value. The mobile
                        // number is masked before printing.
                        if (!string.IsNullOrWhiteSpace(vLP.receiptMobile))
                            crystalRpt.SetParameterValue("receipt_mobile", vLP.receiptMobile.MaskingTelephone());
                        else
                            crystalRpt.SetParameterValue("receipt_mobile", "");

                        if (!string.IsNullOrWhiteSpace(vLP.receiptAddress))
                            crystalRpt.SetParameterValue("receipt_address", vLP.receiptAddress);
                        else
                            crystalRpt.SetParameterValue("receipt_address", "");

                        if (!string.IsNullOrWhiteSpace(vLP.receiptTumbon))
                            crystalRpt.SetParameterValue("receipt_tumbon", vLP.receiptTumbon);
                        else
                            crystalRpt.SetParameterValue("receipt_tumbon", "");

                        if (!string.IsNullOrWhiteSpace(vLP.receiptAmphur))
                            crystalRpt.SetParameterValue("receipt_amphur", vLP.receiptAmphur);
                        else
                            crystalRpt.SetParameterValue("receipt_amphur", "");

                        if (!string.IsNullOrWhiteSpace(vLP.receiptProvince))
                            crystalRpt.SetParameterValue("receipt_province", vLP.receiptProvince);
                        else
                            crystalRpt.SetParameterValue("receipt_province", "");

                        if (!string.IsNullOrWhiteSpace(vLP.dcCode))
                            crystalRpt.SetParameterValue("dc_code", vLP.dcCode);
                        else
                            crystalRpt.SetParameterValue("dc_code", "");

                        if (!string.IsNullOrWhiteSpace(vLP.dcZone))
                            crystalRpt.SetParameterValue("dc_zone", vLP.dcZone);
                        else
                            crystalRpt.SetParameterValue("dc_zone", "");

                        crystalRpt.SetParameterValue("printby", vLP.printBy);
                        // is_bsd is 1 only when the flag is set and the service code is exactly
                        // "SD" (case-sensitive). For example, true with "SD" gives 1, but true
                        // with "sd" gives 0.
                        int isBsd = vLP.isBsd && vLP.serviceCode.Equals("SD") ? 1 : 0;
                        crystalRpt.SetParameterValue("is_bsd", isBsd);
                        // A default DateTime prints as an empty string. Any other date goes
                        // through GetEstimateDelDate.
                        crystalRpt.SetParameterValue("Est_Del_Date", vLP.estDelDate == new DateTime() ? string.Empty : vLP.estDelDate.GetEstimateDelDate());

                        // The printer name has to be assigned before PrintToPrinter, because the
                        // print call uses it.
                        crystalRpt.PrintOptions.PrinterName = MasterData.sPrinter.licensePlate;
                        _logger.Info(MethodBase.GetCurrentMethod().Name + "|" + "Print LP: " + vLP.consignmentNo + " ,to printer name: " + crystalRpt.PrintOptions.PrinterName);
                        crystalRpt.PrintOptions.PaperSize = PaperSize.DefaultPaperSize;
                        // Arguments are 1 copy, uncollated, start page 1, end page 1, so only the
                        // first page of the report is printed.
                        crystalRpt.PrintToPrinter(1, false, 1, 1);
                        Application.DoEvents();
                        // On success the report and table are released here. On an exception, the
                        // catch block disposes the report if it was created.
                        crystalRpt.Dispose();
                        _dataTable.Dispose();
                        result = true;
                    }
                }
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|return: {result}");
                return result;
            }
            catch (Exception ex)
            {
                // The message is chosen by matching substrings of the exception text. Known cases
                // fill all three messages, while unknown ones replace only the first.
                crystalRpt?.Dispose();
                // The template could not be loaded, for example because rptLP.rpt is missing from
                // the Report folder.
                if (ex.Message.Contains("Load report failed"))
                {
                    strReturnMsg1 = "ไม่สามารถพิมพ์ Label ได้";
                    strReturnMsg2 = vLP.consignmentNo;
                    strReturnMsg3 = "ค้นหาไฟล์ CR ไม่พบ";
                    _logger.Fatal(ex, "Error: " + strReturnMsg1 + " " + strReturnMsg2 + " " + strReturnMsg3);
                    _logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");
                    _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
                }
                else if (ex.Message.Contains("Invalid printer specified"))
                {
                    // The printer name was rejected when printing, even though it passed the
                    // earlier checks.
                    strReturnMsg1 = "ไม่สามารถพิมพ์ Label ได้";
                    strReturnMsg2 = vLP.consignmentNo;
                    strReturnMsg3 = "กรุณาตรวจสอบ Printer";
                    _logger.Fatal(ex, "Error: " + strReturnMsg1 + " " + strReturnMsg2 + " " + strReturnMsg3);
                    _logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");
                    _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
                }
                else if (ex.Message.Contains("The type initializer for 'CrystalDecisions.CrystalReports"))
                {
                    // The Crystal Reports engine failed to initialise, so no report can be opened
                    // on this machine.
                    strReturnMsg1 = "ไม่สามารถพิมพ์ Label ได้";
                    strReturnMsg2 = "ไฟล์ CR เปิดไม่ได้";
                    strReturnMsg3 = "กรุณาติดต่อเจ้าหน้าที่";
                    _logger.Fatal(ex, "Error: " + strReturnMsg1 + " " + strReturnMsg2 + " " + strReturnMsg3);
                    _logger.Fatal(ex, MethodBase.GetCurrentMethod().Name + "()");
                    _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
                }
                else
                {
                    // Only the first message is overwritten here. The second and third keep
                    // whatever values the caller passed in.
                    strReturnMsg1 = ex.Message;
                }
                _logger.Fatal(ex, $"Error: {strReturnMsg1}, return: {false}");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
                return false;
            }
        }

        /// <summary>
        /// Sends one label request, for package number totalPackage with zero weight and no package
        /// description, to the cloud print service. It then prints the returned PDF. Nothing is
        /// returned: failures are logged or shown in a message box.
        /// </summary>
        public static void PrintLPSFCloudPrint(this ShipmentInfoModel _shipment)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");

            // Only the last package is printed. For example, 3 packages give a label reading
            // package 3 of 3.
            int packageNo = _shipment.shipmentInfo.totalPackage;
            LP _lp = new LP()
            {
                custId = _shipment.shipmentInfo.custId,
                consignmentNo = _shipment.shipmentInfo.consignmentNo.ToUpper(),
                totalPackage = _shipment.shipmentInfo.totalPackage,
                packageNo = packageNo,
                serviceCode = _shipment.shipmentInfo.serviceCode,
                postalCode = _shipment.shipmentInfo.recipientPostalCode,
                routeCode = _shipment.shipmentInfo.routeCode,
                linehualRoute = _shipment.shipmentInfo.linehualRoute,
                sender = _shipment.shipmentInfo.senderName,
                recipient = _shipment.shipmentInfo.recipientName,
                branchId = MasterData.sProfile.branchId,
                senderMobile = _shipment.shipmentInfo.senderMobile1,
                receiptMobile = _shipment.shipmentInfo.recipientMobile1,
                receiptAddress = _shipment.shipmentInfo.recipientAddress,
                receiptAmphur = _shipment.shipmentInfo.recipientDistrict,
                receiptTumbon = _shipment.shipmentInfo.recipientSubDistrict,
                receiptProvince = _shipment.shipmentInfo.recipientProvince,
                printBy = MasterData.sUser.userId,
                package = string.Empty,
                weight = 0,
                dcCode = _shipment.shipmentInfo.dcCode,
                dcZone = _shipment.shipmentInfo.dcZone,
                batchType = _shipment.shipmentInfo.batchType,
                estDelDate = _shipment?.shipmentInfo?.estDelDate ?? new DateTime()
            };
            // Exceptions thrown while building the LP above fall outside this try block and reach
            // the caller.
            try
            {
                List<StandardLP> _Listlp = new List<StandardLP>();
                // The size group is looked up by package type in the surcharge table. A null table
                // or no match yields an empty string.
                string sizeGroup = MasterData.RateSurcharge?.FirstOrDefault(x => x.packageType == _lp.sizeId)?.sizeGroup ?? string.Empty;
                StandardLP _SLP = new StandardLP();
                _SLP.ConsignmentNo = _lp.consignmentNo.ToUpper();
                // Same QR text layout as PrintLP: consignment, package number, total and route,
                // separated by spaces.
                _SLP.QRCode = string.Format("{0} {1} {2} {3}", _lp.consignmentNo.ToUpper(), _lp.packageNo, _lp.totalPackage, _lp.routeCode);
                _SLP.PackageNo = _lp.packageNo;
                _SLP.QTY = _lp.totalPackage;
                _SLP.PostalCode = _lp.postalCode;
                _SLP.RouteCode = _lp.routeCode;
                _SLP.ServiceCode = _lp.serviceCode;
                _SLP.LHRoute = _lp.linehualRoute;
                _SLP.Weight = _lp.weight;
                _SLP.SenderName = _lp.sender;
                _SLP.RecipientName = _lp.recipient;
                _SLP.PackageDesc = _lp.package;
                // Example: sizeDesc "S" with weight 1.5 gives "Pkg:S, Wt: 1.50 kg." A blank
                // sizeDesc leaves the field empty.
                _SLP.DimWtPackageDesc = string.IsNullOrWhiteSpace(_lp.sizeDesc) ? string.Empty : $"Pkg:{ _lp.sizeDesc }, Wt: { _lp.weight.ToString("#0.#0")} kg.";
                _SLP.SenderMobile = _lp.senderMobile;
                _SLP.RecipientMobile = _lp.receiptMobile;
                _SLP.RecipientAddress = _lp.receiptAddress;
                _SLP.RecipientTumbon = _lp.receiptTumbon;
                _SLP.RecipientAmphur = _lp.receiptAmphur;
                _SLP.RecipientProvince = _lp.receiptProvince;
                // The remaining fields get fixed defaults: no priority, product code, SOP date,
                // COD amount or price scheme, and no SF price.
                _SLP.ShipmentPriority = 0;
                _SLP.EstDelDate = _lp.estDelDate;
                _SLP.CreatedDate = DateTime.Now;
                _SLP.SizeGroup = sizeGroup;
                _SLP.ProductCode = "";
                _SLP.DCCode = _lp.dcCode ?? "";
                _SLP.DCZone = _lp.dcZone ?? "";
                _SLP.PresortOption = _lp.batchType ?? "";
                _SLP.SOPDate = null;
                _SLP.CODAmount = 0;
                _SLP.PriceSchemeId = "";
                _SLP.SFPrice = false;
                _SLP.PrintByUser = _lp.printBy;
                _Listlp.Add(_SLP);

                // The returned string is used as the PDF location. An empty or whitespace result
                // means no PDF, and the operator is asked to try again.
                string result = SFService.SFCloudPrintPDF(_Listlp);
                if (!string.IsNullOrWhiteSpace(result))
                {
                    PrintLicensePlatePDF(result, _lp.consignmentNo);
                }
                else
                {
                    string strTitle = "Print Label Package Error";
                    string strMessage = "ไม่สามารถพิมพ์ลาเบลพัสดุดังกล่าวได้ในขณะนี้ กรุณาลองใหม่อีกครั้ง";
                    MessageForm.vMessageOK(strMessage, strTitle);
                }
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}() Error: {ex.Message}");
            }
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
        }

        /// <summary>
        /// Looks up the package record whose consignment number (upper-cased on both sides) and
        /// package number match. The package number is totalPackage, i.e. the last package. A
        /// null package list gives an empty Package. No match gives null, and the ?? defaults then
        /// yield 0 or empty values.
        /// </summary>
        public static void PrintLPSFCloudPrint(this ResPrintLicensePlateModel resPrintLicensePlateModel)
        {
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Start");

            // Unlike the other overload, model building happens inside the try here, so a missing
            // shipment is logged instead of thrown.
            try
            {
                ShipmentInfoDetail _shipment = resPrintLicensePlateModel.tb_ShipmentDropOff;
                // As in the other overload, the label is for the last package only.
                int packageNo = _shipment.totalPackage;
                Package package = resPrintLicensePlateModel.tb_ShipmentDropOffPackage != null ?
                    resPrintLicensePlateModel.tb_ShipmentDropOffPackage
                    .Where(x => x.consignmentNo.ToUpper().Equals(_shipment.consignmentNo.ToUpper()) && x.packageNo.Equals(packageNo))
                    .FirstOrDefault()
                    :
                    new Package();
                LP _lp = new LP()
                {
                    custId = _shipment.custId,
                    consignmentNo = _shipment.consignmentNo.ToUpper(),
                    totalPackage = _shipment.totalPackage,
                    packageNo = packageNo,
                    serviceCode = _shipment.serviceCode,
                    postalCode = _shipment.recipientPostalCode,
                    routeCode = _shipment.routeCode,
                    linehualRoute = _shipment.linehualRoute,
                    sender = _shipment.senderName,
                    recipient = _shipment.recipientName,
                    branchId = MasterData.sProfile.branchId,
                    senderMobile = _shipment.senderMobile1,
                    receiptMobile = _shipment.recipientMobile1,
                    receiptAddress = _shipment.recipientAddress,
                    receiptAmphur = _shipment.recipientDistrict,
                    receiptTumbon = _shipment.recipientSubDistrict,
                    receiptProvince = _shipment.recipientProvince,
                    printBy = MasterData.sUser.userId,
                    package = string.Empty,
                    weight = package?.dimWeight ?? 0,
                    sizeId = package?.packageType ?? string.Empty,
                    sizeDesc = package?.packageDesc ?? string.Empty,
                    dimBreadth = (package?.dimBreadth ?? 0).ToString(), // ความกว้าง
                    dimLength = (package?.dimLength ?? 0).ToString(),
                    dimHeight = (package?.dimHeight ?? 0).ToString(),
                    dcCode = _shipment.dcCode,
                    dcZone = _shipment.dcZone,
                    batchType = _shipment.batchType,
                    estDelDate = _shipment?.estDelDate ?? new DateTime()
                };
                List<StandardLP> _Listlp = new List<StandardLP>();
                string sizeGroup = string.Empty;
                // Same size-group lookup as the other overload, written with an explicit null
                // check.
                if (MasterData.RateSurcharge != null)
                    sizeGroup = MasterData.RateSurcharge.FirstOrDefault(x => x.packageType == _lp.sizeId)?.sizeGroup ?? string.Empty;

                StandardLP _SLP = new StandardLP();
                _SLP.ConsignmentNo = _lp.consignmentNo.ToUpper();
                _SLP.QRCode = string.Format("{0} {1} {2} {3}", _lp.consignmentNo.ToUpper(), _lp.packageNo, _lp.totalPackage, _lp.routeCode);
                _SLP.PackageNo = _lp.packageNo;
                _SLP.QTY = _lp.totalPackage;
                _SLP.PostalCode = _lp.postalCode;
                _SLP.RouteCode = _lp.routeCode;
                _SLP.ServiceCode = _lp.serviceCode;
                _SLP.LHRoute = _lp.linehualRoute;
                _SLP.Weight = _lp.weight;
                _SLP.SenderName = _lp.sender;
                _SLP.RecipientName = _lp.recipient;
                _SLP.PackageDesc = _lp.package;
                // Because sizeDesc is filled from the package here, a matched package with a
                // description produces the "Pkg:..., Wt: ... kg." line.
                _SLP.DimWtPackageDesc = string.IsNullOrWhiteSpace(_lp.sizeDesc) ? string.Empty : $"Pkg:{ _lp.sizeDesc }, Wt: { _lp.weight.ToString("#0.#0")} kg.";
                _SLP.SenderMobile = _lp.senderMobile;
                _SLP.RecipientMobile = _lp.receiptMobile;
                _SLP.RecipientAddress = _lp.receiptAddress;
                _SLP.RecipientTumbon = _lp.receiptTumbon;
                _SLP.RecipientAmphur = _lp.receiptAmphur;
                _SLP.RecipientProvince = _lp.receiptProvince;
                _SLP.ShipmentPriority = 0;
                _SLP.EstDelDate = _lp.estDelDate;
                _SLP.CreatedDate = DateTime.Now;
                _SLP.SizeGroup = sizeGroup;
                _SLP.ProductCode = "";
                _SLP.DCCode = _lp.dcCode ?? "";
                _SLP.DCZone = _lp.dcZone ?? "";
                _SLP.PresortOption = _lp.batchType ?? "";
                _SLP.SOPDate = null;
                _SLP.CODAmount = 0;
                _SLP.PriceSchemeId = "";
                _SLP.SFPrice = false;
                _SLP.PrintByUser = _lp.printBy;
                _Listlp.Add(_SLP);

                // The rest follows the other overload: an empty result shows a retry message, and
                // otherwise the PDF is printed.
                string result = SFService.SFCloudPrintPDF(_Listlp);
                if (!string.IsNullOrWhiteSpace(result))
                {
                    PrintLicensePlatePDF(result, _lp.consignmentNo);
                }
                else
                {
                    string strTitle = "Print Label Package Error";
                    string strMessage = "ไม่สามารถพิมพ์ลาเบลพัสดุดังกล่าวได้ในขณะนี้ กรุณาลองใหม่อีกครั้ง";
                    MessageForm.vMessageOK(strMessage, strTitle);
                }
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}() Error: {ex.Message}");
            }
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
        }

        /// <summary>
        /// Picks one of two routes. If the feature flag is on or the printer name starts with
        /// "Microsoft" (case-sensitive), the PDF is downloaded into memory and printed with
        /// Spire.PDF. Otherwise it is saved to disk and handed to the installed reader. Errors are
        /// logged and the operator is told that the label did not print.
        /// </summary>
        private static void PrintLicensePlatePDF(string pdfUrl, string consignmentNo)
        {
            try
            {
                string printerName = MasterData.sPrinter.licensePlate;
                // The client is disposed after either route, once the download and the print call
                // have returned.
                using (System.Net.WebClient client = new WebClient())
                {
                    if (FeatureSettingExtensions.FeatureActive(FeatureNames.SkipUsingAdobeAcrobat) || printerName.StartsWith("Microsoft"))
                    {
                        // The whole PDF is held in memory. The stream is disposed once
                        // PrintPdfDocument returns.
                        byte[] dataBytes = client.DownloadData(pdfUrl);
                        using (MemoryStream ms = new MemoryStream(dataBytes))
                            PrintPdfDocument(ms, printerName);
                    }
                    else
                    {
                        // One folder per day, named yyyy-MM-dd, under the fixed D:\POS path. It is
                        // created on first use that day.
                        string printFullFolderPath = string.Format(@"D:\POS\LicenscPlatePDF\{0:yyyy-MM-dd}\", DateTime.Today);
                        if (!Directory.Exists(printFullFolderPath))
                            Directory.CreateDirectory(printFullFolderPath);

                        // The file name is the consignment plus the current millisecond. For
                        // example, ABC123 printed at .045 seconds gives ABC123_045.pdf.
                        string fullFilePathForPrintProcess = string.Format(@"{0}\{1}_{2}.pdf", printFullFolderPath, consignmentNo, DateTime.Now.ToString("fff"));
                        // Only this download route sends the current user's network credentials to
                        // the proxy.
                        client.Proxy.Credentials = CredentialCache.DefaultNetworkCredentials;
                        client.DownloadFile(pdfUrl, fullFilePathForPrintProcess);
                        // The downloaded file stays on disk after printing.
                        PrintUsingAdobeAcrobat(fullFilePathForPrintProcess, printerName);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name} Error: {ex.Message}");
                MessageForm.vMessageOK("ไม่สามารถพิมพ์ลาเบลพัสดุดังกล่าวได้ในขณะนี้ กรุณาลองใหม่อีกครั้ง", "Print Label Package Error");
            }
        }

        /// <summary>
        /// Loads the PDF from the stream, forces landscape in both the print and page settings, and
        /// prints to the named printer. Errors are logged and shown to the operator, and the
        /// document is closed in every case.
        /// </summary>
        private static void PrintPdfDocument(MemoryStream memoryStream, string printerName)
        {
            PdfDocument pdfDocument = null;
            try
            {
                pdfDocument = new PdfDocument();
                pdfDocument.LoadFromStream(memoryStream);
                pdfDocument.PrintSettings.PrinterName = printerName;
                pdfDocument.PrintSettings.Landscape = true;
                pdfDocument.PageSettings.Orientation = PdfPageOrientation.Landscape;
                pdfDocument.Print();
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name} Error: {ex.Message}");
                MessageForm.vMessageOK("ไม่สามารถพิมพ์ลาเบลพัสดุดังกล่าวได้ในขณะนี้ กรุณาลองใหม่อีกครั้ง", "Print Label Package Error");
            }
            finally
            {
                pdfDocument?.Close();
            }
        }

        /// <summary>
        /// Prints a saved PDF by launching the reader found by GetAdobeAcrobat in a hidden window.
        /// If no reader path is found, it returns without printing, because GetAdobeAcrobat has
        /// already prompted the operator. Errors here are only logged.
        /// </summary>
        public static void PrintUsingAdobeAcrobat(string fullFilePathForPrintProcess, string printerName)
        {
            try
            {
                string appPath = GetAdobeAcrobat();
                if (string.IsNullOrWhiteSpace(appPath))
                {
                    return;
                }

                // Example: file D:\x\A_045.pdf and printer LP1 give the arguments /s /h /t
                // "D:\x\A_045.pdf" "LP1".
                string print_format = string.Format(@"/t ""{0}"" ""{1}""", fullFilePathForPrintProcess, printerName);
                string full_argument = string.Format(@"{0} {1} {2}", "/s", "/h", print_format);
                ProcessStartInfo start_info = new ProcessStartInfo()
                {
                    FileName = appPath,
                    Arguments = full_argument,
                    CreateNoWindow = true,
                    ErrorDialog = false,
                    UseShellExecute = true,
                    WindowStyle = ProcessWindowStyle.Hidden,
                };

                Process proc = Process.Start(start_info);
                // Waits at most 7000 ms, which is 7 seconds. A reader still running after that is
                // killed so the caller is not blocked.
                proc.WaitForExit(7000);
                if (!proc.HasExited)
                {
                    proc.Kill();
                }
                proc.EnableRaisingEvents = true;
                proc.Dispose();
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name} Error: {ex.Message}");
            }
        }

        /// <summary>
        /// Returns the cached reader path if one is set. Otherwise it tries the Acrobat.exe
        /// registry entry, then AcroRd32.exe. If both are empty, it offers to open a download page.
        /// Any exception returns an empty string.
        /// </summary>
        private static string GetAdobeAcrobat()
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(SFService.AdobeAcrobatAppPath)) return SFService.AdobeAcrobatAppPath;
                string quickpath = GetAdobeAcrobat64();
                if (string.IsNullOrWhiteSpace(quickpath))
                    quickpath = GetAdobeAcrobat32();

                if (string.IsNullOrWhiteSpace(quickpath))
                {
                    // These operator messages ask for the reader to be installed, and Yes opens
                    // the download page in the default browser.
                    string title = "กรุณาติดตั้งโปรแกรม Acrobat Reader";
                    string text = "เนื่องจากไม่พบโปรแกรมดังกล่าวบนเครื่อง https://get.adobe.com/reader/";
                    DialogResult dialogResult = MessageBox.Show(text, title, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (dialogResult == DialogResult.Yes)
                        Process.Start("https://get.adobe.com/reader/");
                }

                // An empty result is cached too. Because the cache check rejects blanks, the next
                // call searches the registry and prompts again.
                SFService.AdobeAcrobatAppPath = quickpath;
                return SFService.AdobeAcrobatAppPath;
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name} Error: {ex.Message}");
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads the default value of the App Paths\AcroRd32.exe key under HKLM. OpenSubKey returns
        /// null for a missing key, so the next call in the chain throws. The catch block turns that
        /// into an empty string and a log entry.
        /// </summary>
        private static string GetAdobeAcrobat32()
        {
            try
            {
                return Registry.LocalMachine
                .OpenSubKey("Software")
                .OpenSubKey("Microsoft")
                .OpenSubKey("Windows")
                .OpenSubKey("CurrentVersion")
                .OpenSubKey("App Paths")
                .OpenSubKey("AcroRd32.exe")
                .GetValue(string.Empty).ToString();
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name} Error: {ex.Message}");
                return string.Empty;
            }
        }

        /// <summary>
        /// Same registry walk for the Acrobat.exe key. GetAdobeAcrobat tries this lookup before the
        /// AcroRd32.exe one.
        /// </summary>
        private static string GetAdobeAcrobat64()
        {
            try
            {
                return Registry.LocalMachine
                .OpenSubKey("Software")
                .OpenSubKey("Microsoft")
                .OpenSubKey("Windows")
                .OpenSubKey("CurrentVersion")
                .OpenSubKey("App Paths")
                .OpenSubKey("Acrobat.exe")
                .GetValue(string.Empty).ToString();
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name} Error: {ex.Message}");
                return string.Empty;
            }
        }
    }
}
