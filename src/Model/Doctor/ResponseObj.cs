/*
 * Carries the BulkCapitionProviderObj list held inside a RootDoctors result.
 */
using System.Collections.Generic;

namespace Callevex.Model.Doctor
{
    public class ResponseObj
    {
        public List<BulkCapitionProviderObj> BulkCapitionProviderObj { get; set; }
    }
}
