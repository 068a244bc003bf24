using Callevex.Model;
using Callevex.ViewModel;
using System.Runtime;
#if ANDROID
using Android.Content;
#endif
namespace Callevex.ViewPage;

public partial class PolicyDetails : ContentPage
{
    // Card shown for each vehicle of a motor policy.
    private View CreateVehicleDetailsView()
    {
        var grid = new Grid
        {
            Margin = new Thickness(15, 0),
            ColumnSpacing = 0,
            RowSpacing = 5,
        };
        grid.RowDefinitions.Add(new RowDefinition(new GridLength(45)));
        grid.RowDefinitions.Add(new RowDefinition(new GridLength(1)));
        for (int i = 0; i < 9; i++)
            grid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
        grid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));
        grid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));

        var tap = new TapGestureRecognizer();
        tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.MemberDetailCommand", source: Policy));
        tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("Policy_Id"));
        grid.GestureRecognizers.Add(tap);

        var header = new Grid
        {
            RowSpacing = 0,
            ColumnSpacing = 0,
            HorizontalOptions = LayoutOptions.Fill,
            VerticalOptions = LayoutOptions.Fill,
        };
        Grid.SetColumnSpan(header, 2);
        header.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(50)));
        header.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));

        var icon = new Image
        {
            Source = ImageSource.FromFile("MotorRiskMotor.png"),
            WidthRequest = 30,
            HeightRequest = 30,
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center,
        };
        header.Add(icon, 0, 0);

        var title = new Label
        {
            Style = FindResource("policydetailLabel") as Style,
            Text = "Vehicle Details",
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            HorizontalTextAlignment = TextAlignment.Center,
        };
        header.Add(title, 1, 0);
        grid.Add(header, 0, 0);

        var separator = new BoxView
        {
            HeightRequest = 1,
            VerticalOptions = LayoutOptions.End,
            BackgroundColor = Colors.LightGray,
        };
        Grid.SetColumnSpan(separator, 2);
        grid.Add(separator, 0, 1);

        var captionColor = Color.FromRgb(110, 128, 141);
        AddDetailRow(grid, 2, "Resistration No", captionColor, "Registration_No");
        AddDetailRow(grid, 3, "RTO Location", null, "Registration_Location");
        AddDetailRow(grid, 4, "Chassis No", captionColor, "Chassis_No");
        AddDetailRow(grid, 5, "Engine No", captionColor, "Engine_No", BindingMode.TwoWay);
        AddDetailRow(grid, 6, "Make", captionColor, "Manufacturer_Nm");
        AddDetailRow(grid, 7, "Modal", captionColor, "Model_Nm");
        AddDetailRow(grid, 8, "Vehicle Type", captionColor, "Vehicle_Type");
        AddDetailRow(grid, 9, "IDV", captionColor, "Total_IDV");

        var uploadButton = new Button
        {
            BackgroundColor = Color.FromRgb(0, 175, 122),
            TextColor = Colors.White,
            IsVisible = false,
            IsEnabled = false,
            Text = "Upload doc",
            HeightRequest = 40,
            Padding = new Thickness(20, 0),
            HorizontalOptions = LayoutOptions.Center,
        };
        uploadButton.SetBinding(Button.CommandProperty, new Binding("BindingContext.UploadDocCommand", source: Policy));
        uploadButton.SetBinding(Button.CommandParameterProperty, new Binding("Policy_No"));
        grid.Add(uploadButton, 1, 10);

        return new Frame
        {
            BackgroundColor = Colors.White,
            Padding = new Thickness(0),
            HasShadow = true,
            Margin = new Thickness(5),
            Content = grid,
        };
    }

    private static void AddDetailRow(Grid grid, int row, string caption, Color? captionColor, string valuePath, BindingMode mode = BindingMode.Default)
    {
        var captionLabel = new Label
        {
            Text = caption,
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            HorizontalTextAlignment = TextAlignment.Center,
        };
        if (captionColor != null)
            captionLabel.TextColor = captionColor;
        grid.Add(captionLabel, 0, row);

        var valueLabel = new Label
        {
            TextColor = Colors.Black,
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.CenterAndExpand,
            HorizontalTextAlignment = TextAlignment.Center,
        };
        valueLabel.SetBinding(Label.TextProperty, new Binding(valuePath, mode));
        grid.Add(valueLabel, 1, row);
    }

    private object? FindResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
            return value;
        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;
        return null;
    }
}
