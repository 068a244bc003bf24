/*
 * Copies the cover name, cover limit and balance limit of the member left in DataPasser into
 * read-only properties, once, at construction. Later changes to DataPasser do not reach them.
 */
using Callevex.Model.policy;

namespace Callevex.ViewModel
{
    /// <summary>
    /// The cover of one member; DataPasser holds the member.
    /// </summary>
    public partial class MemberBenifitViewModel : BaseViewModel
    {
        public string ConverName { get; }
        public int ConverLimit { get; }
        public int BalanceLimit { get; }

        public MemberBenifitViewModel(INavigation navigation) : base(navigation)
        {
            var member = (HealthRiskDtlObj)DataPasser.DataPassObject;
            ConverName = member.Cover_Nm;
            ConverLimit = member.Cover_Limit;
            BalanceLimit = member.Balance_Limit;
        }
    }
}
