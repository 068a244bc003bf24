/*
 * Sets up the member benefit page with a view model that its bindings read from.
 */
using Callevex.ViewModel;

namespace Callevex.ViewPage
{
    public partial class MemberBenifitPage : ContentPage
    {
        MemberBenifitViewModel memberBenifitViewModel;
        public MemberBenifitPage()
        {
            InitializeComponent();
            // The view model is handed this page's navigation stack.
            memberBenifitViewModel = new MemberBenifitViewModel(Navigation);
            BindingContext = memberBenifitViewModel;
        }
    }
}
