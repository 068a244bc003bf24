/*
 * Draws a check box as three 25-unit images layered in one grid cell, with a title label in the
 * column beside them. The border image always shows. The checked background and the checkmark are
 * bound to IsChecked, so they appear only while it is true. A tap anywhere on the view flips
 * IsChecked.
 */
namespace Callevex.Controls
{
    /// <summary>
    /// A check box drawn from images, with its title beside it; a tap toggles IsChecked.
    /// </summary>
    public class CheckBox : ContentView
    {
        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create(nameof(Title), typeof(string), typeof(CheckBox));
        /// <summary>
        /// Defaults to false, so a new box shows only its border. Two-way mode lets a tap write the
        /// new state back to whatever the page binds here.
        /// </summary>
        public static readonly BindableProperty IsCheckedProperty =
            BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(CheckBox), false, BindingMode.TwoWay);
        public static readonly BindableProperty BorderImageSourceProperty =
            BindableProperty.Create(nameof(BorderImageSource), typeof(ImageSource), typeof(CheckBox));
        public static readonly BindableProperty CheckedBackgroundImageSourceProperty =
            BindableProperty.Create(nameof(CheckedBackgroundImageSource), typeof(ImageSource), typeof(CheckBox));
        public static readonly BindableProperty CheckmarkImageSourceProperty =
            BindableProperty.Create(nameof(CheckmarkImageSource), typeof(ImageSource), typeof(CheckBox));

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public bool IsChecked
        {
            get => (bool)GetValue(IsCheckedProperty);
            set => SetValue(IsCheckedProperty, value);
        }

        public ImageSource BorderImageSource
        {
            get => (ImageSource)GetValue(BorderImageSourceProperty);
            set => SetValue(BorderImageSourceProperty, value);
        }

        public ImageSource CheckedBackgroundImageSource
        {
            get => (ImageSource)GetValue(CheckedBackgroundImageSourceProperty);
            set => SetValue(CheckedBackgroundImageSourceProperty, value);
        }

        public ImageSource CheckmarkImageSource
        {
            get => (ImageSource)GetValue(CheckmarkImageSourceProperty);
            set => SetValue(CheckmarkImageSourceProperty, value);
        }

        public CheckBox()
        {
            // Column 0 is fixed at 25 to match the image size, so the title always starts at the
            // same offset. Column 1 sizes itself to the title.
            var grid = new Grid
            {
                ColumnSpacing = 5,
                ColumnDefinitions =
                {
                    new ColumnDefinition(new GridLength(25)),
                    new ColumnDefinition(GridLength.Auto)
                }
            };
            // All three images land in cell 0,0 and stack in the order they are added. The
            // checkmark is drawn over the checked background, which is drawn over the border.
            grid.Add(CreateImage(nameof(BorderImageSource), false));
            grid.Add(CreateImage(nameof(CheckedBackgroundImageSource), true));
            grid.Add(CreateImage(nameof(CheckmarkImageSource), true));

            var title = new Label { VerticalOptions = LayoutOptions.Center };
            title.SetBinding(Label.TextProperty, new Binding(nameof(Title), source: this));
            grid.Add(title, 1);

            // The recognizer sits on the whole view, so tapping the title also toggles the box.
            GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => IsChecked = !IsChecked) });
            Content = grid;
        }

        private Image CreateImage(string sourcePath, bool onlyWhenChecked)
        {
            var image = new Image { WidthRequest = 25, HeightRequest = 25 };
            // The binding uses this view as its source, so a page can set or change the image
            // after construction and the image follows.
            image.SetBinding(Image.SourceProperty, new Binding(sourcePath, source: this));
            if (onlyWhenChecked)
                image.SetBinding(IsVisibleProperty, new Binding(nameof(IsChecked), source: this));
            return image;
        }
    }
}
