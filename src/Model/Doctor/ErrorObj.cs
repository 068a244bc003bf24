/*
 * Error code and message pair listed in RootDoctors' ErrorObj collection.
 */
namespace Callevex.Model.Doctor
{
    public class ErrorObj
    {
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
    }
}
