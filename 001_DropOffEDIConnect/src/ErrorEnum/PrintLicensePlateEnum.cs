/*
 * Holds the print-failure alert as flat constants, a Head at 0 and lines at 1 to 3; the class has
 * no access modifier, so it is internal to its assembly.
 */
using System;
using System.Linq;

namespace DropOff_EDI_Connect.ErrorEnum
{
    /// <summary>
    /// Enum Class for alert (TH,EN) from server (View #KF.)
    /// </summary>
    class PrintLicensePlateEnum : Enumeration<PrintLicensePlateEnum>
    {
        /// <summary>
        /// Private, so the four fields below are the only instances.
        /// </summary>
        private PrintLicensePlateEnum(int value, string name) : base(value, name) { }
        public static readonly PrintLicensePlateEnum Head = new PrintLicensePlateEnum(0, "ไม่สามารถปริ้นได้");
        public static readonly PrintLicensePlateEnum First = new PrintLicensePlateEnum(1, "ไม่สามารถดึงข้อมูลปริ้น");
        public static readonly PrintLicensePlateEnum Second = new PrintLicensePlateEnum(2, "LicensePlate");
        public static readonly PrintLicensePlateEnum Third = new PrintLicensePlateEnum(3, "กรุณาติดต่อเจ้าหน้าที่");
    }
}
