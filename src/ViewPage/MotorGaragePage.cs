/*
 * Builds a garage-details screen in code. It has a header whose icons tap into view-model
 * commands, the first garage's provider name, a card list of garages and a footer, all bound by
 * path names to the view model.
 */
using Callevex.ViewModel;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Callevex.ViewPage;

public partial class MotorGaragePage : ContentPage
{
	public MotorGaragePage()
	{ 
	InitializeComponent();
	// The bindings created above resolve only once this context is assigned.
	BindingContext = new MotorGarageViewModel();
	}

	private void InitializeComponent()
	{
		NavigationPage.SetHasNavigationBar(this, false);
		Title = "MotorGaragePage";

		var rootGrid = new Grid
		{
			ColumnSpacing = 0,
			RowSpacing = 0,
			VerticalOptions = LayoutOptions.Fill,
			HorizontalOptions = LayoutOptions.Fill,
			BackgroundColor = Colors.White,
			RowDefinitions =
			{
				new RowDefinition { Height = new GridLength(60) },
				new RowDefinition { Height = new GridLength(50) },
				new RowDefinition { Height = GridLength.Star },
				new RowDefinition { Height = new GridLength(60) }
			}
		};

		// Header bar
		var headerGrid = new Grid
		{
			VerticalOptions = LayoutOptions.Fill,
			BackgroundColor = Color.FromRgb(0, 175, 122),
			HorizontalOptions = LayoutOptions.FillAndExpand
		};
		var headerContent = new Grid
		{
			ColumnDefinitions =
			{
				new ColumnDefinition { Width = new GridLength(50) },
				new ColumnDefinition { Width = GridLength.Star },
				new ColumnDefinition { Width = GridLength.Auto },
				new ColumnDefinition { Width = new GridLength(50) }
			}
		};
		headerContent.Children.Add(CreateHeaderIcon("Back_Arrow.png", "BackCommand", 0));
		headerContent.Children.Add(CreateHeaderIcon("Notification_Bell.png", "NotificationCommand", 2));
		var titleLabel = new Label
		{
			Text = "Garage Details",
			TextColor = Color.FromRgb(71, 71, 71),
			HorizontalOptions = LayoutOptions.StartAndExpand,
			VerticalOptions = LayoutOptions.Center,
			FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
			Margin = new Thickness(0, -5, 0, 5)
		};
		Grid.SetColumn(titleLabel, 1);
		headerContent.Children.Add(titleLabel);
		headerContent.Children.Add(CreateHeaderIcon("powerOff.png", "LogoutButtonCommand", 3));
		headerGrid.Children.Add(headerContent);
		rootGrid.Children.Add(headerGrid);

		// Garage provider name
		var providerGrid = new Grid
		{
			RowDefinitions =
			{
				new RowDefinition { Height = GridLength.Star },
				new RowDefinition { Height = new GridLength(1) }
			},
			ColumnDefinitions =
			{
				new ColumnDefinition { Width = new GridLength(60) },
				new ColumnDefinition { Width = GridLength.Star }
			}
		};
		Grid.SetRow(providerGrid, 1);
		var providerImage = new Image
		{
			HorizontalOptions = LayoutOptions.Center,
			VerticalOptions = LayoutOptions.Center,
			Source = ImageSource.FromFile("MotorRiskMotor.png")
		};
		Grid.SetRowSpan(providerImage, 2);
		providerGrid.Children.Add(providerImage);
		var providerLabel = new Label
		{
			Margin = new Thickness(10, 5, 0, 5),
			VerticalOptions = LayoutOptions.Center,
			FontSize = 20,
			FontAttributes = FontAttributes.Bold,
			TextColor = Color.FromRgb(45, 32, 134)
		};
		providerLabel.SetBinding(Label.TextProperty, "Garage[0].Provider_Nm");
		Grid.SetRow(providerLabel, 0);
		Grid.SetColumn(providerLabel, 1);
		providerGrid.Children.Add(providerLabel);
		var separator = new BoxView { BackgroundColor = Colors.LightGray };
		Grid.SetRow(separator, 1);
		Grid.SetColumnSpan(separator, 2);
		providerGrid.Children.Add(separator);
		rootGrid.Children.Add(providerGrid);

		// Garage list
		var scrollView = new ScrollView();
		Grid.SetRow(scrollView, 2);
		var garageList = new ListView
		{
			RowHeight = 400,
			SeparatorVisibility = SeparatorVisibility.None,
			IsVisible = true
		};
		garageList.SetBinding(ListView.ItemsSourceProperty, new Binding("Garage", BindingMode.TwoWay));
		garageList.ItemTemplate = new DataTemplate(LoadDataTemplate);
		scrollView.Content = garageList;
		rootGrid.Children.Add(scrollView);

		// Footer
		var footerGrid = CreateFooterGrid(Color.FromRgb(0, 175, 122), GridLength.Star);
		footerGrid.Padding = new Thickness(0);
		footerGrid.HorizontalOptions = LayoutOptions.FillAndExpand;
		footerGrid.VerticalOptions = LayoutOptions.FillAndExpand;
		AddFooterItem(footerGrid, 0, "Ic_Home", "Home", "Home");
		AddFooterItem(footerGrid, 1, "Ic_Pharmacy", "PHARMACY", "PHARMACY");
		AddFooterItem(footerGrid, 2, "Ic_Doctor", "DOCTORS", "DOCTORS");
		AddFooterItem(footerGrid, 3, "IcFEmergency", "EMERGENCY", "EMERGENCY");
		rootGrid.Children.Add(footerGrid);

		var alternateFooterGrid = CreateFooterGrid(Color.FromRgb(15, 43, 127), GridLength.Auto);
		alternateFooterGrid.IsVisible = false;
		AddFooterItem(alternateFooterGrid, 0, "home.png", "Home", "Home");
		AddFooterItem(alternateFooterGrid, 1, "garage_car.png", "GARAGES", "Garage");
		AddFooterItem(alternateFooterGrid, 2, "Hospitals.png", "HOSPITALS", "Hospitals");
		AddFooterItem(alternateFooterGrid, 3, "Escalation.png", "ESCLASIONS", "Escalation");
		rootGrid.Children.Add(alternateFooterGrid);

		Content = rootGrid;

		static Image CreateHeaderIcon(string source, string commandPath, int column)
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
			var tap = new TapGestureRecognizer();
			tap.SetBinding(TapGestureRecognizer.CommandProperty, commandPath);
			image.GestureRecognizers.Add(tap);
			return image;
		}

		static Grid CreateFooterGrid(Color background, GridLength firstRowHeight)
		{
			var grid = new Grid
			{
				RowSpacing = 0,
				ColumnSpacing = 0,
				BackgroundColor = background,
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = GridLength.Star },
					new ColumnDefinition { Width = GridLength.Star },
					new ColumnDefinition { Width = GridLength.Star },
					new ColumnDefinition { Width = GridLength.Star }
				},
				RowDefinitions =
				{
					new RowDefinition { Height = firstRowHeight },
					new RowDefinition { Height = GridLength.Auto }
				}
			};
			Grid.SetRow(grid, 3);
			return grid;
		}

		static void AddFooterItem(Grid grid, int column, string icon, string text, string parameter)
		{
			var image = new Image
			{
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center,
				HeightRequest = 30,
				WidthRequest = 30,
				Margin = new Thickness(0, 8, 0, 0),
				Source = ImageSource.FromFile(icon),
				Aspect = Aspect.Fill
			};
			Grid.SetColumn(image, column);
			image.GestureRecognizers.Add(CreateFooterTap(parameter));
			grid.Children.Add(image);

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
			grid.Children.Add(label);
		}

		static TapGestureRecognizer CreateFooterTap(string parameter)
		{
			var tap = new TapGestureRecognizer { CommandParameter = parameter };
			tap.SetBinding(TapGestureRecognizer.CommandProperty, "FooterCommand");
			return tap;
		}
	}

	private static object LoadDataTemplate()
	{
		var grid = new Grid
		{
			BackgroundColor = Colors.White,
			Margin = new Thickness(20, 5),
			RowSpacing = 5,
			ColumnDefinitions =
			{
				new ColumnDefinition { Width = GridLength.Star },
				new ColumnDefinition { Width = GridLength.Star }
			}
		};
		var fields = new[]
		{
			("Garage Name", "Name"),
			("Address", "Address"),
			("Area", "Area"),
			("Email", "Email1"),
			("PhoneNo1", "PhoneNo1"),
			("Mobile1", "Mobile1")
		};
		for (int i = 0; i < fields.Length; i++)
		{
			grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			var caption = new Label { Text = fields[i].Item1, FontSize = 14, TextColor = Color.FromRgb(29, 29, 29) };
			Grid.SetRow(caption, i);
			grid.Children.Add(caption);

			var value = new Label { FontSize = 14, TextColor = Color.FromRgb(29, 29, 29) };
			// Each caption pairs with an item property, so row 3 shows "Email" beside the item's
			// Email1.
			value.SetBinding(Label.TextProperty, fields[i].Item2);
			Grid.SetRow(value, i);
			Grid.SetColumn(value, 1);
			grid.Children.Add(value);
		}

		// The template returns a disabled ViewCell.
		return new ViewCell
		{
			IsEnabled = false,
			View = grid
		};
	}
}
