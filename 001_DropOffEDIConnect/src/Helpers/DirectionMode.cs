/*
 * A two-valued direction flag: Front is 0 and Back is 1.
 */
namespace DropOff_EDI_Connect.Helpers
{
    public enum DirectionMode
    {
        Front,
        Back
    }
}
