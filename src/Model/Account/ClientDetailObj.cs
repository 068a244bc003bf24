namespace Callevex.Model.Account
{
    /// <summary>
    /// The client's own details; Title is "Mr.", "Ms." or "Mrs.".
    /// </summary>
    public class ClientDetailObj
    {
        public string Title { get; set; }
        public string First_Nm { get; set; }
        public string Last_Nm { get; set; }
        public string Email1 { get; set; }
        public string Mobile1 { get; set; }
        public string Address_Line1 { get; set; }
    }
}
