/*
 * Error code and message pair listed in the health claims RootObject.
 */
namespace Callevex.Model.HealthClaims
{
    public class ErrorObj
    {
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
    }
}
