/*
 * Builds the hospitals page in code: a header of command icons, a list bound to Hospital, and
 * footer tabs that send FooterCommand parameters.
 */
using Callevex.Model;
using Callevex.ViewModel;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using System.Diagnostics.CodeAnalysis;

namespace Callevex.ViewPage;

public partial class HospitalsPage : ContentPage {
	private HospitalsPage hospitaldetail;
	private global::Microsoft.Maui.Controls.Label Doctor_Details;

	/// <summary>
	/// Both fields are assigned in this method, so these attributes promise the compiler they are
	/// non-null after it runs.
	/// </summary>
	[MemberNotNull("hospitaldetail")]
	[MemberNotNull("Doctor_Details")]
	private void InitializeComponent() {
		INameScope scope = NameScope.GetNameScope(this) ?? new global::Microsoft.Maui.Controls.Internals.NameScope();
		NameScope.SetNameScope(this, scope);
		scope.RegisterName("hospitaldetail", this);
		if (StyleId is null)
			StyleId = "hospitaldetail";
		var doctor_Details = new global::Microsoft.Maui.Controls.Label{TextColor = global::Microsoft.Maui.Graphics.Color.FromArgb("#474747"), HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.StartAndExpand, VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center, Margin = new global::Microsoft.Maui.Thickness(0.0, -5.0, 0.0, 5.0)};
		scope.RegisterName("Doctor_Details", doctor_Details);
		if (doctor_Details.StyleId is null)
			doctor_Details.StyleId = "Doctor_Details";
		hospitaldetail = this;
		Doctor_Details = doctor_Details;
		SetValue(global::Microsoft.Maui.Controls.NavigationPage.HasNavigationBarProperty, false);
		SetValue(global::Microsoft.Maui.Controls.Page.TitleProperty, "HospitalsPage");
		doctor_Details.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, "Heading");
		global::Microsoft.Maui.Controls.Grid.SetColumn(doctor_Details, 1);
		doctor_Details.FontSize = global::Microsoft.Maui.Controls.Device.GetNamedSize(NamedSize.Medium, doctor_Details.GetType());

		var hospitalImage = new global::Microsoft.Maui.Controls.Image{HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center, VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center, Source = 
			global::Microsoft.Maui.Controls.ImageSource.FromFile("hospitalNEW.png")};
		global::Microsoft.Maui.Controls.Grid.SetRowSpan(hospitalImage, 2);
		var divider = Cell(new global::Microsoft.Maui.Controls.BoxView{BackgroundColor = global::Microsoft.Maui.Graphics.Colors.LightGray}, 1, 0);
		global::Microsoft.Maui.Controls.Grid.SetColumnSpan(divider, 2);

		var root = new global::Microsoft.Maui.Controls.Grid()
			{ColumnSpacing = 0, VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Fill, HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Fill, BackgroundColor = global::Microsoft.Maui.Graphics.Colors.White, RowSpacing = 0,
			RowDefinitions = 
			{
				new global::Microsoft.Maui.Controls.RowDefinition{Height = new global::Microsoft.Maui.GridLength(60.0, GridUnitType.Absolute)},
				new global::Microsoft.Maui.Controls.RowDefinition{Height = new global::Microsoft.Maui.GridLength(50.0, GridUnitType.Absolute)},
				new global::Microsoft.Maui.Controls.RowDefinition{Height = global::Microsoft.Maui.GridLength.Star},
				new global::Microsoft.Maui.Controls.RowDefinition{Height = new global::Microsoft.Maui.GridLength(60.0, GridUnitType.Absolute)},
			},
			Children = 
			{
				new global::Microsoft.Maui.Controls.Grid{VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Fill, BackgroundColor = global::Microsoft.Maui.Graphics.Color.FromArgb("#00AF7A"), HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.FillAndExpand,
				Children = 
				{
					new global::Microsoft.Maui.Controls.Grid{
					ColumnDefinitions = 
					{
						new global::Microsoft.Maui.Controls.ColumnDefinition{Width = new global::Microsoft.Maui.GridLength(50.0, GridUnitType.Absolute)},
						new global::Microsoft.Maui.Controls.ColumnDefinition{Width = global::Microsoft.Maui.GridLength.Star},
						new global::Microsoft.Maui.Controls.ColumnDefinition{Width = global::Microsoft.Maui.GridLength.Auto},
						new global::Microsoft.Maui.Controls.ColumnDefinition{Width = new global::Microsoft.Maui.GridLength(50.0, GridUnitType.Absolute)},
					},
					Children = 
					{
						Cell(new global::Microsoft.Maui.Controls.Image{HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center, VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center, WidthRequest = 30.0, HeightRequest = 30.0, Source = 
						global::Microsoft.Maui.Controls.ImageSource.FromFile("Back_Arrow.png"), Aspect = global::Microsoft.Maui.Aspect.AspectFit,
						GestureRecognizers = 
						{
							Bound(new global::Microsoft.Maui.Controls.TapGestureRecognizer(), global::Microsoft.Maui.Controls.TapGestureRecognizer.CommandProperty, "BackCommand")
						}}, 0, 0),
						Cell(new global::Microsoft.Maui.Controls.Image{HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center, VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center, HeightRequest = 30.0, WidthRequest = 30.0, Source = 
						global::Microsoft.Maui.Controls.ImageSource.FromFile("Notification_Bell.png"), Aspect = global::Microsoft.Maui.Aspect.AspectFit,
						GestureRecognizers = 
						{
							Bound(new global::Microsoft.Maui.Controls.TapGestureRecognizer(), global::Microsoft.Maui.Controls.TapGestureRecognizer.CommandProperty, "NotificationCommand")
						}}, 0, 2),
						doctor_Details,
						Cell(new global::Microsoft.Maui.Controls.Image{HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center, VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center, HeightRequest = 30.0, WidthRequest = 30.0, Source = 
						global::Microsoft.Maui.Controls.ImageSource.FromFile("powerOff.png"), Aspect = global::Microsoft.Maui.Aspect.AspectFit,
						GestureRecognizers = 
						{
							Bound(new global::Microsoft.Maui.Controls.TapGestureRecognizer(), global::Microsoft.Maui.Controls.TapGestureRecognizer.CommandProperty, "LogoutButtonCommand")
						}}, 0, 3)
					}}
				}},
				Cell(new global::Microsoft.Maui.Controls.Grid{Children = 
				{
					hospitalImage,
					Bound(Cell(new global::Microsoft.Maui.Controls.Label{TextColor = global::Microsoft.Maui.Graphics.Color.FromArgb("#2D2086"), FontSize = 20.0, FontAttributes = FontAttributes.Bold, VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center, Margin = new global::Microsoft.Maui.Thickness(10.0, 5.0, 0.0, 5.0)}, 0, 1), global::Microsoft.Maui.Controls.Label.TextProperty, "Hospital[0].Name"),
					divider
				},
				RowDefinitions = 
				{
					new global::Microsoft.Maui.Controls.RowDefinition{Height = global::Microsoft.Maui.GridLength.Star},
					new global::Microsoft.Maui.Controls.RowDefinition{Height = new global::Microsoft.Maui.GridLength(5.0, GridUnitType.Absolute)},
				},
				ColumnDefinitions = 
				{
					new global::Microsoft.Maui.Controls.ColumnDefinition{Width = new global::Microsoft.Maui.GridLength(60.0, GridUnitType.Absolute)},
					new global::Microsoft.Maui.Controls.ColumnDefinition{Width = global::Microsoft.Maui.GridLength.Star},
				}}, 1, 0),
				Cell(new global::Microsoft.Maui.Controls.ScrollView{Content = 
					Bound(Bound(new global::Microsoft.Maui.Controls.ListView{RowHeight = 600, SeparatorVisibility = SeparatorVisibility.None, ItemTemplate = new global::Microsoft.Maui.Controls.DataTemplate(LoadHospitalTemplate)},
						global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, "IsListVisible"),
						global::Microsoft.Maui.Controls.ListView.ItemsSourceProperty, "Hospital", global::Microsoft.Maui.Controls.BindingMode.TwoWay)}, 2, 0),
				Cell(new global::Microsoft.Maui.Controls.Grid{RowSpacing = 0, ColumnSpacing = 0, BackgroundColor = global::Microsoft.Maui.Graphics.Color.FromArgb("#00AF7A"), HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.FillAndExpand, VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.FillAndExpand, Padding = new global::Microsoft.Maui.Thickness(0.0),
				ColumnDefinitions = 
				{
					new global::Microsoft.Maui.Controls.ColumnDefinition{Width = global::Microsoft.Maui.GridLength.Star},
					new global::Microsoft.Maui.Controls.ColumnDefinition{Width = global::Microsoft.Maui.GridLength.Star},
					new global::Microsoft.Maui.Controls.ColumnDefinition{Width = global::Microsoft.Maui.GridLength.Star},
					new global::Microsoft.Maui.Controls.ColumnDefinition{Width = global::Microsoft.Maui.GridLength.Star},
				},
				RowDefinitions = 
				{
					new global::Microsoft.Maui.Controls.RowDefinition{Height = global::Microsoft.Maui.GridLength.Star},
					new global::Microsoft.Maui.Controls.RowDefinition{Height = global::Microsoft.Maui.GridLength.Auto},
				},
				Children = 
				{
					Cell(new global::Microsoft.Maui.Controls.Image{HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center, VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center, HeightRequest = 30.0, Margin = new global::Microsoft.Maui.Thickness(0.0, 8.0, 0.0, 0.0), WidthRequest = 30.0, Source = 
					global::Microsoft.Maui.Controls.ImageSource.FromFile("Ic_Home"), Aspect = global::Microsoft.Maui.Aspect.Fill,
					GestureRecognizers = 
					{
						Bound(new global::Microsoft.Maui.Controls.TapGestureRecognizer{CommandParameter = "Home"}, global::Microsoft.Maui.Controls.TapGestureRecognizer.CommandProperty, "FooterCommand")
					}}, 0, 0),
					Cell(new global::Microsoft.Maui.Controls.Label{Text = "Home", HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center, TextColor = global::Microsoft.Maui.Graphics.Colors.White, VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Start, Margin = new global::Microsoft.Maui.Thickness(0.0, 0.0, 0.0, 5.0),
					GestureRecognizers = 
					{
						Bound(new global::Microsoft.Maui.Controls.TapGestureRecognizer{CommandParameter = "Home"}, global::Microsoft.Maui.Controls.TapGestureRecognizer.CommandProperty, "FooterCommand")
					}}, 1, 0),
					Cell(new global::Microsoft.Maui.Controls.Image{HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center, VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center, HeightRequest = 30.0, Margin = new global::Microsoft.Maui.Thickness(0.0, 8.0, 0.0, 0.0), WidthRequest = 30.0, Source = 
					global::Microsoft.Maui.Controls.ImageSource.FromFile("Ic_Pharmacy"), Aspect = global::Microsoft.Maui.Aspect.Fill,
					GestureRecognizers = 
					{
						Bound(new global::Microsoft.Maui.Controls.TapGestureRecognizer{CommandParameter = "PHARMACY"}, global::Microsoft.Maui.Controls.TapGestureRecognizer.CommandProperty, "FooterCommand")
					}}, 0, 1),
					Cell(new global::Microsoft.Maui.Controls.Label{Text = "PHARMACY", HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center, TextColor = global::Microsoft.Maui.Graphics.Colors.White, VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Start, Margin = new global::Microsoft.Maui.Thickness(0.0, 0.0, 0.0, 5.0),
					GestureRecognizers = 
					{
						Bound(new global::Microsoft.Maui.Controls.TapGestureRecognizer{CommandParameter = "PHARMACY"}, global::Microsoft.Maui.Controls.TapGestureRecognizer.CommandProperty, "FooterCommand")
					}}, 1, 1),
					Cell(new global::Microsoft.Maui.Controls.Image{HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center, VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center, HeightRequest = 30.0, Margin = new global::Microsoft.Maui.Thickness(0.0, 8.0, 0.0, 0.0), WidthRequest = 30.0, Source = 
					global::Microsoft.Maui.Controls.ImageSource.FromFile("Ic_Doctor"), Aspect = global::Microsoft.Maui.Aspect.Fill,
					GestureRecognizers = 
					{
						Bound(new global::Microsoft.Maui.Controls.TapGestureRecognizer{CommandParameter = "DOCTORS"}, global::Microsoft.Maui.Controls.TapGestureRecognizer.CommandProperty, "FooterCommand")
					}}, 0, 2),
					Cell(new global::Microsoft.Maui.Controls.Label{Text = "DOCTORS", HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center, TextColor = global::Microsoft.Maui.Graphics.Colors.White, VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Start, Margin = new global::Microsoft.Maui.Thickness(0.0, 0.0, 0.0, 5.0),
					GestureRecognizers = 
					{
						Bound(new global::Microsoft.Maui.Controls.TapGestureRecognizer{CommandParameter = "DOCTORS"}, global::Microsoft.Maui.Controls.TapGestureRecognizer.CommandProperty, "FooterCommand")
					}}, 1, 2),
					Cell(new global::Microsoft.Maui.Controls.Image{HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center, VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center, HeightRequest = 30.0, Margin = new global::Microsoft.Maui.Thickness(0.0, 8.0, 0.0, 0.0), WidthRequest = 30.0, Source = 
					global::Microsoft.Maui.Controls.ImageSource.FromFile("IcFEmergency"), Aspect = global::Microsoft.Maui.Aspect.Fill,
					GestureRecognizers = 
					{
						Bound(new global::Microsoft.Maui.Controls.TapGestureRecognizer{CommandParameter = "EMERGENCY"}, global::Microsoft.Maui.Controls.TapGestureRecognizer.CommandProperty, "FooterCommand")
					}}, 0, 3),
					Cell(new global::Microsoft.Maui.Controls.Label{Text = "EMERGENCY", HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center, TextColor = global::Microsoft.Maui.Graphics.Colors.White, VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Start, Margin = new global::Microsoft.Maui.Thickness(0.0, 0.0, 0.0, 5.0),
					GestureRecognizers = 
					{
						Bound(new global::Microsoft.Maui.Controls.TapGestureRecognizer{CommandParameter = "EMERGENCY"}, global::Microsoft.Maui.Controls.TapGestureRecognizer.CommandProperty, "FooterCommand")
					}}, 1, 3)
				}}, 3, 0),
				Cell(new global::Microsoft.Maui.Controls.Grid{IsVisible = false, BackgroundColor = global::Microsoft.Maui.Graphics.Color.FromArgb("#0F2B7F"),
				    ColumnDefinitions = 
				    {
					    new global::Microsoft.Maui.Controls.ColumnDefinition{Width = global::Microsoft.Maui.GridLength.Star},
					    new global::Microsoft.Maui.Controls.ColumnDefinition{Width = global::Microsoft.Maui.GridLength.Star},
					    new global::Microsoft.Maui.Controls.ColumnDefinition{Width = global::Microsoft.Maui.GridLength.Star},
					    new global::Microsoft.Maui.Controls.ColumnDefinition{Width = global::Microsoft.Maui.GridLength.Star},
				    },
				    RowDefinitions = 
				    {
					    new global::Microsoft.Maui.Controls.RowDefinition{Height = global::Microsoft.Maui.GridLength.Auto},
					    new global::Microsoft.Maui.Controls.RowDefinition{Height = global::Microsoft.Maui.GridLength.Auto},
				    },
				    Children = 
				    {
					    Cell(new global::Microsoft.Maui.Controls.Image{HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center, VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center, HeightRequest = 30.0, Margin = new global::Microsoft.Maui.Thickness(0.0, 8.0, 0.0, 0.0), WidthRequest = 30.0, Source = 
					    global::Microsoft.Maui.Controls.ImageSource.FromFile("home.png"), Aspect = global::Microsoft.Maui.Aspect.Fill,
					    GestureRecognizers = 
					    {
						    Bound(new global::Microsoft.Maui.Controls.TapGestureRecognizer{CommandParameter = "Home"}, global::Microsoft.Maui.Controls.TapGestureRecognizer.CommandProperty, "FooterCommand")
					    }}, 0, 0),
					    Cell(new global::Microsoft.Maui.Controls.Label{Text = "Home", HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center, TextColor = global::Microsoft.Maui.Graphics.Colors.White, VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Start, Margin = new global::Microsoft.Maui.Thickness(0.0, 0.0, 0.0, 5.0),
					    GestureRecognizers = 
					    {
						    Bound(new global::Microsoft.Maui.Controls.TapGestureRecognizer{CommandParameter = "Home"}, global::Microsoft.Maui.Controls.TapGestureRecognizer.CommandProperty, "FooterCommand")
					    }}, 1, 0),
					    Cell(new global::Microsoft.Maui.Controls.Image{HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center, VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center, HeightRequest = 30.0, Margin = new global::Microsoft.Maui.Thickness(0.0, 8.0, 0.0, 0.0), WidthRequest = 30.0, Source = 
					    global::Microsoft.Maui.Controls.ImageSource.FromFile("garage_car.png"), Aspect = global::Microsoft.Maui.Aspect.Fill,
					    GestureRecognizers = 
					    {
						    Bound(new global::Microsoft.Maui.Controls.TapGestureRecognizer{CommandParameter = "Garage"}, global::Microsoft.Maui.Controls.TapGestureRecognizer.CommandProperty, "FooterCommand")
					    }}, 0, 1),
					    Cell(new global::Microsoft.Maui.Controls.Label{Text = "GARAGES", HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center, TextColor = global::Microsoft.Maui.Graphics.Colors.White, VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Start, Margin = new global::Microsoft.Maui.Thickness(0.0, 0.0, 0.0, 5.0),
					    GestureRecognizers = 
					    {
						    Bound(new global::Microsoft.Maui.Controls.TapGestureRecognizer{CommandParameter = "Garage"}, global::Microsoft.Maui.Controls.TapGestureRecognizer.CommandProperty, "FooterCommand")
					    }}, 1, 1),
					    Cell(new global::Microsoft.Maui.Controls.Image{HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center, VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center, HeightRequest = 30.0, Margin = new global::Microsoft.Maui.Thickness(0.0, 8.0, 0.0, 0.0), WidthRequest = 30.0, Source = 
					    global::Microsoft.Maui.Controls.ImageSource.FromFile("Hospitals.png"), Aspect = global::Microsoft.Maui.Aspect.Fill,
					    GestureRecognizers = 
					    {
						    Bound(new global::Microsoft.Maui.Controls.TapGestureRecognizer{CommandParameter = "Hospitals"}, global::Microsoft.Maui.Controls.TapGestureRecognizer.CommandProperty, "FooterCommand")
					    }}, 0, 2),
					    Cell(new global::Microsoft.Maui.Controls.Label{Text = "HOSPITALS", HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center, TextColor = global::Microsoft.Maui.Graphics.Colors.White, VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Start, Margin = new global::Microsoft.Maui.Thickness(0.0, 0.0, 0.0, 5.0),
					    GestureRecognizers = 
					    {
						    Bound(new global::Microsoft.Maui.Controls.TapGestureRecognizer{CommandParameter = "Hospitals"}, global::Microsoft.Maui.Controls.TapGestureRecognizer.CommandProperty, "FooterCommand")
					    }}, 1, 2),
					    Cell(new global::Microsoft.Maui.Controls.Image{HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center, VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center, HeightRequest = 30.0, Margin = new global::Microsoft.Maui.Thickness(0.0, 8.0, 0.0, 0.0), WidthRequest = 30.0, Source = 
					    global::Microsoft.Maui.Controls.ImageSource.FromFile("Escalation.png"), Aspect = global::Microsoft.Maui.Aspect.Fill,
					    GestureRecognizers = 
					    {
						    Bound(new global::Microsoft.Maui.Controls.TapGestureRecognizer{CommandParameter = "Escalation"}, global::Microsoft.Maui.Controls.TapGestureRecognizer.CommandProperty, "FooterCommand")
					    }}, 0, 3),
					    Cell(new global::Microsoft.Maui.Controls.Label{Text = "ESCLASIONS", HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Center, TextColor = global::Microsoft.Maui.Graphics.Colors.White, VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Start, Margin = new global::Microsoft.Maui.Thickness(0.0, 0.0, 0.0, 5.0),
					    GestureRecognizers = 
					    {
						    Bound(new global::Microsoft.Maui.Controls.TapGestureRecognizer{CommandParameter = "Escalation"}, global::Microsoft.Maui.Controls.TapGestureRecognizer.CommandProperty, "FooterCommand")
					    }}, 1, 3)
				    }}, 3, 0)
			}
		};
		SetValue(global::Microsoft.Maui.Controls.ContentPage.ContentProperty, root);

		static T Bound<T>(T target, global::Microsoft.Maui.Controls.BindableProperty property, string path, global::Microsoft.Maui.Controls.BindingMode mode = global::Microsoft.Maui.Controls.BindingMode.Default) where T : global::Microsoft.Maui.Controls.BindableObject {
			target.SetBinding(property, new global::Microsoft.Maui.Controls.Binding(path, mode));
			return target;
		}

		static T Cell<T>(T view, int row, int column) where T : global::Microsoft.Maui.Controls.BindableObject {
			global::Microsoft.Maui.Controls.Grid.SetRow(view, row);
			global::Microsoft.Maui.Controls.Grid.SetColumn(view, column);
			return view;
		}
	}
}
