/*
 * Carries the HealthClaimsObj list that the health claims RootObject wraps.
 */
using System.Collections.Generic;

namespace Callevex.Model.HealthClaims
{
    public class ResponseObj
    {
        public List<HealthClaimsObj> HealthClaimsObj { get; set; }
    }
}
