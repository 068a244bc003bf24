/*
 * Login screen: creates a LoginViewModel with the page's Navigation and binds to it.
 */
using Callevex.ViewModel;

namespace Callevex.ViewPage;

public partial class LoginPage : ContentPage
{
	LoginViewModel loginViewModel;
	public LoginPage()
	{
		InitializeComponent();
		loginViewModel = new LoginViewModel(Navigation);
		BindingContext = loginViewModel;
	}
}
