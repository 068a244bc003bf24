/*
 * Reads the policy that the opening page left in DataPasser, titles the list with its policy
 * number and exposes its members. Picking a member overwrites DataPasser with that member before
 * the benefit page opens, and that page's view model reads it back.
 */
using Callevex.Model.policy;
using Callevex.ViewPage;
using CommunityToolkit.Mvvm.Input;

namespace Callevex.ViewModel.Client
{
    /// <summary>
    /// The members a policy insures; DataPasser holds the policy.
    /// </summary>
    public partial class MemberDetailViewModel : BaseViewModel
    {
        public string HeadingTitle { get; }
        public List<HealthRiskDtlObj> HealthRiskDtl { get; }

        public MemberDetailViewModel(INavigation navigation) : base(navigation)
        {
            var policy = (HealthPoliciesObj)DataPasser.DataPassObject;
            HeadingTitle = "Members of " + policy.Policy_No;
            HealthRiskDtl = policy.HealthRiskDtl;
        }

        [RelayCommand]
        Task MemberBenifit(HealthRiskDtlObj member)
        {
            DataPasser.DataPassObject = member;
            return OpenAsync(new MemberBenifitPage());
        }
    }
}
