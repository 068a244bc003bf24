/*
 * Holds one Android version code with a status flag, listed by OsVersionUpdate.
 */
namespace Callevex.Model.ForceUpdate
{
    public class AndroidVersion
    {
        public int AndroidVersionCode { get; set; }
        public bool Status { get; set; }
    }
}
