/*
 * Loads the client's policies with SelectedCompany, captions the action as View Details or View
 * Claims by IsComeFromPolicy, and hands a picked policy to the page's ReturnTcs callback.
 * SelectedCompany and IsComeFromPolicy are set from outside and must be in place before LoadAsync
 * runs. ReturnTcs must be set before a policy is picked. A failed call leaves HealthPolicies null.
 */
using Callevex.Model.Account;
using Callevex.Model.policy;
using Callevex.Services;
using Callevex.ViewPage;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Callevex.ViewModel
{
    /// <summary>
    /// The client's policies with one entity; a picked policy goes back to the page through ReturnTcs.
    /// </summary>
    public partial class PolicyViewModel : BaseViewModel
    {
        public EntityCredentialObj SelectedCompany { get; set; }

        public bool IsComeFromPolicy { get; set; }

        public Func<HealthPoliciesObj, Task> ReturnTcs { get; set; }

        [ObservableProperty]
        List<HealthPoliciesObj> healthPolicies;

        [ObservableProperty]
        string pageName;

        [ObservableProperty]
        string commandView;

        public override async Task LoadAsync()
        {
            PageName = SelectedCompany.Entity_Nm;
            CommandView = IsComeFromPolicy ? "View Details" : "View Claims";
            // The request pairs the shared ClientCode set at login with the entity's name.
            var reply = await CallAsync(() => ApiService.PostAsync<HealthRootObject>("policies", new { User_Nm = ClientCode, SelectedCompany.Entity_Nm }));
            HealthPolicies = reply?.ResponseObj?.HealthPoliciesObj;
        }

        [RelayCommand]
        Task PolicySelected(HealthPoliciesObj policy)
        {
            return ReturnTcs(policy);
        }

        [RelayCommand]
        Task ProfileButton()
        {
            return OpenAsync(new ProfilePage());
        }
    }
}
