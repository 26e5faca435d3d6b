
/*
 * Holds one compile-time string constant, AdminPassword, for use across the program.
 */
namespace DropOff_EDI_Connect.Const
{
    public class ConstantCenter 
    {
        public const string AdminPassword = "<ADMIN_PASSWORD>";
    }

}
