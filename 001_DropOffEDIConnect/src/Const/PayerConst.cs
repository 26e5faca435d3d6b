/*
 * Groups consignment-number prefixes by payer, each with a payer name; the cutoff logic tests a
 * number against these prefixes with StartsWith.
 */
namespace DropOff_EDI_Connect.Const
{
    public class PayerConst
    {
        public PayerConst() { }
        public class Lazada 
        {
            public const string Name = "LAZADA";
            public Lazada() { }
            /// <summary>
            /// A number that starts with any of these counts as Lazada, which makes it late from
            /// 23:45 onward.
            /// </summary>
            public static readonly string[] Prefix = new string[] { "KERPU", "KERDO", "KERCB", "KERCRD", "LAZS", "LEXCB" };
        }

        public class Jalvidor 
        {
            public const string Name = "JALVIDOR";
            public Jalvidor() { }
            public static readonly string[] Prefix = new string[] { "SDOF", "SDOFRTN", "SHP" };
        }

        //TikTok cutoff timing
        public class Tiktok
        {
            public const string Name = "TIKTOK";
            public Tiktok() { }
            public static readonly string[] Prefix = new string[] { "TIK", "TIKTOK", "TIKTOKDOF" };
        }
    }
}
