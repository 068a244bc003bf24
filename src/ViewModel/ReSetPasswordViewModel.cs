/*
 * Sends the client code, the current or temporary password, and a new password to the reset
 * endpoint, then returns to the login page at the navigation root. Every field must be non-blank,
 * and the new password must equal its confirmation, before any call is made. The confirmation
 * itself is not sent.
 */
using Callevex.Model.Account;
using Callevex.Services;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Callevex.ViewModel
{
    /// <summary>
    /// Reset password: the current or the temporary password sets a new one.
    /// </summary>
    public partial class ReSetPasswordViewModel : BaseViewModel
    {
        [ObservableProperty]
        string user_Nm;

        [ObservableProperty]
        string password;

        [ObservableProperty]
        string new_Password;

        [ObservableProperty]
        string confirm_Password;

        public ReSetPasswordViewModel(INavigation navigation) : base(navigation)
        {
        }

        [RelayCommand]
        async Task ReSetPasswordButton()
        {
            if (new[] { User_Nm, Password, New_Password, Confirm_Password }.Any(string.IsNullOrWhiteSpace))
            {
                await AlertAsync("Please fill in every field.");
                return;
            }
            // The comparison is ordinal, so case and spaces count: "abc" and "abc " do not match.
            if (New_Password != Confirm_Password)
            {
                await AlertAsync("New Password and Confirm Password do not match.");
                return;
            }
            if (await CallAsync(() => ApiService.PostAsync<RootObject>("account/reset", new { User_Nm, Password, New_Password })) == null)
                return;
            await AlertAsync("Password changed. Please login.");
            // Popping to the root also skips the forgot-password page, landing on login.
            await Navigation.PopToRootAsync();
        }

        [RelayCommand]
        Task LoginButton()
        {
            return Navigation.PopToRootAsync();
        }
    }
}
