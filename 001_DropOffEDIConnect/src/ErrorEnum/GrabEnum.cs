/*
 * Holds Grab alert texts as three-line sets at values 1 to 3, one nested class per failure.
 * Several sets put a {0} placeholder in the middle line, to be filled with a value before display.
 * Equality uses only type and value, so same-position lines of different sets compare equal.
 */
namespace DropOff_EDI_Connect.ErrorEnum
{
    public class GrabEnum : Enumeration<GrabEnum>
    {
        /// <summary>
        /// Only code inside GrabEnum, including its nested classes, can call this private
        /// constructor.
        /// </summary>
        private GrabEnum(int value, string name) : base(value, name) { }

        /// <summary>
        /// ไม่สามารถคอนเฟิร์มได้เนื่องจาก con ไม่ครบ
        /// </summary>
        public class ConfirmFail
        {
            public ConfirmFail() { }

            public static readonly GrabEnum First = new GrabEnum(1, "กรุณาสแกนหมายเลข");
            /// <summary>
            /// This middle line is literal text, not a placeholder, unlike the save, duplicate,
            /// booking-fetch and not-found sets.
            /// </summary>
            public static readonly GrabEnum Second = new GrabEnum(2, "shipment");
            public static readonly GrabEnum Third = new GrabEnum(3, "ให้ครบ");
        }

        /// <summary>
        /// ไม่สามารถบันทึกข้อมูล consignment ได้เนื่องจาก
        /// </summary>
        public class SaveConsignmentFail
        {
            public SaveConsignmentFail() { }

            public static readonly GrabEnum First = new GrabEnum(1, "บันทึก");
            /// <summary>
            /// If filled with string.Format, exactly one argument is needed, and a null argument
            /// gives empty text.
            /// </summary>
            public static readonly GrabEnum Second = new GrabEnum(2, "{0}");
            public static readonly GrabEnum Third = new GrabEnum(3, "ไม่สำเร็จ");
        }

        /// <summary>
        /// consignment ซ้ำ
        /// </summary>
        public class ConsignmentDuplicateFail
        {
            public ConsignmentDuplicateFail() { }

            public static readonly GrabEnum First = new GrabEnum(1, "กรุณาตรวจสอบ");
            public static readonly GrabEnum Second = new GrabEnum(2, "{0}");
            public static readonly GrabEnum Third = new GrabEnum(3, "มีข้อมูล shipment ซ้ำ");
        }

        /// <summary>
        /// ไม่สามารถดึงข้อมูล booking ได้เนื่องจาก
        /// </summary>
        public class GetBookingFail
        {
            public GetBookingFail() { }

            public static readonly GrabEnum First = new GrabEnum(1, "ดึงข้อมูล booking");
            public static readonly GrabEnum Second = new GrabEnum(2, "{0}");
            public static readonly GrabEnum Third = new GrabEnum(3, "ไม่สำเร็จ");
        }

        /// <summary>
        /// ไม่พบหมายเลข booking
        /// </summary>
        public class BookingNotFound
        {
            public BookingNotFound() { }

            public static readonly GrabEnum First = new GrabEnum(1, "กรุณา");
            /// <summary>
            /// BookingNotFound spreads a fixed message over its three lines and takes no argument.
            /// </summary>
            public static readonly GrabEnum Second = new GrabEnum(2, "ตรวจสอบ");
            public static readonly GrabEnum Third = new GrabEnum(3, "หมายเลข booking");
        }

        /// <summary>
        /// ไม่พบ consignment ในรายการนำฝาก
        /// </summary>
        public class ConsignmentNotFound
        {
            public ConsignmentNotFound() { }

            public static readonly GrabEnum First = new GrabEnum(1, "ไม่มีคอน");
            /// <summary>
            /// This set takes its one argument in the middle line, like the save, duplicate and
            /// booking-fetch sets.
            /// </summary>
            public static readonly GrabEnum Second = new GrabEnum(2, "{0}");
            public static readonly GrabEnum Third = new GrabEnum(3, "ในรายการนำฝากทั้งหมด");
        }
    }
}
