using Callevex.ViewModel;
using CommunityToolkit.Maui.Views;

namespace Callevex.ViewPage
{
    public partial class MemberBenifitPage : ContentPage
    {
        /// <summary>
        /// No BindingContext is set here; the command and value bindings need one.
        /// </summary>
        public MemberBenifitPage()
        {
            InitializeComponent();
        }
    }
}
