/*
 * Carries one error code and message, collected in RootObject's ErrorObj list.
 */
namespace Callevex.Model.Account
{
    public class ErrorObj
    {
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
    }
}
