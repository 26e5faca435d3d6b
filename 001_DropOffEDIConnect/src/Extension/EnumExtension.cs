using System.ComponentModel;
using System.Linq;

namespace DropOff_EDI_Connect.Extension
{
    public static class EnumExtension
    {
        /// <summary>
        /// The code is the member's [Description] text, for example "easyship" for
        /// QueueType.Easyship; a member without one gives its name.
        /// </summary>
        public static string Code(this System.Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var description = field?.GetCustomAttributes(typeof(DescriptionAttribute), false).Cast<DescriptionAttribute>().FirstOrDefault();
            return description?.Description ?? value.ToString();
        }
    }
}
