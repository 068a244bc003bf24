/*
 * Carries one network provider from the providers reply: its names, address and area, up to three
 * emails, two phones, a mobile, a fax and its operating hours, all as display strings.
 */
namespace Callevex.Model.Doctor
{
    /// <summary>
    /// A network provider: hospital, doctor, pharmacy or garage.
    /// </summary>
    public class BulkCapitionProviderObj
    {
        public string Provider_Nm { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string Area { get; set; }
        public string Email1 { get; set; }
        public string Email2 { get; set; }
        public string Email3 { get; set; }
        public string PhoneNo1 { get; set; }
        public string PhoneNo2 { get; set; }
        public string Mobile1 { get; set; }
        public string Fax_No { get; set; }
        public string OperatingHours { get; set; }
    }
}
