/*
 * Builds a policy list page in code and ties it to a PolicyViewModel. The constructor builds the
 * layout first. Then, when DataPasser holds a selected company, it gives that company to the view
 * model, makes the view model the page's binding context and hands SetResult to it as ReturnTcs.
 * Header icons, footer items and each policy card bind their taps to view model commands by path,
 * so those commands resolve only once the binding context is set.
 */
using Callevex.Converters;
using Callevex.Model.policy;
using Callevex.ViewModel;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Graphics;

namespace Callevex.ViewPage;

[QueryProperty(nameof(CompanyId), "companyId")]
public partial class PolicyListPage : ContentPage
{
	/// <summary>
	/// Points at this page itself, set during InitializeComponent, so it can serve as a binding
	/// source from inside item templates.
	/// </summary>
	private PolicyListPage Policylst;

	public PolicyViewModel ViewModel { get; set; }
	public string CompanyId { get; set; }
	public PolicyListPage(PolicyViewModel viewModel)
	{

		InitializeComponent();

		if (DataPasser.DataPassObject is Model.Account.EntityCredentialObj SelectCompany)
		{
			ViewModel = viewModel;
			ViewModel.SelectedCompany = SelectCompany;
			// Policylst is assigned by InitializeComponent above, so this line depends on running
			// after it.
			Policylst.BindingContext = viewModel;
			ViewModel.ReturnTcs = SetResult;
		}
		else
		{
			ViewModel = viewModel;
		}

	}
	public PolicyListPage()
	{

	}

	/// <summary>
	/// Also registers the page under the name "Policylst" and adds the ProducrConverter resource,
	/// which LoadDataTemplate reads by key when building each card.
	/// </summary>
	private void InitializeComponent()
	{
		INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
		NameScope.SetNameScope(this, nameScope);
		nameScope.RegisterName("Policylst", this);
		StyleId ??= "Policylst";
		Policylst = this;

		NavigationPage.SetHasNavigationBar(this, false);
		Title = "";
		Resources.Add("ProducrConverter", new ProducrConverter());

		var brandGreen = Color.FromArgb("#00AF7A");
		var headingColor = Color.FromArgb("#626678");

		var mainGrid = new Grid
		{
			ColumnSpacing = 0,
			RowSpacing = 0,
			VerticalOptions = LayoutOptions.Fill,
			HorizontalOptions = LayoutOptions.Fill,
			BackgroundColor = Colors.White,
			RowDefinitions =
			{
				new RowDefinition(new GridLength(60)),
				new RowDefinition(new GridLength(50)),
				new RowDefinition(GridLength.Star),
				new RowDefinition(new GridLength(60))
			}
		};

		// Header with back, title, notifications and logout
		var headerBar = new Grid
		{
			ColumnDefinitions =
			{
				new ColumnDefinition(new GridLength(50)),
				new ColumnDefinition(GridLength.Star),
				new ColumnDefinition(GridLength.Auto),
				new ColumnDefinition(new GridLength(50))
			}
		};
		headerBar.Children.Add(CreateHeaderIcon("Back_Arrow.png", 0, "BackCommand"));
		headerBar.Children.Add(CreateHeaderIcon("Notification_Bell.png", 2, "NotificationCommand"));
		var pageNameLabel = new Label
		{
			TextColor = Color.FromArgb("#474747"),
			HorizontalOptions = LayoutOptions.StartAndExpand,
			VerticalOptions = LayoutOptions.Center,
			FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
		};
		pageNameLabel.SetBinding(Label.TextProperty, "PageName");
		Grid.SetColumn(pageNameLabel, 1);
		headerBar.Children.Add(pageNameLabel);
		headerBar.Children.Add(CreateHeaderIcon("powerOff.png", 3, "LogoutButtonCommand"));

		var header = new Grid
		{
			VerticalOptions = LayoutOptions.Fill,
			BackgroundColor = brandGreen,
			HorizontalOptions = LayoutOptions.FillAndExpand
		};
		header.Children.Add(headerBar);
		mainGrid.Children.Add(header);

		// Section heading
		var headingGrid = new Grid
		{
			BackgroundColor = Colors.White,
			VerticalOptions = LayoutOptions.FillAndExpand,
			ColumnSpacing = 0,
			RowSpacing = 0,
			HorizontalOptions = LayoutOptions.Fill,
			Margin = new Thickness(0, 0, 2, 0),
			ColumnDefinitions =
			{
				new ColumnDefinition(GridLength.Star),
				new ColumnDefinition(GridLength.Star)
			},
			RowDefinitions =
			{
				new RowDefinition(GridLength.Star),
				new RowDefinition(new GridLength(2))
			}
		};
		Grid.SetRow(headingGrid, 1);
		headingGrid.Children.Add(new Label
		{
			Margin = new Thickness(13, 0, 0, 0),
			Text = "Policy",
			HorizontalOptions = LayoutOptions.Start,
			TextColor = headingColor,
			FontSize = 14,
			VerticalOptions = LayoutOptions.Center,
			HorizontalTextAlignment = TextAlignment.Start
		});
		var commandViewLabel = new Label
		{
			Margin = new Thickness(0, 0, 20, 0),
			HorizontalOptions = LayoutOptions.End,
			FontAttributes = FontAttributes.Bold,
			TextColor = headingColor,
			VerticalOptions = LayoutOptions.Center,
			HorizontalTextAlignment = TextAlignment.End
		};
		commandViewLabel.SetBinding(Label.TextProperty, "CommandView");
		Grid.SetColumn(commandViewLabel, 1);
		headingGrid.Children.Add(commandViewLabel);
		var separator = new BoxView { BackgroundColor = Colors.LightGray };
		Grid.SetRow(separator, 1);
		Grid.SetColumnSpan(separator, 2);
		headingGrid.Children.Add(separator);
		mainGrid.Children.Add(headingGrid);

		// Policy list
		var policyList = new CollectionView
		{
			ItemTemplate = new DataTemplate(LoadDataTemplate)
		};
		Grid.SetRow(policyList, 2);
		policyList.SetBinding(ItemsView.ItemsSourceProperty, new Binding("HealthPolicies", BindingMode.TwoWay));
		mainGrid.Children.Add(policyList);

		var updateButton = new Button
		{
			Text = "UPDATE CLIENT DETAIL",
			VerticalOptions = LayoutOptions.End,
			Margin = new Thickness(0, 0, 0, 30),
			WidthRequest = 200,
			HeightRequest = 37,
			CornerRadius = 10,
			HorizontalOptions = LayoutOptions.Center,
			BackgroundColor = Color.FromArgb("#223D8E"),
			TextColor = Colors.White
		};
		Grid.SetRow(updateButton, 2);
		updateButton.SetBinding(Button.CommandProperty, "ProfileButtonCommand");
		updateButton.SetBinding(VisualElement.IsVisibleProperty, "IsComeFromPolicy");
		mainGrid.Children.Add(updateButton);

		// Footer
		var footer = new Grid
		{
			RowSpacing = 0,
			ColumnSpacing = 0,
			BackgroundColor = brandGreen,
			HorizontalOptions = LayoutOptions.FillAndExpand,
			VerticalOptions = LayoutOptions.FillAndExpand,
			Padding = new Thickness(0),
			ColumnDefinitions =
			{
				new ColumnDefinition(GridLength.Star),
				new ColumnDefinition(GridLength.Star),
				new ColumnDefinition(GridLength.Star),
				new ColumnDefinition(GridLength.Star)
			},
			RowDefinitions =
			{
				new RowDefinition(GridLength.Star),
				new RowDefinition(GridLength.Auto)
			}
		};
		Grid.SetRow(footer, 3);
		AddFooterItem(footer, 0, "Ic_Home", "Home", "Home");
		AddFooterItem(footer, 1, "Ic_Pharmacy", "PHARMACY", "PHARMACY");
		AddFooterItem(footer, 2, "Ic_Doctor", "DOCTORS", "DOCTORS");
		AddFooterItem(footer, 3, "IcFEmergency", "EMERGENCY", "EMERGENCY");
		mainGrid.Children.Add(footer);

		var alternateFooter = new Grid
		{
			IsVisible = false,
			BackgroundColor = Color.FromArgb("#0F2B7F"),
			ColumnDefinitions =
			{
				new ColumnDefinition(GridLength.Star),
				new ColumnDefinition(GridLength.Star),
				new ColumnDefinition(GridLength.Star),
				new ColumnDefinition(GridLength.Star)
			},
			RowDefinitions =
			{
				new RowDefinition(GridLength.Auto),
				new RowDefinition(GridLength.Auto)
			}
		};
		Grid.SetRow(alternateFooter, 3);
		AddFooterItem(alternateFooter, 0, "home.png", "Home", "Home");
		AddFooterItem(alternateFooter, 1, "garage_car.png", "GARAGES", "Garage");
		AddFooterItem(alternateFooter, 2, "Hospitals.png", "HOSPITALS", "Hospitals");
		AddFooterItem(alternateFooter, 3, "Escalation.png", "ESCLASIONS", "Escalation");
		mainGrid.Children.Add(alternateFooter);

		// Busy overlay
		var processingOverlay = new Grid
		{
			BackgroundColor = Colors.Black,
			Opacity = 0.5
		};
		processingOverlay.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsProcessing", BindingMode.TwoWay));
		var activityIndicator = new ActivityIndicator
		{
			VerticalOptions = LayoutOptions.CenterAndExpand,
			HorizontalOptions = LayoutOptions.CenterAndExpand,
			HeightRequest = 50,
			WidthRequest = 50,
			Color = brandGreen
		};
		Grid.SetRow(activityIndicator, 0);
		activityIndicator.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsProcessing", BindingMode.TwoWay));
		activityIndicator.SetBinding(ActivityIndicator.IsRunningProperty, new Binding("IsProcessing", BindingMode.TwoWay));
		processingOverlay.Children.Add(activityIndicator);

		var rootGrid = new Grid();
		rootGrid.Children.Add(mainGrid);
		rootGrid.Children.Add(processingOverlay);
		Content = rootGrid;
	}

	private object LoadDataTemplate()
	{
		var card = new Grid
		{
			Padding = new Thickness(10),
			ColumnSpacing = 10,
			ColumnDefinitions =
			{
				new ColumnDefinition(new GridLength(50)),
				new ColumnDefinition(GridLength.Star)
			},
			RowDefinitions =
			{
				new RowDefinition(GridLength.Auto),
				new RowDefinition(GridLength.Auto),
				new RowDefinition(GridLength.Auto)
			}
		};
		var icon = new Image
		{
			HorizontalOptions = LayoutOptions.Center,
			VerticalOptions = LayoutOptions.Center,
			WidthRequest = 40,
			HeightRequest = 40
		};
		// The converter maps the product name to the card's image source.
		icon.SetBinding(Image.SourceProperty, new Binding("Product_Nm", converter: (IValueConverter)Resources["ProducrConverter"]));
		Grid.SetRowSpan(icon, 3);
		card.Children.Add(icon);
		card.Children.Add(CreateCardLabel("Product_Nm", 0, FontAttributes.Bold));
		card.Children.Add(CreateCardLabel("Policy_No", 1, FontAttributes.None));
		card.Children.Add(CreateCardLabel("Period", 2, FontAttributes.None));

		var tap = new TapGestureRecognizer();
		// Inside a card the binding context is the policy item, so the command is read from the
		// page's binding context through Policylst instead.
		tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.PolicySelectedCommand", source: Policylst));
		// "." passes the tapped policy item itself as the command parameter.
		tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
		card.GestureRecognizers.Add(tap);

		return new Frame
		{
			BackgroundColor = Colors.White,
			Padding = new Thickness(0),
			HasShadow = true,
			Margin = new Thickness(10, 5),
			Content = card
		};
	}

	private static Label CreateCardLabel(string path, int row, FontAttributes attributes)
	{
		var label = new Label
		{
			TextColor = Color.FromArgb("#474e61"),
			FontAttributes = attributes,
			VerticalOptions = LayoutOptions.Center
		};
		label.SetBinding(Label.TextProperty, path);
		Grid.SetRow(label, row);
		Grid.SetColumn(label, 1);
		return label;
	}

	private Task SetResult(HealthPoliciesObj policy)
	{
		// Policy flow shows details for the one tapped policy. Otherwise the policy is left in
		// DataPasser for HealthClaimPage to pick up.
		if (ViewModel.IsComeFromPolicy)
			return Navigation.PushAsync(new PolicyDetails(new List<HealthPoliciesObj> { policy }));
		DataPasser.DataPassObject = policy;
		return ViewModel.OpenAsync(new HealthClaimPage());
	}

	private static Image CreateHeaderIcon(string source, int column, string commandPath)
	{
		var icon = new Image
		{
			HorizontalOptions = LayoutOptions.Center,
			VerticalOptions = LayoutOptions.Center,
			WidthRequest = 30,
			HeightRequest = 30,
			Source = ImageSource.FromFile(source),
			Aspect = Aspect.AspectFit
		};
		Grid.SetColumn(icon, column);
		icon.GestureRecognizers.Add(CreateTap(commandPath, null));
		return icon;
	}

	/// <summary>
	/// Icon goes in row 0 and caption in row 1 of the given column. Both trigger FooterCommand with
	/// the same parameter, so tapping either does the same thing.
	/// </summary>
	private static void AddFooterItem(Grid footer, int column, string iconSource, string text, string parameter)
	{
		var icon = new Image
		{
			HorizontalOptions = LayoutOptions.Center,
			VerticalOptions = LayoutOptions.Center,
			HeightRequest = 30,
			WidthRequest = 30,
			Margin = new Thickness(0, 8, 0, 0),
			Source = ImageSource.FromFile(iconSource),
			Aspect = Aspect.Fill
		};
		Grid.SetColumn(icon, column);
		icon.GestureRecognizers.Add(CreateTap("FooterCommand", parameter));
		footer.Children.Add(icon);

		var caption = new Label
		{
			Text = text,
			HorizontalOptions = LayoutOptions.Center,
			TextColor = Colors.White,
			VerticalOptions = LayoutOptions.Start,
			Margin = new Thickness(0, 0, 0, 5)
		};
		Grid.SetRow(caption, 1);
		Grid.SetColumn(caption, column);
		caption.GestureRecognizers.Add(CreateTap("FooterCommand", parameter));
		footer.Children.Add(caption);
	}

	private static TapGestureRecognizer CreateTap(string commandPath, string parameter)
	{
		var tap = new TapGestureRecognizer();
		tap.SetBinding(TapGestureRecognizer.CommandProperty, commandPath);
		// Header icons pass null, so they get no CommandParameter.
		if (parameter != null)
			tap.CommandParameter = parameter;
		return tap;
	}
}
