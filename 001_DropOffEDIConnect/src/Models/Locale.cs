using DropOff_EDI_Connect.Common;

namespace DropOff_EDI_Connect.Models
{
    /// <summary>
    /// One text in Thai, English and an optional other language.
    /// </summary>
    public class Locale
    {
        public string th { get; set; }
        public string en { get; set; }
        public string other { get; set; }

        public static Locale Create(string th, string en, string other)
        {
            return new Locale { th = th, en = en, other = other };
        }

        /// <summary>
        /// The English text when only English is selected, otherwise the Thai text.
        /// </summary>
        public override string ToString()
        {
            return clsGlobals.L_En && !clsGlobals.L_Th ? en : th;
        }
    }
}
