/*
 * A success flag with optional error text: the constructor sets both, and leaving out the message
 * leaves it null.
 */
namespace DropOff_EDI_Connect.Models
{
    public class SaveShipmentResultModel
    {
        public bool IsSuccess { get; set; }
        public string ErrorMessage { get; set; }

        public SaveShipmentResultModel(bool isSuccess, string errorMessage = null)
        {
            IsSuccess = isSuccess;
            ErrorMessage = errorMessage;
        }
    }
}
