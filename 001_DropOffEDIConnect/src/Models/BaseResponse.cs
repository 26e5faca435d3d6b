/*
 * Pairs an HTTP status code with a result of any type.
 */
using System.Net;

namespace DropOff_EDI_Connect.Models
{
    public class BaseResponse<T>
    {
        public HttpStatusCode ResponseCode { get; set; }
        public T Result { get; set; }
    }
}
