using BusCom;
using DropOff_EDI_Connect.Extension;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.Dropoff;
using DropOff_EDI_Connect.Models.FirstMileModels;
using static DropOff_EDI_Connect.Models.MasterData;
using DropOff_EDI_Connect.Models.Print;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace DropOff_EDI_Connect
{
    /// <summary>
    /// Owns a DBHelper and a shared StringBuilder per instance. IDisposable follows the standard
    /// pattern, but the disposing branch frees nothing, so disposing only marks the object as
    /// disposed. Instances are created freely, for example inside AlterColumn and
    /// GetUpdateFromServer.
    /// </summary>
    class clsDatabase : IDisposable
    {
        #region " Field(s) "
        #region " Private "
        /// <summary>
        /// Read only by Dispose(bool); the database methods do not check it, so calls made after
        /// Dispose still reach vDb.
        /// </summary>
        private bool disposedValue = false; // To detect redundant calls
        /// <summary>
        /// Static, so every instance writes through the same FileLogService, which receives the
        /// declaring type found by reflection at type initialisation, that is clsDatabase.
        /// </summary>
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// A fresh helper per instance. Every query and command in the class goes through it,
        /// except the payer sync in GetUpdateFromServer, which uses its own DBHelper, and
        /// SaveEXP004ExportFlag, which borrows the helper's connection for a raw SqlCommand.
        /// </summary>
        private BusCom.DBHelper vDb = new BusCom.DBHelper();
        /// <summary>
        /// Shared scratch buffer for GetProfile, the print helpers, GetCanceledDate, GetBranchID,
        /// ExportFlag and GetCutOffTime. Each of them clears it before appending, so calls on one
        /// instance must not overlap, or one method's text would be mixed into another's.
        /// </summary>
        private StringBuilder _sql = new StringBuilder();

        #endregion



        #endregion

        #region " Constructor(s) "

        #region "<< ctor & dtor >>"

        #region " Disposable Pattern "

        /// <summary>
        /// Entry point of the standard dispose pattern; disposing is true when called from
        /// Dispose() and would be false from a finalizer, which this class does not declare.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // Nothing is released on this branch; the class holds no handles of its own here.
                if (disposing)
                {

                }
            }
            // Set outside the if, so a second Dispose call only rewrites a flag that is already
            // true.
            this.disposedValue = true;
        }

        public void Dispose()
        {
            // true marks the call as coming from user code rather than from a finalizer.
            this.Dispose(true);
            // Tells the runtime that no finalizer work remains, as the pattern requires even when
            // no finalizer is declared.
            GC.SuppressFinalize(this);
        }

        #endregion

        #endregion

        #endregion

        #region " Function(s) "



        /// <summary>
        /// A value for the SQL as a parameter. Null goes in as '', as it did when the values were
        /// written into the SQL text.
        /// </summary>
        private static SqlParameter Parameter(string name, object value)
        {
            // SqlParameter(string, object) infers the SQL type from the runtime value, so a bool
            // goes in as bit, an int as Int and a string as NVarChar. Callers that need zero
            // rather than '' for a missing number apply ?? 0 before calling, as SaveShipment does
            // for codAmount.
            return new SqlParameter(name, value ?? string.Empty);
        }

        /// <summary>
        /// Turns only the first row of the table into a flat JSON object, one property per column,
        /// so it suits single-row results. Example: columns branchId and postalCode with the row
        /// ("B1","10100") give {"branchId":"B1","postalCode":"10100"}. An empty table makes Rows[0]
        /// throw; the exception is logged as Fatal and rethrown, which is why GetProfile and
        /// GetReceivedHeadForPrint check Rows.Count before calling.
        /// </summary>
        public string DataTableToJSON(DataTable table)
        {
            string JSONString = string.Empty;
            try
            {
                // The projection below reads from this copy, so the caller's table is left as it
                // was.
                DataTable dtJsonTable = table.Copy();
                // Columns are taken in table order, each cell is wrapped by JToken.FromObject, and
                // the result is written compactly with Formatting.None; the callers' Newtonsoft
                // deserializers then read it back by property name.
                JSONString = new Newtonsoft.Json.Linq.JObject(dtJsonTable.Columns.Cast<DataColumn>().Select(c => new Newtonsoft.Json.Linq.JProperty(c.ColumnName, Newtonsoft.Json.Linq.JToken.FromObject(dtJsonTable.Rows[0][c])))).ToString(Formatting.None);
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                // Unlike most methods here, the exception is passed on after logging, so the
                // caller's own catch decides the outcome.
                throw;
            }
            return JSONString;
        }

        public bool SaveShipment(ShipmentInfoDetail shipmentInfo, ref string saveResult)
        {
            // Each method brackets its work with Start and return log lines named through
            // reflection, and logs every SQL text and result table; the same pattern repeats
            // through the class.
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            bool isSuccess = false;
            string sql = string.Empty;
            /*--PayerInfo--*/
            sql = "SELECT [payerid],[payer_name],[payer_prefix],[payer_address1],[payer_address2],[payer_zipcode],[payer_country],[payer_telephone]\r\n" +
                                "FROM [tb_payer] (nolock)\r\n" +
                                "WHERE cust_id = @custId";
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql: " + sql);
            // Disposed when the block ends. If several payers share this cust_id, only the first
            // row returned is used.
            using (DataTable dtPayer = vDb.OpenDataTable(sql, "tbPayer", Parameter("@custId", shipmentInfo.custId)))
            {
                // The whole payer table is written to the log as indented JSON, addresses and
                // telephone included.
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(dtPayer, Formatting.Indented));
                // With no payer nothing is written, and the "Not Found PayerId" message is
                // returned.
                if (dtPayer.Rows.Count > 0)
                {
                    // Row 0's payer fields are copied into the insert below, so the shipment row
                    // carries a snapshot of the payer as it is at save time.
                    string payerid = dtPayer.GetDataRow(0, "payerid");
                    string payerName = dtPayer.GetDataRow(0, "payer_name");
                    string payerPrefix = dtPayer.GetDataRow(0, "payer_prefix");
                    string payerAddress1 = dtPayer.GetDataRow(0, "payer_address1");
                    string payerAddress2 = dtPayer.GetDataRow(0, "payer_address2");
                    string payerZipcode = dtPayer.GetDataRow(0, "payer_zipcode");
                    string payerCountry = dtPayer.GetDataRow(0, "payer_country");
                    string payerTelephone = dtPayer.GetDataRow(0, "payer_telephone");


                    // Route
                    if (string.IsNullOrWhiteSpace(shipmentInfo.routeCode)
                        || string.IsNullOrWhiteSpace(shipmentInfo.linehualRoute))
                    {
                        // A null flag counts as false, so a shipment without the flag and without
                        // both route codes is rejected.
                        bool isBsd = shipmentInfo.isBsd ?? false;
                        // Shipments that are not flagged and have a blank route code or linehaul
                        // route stop here, before any write.
                        if (isBsd == false)
                        {
                            isSuccess = false;
                            saveResult = "route is empty";
                            _logger.Error(MethodBase.GetCurrentMethod().Name + "|saveResult: " + saveResult);
                            return isSuccess;
                        }
                        else
                        {
                            /* ---- Get Route From Postalcode ID ---- */
                            sql = "SELECT TOP(1) [route_code],[linehual_route]\r\n" +
                                                    "FROM [tb_PostalCode] (nolock)\r\n" +
                                                    "WHERE PostalCodeID = @recipientPostalCodeId";
                            _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql: " + sql);
                            // TOP(1) picks one tb_PostalCode row for the recipient postal code id.
                            // Both route fields are overwritten from it, even if only one of them
                            // was blank.
                            DataTable dtBsa = vDb.OpenDataTable(sql, "tbBsa", Parameter("@recipientPostalCodeId", shipmentInfo.recipientPostalCodeId));
                            _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(dtBsa, Formatting.Indented));
                            shipmentInfo.routeCode = dtBsa.GetDataRow(0, "route_code");
                            shipmentInfo.linehualRoute = dtBsa.GetDataRow(0, "linehual_route");
                            // Not in a using block, so it is disposed by hand once both values are
                            // read.
                            dtBsa.Dispose();
                        }
                    }

                    // Exist Shipment
                    sql = "SELECT consignment_no FROM tb_shipment_drop_off (nolock) WHERE consignment_no = @consignmentNo";
                    _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql: " + sql);
                    // Looks for an existing drop-off row with the same consignment number to
                    // choose between update and insert.
                    DataTable dtShipment = vDb.OpenDataTable(sql, "tbShipment", Parameter("@consignmentNo", shipmentInfo.consignmentNo));
                    _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(dtShipment, Formatting.Indented));
                    // The consignment already exists: only qty, tot_pkg and batch_type are
                    // refreshed, and isSuccess stays false.
                    if (dtShipment.Rows.Count > 0)
                    {
                        isSuccess = false;
                        saveResult = "Found Shipment at tb_shipment_drop_off";
                        // totalPackage is written into the SQL text for both columns, so a value
                        // of 3 gives "qty = 3, tot_pkg = 3"; batch type and consignment stay
                        // parameters.
                        sql = string.Format("UPDATE tb_shipment_drop_off SET qty = {0}, tot_pkg = {1},batch_type = @batchType  WHERE consignment_no = @consignmentNo"
                            , shipmentInfo.totalPackage
                            , shipmentInfo.totalPackage);
                        _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql: " + sql);
                        // The return value and message of this path are the same whether or not
                        // the update succeeds, since the Execute result is not read.
                        vDb.Execute(sql, Parameter("@batchType", shipmentInfo.batchType), Parameter("@consignmentNo", shipmentInfo.consignmentNo));
                    }
                    else
                    {
                        /*---TB Shipment---*/
                        string sqlShipment = @"INSERT INTO [dbo].[tb_shipment_drop_off]
                                        (
	                                         [cust_id]
	                                        ,[consignment_no]
	                                        ,[payerid]
	                                        ,[payer_name]
	                                        ,[payer_prefix]
	                                        ,[payer_address1]
	                                        ,[payer_address2]
	                                        ,[payer_zipcode]
	                                        ,[payer_country]
	                                        ,[payer_telephone]
	                                        ,[sender_name]
	                                        ,[sender_address]
	                                        ,[sender_moo]
	                                        ,[sender_village]
	                                        ,[sender_soi]
	                                        ,[sender_road]
	                                        ,[sender_subdistrict]
	                                        ,[sender_district]
	                                        ,[sender_province]
	                                        ,[sender_zipcode]
	                                        ,[sender_mobile1]
	                                        ,[sender_mobile2]
	                                        ,[sender_telephone]
	                                        ,[sender_email]
	                                        ,[sender_contactperson]
	                                        ,[recipient_name]
	                                        ,[recipient_address]
	                                        ,[recipient_moo]
	                                        ,[recipient_village]
	                                        ,[recipient_soi]
	                                        ,[recipient_road]
	                                        ,[recipient_subdistrict]
	                                        ,[recipient_district]
	                                        ,[recipient_province]
	                                        ,[recipient_zipcode]
	                                        ,[recipient_mobile1]
	                                        ,[recipient_mobile2]
	                                        ,[recipient_telephone]
	                                        ,[recipient_email]
	                                        ,[recipient_contactperson]
	                                        ,[special_note]
	                                        ,[service_code]
	                                        ,[cod_amount]
	                                        ,[cod_type]
	                                        ,[tot_pkg]
	                                        ,[qty]
	                                        ,[created_date]
	                                        ,[declare_value]
	                                        ,[ref_no]
	                                        ,[merchant_id]
	                                        ,[route_code]
	                                        ,[route]
	                                        ,[linehual_route]
	                                        ,[is_bsd]
	                                        ,[received_type]
	                                        ,[total_amount]
                                            ,[dc_code]
                                            ,[dc_zone]
                                            ,[batch_type]
                                            ,[est_del_date]
                                        )
                                        VALUES
                                        (
	                                         @custId
	                                        ,@consignmentNo
	                                        ,@payerid
	                                        ,@payerName
	                                        ,@payerPrefix
	                                        ,@payerAddress1
	                                        ,@payerAddress2
	                                        ,@payerZipcode
	                                        ,@payerCountry
	                                        ,@payerTelephone
	                                        ,@senderName
	                                        ,@senderAddress
	                                        ,N''
	                                        ,N''
	                                        ,N''
	                                        ,N''
	                                        ,N''
	                                        ,N''
	                                        ,@senderProvince
	                                        ,@senderPostalCode
	                                        ,@senderMobile1
	                                        ,@senderMobile2
	                                        ,@senderTelephone
	                                        ,@senderEmail
	                                        ,@senderContactPerson
	                                        ,@recipientName
	                                        ,@recipientAddress
	                                        ,N''
	                                        ,N''
	                                        ,N''
	                                        ,N''
	                                        ,@recipientSubDistrict
	                                        ,@recipientDistrict
	                                        ,@recipientProvince
	                                        ,@recipientPostalCode
	                                        ,@recipientMobile1
	                                        ,@recipientMobile2
	                                        ,@recipientTelephone
	                                        ,@recipientEmail
	                                        ,@recipientContactPerson
	                                        ,@specialNote
	                                        ,@serviceCode
	                                        ,@codAmount
	                                        ,@codType
	                                        ,@totalPackage
	                                        ,@totalPackage
	                                        ,GETDATE()
	                                        ,@declareValue
	                                        ,@refNo
	                                        ,@merchantId
	                                        ,@routeCode
	                                        ,@routeCode
	                                        ,@linehualRoute
	                                        ,@isBsd
	                                        ,@paymentType
	                                        ,@totalAmount
                                            ,@dcCode
                                            ,@dcZone
                                            ,@batchType
                                            ,@estDelDate
                                        )";
                        // Copied to sql so that the log line below shows the insert text.
                        sql = sqlShipment;
                        // One entry per distinct placeholder: @totalPackage fills both tot_pkg and
                        // qty, and @routeCode fills both route_code and route. The sender moo
                        // through district columns and the recipient moo through road columns get
                        // N'' literals in the text instead. Nullable amounts (codAmount,
                        // declareValue, totalAmount) become 0 rather than ''. estDelDate is sent
                        // as a SQL date, and a missing date becomes DateTime.MinValue.
                        SqlParameter[] shipmentParameters =
                        {
                                Parameter("@custId", shipmentInfo.custId),
                                Parameter("@consignmentNo", shipmentInfo.consignmentNo),
                                Parameter("@payerid", payerid),
                                Parameter("@payerName", payerName),
                                Parameter("@payerPrefix", payerPrefix),
                                Parameter("@payerAddress1", payerAddress1),
                                Parameter("@payerAddress2", payerAddress2),
                                Parameter("@payerZipcode", payerZipcode),
                                Parameter("@payerCountry", payerCountry),
                                Parameter("@payerTelephone", payerTelephone),
                                Parameter("@senderName", shipmentInfo.senderName),
                                Parameter("@senderAddress", shipmentInfo.senderAddress),
                                Parameter("@senderProvince", shipmentInfo.senderProvince),
                                Parameter("@senderPostalCode", shipmentInfo.senderPostalCode),
                                Parameter("@senderMobile1", shipmentInfo.senderMobile1),
                                Parameter("@senderMobile2", shipmentInfo.senderMobile2),
                                Parameter("@senderTelephone", shipmentInfo.senderTelephone),
                                Parameter("@senderEmail", shipmentInfo.senderEmail),
                                Parameter("@senderContactPerson", shipmentInfo.senderContactPerson),
                                Parameter("@recipientName", shipmentInfo.recipientName),
                                Parameter("@recipientAddress", shipmentInfo.recipientAddress),
                                Parameter("@recipientSubDistrict", shipmentInfo.recipientSubDistrict),
                                Parameter("@recipientDistrict", shipmentInfo.recipientDistrict),
                                Parameter("@recipientProvince", shipmentInfo.recipientProvince),
                                Parameter("@recipientPostalCode", shipmentInfo.recipientPostalCode),
                                Parameter("@recipientMobile1", shipmentInfo.recipientMobile1),
                                Parameter("@recipientMobile2", shipmentInfo.recipientMobile2),
                                Parameter("@recipientTelephone", shipmentInfo.recipientTelephone),
                                Parameter("@recipientEmail", shipmentInfo.recipientEmail),
                                Parameter("@recipientContactPerson", shipmentInfo.recipientContactPerson),
                                Parameter("@specialNote", shipmentInfo.specialNote),
                                Parameter("@serviceCode", shipmentInfo.serviceCode),
                                Parameter("@codAmount", shipmentInfo.codAmount ?? 0),
                                Parameter("@codType", shipmentInfo.codType),
                                Parameter("@totalPackage", shipmentInfo.totalPackage),
                                Parameter("@declareValue", shipmentInfo.declareValue ?? 0),
                                Parameter("@refNo", shipmentInfo.refNo),
                                Parameter("@merchantId", shipmentInfo.merchantId),
                                Parameter("@routeCode", shipmentInfo.routeCode),
                                Parameter("@linehualRoute", shipmentInfo.linehualRoute),
                                Parameter("@isBsd", shipmentInfo.isBsd),
                                Parameter("@paymentType", shipmentInfo.paymentType),
                                Parameter("@totalAmount", shipmentInfo.totalAmount ?? 0),
                                Parameter("@dcCode", shipmentInfo.dcCode),
                                Parameter("@dcZone", shipmentInfo.dcZone),
                                Parameter("@batchType", shipmentInfo.batchType),
                                new SqlParameter("@estDelDate", SqlDbType.Date) { Value = shipmentInfo?.estDelDate ?? DateTime.MinValue }
                        };

                        _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql: " + sql);
                        // Only a true result from the insert counts as a successful save.
                        if (vDb.Execute(sql, shipmentParameters))
                        {
                            isSuccess = true;
                            saveResult = "Save Label Complete";
                            _logger.Info(MethodBase.GetCurrentMethod().Name + "|saveResult: " + saveResult);
                        }
                        else
                        {
                            isSuccess = false;
                            saveResult = "Error can't save";
                            _logger.Error(MethodBase.GetCurrentMethod().Name + "|saveResult: " + saveResult);
                        }
                    }

                    // Both branches fall through to here, so the existence-check table is released
                    // before the payer block ends.
                    dtShipment.Dispose();
                }
                else
                {
                    isSuccess = false;
                    saveResult = "Not Found PayerId at tb_payer";
                    _logger.Error(MethodBase.GetCurrentMethod().Name + "|saveResult: " + saveResult);
                }
            }

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|return: {isSuccess}");

            return isSuccess;
        }

        /// <summary>
        /// Creates one receipt head and returns its new Received_No, or "" when the profile row,
        /// the number or the insert is missing or fails. The number is 'D' + BranchID + an
        /// eight-digit counter one above the highest existing Received_No. Totals and flags come
        /// from the caller's DropoffShipmentHead. Detail rows are added afterwards, one consignment
        /// at a time, by saveDropOffDetail using the number returned here.
        /// </summary>
        public string saveDropOffHead(DropoffShipmentHead vShipmentHead)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            try
            {
                var sql = new StringBuilder();
                // Any single profile row supplies the branch id; there is no ORDER BY.
                sql.Append("SELECT TOP (1) [BranchID] FROM tb_Profile (nolock)");

                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sql}");
                var dataTable = vDb.OpenDataTable(sql.ToString(), "tb");
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(dataTable, Formatting.Indented));
                
                // Without a profile row no number can be built, so the method logs and returns "".
                if (dataTable.Rows.Count > 0)
                {
                    string strReturnNo = "";
                    sql.Clear();
                    // Takes the last eight characters of the highest Received_No, adds one and
                    // left-pads the result to eight digits. Example: branch "B1" and a highest
                    // number "DB100000041" give 41 + 1 = 42, padded to "00000042", so the new
                    // number is "DB100000042". An empty table starts from '00000000' and gives
                    // "DB100000001". MAX compares the strings, and the query has no branch filter.
                    sql.Append("SELECT 'D' + @branchId + right('00000000' + cast(cast(right(isnull(max(Received_No),'00000000'),8) as int) + 1 as varchar),8) as Received_No from tb_ReceivedDropOffHead");
                    _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sql}");
                    // The branch id read above is passed as @branchId, and the dataTable variable
                    // is reused for the number.
                    dataTable = vDb.OpenDataTable(sql.ToString(), "tb", Parameter("@branchId", dataTable.GetDataRow(0, "BranchID")));
                    _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(dataTable, Formatting.Indented));
                    // A MAX with no GROUP BY returns exactly one row even over an empty table, so
                    // this branch is taken whenever the query succeeds.
                    if (dataTable.Rows.Count > 0)
                    {
                        strReturnNo = dataTable.GetDataRow(0, "Received_No");

                        sql.Clear();
                        // The insert stores the number read above; reading it and inserting it are
                        // separate round trips.
                        sql.Append(" INSERT INTO[dbo].[tb_ReceivedDropOffHead]");
                        sql.Append("([Received_No]");
                        sql.Append(",[Received_Date]");
                        sql.Append(",[CompanyName]");
                        sql.Append(",[BranchID]");
                        sql.Append(",[BranchName]");
                        sql.Append(",[Address1]");
                        sql.Append(",[Address2]");
                        sql.Append(",[PostalCode]");
                        sql.Append(",[Telephone]");
                        sql.Append(",[TaxID]");
                        sql.Append(",[UserID]");
                        sql.Append(",[UserName]");
                        sql.Append(",[TotalShipment]");
                        sql.Append(",[TotalBoxes]");
                        sql.Append(",[is_bsd]");
                        sql.Append(",[canceled_con]");
                        sql.Append(",[received_ref])");
                        sql.Append("  VALUES (");
                        sql.Append("@receivedNo");
                        sql.Append(",getdate()");
                        sql.Append(",@companyName");
                        sql.Append(",@branchId");
                        sql.Append(",@branchName");
                        sql.Append(",@address1");
                        sql.Append(",@address2");
                        sql.Append(",@postalCode");
                        sql.Append(",@telephone");
                        sql.Append(",@taxId");
                        sql.Append(",@userId");
                        sql.Append(",@userName");
                        // TotalShipment, TotalBoxes, is_bsd and canceled_con are written into the
                        // text in their C# ToString form, while the text fields go in as
                        // parameters.
                        sql.Append("," + vShipmentHead.TotalShipment);
                        sql.Append("," + vShipmentHead.TotalBoxes);
                        sql.Append("," + vShipmentHead.is_bsd);
                        sql.Append("," + vShipmentHead.canceled_con);
                        sql.Append(",@receivedRef");
                        sql.Append(")");
                        _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sql}");
                        // BranchName passes through GetStringFromLen(50) before it becomes
                        // @branchName; the other text fields are sent as given, with null becoming
                        // ''.
                        if (vDb.Execute(sql.ToString(),
                            Parameter("@receivedNo", strReturnNo),
                            Parameter("@companyName", vShipmentHead.CompanyName),
                            Parameter("@branchId", vShipmentHead.BranchID),
                            Parameter("@branchName", vShipmentHead.BranchName.GetStringFromLen(50)),
                            Parameter("@address1", vShipmentHead.Address1),
                            Parameter("@address2", vShipmentHead.Address2),
                            Parameter("@postalCode", vShipmentHead.PostalCode),
                            Parameter("@telephone", vShipmentHead.Telephone),
                            Parameter("@taxId", vShipmentHead.TaxID),
                            Parameter("@userId", vShipmentHead.UserID),
                            Parameter("@userName", vShipmentHead.UserName),
                            Parameter("@receivedRef", vShipmentHead.received_ref)))
                        {
                            _logger.Error(MethodBase.GetCurrentMethod().Name + "|Save DropOff Header Complete BranchID: " + vShipmentHead.BranchID + ", Received_No: " + strReturnNo);
                            // The caller needs this number to attach detail rows.
                            return strReturnNo;
                        }
                        _logger.Error(MethodBase.GetCurrentMethod().Name + "|Save DropOff Header Error Received No.: " + strReturnNo);
                        // The insert failed; "" signals failure, as on the other error paths.
                        return "";
                    }
                    _logger.Error(MethodBase.GetCurrentMethod().Name + "|Gen Received No. Error");
                    return strReturnNo;
                }
                _logger.Error(MethodBase.GetCurrentMethod().Name + "|Gen BranchID Error");
                return "";
            }
            catch (Exception ex)
            {
                // Every exception also ends with "", so callers test for an empty string.
                _logger.Fatal(ex, "Error");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                return "";
            }
        }

        /// <summary>
        /// Adds one consignment to an existing receipt: it refuses a consignment that is already on
        /// an active receipt, then inserts the detail row. The outcome is reported twice, as the
        /// return value and as three message strings for display: a headline, the label or receipt
        /// number, and a third line. Sender and recipient names go through GetStringFromLen(50)
        /// before the insert. Received_No is taken as given; nothing here checks that the head
        /// exists.
        /// </summary>
        public bool saveDropOffDetail(string Received_No, string ConsignmentNo, DropOffDetail vDropOffDetail, ref string strReturnMsg1, ref string strReturnMsg2, ref string strReturnMsg3)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            try
            {
                var sql = new StringBuilder();
                // Active means the detail is not canceled, its head is not canceled and the head
                // has no received_ref. Because the join is a left join, a detail whose head row is
                // missing also counts as active and blocks the consignment.
                sql.Append(" SELECT TOP(1) d.Received_No FROM tb_ReceivedDropOffDetail(nolock) as d");
                sql.Append(" left join tb_ReceivedDropOffHead as rh on d.Received_No = rh.Received_No");
                sql.Append(" WHERE ConsignmentNo = @consignmentNo");
                sql.Append(" and isnull(rh.canceled,0)= 0");
                sql.Append(" and isnull(d.canceled,0) = 0");
                sql.Append(" and isnull(rh.received_ref,'') = ''");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sql}");
                DataTable dataTable = vDb.OpenDataTable(sql.ToString(), "tb", Parameter("@consignmentNo", ConsignmentNo));
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(dataTable, Formatting.Indented));
                // Duplicate found: the three messages are filled, and the insert is skipped.
                if (dataTable.Rows.Count > 0)
                {
                    strReturnMsg1 = "DropOffDetail Label ซ้ำ";
                    strReturnMsg2 = "Label : [" + ConsignmentNo + "]";
                    strReturnMsg3 = "กรุณาติดต่อเจ้าหน้าที่";
                    _logger.Error(MethodBase.GetCurrentMethod().Name + "|" + strReturnMsg1 + " " + strReturnMsg2 + " " + strReturnMsg3);
                    return false;
                }

                // Both names are cut through GetStringFromLen(50) before they become parameters.
                string strSenderName = (vDropOffDetail.Sender_Name).GetStringFromLen(50);
                string strRecepientName = (vDropOffDetail.Recepient_Name).GetStringFromLen(50);
                sql.Clear();
                sql.Append("INSERT INTO [dbo].[tb_ReceivedDropOffDetail] ");
                sql.Append("([Received_No]");
                sql.Append(",[ConsignmentNo]");
                sql.Append(",[QTY]");
                sql.Append(",[payerid]");
                sql.Append(",[PostalCode]");
                sql.Append(",[Recepient_Name]");
                sql.Append(",[Sender_Name]");
                sql.Append(",[Recepient_Mobile]");
                sql.Append(",[merchant_id]");
                sql.Append(")");
                sql.Append("  VALUES ( ");
                sql.Append("@receivedNo");
                sql.Append(",@consignmentNo");
                // QTY is written into the SQL text as a number; every other value is a parameter.
                sql.Append("," + vDropOffDetail.QTY);
                sql.Append(",@payerid");
                sql.Append(",@postalCode");
                sql.Append(",@recepientName");
                sql.Append(",@senderName");
                sql.Append(",@recepientMobile");
                sql.Append(",@merchantId");
                sql.Append(")");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sql}");
                // Only a true Execute result counts as saved; a false result falls through to the
                // error messages below.
                if (vDb.Execute(sql.ToString(),
                    Parameter("@receivedNo", Received_No),
                    Parameter("@consignmentNo", ConsignmentNo),
                    Parameter("@payerid", vDropOffDetail.payerid),
                    Parameter("@postalCode", vDropOffDetail.PostalCode),
                    Parameter("@recepientName", strRecepientName),
                    Parameter("@senderName", strSenderName),
                    Parameter("@recepientMobile", vDropOffDetail.Recepient_Mobile),
                    Parameter("@merchantId", vDropOffDetail.merchant_id)))
                {
                    // On success the messages name the receipt and the label, and the same text is
                    // logged.
                    strReturnMsg1 = "DropOffDetail Save Complete";
                    strReturnMsg2 = "Received_No[" + Received_No + "]";
                    strReturnMsg3 = "Label [" + ConsignmentNo + "]";
                    _logger.Info(MethodBase.GetCurrentMethod().Name + "|" + strReturnMsg1 + " " + strReturnMsg2 + " " + strReturnMsg3);
                    return true;
                }

                strReturnMsg1 = "DropOffDetail Save Error ";
                strReturnMsg2 = "Received_No[" + Received_No + "]";
                strReturnMsg3 = "Label [" + ConsignmentNo + "]";
                _logger.Error(MethodBase.GetCurrentMethod().Name + "|" + strReturnMsg1 + " " + strReturnMsg2 + " " + strReturnMsg3);
                return false;
            }
            catch (Exception ex)
            {
                // Only the first two messages are set here; strReturnMsg3 keeps whatever the
                // caller passed in.
                strReturnMsg1 = "clsDatabase.saveDropOffDetail Error";
                strReturnMsg2 = ex.Message;
                _logger.Fatal(ex, "Error");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                return false;
            }
        }

        /// <summary>
        /// Records the package scans for one consignment and marks the shipment as received at this
        /// branch, but only once every package is present. For each package number from 1 to
        /// tot_package it inserts a tb_shipment_drop_off_package row with ScanSIP = 1 when none
        /// exists, and counts the rows found or inserted. Example: tot_package 3, with packages 1
        /// and 3 already stored and package 2 inserted, gives a count of 3, so the shipment update
        /// runs. If the insert for 2 fails, the count is 2 and the mismatch messages are returned.
        /// tot_package 0 skips the loop and still runs the update with qty 0.
        /// </summary>
        public bool SavePackageDropoff_SIP(string branchID, string Received_No, string consignment, int tot_package, ref string strReturnMsg1, ref string strReturnMsg2, ref string strReturnMsg3)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            try
            {
                int chk_count = 0;
                DataTable chkTable;
                StringBuilder sql = new StringBuilder();
                // One query per package number, so a consignment with n packages costs up to 2n
                // round trips before the update.
                for (int i = 0; i < tot_package; i++)
                {
                    sql.Clear();
                    sql.Append("select Consignment_No, ");
                    sql.Append(" Pkg_No");
                    sql.Append(" from tb_shipment_drop_off_package with(nolock) ");
                    // The package number i + 1 is written into the text; numbering starts at 1.
                    sql.Append(" where Consignment_No = @consignment and Pkg_No =" + (i + 1));
                    _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sql}");
                    chkTable = vDb.OpenDataTable(sql.ToString(), "tb_shipment_drop_off_package", Parameter("@consignment", consignment));
                    _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(chkTable, Formatting.Indented));

                    // Only missing package numbers are inserted, so a repeated call adds no
                    // duplicate rows.
                    if (chkTable.Rows.Count == 0)
                    {
                        /*--- add insert info ---*/
                        sql.Clear();
                        sql.Append(" INSERT INTO ");
                        sql.Append(" tb_shipment_drop_off_package");
                        sql.Append(" (Consignment_No");
                        sql.Append(" ,Pkg_No");
                        sql.Append(" ,ScanSIP");
                        sql.Append(",ScanSIPDate)");
                        sql.Append(" VALUES(");
                        sql.Append(" @consignment");
                        sql.Append(" ," + (i + 1));
                        sql.Append(" ,1");
                        sql.Append(",getdate())");

                        _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sql}");
                        // A failed insert is not retried; it only leaves the count short.
                        bool isSave = vDb.Execute(sql.ToString(), Parameter("@consignment", consignment));
                        if (isSave)
                        {
                            chk_count++;
                            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Insert ({consignment}, {tot_package}), Status: {isSave.ToString().ToUpper()}");
                        }
                    }
                    else
                    {
                        // A row that already exists counts as present; its ScanSIP value is not
                        // checked.
                        chk_count++;
                    }
                }
                bool isUpdate = false;
                // Every package number from 1 to tot_package must be accounted for before the
                // shipment row is touched.
                if (chk_count == tot_package)
                {
                    // Messages are cleared, so a successful call returns empty strings.
                    strReturnMsg1 = "";
                    strReturnMsg2 = "";
                    strReturnMsg3 = "";
                    /*--update tb_shipment_drop_off --*/
                    sql.Clear();
                    sql.Append("update tb_shipment_drop_off");
                    // tot_package goes into the text; branch, receipt number and consignment are
                    // parameters.
                    sql.Append(" set qty=" + tot_package + ",");
                    sql.Append(" box_weight=0");
                    sql.Append(" ,is_save=1");
                    sql.Append(" ,drop_off_location = @branchId");
                    sql.Append(" ,Received_DropOff_No=@receivedNo");
                    // The status code, picked-up flag and both server-time stamps change in the
                    // same statement as the receipt link.
                    sql.Append(" ,status_code = '000'");
                    sql.Append(" ,status_datetime = GETDATE()");
                    sql.Append(" ,picked_up = 1");
                    sql.Append(" ,picked_up_date = GETDATE()");
                    sql.Append(" where consignment_no=@consignment");

                    _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sql}");
                    // The update's result becomes the method's result.
                    isUpdate = vDb.Execute(sql.ToString(), Parameter("@branchId", branchID), Parameter("@receivedNo", Received_No), Parameter("@consignment", consignment));

                    _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Update ({consignment}, {tot_package}), Status: {isUpdate.ToString().ToUpper()}");
                }
                else
                {
                    // The three messages form one sentence across the display lines. Package rows
                    // inserted before the shortfall stay in the table.
                    strReturnMsg1 = "จำนวนข้อมูลที่บันทึก";
                    strReturnMsg2 = "ไม่เท่ากับ";
                    strReturnMsg3 = "จำนวน Package";
                    isUpdate = false;
                    _logger.Error($"{MethodBase.GetCurrentMethod().Name}|({consignment}, {tot_package}) {strReturnMsg1} {strReturnMsg2} {strReturnMsg3}, Status: {isUpdate.ToString().ToUpper()}");
                }
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|({consignment}, {tot_package}), Status: {isUpdate.ToString().ToUpper()}");
                return isUpdate;
            }
            catch (Exception ex)
            {
                // On exception the third message carries the consignment number, so the display
                // shows which label failed.
                strReturnMsg1 = "บันทึกผิดพลาด";
                strReturnMsg2 = ex.Message;
                strReturnMsg3 = consignment;
                _logger.Fatal(ex, $"Error consignment: {consignment}, tot_package: {tot_package}");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                return false;
            }
        }

        /// <summary>
        /// Ensures a consignment has at least one package row. When it has none, package 1 is
        /// inserted with ScanSIP = 1 and the insert result is returned. When any package row
        /// exists, nothing is written and the result is false, so false means either already
        /// present or insert failed.
        /// </summary>
        public bool SIP_SETTING(string consignment)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            try
            {
                string sql = "";

                /*--check tb_shipment_drop_off_package--*/
                sql = "select Consignment_No,"
                    + " Pkg_No"
                    + " from tb_shipment_drop_off_package with(nolock) "
                    + " where Consignment_No = @consignment";

                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sql}");
                // Any package number counts; the check does not look at Pkg_No or ScanSIP.
                DataTable chkTable = vDb.OpenDataTable(sql, "tb_shipment_drop_off_package", Parameter("@consignment", consignment));
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(chkTable, Formatting.Indented));
                if (chkTable.Rows.Count == 0)
                {
                    /*--add package--*/
                    sql = " INSERT INTO "
                    + " tb_shipment_drop_off_package"
                    + " (Consignment_No"
                    + " ,Pkg_No"
                    + " ,ScanSIP"
                    + ",ScanSIPDate)" +
                    " VALUES(" +
                    " @consignment" +
                    " ,1" +
                    " ,1" +
                    ",getdate())";

                    _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sql}");
                    // Package number and scan flag are both the literal 1 in the text; only the
                    // consignment is a parameter.
                    bool isSave = vDb.Execute(sql, Parameter("@consignment", consignment));

                    _logger.Info($"{MethodBase.GetCurrentMethod().Name}|return: {isSave}");
                    return isSave;
                }
                // Existing rows lead here, with no write and no log line.
                return false;
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"Error: return {false}");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                return false;
            }
        }

        /// <summary>
        /// Records an export flag by running the stored procedure sp_EXP004_ExportFlag with a table
        /// name and a key, both typed as VarChar. It bypasses DBHelper's execute methods and uses
        /// the helper's connection directly, opening it only when it is closed and closing it after
        /// the call. True means the procedure reported at least one affected row.
        /// </summary>
        public bool SaveEXP004ExportFlag(string tb_Name, string FK)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            try
            {
                SqlConnection cnn = vDb.GetConnection();

                SqlCommand cmd = new SqlCommand("sp_EXP004_ExportFlag", cnn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@tb_Name", SqlDbType.VarChar);
                cmd.Parameters["@tb_Name"].Value = tb_Name;
                
                cmd.Parameters.Add("@FK", SqlDbType.VarChar);
                cmd.Parameters["@FK"].Value = FK;

                // A connection that is already open is used as it is, and it is still closed after
                // the call below.
                if (cnn.State == ConnectionState.Closed) { cnn.Open(); }

                // ExecuteNonQuery returns the number of rows changed by the procedure's insert,
                // update and delete statements. A procedure that reports none gives 0 or -1, and
                // both read as false.
                int rowsAffected = cmd.ExecuteNonQuery();
                cnn.Close();

                if (rowsAffected > 0)
                {
                    _logger.Info($"{MethodBase.GetCurrentMethod().Name}|save: {true}");
                    return true;
                }
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|save: {false}");
                return false;
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"Error Cannot save export flag, tb_Name: {tb_Name}, FK: {FK},return {false}");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                return false;
            }
        }

        /// <summary>
        /// Loads the fixed 'DROPOFF' user from tb_User, with three possible outcomes: a filled
        /// UserModel when the row exists, an empty UserModel when it does not, and null when
        /// anything throws. Callers must therefore check for null as well as for empty fields.
        /// </summary>
        public UserModel getUser()
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            try
            {
                UserModel vUser = new UserModel();
                string sql = "SELECT TOP (1) [UserID] ,[UserName],[PWD] ,[Status],[LastLogin] FROM [tb_User] (nolock)  WHERE [UserID]='DROPOFF'";
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql: " + sql);
                // Only the row count is logged here, so unlike the other queries the returned
                // columns, PWD among them, are not written to the log.
                DataTable dataTable = vDb.OpenDataTable(sql, "tb");
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return rows: " + dataTable.Rows.Count);
                if (dataTable.Rows.Count > 0)
                {
                    vUser.UserID = dataTable.GetDataRow(0, "UserID");
                    vUser.UserName = dataTable.GetDataRow(0, "UserName");
                    vUser.PWD = dataTable.GetDataRow(0, "PWD");
                    // Status passes through StringToInt16 into the model's field.
                    vUser.Status = dataTable.GetDataRow(0, "Status").StringToInt16();
                    // DateTime.Parse uses the current culture. Text that does not parse throws,
                    // and the catch then returns null instead of the partly filled model.
                    vUser.LastLogin = DateTime.Parse(dataTable.GetDataRow(0, "LastLogin"));
                    return vUser;
                }
                _logger.Error($"{MethodBase.GetCurrentMethod().Name}|No UserID, return: {vUser}");
                return vUser;
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, "Error");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                return null;
            }
        }

        /// <summary>
        /// Stamps LastLogin with the server time for the same fixed user and returns the Execute
        /// result; an exception gives false.
        /// </summary>
        public bool updateUserLastLogin()
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            try
            {
                string sql = "update tb_User set LastLogin=getdate()  WHERE [UserID]='DROPOFF'";
                bool chk = vDb.Execute(sql);

                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sql}, return: {chk}");

                return chk;
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, "Error");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                return false;
            }
        }

        /// <summary>
        /// Reads one tb_shipment_drop_off row into a DropOffDetail, renaming columns on the way:
        /// recipient_zipcode becomes PostalCode, recipient_mobile1 becomes Recepient_Mobile,
        /// linehual_route becomes LhRoute and tot_pkg becomes totalPackage. Not found returns null
        /// with three messages. An exception also returns null, but leaves the messages as the
        /// caller passed them.
        /// </summary>
        public DropOffDetail getDropOffDetail(string Consignment_No, ref string strReturnMsg1, ref string strReturnMsg2, ref string strReturnMsg3)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            try
            {
                DropOffDetail vDropDetail = new DropOffDetail();
                string sql = "SELECT cust_id ,[consignment_no],[payerid] ,[sender_name],[recipient_name],[recipient_mobile1],[recipient_zipcode],[recipient_district],[recipient_subdistrict],[recipient_province],[recipient_postalcode_id],[route_code],[linehual_route],[merchant_id],[qty],[received_type],[ref_no],[tot_pkg] FROM [tb_shipment_drop_off] (nolock) WHERE consignment_no=@consignmentNo";
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql: " + sql);
                DataTable dt = vDb.OpenDataTable(sql, "tb", Parameter("@consignmentNo", Consignment_No));
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(dt, Formatting.Indented));
                if (dt.Rows.Count > 0)
                {
                    vDropDetail.ConsignmentNo = dt.GetDataRow(0, "consignment_no");
                    // qty and tot_pkg both pass through StringToInt16, so they land in Int16
                    // fields.
                    vDropDetail.QTY = dt.GetDataRow(0, "qty").StringToInt16();
                    vDropDetail.payerid = dt.GetDataRow(0, "payerid");
                    vDropDetail.PostalCode = dt.GetDataRow(0, "recipient_zipcode");
                    vDropDetail.Recepient_Name = dt.GetDataRow(0, "recipient_name");
                    vDropDetail.Sender_Name = dt.GetDataRow(0, "sender_name");
                    vDropDetail.Recepient_Mobile = dt.GetDataRow(0, "recipient_mobile1");
                    vDropDetail.merchant_id = dt.GetDataRow(0, "merchant_id");
                    vDropDetail.received_type = dt.GetDataRow(0, "received_type");
                    vDropDetail.Recipient_District = dt.GetDataRow(0, "recipient_district");
                    vDropDetail.Recipient_SubDistrict = dt.GetDataRow(0, "recipient_subdistrict");
                    vDropDetail.Recipient_Province = dt.GetDataRow(0, "recipient_province");
                    vDropDetail.RouteCode = dt.GetDataRow(0, "route_code");
                    vDropDetail.LhRoute = dt.GetDataRow(0, "linehual_route");
                    vDropDetail.refNo = dt.GetDataRow(0, "ref_no");
                    vDropDetail.totalPackage = dt.GetDataRow(0, "tot_pkg").StringToInt16();

                    /*---retrun value----*/
                    strReturnMsg1 = "clsDatabase.getProFile Complete";
                    strReturnMsg2 = "Label [" + Consignment_No + "]";
                    strReturnMsg3 = "";
                    _logger.Info($"{MethodBase.GetCurrentMethod().Name}|return: {vDropDetail}");
                    return vDropDetail;
                }
                /*---retrun value----*/
                strReturnMsg1 = "ไม่พบข้อมูล Label";
                // The not-found messages name the label, so the operator can quote it.
                strReturnMsg2 = "Label [" + Consignment_No + "]";
                strReturnMsg3 = "กรุณาติดต่อเจ้าหน้าที่";
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|{strReturnMsg1} {strReturnMsg2} {strReturnMsg3}, return: {null}");
                return null;
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"Error, return: {null}");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                return null;
            }
        }

        /// <summary>
        /// Gathers version, edition, file sizes, status, compatibility and last-backup text for the
        /// one database named in the WHERE clause, from sys.databases, sys.master_files, msdb
        /// backup history and SERVERPROPERTY. It has no try block, so a failure reaches the caller;
        /// GetUpdateFromServer calls it inside its own catch. If no database has that name, the
        /// table is empty.
        /// </summary>
        public DataTable GetDatabaseInformation()
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");

            StringBuilder sQuery = new StringBuilder();
            sQuery.Append(" SELECT database_id");
            sQuery.Append(" ,CONVERT(VARCHAR(25), DB.name) AS database_name");
            // The version name is chosen by the prefix of ProductVersion. A prefix not in the list
            // leaves database_version_name NULL, because the CASE has no ELSE.
            sQuery.Append(" ,SERVERPROPERTY('ProductVersion') AS database_version_no, " +
                            "	CASE " +
                            "		WHEN cast(SERVERPROPERTY('ProductVersion') as char) LIKE '8.00.%' THEN 'Microsoft SQL Server 2000' " +
                            "		WHEN cast(SERVERPROPERTY('ProductVersion') as char) LIKE '9.00.%' THEN 'Microsoft SQL Server 2005' " +
                            "		WHEN cast(SERVERPROPERTY('ProductVersion') as char) LIKE '10.00.%' THEN 'Microsoft SQL Server 2008' " +
                            "		WHEN cast(SERVERPROPERTY('ProductVersion') as char) LIKE '10.50.%' THEN 'Microsoft SQL Server 2008 R2' " +
                            "		WHEN cast(SERVERPROPERTY('ProductVersion') as char) LIKE '11.0%' THEN 'Microsoft SQL Server 2012' " +
                            "		WHEN cast(SERVERPROPERTY('ProductVersion') as char) LIKE '12.0%' THEN 'Microsoft SQL Server 2014' " +
                            "	END as database_version_name, ");
            sQuery.Append("SERVERPROPERTY ('productlevel') as database_package,");
            sQuery.Append("SERVERPROPERTY ('edition') as database_edition,");
            // File sizes are counted in 8 KB pages, so SUM(size*8/1024) gives whole megabytes:
            // 12800 pages × 8 = 102400 KB, and / 1024 = 100 MB, with integer division dropping any
            // remainder. The backup column takes the latest backupset row by backup_set_id and
            // becomes '-' when there is none. The compatibility CASE likewise yields NULL for a
            // level it does not list.
            sQuery.Append(" CONVERT(VARCHAR(10), DATABASEPROPERTYEX(name, 'status')) AS database_status, (SELECT COUNT(1) FROM sys.master_files WHERE DB_NAME(database_id) = DB.name AND type_desc = 'rows') AS data_files, (SELECT SUM((size*8)/1024) FROM sys.master_files WHERE DB_NAME(database_id) = DB.name AND type_desc = 'rows') AS data_mb, (SELECT COUNT(1) FROM sys.master_files WHERE DB_NAME(database_id) = DB.name AND type_desc = 'log') AS log_files, (SELECT SUM((size*8)/1024) FROM sys.master_files WHERE DB_NAME(database_id) = DB.name AND type_desc = 'log') AS log_mb, user_access_desc AS user_access_type, recovery_model_desc AS recovery_model, CASE compatibility_level WHEN 60 THEN '60 (SQL Server 6.0)' WHEN 65 THEN '65 (SQL Server 6.5)' WHEN 70 THEN '70 (SQL Server 7.0)' WHEN 80 THEN '80 (SQL Server 2000)' WHEN 90 THEN '90 (SQL Server 2005)' WHEN 100 THEN '100 (SQL Server 2008)' WHEN 110 THEN '110 (SQL Server 2012)' WHEN 120 THEN '120 (SQL Server 2014)' WHEN 130 THEN '130 (SQL Server 2016)' END AS compatibility_level, CONVERT(VARCHAR(20), create_date, 103) + ' ' + CONVERT(VARCHAR(20), create_date, 108) AS database_created_date, ISNULL((SELECT TOP 1 CASE TYPE WHEN 'D' THEN 'Full' WHEN 'I' THEN 'Differential' WHEN 'L' THEN 'Transaction log' END + ' – ' + LTRIM(ISNULL(STR(ABS(DATEDIFF(DAY, GETDATE(),Backup_finish_date))) + ' days ago', 'NEVER')) + ' – ' + CONVERT(VARCHAR(20), backup_start_date, 103) + ' ' + CONVERT(VARCHAR(20), backup_start_date, 108) + ' – ' + CONVERT(VARCHAR(20), backup_finish_date, 103) + ' ' + CONVERT(VARCHAR(20), backup_finish_date, 108) + ' (' + CAST(DATEDIFF(second, BK.backup_start_date, BK.backup_finish_date) AS VARCHAR(4)) + ' ' + 'seconds)' FROM msdb..backupset BK WHERE BK.database_name = DB.name ORDER BY backup_set_id DESC),'-') AS lasted_backup_date, CASE WHEN is_fulltext_enabled = 1 THEN 'Fulltext enabled' ELSE '' END AS database_fulltext,");
            // @@version gives the full server description, which GetUpdateFromServer logs after
            // swapping its angle brackets.
            sQuery.Append("@@version as full_description");
            sQuery.Append(" FROM sys.databases DB where DB.name='WinPos' ORDER BY database_name,lasted_backup_date DESC, NAME");

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sQuery}");
            // The caller gets the raw table; no column is checked here.
            DataTable dt = vDb.OpenDataTable(sQuery.ToString(), "tb");
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(dt, Formatting.Indented));
            return dt;
        }

        /// <summary>
        /// Checks that the database answers by running a constant select and reading the NUM cell
        /// back through the extension methods. Any exception yields false. The value read is not
        /// compared; the read only has to succeed.
        /// </summary>
        public bool TestConnection()
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");

            try
            {
                DataTable vTable = vDb.OpenDataTable($"SELECT 0 as NUM", "dt");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: SELECT 0 as NUM");
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(vTable, Formatting.Indented));
                int row = vTable.GetDataRow(0, "NUM").StringToInt16();
                return true;
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"Error, return: {false}");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                return false;
            }
        }

        /// <summary>
        /// True when tb_EOD has any row for the given report date. No row and an exception both
        /// give false, so a query failure looks the same as no end-of-day row.
        /// </summary>
        public bool ShopClose(string reportDate)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");

            try
            {
                DataTable vTable = vDb.OpenDataTable("select TOP 1 * from tb_EOD where ReportDate = @reportDate", "dt", Parameter("@reportDate", reportDate));
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(vTable, Formatting.Indented));
                return vTable.Rows.Count > 0;
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"Error, return: {false}");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                return false;
            }
        }

        /// <summary>
        /// Searches shipments whose consignment number contains the given text and returns up to 20
        /// rows, each with its receipt number or '' when the shipment is on no receipt. Received_No
        /// is set from the first row when rows come back, and left unchanged otherwise. null is
        /// returned for no rows and for errors.
        /// </summary>
        public DataTable searchCon(string strSearch, ref string Received_No)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            try
            {
                // With no ORDER BY, the server decides which 20 rows come back and which one is
                // first. An empty search text gives LIKE '%%', which matches every non-null
                // consignment number. The left join yields one row per receipt detail, so a
                // consignment on several receipts appears several times.
                string sql = " SELECT TOP 20 ISNULL(dd.Received_No, '') as Received_No , consignment_no as ConsignmentNo,sd.QTY,recipient_zipcode as PostalCode,recipient_name as Recepient_Name,sd.Sender_Name ,recipient_mobile1 as Recepient_Mobile FROM tb_shipment_drop_off(nolock) as sd LEFT JOIN tb_ReceivedDropOffDetail(nolock) as dd ON sd.consignment_no = dd.ConsignmentNo WHERE consignment_no LIKE '%' + @strSearch + '%'";

                _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql: " + sql);
                DataTable vTable = vDb.OpenDataTable(sql, "tb", Parameter("@strSearch", strSearch));
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(vTable, Formatting.Indented));

                // The same query runs again; this second table is the one checked and returned,
                // and the first only feeds the log.
                vTable = vDb.OpenDataTable(sql, "tb", Parameter("@strSearch", strSearch));
                if (vTable.Rows.Count > 0)
                {

                    Received_No = vTable.GetDataRow(0, "Received_No");

                    return vTable;
                }
                return null;
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"Error, return: {null}");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                return null;
            }
        }

        /// <summary>
        /// Lists up to 20 receipt detail rows with their package scan flag, filtered by receipt
        /// number text. WHERE 1=1 lets each optional filter start with "and". Both parameters are
        /// always passed, even when the filter that uses them is not appended; SQL Server accepts
        /// parameters the text does not reference.
        /// </summary>
        public DataTable searchRecieve(string strSearch, string Received_No)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            try
            {
                string sql = "SELECT TOP 20 ConsignmentNo,Recepient_Name,Recepient_Mobile,ScanSIP FROM tb_ReceivedDropOffDetail(nolock) as RDD LEFT JOIN tb_shipment_drop_off_package(nolock) as SDOP ON RDD.ConsignmentNo = SDOP.Consignment_No WHERE 1=1";

                // Only an exact "" skips the filter. A null strSearch is not equal to "", so the
                // filter is added, Parameter turns the null into '', and LIKE '%%' matches every
                // non-null Received_No.
                if (strSearch != "")
                {
                    sql = sql + " and Received_No LIKE '%' + @strSearch + '%'";
                }

                // Both filters test Received_No, so when both are given, a row's number must
                // contain both texts.
                if (Received_No != "")
                {
                    sql = sql + " and Received_No LIKE '%' + @receivedNo + '%'";
                }

                _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql: " + sql);
                DataTable vTable = vDb.OpenDataTable(sql, "tb", Parameter("@strSearch", strSearch), Parameter("@receivedNo", Received_No));
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(vTable, Formatting.Indented));
                // Second run of the same query; its table decides the return value. The left join
                // gives one row per package, so a consignment with three packages appears three
                // times.
                vTable = vDb.OpenDataTable(sql, "tb", Parameter("@strSearch", strSearch), Parameter("@receivedNo", Received_No));
                if (vTable.Rows.Count > 0)
                {
                    return vTable;
                }
                return null;
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"Error, return: {null}");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                return null;
            }
        }

        /// <summary>
        /// Lists package scan flags, SIP and SOP with their dates, for consignments that sit on a
        /// receipt detail whose head exists. Rows are filtered by receipt number text and,
        /// optionally, by consignment text. The inner joins drop packages of consignments never put
        /// on a receipt. Returns null when nothing matches or on error.
        /// </summary>
        public DataTable searchSIPSOP(string strSearch, string con)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            try
            {
                // The base WHERE already filters on @strSearch; with an empty search it becomes
                // LIKE '%%' and lets every non-null receipt number through.
                string sql = "SELECT Consignment_No,Pkg_No,ScanSIP AS SIP,ScanSIPDate AS SIDDate,ScanPup AS SOP,ScanPupDate AS SOPDate " +
              "  FROM tb_shipment_drop_off_package AS dp" +
              "  INNER JOIN tb_ReceivedDropOffDetail AS rd" +
              "  ON dp.Consignment_No = rd.ConsignmentNo" +
              "  INNER JOIN tb_ReceivedDropOffHead AS rh" +
              "  ON rd.Received_No = rh.Received_No" +
              "  WHERE rh.Received_No LIKE '%' + @strSearch + '%'";

                if (strSearch != "")
                {
                    // A non-empty search appends the same receipt condition again, which does not
                    // narrow the result further.
                    sql = sql + "  and rh.Received_No LIKE '%' + @strSearch + '%'";
                }

                if (con != "")
                {
                    sql = sql + " and Consignment_No LIKE '%' + @con + '%'";
                }

                _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql: " + sql);
                DataTable vTable = vDb.OpenDataTable(sql, "tb", Parameter("@strSearch", strSearch), Parameter("@con", con));
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(vTable, Formatting.Indented));

                // Second run; its table is the one returned.
                vTable = vDb.OpenDataTable(sql, "tb", Parameter("@strSearch", strSearch), Parameter("@con", con));
                if (vTable.Rows.Count > 0)
                {
                    return vTable;
                }
                return null;
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"Error, return: {null}");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                return null;
            }
        }

        /// <summary>
        /// Refreshes the local tb_payer table from the server's list for this branch. It loads file
        /// configuration, reads the branch id, and logs database details. It then asks
        /// UpdateNewVersionExtension.UpdateNewVersion for the branch's data and upserts each payer,
        /// updating when the payerid exists and inserting otherwise. It returns false if the branch
        /// id cannot be read or anything later throws, and true once the payer loop finishes; the
        /// result of each update or insert is not checked.
        /// </summary>
        public bool GetUpdateFromServer()
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");

            clsConfigHelper.GetFileConfig();

            bool retvalue = false;

            // Separate objects with separate roles: serverDb supplies GetDatabaseInformation,
            // _conn is used for getUser, and db_server runs the branch query and the payer writes.
            clsDatabase _conn = new clsDatabase();
            DBHelper db_server = new DBHelper();
            clsDatabase serverDb = new clsDatabase();
            StringBuilder sb = new StringBuilder();
            string kBranch = "";
            try
            {
                /*----- Get BranchID ----*/
                sb.Append("SELECT BranchID");
                sb.Append(" FROM tb_Profile with(nolock)");

                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sb}");
                DataTable dt = db_server.OpenDataTable(sb.ToString(), "profile");
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(dt, Formatting.Indented));

                // An empty profile table makes Rows[0] throw, and the catch below turns that into
                // false before any sync happens.
                kBranch = dt.Rows[0]["BranchID"].ToString();
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"Error BranchID: {kBranch}");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");

                // retvalue is still false at this point.
                return retvalue;
            }

            try
            {
                // A second Start line marks the beginning of the sync phase in the log.
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");

                /*--- Get Database Version ----*/
                DataTable databaseInfo = serverDb.GetDatabaseInformation();
                string databaseVersion = "";
                string databaseVersionName = "";
                string databaseEdition = "";
                string useDatabase = "";
                string useLog = "";
                string description = "";
                // Without the database row, all six values stay "" and are logged as empty.
                if (databaseInfo.Rows.Count > 0)
                {
                    databaseVersion = databaseInfo.Rows[0]["database_version_no"].ToString();
                    databaseVersionName = databaseInfo.Rows[0]["database_version_name"].ToString();
                    databaseEdition = databaseInfo.Rows[0]["database_edition"].ToString();
                    useDatabase = databaseInfo.Rows[0]["data_mb"].ToString();
                    useLog = databaseInfo.Rows[0]["log_mb"].ToString();
                    description = databaseInfo.Rows[0]["full_description"].ToString();

                    // Angle brackets in the @@version text are replaced by parentheses before it
                    // is logged.
                    description = description.Replace("<", "(");
                    description = description.Replace(">", ")");
                }

                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|GetUpdateFromServer-Database Description");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Database Version: {databaseVersion}");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Database Version Name: {databaseVersionName}");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Database Edition: {databaseEdition}");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Use Database: {useDatabase}");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Use Log: {useLog}");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Description : {description}");

                string str_sql = "";

                _conn.getUser();



                // kBranch from the first step selects which branch's data the server returns.
                ResGetDropoffInfo profileModel = UpdateNewVersionExtension.UpdateNewVersion(kBranch);
                // Missing DROPOFF data or a missing payer list skips the loop and still counts as
                // success.
                if (profileModel.DROPOFF != null && profileModel.DROPOFF.tb_payer != null)
                {
                    foreach (Tb_Payer item in profileModel.DROPOFF.tb_payer)
                    {
                        String payerid = item.payerid;
                        String payer_name = item.payer_name;
                        String payer_prefix = item.payer_prefix;
                        String payer_address1 = item.payer_address1;
                        String payer_address2 = item.payer_address2;
                        String payer_zipcode = item.payer_zipcode;
                        String payer_country = item.payer_country;
                        String payer_telephone = item.payer_telephone;
                        bool payer_status = false;
                        try
                        {
                            // bool.Parse accepts "True" or "False" in any letter case, with
                            // surrounding spaces. Anything else, such as "1" or null, throws, and
                            // the flag falls back to false.
                            payer_status = bool.Parse(item.payer_status);
                        }
                        catch
                        {
                            payer_status = false;
                        }

                        String cust_id = item.cust_id;
                        bool payer_drop_off = false;
                        try
                        {
                            // Same rule as payer_status: only text that parses as a bool sets the
                            // flag.
                            payer_drop_off = bool.Parse(item.payer_drop_off);
                        }
                        catch
                        {
                            payer_drop_off = false;
                        }


                        // Blank payer ids are skipped without touching tb_payer.
                        if (!String.IsNullOrWhiteSpace(payerid))
                        {
                            // Built once per payer and handed to whichever of the update or the
                            // insert runs, so each parameter object joins only one of those two
                            // commands.
                            SqlParameter[] payerParameters =
                            {
                                Parameter("@payerid", payerid),
                                Parameter("@payer_name", payer_name),
                                Parameter("@payer_prefix", payer_prefix),
                                Parameter("@payer_address1", payer_address1),
                                Parameter("@payer_address2", payer_address2),
                                Parameter("@payer_zipcode", payer_zipcode),
                                Parameter("@payer_country", payer_country),
                                Parameter("@payer_telephone", payer_telephone),
                                Parameter("@payer_status", payer_status),
                                Parameter("@cust_id", cust_id),
                                Parameter("@payer_drop_off", payer_drop_off)
                            };
                            str_sql = "SELECT payerid";
                            str_sql += " FROM tb_payer WITH (nolock)";
                            str_sql = str_sql + " WHERE payerid=@payerid";
                            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {str_sql}");
                            // A separate @payerid parameter is made for this lookup, so no
                            // SqlParameter object from the array is placed in two commands;
                            // ADO.NET refuses to add a parameter that still belongs to another
                            // command's collection.
                            DataTable dtPayer = db_server.OpenDataTable(str_sql, "tb", Parameter("@payerid", payerid));
                            _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(dtPayer, Formatting.Indented));
                            // An existing payer gets every column overwritten from the server,
                            // including cust_id and both flags.
                            if (dtPayer.Rows.Count > 0)
                            {
                                /*------ payer exists -- update with values from server ---*/
                                str_sql = "UPDATE tb_payer";
                                str_sql = str_sql + " SET payer_name=@payer_name,";
                                str_sql = str_sql + " payer_prefix = @payer_prefix,";
                                str_sql = str_sql + " payer_address1 = @payer_address1,";
                                str_sql = str_sql + " payer_address2 = @payer_address2,";
                                str_sql = str_sql + " payer_zipcode = @payer_zipcode,";
                                str_sql = str_sql + " payer_country = @payer_country,";
                                str_sql = str_sql + " payer_telephone = @payer_telephone,";
                                str_sql = str_sql + " payer_status = @payer_status,";
                                str_sql = str_sql + " cust_id = @cust_id,";
                                str_sql = str_sql + " payer_drop_off = @payer_drop_off";
                                str_sql = str_sql + " WHERE payerid=@payerid";

                                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {str_sql}");
                                // The Execute result is not checked; a failed update does not stop
                                // the loop.
                                db_server.Execute(str_sql, payerParameters);
                                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Update tb_Package: {payerid}");
                            }
                            else
                            {
                                /*------ payer does not exist -- insert values from server ---*/

                                str_sql = "INSERT INTO tb_payer";
                                str_sql += " (payerid";
                                str_sql += " ,payer_name";
                                str_sql += " ,payer_prefix";
                                str_sql += " ,payer_address1";
                                str_sql += " ,payer_address2";
                                str_sql += " ,payer_zipcode";
                                str_sql += " ,payer_country";
                                str_sql += " ,payer_telephone";
                                str_sql += " ,payer_status";
                                str_sql += " ,cust_id";
                                str_sql += " ,payer_drop_off)";
                                str_sql += " VALUES";
                                str_sql = str_sql + " (@payerid";
                                str_sql = str_sql + " ,@payer_name";
                                str_sql = str_sql + " ,@payer_prefix";
                                str_sql = str_sql + " ,@payer_address1";
                                str_sql = str_sql + " ,@payer_address2";
                                str_sql = str_sql + " ,@payer_zipcode";
                                str_sql = str_sql + " ,@payer_country";
                                str_sql = str_sql + " ,@payer_telephone";
                                str_sql = str_sql + " ,@payer_status";
                                str_sql = str_sql + " ,@cust_id";
                                str_sql = str_sql + " ,@payer_drop_off)";

                                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {str_sql}");
                                // Here too the loop continues whatever the insert returns.
                                db_server.Execute(str_sql, payerParameters);
                                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Insert tb_payer: {payerid}");
                            }
                        }
                    }
                }
                // Reached only when every step above ran without throwing.
                retvalue = true;
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|Download data from server successful, return: {retvalue}");

                return retvalue;
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"Error, return: {false}");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                return false;
            }
        }

        /// <summary>
        /// Cancels one consignment on one receipt. Only when an uncanceled detail row exists for
        /// the pair does it mark the detail canceled with the server time, set canceled_con = 1 on
        /// the head, and clear the shipment's drop-off location to '' and its receipt number to
        /// NULL. The method's result is the head update's result; the shipment update's result is
        /// not used. The three writes are separate Execute calls, so a failure partway leaves the
        /// earlier writes in place.
        /// </summary>
        public bool setCancelShipment(string received_no, string consignment_no)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            StringBuilder sb = new StringBuilder();
            bool isCancel = false;
            try
            {
                sb.Clear();
                sb.Append("SELECT Received_No,ConsignmentNo,canceled");
                sb.Append(" FROM tb_ReceivedDropOffDetail");
                sb.Append(" WHERE Received_No = @received_no");
                sb.Append(" AND ConsignmentNo = @consignment_no");
                // A detail that is already canceled is not found, so a second cancel returns false
                // without writing.
                sb.Append(" AND isnull(canceled,0) = 0");

                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sb}");
                using (DataTable chkTable = vDb.OpenDataTable(sb.ToString(), "temp", Parameter("@received_no", received_no), Parameter("@consignment_no", consignment_no)))
                {
                    _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(chkTable, Formatting.Indented));
                    if (chkTable.Rows.Count > 0)
                    {
                        sb.Clear();
                        sb.Append("UPDATE tb_ReceivedDropOffDetail");
                        sb.Append(" SET");
                        sb.Append(" canceled = 1,");
                        sb.Append(" canceled_date = getdate()");
                        sb.Append(" WHERE Received_No = @received_no");
                        sb.Append(" AND ConsignmentNo = @consignment_no");

                        _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sb}");
                        // The head and shipment updates run only if the detail update reports
                        // success.
                        if (vDb.Execute(sb.ToString(), Parameter("@received_no", received_no), Parameter("@consignment_no", consignment_no)))
                        {
                            /*---- update tb_ReceivedDropOffHead ----*/
                            sb.Clear();
                            sb.Append("UPDATE tb_ReceivedDropOffHead");
                            sb.Append(" SET");
                            // Only canceled_con changes on the head; its own canceled column,
                            // which setCancelReceivedHead sets, is left as it is.
                            sb.Append(" canceled_con = 1");
                            sb.Append(" WHERE Received_No = @received_no");
                            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sb}");
                            isCancel = vDb.Execute(sb.ToString(), Parameter("@received_no", received_no));

                            /*--- update tb_shipment_drop_off --*/
                            sb.Clear();
                            sb.Append("UPDATE tb_shipment_drop_off");
                            sb.Append(" SET");
                            // The shipment is detached from this branch and receipt; this method
                            // writes '' for the location, while setCancelReceivedHead writes NULL.
                            sb.Append(" drop_off_location = '',");
                            sb.Append(" Received_DropOff_No = null");
                            sb.Append(" WHERE consignment_no = @consignment_no");
                            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sb}");
                            vDb.Execute(sb.ToString(), Parameter("@consignment_no", consignment_no));
                        }
                    }
                    else
                    {
                        // Not found leaves isCancel false; the caller sees only the bool.
                        _logger.Error(MethodBase.GetCurrentMethod().Name + "|Data not found");
                    }
                }
                _logger.Error(MethodBase.GetCurrentMethod().Name + "|" + consignment_no);
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"Error");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
            }

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|return: {isCancel}");
            return isCancel;
        }

        public bool delShipmentDropoff(string consignment_no)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            bool isDelete = false;
            try
            {
                // Two statements separated by semicolons run in one call: the shipment first, then
                // its packages.
                var str_sql = "DELETE FROM tb_Shipment_Drop_off WHERE consignment_no = @consignment_no;" +
                            "DELETE FROM tb_shipment_drop_off_package WHERE consignment_no = @consignment_no;";

                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {str_sql}");
                isDelete = vDb.Execute(str_sql, Parameter("@consignment_no", consignment_no));

            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"Error");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
            }

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|return: {isDelete}");
            return isDelete;
        }

        /// <summary>
        /// Cancels a whole receipt, in three steps. It detaches every shipment listed in the
        /// receipt's detail rows, setting their receipt number and location to NULL. It deletes
        /// those shipments' package rows. Then it marks the head canceled with a fixed remark,
        /// canceled_by 'admin' and the server time. Detail rows are not changed, so the subqueries
        /// in the first two steps still find the consignments. Only the head update decides the
        /// result; the results of the first two steps are not checked.
        /// </summary>
        public bool setCancelReceivedHead(string received_no)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            bool isCancel = false;
            try
            {
                string str_sql = string.Empty;

                /*---UPDATE tb_shipment_drop_off---*/
                str_sql = "UPDATE tb_shipment_drop_off SET Received_DropOff_No = null, drop_off_location = null where consignment_no in" +
                                "(select ConsignmentNo from tb_ReceivedDropOffDetail where Received_No = @received_no)";
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {str_sql}");
                // Applies to every consignment on the receipt, including ones already canceled one
                // by one through setCancelShipment.
                vDb.Execute(str_sql, Parameter("@received_no", received_no));

                /*---delete tb_shipment_drop_off_package---*/
                str_sql = "delete from tb_shipment_drop_off_package where Consignment_No in " +
                                "(select ConsignmentNo from tb_ReceivedDropOffDetail where Received_No = @received_no)";

                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {str_sql}");
                // Package rows are deleted rather than flagged, so the SIP scans for these
                // consignments are gone, and SavePackageDropoff_SIP would insert them again.
                vDb.Execute(str_sql, Parameter("@received_no", received_no));

                str_sql = "UPDATE tb_ReceivedDropOffHead SET canceled = 1, " +
                                     "canceled_remark = N'ยกเลิกเนื่องจากออกใบนำฝากไม่สมบรูณ์'," +
                                     "canceled_by = 'admin'," +
                                     "canceled_date = getdate() " +
                                    "WHERE Received_No = @received_no;";
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {str_sql}");
                isCancel = vDb.Execute(str_sql, Parameter("@received_no", received_no));
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"Error");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
            }

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|return: {isCancel}");
            return isCancel;
        }

        /// <summary>
        /// Returns true when the consignment may be canceled under this rule: no package row has
        /// both a non-blank BatchNo and ScanPup set. It stops at the first package that has both,
        /// and returns false. No package rows also gives true. An exception returns whatever
        /// isCancel held at that moment, which is false if no row had been examined yet. Example:
        /// packages ("", True) and ("B7", False) give true; adding ("B7", True) gives false.
        /// </summary>
        public bool checkSOP(string consignment_no)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");

            bool isCancel = false;

            try
            {
                var sql = "SELECT Consignment_No" +
                                        ",Pkg_No" +
                                        ",isnull(BatchNo,'') as BatchNo" +
                                        ",isnull(ScanPup,0) as ScanPup" +
                                " FROM tb_shipment_drop_off_package with(nolock)" +
                                " WHERE Consignment_No = @consignment_no";
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sql}");
                using (DataTable chkTable = vDb.OpenDataTable(sql, "temp", Parameter("@consignment_no", consignment_no)))
                {
                    _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(chkTable, Formatting.Indented));
                    if (chkTable.Rows.Count > 0)
                    {
                        /*--- Check package visible---*/
                        for (int i = 0; i < chkTable.Rows.Count; i++)
                        {
                            string batch_no = chkTable.Rows[i]["BatchNo"].ToString();
                            // Convert.ToBoolean on the cell text accepts only "True" or "False" in
                            // any case; other text throws into the catch.
                            bool isScanPup = Convert.ToBoolean(chkTable.Rows[i]["ScanPup"].ToString());
                            // Any non-empty text counts as a batch number, including text made
                            // only of spaces, since " " != "" is already true.
                            if ((batch_no != "" || !string.IsNullOrWhiteSpace(batch_no)) && isScanPup == true)
                            {
                                isCancel = false;
                                break;
                            }
                            else
                            {
                                isCancel = true;
                            }
                        }
                    }
                    else
                    {
                        // A consignment with no package rows is treated as cancelable.
                        isCancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"Error");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
            }

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|return: {isCancel}");
            return isCancel;
        }

        /// <summary>
        /// Adds a column when it is missing and reports whether it did. The result is true only
        /// when the ALTER TABLE succeeded; it is false when the column already existed, when the
        /// ALTER failed or on exception. The check uses INFORMATION_SCHEMA.columns by table and
        /// column name, in any schema.
        /// </summary>
        public bool AddColumnDatabase(string tableName, string columnName, string dataType)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            bool isSuccess = false;
            try
            {
                var sql = "select column_name from INFORMATION_SCHEMA.columns where table_name = @tableName and column_name = @columnName";
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql: " + sql);
                using (DataTable chkTable = vDb.OpenDataTable(sql, "temp", Parameter("@tableName", tableName), Parameter("@columnName", columnName)))
                {
                    _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(chkTable, Formatting.Indented));
                    if (chkTable.Rows.Count == 0)
                    {
                        // Table, column and type are joined into the text because identifiers and
                        // types cannot be passed as SQL parameters. Example:
                        // ("tb_shipment_drop_off", "dc_code", "varchar(10)") gives "ALTER TABLE
                        // tb_shipment_drop_off ADD dc_code varchar(10);".
                        sql = "ALTER TABLE " + tableName + " ADD " + columnName + " " + dataType + ";";
                        _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql: " + sql);
                        isSuccess = vDb.Execute(sql);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"Error Table: {tableName}, Column: {columnName}, Type: {dataType}");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
            }

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|return: {isSuccess}");
            return isSuccess;
        }

        /// <summary>
        /// Returns a detail row's canceled_date as text for one consignment on one receipt, or ""
        /// on exception. Style 120 into varchar(16) keeps "yyyy-mm-dd hh:mi" and drops the seconds.
        /// </summary>
        public string getCanceledDate(string consignment_no, string received)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            string canceldate = string.Empty;
            try
            {
                var sql = "SELECT convert(varchar(16), canceled_date, 120) as canceled_date" +
                        " FROM tb_ReceivedDropOffDetail with(nolock)" +
                        " WHERE ConsignmentNo = @consignment_no " +
                        " AND Received_No = @received";

                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sql}");
                canceldate = vDb.ExecuteScalar(sql, Parameter("@consignment_no", consignment_no), Parameter("@received", received));
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"Error");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
            }

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|return: {canceldate}");
            return canceldate;
        }

        /// <summary>
        /// Finds a receipt number from either a consignment number or a receipt number, matching
        /// exact values. Grouping by receipt and ordering in descending order returns the greatest
        /// matching Received_No by string order. Canceled heads and details are not filtered out.
        /// The result stays "" when ExecuteScalar throws.
        /// </summary>
        public string getReceivedNo(string keyword)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            string received_no = string.Empty;
            try
            {
                var sql = "select TOP(1) h.Received_No" +
                            " from tb_ReceivedDropOffHead as h with(nolock)" +
                            " inner join tb_ReceivedDropOffDetail as d with(nolock)" +
                            "	on h.Received_No = d.Received_No" +
                            " where d.ConsignmentNo = @keyword" +
                            " or d.Received_No = @keyword" +
                            " group by h.Received_No" +
                            " order by h.Received_No desc";
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sql}");
                received_no = vDb.ExecuteScalar(sql, Parameter("@keyword", keyword));
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"Error");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
            }

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|return: {received_no}");
            return received_no;
        }

        /// <summary>
        /// Reads tot_pkg for a consignment, giving 0 when there is no row. A NULL tot_pkg turns
        /// into "" through ToString, int.Parse throws, and the catch leaves 0 as the result.
        /// </summary>
        public int checkTotalBoxForSave(string con)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            int totalpkg = 0;
            try
            {
                var sql = "select TOP(1) consignment_no,tot_pkg from tb_shipment_drop_off (nolock) where consignment_no = @con";

                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sql}");
                using (DataTable dt = vDb.OpenDataTable(sql, "temp", Parameter("@con", con)))
                {
                    _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(dt, Formatting.Indented));
                    totalpkg = dt.Rows.Count > 0 ? int.Parse(dt.Rows[0]["tot_pkg"].ToString()) : 0;
                }
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"Error");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
            }

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|return: {totalpkg}");
            return totalpkg;
        }

        /// <summary>
        /// Compares the caller's package count text with tot_pkg as strings, so "3" matches a
        /// stored 3 but "03" does not. No row or an exception gives false.
        /// </summary>
        public bool checkTotalCon(string con, string pkg)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            bool isEqual = false;
            try
            {
                var sql = "select TOP(1) consignment_no,tot_pkg from tb_shipment_drop_off (nolock) where consignment_no = @con";

                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sql}");
                using (DataTable dt = vDb.OpenDataTable(sql, "temp", Parameter("@con", con)))
                {
                    _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(dt, Formatting.Indented));
                    if (dt.Rows.Count > 0)
                    {
                        string totalpkg = dt.Rows[0]["tot_pkg"].ToString();
                        isEqual = pkg == totalpkg;
                    }
                }

            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"Error");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
            }

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|return: {isEqual}");
            return isEqual;
        }

        /// <summary>
        /// Sets both tot_pkg and qty to pkg, written into the text; only the consignment is a
        /// parameter. Failures are only logged, since the method returns nothing.
        /// </summary>
        public void updateTotalCon(string con, short pkg)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            try
            {
                var sql = string.Format("update tb_shipment_drop_off set tot_pkg = {0}, qty = {1} where consignment_no = @con", pkg, pkg);
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sql}");
                vDb.Execute(sql, Parameter("@con", con));
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"Error");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
            }
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
        }

        /// <summary>
        /// Replaces a shipment's recipient district, subdistrict, province and postal code id, and
        /// recalculates its route codes from tb_PostalCode, all in one batch. The result is the
        /// Execute result; an exception gives false.
        /// </summary>
        public bool UpdateAddressShipment(string consignmentNo, string district, string subDistrict, string province, string postalCodeId)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");

            bool isSuccess = false;

            try
            {
                // If no tb_PostalCode row matches, the SELECT assigns nothing, the variables keep
                // their initial NULL, and route_code, route and linehual_route all become NULL.
                // Values longer than varchar(10) or varchar(20) are cut to fit when assigned to
                // the variables.
                var sql = "DECLARE @routeCode varchar(10);\r\n" +
                                    "DECLARE @lhRoute varchar(20);\r\n" +
                                    "SELECT\t@routeCode = route_code,\r\n\t\t" +
                                    "@lhRoute = linehual_route\r\n" +
                                    "FROM tb_PostalCode (nolock) WHERE PostalCodeID = @postalCodeId\r\n" +
                                    "UPDATE tb_shipment_drop_off\r\n" +
                                    "SET recipient_district = @district,\r\n\t" +
                                    "recipient_subdistrict = @subDistrict,\r\n\t" +
                                    "recipient_province = @province,\r\n\t" +
                                    "recipient_postalcode_id = @postalCodeId,\r\n\t" +
                                    "route_code = @routeCode,\r\n\t" +
                                    "[route] =@routeCode,\r\n\t" +
                                    "linehual_route = @lhRoute\r\n" +
                                    "WHERE consignment_no = @consignmentNo";

                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sql}");
                // Only the five values are parameters; the route variables are filled inside the
                // batch.
                isSuccess = vDb.Execute(sql, Parameter("@postalCodeId", postalCodeId), Parameter("@district", district), Parameter("@subDistrict", subDistrict), Parameter("@province", province), Parameter("@consignmentNo", consignmentNo));
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"Error");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
            }

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|return: {isSuccess}");
            return isSuccess;
        }

        /// <summary>
        /// Marks a receipt head is_bsd = 1 when any shipment on the receipt has is_bsd = 1; it
        /// never resets the flag to 0. There is no try block, so exceptions reach the caller.
        /// </summary>
        public bool UpdateFlagBsd(string receivedNo)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            bool isUpdate = false;
            var sql = "IF EXISTS (select 1 as isBsd from tb_shipment_drop_off where consignment_no in (select ConsignmentNo from tb_ReceivedDropOffDetail where Received_No = @receivedNo) and isnull(is_bsd,0) = 1)\r\n" +
                                    "BEGIN\r\n\t" +
                                    "UPDATE tb_ReceivedDropOffHead SET is_bsd = 1 WHERE Received_No = @receivedNo;\r\n" +
                                    "END;";

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sql}");
            isUpdate = vDb.Execute(sql, Parameter("@receivedNo", receivedNo));

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|return: {isUpdate}");
            return isUpdate;
        }

        /// <summary>
        /// Builds the package list for one receipt at one branch: shipment rows whose
        /// Received_DropOff_No and drop_off_location both match, joined to their package rows, one
        /// list entry per package. Missing weight becomes 0 and missing dimensions become 1. No
        /// rows give an empty list, and there is no try block.
        /// </summary>
        public List<ShipmentToServerDetail> GetDetailToServerPOS(string branchId, string receivedNo)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            List<ShipmentToServerDetail> result = new List<ShipmentToServerDetail>();

            // The two DECLAREs copy the parameters into local variables of fixed varchar sizes,
            // which the WHERE clause then compares.
            string sql = "DECLARE @branchId varchar(10) = @branch_id;\r\n" +
                                "DECLARE @receivedNo varchar(20) = @received_no;\r\n" +
                                "SELECT\ts.consignment_no as consignmentNo,\r\n\t\t\t\t" +
                                "p.Pkg_No as packageNo,\r\n\t\t\t\t" +
                                "p.PackageType as packageType,\r\n\t\t\t\t" +
                                "ISNULL(p.[weight],0) as packageWeight,\r\n\t\t\t\t" +
                                "ISNULL(p.[length],1) as packageLength,\r\n\t\t\t\t" +
                                "ISNULL(p.[breadth],1) as packageBreadth,\r\n\t\t\t\t" +
                                "ISNULL(p.[height],1) as packageHeight\r\n" +
                                "FROM tb_shipment_drop_off as s (nolock)\r\n" +
                                "inner join tb_shipment_drop_off_package as p (nolock)\r\n" +
                                "on s.consignment_no = p.consignment_no\r\n" +
                                "WHERE s.Received_DropOff_No = @receivedNo\r\n" +
                                "AND s.drop_off_location = @branchId";

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sql}");
            using (DataTable dt = vDb.OpenDataTable(sql, "tmp", Parameter("@branch_id", branchId), Parameter("@received_no", receivedNo)))
            {
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(dt, Formatting.Indented));
                if (dt.Rows.Count > 0)
                {
                    // Newtonsoft writes a DataTable as an array of objects keyed by column name,
                    // so the aliases in the SELECT must match the property names of
                    // ShipmentToServerDetail for the values to land.
                    string jsonString = JsonConvert.SerializeObject(dt);
                    result = (List<ShipmentToServerDetail>)JsonConvert.DeserializeObject(jsonString, typeof(List<ShipmentToServerDetail>));
                }
            }

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|return: {result}");
            return result;
        }

        /// <summary>
        /// Loads a shipment back into a ShipmentInfoDetail by consignment number, using SQL aliases
        /// named like the model's properties. When no row exists, the new object comes back
        /// unfilled rather than null, so callers check a field such as consignmentNo.
        /// </summary>
        public ShipmentInfoDetail GetShipmentInfoDetail(string consignmentNo)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            var result = new ShipmentInfoDetail();
            string sql = "select\t cust_id\t\t\tas custId\r\n\t\t" +
                                "\t,consignment_no\t\tas consignmentNo\r\n\t\t" +
                                "\t,tot_pkg\t\t\tas totalPackage\r\n\t\t" +
                                "\t,service_code\t\tas serviceCode\r\n\t\t" +
                                "\t,route_code\t\t\tas routeCode\r\n\t\t" +
                                "\t,linehual_route\t\tas linehualRoute\r\n\t\t" +
                                "\t,sender_name\t\tas senderName\r\n\t\t" +
                                "\t,recipient_name\t\tas recipientName\r\n\t\t" +
                                "\t,sender_mobile1\t\tas senderMobile1\r\n\t\t" +
                                "\t,recipient_mobile1\tas recipientMobile1\r\n\t\t" +
                                "\t,recipient_address\tas recipientAddress\r\n\t\t" +
                                "\t,recipient_province\tas recipientProvince\r\n\t\t" +
                                "\t,recipient_district\tas recipientDistrict\r\n\t\t" +
                                "\t,recipient_zipcode\tas recipientPostalCode\r\n\t\t" +
                                "\t,recipient_subdistrict as recipientSubDistrict\r\n\t\t" +
                                "\t,ISNULL(is_bsd,0)\tas isBsd\r\n" +
                                "        ,dc_code            as dcCode\r\n" +
                                "        ,dc_zone            as dcZone\r\n" +
                                "        ,batch_type         as batchType\r\n" +
                                "        ,est_del_date       as estDelDate\r\n" +
                                "from tb_shipment_drop_off (nolock)\r\n" +
                                "where consignment_no = @consignmentNo";

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sql}");
            using (DataTable dt = vDb.OpenDataTable(sql, "tmp", Parameter("@consignmentNo", consignmentNo)))
            {
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(dt, Formatting.Indented));
                if (dt.Rows.Count > 0)
                {
                    result.custId = dt.GetDataRow(0, "custId");
                    result.consignmentNo = dt.GetDataRow(0, "consignmentNo");
                    // totalPackage is read through StringToInt32, unlike the Int16 reads in
                    // getDropOffDetail.
                    result.totalPackage = dt.GetDataRow(0, "totalPackage").StringToInt32();
                    result.serviceCode = dt.GetDataRow(0, "serviceCode");
                    result.routeCode = dt.GetDataRow(0, "routeCode");
                    result.linehualRoute = dt.GetDataRow(0, "linehualRoute");
                    result.senderName = dt.GetDataRow(0, "senderName");
                    result.recipientName = dt.GetDataRow(0, "recipientName");
                    result.senderMobile1 = dt.GetDataRow(0, "senderMobile1");
                    result.recipientMobile1 = dt.GetDataRow(0, "recipientMobile1");
                    result.recipientAddress = dt.GetDataRow(0, "recipientAddress");
                    result.recipientProvince = dt.GetDataRow(0, "recipientProvince");
                    result.recipientDistrict = dt.GetDataRow(0, "recipientDistrict");
                    result.recipientPostalCode = dt.GetDataRow(0, "recipientPostalCode");
                    result.recipientSubDistrict = dt.GetDataRow(0, "recipientSubDistrict");
                    // ISNULL in the query turns a NULL is_bsd into 0 before StringToBoolean reads
                    // it.
                    result.isBsd = dt.GetDataRow(0, "isBsd").StringToBoolean();
                    result.dcCode = dt.GetDataRow(0, "dcCode");
                    result.dcZone = dt.GetDataRow(0, "dcZone");
                    result.batchType = dt.GetDataRow(0, "batchType");
                    // A blank est_del_date becomes new DateTime(), the same value as
                    // DateTime.MinValue; otherwise Convert.ToDateTime parses the text under the
                    // current culture.
                    result.estDelDate = !string.IsNullOrWhiteSpace(dt.GetDataRow(0, "estDelDate")) ? Convert.ToDateTime(dt.GetDataRow(0, "estDelDate")) : new DateTime();
                }
            }

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|return: {result}");

            return result;
        }

        /// <summary>
        /// Returns the receipt number stored on the shipment row, or "" when ExecuteScalar throws.
        /// </summary>
        public string GetReceivedFromConsignment(string consignmentNo)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            string result = string.Empty;
            string sql = "select TOP(1) Received_DropOff_No from tb_shipment_drop_off (nolock) where consignment_no = @consignmentNo";

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sql}");
            try
            {
                result = vDb.ExecuteScalar(sql, Parameter("@consignmentNo", consignmentNo));
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"Error");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                result = string.Empty;
            }

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|return: {result}");
            return result;
        }

        /// <summary>
        /// Reads the presort-label flag from tb_branch_config as 0 or 1, with NULL counting as 0.
        /// There is no WHERE, so whichever row the server returns first decides. The scalar query
        /// runs twice, once for the log line and once for the returned value. An exception anywhere
        /// returns 0.
        /// </summary>
        public int CheckIsEnablePresortLabel()
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            string sql = "select CAST(isnull(is_enable_label_presort,0) as int) as is_presort from tb_branch_config with(nolock)";

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sql}");
            try
            {
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|return: {Convert.ToInt16(vDb.ExecuteScalar(sql))}");
                // Convert.ToInt16 parses the scalar text, so "1" becomes 1.
                return Convert.ToInt16(vDb.ExecuteScalar(sql));
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"Error, return: {0}");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
                return 0;
            }
        }

        /// <summary>
        /// True only when the flag from tb_branch_config is exactly 1. 0, any other number and
        /// exceptions give false, and nothing is logged.
        /// </summary>
        public bool CheckIsEnableKF()
        {
            string sql = "select CAST(isnull(Allow_dropoff_kerryfriend,0) as int) as isKF from tb_branch_config with(nolock)";
            int result = 0;
            try
            {
                result = Convert.ToInt16(vDb.ExecuteScalar(sql));
                if (result == 1)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Creates a receipt for a booking in one T-SQL batch under transaction T1, and returns the
        /// new Received_No, or "" with errorDesc set when the batch reports an error. The head is
        /// copied from tb_Profile with UserID 'DROPOFF', UserName set to the booking number and
        /// both totals equal to the number of shipments. Each shipment then gets a detail row with
        /// QTY 1, package row 1 with ScanSIP = 1, and a link from its shipment row to the branch
        /// and receipt. On success the receipt is also flagged through SaveEXP004ExportFlag. There
        /// is no catch, so a failure to run the batch reaches the caller.
        /// </summary>
        public string SaveReceivedFromGrabToDrop(string bookingNo, List<ResBookingModelDetail> shipmentDetail, ref string errorDesc)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            string result = string.Empty;
            // @tbTmp holds one status row that starts as ('001','Initial','') and is overwritten
            // with the outcome, so the final SELECT returns one row. The receipt number uses the
            // same 'D' + branch + eight-digit counter expression as saveDropOffHead, and both
            // totals are the list count written into the text.
            string sql = $"BEGIN TRANSACTION T1\r\n" +
                                "DECLARE @error varchar(max);\r\n" +
                                "DECLARE @tbTmp Table (statusCode varchar(3), statusDesc varchar(max), receivedNo varchar(20));\r\n" +
                                "DECLARE @branchId varchar(10) = (select BranchID from tb_Profile with(nolock));\r\n" +
                                "DECLARE @receivedNo varchar(20) = (SELECT 'D' + @branchId + right('00000000' + cast(cast(right(isnull(max(Received_No),'00000000'),8) as int) + 1 as varchar),8) from tb_ReceivedDropOffHead with(nolock));\r\n" +
                                "INSERT INTO @tbTmp VALUES ('001','Initial', '');\r\n" +
                                "BEGIN TRY\r\n\t" +
                                "INSERT INTO tb_ReceivedDropOffHead\r\n\t" +
                                "(\r\n\t\t " +
                                "Received_No\r\n\t\t" +
                                ",Received_Date\r\n\t\t" +
                                ",CompanyName\r\n\t\t" +
                                ",BranchID\r\n\t\t" +
                                ",Address1\r\n\t\t" +
                                ",Address2\r\n\t\t" +
                                ",PostalCode\r\n\t\t" +
                                ",Telephone\r\n\t\t" +
                                ",TaxID\r\n\t\t" +
                                ",UserID\r\n\t\t" +
                                ",UserName\r\n\t\t" +
                                ",TotalShipment\r\n\t\t" +
                                ",TotalBoxes\r\n\t\t" +
                                ",is_bsd\r\n\t\t" +
                                ",canceled_con\r\n\t\t" +
                                ",received_ref\r\n\t\t" +
                                ",is_connon\r\n\t" +
                                ")\r\n\t" +
                                "SELECT @receivedNo\tas Received_No\r\n\t\t" +
                                ",GETDATE()\t\tas Received_Date\r\n\t\t" +
                                ",CompanyName\tas CompanyName\r\n\t\t" +
                                ",BranchID\t\tas BranchID\r\n\t\t" +
                                ",HomeAddress\tas Address1\r\n\t\t" +
                                ",[Road]+' '+[District] +' '+[Amphur] +' '+[Province] AS Address2\r\n\t\t" +
                                ",PostalCode\t\tas PostalCode\r\n\t\t" +
                                ",Telephone\t\tas Telephone\r\n\t\t" +
                                ",TaxID\t\t\tas TaxID\r\n\t\t" +
                                ",'DROPOFF'\t\tas UserID\r\n\t\t" +
                                ",@bookingNo\tas UserName\r\n\t\t" +
                                $",{shipmentDetail.Count} as TotalShipment\r\n\t\t" +
                                $",{shipmentDetail.Count} as TotalBoxes\r\n\t\t" +
                                ",0\r\n\t\t" +
                                ",0\r\n\t\t" +
                                ",''\r\n\t\t" +
                                ",0\r\n\t" +
                                "FROM tb_Profile with(nolock)";
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sql}");
            // @bookingNo is shared by the head's UserName and every detail's merchant_id.
            var parameters = new List<SqlParameter> { Parameter("@bookingNo", bookingNo) };
            // itemNo suffixes every per-shipment parameter name, so each shipment's values stay
            // distinct in one batch: two shipments give @con0 and @con1, @zipcode0 and @zipcode1,
            // and so on.
            int itemNo = 0;
            // An empty list still produces a head row with totals of 0 and no details.
            foreach (var item in shipmentDetail)
            {
                // Each detail row gets QTY 1 and a fixed payer id literal; the sender and
                // recipient values come from the booking item.
                sql += $"INSERT INTO tb_ReceivedDropOffDetail\r\n\t" +
                                "(\r\n\t\t" +
                                " Received_No\r\n\t\t" +
                                ",ConsignmentNo\r\n\t\t" +
                                ",QTY\r\n\t\t" +
                                ",payerid\r\n\t\t" +
                                ",PostalCode\r\n\t\t" +
                                ",Recepient_Name\r\n\t\t" +
                                ",Sender_Name\r\n\t\t" +
                                ",Recepient_Mobile\r\n\t\t" +
                                ",merchant_id\r\n\t" +
                                ")\r\n\t" +
                                "VALUES\r\n" +
                                "(\r\n" +
                                "@receivedNo\r\n" +
                                $",@con{itemNo}\r\n" +
                                ",1\r\n" +
                                ",'GRAB'\r\n" +
                                $",@zipcode{itemNo}\r\n" +
                                $",@recipientName{itemNo}\r\n" +
                                $",@senderName{itemNo}\r\n" +
                                $",@mobile{itemNo}\r\n" +
                                ",@bookingNo\r\n" +
                              ");";
                // Package 1 is stored with weight 0 and length, breadth and height 1, already
                // marked as scanned in with the server time.
                sql += "INSERT INTO tb_shipment_drop_off_package \r\n" +
                                "(\r\n" +
                                    "Consignment_No\r\n" +
                                    ",Pkg_No\r\n" +
                                    ",Weight\r\n" +
                                    ",Length\r\n" +
                                    ",Breadth\r\n" +
                                    ",Height\r\n" +
                                    ",ScanSIP\r\n" +
                                    ",ScanSIPDate\r\n" +
                                ")\r\n" +
                            $"VALUES\r\n(@con{itemNo},1,0,1,1,1,1,GETDATE());";

                // @branchId and @receivedNo are the variables declared at the top of the batch,
                // not C# parameters.
                sql += $"UPDATE tb_shipment_drop_off set drop_off_location = @branchId, Received_DropOff_No = @receivedNo where consignment_no = @con{itemNo};";
                // Parameter names match the suffixed placeholders above; SQL Server binds them by
                // name, not by order.
                parameters.Add(Parameter("@con" + itemNo, item.consignment));
                parameters.Add(Parameter("@zipcode" + itemNo, item.recipient_zipcode));
                parameters.Add(Parameter("@recipientName" + itemNo, item.recipient_name));
                parameters.Add(Parameter("@senderName" + itemNo, item.sender_name));
                parameters.Add(Parameter("@mobile" + itemNo, item.recipient_mobile));
                itemNo++;
            }

            // Any error inside TRY is caught and kept in @error. When nothing fails @error stays
            // NULL, NULL <> '' is not true, and with @@ERROR at 0 the ELSE branch commits. On
            // error the transaction is rolled back, and status 500 with the message replaces the
            // initial row.
            sql += "END TRY\r\n" +
                            "BEGIN CATCH\r\n\t" +
                            "SET @error = ERROR_MESSAGE();\r\n" +
                            "END CATCH\r\n\r\n" +
                            "IF (@@ERROR <> 0 OR @error <> '')\r\n" +
                            "BEGIN\r\n\t" +
                            "rollback transaction T1\r\n\t" +
                            "UPDATE @tbTmp SET statusCode = '500', statusDesc = @error, receivedNo = '';\r\n" +
                            "END ELSE\r\n" +
                            "BEGIN\r\n\t" +
                            "commit transaction T1\r\n\t" +
                            "UPDATE @tbTmp SET statusCode = '200', statusDesc = 'Success', receivedNo = @receivedNo;\r\n" +
                            "END;\r\n\r\n" +
                            "SELECT statusCode,statusDesc,receivedNo FROM @tbTmp";

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sql}");
            using (DataTable dt = vDb.OpenDataTable(sql, "tmp", parameters.ToArray()))
            {
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(dt, Formatting.Indented));
                // The final SELECT returns one row, so this test fails only if the batch returned
                // none.
                if (dt.Rows.Count > 0)
                {
                    string statusCode = dt.Rows[0]["statusCode"].ToString();
                    // Only "200" means the batch committed; any other code takes the error path.
                    if (statusCode == "200")
                    {
                        result = dt.Rows[0]["receivedNo"].ToString();
                        // The flag call's result is not checked; the receipt number is returned
                        // either way.
                        this.SaveEXP004ExportFlag("ReceiptDropoffInfo", result);
                    }
                    else
                    {
                        // statusDesc carries ERROR_MESSAGE() from the batch.
                        errorDesc = dt.Rows[0]["statusDesc"].ToString();
                        _logger.Error(MethodBase.GetCurrentMethod().Name + "|" + errorDesc);
                    }
                }
            }

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|return: {result}");
            return result;
        }

        /// <summary>
        /// Saves a booked shipment under a single fixed payer, in one batch. It creates that payer
        /// with placeholder values if it is missing, deletes any existing shipment row with the
        /// same consignment number, then inserts a fresh row whose payer, customer and merchant
        /// columns are all copied from that payer row. qty and tot_pkg are 1, is_bsd is 0 and
        /// total_amount is the booking price. Returns the Execute result; an exception gives false.
        /// </summary>
        public bool SaveShipmentForGrab(BookingFirstMileDetail bookingFirstMileDetail, string bookingNo)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            bool isSuccess = false;
            // The fixed payer id field is written into the text three times: in the IF test, in
            // the inserted payer values and in the final WHERE.
            var sql = $"IF NOT EXISTS (select TOP(1) 1 from tb_payer with(nolock) where payerid = '{payerIdGrab}')\r\n" +
                                "BEGIN\r\n" +
                                "  insert into tb_payer\r\n" +
                                "  (\r\n\t" +
                                "[payerid]\r\n" +
                                   ",[payer_name]\r\n" +
                                   ",[payer_prefix]\r\n" +
                                   ",[payer_address1]\r\n" +
                                   ",[payer_address2]\r\n" +
                                   ",[payer_zipcode]\r\n" +
                                   ",[payer_country]\r\n" +
                                   ",[payer_telephone]\r\n" +
                                   ",[payer_status]\r\n" +
                                   ",[cust_id]\r\n" +
                                   ",[payer_drop_off]\r\n" +
                                  ")\r\n" +
                                  "values\r\n" +
                                  $"('{payerIdGrab}','{payerIdGrab}','{payerIdGrab}',N'ทดสอบ',N'บางรัก','10500','THAILAND','0000',1,'{payerIdGrab}',1)\r\n" +
                                  "END\r\n\r\n" +
                                  "IF EXISTS (SELECT 1 FROM tb_shipment_drop_off with(nolock) WHERE consignment_no = @consignment)\r\n" +
                                  "BEGIN\r\n\t" +
                                  "DELETE FROM tb_shipment_drop_off WHERE consignment_no = @consignment\r\n" +
                                  "END;\r\n\r\n" +
                                  "INSERT INTO tb_shipment_drop_off\r\n" +
                                  "(\r\n\t " +
                                  "cust_id\r\n\t" +
                                  ",consignment_no\r\n\t" +
                                  ",merchant_id\r\n\t" +
                                  ",payerid\r\n\t" +
                                  ",payer_name\r\n\t" +
                                  ",payer_prefix\r\n\t" +
                                  ",payer_address1\r\n\t" +
                                  ",payer_address2\r\n\t" +
                                  ",payer_zipcode\r\n\t" +
                                  ",payer_country\r\n\t" +
                                  ",payer_telephone\r\n\t" +
                                  ",sender_name\r\n\t" +
                                  ",sender_mobile1\r\n\t" +
                                  ",recipient_name\r\n\t" +
                                  ",recipient_mobile1\r\n\t" +
                                  ",recipient_address\r\n\t" +
                                  ",recipient_subdistrict\r\n\t" +
                                  ",recipient_district\r\n\t" +
                                  ",recipient_province\r\n\t" +
                                  ",recipient_zipcode\r\n\t" +
                                  ",qty\r\n\t" +
                                  ",tot_pkg\r\n\t" +
                                  ",is_bsd\r\n\t" +
                                  ",total_amount\r\n" +
                                    ",ref_no\r\n" +
                                    ",created_date\r\n" +
                                    ",created_by\r\n\t" +
                                  ",[route_code]\r\n\t" +
                                  ",[route]\r\n\t" +
                                  ",[linehual_route]\r\n" +
                                    ",[dc_code]\r\n" +
                                    ",[dc_zone]\r\n" +
                                    ",[batch_type]\r\n" +
                                    ",service_code\r\n" +
                                    ",est_del_date\r\n" +
                                ")\r\n" +
                                "SELECT   payerid as cust_id\r\n\t\t" +
                                ",@consignment as consignment_no\r\n\t\t" +
                                ",payerid as merchant_id\r\n" +
                                "        ,payerid as payerid\r\n\t\t" +
                                ",payer_name\r\n\t\t" +
                                ",payer_prefix\r\n\t\t" +
                                ",payer_address1\r\n\t\t" +
                                ",payer_address2\r\n\t\t" +
                                ",payer_zipcode\r\n\t\t" +
                                ",payer_country\r\n\t\t" +
                                ",payer_telephone\r\n\t\t" +
                                ",@sender_name as sender_name\r\n\t\t" +
                                ",@sender_mobile as sender_mobile1\r\n\t\t" +
                                ",@recipient_name as recipient_name\r\n\t\t" +
                                ",@recipient_mobile as recipient_mobile1\r\n\t\t" +
                                ",@recipient_address as recipient_address\r\n\t\t" +
                                ",@recipient_subdistrict as recipient_subdistrict\r\n\t\t" +
                                ",@recipient_district as recipient_district\r\n\t\t" +
                                ",@recipient_province as recipient_province\r\n\t\t" +
                                ",@recipient_zipcode as recipient_zipcode\r\n\t\t" +
                                ",1 as qty\r\n\t\t" +
                                ",1 as tot_pkg\r\n\t\t" +
                                ",0 as is_bsd\r\n\t\t" +
                                $",{bookingFirstMileDetail.price} as total_amount\r\n" +
                                    ",@bookingNo as booking_no\r\n" +
                                    ",GETDATE() as created_date\r\n" +
                                    ",'DROPOFF' as created_by\r\n\t" +
                                ",@routeCode\r\n\t" +
                                ",@routeCode\r\n\t" +
                                ",@linehualRoute\r\n" +
                                    ",@dcCode\r\n" +
                                    ",@dcZone\r\n" +
                                    ",@batchType\r\n" +
                                    ",@serviceCode\r\n" +
                                    ",@estDelDate\r\n" +
                                "FROM tb_payer with(nolock)\r\n" +
                                $"WHERE payerid = '{payerIdGrab}';";

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sql}");
            try
            {
                // The INSERT ... SELECT maps columns by position, not by alias, so @bookingNo,
                // aliased booking_no, is stored in ref_no. The row is deleted and reinserted, so
                // created_date is reset on each save, while the consignment's package rows stay as
                // they are. price is written into the text in its ToString form.
                isSuccess = vDb.Execute(sql,
                    Parameter("@consignment", bookingFirstMileDetail.consignment),
                    Parameter("@sender_name", bookingFirstMileDetail.sender_name),
                    Parameter("@sender_mobile", bookingFirstMileDetail.sender_mobile),
                    Parameter("@recipient_name", bookingFirstMileDetail.recipient_name),
                    Parameter("@recipient_mobile", bookingFirstMileDetail.recipient_mobile),
                    Parameter("@recipient_address", bookingFirstMileDetail.recipient_address),
                    Parameter("@recipient_subdistrict", bookingFirstMileDetail.recipient_subdistrict),
                    Parameter("@recipient_district", bookingFirstMileDetail.recipient_district),
                    Parameter("@recipient_province", bookingFirstMileDetail.recipient_province),
                    Parameter("@recipient_zipcode", bookingFirstMileDetail.recipient_zipcode),
                    Parameter("@bookingNo", bookingNo),
                    Parameter("@routeCode", bookingFirstMileDetail.routeCode),
                    Parameter("@linehualRoute", bookingFirstMileDetail.linehualRoute),
                    Parameter("@dcCode", bookingFirstMileDetail.dcCode),
                    Parameter("@dcZone", bookingFirstMileDetail.dcZone),
                    Parameter("@batchType", bookingFirstMileDetail.batchType),
                    Parameter("@serviceCode", bookingFirstMileDetail.serviceCode),
                    new SqlParameter("@estDelDate", SqlDbType.Date) { Value = bookingFirstMileDetail.estDelDate });
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"Error");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
            }

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|return: {isSuccess}");
            return isSuccess;
        }

        /// <summary>
        /// Returns the recipient address fields of one shipment as a raw table, empty when not
        /// found. There is no try block, so exceptions reach the caller.
        /// </summary>
        public DataTable GetShipmentDetailForDC(string consignmentNo)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            string sql = "select recipient_address as recipientAddress\r\n\t\t" +
                                "\t,recipient_province as recipientProvince\r\n\t\t" +
                                "\t,recipient_district as recipientDistrict\r\n" +
                                        "\t,recipient_subdistrict as recipientSubDistrict\r\n\t\t" +
                                "\t,recipient_zipcode as recipientPostalCode\r\n" +
                                "from tb_shipment_drop_off with(nolock) where consignment_no = @consignmentNo";

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sql}");
            DataTable dt = vDb.OpenDataTable(sql, "temp", Parameter("@consignmentNo", consignmentNo));
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(dt, Formatting.Indented));

            return dt;
        }

        /// <summary>
        /// Sets a shipment's DC code and zone, route codes, batch type and service code in one
        /// batch. An empty serviceCode is replaced by the postal code's service code, with anything
        /// other than 'ND', '2D' or '3D' mapped to 'ND'. An empty batchType becomes 'BKK' when the
        /// linehaul route contains one of the four listed codes, and 'UPC' otherwise. Example:
        /// linehaul "XKBLC1" gives 'BKK', and "" gives 'UPC'. Returns the Execute result, with no
        /// catch.
        /// </summary>
        public bool SaveDC(string consignmentNo,
                                   string postalCodeId,
                                   string linehualRoute,
                                   string dcCode,
                                   string dcZone,
                                   string routeCode,
                                   string serviceCode = "",
                                   string batchType = "")
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            string sql = string.Empty;

            // If no tb_PostalCode row matches, @serviceCode stays NULL, and service_code is set to
            // NULL.
            if (string.IsNullOrWhiteSpace(serviceCode))
            {
                sql += "\r\n" +
                            "DECLARE @serviceCode varchar(10);\r\n\r\n" +
                            "SELECT   @serviceCode = IIF(service_code in ('ND','2D','3D'), service_code, 'ND')\r\n" +
                            "FROM tb_PostalCode with(nolock) \r\n" +
                            "WHERE PostalCodeID = @postalCodeId";
            }
            else
            {
                // The leading spaces keep this DECLARE apart from the next piece when the strings
                // are joined; T-SQL needs no semicolon between statements.
                sql += "     DECLARE @serviceCode varchar(10) = @service_code";
            }

            if (string.IsNullOrWhiteSpace(batchType))
            {
                // CHARINDEX returns 0 when the text is absent, including for the '' that a null
                // linehaul route becomes, so those cases fall to 'UPC'.
                sql += "\r\n" +
                            "DECLARE @batchType varchar(10)\r\n\r\n" +
                            "SELECT @batchType = CASE WHEN CHARINDEX('KSLC',@linehualRoute) > 0 THEN 'BKK'\r\n" +
                                                        "\t\t\t\t\t\t\t\t\t      WHEN CHARINDEX('KBLC',@linehualRoute) > 0 THEN 'BKK'\r\n" +
                                                        "\t\t\t\t\t\t\t\t\t      WHEN CHARINDEX('KMLC',@linehualRoute) > 0 THEN 'BKK'\r\n" +
                                                        "\t\t\t\t\t\t\t\t\t      WHEN CHARINDEX('KPLC',@linehualRoute) > 0 THEN 'BKK'\r\n" +
                                                        "\t\t\t\t\t    ELSE 'UPC' END;";
            }
            else
            {
                sql += "     DECLARE @batchType varchar(10) = @batch_type";
            }


            sql += "         update tb_shipment_drop_off set \r\n" +
                        "                                    dc_code = @dcCode\r\n" +
                        "                                    , dc_zone = @dcZone \r\n" +
                        "                                    , route_code = @routeCode\r\n" +
                        "                                    , linehual_route = @linehualRoute\r\n" +
                        "                                    , batch_type = @batchType\r\n" +
                        "                                    , service_code = @serviceCode\r\n" +
                        "                                    where consignment_no = @consignmentNo";

            // Logged before the Execute call, so End appears even if the update fails.
            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
            // All eight parameters are always sent, even when the chosen DECLARE form does not use
            // @service_code or @batch_type.
            return vDb.Execute(sql,
                Parameter("@postalCodeId", postalCodeId),
                Parameter("@service_code", serviceCode),
                Parameter("@linehualRoute", linehualRoute),
                Parameter("@batch_type", batchType),
                Parameter("@dcCode", dcCode),
                Parameter("@dcZone", dcZone),
                Parameter("@routeCode", routeCode),
                Parameter("@consignmentNo", consignmentNo));
        }

        public string GetPostalCodeId(string postalCode, string subdistrict)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            string result = string.Empty;
            string sql = !string.IsNullOrEmpty(subdistrict)
                              ? "select TOP(1) PostalCodeID from tb_PostalCode with(nolock) where PostalCode = @postalCode and District = @subdistrict"
                              : "select TOP(1) PostalCodeID from tb_PostalCode with(nolock) where PostalCode = @postalCode";

            using (DataTable dt = vDb.OpenDataTable(sql, "temp", Parameter("@postalCode", postalCode), Parameter("@subdistrict", subdistrict)))
            {
                if (dt.Rows.Count > 0)
                {
                    result = dt.Rows[0]["PostalCodeID"].ToString();
                }
            }

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
            return result;
        }

        /// <summary>
        /// Returns the service code for a postal code id, turning anything other than 'ND', '2D' or
        /// '3D' into 'ND'. Example: 'SD' gives 'ND', and a NULL code also gives 'ND' because NULL
        /// IN (...) is not true. Returns "" when there is no row, and has no catch.
        /// </summary>
        public string GetServiceCode(string postalCodeId)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            string result = string.Empty;
            string sql = "SELECT IIF(service_code in ('ND','2D','3D'), service_code, 'ND') as service_code\r\n" +
                                    "FROM tb_PostalCode with(nolock)\r\n" +
                                    "WHERE PostalCodeID = @postalCodeId";

            using (DataTable dt = vDb.OpenDataTable(sql, "temp", Parameter("@postalCodeId", postalCodeId)))
            {
                if (dt.Rows.Count > 0)
                {
                    result = dt.Rows[0]["service_code"].ToString();
                }
            }

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
            return result;
        }

        /// <summary>
        /// Returns a shipment's consignment, ref_no and names only when its payerid is the literal
        /// in the query; otherwise the table is empty. An exception leaves the empty DataTable
        /// created here.
        /// </summary>
        public DataTable GetBookingNoFromShipmentDetail(string consignmentNo)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            DataTable result = new DataTable();
            string sql = "select consignment_no,ref_no,sender_name,recipient_name " +
                                "from tb_shipment_drop_off with(nolock) where payerid = 'GRAB' and consignment_no = @consignmentNo";

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sql}");
            try
            {
                result = vDb.OpenDataTable(sql, "temp", Parameter("@consignmentNo", consignmentNo));
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(result, Formatting.Indented));
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"Error");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
            }

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|return: {result}");

            return result;
        }

        /// <summary>
        /// Finds shipment rows by ref_no, which the fixed-payer save fills with the booking number,
        /// so a booking number returns its shipments. Gives an empty table on no match or error.
        /// </summary>
        public DataTable GetShipmentDetailGrab(string ref_no)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            DataTable result = new DataTable();
            string sql = "select consignment_no,ref_no,sender_name,recipient_name " +
                                        "from tb_shipment_drop_off with(nolock) where ref_no = @ref_no";

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sql}");
            try
            {
                result = vDb.OpenDataTable(sql, "temp", Parameter("@ref_no", ref_no));
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(result, Formatting.Indented));
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"Error");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
            }

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|return: {result}");

            return result;
        }

        /// <summary>
        /// Returns a shipment with its receipt links, newest receipt first. Because of the left
        /// joins, a shipment on no receipt still returns one row with DD NULL. A shipment whose
        /// only details are canceled returns no rows, since the WHERE removes those joined rows.
        /// canceled comes from the head without ISNULL, so it can be NULL, and rows without a head
        /// sort last.
        /// </summary>
        public DataTable CheckConsignmentCancel(string consignment)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            DataTable result = new DataTable();
            string sql = "SELECT s.consignment_no AS SD" +
                        " , d.ConsignmentNo AS DD" +
                        " , rh.canceled as canceled" +
                        " , isnull(d.canceled,0) as canceled_shipment" +
                        " , isnull(rh.received_ref,'') as received_ref" +
                        " FROM tb_shipment_drop_off  as s " +
                        " left join tb_ReceivedDropOffDetail as d on s.consignment_no = d.ConsignmentNo" +
                        " left join tb_ReceivedDropOffHead as rh on d.Received_No = rh.Received_No" +
                        " WHERE s.consignment_no = @consignment" +
                        " AND isnull(d.canceled,0) = 0 order by Received_Date desc";

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sql}");
            try
            {
                result = vDb.OpenDataTable(sql, "temp", Parameter("@consignment", consignment));
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(result, Formatting.Indented));
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"Error");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
            }

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|return: {result}");

            return result;
        }

        /// <summary>
        /// Returns every shipment row whose Received_DropOff_No is the given receipt, with address,
        /// amount, route and DC columns; an error gives an empty table.
        /// </summary>
        public DataTable GetShipmentGrabDetail(string receiptNo)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start");
            DataTable result = new DataTable();
            string sql = "select   consignment_no\r\n\t\t" +
                                "\t,sender_name\r\n\t\t" +
                                "\t,sender_mobile1\r\n\t\t" +
                                "\t,recipient_name\r\n\t\t" +
                                "\t,recipient_mobile1\r\n\t\t" +
                                "\t,recipient_address\r\n\t\t" +
                                "\t,recipient_subdistrict\r\n\t\t" +
                                "\t,recipient_district\r\n\t\t" +
                                "\t,recipient_province\r\n\t\t" +
                                "\t,recipient_zipcode\r\n\t\t" +
                                "\t,recipient_postalcode_id\r\n\t\t" +
                                "\t,total_amount\r\n\t\t" +
                                "\t,drop_off_location\r\n\t\t" +
                                "\t,Received_DropOff_No\r\n\t\t" +
                                "\t,route_code\r\n\t\t" +
                                "\t,linehual_route\r\n\t\t" +
                                "\t,dc_code\r\n\t\t" +
                                "\t,dc_zone\r\n\t\t" +
                                "\t,ref_no\r\n" +
                                        "\t,service_code\r\n" +
                                "from tb_shipment_drop_off with(nolock)\r\n" +
                                "where Received_DropOff_No = @receiptNo";

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|sql: {sql}");
            try
            {
                result = vDb.OpenDataTable(sql, "temp", Parameter("@receiptNo", receiptNo));
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(result, Formatting.Indented));
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"Error");
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
                _logger.Info($"{MethodBase.GetCurrentMethod().Name}|End");
            }

            _logger.Info($"{MethodBase.GetCurrentMethod().Name}|return: {result}");

            return result;
        }

        /// <summary>
        /// Reads the first tb_Profile row into a Profile by turning it into JSON with
        /// DataTableToJSON and deserialising it, so the SQL aliases must match Profile's property
        /// names. No row or an error returns a new, unfilled Profile. address2 joins four columns
        /// with +, so a NULL in any of them makes the whole value NULL under SQL Server's default
        /// settings.
        /// </summary>
        public Profile GetProfile()
        {
            Profile profile = new Profile();
            try
            {
                this._sql.Clear();
                this._sql.Append("SELECT TOP (1) BranchID as branchId");
                this._sql.Append(" ,[BranchName] as branchName");
                this._sql.Append(" ,[ContactPerson] as contactPerson");
                this._sql.Append(" ,[HomeAddress] as address1");
                this._sql.Append(" ,[Road]+' '+[District] +' '+[Amphur] +' '+[Province] as address2");
                this._sql.Append(" ,[PostalCode] as postalCode");
                this._sql.Append(" ,[Telephone] as telephone");
                this._sql.Append(" ,[Mobile1] as mobile1");
                this._sql.Append(" ,[CompanyName] as companyName");
                this._sql.Append(" ,[TaxID] as taxID");
                this._sql.Append(" ,[cutoff_time] as cutoffTime");
                this._sql.Append(" ,[Sender_PostalCode] as senderPostalCode");
                this._sql.Append(" ,[Sender_Province] as senderProvince");
                this._sql.Append(" ,[operating_datetime] as operatingDatetime");
                this._sql.Append(" ,ISNULL(is_shopeelabel_enable, 0) as isShopeelabel");
                this._sql.Append(" FROM [tb_Profile] (nolock)");

                using (DataTable dt = vDb.OpenDataTable(_sql.ToString(), "tb_Profile"))
                {
                    _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(dt, Formatting.Indented));

                    if (dt.Rows.Count > 0)
                    {
                        string jsonString = DataTableToJSON(dt);
                        profile = JsonConvert.DeserializeObject<Profile>(jsonString);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
            }
            return profile;
        }

        /// <summary>
        /// Returns the receipt head for printing, with totals reduced by canceled detail rows.
        /// Subquery b counts each canceled detail as one shipment and its QTY as boxes. Example: a
        /// head with 5 shipments and 8 boxes and two canceled details of QTY 2 and 1 prints 3
        /// shipments and 5 boxes. The detail columns come from the detail with the lowest
        /// ConsignmentNo. An error, or a receipt with no detail rows, leaves an empty model.
        /// </summary>
        public ReceivedHeadModel GetReceivedHeadForPrint(string receivedNo)
        {
            ReceivedHeadModel model = new ReceivedHeadModel();

            try
            {
                this._sql.Clear();
                this._sql.Append("SELECT TOP(1) convert(varchar,h.Received_Date,120) as receiptDate");
                this._sql.Append("	,isnull(h.TotalShipment,0) - isnull(b.totalConCancel,0) as totalShipments");
                this._sql.Append("	,isnull(h.TotalBoxes, 0) - isnull(b.totalBoxCancel,0) as totalBoxes");
                this._sql.Append("	,d.QTY as qty");
                this._sql.Append("	,d.payerid as payerId");
                this._sql.Append("	,d.PostalCode as postalCode");
                this._sql.Append("	,d.Recepient_Name as recepientName");
                this._sql.Append("	,d.Sender_Name as senderName");
                this._sql.Append("	,h.CompanyName as companyName");
                this._sql.Append("	,h.Address1 as address1");
                this._sql.Append("	,(h.Address2 + ' ' + h.PostalCode) as address2");
                this._sql.Append("	,h.UserID as userId");
                this._sql.Append("	,h.UserName as userName");
                this._sql.Append("	,h.TaxID as taxId");
                this._sql.Append("	,h.BranchID as branchId");
                this._sql.Append("	,h.Telephone as telephone");
                this._sql.Append("	,h.canceled_con as canceledCon");
                this._sql.Append(" FROM tb_ReceivedDropOffDetail as d with(nolock)");
                this._sql.Append(" INNER JOIN tb_ReceivedDropOffHead as h ");
                this._sql.Append(" 	on d.Received_No = h.Received_No");
                this._sql.Append(" INNER JOIN ");
                this._sql.Append(" (");
                this._sql.Append("	SELECT a.Received_No,SUM(a.totalConCancel) as totalConCancel ,SUM(a.totalBoxCancel) as totalBoxCancel ");
                this._sql.Append("	FROM");
                this._sql.Append("	(");
                this._sql.Append("		SELECT ");
                this._sql.Append("			Received_No,ConsignmentNo,");
                this._sql.Append("			CASE WHEN ISNULL(canceled,0) = 1 THEN 1 ELSE 0 END AS totalConCancel,");
                this._sql.Append("			CASE WHEN ISNULL(canceled,0) = 1 THEN QTY ELSE 0 END AS totalBoxCancel");
                this._sql.Append("		FROM tb_ReceivedDropOffDetail (nolock)");
                this._sql.Append("		WHERE Received_No = @receivedNo");
                this._sql.Append("	) as a");
                this._sql.Append("	GROUP BY a.Received_No");
                this._sql.Append(" )as b");
                this._sql.Append(" ON b.Received_No = h.Received_No");
                this._sql.Append(" WHERE h.Received_No = @receivedNo");
                this._sql.Append(" ORDER BY d.ConsignmentNo asc");

                using (DataTable dt = vDb.OpenDataTable(_sql.ToString(), "tb_ReceivedDropOffDetail", Parameter("@receivedNo", receivedNo)))
                {
                    _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(dt, Formatting.Indented));

                    if (dt.Rows.Count > 0)
                    {
                        string jsonString = DataTableToJSON(dt);
                        model = JsonConvert.DeserializeObject<ReceivedHeadModel>(jsonString);
                    }
                }
            }
            catch (Exception) { }
            return model;
        }

        /// <summary>
        /// Returns every detail of a receipt for printing, canceled ones included with their flag
        /// and date. The left join keeps details whose shipment row is gone, with tot_pkg and
        /// route_code NULL. An error returns the empty table created here.
        /// </summary>
        public DataTable GetReceivedDetailForPrint(string receivedNo)
        {
            DataTable dataTable = new DataTable();

            try
            {
                _sql.Clear();
                _sql.Append("SELECT");
                _sql.Append("	r.ConsignmentNo as consignmet_no,");
                _sql.Append("	r.Recepient_Name as recipient_name,");
                _sql.Append("	r.Recepient_Mobile as recipient_mobile,");
                _sql.Append("	r.Sender_Name,");
                _sql.Append("	r.QTY as qty,");
                _sql.Append("	d.tot_pkg,");
                _sql.Append("	r.payerid,");
                _sql.Append("	r.PostalCode,");
                _sql.Append("	d.route_code,");
                _sql.Append("	isnull(r.canceled,0) as canceled,");
                _sql.Append("	convert(varchar(16), r.canceled_date, 120) as canceled_date");
                _sql.Append(" FROM tb_ReceivedDropOffDetail as r with(nolock)");
                _sql.Append(" LEFT JOIN tb_shipment_drop_off as d  with(nolock)");
                _sql.Append("	ON r.ConsignmentNo = d.consignment_no");
                _sql.Append(" WHERE r.Received_No = @receivedNo");

                dataTable = vDb.OpenDataTable(_sql.ToString(), "tb_ReceivedDropOffDetail", Parameter("@receivedNo", receivedNo));
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(dataTable, Formatting.Indented));
            }
            catch (Exception) { }

            return dataTable;
        }

        public string GetReceivedRefForPrint(string receivedNo)
        {
            string result = string.Empty;
            try
            {
                this._sql.Clear();
                this._sql.Append("select TOP(1) h.Received_No from tb_ReceivedDropOffHead as h with(nolock)");
                this._sql.Append("");
            }
            catch (Exception) { }

            return result;
        }

        /// <summary>
        /// Same lookup as getCanceledDate, but through _sql and without logging; any exception
        /// returns "".
        /// </summary>
        public string GetCanceledDate(string consignmentNo, string receivedRef)
        {
            string result = string.Empty;
            try
            {
                this._sql.Clear();
                this._sql.Append("SELECT convert(varchar(16), canceled_date, 120) as canceled_date");
                this._sql.Append(" FROM tb_ReceivedDropOffDetail with(nolock)");
                this._sql.Append(" WHERE ConsignmentNo = @consignmentNo ");
                this._sql.Append(" AND Received_No = @receivedRef");
                result = vDb.ExecuteScalar(this._sql.ToString(), Parameter("@consignmentNo", consignmentNo), Parameter("@receivedRef", receivedRef));
            }
            catch (Exception) { }
            return result;
        }

        /// <summary>
        /// Counts the current user's status-1 rows in tb_tmp_shipment_dropoff: totalCon is the
        /// number of consignments and totalBox the number of scan rows. The inner query groups per
        /// consignment, giving 1 and that consignment's row count, and the outer query sums them.
        /// Example: consignment A scanned twice and B once give inner rows (1, 2) and (1, 1), so
        /// totalCon is 2 and totalBox is 3. sUser.userId selects the user.
        /// </summary>
        public TotalShipment GetTotalShipment()
        {
            TotalShipment result = new TotalShipment();
            string sql = "SELECT\tSUM(a.totalCon) as totalCon,\r\n\t\t" +
                                    " SUM(a.totalBox) as totalBox\r\n" +
                            " FROM (\r\n\t" +
                            " SELECT\tISNULL(count(distinct t.consignment_no),0) as totalCon,\r\n\t\t\t" +
                            " ISNULL(count(t.consignment_no),0) as totalBox\r\n\t" +
                            " FROM tb_tmp_shipment_dropoff as t (nolock)\r\n\t" +
                            " INNER JOIN tb_shipment_drop_off as s (nolock)\r\n\t\t" +
                            " ON s.consignment_no = t.consignment_no\r\n\t" +
                            " WHERE [user_id] = @userId\r\n\t" +
                            " AND shipment_status = 1\r\n\t" +
                            " GROUP BY s.consignment_no,s.tot_pkg\r\n" +
                            ") as a";

            using (DataTable dt = vDb.OpenDataTable(sql, "tb_tmp_shipment_dropoff", Parameter("@userId", sUser.userId)))
            {
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(dt, Formatting.Indented));

                // An aggregate without GROUP BY returns one row, so this branch runs whenever the
                // query succeeds.
                if (dt.Rows.Count > 0)
                {
                    result.totalCon = Convert.ToInt32(dt.Rows[0]["totalCon"].ToString());
                    result.totalBox = Convert.ToInt32(dt.Rows[0]["totalBox"].ToString());
                }
            }

            return result;
        }

        /// <summary>
        /// Lists, for each consignment in the current user's status-1 temp rows, the expected
        /// package total and the number of scanned rows, so a caller can compare the two; for
        /// example, tot_pkg 3 with two scans gives (A, 3, 2). There is no try block.
        /// </summary>
        public DataTable GetTotalPackageConsignment()
        {
            string sql = "SELECT\ts.consignment_no\tas consignmentNo,\r\n\t\t" +
                                "s.tot_pkg\t\t\tas totalPackage,\r\n\t\t" +
                                "count(t.consignment_no) as totalConScan\r\n" +
                        "FROM tb_tmp_shipment_dropoff as t (nolock)\r\n" +
                        "INNER JOIN tb_shipment_drop_off as s (nolock)\r\n\t" +
                        "ON s.consignment_no = t.consignment_no\r\n" +
                        "WHERE t.[user_id] = @userId\r\n" +
                        "AND t.shipment_status = 1\r\n" +
                        "GROUP BY s.consignment_no,s.tot_pkg";

            DataTable dt = vDb.OpenDataTable(sql, "tb_tmp_shipment_dropoff", Parameter("@userId", sUser.userId));
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(dt, Formatting.Indented));

            return dt;
        }

        /// <summary>
        /// True only when none of the current user's pending temp consignments has package rows or
        /// appears on an active receipt (detail and head not canceled, no received_ref). Here a
        /// NULL shipment_status counts as pending through isnull(..., 1), while the totals methods
        /// use shipment_status = 1. There is no try block.
        /// </summary>
        public bool CheckShipmentExist()
        {
            bool isExit = false;
            string sql = "DECLARE @userId varchar(50) = @user_id;\r\n" +
                                "DECLARE @conPackage int;\r\n" +
                                "DECLARE @conReceivedDetail int;\r\n" +
                                "SET @conPackage = (select count(Consignment_No) from tb_shipment_drop_off_package where Consignment_No in (select consignment_no from tb_tmp_shipment_dropoff where isnull(shipment_status,1) = 1 and [user_id] = @userId));\r\n" +
                                "SET @conReceivedDetail = (SELECT count(d.ConsignmentNo) FROM tb_ReceivedDropOffDetail(nolock) as d\r\n" +
                                                                                "				left join tb_ReceivedDropOffHead as rh on d.Received_No = rh.Received_No\r\n" +
                                                                                "				WHERE d.ConsignmentNo in (select consignment_no from tb_tmp_shipment_dropoff where isnull(shipment_status,1) = 1 and [user_id] = @userId)\r\n" +
                                                                                "				and isnull(rh.canceled,0)= 0\r\n" +
                                                                                "				and isnull(d.canceled,0) = 0\r\n" +
                                                                                "				and isnull(rh.received_ref,'') = '')\r\n" +
                                "SELECT @conPackage as conPackage,@conReceivedDetail as conDetail";

            using (DataTable dt = vDb.OpenDataTable(sql, "tb_ReceivedDropOffDetail", Parameter("@user_id", sUser.userId)))
            {
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|sql return: " + JsonConvert.SerializeObject(dt, Formatting.Indented));

                if (dt.Rows.Count > 0)
                {
                    int conPackage = Convert.ToInt32(dt.Rows[0]["conPackage"].ToString());
                    int conDetail = Convert.ToInt32(dt.Rows[0]["conDetail"].ToString());
                    // Either count above zero gives false; both at zero give true.
                    isExit = conPackage != 0 || conDetail != 0 ? false : true;
                }
            }

            return isExit;
        }

        /// <summary>
        /// Returns the first tb_Profile BranchID, or "" after logging the message when the query
        /// throws.
        /// </summary>
        public string GetBranchID()
        {
            string result = string.Empty;
            try
            {
                this._sql.Clear();
                this._sql.Append("select top(1) BranchID from tb_Profile with(nolock)");

                result = vDb.ExecuteScalar(_sql.ToString());
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message ?? "");
            }

            return result;
        }

        /// <summary>
        /// Ensures each listed column exists by calling AddColumnDatabase. Columns that already
        /// exist are skipped, so running it again changes nothing. The results are ignored, and a
        /// separate clsDatabase is used and disposed.
        /// </summary>
        public void AlterColumn()
        {
            using (clsDatabase db = new clsDatabase())
            {
                db.AddColumnDatabase("tb_JalratroQueue", "CustomerTel", "varchar(10)");
                /*ยกเลิข ทั้งใบ*/
                db.AddColumnDatabase("tb_ReceivedDropOffHead", "canceled_con", "bit");
                db.AddColumnDatabase("tb_ReceivedDropOffHead", "received_ref", "varchar(20)");
                /*ยกเลิก รายการ*/
                db.AddColumnDatabase("tb_ReceivedDropOffDetail", "canceled", "bit");
                db.AddColumnDatabase("tb_ReceivedDropOffDetail", "canceled_date", "datetime");
                db.AddColumnDatabase("tb_shipment_drop_off_package", "PackageType", "varchar(10)");
                db.AddColumnDatabase("tb_shipment_drop_off_package", "Length", "float");
                db.AddColumnDatabase("tb_shipment_drop_off_package", "Breadth", "float");
                db.AddColumnDatabase("tb_shipment_drop_off_package", "Height", "float");
                db.AddColumnDatabase("tb_shipment_drop_off", "dc_code", "varchar(10)");
                db.AddColumnDatabase("tb_shipment_drop_off", "dc_zone", "varchar(10)");
                db.AddColumnDatabase("tb_shipment_drop_off", "batch_type", "varchar(10)");
                db.AddColumnDatabase("tb_shipment_drop_off", "est_del_date", "date");
            }
        }

        public string SaveReceived()
        {
            // TotalShipment counts distinct consignments and TotalBoxes counts scan rows, while
            // each detail's QTY is the shipment's tot_pkg. Name columns are shortened with
            // SUBSTRING from position 0, which returns one character fewer than the length: a
            // 45-character recipient name keeps 39 characters, and a sender name over 30 keeps 29.
            // With no pending rows, a head with zero totals is still inserted. @error stays NULL
            // when nothing fails, so the ELSE branch commits.
            string sql = "BEGIN TRANSACTION T1\r\n" +
                                "DECLARE @tbPackage Table\r\n" +
                                "(\r\n\t" +
                                "consignmentNo varchar(20),\r\n\t" +
                                "packageNo int,\r\n\t" +
                                "packageType varchar(10),\r\n\t" +
                                "dimWeight float,\r\n\t" +
                                "dimLength float,\r\n\t" +
                                "dimBreadth float,\r\n\t" +
                                "dimHeight float\r\n" +
                                ")\r\n" +
                                "DECLARE @tbReceivedHead Table\r\n" +
                                "(\r\n\t" +
                                "receivedNo\t\tvarchar(20),\r\n\t" +
                                "receivedDate\tdatetime,\r\n\t" +
                                "companyName\t\tnvarchar(50),\r\n\t" +
                                "branchId\t\tvarchar(10),\r\n\t" +
                                "branchName\t\tnvarchar(150),\r\n\t" +
                                "address1\t\tnvarchar(100),\r\n\t" +
                                "address2\t\tnvarchar(100),\r\n\t" +
                                "postalCode\t\tvarchar(5),\r\n\t" +
                                "telephone\t\tnvarchar(50),\r\n\t" +
                                "taxid\t\t\tvarchar(20),\r\n\t" +
                                "userId\t\t\tvarchar(20),\r\n\t" +
                                "userName\t\tnvarchar(50),\r\n\t" +
                                "totalShipment\tint,\r\n\t" +
                                "totalBoxes\t\tint,\r\n\t" +
                                "isBsd\t\t\tbit,\r\n\t" +
                                "canceledCon\t\tbit,\r\n\t" +
                                "receivedRef\t\tvarchar(20)\r\n" +
                                ")\r\n" +
                                "DECLARE @tbReceivedDetail Table\r\n" +
                                "(\r\n\t" +
                                "receivedNo\t\tvarchar(20),\r\n\t" +
                                "consignmentNo\tvarchar(20),\r\n\t" +
                                "QTY\t\t\t\tint,\r\n\t" +
                                "payerId\t\t\tvarchar(20),\r\n\t" +
                                "postalCode\t\tvarchar(5),\r\n\t" +
                                "recepientName\tnvarchar(50),\r\n\t" +
                                "recepientMobile\tvarchar(20),\r\n\t" +
                                "senderName\t\tnvarchar(50),\r\n\t" +
                                "merchantId\t\tvarchar(20)\r\n" +
                                ")\r\n\r\n" +
                                "DECLARE @result varchar(20);\r\n" +
                                "DECLARE @userId varchar(50);\r\n" +
                                "DECLARE @userName nvarchar(100);\r\n" +
                                "DECLARE @branchId varchar(10);\r\n" +
                                "DECLARE @receivedNo varchar(20);\r\n" +
                                "DECLARE @totalShipment int;\r\n" +
                                "DECLARE @totalBoxes int;\r\n" +
                                "DECLARE @error varchar(max);\r\n\r\n" +
                                "BEGIN TRY\r\n" +
                                "SET @userId = @user_id;\r\n" +
                                "SELECT @branchId = BranchID FROM tb_Profile (nolock);\r\n" +
                                "SELECT @userName = UserName FROM tb_User (nolock) WHERE UserID = @userId;\r\n" +
                                "SET @receivedNo = (SELECT 'D' + @branchId + right('00000000' + cast(cast(right(isnull(max(Received_No),'00000000'),8) as int) + 1 as varchar),8) as Received_No from tb_ReceivedDropOffHead (nolock))\r\n\r\n" +
                                "INSERT INTO @tbPackage\r\n" +
                                "(\r\n\t" +
                                "consignmentNo,\r\n\t" +
                                "packageNo,\r\n\t" +
                                "packageType,\r\n\t" +
                                "dimWeight,\r\n\t" +
                                "dimLength,\r\n\t" +
                                "dimBreadth,\r\n\t" +
                                "dimHeight\r\n" +
                                ")\r\n" +
                                "SELECT\tconsignment_no\tas consignmentNo,\r\n\t\t" +
                                "package_no\t\tas packageNo,\r\n\t\t" +
                                "package_type\tas packageType,\r\n\t\t" +
                                "dim_weight\t\tas dimWeight,\r\n\t\t" +
                                "dim_length\t\tas dimLength,\r\n\t\t" +
                                "dim_breadth\t\tas dimBreadth,\r\n\t\t" +
                                "dim_height\t\tas dimHeight\r\n" +
                                "FROM tb_tmp_shipment_dropoff (nolock)\r\n" +
                                "WHERE [user_id] = @userId\r\n" +
                                "AND shipment_status = 1;\r\n\r\n" +
                                "SELECT\t@totalShipment\t= COUNT(DISTINCT consignmentNo),\r\n\t\t" +
                                "@totalBoxes\t\t= COUNT(consignmentNo)\r\n" +
                                "FROM @tbPackage;\r\n\r\n" +
                                "UPDATE tb_tmp_shipment_dropoff SET received_no = @receivedNo WHERE [user_id] = @userId AND shipment_status = 1;\r\n\r\n" +
                                "INSERT INTO @tbReceivedHead\r\n" +
                                "(\r\n\t" +
                                "receivedNo,\r\n\t" +
                                "receivedDate,\r\n\t" +
                                "companyName,\r\n\t" +
                                "branchId,\r\n\t" +
                                "branchName,\r\n\t" +
                                "address1,\r\n\t" +
                                "address2,\r\n\t" +
                                "postalCode,\r\n\t" +
                                "telephone,\r\n\t" +
                                "taxid,\r\n\t" +
                                "userId,\r\n\t" +
                                "userName,\r\n\t" +
                                "totalShipment,\r\n\t" +
                                "totalBoxes,\r\n\t" +
                                "isBsd,\r\n\t" +
                                "canceledCon,\r\n\t" +
                                "receivedRef\r\n" +
                                ")\r\n" +
                                "SELECT\tTOP(1)\r\n\t\t" +
                                "@receivedNo\t\tas receivedNo,\r\n\t\t" +
                                "GETDATE()\t\tas receivedDate,\r\n\t\t" +
                                "CompanyName\t\tas companyName,\r\n\t\t" +
                                "@branchId\t\tas branchId,\r\n\t\t" +
                                "BranchName\t\tas branchName,\r\n\t\t" +
                                "[HomeAddress]\tas address1,\r\n\t\t" +
                                "[Road]+' '+[District] +' '+[Amphur] +' '+[Province] as address2,\r\n\t\t" +
                                "[PostalCode]\tas postalCode,\r\n\t\t" +
                                "[Telephone]\t\tas telephone,\r\n\t\t" +
                                "[TaxID]\t\t\tas taxid,\r\n\t\t" +
                                "@userId\t\t\tas userId,\r\n\t\t" +
                                "@userName\t\tas userName,\r\n\t\t" +
                                "@totalShipment\tas totalShipment,\r\n\t\t" +
                                "@totalBoxes\t\tas totalBoxes,\r\n\t\t" +
                                "0\t\t\t\tas isBsd,\r\n\t\t" +
                                "0\t\t\t\tas canceledCon,\r\n\t\t" +
                                "''\t\t\t\tas receivedRef\r\n" +
                                "FROM tb_Profile (nolock);\r\n\r\n" +
                                "INSERT INTO @tbReceivedDetail\r\n" +
                                "(\r\n\t" +
                                "receivedNo,\r\n\t" +
                                "consignmentNo,\r\n\t" +
                                "QTY,\r\n\t" +
                                "payerId,\r\n\t" +
                                "postalCode,\r\n\t" +
                                "recepientName,\r\n\t" +
                                "recepientMobile,\r\n\t" +
                                "senderName,\r\n\t" +
                                "merchantId\r\n" +
                                ")\r\n" +
                                "SELECT\t@receivedNo\t\t\tas receivedNo,\r\n\t\t" +
                                "[consignment_no]\tas consignmentNo,\r\n\t\t" +
                                "[tot_pkg]\t\t\tas QTY,\r\n\t\t" +
                                "[payerid]\t\t\tas payerId,\r\n\t\t" +
                                "[recipient_zipcode]\tas postalCode,\r\n\t\t" +
                                "CASE WHEN (LEN([recipient_name]) > 40) THEN SUBSTRING([recipient_name],0,40) ELSE [recipient_name] END\tas recepientName,\r\n\t\t" +
                                "[recipient_mobile1]\tas recepientMobile,\r\n\t\t" +
                                "CASE WHEN (LEN([sender_name]) > 30) THEN SUBSTRING([sender_name],0,30) ELSE [sender_name] END as senderName,\r\n\t\t" +
                                "[merchant_id]\t\tas merchantId\r\n" +
                                "FROM tb_Shipment_drop_off (nolock)\r\n" +
                                "WHERE Consignment_No in (SELECT DISTINCT consignmentNo FROM @tbPackage);\r\n\r\n" +
                                "INSERT INTO tb_ReceivedDropOffHead\r\n" +
                                "(\r\n\t" +
                                "[Received_No],\r\n\t" +
                                "[Received_Date],\r\n\t" +
                                "[CompanyName],\r\n\t" +
                                "[BranchID],\r\n\t" +
                                "[BranchName],\r\n\t" +
                                "[Address1],\r\n\t" +
                                "[Address2],\r\n\t" +
                                "[PostalCode],\r\n\t" +
                                "[Telephone],\r\n\t" +
                                "[TaxID],\r\n\t" +
                                "[UserID],\r\n\t" +
                                "[UserName],\r\n\t" +
                                "[TotalShipment],\r\n\t" +
                                "[TotalBoxes],\r\n\t" +
                                "[is_bsd],\r\n\t" +
                                "[canceled_con],\r\n\t" +
                                "[received_ref]\r\n" +
                                ")\r\n" +
                                "SELECT\treceivedNo\t\tas [Received_No],\r\n\t\t" +
                                "receivedDate\tas [Received_Date],\r\n\t\t" +
                                "companyName\t\tas [CompanyName],\r\n\t\t" +
                                "branchId\t\tas [BranchID],\r\n\t\t" +
                                "branchName\t\tas [BranchName],\r\n\t\t" +
                                "address1\t\tas [Address1],\r\n\t\t" +
                                "address2\t\tas [Address2],\r\n\t\t" +
                                "postalCode\t\tas [PostalCode],\r\n\t\t" +
                                "telephone\t\tas [Telephone],\r\n\t\t" +
                                "taxid\t\t\tas [TaxID],\r\n\t\t" +
                                "userId\t\t\tas [UserID],\r\n\t\t" +
                                "userName\t\tas [UserName],\r\n\t\t" +
                                "totalShipment\tas [TotalShipment],\r\n\t\t" +
                                "totalBoxes\t\tas [TotalBoxes],\r\n\t\t" +
                                "isBsd\t\t\tas [is_bsd],\r\n\t\t" +
                                "canceledCon\t\tas [canceled_con],\r\n\t\t" +
                                "receivedRef\t\tas [received_ref]\r\n" +
                                "FROM @tbReceivedHead;\r\n\r\n" +
                                "INSERT INTO tb_ReceivedDropOffDetail\r\n" +
                                "(\r\n\t" +
                                "[Received_No],\r\n\t" +
                                "[ConsignmentNo],\r\n\t" +
                                "[QTY],\r\n\t" +
                                "[payerid],\r\n\t" +
                                "[PostalCode],\r\n\t" +
                                "[Recepient_Name],\r\n\t" +
                                "[Sender_Name],\r\n\t" +
                                "[Recepient_Mobile],\r\n\t" +
                                "[merchant_id]\r\n" +
                                ")\r\n" +
                                "SELECT\treceivedNo\t\tas [Received_No],\r\n\t\t" +
                                "consignmentNo\tas [ConsignmentNo],\r\n\t\t" +
                                "QTY\t\t\t\tas [QTY],\r\n\t\t" +
                                "payerId\t\t\tas [payerid],\r\n\t\t" +
                                "postalCode\t\tas [PostalCode],\r\n\t\t" +
                                "recepientName\tas [Recepient_Name],\r\n\t\t" +
                                "senderName\t\tas [Sender_Name],\r\n\t\t" +
                                "recepientMobile\tas [Recepient_Mobile],\r\n\t\t" +
                                "merchantId\t\tas [merchant_id]\r\n" +
                                "FROM @tbReceivedDetail;\r\n\r\n" +
                                "INSERT INTO tb_shipment_drop_off_package\r\n" +
                                "(\r\n\t" +
                                "[Consignment_No],\r\n\t" +
                                "[Pkg_No],\r\n\t" +
                                "[Weight],\r\n\t" +
                                "[PackageType],\r\n\t" +
                                "[Length],\r\n\t" +
                                "[Breadth],\r\n\t" +
                                "[Height],\r\n\t" +
                                "[ScanSIP],\r\n\t" +
                                "[ScanSIPDate]\r\n" +
                                ")\r\n" +
                                "SELECT\tconsignmentNo\tas [Consignment_No],\r\n\t\t" +
                                "packageNo\t\tas [Pkg_No],\r\n\t\t" +
                                "dimWeight\t\tas [Weight],\r\n\t\t" +
                                "packageType\t\tas [PackageType],\r\n\t\t" +
                                "dimLength\t\tas [Length],\r\n\t\t" +
                                "dimBreadth\t\tas [Breadth],\r\n\t\t" +
                                "dimHeight\t\tas [Height],\r\n\t\t" +
                                "1\t\t\t\tas [ScanSIP],\r\n\t\t" +
                                "GETDATE()\t\tas [ScanSIPDate]\r\n" +
                                "FROM @tbPackage;\r\n\r\n" +
                                "UPDATE tb_shipment_drop_off \r\n" +
                                "SET drop_off_location = @branchId,\r\n\t" +
                                "Received_DropOff_No = @receivedNo\r\n" +
                                "WHERE consignment_no in (SELECT DISTINCT consignmentNo FROM @tbPackage);\r\n\r\n" +
                                "UPDATE tb_tmp_shipment_dropoff\r\n" +
                                "SET shipment_status = 2\r\n" +
                                "WHERE consignment_no in (SELECT DISTINCT consignmentNo FROM @tbPackage);\r\n" +
                                "END TRY\r\n" +
                                "BEGIN CATCH\r\n\t" +
                                "SET @error = ERROR_MESSAGE();\r\n" +
                                "END CATCH\r\n\r\n" +
                                "If (@@Error <> 0 OR @error <> '')\r\n" +
                                "BEGIN\r\n\t" +
                                "rollback transaction T1\r\n\t" +
                                "SET @result = '500';\r\n" +
                                "END ELSE\r\n" +
                                "BEGIN\r\n\t" +
                                "commit transaction T1\r\n\t" +
                                "SET @result = @receivedNo;\r\n" +
                                "END\r\n\r\n" +
                                "SELECT @result as result;";

            try
            {
                _logger.Info(sql ?? "");
                // ExecuteScalar returns the single value of the final SELECT; sUser.userId is the
                // only C# parameter.
                return vDb.ExecuteScalar(sql, Parameter("@user_id", sUser.userId));
            }
            catch (Exception ex)
            {
                // Only the message is logged here, not the exception itself.
                _logger.Error(ex.Message ?? "");
                return string.Empty;
            }
        }

        /// <summary>
        /// Inserts a tb_Export row with the table name, key and server time, and returns the
        /// Execute result; an exception gives false after its message is logged.
        /// </summary>
        public bool ExportFlag(string tbName, string fk)
        {
            bool result = false;
            try
            {
                this._sql.Clear();
                this._sql.Append("INSERT INTO tb_Export (tb_Name,FK,Created_Date)");
                this._sql.Append("VALUES");
                this._sql.Append("(@tbName,@fk,GETDATE())");

                result = vDb.Execute(this._sql.ToString(), Parameter("@tbName", tbName), Parameter("@fk", fk));
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message ?? "");
            }
            return result;
        }

        /// <summary>
        /// Runs a guarded delete-and-insert on tb_payer. Only when a payer row with the id tested
        /// in the IF exists is that row deleted and the new row inserted; otherwise nothing
        /// changes. payer_prefix is absent from the column list, so it takes the column's default
        /// or NULL. Errors are logged and not passed on.
        /// </summary>
        public void AddPayerJalratroFriends()
        {
            try
            {
                string sql = $@"IF EXISTS (select TOP(1) 1 from tb_payer with(nolock) where payerid = 'JalratroFriends')
                                                BEGIN
                                                    DELETE FROM tb_payer WHERE payerid = 'JalratroFriends';
                                                     insert into tb_payer
                                                      (
	                                                    [payerid]
                                                       ,[payer_name]
                                                       ,[payer_address1]
                                                       ,[payer_address2]
                                                       ,[payer_zipcode]
                                                       ,[payer_country]
                                                       ,[payer_telephone]
                                                       ,[payer_status]
                                                       ,[cust_id]
                                                       ,[payer_drop_off]
                                                      )
                                                      values
                                                      ('KERRYFRIENDS','KERRYFRIENDS','KERRYFRIENDS','KERRYFRIENDS','10500','THAILAND','0000',1,'KERRYFRIENDS',0)
                                                END";

                vDb.Execute(sql);
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message ?? "");
            }
        }

        /// <summary>
        /// Returns the latest cutoff_time among tb_Devices rows, found by a descending sort on that
        /// column, or "" after a Fatal log when the query throws.
        /// </summary>
        public string GetCutOffTime()
        {
            string cutOffTime = string.Empty;
            try
            {
                _sql.Clear();
                _sql.Append("select TOP(1) cutoff_time from tb_Devices with(nolock) order by cutoff_time desc");
                cutOffTime = vDb.ExecuteScalar(_sql.ToString());
                _logger.Info("select  cutoff_time result : " + cutOffTime);
            }
            catch (Exception ex)
            {
                _logger.Fatal(ex, $"{MethodBase.GetCurrentMethod().Name}()");
            }
            return cutOffTime;
        }
        #endregion
    }
}
