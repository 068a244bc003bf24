/*
 * Top of the Escaltion model, with an ErrorObj list beside the EscaltionMatrixObj response.
 */
using System.Collections.Generic;

namespace Callevex.Model.Escaltion
{
    public class EscaltionRootObject
    {
        public List<ErrorObj> ErrorObj { get; set; }
        public EscaltionResponseObj ResponseObj { get; set; }
    }
}
