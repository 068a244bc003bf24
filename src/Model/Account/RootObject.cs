/*
 * Top of the account model, pairing an error list with the ResponseObj payload.
 */
using System.Collections.Generic;

namespace Callevex.Model.Account
{
    public class RootObject
    {
        public List<ErrorObj> ErrorObj { get; set; }
        public ResponseObj ResponseObj { get; set; }
    }
}
