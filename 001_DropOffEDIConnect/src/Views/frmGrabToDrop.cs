/*
 * Turns a booking number entered at the counter into stored shipments, then hands over to the drop
 * screen. Enter in the text box starts it: the first space-separated word is the booking number,
 * and SaveBookingShipments fetches the booking, stores its consignments one by one and returns
 * their count through a ref parameter. Only on success is this form closed and the drop screen
 * opened. Any failure plays an error sound, shows a message and keeps the staff member on this
 * screen.
 */
using DropOff_EDI_Connect.Common;
using DropOff_EDI_Connect.ErrorEnum;
using DropOff_EDI_Connect.Extension;
using DropOff_EDI_Connect.Extension.FirstMile;
using DropOff_EDI_Connect.Extension.Serverless;
using DropOff_EDI_Connect.Log;
using DropOff_EDI_Connect.Models;
using DropOff_EDI_Connect.Models.Dropoff;
using DropOff_EDI_Connect.Models.Feature;
using DropOff_EDI_Connect.Models.FirstMileModels;
using DropOff_EDI_Connect.Sound;
using System;
using System.Reflection;
using System.Windows.Forms;

namespace DropOff_EDI_Connect.Views
{
    /// <summary>
    /// Grab bookings at the counter. The booking number, scanned or typed, is looked up on the
    /// first-mile service and its consignments are stored as shipments: in the local database in
    /// server mode, on the server in serverless mode. frmOrderGrab then takes the drop, with the
    /// tag "GRAB-booking|count", and comes back here when it is done.
    /// </summary>
    public partial class frmGrabToDrop : Form
    {
        /// <summary>
        /// Static, so every instance of this form shares one log writer, and entries are tagged
        /// with this form's type.
        /// </summary>
        private static readonly ILogService _logger = new FileLogService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly SoundHelper sound = new SoundHelper();

        public frmGrabToDrop()
        {
            InitializeComponent();
        }

        private void frmGrabToDrop_Load(object sender, EventArgs e)
        {
            txtBookingNo.Focus();
        }

        private void txtBookingNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter (character 13) triggers the lookup; every other key is left to the text
            // box.
            if (e.KeyChar == (char)13)
            {
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start: " + txtBookingNo.Text);
                // Anything after the first word is ignored, so "  BK1 x" splits to ["BK1","x"] and
                // only "BK1" is used. Blank text gives no words, so no lookup is made and the box
                // is just cleared.
                string[] words = txtBookingNo.Text.RemoveSingleQuote().Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                int total = 0;
                if (words.Length > 0 && SaveBookingShipments(words[0], ref total))
                {
                    sound.Sound_SIP_Success();
                    // The booking number lives in words, so it is still available after Close. For
                    // booking BK1 with 3 consignments, the tag passed on is "GRAB-BK1|3".
                    this.Close();
                    GlobalsForm.frmOrderGrabOpen(frmMain.panelMain, $"GRAB-{words[0]}|{total}");
                }
                else
                {
                    txtBookingNo.ClearAndFocus();
                }
                _logger.Info(MethodBase.GetCurrentMethod().Name + "|End");
            }
        }

        /// <summary>
        /// Stores every consignment of the booking as a shipment and gives their count. Staff are
        /// told why when the booking cannot be read, has no consignments or one cannot be stored.
        /// </summary>
        private bool SaveBookingShipments(string bookingNo, ref int total)
        {
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|Start: " + bookingNo);
            ResBookingModel booking = bookingNo.BookingDetail();
            // A missing response, a set error flag or any code other than "200" all count as a
            // failed lookup, and the booking number is placed into the message text.
            if (booking == null || booking.error || booking.code != "200")
            {
                sound.Sound_SIP_Error2();
                MessageForm.vMessageOK(GrabEnum.GetBookingFail.First.Name, string.Format(GrabEnum.GetBookingFail.Second.Name, bookingNo), GrabEnum.GetBookingFail.Third.Name);
                return false;
            }
            // A successful response with a null or empty result list is a separate case: the
            // booking was read but holds nothing to store.
            if (booking.result == null || booking.result.Count == 0)
            {
                sound.Sound_SIP_Error2();
                MessageForm.vMessageOK(GrabEnum.BookingNotFound.First.Name, GrabEnum.BookingNotFound.Second.Name, GrabEnum.BookingNotFound.Third.Name);
                return false;
            }

            foreach (ResBookingModelDetail item in booking.result)
            {
                // Each consignment becomes one record that also carries the booking number and the
                // branch of the current profile. All other fields are copied from the response
                // item unchanged.
                var detail = new BookingFirstMileDetail()
                {
                    bookingNo = bookingNo,
                    BranchId = MasterData.sProfile.branchId,
                    consignment = item.consignment,
                    sender_name = item.sender_name,
                    sender_mobile = item.sender_mobile,
                    recipient_name = item.recipient_name,
                    recipient_mobile = item.recipient_mobile,
                    recipient_address = item.recipient_address,
                    recipient_subdistrict = item.recipient_subdistrict,
                    recipient_district = item.recipient_district,
                    recipient_province = item.recipient_province,
                    recipient_zipcode = item.recipient_zipcode,
                    price = item.price,
                    serviceCode = item.serviceCode
                };

                bool saved;
                // With the feature off, the record goes to the local database through a connection
                // opened and disposed for each consignment. With it on, the record is sent to the
                // server, and the reply counts as saved only when it is present with status code
                // "200".
                if (!FeatureSettingExtensions.FeatureActive(FeatureNames.JalratroGo))
                {
                    using (clsDatabase db = new clsDatabase())
                    {
                        saved = db.SaveShipmentForGrab(detail, bookingNo);
                    }
                }
                else
                {
                    StatusModel status = detail.SaveShipmentGrab();
                    saved = status != null && status.statusCode == "200";
                }

                // The loop stops at the first consignment that cannot be stored. Consignments
                // stored before it are not removed here, and total is left unchanged.
                if (!saved)
                {
                    _logger.Error(MethodBase.GetCurrentMethod().Name + "|Save shipment " + item.consignment + " of booking " + bookingNo + " failed");
                    sound.Sound_SIP_Error2();
                    MessageForm.vMessageOK(GrabEnum.SaveConsignmentFail.First.Name, string.Format(GrabEnum.SaveConsignmentFail.Second.Name, item.consignment), GrabEnum.SaveConsignmentFail.Third.Name);
                    return false;
                }
            }

            total = booking.result.Count;
            _logger.Info(MethodBase.GetCurrentMethod().Name + "|End: " + total);
            return true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
            GlobalsForm.frmMainMenuOpen(frmMain.panelMain);
        }
    }
}
