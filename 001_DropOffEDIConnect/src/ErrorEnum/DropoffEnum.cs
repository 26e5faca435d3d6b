/*
 * Holds alert text pieces for the print-label scan error and for the update-package results. Each
 * set has a Head at value 0 and three lines at values 1 to 3, and the scan error comes in Thai and
 * English sets. Equality compares only type and value, so pieces at the same position in different
 * sets compare equal.
 */
using System;
using System.Linq;

namespace DropOff_EDI_Connect.ErrorEnum
{
    /// <summary>
    /// Enum Class for alert (TH,EN) from server (View #PrintPage.)
    /// </summary>
    public class DropoffEnum : Enumeration<DropoffEnum>
    {
        /// <summary>
        /// Private, yet the nested classes can call it because nested types see their container's
        /// private members, so every instance is created in these declarations.
        /// </summary>
        private DropoffEnum(int value, string name) : base(value, name) { }

        public class ScanError
        {
            public ScanError() { }
            public class TH
            {
                public TH() { }
                public static readonly DropoffEnum Head = new DropoffEnum(0, "Print Label");
                public static readonly DropoffEnum First = new DropoffEnum(1, "กรุณากรอกหรือสแกน");
                public static readonly DropoffEnum Second = new DropoffEnum(2, "คิวอาร์โค้ด / บาร์โค้ดมากกว่า");
                public static readonly DropoffEnum Third = new DropoffEnum(3, "8 หลักขึ้นไป");
            }

            public class EN
            {
                public EN() { }
                public static readonly DropoffEnum Head = new DropoffEnum(0, "Print Label");
                public static readonly DropoffEnum First = new DropoffEnum(1, "Please key or scan barcode");
                /// <summary>
                /// The English set fits its message into First and Second, leaving Third empty.
                /// </summary>
                public static readonly DropoffEnum Second = new DropoffEnum(2, "over 8 digits");
                public static readonly DropoffEnum Third = new DropoffEnum(3, "");
            }
        }

        public class UpdatePackage
        {
            public UpdatePackage() { }
            /// <summary>
            /// Complete and NotComplete share their Head and First text and differ only in Second
            /// and Third.
            /// </summary>
            public class Complete
            {
                public Complete() { }
                public static readonly DropoffEnum Head = new DropoffEnum(0, "Update Package");
                public static readonly DropoffEnum First = new DropoffEnum(1, "Update Package");
                public static readonly DropoffEnum Second = new DropoffEnum(2, "Complete");
                public static readonly DropoffEnum Third = new DropoffEnum(3, "ออก Label ใหม่");
            }

            public class NotComplete
            {
                public NotComplete() { }
                public static readonly DropoffEnum Head = new DropoffEnum(0, "Update Package");
                public static readonly DropoffEnum First = new DropoffEnum(1, "Update Package");
                public static readonly DropoffEnum Second = new DropoffEnum(2, "Not Complete");
                public static readonly DropoffEnum Third = new DropoffEnum(3, "กรุณาติดต่อเจ้าหน้าที่");
            }
        }
    }
}
