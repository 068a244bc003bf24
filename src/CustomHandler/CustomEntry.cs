namespace Callevex.CustomHandler
{
    /// <summary>
    /// The entry the forms use; it draws as a plain Entry.
    /// </summary>
    public class CustomEntry : Entry
    {
    }
}
