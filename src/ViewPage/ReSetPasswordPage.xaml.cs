/*
 * Builds the password-reset page and binds it to a view model given this page's Navigation.
 */
using Callevex.ViewModel;

namespace Callevex.ViewPage;

public partial class ReSetPasswordPage : ContentPage
{
	ReSetPasswordViewModel resetpasswordViewModel;
	public ReSetPasswordPage()
	{
		InitializeComponent();
		resetpasswordViewModel = new ReSetPasswordViewModel(Navigation);
		// Bindings declared in the XAML resolve against this view model.
		BindingContext = resetpasswordViewModel;
	}
}
