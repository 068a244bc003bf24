/*
 * Customer home page whose bindings resolve against the view model given to its constructor.
 */
using Callevex.ViewModel;

namespace Callevex.ViewPage;

public partial class CustomerHomePage : ContentPage
{
	public CustomerHomePage(CustomerHomeViewModel viewModel)
	{
		InitializeComponent();
		BindingContext = viewModel;
	}
}
