/*
 * Top of the doctor model, pairing an error list with the provider response.
 */
using System.Collections.Generic;

namespace Callevex.Model.Doctor
{
    public class RootDoctors
    {
        public List<ErrorObj> ErrorObj { get; set; }
        public ResponseObj ResponseObj { get; set; }
    }
}
