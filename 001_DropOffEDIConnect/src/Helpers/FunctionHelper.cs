namespace DropOff_EDI_Connect.Helpers
{
    public class FunctionHelper
    {
        public FunctionHelper()
        {
        }
    }
}
