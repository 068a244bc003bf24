/*
 * Holds the EscaltionMatrixObj entries carried inside an EscaltionRootObject.
 */
using System.Collections.Generic;
namespace Callevex.Model.Escaltion

{
    public class EscaltionResponseObj
    {
        public List<EscaltionMatrixObj> EscaltionMatrixObj { get; set; }
    }
}
