/*
 * Code-behind that creates the page's view model with this page's Navigation and makes it the
 * source for the XAML bindings.
 */
using Callevex.CustomHandler;
using Callevex.ViewModel;

namespace Callevex.ViewPage
{
    public partial class ForgotPasswordPage : ContentPage
    {
        ForgotPasswordViewModel forgotPasswordViewModel;
        public ForgotPasswordPage()
        {
            InitializeComponent();
            forgotPasswordViewModel = new ForgotPasswordViewModel(Navigation);
            // Assigned after InitializeComponent, so the bindings that the XAML declares resolve
            // against this view model.
            BindingContext = forgotPasswordViewModel;
        }
    }
}
