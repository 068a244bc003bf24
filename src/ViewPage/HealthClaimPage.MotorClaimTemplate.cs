/*
 * Builds one motor-claim row in code. The row has a header with icon and title across both
 * columns, a thin separator, and sixteen caption/value label pairs whose values bind to the row's
 * binding context, all wrapped in a shadowed Frame inside a ViewCell. LoadDataTemplate lays out
 * the rows and calls AddField once per field; AddField puts the caption in column 0 and the bound
 * value in column 1 of the row it is given.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Callevex.ViewPage
{
    public partial class HealthClaimPage : ContentPage
    {
        private sealed partial class MotorClaimTemplate
        {
            /// <summary>
            /// Grey used for captions unless AddField is called with mutedCaption false.
            /// </summary>
            private static readonly Color CaptionColor = Color.FromRgb(110, 128, 141);

            internal object LoadDataTemplate()
            {
                var header = new Grid
                {
                    RowSpacing = 0,
                    ColumnSpacing = 0,
                    HorizontalOptions = LayoutOptions.Fill,
                    VerticalOptions = LayoutOptions.Fill
                };
                // The header is later added to the outer grid without a row or column, so it lands
                // in row 0, column 0; this span stretches it over both columns.
                Grid.SetColumnSpan(header, 2);
                // A fixed 50-unit column holds the centred 30×30 icon; the title takes the rest.
                header.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(50)));
                header.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));

                var icon = new Image
                {
                    Source = ImageSource.FromFile("MotorRiskMotor.png"),
                    WidthRequest = 30,
                    HeightRequest = 30,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetRow(icon, 0);
                Grid.SetColumn(icon, 0);
                header.Children.Add(icon);

                var title = new Label
                {
                    Text = " Claim Detail",
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalTextAlignment = TextAlignment.Start
                };
                // The style is looked up by key in the resources and reapplied if that resource
                // changes; with no such key the title keeps the default label style.
                title.SetDynamicResource(VisualElement.StyleProperty, "policydetailLabel");
                Grid.SetRow(title, 0);
                Grid.SetColumn(title, 1);
                header.Children.Add(title);

                var grid = new Grid
                {
                    Margin = new Thickness(15, 0),
                    ColumnSpacing = 0,
                    RowSpacing = 0
                };
                // Row plan: 0 header (45), 1 separator (1), 2–10 fields (35 each), 11 an Auto row,
                // 12–17 fields (35 each). That makes 18 rows, matching the AddField rows 2 to 17.
                grid.RowDefinitions.Add(new RowDefinition(new GridLength(45)));
                grid.RowDefinitions.Add(new RowDefinition(new GridLength(1)));
                for (int i = 0; i < 9; i++)
                {
                    grid.RowDefinitions.Add(new RowDefinition(new GridLength(35)));
                }
                // Row 11 holds the hidden Loss Type field; because it is sized by content, it
                // takes no height while both its labels are invisible.
                grid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
                for (int i = 0; i < 6; i++)
                {
                    grid.RowDefinitions.Add(new RowDefinition(new GridLength(35)));
                }
                grid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));
                grid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));

                grid.Children.Add(header);

                var separator = new BoxView
                {
                    HeightRequest = 1,
                    VerticalOptions = LayoutOptions.End,
                    BackgroundColor = Colors.LightGray
                };
                Grid.SetColumnSpan(separator, 2);
                Grid.SetRow(separator, 1);
                grid.Children.Add(separator);

                // Each row number used here must have a RowDefinition above; adding a field means
                // adding a row there and shifting the later row numbers.
                AddField(grid, 2, "Resistration No", "Registration_No");
                // This caption keeps the default text colour instead of the grey.
                AddField(grid, 3, "RTO Location", "Registration_Location", mutedCaption: false);
                AddField(grid, 4, "Chassis No", "Chassis_No");
                // OneWay is also the default mode of Label.Text, so this row updates the same way
                // as the others.
                AddField(grid, 5, "Engine No", "Engine_No", mode: BindingMode.OneWay);
                AddField(grid, 6, "Make", "Manufacturer_Nm");
                AddField(grid, 7, "Modal", "Model_Nm");
                AddField(grid, 8, "Vehicle Type", "Vehicle_Type");
                AddField(grid, 9, "Product Name", "Product_Nm");
                AddField(grid, 10, "Claim Type Name", "ClaimType_Nm");
                AddField(grid, 11, "Loss Type", "LossType_Nm", visible: false);
                AddField(grid, 12, "Intermediary", "Intermediary_Nm");
                AddField(grid, 13, "Intimation Mode", "Intimation_Mode");
                AddField(grid, 14, "Status  ", "Status_Nm");
                AddField(grid, 15, "Estimated Amount ", "Estimated_Amt");
                AddField(grid, 16, "Loss ", "Loss_Nm");
                AddField(grid, 17, "Client Name ", "Client_Nm");

                var frame = new Frame
                {
                    BackgroundColor = Colors.White,
                    Padding = new Thickness(0),
                    HasShadow = true,
                    Margin = new Thickness(5),
                    Content = grid
                };

                // Returned as object so the method can serve as a DataTemplate factory, whose
                // ListView rows are ViewCells.
                return new ViewCell { View = frame };
            }

            /// <summary>
            /// Both labels take the same IsVisible, so hiding a field hides its caption too; mode
            /// is passed through to the value's binding.
            /// </summary>
            internal static void AddField(Grid grid, int row, string caption, string path, bool mutedCaption = true, bool visible = true, BindingMode mode = BindingMode.Default)
            {
                var captionLabel = new Label
                {
                    Text = caption,
                    IsVisible = visible,
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalTextAlignment = TextAlignment.Start
                };
                if (mutedCaption)
                {
                    captionLabel.TextColor = CaptionColor;
                }
                // No column is set, so the caption stays in column 0.
                Grid.SetRow(captionLabel, row);
                grid.Children.Add(captionLabel);

                var valueLabel = new Label
                {
                    IsVisible = visible,
                    TextColor = Colors.Black,
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalTextAlignment = TextAlignment.Start
                };
                // With no Source, the path resolves against the binding context the label inherits
                // from the row, e.g. "Status_Nm" reads that property of the row's item.
                valueLabel.SetBinding(Label.TextProperty, new Binding(path, mode));
                Grid.SetRow(valueLabel, row);
                Grid.SetColumn(valueLabel, 1);
                grid.Children.Add(valueLabel);
            }
        }
    }
}
