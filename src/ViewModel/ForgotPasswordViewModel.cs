/*
 * Asks the server to mail a temporary password for the entered client code, then moves on to the
 * reset page where that password is used. A blank code is refused locally with no server call. A
 * refused or failed call has already been shown by CallAsync, so the command just stops.
 */
using Callevex.Model.Account;
using Callevex.Services;
using Callevex.ViewPage;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Callevex.ViewModel
{
    /// <summary>
    /// Forgot password: the server mails a temporary password, which the reset page takes.
    /// </summary>
    public partial class ForgotPasswordViewModel : BaseViewModel
    {
        [ObservableProperty]
        string username;

        public ForgotPasswordViewModel(INavigation navigation) : base(navigation)
        {
        }

        [RelayCommand]
        async Task ForgotPassword()
        {
            if (string.IsNullOrWhiteSpace(Username))
            {
                await AlertAsync("Please enter Client Code.");
                return;
            }
            if (await CallAsync(() => ApiService.PostAsync<RootObject>("account/forgot", new { User_Nm = Username })) == null)
                return;
            await AlertAsync("A temporary password has been mailed to you.");
            // The reset page is pushed on top of this one, so Back returns here.
            await Navigation.PushAsync(new ReSetPasswordPage());
        }

        [RelayCommand]
        Task Registration()
        {
            return Navigation.PushAsync(new ResistrationPage());
        }
    }
}
