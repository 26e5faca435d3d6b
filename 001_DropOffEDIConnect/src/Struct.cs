/*
 * Declares a message outcome enum and delegate types for status text, plain text, or no argument.
 */
namespace DropOff_EDI_Connect
{
    public enum TypeOfMessage
    {
        Success, Warning, Error
    }

    delegate void StringParameterWithStatusDelegate(string Text, TypeOfMessage tom);
    delegate void StringParameterDelegate(string Text);
    delegate void SplashShowCloseDelegate();
}
