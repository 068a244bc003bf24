/*
 * Checks both fields, fetches the app config once, and refuses login when the server demands a
 * newer build. Otherwise it logs in and opens the home page with the entities the reply lists. The
 * config may move ApiService.BaseAddress to the server's host name, so it must be fetched before
 * the login call. On success, the entered code becomes the shared ClientCode and the password is
 * cleared.
 */
using Callevex.Model.Account;
using Callevex.Model.ForceUpdate;
using Callevex.Services;
using Callevex.ViewPage;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Callevex.ViewModel
{
    public partial class LoginViewModel : BaseViewModel
    {
        private ForceUpdateRoot config;

        [ObservableProperty]
        string user_Nm;

        [ObservableProperty]
        string password;

        public LoginViewModel(INavigation navigation) : base(navigation)
        {
        }

        [RelayCommand]
        async Task LoginButton()
        {
            if (string.IsNullOrWhiteSpace(User_Nm) || string.IsNullOrWhiteSpace(Password))
            {
                await AlertAsync("Please enter Client Code and Password.");
                return;
            }
            // The config is kept after the first successful fetch. A failed fetch leaves it null,
            // so the next tap retries.
            if (config == null)
            {
                config = await CallAsync(() => ApiService.GetAsync<ForceUpdateRoot>("config"));
                if (config == null)
                    return;
                if (!string.IsNullOrEmpty(config.AppConfig?.HostName))
                    ApiService.BaseAddress = config.AppConfig.HostName;
            }
            var update = config.BuildUpdate?.ForceUpdate;
            // With VersionCode 1 here, a server ForceUpdate.VersionCode of 2 blocks login and
            // shows its message; a value of 1 or less lets login through.
            if (update != null && update.VersionCode > App.VersionCode)
            {
                await AlertAsync(update.Message);
                return;
            }
            var reply = await CallAsync(() => ApiService.PostAsync<RootObject>("account/login", new { User_Nm, Password }));
            if (reply == null)
                return;
            ClientCode = User_Nm;
            Password = null;
            // A reply without an entity list gives the home page an empty list instead of null.
            await Navigation.PushAsync(new CustomerHomePage(new CustomerHomeViewModel(reply.ResponseObj?.EntityCredentialObj ?? new())));
        }

        [RelayCommand]
        Task ForgotPassword()
        {
            return Navigation.PushAsync(new ForgotPasswordPage());
        }

        [RelayCommand]
        Task Registration()
        {
            return Navigation.PushAsync(new ResistrationPage());
        }
    }
}
