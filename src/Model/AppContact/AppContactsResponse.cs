/*
 * Wraps the list of app contacts held in AppContactsRoot's ResponseObj.
 */
using System.Collections.Generic;

namespace Callevex.Model.AppContact
{
    public class AppContactsResponse
    {
        public List<AppContactsObj> AppContactsObj { get; set; }
    }
}
