/*
 * Holds order and scan-label alert texts, one nested class per case, with an optional Head at
 * value 0 and lines at values 1 to 3. Some lines carry {0} or {0},{1} placeholders that are to be
 * filled before display. Equality uses only type and value, so TotalBoxError.Head equals
 * PackageError.Head, and CheckGrab.First equals every other First of this type.
 */
using DropOff_EDI_Connect.ErrorEnum;

namespace DropOff_EDI_Connect.ErrorEnum
{
    public class OrderEnum : Enumeration<OrderEnum>
    {
        /// <summary>
        /// Only code within OrderEnum and its nested classes can create instances.
        /// </summary>
        private OrderEnum(int value, string name) : base(value, name) { }

        /// <summary>
        /// คอนเฟิร์ม
        /// </summary>
        public class CheckGrab
        {
            public CheckGrab() { }
            /// <summary>
            /// CheckGrab and PopUpGrab hold the same three texts, with Third empty, and since they
            /// share type and values they also compare equal.
            /// </summary>
            public static readonly OrderEnum First = new OrderEnum(1, "กรุณาสแกนงาน DROP");
            public static readonly OrderEnum Second = new OrderEnum(2, "ที่หน้าของ Grab Drop-off");
            public static readonly OrderEnum Third = new OrderEnum(3, "");
        }

        /// <summary>
        ///  จำนวน totalBox ไม่ตรง
        /// </summary>
        public class TotalBoxError
        {
            public TotalBoxError() { }
            /// <summary>
            /// This Head is a short title shared word for word with PackageError and
            /// ScanLicensePlateAgain.
            /// </summary>
            public static readonly OrderEnum Head = new OrderEnum(0, "Scan Label");
            public static readonly OrderEnum First = new OrderEnum(1, "ข้อมูล totalBox ไม่ถูกต้อง");
            public static readonly OrderEnum Second = new OrderEnum(2, "Label no.");
            /// <summary>
            /// Needs two arguments, joined by a comma with no space; with string.Format, passing
            /// only one argument throws a FormatException.
            /// </summary>
            public static readonly OrderEnum Third = new OrderEnum(3, "{0},{1}");
        }

        /// <summary>
        /// ดึงข้อมูลได้ 0 record
        /// </summary>
        public class PopUpGrab
        {
            public PopUpGrab() { }
            public static readonly OrderEnum First = new OrderEnum(1, "กรุณาสแกนงาน DROP");
            public static readonly OrderEnum Second = new OrderEnum(2, "ที่หน้าของ Grab Drop-off");
            public static readonly OrderEnum Third = new OrderEnum(3, "");
        }

        /// <summary>
        /// จำนวน package ไม่ถูกต้อง
        /// </summary>
        public class PackageError
        {
            public PackageError() { }
            /// <summary>
            /// Only the middle line of this set takes an argument; Head and Third are fixed text.
            /// </summary>
            public static readonly OrderEnum Head = new OrderEnum(0, "Scan Label");
            public static readonly OrderEnum First = new OrderEnum(1, "ข้อมูลไม่ถูกต้อง");
            public static readonly OrderEnum Second = new OrderEnum(2, "{0}");
            public static readonly OrderEnum Third = new OrderEnum(3, "เลข package ต้องมากกว่า 0");
        }

        /// <summary>
        /// จำนวนกล่องไม่ถูกต้อง
        /// </summary>
        public class PackageNotEqual
        {
            public PackageNotEqual() { }
            /// <summary>
            /// Here Head is a full message rather than the Scan Label title used by the
            /// neighbouring sets.
            /// </summary>
            public static readonly OrderEnum Head = new OrderEnum(0, "กล่องที่สแกนไม่ถูกต้อง");
            public static readonly OrderEnum First = new OrderEnum(1, "ตรวจสอบ Label ที่สแกน");
            /// <summary>
            /// Second and Third each take their own single argument and are formatted separately
            /// rather than as one string.
            /// </summary>
            public static readonly OrderEnum Second = new OrderEnum(2, "กล่องที่: {0}");
            public static readonly OrderEnum Third = new OrderEnum(3, "จำนวนกล่องทั้งหมด:{0}");
        }
        /// <summary>
        /// สแกน Label อีกครั้ง
        /// </summary>
        public class ScanLicensePlateAgain
        {
            public ScanLicensePlateAgain() { }
            public static readonly OrderEnum Head = new OrderEnum(0, "Scan Label");
            public static readonly OrderEnum First = new OrderEnum(1, "กรุณาสแกนใบปะหน้า");
            public static readonly OrderEnum Second = new OrderEnum(2, "ที่ปริ้นออกมา");
            public static readonly OrderEnum Third = new OrderEnum(3, "เพื่อทำรายการนำฝาก");
        }
        /// <summary>
        /// Like CheckGrab and PopUpGrab, this set has no Head entry, and none of its lines takes an
        /// argument.
        /// </summary>
        public class NotFoundConsignmentAndPrint
        {
            public NotFoundConsignmentAndPrint() { }
            public static readonly OrderEnum First = new OrderEnum(1, "ไม่พบใบปะหน้าในระบบ");
            public static readonly OrderEnum Second = new OrderEnum(2, "ระบบจะทำการปริ้นใบปะหน้าให้");
            public static readonly OrderEnum Third = new OrderEnum(3, "กรุณารอสักครู่");
        }
        /// <summary>
        /// ใบปะหน้านี้ได้นำฝากแล้ว
        /// </summary>
        public class HaveReceived
        {
            public HaveReceived() { }
            public static readonly OrderEnum Head = new OrderEnum(0, "ใบปะหน้านี้ได้นำฝากแล้ว");
            public static readonly OrderEnum First = new OrderEnum(1, "หมายเลขที่นำฝาก");
            /// <summary>
            /// Second and Third each take one argument apiece, while Head and First are fixed.
            /// </summary>
            public static readonly OrderEnum Second = new OrderEnum(2, "{0}");
            public static readonly OrderEnum Third = new OrderEnum(3, "สาขา :{0}");
        }

        /// <summary>
        /// consignment เกินจำนวน
        /// </summary>
        public class ConsignmentMax
        {
            public ConsignmentMax() { }
            public static readonly OrderEnum Head = new OrderEnum(0, "consignment เกินจำนวน");
            public static readonly OrderEnum First = new OrderEnum(1, "consignment");
            public static readonly OrderEnum Second = new OrderEnum(2, "มีจำนวนมากกว่า");
            /// <summary>
            /// The limit of 70 lives only in this text, while JalratroFriendsEnum states 100.
            /// </summary>
            public static readonly OrderEnum Third = new OrderEnum(3, "70");
        }
    }
}
