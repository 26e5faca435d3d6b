/*
 * Runs two calls against two APIs: a version check that can shut the application down and start an
 * updater, and an update of a shipment's package count. UpdateNewVersion posts details about this
 * machine and build to the POS web API. If the server reports a version that
 * ApplicationExtension.IsNewestVersion accepts and the device's update flag is on, it stops
 * POSAgent, sets a safe-mode flag in an INI file, starts DropoffAutoUpdateNew.exe and kills the
 * DropOff_EDI_Connect processes. UpdatePackage sends a PUT to the drop-off detail API. Both log
 * exceptions and return an empty model instead of throwing.
 */
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.Extension.Serverless;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.Dropoff;
using DropOff_EDI_Connect.Properties;
using System;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;

namespace DropOff_EDI_Connect.Extension
{
    public static class UpdateNewVersionExtension
    {
        private static readonly ILogService _logger = new FileLogService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returns the server's response, or an empty ResGetDropoffInfo when the response is null
        /// or anything throws. When an update starts, the method may never return, because the
        /// running process can be among those killed.
        /// </summary>
        public static ResGetDropoffInfo UpdateNewVersion(this string branchId)
        {
            try
            {
                // ipAddress is the first entry of the host's DNS AddressList, and exe_path is the
                // assembly's full name, not a file path.
                var request = new ApiRequestModel
                {
                    method = HttpMethod.Post,
                    endpoint = "pos/GetDropoffInfo",
                    baseUrl = MasterData.sApiPosWeb.urlApi,
                    appId = MasterData.sApiPosWeb.appId,
                    appKey = MasterData.sApiPosWeb.appKey,
                    data = new
                    {
                        branchId = branchId,
                        assemblyVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                        deviceName = Dns.GetHostName(),
                        ipAddress = Dns.GetHostByName(Dns.GetHostName()).AddressList[0].ToString(),
                        posPath = "DROPOFF",
                        exe_path = Assembly.GetExecutingAssembly().GetName().ToString(),
                        app_path = System.IO.Directory.GetCurrentDirectory(),
                        productName = ApplicationExtension.ProductName
                    }
                };

                var oResult = request.Send<ResGetDropoffInfo>();
                string new_version = "";
                if (oResult == null)
                {
                    return new ResGetDropoffInfo();
                }
                else
                {
                    // Without tb_System_Master new_version stays empty, and without
                    // tb_devices_dropoff enable_update stays false, which alone blocks the update.
                    if (oResult.DROPOFF.tb_System_Master != null)
                    {
                        new_version = oResult.DROPOFF.tb_System_Master.dropoff_version;
                        _logger.Info(MethodInfo.GetCurrentMethod().Name + "|Check new version from Server: " + new_version);
                    }
                    var enable_update = false;
                    if (oResult.DROPOFF.tb_devices_dropoff != null)
                    {
                        // enable_update arrives as a string. bool.Parse accepts True or False in
                        // any letter case; anything else, null included, throws and ends in the
                        // catch, so no update runs.
                        enable_update = bool.Parse(oResult.DROPOFF.tb_devices_dropoff.enable_update);
                        _logger.Info($"{MethodInfo.GetCurrentMethod().Name}|Check enable update from Server: {enable_update}");

                    }
                    if (ApplicationExtension.IsNewestVersion(new_version) && enable_update)
                    {
                        // POSAgent is stopped before the updater is launched.
                        var posAgentProcesses = Process.GetProcessesByName("POSAgent");

                        foreach (var procL in posAgentProcesses)
                        {
                            Console.WriteLine(string.Format("{0}\t{1}", procL.Id, procL.ProcessName));
                            if (procL.ProcessName == "POSAgent")
                            {
                                _logger.Error(MethodInfo.GetCurrentMethod().Name + "|Kill: " + procL.ProcessName);
                                procL.Kill();
                            }
                        }

                        clsIniHelper oini = new clsIniHelper();
                        oini.IniWriteValue("SAFEMODE", "CONFIG_LOG", "TRUE");
                        
                        // The owner form is TopMost so the notice appears above other windows, and
                        // the updater starts only after the user dismisses it.
                        MessageBox.Show(new Form { TopMost = true }, "Drop-off Version [" + new_version + "] available now, please consider to update now", "Update Version", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        Process proc = new Process();
                        ProcessStartInfo procInfo = new ProcessStartInfo("DropoffAutoUpdateNew.exe");
                        proc.StartInfo = procInfo;
                        proc.Start();

                        // Application.Exit asks the message loops to close and returns right away.
                        // The loop after it then kills every process named DropOff_EDI_Connect,
                        // which can include this one.
                        Application.Exit();
                        var dropOffProcesses = Process.GetProcessesByName("DropOff_EDI_Connect");
                        foreach (var procL in dropOffProcesses)
                        {
                            if (procL.ProcessName == "DropOff_EDI_Connect")
                            {
                                _logger.Error(MethodInfo.GetCurrentMethod().Name + "|Kill: " + procL.ProcessName + " for update version");
                                procL.Kill();
                            }
                        }
                    }

                    return oResult;
                }

            }
            catch (Exception exc)
            {
                _logger.Fatal(exc, MethodInfo.GetCurrentMethod().Name + "()");
                _logger.Info(string.Format("{0}|End", MethodInfo.GetCurrentMethod().Name));
                return new ResGetDropoffInfo();
            }

        }
    }

    public static class UpdatePackageExtension
    {
        private static readonly ILogService _logger = new FileLogService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Sends the new package total for a consignment at the profile's branch as a PUT to
        /// Shipment/UpdateShipmentLot on the drop-off detail API.
        /// </summary>
        public static StatusModel UpdatePackage(this string consignmentNo, string totalPackage)
        {
            _logger.Info(string.Format("{0}|{1}", MethodInfo.GetCurrentMethod().DeclaringType, "Start"));
            try
            {
                // totalPackage is converted with Convert.ToInt16: "5" becomes 5, null becomes 0,
                // non-numeric text throws FormatException and a value above 32767 throws
                // OverflowException. Both exceptions end in the catch, which returns an empty
                // StatusModel with no message box.
                var request = new ApiRequestModel
                {
                    method = HttpMethod.Put,
                    endpoint = "Shipment/UpdateShipmentLot",
                    baseUrl = MasterData.sApiDropOffDetail.urlApi,
                    appId = MasterData.sApiDropOffDetail.appId,
                    appKey = MasterData.sApiDropOffDetail.appKey,
                    data = new
                    {
                        branchID = MasterData.sProfile.branchId,
                        consignmentNo = consignmentNo,
                        totalPackage = Convert.ToInt16(totalPackage)
                    }
                };

                var oResult = request.Send<StatusModel>();
                // Only a null response shows a message, and null is then returned to the caller. A
                // status inside a non-null response is passed back unchecked.
                if (oResult == null)
                {
                    //response null show messagebox
                    _logger.Error(MethodInfo.GetCurrentMethod().Name + "|เปลี่ยน package ไม่สำเร็จ กรุณาติดต่อเจ้าหน้าที่เพื่อตรวจสอบ API Not Response");
                    MessageForm.vMessageOK("เปลี่ยน package ไม่สำเร็จ", "กรุณาติดต่อเจ้าหน้าที่เพื่อตรวจสอบ", "API Not Response", "", "Yes");
                }

                _logger.Info(MethodInfo.GetCurrentMethod().Name + "|End");
                return oResult;
            }
            catch (Exception exc)
            {
                _logger.Fatal(exc, MethodInfo.GetCurrentMethod().Name + "()");
                _logger.Info(string.Format("{0}|End", MethodInfo.GetCurrentMethod().Name));
                return new StatusModel();
            }

        }
    }
}
