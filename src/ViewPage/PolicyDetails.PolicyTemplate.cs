/*
 * Policy list page: the constructor hands the page and its policies to a PolicyDetailsViewModel as
 * binding context. CreatePolicyTemplate gives a DataTemplate that builds one card per policy, with
 * a header, a separator, eleven caption/value rows bound to the policy item and an upload button.
 * Tapping the card runs MemberDetailCommand with Policy_Id, and the button runs UploadDocCommand
 * with Policy_No; both commands are taken from Policy's BindingContext.
 */
using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

using Callevex.Model.policy;
using Callevex.ViewModel;

namespace Callevex.ViewPage;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PolicyDetails : ContentPage
{
	public PolicyDetails(List<HealthPoliciesObj> policies)
	{
		InitializeComponent();

		BindingContext = new PolicyDetailsViewModel(this, policies);
	}

	private DataTemplate CreatePolicyTemplate()
	{
		// The factory runs once per item, so each card gets its own controls and bindings.
		return new DataTemplate(() =>
		{
			var card = new Frame
			{
				BackgroundColor = Colors.White,
				Padding = new Thickness(0),
				HasShadow = true,
				Margin = new Thickness(5)
			};

			var grid = new Grid
			{
				Margin = new Thickness(15, 0),
				VerticalOptions = LayoutOptions.CenterAndExpand,
				ColumnSpacing = 0,
				RowSpacing = 10
			};
			// Row 0 is the header (50), row 1 the separator (1), then 13 Auto rows: fields use
			// rows 2–12 and the button row 13.
			grid.RowDefinitions.Add(new RowDefinition(new GridLength(50)));
			grid.RowDefinitions.Add(new RowDefinition(new GridLength(1)));
			for (int i = 0; i < 13; i++)
			{
				grid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
			}
			// A 2:3 star split, e.g. a 300-wide grid gives captions 120 and values 180.
			grid.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(2, GridUnitType.Star)));
			grid.ColumnDefinitions.Add(new ColumnDefinition(new GridLength(3, GridUnitType.Star)));

			var tap = new TapGestureRecognizer();
			// The card's own context is the policy item, so the command is reached through
			// Policy's BindingContext while the parameter reads the item's Policy_Id.
			tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.MemberDetailCommand", source: Policy));
			tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("Policy_Id"));
			grid.GestureRecognizers.Add(tap);

			var title = new Label
			{
				Style = FindStyle("policydetailLabel"),
				Text = "Policy Details",
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalTextAlignment = TextAlignment.Start
			};
			grid.Add(title, 0, 0);

			var memberLink = new Label
			{
				Text = "View Member Detail",
				HorizontalOptions = LayoutOptions.End,
				Margin = new Thickness(0, 0, 5, 0),
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalTextAlignment = TextAlignment.End
			};
			grid.Add(memberLink, 1, 0);

			var separator = new BoxView
			{
				HeightRequest = 1,
				VerticalOptions = LayoutOptions.End,
				BackgroundColor = Colors.LightGray
			};
			Grid.SetColumnSpan(separator, 2);
			grid.Add(separator, 0, 1);

			AddField(grid, 2, "Client Name", new Binding("Full_Nm"));

			var policyNo = AddField(grid, 3, "Policy No", new Binding("Policy_No"));
			policyNo.MaxLines = 2;
			policyNo.HorizontalTextAlignment = TextAlignment.Start;

			AddField(grid, 4, "Policy Period", new Binding("Period"));
			AddField(grid, 5, "Plan", new Binding("Product_Nm", BindingMode.OneWay));
			// "d" formats an integer as plain digits, e.g. 1500 as "1500", and a date as a short
			// date.
			AddField(grid, 6, "Premium", new Binding("Premium", stringFormat: "{0:d}"));

			var address = AddField(grid, 7, "Address", new Binding("Address"));
			address.MaxLines = 3;
			address.HorizontalTextAlignment = TextAlignment.Start;

			AddField(grid, 8, "City", new Binding("City_Nm"));
			AddField(grid, 9, "State", new Binding("State_Nm"));
			AddField(grid, 10, "Zip", new Binding("Pin_Zip"));
			AddField(grid, 11, "Email Id", new Binding("Email1"));
			AddField(grid, 12, "Mobile", new Binding("Mobile1"));

			var uploadButton = new Button
			{
				BackgroundColor = Color.FromRgb(0, 175, 122),
				TextColor = Colors.White,
				HorizontalOptions = LayoutOptions.Center,
				TextTransform = TextTransform.None,
				Text = "Upload doc",
				HeightRequest = 40,
				Padding = new Thickness(20, 0),
				FontAttributes = FontAttributes.Bold,
				FontSize = 18
			};
			uploadButton.SetBinding(Button.CommandProperty, new Binding("BindingContext.UploadDocCommand", source: Policy));
			uploadButton.SetBinding(Button.CommandParameterProperty, new Binding("Policy_No"));
			grid.Add(uploadButton, 1, 13);

			card.Content = grid;
			return card;
		});
	}

	/// <summary>
	/// Returns the value label so callers can adjust it, as the Policy No and Address rows do.
	/// </summary>
	private static Label AddField(Grid grid, int row, string caption, BindingBase binding)
	{
		var captionLabel = new Label
		{
			Text = caption,
			HorizontalOptions = LayoutOptions.Start,
			VerticalOptions = LayoutOptions.CenterAndExpand,
			HorizontalTextAlignment = TextAlignment.Center
		};
		grid.Add(captionLabel, 0, row);

		var valueLabel = new Label
		{
			HorizontalOptions = LayoutOptions.Start,
			VerticalOptions = LayoutOptions.CenterAndExpand,
			HorizontalTextAlignment = TextAlignment.Center
		};
		valueLabel.SetBinding(Label.TextProperty, binding);
		grid.Add(valueLabel, 1, row);

		return valueLabel;
	}

	private Style FindStyle(string key)
	{
		// Page resources are searched first, then the application's, so a page key overrides an
		// app key of the same name.
		if (Resources.TryGetValue(key, out var value)
			|| (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value)))
		{
			return value as Style;
		}

		return null;
	}
}
