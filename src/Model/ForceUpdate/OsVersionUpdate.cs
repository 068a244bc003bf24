/*
 * Gathers Android and iOS version entries, each with a status flag, plus one message for both.
 */
using System.Collections.Generic;

namespace Callevex.Model.ForceUpdate
{
    public class OsVersionUpdate
    {
        public List<AndroidVersion> AndroidVersion { get; set; }
        public List<IosVersion> IosVersion { get; set; }
        public string Message { get; set; }
    }
}
