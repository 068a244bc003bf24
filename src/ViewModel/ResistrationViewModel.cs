/*
 * Backs the sign-up screen: RegisterButton stops with an alert unless all six fields are filled
 * and the two passwords agree. It then posts the details to account/register through CallAsync
 * and, on a non-null result, confirms and pops back to the root page; LoginButton returns to the
 * root page without posting.
 */
using Callevex.Model.Account;
using Callevex.Services;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Callevex.ViewModel
{
    /// <summary>
    /// Sign up: a client code the insurer knows gets its first password.
    /// </summary>
    public partial class ResistrationViewModel : BaseViewModel
    {
        [ObservableProperty]
        string user_Nm;

        [ObservableProperty]
        string first_Nm;

        [ObservableProperty]
        string email_Id;

        [ObservableProperty]
        string mobile_No;

        [ObservableProperty]
        string password;

        [ObservableProperty]
        string confirm_Password;

        public ResistrationViewModel(INavigation navigation) : base(navigation)
        {
        }

        [RelayCommand]
        async Task RegisterButton()
        {
            // A null, empty or whitespace-only field, e.g. a Mobile_No of " ", fails here before
            // the passwords are compared.
            if (new[] { User_Nm, First_Nm, Email_Id, Mobile_No, Password, Confirm_Password }.Any(string.IsNullOrWhiteSpace))
            {
                await AlertAsync("Please fill in every field.");
                return;
            }
            if (Password != Confirm_Password)
            {
                await AlertAsync("Password and Confirm Password do not match.");
                return;
            }
            // Confirm_Password is not sent; a null result from CallAsync ends the command with no
            // success alert and no navigation.
            if (await CallAsync(() => ApiService.PostAsync<RootObject>("account/register", new { User_Nm, First_Nm, Email_Id, Mobile_No, Password })) == null)
                return;
            await AlertAsync("Registration successful. Please login.");
            await Navigation.PopToRootAsync();
        }

        [RelayCommand]
        Task LoginButton()
        {
            return Navigation.PopToRootAsync();
        }
    }
}
