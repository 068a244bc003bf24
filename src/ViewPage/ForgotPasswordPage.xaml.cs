using Callevex.CustomHandler;

namespace Callevex.ViewPage
{
    public partial class ForgotPasswordPage : ContentPage
    {
        /// <summary>
        /// No BindingContext is set here; the XAML bindings need one assigned.
        /// </summary>
        public ForgotPasswordPage()
        {
            InitializeComponent();
        }
    }
}
