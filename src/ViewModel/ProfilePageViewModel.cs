/*
 * Loads the client's details, turns the stored Title into three flags, and saves the edited
 * details with the flags folded back into Title. Setting any flag to true clears the other two
 * through the generated change hooks, so at most one stays set. Setting a flag to false leaves the
 * others alone. Saving needs a first name and sends the record under the shared ClientCode.
 */
using Callevex.Model.Account;
using Callevex.Services;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Callevex.ViewModel
{
    /// <summary>
    /// The logged-in client's details; the three titles exclude each other.
    /// </summary>
    public partial class ProfilePageViewModel : BaseViewModel
    {
        [ObservableProperty]
        ClientDetailObj userFofile;

        [ObservableProperty]
        bool isMr;

        [ObservableProperty]
        bool isMs;

        [ObservableProperty]
        bool isMrs;

        public ProfilePageViewModel(INavigation navigation) : base(navigation)
        {
        }

        public override async Task LoadAsync()
        {
            var reply = await CallAsync(() => ApiService.PostAsync<RootObject>("client", new { User_Nm = ClientCode }));
            UserFofile = reply?.ResponseObj?.ClientDetailObj;
            // A title outside the three strings, or no profile at all, leaves every flag false.
            IsMr = UserFofile?.Title == "Mr.";
            IsMs = UserFofile?.Title == "Ms.";
            IsMrs = UserFofile?.Title == "Mrs.";
        }

        partial void OnIsMrChanged(bool value)
        {
            // Clearing the other flags re-enters their hooks with false. Those hooks do nothing,
            // so the calls do not loop.
            if (value)
                IsMs = IsMrs = false;
        }

        partial void OnIsMsChanged(bool value)
        {
            if (value)
                IsMr = IsMrs = false;
        }

        partial void OnIsMrsChanged(bool value)
        {
            if (value)
                IsMr = IsMs = false;
        }

        [RelayCommand]
        async Task RegisterButton()
        {
            if (string.IsNullOrWhiteSpace(UserFofile?.First_Nm))
            {
                await AlertAsync("Please enter First Name.");
                return;
            }
            // With no flag set, Title is saved as null.
            UserFofile.Title = IsMr ? "Mr." : IsMs ? "Ms." : IsMrs ? "Mrs." : null;
            if (await CallAsync(() => ApiService.PostAsync<RootObject>("client/save", new { User_Nm = ClientCode, ClientDetailObj = UserFofile })) != null)
                await AlertAsync("Client details updated.");
        }
    }
}
