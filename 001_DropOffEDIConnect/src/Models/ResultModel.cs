/*
 * Pairs a success flag and a numeric response code with a typed Value.
 */
namespace DropOff_EDI_Connect.Models
{
    public class ResultModel<T>
    {
        public bool Success { get; set; }
        public int ResponseCode { get; set; }
        public T Value { get; set; }
    }
}
