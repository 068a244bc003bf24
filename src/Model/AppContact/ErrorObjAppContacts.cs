/*
 * Error code and message pair that AppContactsRoot lists for contact results.
 */
namespace Callevex.Model.AppContact
{
    public class ErrorObjAppContacts
    {
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
    }
}
