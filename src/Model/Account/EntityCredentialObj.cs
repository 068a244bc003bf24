/*
 * Holds one entity name, listed in the account ResponseObj's credential collection.
 */
namespace Callevex.Model.Account
{
    public class EntityCredentialObj
    {
        public string Entity_Nm { get; set; }
    }
}
