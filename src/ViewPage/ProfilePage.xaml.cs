/*
 * Builds the profile screen and binds it to a view model given this page's navigation.
 */
using Callevex.ViewModel;

namespace Callevex.ViewPage;

public partial class ProfilePage : ContentPage
{
    ProfilePageViewModel profilePageViewModel;
    public ProfilePage()
    {
        InitializeComponent();
        profilePageViewModel = new ProfilePageViewModel(Navigation);
        // Bindings declared in the page's XAML resolve against this view model.
        BindingContext = profilePageViewModel;
    }
}
