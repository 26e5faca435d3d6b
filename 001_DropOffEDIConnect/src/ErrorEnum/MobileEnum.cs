/*
 * Holds the sender-phone check alert as flat constants, a Head at 0 and lines at 1 to 3.
 */
using System;
using System.Linq;

namespace DropOff_EDI_Connect.ErrorEnum
{
    /// <summary>
    /// Enum Class for alert (TH,EN) from server (View #KF.)
    /// </summary>
    public class MobileEnum : Enumeration<MobileEnum>
    {
        private MobileEnum(int value, string name) : base(value, name) { }
        public static readonly MobileEnum Head = new MobileEnum(0, "เบอร์ผู้ส่ง");
        public static readonly MobileEnum First = new MobileEnum(1, "กรุณาตรวจสอบเบอร์โทรศัพท์");
        /// <summary>
        /// The ten-digit rule exists only in this text; no length check happens here.
        /// </summary>
        public static readonly MobileEnum Second = new MobileEnum(2, "เบอร์โทรศัพท์ไม่ครบ 10 หลัก");
        public static readonly MobileEnum Third = new MobileEnum(3, "ตรวจสอบใหม่");
    }
}
