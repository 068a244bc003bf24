/*
 * Creates a ResistrationViewModel from this page's Navigation and binds the page's XAML to it.
 */
using Callevex.ViewModel;

namespace Callevex.ViewPage;

public partial class ResistrationPage : ContentPage
{
    ResistrationViewModel resistrationViewModel;
    public ResistrationPage()
	{
		InitializeComponent();
        resistrationViewModel = new ResistrationViewModel(Navigation);
        // Set after InitializeComponent, so the bindings resolve against the loaded elements.
        BindingContext = resistrationViewModel;
    }

}
