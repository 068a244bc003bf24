namespace Callevex.Model.ForceUpdate
{
    /// <summary>
    /// Shares its namespace's name; from Callevex.Model, ForceUpdate means the namespace.
    /// </summary>
    public class ForceUpdate
    {
        public int VersionCode { get; set; }
        public string Message { get; set; }
    }
}
