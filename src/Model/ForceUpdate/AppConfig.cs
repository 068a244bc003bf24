/*
 * Holds a host name that ForceUpdateRoot carries alongside its update settings.
 */
namespace Callevex.Model.ForceUpdate
{
    public class AppConfig
    {
        public string HostName { get; set; }
    }
}
