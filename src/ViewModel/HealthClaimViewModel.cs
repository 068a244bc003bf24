/*
 * Loads the claims of the policy left in DataPasser and puts them in the motor list or the health
 * list, according to the policy's product name. Each load fills only one of the two lists.
 * IsHealth and IsMotor are set as opposites so the page can switch layouts. A failed call changes
 * nothing.
 */
using Callevex.Model.HealthClaims;
using Callevex.Model.policy;
using Callevex.Services;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Callevex.ViewModel
{
    /// <summary>
    /// The claims of one policy; DataPasser holds the policy.
    /// </summary>
    public partial class HealthClaimViewModel : BaseViewModel
    {
        private readonly HealthPoliciesObj policy;

        [ObservableProperty]
        bool isHealth;

        [ObservableProperty]
        bool isMotor;

        [ObservableProperty]
        bool isNoClaimFound;

        [ObservableProperty]
        List<HealthClaimsObj> healthClaims;

        [ObservableProperty]
        List<HealthClaimsObj> motorClaims;

        public HealthClaimViewModel(INavigation navigation) : base(navigation)
        {
            policy = (HealthPoliciesObj)DataPasser.DataPassObject;
        }

        public override async Task LoadAsync()
        {
            var reply = await CallAsync(() => ApiService.PostAsync<RootObject>("claims", new { policy.Policy_Id }));
            if (reply == null)
                return;
            // A reply without a claims list is treated as empty, so IsNoClaimFound becomes true
            // instead of the count throwing.
            var claims = reply.ResponseObj?.HealthClaimsObj ?? new List<HealthClaimsObj>();
            IsMotor = HealthPoliciesObj.IsMotorProduct(policy.Product_Nm);
            IsHealth = !IsMotor;
            if (IsMotor)
                MotorClaims = claims;
            else
                HealthClaims = claims;
            IsNoClaimFound = claims.Count == 0;
        }
    }
}
