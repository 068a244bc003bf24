/*
 * Carries the HealthPoliciesObj list that HealthRootObject wraps as its response.
 */
using System.Collections.Generic;

namespace Callevex.Model.policy
{
    public class HealthResponseObj
    {
        public List<HealthPoliciesObj> HealthPoliciesObj { get; set; }
    }
}
