/*
 * Builds a claims screen in code, with a header, a middle row, a contact strip, a four-item footer
 * and a semi-transparent busy overlay. The middle row holds health claims, motor claims or a
 * no-claim notice, and each one's visibility is bound to a view-model flag. Every tap binds a
 * command by name against the view model set as BindingContext. Footer taps pass the item's label
 * text as the command parameter. Health claim rows come from CreateHealthClaimItem, and motor rows
 * come from MotorClaimTemplate.
 */
using Callevex.ViewModel;

namespace Callevex.ViewPage;

public partial class HealthClaimPage : ContentPage
{
    HealthClaimViewModel healthClaimViewModel;
    public HealthClaimPage()
    {
        InitializeComponent();
        // The view model receives this page's Navigation. The bindings created above take effect
        // once it becomes BindingContext.
        healthClaimViewModel = new HealthClaimViewModel(Navigation);
        BindingContext = healthClaimViewModel;
    }

    /// <summary>
    /// Also registers the "policydetailLabel" style that health claim rows look up as a dynamic
    /// resource.
    /// </summary>
    private void InitializeComponent()
    {
        NavigationPage.SetHasNavigationBar(this, false);
        Title = "HealthClaimPage";

        var policyDetailLabelStyle = new Style(typeof(Label));
        policyDetailLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Medium, typeof(Label)) });
        policyDetailLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.FromArgb("#474e61") });
        Resources.Add("policydetailLabel", policyDetailLabelStyle);

        var labelStyle = new Style(typeof(Label));
        labelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = Device.GetNamedSize(NamedSize.Small, typeof(Label)) });
        labelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.FromArgb("#474e61") });
        Resources.Add(labelStyle);

        var mainGrid = new Grid
        {
            ColumnSpacing = 0,
            VerticalOptions = LayoutOptions.Fill,
            HorizontalOptions = LayoutOptions.Fill,
            BackgroundColor = Color.FromArgb("#CECECE"),
            RowSpacing = 0,
            RowDefinitions =
            {
                new RowDefinition { Height = new GridLength(60) },
                new RowDefinition { Height = GridLength.Star },
                new RowDefinition { Height = new GridLength(50) },
                new RowDefinition { Height = new GridLength(60) }
            }
        };

        void AddTap(View view, string commandPath, string parameter)
        {
            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, commandPath);
            if (parameter != null)
            {
                tap.CommandParameter = parameter;
            }
            view.GestureRecognizers.Add(tap);
        }

        // Header
        var headerContainer = new Grid
        {
            VerticalOptions = LayoutOptions.Fill,
            BackgroundColor = Color.FromArgb("#00AF7A"),
            HorizontalOptions = LayoutOptions.FillAndExpand
        };

        var headerGrid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = new GridLength(50) },
                new ColumnDefinition { Width = GridLength.Star },
                new ColumnDefinition { Width = GridLength.Auto },
                new ColumnDefinition { Width = new GridLength(50) }
            }
        };

        var backImage = new Image
        {
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 30,
            HeightRequest = 30,
            Source = ImageSource.FromFile("Back_Arrow.png"),
            Aspect = Aspect.AspectFit
        };
        Grid.SetColumn(backImage, 0);
        AddTap(backImage, "BackCommand", null);
        headerGrid.Children.Add(backImage);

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
        AddTap(notificationImage, "NotificationCommand", null);
        headerGrid.Children.Add(notificationImage);

        var titleLabel = new Label
        {
            Text = "Claim Details",
            TextColor = Color.FromArgb("#474747"),
            HorizontalOptions = LayoutOptions.StartAndExpand,
            VerticalOptions = LayoutOptions.Center,
            FontSize = 14
        };
        Grid.SetColumn(titleLabel, 1);
        headerGrid.Children.Add(titleLabel);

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
        AddTap(logoutImage, "LogoutButtonCommand", null);
        headerGrid.Children.Add(logoutImage);

        headerContainer.Children.Add(headerGrid);
        mainGrid.Children.Add(headerContainer);

        // Health claims
        var healthClaimsView = new CollectionView
        {
            BackgroundColor = Colors.Transparent
        };
        Grid.SetRow(healthClaimsView, 1);
        healthClaimsView.SetBinding(VisualElement.IsVisibleProperty, "IsHealth");
        healthClaimsView.SetBinding(ItemsView.ItemsSourceProperty, "HealthClaims");
        healthClaimsView.ItemTemplate = new DataTemplate(CreateHealthClaimItem);
        mainGrid.Children.Add(healthClaimsView);

        // Motor claims
        var motorClaimsView = new CollectionView();
        Grid.SetRow(motorClaimsView, 1);
        motorClaimsView.SetBinding(VisualElement.IsVisibleProperty, "IsMotor");
        motorClaimsView.SetBinding(ItemsView.ItemsSourceProperty, "MotorClaims");
        motorClaimsView.BackgroundColor = Color.FromArgb("#CECECE");
        motorClaimsView.ItemTemplate = new DataTemplate(() => ((ViewCell)new MotorClaimTemplate().LoadDataTemplate()).View);
        mainGrid.Children.Add(motorClaimsView);

        // No claim notice
        var noClaimGrid = new Grid
        {
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        Grid.SetRow(noClaimGrid, 1);
        noClaimGrid.SetBinding(VisualElement.IsVisibleProperty, "IsNoClaimFound");
        noClaimGrid.Children.Add(new Label { Text = "No Claim found!" });
        mainGrid.Children.Add(noClaimGrid);

        // Contact information
        var contactFrame = new Frame
        {
            BackgroundColor = Colors.White,
            Padding = new Thickness(0),
            HasShadow = true
        };
        Grid.SetRow(contactFrame, 2);

        var contactGrid = new Grid
        {
            Padding = new Thickness(5),
            HorizontalOptions = LayoutOptions.StartAndExpand,
            VerticalOptions = LayoutOptions.End
        };
        contactGrid.Children.Add(new Label { Text = "Should you require any further clarification Please contact at customercare@insurer.example" });
        contactFrame.Content = contactGrid;
        mainGrid.Children.Add(contactFrame);

        // Footer
        var footerGrid = new Grid
        {
            RowSpacing = 0,
            ColumnSpacing = 0,
            BackgroundColor = Color.FromArgb("#00AF7A"),
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.FillAndExpand,
            Padding = new Thickness(0),
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = GridLength.Star },
                new ColumnDefinition { Width = GridLength.Star },
                new ColumnDefinition { Width = GridLength.Star },
                new ColumnDefinition { Width = GridLength.Star }
            },
            RowDefinitions =
            {
                new RowDefinition { Height = GridLength.Star },
                new RowDefinition { Height = GridLength.Auto }
            }
        };
        Grid.SetRow(footerGrid, 3);

        void AddFooterItem(int column, string icon, string name)
        {
            var footerImage = new Image
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                HeightRequest = 30,
                Margin = new Thickness(0, 8, 0, 0),
                WidthRequest = 30,
                Source = ImageSource.FromFile(icon),
                Aspect = Aspect.Fill
            };
            Grid.SetColumn(footerImage, column);
            AddTap(footerImage, "FooterCommand", name);
            footerGrid.Children.Add(footerImage);

            var footerLabel = new Label
            {
                Text = name,
                HorizontalOptions = LayoutOptions.Center,
                TextColor = Colors.White,
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(0, 0, 0, 5)
            };
            Grid.SetRow(footerLabel, 1);
            Grid.SetColumn(footerLabel, column);
            AddTap(footerLabel, "FooterCommand", name);
            footerGrid.Children.Add(footerLabel);
        }

        AddFooterItem(0, "Ic_Home", "Home");
        AddFooterItem(1, "Ic_Pharmacy", "PHARMACY");
        AddFooterItem(2, "Ic_Doctor", "DOCTORS");
        AddFooterItem(3, "IcFEmergency", "EMERGENCY");

        mainGrid.Children.Add(footerGrid);

        var rootGrid = new Grid();
        rootGrid.Children.Add(mainGrid);

        // Busy overlay
        var processingGrid = new Grid
        {
            BackgroundColor = Colors.Black,
            Opacity = 0.5
        };
        processingGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsProcessing", BindingMode.TwoWay));
        Grid.SetRow(processingGrid, 0);

        var activityIndicator = new ActivityIndicator
        {
            VerticalOptions = LayoutOptions.CenterAndExpand,
            HorizontalOptions = LayoutOptions.CenterAndExpand,
            HeightRequest = 50,
            WidthRequest = 50
        };
        activityIndicator.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsProcessing", BindingMode.TwoWay));
        activityIndicator.SetBinding(ActivityIndicator.IsRunningProperty, new Binding("IsProcessing", BindingMode.TwoWay));
        activityIndicator.Color = Color.FromArgb("#00AF7A");
        processingGrid.Children.Add(activityIndicator);

        rootGrid.Children.Add(processingGrid);

        Content = rootGrid;
    }

    private object CreateHealthClaimItem()
    {
        var grid = new Grid
        {
            Margin = new Thickness(15, 0),
            ColumnSpacing = 0,
            RowSpacing = 0
        };
        // Row layout is a 45-unit title row, a 1-unit separator row, then eight 35-unit field rows
        // at indices 2–9, for 326 units in total.
        grid.RowDefinitions.Add(new RowDefinition(new GridLength(45)));
        grid.RowDefinitions.Add(new RowDefinition(new GridLength(1)));
        for (int i = 0; i < 8; i++)
        {
            grid.RowDefinitions.Add(new RowDefinition(new GridLength(35)));
        }
        grid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));
        grid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));

        var icon = new Image
        {
            Source = ImageSource.FromFile("hospitalNEW.png"),
            WidthRequest = 30,
            HeightRequest = 30,
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.Center
        };
        grid.Children.Add(icon);

        var title = new Label
        {
            Text = "Claim Detail",
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.CenterAndExpand
        };
        // Resolved from the page Resources, where InitializeComponent registered this key.
        title.SetDynamicResource(VisualElement.StyleProperty, "policydetailLabel");
        Grid.SetColumn(title, 1);
        grid.Children.Add(title);

        var separator = new BoxView
        {
            HeightRequest = 1,
            VerticalOptions = LayoutOptions.End,
            BackgroundColor = Colors.LightGray
        };
        Grid.SetColumnSpan(separator, 2);
        Grid.SetRow(separator, 1);
        grid.Children.Add(separator);

        // These row indices must stay within 2–9. Adding a field also needs another row in the
        // loop above.
        MotorClaimTemplate.AddField(grid, 2, "Product Name", "Product_Nm");
        MotorClaimTemplate.AddField(grid, 3, "Claim Type Name", "ClaimType_Nm");
        MotorClaimTemplate.AddField(grid, 4, "Intermediary", "Intermediary_Nm");
        MotorClaimTemplate.AddField(grid, 5, "Intimation Mode", "Intimation_Mode");
        MotorClaimTemplate.AddField(grid, 6, "Status", "Status_Nm");
        MotorClaimTemplate.AddField(grid, 7, "Estimated Amount", "Estimated_Amt");
        MotorClaimTemplate.AddField(grid, 8, "Loss", "Loss_Nm");
        MotorClaimTemplate.AddField(grid, 9, "Client Name", "Client_Nm");

        return new Frame
        {
            BackgroundColor = Colors.White,
            Padding = new Thickness(0),
            HasShadow = true,
            Margin = new Thickness(5),
            Content = grid
        };
    }
}
