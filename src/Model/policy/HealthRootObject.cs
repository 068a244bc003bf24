/*
 * Top of the policy model, with an ErrorObj list beside the HealthResponseObj payload.
 */
using System.Collections.Generic;

namespace Callevex.Model.policy
{
   public class HealthRootObject
    {
        public List<ErrorObj> ErrorObj { get; set; }
        public HealthResponseObj ResponseObj { get; set; }
    }
}
