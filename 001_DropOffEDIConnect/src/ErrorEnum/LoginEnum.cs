/*
 * Holds the login-failure alert: a Head at value 0 and three message lines at values 1 to 3, all
 * fixed text.
 */
using System;
using System.Linq;

namespace DropOff_EDI_Connect.ErrorEnum
{
    /// <summary>
    /// Enum Class for alert (TH,EN) from server (View #Login.)
    /// </summary>
    public class LoginEnum : Enumeration<LoginEnum>
    {
        /// <summary>
        /// The private constructor limits instances to those created inside this class and its
        /// nested LoginFail.
        /// </summary>
        private LoginEnum(int value, string name) : base(value, name) { }
        public class LoginFail
        {
            public LoginFail() { }
            public static readonly LoginEnum Head = new LoginEnum(0, "Check User");
            public static readonly LoginEnum First = new LoginEnum(1, "ไม่พบ User");
            public static readonly LoginEnum Second = new LoginEnum(2, "ในระบบ");
            public static readonly LoginEnum Third = new LoginEnum(3, "กรุณาติดต่อเจ้าหน้าที่");
        }
    }
}
