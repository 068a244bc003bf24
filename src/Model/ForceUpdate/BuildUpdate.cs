/*
 * Wraps the ForceUpdate entry, with its version code and message, for ForceUpdateRoot.
 */
namespace Callevex.Model.ForceUpdate
{
    public class BuildUpdate
    {
        public ForceUpdate ForceUpdate { get; set; }
    }
}
