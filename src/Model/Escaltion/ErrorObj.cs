namespace Callevex.Model.Escaltion
{
    /// <summary>
    /// Escalation-reply error entry; same shape as other ErrorObj types, separate class.
    /// </summary>
    public class ErrorObj
    {
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
    }
}
