/*
 * Holds one iOS version code with a status flag, listed by OsVersionUpdate.
 */
namespace Callevex.Model.ForceUpdate
{
    public class IosVersion
    {
        public int IosVersionCode { get; set; }
        public bool Status { get; set; }
    }
}
