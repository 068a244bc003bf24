/*
 * Supplies a content path, and GetContentPath always returns an empty string.
 */
namespace Callevex.Interfaces
{
    public class IContentPath
    {
       
        public string GetContentPath()
        {
            return string.Empty;
        }
    }
}
