/*
 * Builds the policy details page in code: a grid of a 60-unit header, a content row and a 60-unit
 * footer, with a translucent busy overlay drawn over it. Lists, visibility and commands are
 * binding paths resolved against the page's BindingContext, so the view model chooses whether the
 * health or motor list shows and handles the taps. Static helpers build the header and footer
 * controls and attach tap recognizers bound to those commands.
 */
using Callevex.Services;
using Microsoft.Maui.Controls.Internals;

namespace Callevex.ViewPage;

public partial class PolicyDetails : ContentPage
{
    private PolicyDetails Policy;

    public PolicyDetails()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Reuses any name scope already attached before registering the page as "Policy"; the overlay
    /// is added after the page grid so it covers the page whenever IsProcessing is true.
    /// </summary>
    private void InitializeComponent()
    {
        var nameScope = NameScope.GetNameScope(this) ?? new NameScope();
        NameScope.SetNameScope(this, nameScope);
        nameScope.RegisterName("Policy", this);
        if (StyleId == null)
            StyleId = "Policy";
        Policy = this;

        NavigationPage.SetHasNavigationBar(this, false);
        Title = "PolicyDetails";

        var labelColor = Color.FromArgb("#474e61");
        var greenColor = Color.FromArgb("#00AF7A");
        var greyColor = Color.FromArgb("#CECECE");

        Resources.Add("policydetailLabel", new Style(typeof(Label))
        {
            Setters =
            {
                new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Medium, typeof(Label)) },
                new Setter { Property = Label.TextColorProperty, Value = labelColor }
            }
        });
        Resources.Add(new Style(typeof(Label))
        {
            Setters =
            {
                new Setter { Property = Label.FontSizeProperty, Value = 14d },
                new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold },
                new Setter { Property = Label.TextColorProperty, Value = labelColor }
            }
        });

        var rootGrid = new Grid
        {
            ColumnSpacing = 0,
            RowSpacing = 0,
            VerticalOptions = LayoutOptions.Fill,
            HorizontalOptions = LayoutOptions.Fill
        };

        var pageGrid = new Grid
        {
            ColumnSpacing = 0,
            RowSpacing = 0,
            VerticalOptions = LayoutOptions.Fill,
            HorizontalOptions = LayoutOptions.Fill,
            BackgroundColor = greyColor,
            RowDefinitions = new RowDefinitionCollection
            {
                new RowDefinition(new GridLength(60)),
                new RowDefinition(GridLength.Star),
                new RowDefinition(new GridLength(60))
            }
        };

        // Header
        var headerGrid = new Grid
        {
            VerticalOptions = LayoutOptions.Fill,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            BackgroundColor = greenColor
        };
        var headerBar = new Grid
        {
            ColumnDefinitions = new ColumnDefinitionCollection
            {
                new ColumnDefinition(new GridLength(50)),
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(new GridLength(50))
            }
        };
        headerBar.Children.Add(CreateHeaderImage("Back_Arrow.png", 0, "BackCommand"));
        headerBar.Children.Add(CreateHeaderImage("Notification_Bell.png", 2, "NotificationCommand"));
        var titleLabel = new Label
        {
            Text = "Policy Details",
            TextColor = Color.FromArgb("#474747"),
            HorizontalOptions = LayoutOptions.StartAndExpand,
            VerticalOptions = LayoutOptions.Center,
            FontSize = 14
        };
        Grid.SetColumn(titleLabel, 1);
        headerBar.Children.Add(titleLabel);
        headerBar.Children.Add(CreateHeaderImage("powerOff.png", 3, "LogoutButtonCommand"));
        headerGrid.Children.Add(headerBar);
        pageGrid.Children.Add(headerGrid);

        // Health policies
        var healthPolicyList = new CollectionView
        {
            BackgroundColor = Colors.White,
            ItemTemplate = CreatePolicyTemplate()
        };
        Grid.SetRow(healthPolicyList, 1);
        healthPolicyList.SetBinding(VisualElement.IsVisibleProperty, "IsHealth");
        healthPolicyList.SetBinding(ItemsView.ItemsSourceProperty, "HealthPolicies");
        pageGrid.Children.Add(healthPolicyList);

        // Motor risks
        var motorRiskList = new CollectionView
        {
            BackgroundColor = greyColor,
            ItemTemplate = new DataTemplate(CreateVehicleDetailsView)
        };
        Grid.SetRow(motorRiskList, 1);
        motorRiskList.SetBinding(VisualElement.IsVisibleProperty, "IsMotor");
        motorRiskList.SetBinding(ItemsView.ItemsSourceProperty, "MotorRiskDtl");
        pageGrid.Children.Add(motorRiskList);

        // Footer
        var footerGrid = new Grid
        {
            RowSpacing = 0,
            ColumnSpacing = 0,
            BackgroundColor = greenColor,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            Padding = new Thickness(0),
            ColumnDefinitions = CreateFooterColumns(),
            RowDefinitions = new RowDefinitionCollection
            {
                new RowDefinition(GridLength.Star),
                new RowDefinition(GridLength.Auto)
            }
        };
        Grid.SetRow(footerGrid, 2);
        footerGrid.Children.Add(CreateFooterImage("Ic_Home", 0, "Home"));
        footerGrid.Children.Add(CreateFooterLabel("Home", 0, "Home"));
        footerGrid.Children.Add(CreateFooterImage("Ic_Pharmacy", 1, "PHARMACY"));
        footerGrid.Children.Add(CreateFooterLabel("PHARMACY", 1, "PHARMACY"));
        footerGrid.Children.Add(CreateFooterImage("Ic_Doctor", 2, "DOCTORS"));
        footerGrid.Children.Add(CreateFooterLabel("DOCTORS", 2, "DOCTORS"));
        footerGrid.Children.Add(CreateFooterImage("IcFEmergency", 3, "EMERGENCY"));
        footerGrid.Children.Add(CreateFooterLabel("EMERGENCY", 3, "EMERGENCY"));
        pageGrid.Children.Add(footerGrid);

        var motorFooterGrid = new Grid
        {
            IsVisible = false,
            BackgroundColor = Color.FromArgb("#0F2B7F"),
            ColumnDefinitions = CreateFooterColumns(),
            RowDefinitions = new RowDefinitionCollection
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto)
            }
        };
        Grid.SetRow(motorFooterGrid, 2);
        motorFooterGrid.Children.Add(CreateFooterImage("home.png", 0, "Home"));
        motorFooterGrid.Children.Add(CreateFooterLabel("Home", 0, "Home"));
        motorFooterGrid.Children.Add(CreateFooterImage("garage_car.png", 1, "Garage"));
        motorFooterGrid.Children.Add(CreateFooterLabel("GARAGES", 1, "Garage"));
        motorFooterGrid.Children.Add(CreateFooterImage("Hospitals.png", 2, "Hospitals"));
        motorFooterGrid.Children.Add(CreateFooterLabel("HOSPITALS", 2, "Hospitals"));
        motorFooterGrid.Children.Add(CreateFooterImage("Escalation.png", 3, "Escalation"));
        motorFooterGrid.Children.Add(CreateFooterLabel("ESCLASIONS", 3, "Escalation"));
        pageGrid.Children.Add(motorFooterGrid);

        rootGrid.Children.Add(pageGrid);

        // Busy overlay
        var busyOverlay = new Grid
        {
            BackgroundColor = Colors.Black,
            Opacity = 0.5
        };
        busyOverlay.SetBinding(VisualElement.IsVisibleProperty, "IsProcessing", BindingMode.TwoWay);
        var busyIndicator = new ActivityIndicator
        {
            VerticalOptions = LayoutOptions.CenterAndExpand,
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            HeightRequest = 50,
            WidthRequest = 50,
            Color = greenColor
        };
        Grid.SetRow(busyIndicator, 0);
        busyIndicator.SetBinding(VisualElement.IsVisibleProperty, "IsProcessing", BindingMode.TwoWay);
        busyIndicator.SetBinding(ActivityIndicator.IsRunningProperty, "IsProcessing", BindingMode.TwoWay);
        busyOverlay.Children.Add(busyIndicator);
        rootGrid.Children.Add(busyOverlay);

        Content = rootGrid;
    }

    private static ColumnDefinitionCollection CreateFooterColumns()
    {
        return new ColumnDefinitionCollection
        {
            new ColumnDefinition(GridLength.Star),
            new ColumnDefinition(GridLength.Star),
            new ColumnDefinition(GridLength.Star),
            new ColumnDefinition(GridLength.Star)
        };
    }

    /// <summary>
    /// The command comes from the inherited BindingContext; a null parameter leaves
    /// CommandParameter unset.
    /// </summary>
    private static TapGestureRecognizer CreateTap(string commandPath, string? parameter = null)
    {
        var tap = new TapGestureRecognizer();
        tap.SetBinding(TapGestureRecognizer.CommandProperty, commandPath);
        if (parameter != null)
            tap.CommandParameter = parameter;
        return tap;
    }

    private static Image CreateHeaderImage(string source, int column, string commandPath)
    {
        var image = new Image
        {
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 30,
            HeightRequest = 30,
            Source = ImageSource.FromFile(source),
            Aspect = Aspect.AspectFit
        };
        Grid.SetColumn(image, column);
        image.GestureRecognizers.Add(CreateTap(commandPath));
        return image;
    }

    private static Image CreateFooterImage(string source, int column, string parameter)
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
        image.GestureRecognizers.Add(CreateTap("FooterCommand", parameter));
        return image;
    }

    private static Label CreateFooterLabel(string text, int column, string parameter)
    {
        var label = new Label
        {
            Text = text,
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Start,
            TextColor = Colors.White,
            Margin = new Thickness(0, 0, 0, 5)
        };
        // Row 1 places the caption below its icon in row 0; both send the same parameter to
        // FooterCommand.
        Grid.SetRow(label, 1);
        Grid.SetColumn(label, column);
        label.GestureRecognizers.Add(CreateTap("FooterCommand", parameter));
        return label;
    }
}
