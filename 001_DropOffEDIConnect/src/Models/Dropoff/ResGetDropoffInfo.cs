/*
 * Mirrors a JSON reply whose DROPOFF object bundles a branch's configuration: payers, package
 * mappings, version info, device and branch flags, the profile, block sizes, messages and a
 * consent text. Newtonsoft fills it, for example as the TResult of ApiExtension.Send, and objects
 * and arrays stay null when their keys are absent. Nearly every value, flags and limits included,
 * arrives as a string that callers compare or parse themselves. The DateTime fields are not
 * nullable, so a JSON null in any of them makes deserialization throw.
 */
using DropOff_EDI_Connect.Models.CutoffTime;
using Newtonsoft.Json;
using System;

namespace DropOff_EDI_Connect.Models.Dropoff
{
    public class ResGetDropoffInfo
    {
        /// <summary>
        /// The property shares its type's name; the JSON key DROPOFF binds to it, with Newtonsoft
        /// falling back to a case-insensitive match.
        /// </summary>
        public DROPOFF DROPOFF { get; set; }
    }

    /// <summary>
    /// Payer, package-mapping, block-size and fuse-message data are arrays, and the rest are single
    /// objects. Check each one for null before use.
    /// </summary>
    public class DROPOFF
    {
        public Tb_Payer[] tb_payer { get; set; }
        public Tb_Mapp_Sell_Package[] tb_mapp_sell_package { get; set; }
        /// <summary>
        /// Mixed-case names such as tb_System_Master and tb_Profile still bind to differently cased
        /// JSON keys through Newtonsoft's case-insensitive fallback.
        /// </summary>
        public Tb_System_Master tb_System_Master { get; set; }
        public Tb_Devices_Dropoff tb_devices_dropoff { get; set; }
        public Tb_Profile tb_Profile { get; set; }
        public Tb_Master_Block_Size[] tb_master_block_size { get; set; }
        public Tb_Branch_Config tb_branch_config { get; set; }
        public Tb_Fuse_Message[] tb_fuse_message { get; set; }
        public Tb_Consent_Message tb_consent_message { get; set; }
    }

    /// <summary>
    /// Both versions are strings, so comparing newest_version with dropoff_version is a text
    /// comparison unless the caller parses them.
    /// </summary>
    public class Tb_System_Master
    {
        public string newest_version { get; set; }
        public string dropoff_version { get; set; }
    }

    public class Tb_Devices_Dropoff
    {
        /// <summary>
        /// A text flag, not a bool; Tb_Profile has a field with the same name.
        /// </summary>
        public string enable_update { get; set; }

    }

    /// <summary>
    /// The branch profile: branch and sender contacts, tax invoice details, credentials, receipt
    /// texts and many feature switches. All of them are strings, and any missing key leaves null.
    /// </summary>
    public class Tb_Profile
    {
        public string BranchID { get; set; }
        public string BranchName { get; set; }
        public string receipt_branchName { get; set; }
        public string ContactPerson { get; set; }
        public string HomeAddress { get; set; }
        public string Road { get; set; }
        public string District { get; set; }
        public string Amphur { get; set; }
        public string Province { get; set; }
        public string PostalCode { get; set; }
        public string PostalCodeID { get; set; }
        public string Telephone { get; set; }
        public string Mobile1 { get; set; }
        public string Mobile2 { get; set; }
        public string Email { get; set; }
        public string ConsignmentPrefix { get; set; }
        public string RegisterKey { get; set; }
        public string Sender_Name { get; set; }
        public string Sender_ContactPerson { get; set; }
        public string Sender_HomeAddress { get; set; }
        public string Sender_Road { get; set; }
        public string Sender_District { get; set; }
        public string Sender_Amphur { get; set; }
        public string Sender_Province { get; set; }
        public string Sender_PostalCode { get; set; }
        public string Sender_PostalCodeID { get; set; }
        public string Sender_Mobile1 { get; set; }
        public string Sender_Mobile2 { get; set; }
        public string Sender_Email { get; set; }
        public string CompanyName { get; set; }
        public string TaxID { get; set; }
        public string DMSID { get; set; }
        public string fc_vatable { get; set; }
        public string edi_username { get; set; }
        public string edi_password { get; set; }
        public string api_key { get; set; }
        /// <summary>
        /// Date-like values such as operating_datetime and last_update stay raw text; only the
        /// DateTime properties in other classes are parsed.
        /// </summary>
        public string operating_datetime { get; set; }
        public string tax_branch_name { get; set; }
        public string tax_CompanyName { get; set; }
        public string tax_Address1 { get; set; }
        public string tax_Address2 { get; set; }
        public string tax_PostalCode { get; set; }
        public string tax_Telephone { get; set; }
        public string tax_TaxID { get; set; }
        public string note2 { get; set; }
        public string taxInvoiceNo_From_Server { get; set; }
        public string tax_abb { get; set; }
        public string last_update { get; set; }
        public string enable_update { get; set; }
        public string ERP_ID { get; set; }
        public string Linepay_enable { get; set; }
        public string DropOff_enable { get; set; }
        public string branch_type { get; set; }
        public string RTM_Type { get; set; }
        public string line_token_cancel_receipt { get; set; }
        public string bsa_extend { get; set; }
        public string is_mpay_enable { get; set; }
        public string receipt_text_6 { get; set; }
        public string receipt_text_7 { get; set; }
        public string receipt_text_8 { get; set; }
        public string receipt_text_9 { get; set; }
        public string receipt_text_10 { get; set; }
        public string codp_enable { get; set; }
        public string is_req_info { get; set; }
        public string is_pon { get; set; }
        public string is_consignment_suffix { get; set; }
        public string origin_dc { get; set; }
        public string is_qr_payment { get; set; }
        public string is_airpay_enable { get; set; }
        public string is_consent_enable { get; set; }
        public string is_geofencing_enable { get; set; }
        public string is_shopeelabel_enable { get; set; }
    }

    /// <summary>
    /// Per-branch switches and shipment limits; max_walkin_shipment and max_tier_shipment are
    /// strings and must be parsed before any numeric use.
    /// </summary>
    public class Tb_Branch_Config
    {
        public string branch_id { get; set; }
        public string is_fuse_enable { get; set; }
        public string is_hold_sop { get; set; }
        public string is_farmer_enable { get; set; }
        public string is_sop_bag_enable { get; set; }
        public string is_quota_enable { get; set; }
        public string max_walkin_shipment { get; set; }
        public string max_tier_shipment { get; set; }
        public string is_block_shipment_lot { get; set; }
        public string is_enable_label_presort { get; set; }
        public string is_enable_jalratro_wallet { get; set; }
    }

    public class Tb_Consent_Message
    {
        public string response_code { get; set; }
        public string consent_message { get; set; }
        public string is_active { get; set; }
        /// <summary>
        /// A non-nullable DateTime: a missing key leaves DateTime.MinValue, but an explicit null
        /// fails the whole deserialization.
        /// </summary>
        public DateTime create_date { get; set; }
    }

    /// <summary>
    /// One entry of the tb_payer array; payer_status and payer_drop_off are text flags.
    /// </summary>
    public class Tb_Payer
    {
        public string payerid { get; set; }
        public string payer_name { get; set; }
        public string payer_prefix { get; set; }
        public string payer_address1 { get; set; }
        public string payer_address2 { get; set; }
        public string payer_zipcode { get; set; }
        public string payer_country { get; set; }
        public string payer_telephone { get; set; }
        public string payer_status { get; set; }
        public string cust_id { get; set; }
        public string payer_drop_off { get; set; }
    }
    public class Tb_Mapp_Sell_Package
    {
        public string Package_Id { get; set; }
        public string Mapping_Package_Id { get; set; }
        /// <summary>
        /// Convert_Rate is text and needs parsing before any arithmetic.
        /// </summary>
        public string Convert_Rate { get; set; }
        public string Created_By { get; set; }
        public DateTime Created_Date { get; set; }
        public string Is_Active { get; set; }
    }

    /// <summary>
    /// One block-size rule for a postal code and package id; is_active is a text flag and
    /// create_date is a non-nullable DateTime.
    /// </summary>
    public class Tb_Master_Block_Size
    {
        public string postal_code { get; set; }
        public string package_id { get; set; }
        public string is_active { get; set; }
        public DateTime create_date { get; set; }
        public string create_by { get; set; }
        public string service_adjust { get; set; }
    }
    /// <summary>
    /// One message entry, with the same non-nullable create_date rule as the consent message.
    /// </summary>
    public class Tb_Fuse_Message
    {
        public string message_id { get; set; }
        public string message_description { get; set; }
        public string is_active { get; set; }
        public DateTime create_date { get; set; }
        public string create_by { get; set; }
    }
}
