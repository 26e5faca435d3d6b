/*
 * Holds a three-line connection-failure message as flat constants at values 1 to 3, with no Head
 * entry and no placeholders.
 */
using System;
using System.Linq;

namespace DropOff_EDI_Connect.ErrorEnum
{
    /// <summary>
    /// Enum Class for alert (TH,EN) from server (View #PrintPage.)
    /// </summary>
    public class InternetEnum : Enumeration<InternetEnum>
    {
        /// <summary>
        /// Private, so the three fields below are the only instances.
        /// </summary>
        private InternetEnum(int value, string name) : base(value, name) { }
        public static readonly InternetEnum First = new InternetEnum(1, "ไม่สามารถเชื่อมต่อ");
        public static readonly InternetEnum Second = new InternetEnum(2, "internet ได้");
        public static readonly InternetEnum Third = new InternetEnum(3, "กรุณาติดต่อเจ้าหน้าที่เพื่อตรวจสอบ");
    }
}
