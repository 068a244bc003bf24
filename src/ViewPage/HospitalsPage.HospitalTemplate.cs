/*
 * Hospital list page: the constructor creates a HospitalsViewModel with the page's own Navigation
 * and binds to it. LoadHospitalTemplate builds each hospital row in code as a two-column grid of
 * caption and value labels. Values bind to the row's item by relative path, while two captions
 * read text through hospitaldetail's BindingContext; the three Create helpers share one label
 * look.
 */
using Callevex.CustomHandler;
using Callevex.Services;
using Callevex.ViewModel;

namespace Callevex.ViewPage;

public partial class HospitalsPage : ContentPage
{
    HospitalsViewModel hospitalsViewModel;
    public HospitalsPage()
	{
		InitializeComponent();
        hospitalsViewModel = new HospitalsViewModel(Navigation);
        BindingContext = hospitalsViewModel;
	}

    private object LoadHospitalTemplate()
    {
        var grid = new Grid
        {
            BackgroundColor = Colors.White,
            Margin = new Thickness(20, 5),
            VerticalOptions = LayoutOptions.Fill,
            RowSpacing = 0,
            HorizontalOptions = LayoutOptions.Fill
        };
        grid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));
        grid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));

        // Row 0 and every odd row are 5-unit spacers. The loop adds 12 pairs, so rows 2, 4, … 24
        // are Auto content rows, e.g. Area sits in row 6.
        grid.RowDefinitions.Add(new RowDefinition(new GridLength(5)));
        for (int i = 0; i < 12; i++)
        {
            grid.RowDefinitions.Add(new RowDefinition(new GridLength(5)));
            grid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
        }

        var doctorName = CreateLabel();
        doctorName.StyleId = "DoctorName";
        // Its text comes from txtName on hospitaldetail's BindingContext, not from the row item,
        // so every row shows the same caption.
        doctorName.SetBinding(Label.TextProperty, new Binding("BindingContext.txtName", source: hospitaldetail));
        grid.Add(doctorName, 0, 2);
        grid.Add(CreateBoundLabel("Name"), 1, 2);

        grid.Add(CreateCaption("Address"), 0, 4);
        grid.Add(new ScrollView { Content = CreateBoundLabel("Address") }, 1, 4);

        grid.Add(CreateCaption("Area"), 0, 6);
        grid.Add(CreateBoundLabel("Area"), 1, 6);

        grid.Add(CreateCaption("Email"), 0, 8);
        grid.Add(CreateBoundLabel("Email1"), 1, 8);

        grid.Add(CreateCaption("Email2"), 0, 10);
        grid.Add(CreateBoundLabel("Email2"), 1, 10);

        grid.Add(CreateCaption("Email3"), 0, 12);
        grid.Add(CreateBoundLabel("Email3"), 1, 12);

        grid.Add(CreateCaption("PhoneNo1"), 0, 14);
        grid.Add(CreateBoundLabel("PhoneNo1"), 1, 14);

        grid.Add(CreateCaption("PhoneNo2"), 0, 16);
        grid.Add(CreateBoundLabel("PhoneNo2"), 1, 16);

        grid.Add(CreateCaption("Mobile1"), 0, 18);
        grid.Add(CreateBoundLabel("Mobile1"), 1, 18);

        grid.Add(CreateCaption("Fax_No"), 0, 20);
        grid.Add(CreateBoundLabel("Fax_No"), 1, 20);

        var operatingHoursCaption = CreateLabel();
        // Operating hours: both labels are hidden but still bound.
        operatingHoursCaption.IsVisible = false;
        operatingHoursCaption.SetBinding(Label.TextProperty, new Binding("BindingContext.txtOperatingHours", source: hospitaldetail));
        grid.Add(operatingHoursCaption, 0, 22);

        var operatingHours = CreateBoundLabel("OperatingHours");
        operatingHours.IsVisible = false;
        grid.Add(operatingHours, 1, 22);

        // IsEnabled false keeps the row from being selected in a ListView.
        return new ViewCell
        {
            IsEnabled = false,
            View = grid
        };
    }

    /// <summary>
    /// Shared look for captions and values: 14-point dark-grey text aligned top-left.
    /// </summary>
    private static Label CreateLabel()
    {
        return new Label
        {
            HorizontalOptions = LayoutOptions.Start,
            FontSize = 14,
            TextColor = Color.FromArgb("#1D1D1D"),
            VerticalOptions = LayoutOptions.Start,
            HorizontalTextAlignment = TextAlignment.Start
        };
    }

    private static Label CreateCaption(string text)
    {
        var label = CreateLabel();
        label.Text = text;
        return label;
    }

    /// <summary>
    /// Text is bound by relative path to whatever BindingContext the label inherits, that is, the
    /// row's item.
    /// </summary>
    private static Label CreateBoundLabel(string path)
    {
        var label = CreateLabel();
        label.SetBinding(Label.TextProperty, path);
        return label;
    }
}
