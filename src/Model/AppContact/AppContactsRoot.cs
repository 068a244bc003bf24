/*
 * Top of the app contact model, with an error list beside the contacts response.
 */
using System.Collections.Generic;

namespace Callevex.Model.AppContact
{
  public class AppContactsRoot
    {       
        public List<ErrorObjAppContacts> ErrorObj { get; set; }
        public AppContactsResponse ResponseObj { get; set; }
    }
}
