/*
 * Top of the update model, joining the build update, per-platform version lists and app
 * configuration.
 */
namespace Callevex.Model.ForceUpdate
{
 
    public class ForceUpdateRoot
    {
        public BuildUpdate BuildUpdate { get; set; }
        public OsVersionUpdate OsVersionUpdate { get; set; }
        public AppConfig AppConfig { get; set; }
    }
}
