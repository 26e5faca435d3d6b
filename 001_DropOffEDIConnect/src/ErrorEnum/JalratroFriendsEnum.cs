/*
 * Holds alert and confirmation texts as three-line sets at values 1 to 3, one nested class per
 * case, with no Head entries. Most sets name their lines First, Second and Third, while the
 * print-all confirmation names them Text, Yes and No. Equality ignores the text, so lines at the
 * same position in different sets compare equal.
 */
using System;
using System.Linq;

namespace DropOff_EDI_Connect.ErrorEnum
{
    /// <summary>
    /// Enum Class for alert (TH,EN) from server (View #ErrorMessage.aspx.cs)
    /// </summary>
    public class JalratroFriendsEnum : Enumeration<JalratroFriendsEnum>
    {
        /// <summary>
        /// Only code inside this class, including its nested classes, can call the private
        /// constructor.
        /// </summary>
        private JalratroFriendsEnum(int value, string name) : base(value, name) { }

        /// <summary>
        /// ไม่พบข้อมูลบันทึก
        /// </summary>
        public class NotFoundID
        {
            public NotFoundID() { }

            /// <summary>
            /// This set gives its message as three fixed lines without placeholders.
            /// </summary>
            public static readonly JalratroFriendsEnum First = new JalratroFriendsEnum(1, "คุณกรอกหมายเลขโทรศัพท์ผิดหรือหมายเลขนี้");
            public static readonly JalratroFriendsEnum Second = new JalratroFriendsEnum(2, "กรุณากรอกหมายเลขใหม่หรือกรอกหมายเลขที่ลงทะเบียนไว้");
            public static readonly JalratroFriendsEnum Third = new JalratroFriendsEnum(3, "คุณกรอกหมายเลขโทรศัพท์ผิดหรือหมายเลขนี้");
        }

        /// <summary>
        ///  บันทึกไม่สำเร็จ
        /// </summary>
        public class SaveReceivedError
        {
            public SaveReceivedError() { }
            public static readonly JalratroFriendsEnum First = new JalratroFriendsEnum(1, "ไม่สามารถบันทึกเลขใบนำฝากได้");
            public static readonly JalratroFriendsEnum Second = new JalratroFriendsEnum(2, "กรุณาติดต่อเจ้าหน้าที่");
            public static readonly JalratroFriendsEnum Third = new JalratroFriendsEnum(3, "เพื่อตรวจสอบ");
        }

        /// <summary>
        /// มีจำนวน consignment เกิน
        /// </summary>
        public class ConsignmentOverError
        {
            public ConsignmentOverError() { }
            /// <summary>
            /// The 100 limit exists only as text here; nothing in this class checks a count.
            /// </summary>
            public static readonly JalratroFriendsEnum First = new JalratroFriendsEnum(1, "จำนวน con เกิน 100");
            public static readonly JalratroFriendsEnum Second = new JalratroFriendsEnum(2, "รายการกรุณาเลือกให้เท่ากับ");
            public static readonly JalratroFriendsEnum Third = new JalratroFriendsEnum(3, "100 รายการ");
        }

        /// <summary>
        /// คุณยืนยันปริ้นใบเสร็จทั้งหมดหรือไม่
        /// </summary>
        public class PrintLicensePlateAll
        {
            public PrintLicensePlateAll() { }
            /// <summary>
            /// These use the same values 1 to 3 as the other sets, so Yes equals any Second and No
            /// equals any Third of this type.
            /// </summary>
            public static readonly JalratroFriendsEnum Text = new JalratroFriendsEnum(1, "คุณยืนยันที่จะพิมพ์ใบปะหน้าในรายการที่คุณเลือกทั้งหมดใช่หรือไม่");
            public static readonly JalratroFriendsEnum Yes = new JalratroFriendsEnum(2, "ยืนยัน");
            public static readonly JalratroFriendsEnum No = new JalratroFriendsEnum(3, "กลับไปหน้าก่อน");
        }
        /// <summary>
        /// Consignment ไม่ตรงตามรายการที่ต้อง
        /// </summary>
        public class ScanConsignmentNotMatch
        {
            public ScanConsignmentNotMatch() { }
            public static readonly JalratroFriendsEnum First = new JalratroFriendsEnum(1, "กรุณาสแกนให้เลข");
            public static readonly JalratroFriendsEnum Second = new JalratroFriendsEnum(2, "Consignment");
            public static readonly JalratroFriendsEnum Third = new JalratroFriendsEnum(3, "ตรงตามรายการที่ต้องนำฝาก");
        }
        /// <summary>
        /// พิมพ์ใบปะหน้าไม่สำเร็จ
        /// </summary>
        public class PrintLicensePlateNotComplete
        {
            public PrintLicensePlateNotComplete() { }
            public static readonly JalratroFriendsEnum First = new JalratroFriendsEnum(1, "พิมพ์ใบปะหน้าของ");
            /// <summary>
            /// The only placeholder in this type; it needs one argument before display.
            /// </summary>
            public static readonly JalratroFriendsEnum Second = new JalratroFriendsEnum(2, "Con: {0}");
            public static readonly JalratroFriendsEnum Third = new JalratroFriendsEnum(3, "ตรงตามรายการที่ต้องนำฝาก");
        }
    }
}
