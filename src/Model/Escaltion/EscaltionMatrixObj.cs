namespace Callevex.Model.Escaltion
{
    /// <summary>
    /// Escalation contact; nothing reads its fields yet.
    /// </summary>
    public class EscaltionMatrixObj
    {
    }
}
