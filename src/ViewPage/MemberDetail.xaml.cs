/*
 * Builds a member-detail page entirely in code: a three-row grid holding a header bar, a list of
 * member cards bound to HealthRiskDtl, and a footer of navigation icons, all bound to a
 * MemberDetailViewModel. Each tappable element reaches a view-model command by binding path.
 * Footer icons and labels share FooterCommand and differ only by a string parameter. Card
 * templates reach the page's view model through the memberpage field, which InitializeComponent
 * sets first.
 */
using Callevex.Model;
using Callevex.ViewModel.Client;
using Microsoft.Maui.Controls.Internals;
namespace Callevex.ViewPage;

public partial class MemberDetail : ContentPage
{
    /// <summary>
    /// Refers to this page, so item templates whose binding context is a list item can still bind
    /// to the page's view model.
    /// </summary>
    MemberDetail memberpage;
    MemberDetailViewModel memberDetailViewModel;

    public MemberDetail()
	{
		InitializeComponent();
        // Path bindings set up in InitializeComponent resolve once the next line assigns
        // BindingContext.
        memberDetailViewModel = new MemberDetailViewModel(Navigation);
        BindingContext = memberDetailViewModel;
    }

    private void InitializeComponent()
    {
        INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
        NameScope.SetNameScope(this, nameScope);
        nameScope.RegisterName("memberpage", this);
        if (StyleId == null)
            StyleId = "memberpage";
        memberpage = this;

        NavigationPage.SetHasNavigationBar(this, false);
        Title = "MemberDetail";

        var labelStyle = new Style(typeof(Label));
        labelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.FromArgb("#474747") });
        labelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 14d });
        Resources.Add("lbl", labelStyle);

        var rootGrid = new Grid
        {
            ColumnSpacing = 0,
            RowSpacing = 0,
            VerticalOptions = LayoutOptions.Fill,
            HorizontalOptions = LayoutOptions.Fill,
            BackgroundColor = Color.FromArgb("#C8CAC9")
        };
        rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(60) });
        rootGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
        rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(60) });

        // Header
        var headerGrid = new Grid
        {
            VerticalOptions = LayoutOptions.Fill,
            BackgroundColor = Color.FromArgb("#00AF7A"),
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        var headerContent = new Grid();
        headerContent.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(50) });
        headerContent.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
        headerContent.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        headerContent.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(50) });

        var backImage = new Image
        {
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 35,
            HeightRequest = 35,
            Source = ImageSource.FromFile("Back_Arrow.png"),
            Aspect = Aspect.AspectFit
        };
        Grid.SetColumn(backImage, 0);
        var backTap = new TapGestureRecognizer();
        backTap.SetBinding(TapGestureRecognizer.CommandProperty, "BackCommand");
        backImage.GestureRecognizers.Add(backTap);
        headerContent.Children.Add(backImage);

        var notificationImage = new Image
        {
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center,
            HeightRequest = 30,
            WidthRequest = 30,
            Source = ImageSource.FromFile("Notification_Bell.png"),
            Aspect = Aspect.AspectFit
        };
        Grid.SetColumn(notificationImage, 2);
        var notificationTap = new TapGestureRecognizer();
        notificationTap.SetBinding(TapGestureRecognizer.CommandProperty, "NotificationCommand");
        notificationImage.GestureRecognizers.Add(notificationTap);
        headerContent.Children.Add(notificationImage);

        var headingLabel = new Label
        {
            TextColor = Color.FromArgb("#474747"),
            HorizontalOptions = LayoutOptions.StartAndExpand,
            VerticalOptions = LayoutOptions.Center,
            FontSize = 14,
            Margin = new Thickness(0, 0, 0, 5)
        };
        headingLabel.SetBinding(Label.TextProperty, "HeadingTitle");
        Grid.SetColumn(headingLabel, 1);
        headerContent.Children.Add(headingLabel);

        var logoutImage = new Image
        {
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center,
            HeightRequest = 30,
            WidthRequest = 30,
            Source = ImageSource.FromFile("powerOff.png"),
            Aspect = Aspect.AspectFit
        };
        Grid.SetColumn(logoutImage, 3);
        var logoutTap = new TapGestureRecognizer();
        logoutTap.SetBinding(TapGestureRecognizer.CommandProperty, "LogoutButtonCommand");
        logoutImage.GestureRecognizers.Add(logoutTap);
        headerContent.Children.Add(logoutImage);

        headerGrid.Children.Add(headerContent);
        rootGrid.Children.Add(headerGrid);

        // Health risk list
        var healthRiskList = new CollectionView();
        Grid.SetRow(healthRiskList, 1);
        healthRiskList.SetBinding(ItemsView.ItemsSourceProperty, "HealthRiskDtl");
        healthRiskList.ItemTemplate = new DataTemplate(LoadHealthRiskTemplate);
        rootGrid.Children.Add(healthRiskList);

        // Footer
        var footerGrid = new Grid
        {
            RowSpacing = 0,
            ColumnSpacing = 0,
            BackgroundColor = Color.FromArgb("#00AF7A"),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            Padding = new Thickness(0)
        };
        Grid.SetRow(footerGrid, 2);
        for (int i = 0; i < 4; i++)
            footerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
        footerGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
        footerGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

        footerGrid.Children.Add(CreateFooterIcon("Ic_Home", "Home", 0));
        footerGrid.Children.Add(CreateFooterLabel("Home", "Home", 0));
        footerGrid.Children.Add(CreateFooterIcon("Ic_Pharmacy", "PHARMACY", 1));
        footerGrid.Children.Add(CreateFooterLabel("PHARMACY", "PHARMACY", 1));
        footerGrid.Children.Add(CreateFooterIcon("Ic_Doctor", "DOCTORS", 2));
        footerGrid.Children.Add(CreateFooterLabel("DOCTORS", "DOCTORS", 2));
        footerGrid.Children.Add(CreateFooterIcon("IcFEmergency", "EMERGENCY", 3));
        footerGrid.Children.Add(CreateFooterLabel("EMERGENCY", "EMERGENCY", 3));
        rootGrid.Children.Add(footerGrid);

        // Hidden alternative footer
        var altFooterGrid = new Grid
        {
            IsVisible = false,
            BackgroundColor = Color.FromArgb("#0F2B7F")
        };
        Grid.SetRow(altFooterGrid, 2);
        for (int i = 0; i < 4; i++)
            altFooterGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
        altFooterGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        altFooterGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

        altFooterGrid.Children.Add(CreateFooterIcon("home.png", "Home", 0));
        altFooterGrid.Children.Add(CreateFooterLabel("Home", "Home", 0));
        altFooterGrid.Children.Add(CreateFooterIcon("garage_car.png", "Garage", 1));
        altFooterGrid.Children.Add(CreateFooterLabel("GARAGES", "Garage", 1));
        altFooterGrid.Children.Add(CreateFooterIcon("Hospitals.png", "Hospitals", 2));
        altFooterGrid.Children.Add(CreateFooterLabel("HOSPITALS", "Hospitals", 2));
        altFooterGrid.Children.Add(CreateFooterIcon("Escalation.png", "Escalation", 3));
        altFooterGrid.Children.Add(CreateFooterLabel("ESCLASIONS", "Escalation", 3));
        rootGrid.Children.Add(altFooterGrid);

        Content = rootGrid;
    }

    /// <summary>
    /// Runs once per rendered item; the card shows three fields and, when tapped, passes the item
    /// itself to MemberBenifitCommand.
    /// </summary>
    private object LoadHealthRiskTemplate()
    {
        var grid = new Grid
        {
            Margin = new Thickness(15, 10),
            ColumnSpacing = 0,
            RowSpacing = 5
        };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
        for (int i = 0; i < 3; i++)
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

        AddMemberField(grid, 0, "Member Name", "Member_Nm");
        AddMemberField(grid, 1, "Relation", "Relation_Nm");
        AddMemberField(grid, 2, "Age", "Age");

        var tap = new TapGestureRecognizer();
        // The card inherits the list item as its context, so the path starts at the page's
        // BindingContext instead.
        tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.MemberBenifitCommand", source: memberpage));
        tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
        grid.GestureRecognizers.Add(tap);

        return new Frame
        {
            BackgroundColor = Colors.White,
            Padding = new Thickness(0),
            HasShadow = true,
            Margin = new Thickness(5),
            Content = grid
        };
    }

    /// <summary>
    /// Puts the caption in column 0 and the bound value in column 1 of one row, styled through the
    /// page resource "lbl".
    /// </summary>
    private static void AddMemberField(Grid grid, int row, string caption, string path)
    {
        var captionLabel = new Label { Text = caption };
        captionLabel.SetDynamicResource(StyleProperty, "lbl");
        Grid.SetRow(captionLabel, row);
        grid.Children.Add(captionLabel);

        var valueLabel = new Label { TextColor = Colors.Black };
        valueLabel.SetBinding(Label.TextProperty, path);
        Grid.SetRow(valueLabel, row);
        Grid.SetColumn(valueLabel, 1);
        grid.Children.Add(valueLabel);
    }

    /// <summary>
    /// The command binding resolves against the element's inherited context, which is the page's
    /// view model.
    /// </summary>
    private static TapGestureRecognizer CreateFooterTap(string parameter)
    {
        var tap = new TapGestureRecognizer { CommandParameter = parameter };
        tap.SetBinding(TapGestureRecognizer.CommandProperty, "FooterCommand");
        return tap;
    }

    private static Image CreateFooterIcon(string source, string parameter, int column)
    {
        var image = new Image
        {
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center,
            HeightRequest = 30,
            WidthRequest = 30,
            Margin = new Thickness(0, 8, 0, 0),
            Source = ImageSource.FromFile(source),
            Aspect = Aspect.Fill
        };
        Grid.SetColumn(image, column);
        image.GestureRecognizers.Add(CreateFooterTap(parameter));
        return image;
    }

    /// <summary>
    /// Captions sit in row 1 below their icon; for example, column 2 pairs the DOCTORS icon and
    /// caption, and both send "DOCTORS".
    /// </summary>
    private static Label CreateFooterLabel(string text, string parameter, int column)
    {
        var label = new Label
        {
            Text = text,
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Start,
            TextColor = Colors.White,
            Margin = new Thickness(0, 0, 0, 5)
        };
        Grid.SetRow(label, 1);
        Grid.SetColumn(label, column);
        label.GestureRecognizers.Add(CreateFooterTap(parameter));
        return label;
    }
}
