/*
 * Groups the account payload of entity credentials, client details and notification strings;
 * RootObject wraps it beside its error list.
 */
using System.Collections.Generic;

namespace Callevex.Model.Account
{
    public class ResponseObj
    {
        public List<EntityCredentialObj> EntityCredentialObj { get; set; }
        public ClientDetailObj ClientDetailObj { get; set; }
        public List<string> Notifications { get; set; }
    }
}
