/*
 * Wraps the three alert severity levels in a nested enum.
 */
namespace DropOff_EDI_Connect.EnumCommon.Base
{
    public class AlertEnum
    {
        public AlertEnum() { }

        public enum AlertType
        {
            Info,
            Warning,
            Error
        };
    }
}
