// Stand-in for the phone: a console program doing the platform's part for the app on plain net10.0.
// It starts the app through MauiProgram.CreateMauiApp(), prints each screen as text and takes, on its
// input, `type <placeholder> = <text>`, `tap <text>` (`tap <text> #2` for its second match), `back`, the answer to a two-button alert and the
// path of a picked file. It renders nothing; it is not part of the app.
using System.Collections;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Storage;

namespace Callevex.Host;

public class PhoneHost : IPlatformApplication, IFilePicker, IFontNamedSizeService
{
    private readonly TextReader input;
    private readonly TextWriter output;
    private NavigationPage navigationPage;

    public PhoneHost(TextReader input, TextWriter output)
    {
        this.input = input;
        this.output = output;
    }

    public IServiceProvider Services { get; private set; }

    public IApplication Application { get; private set; }

    public static Task Main()
    {
        return new PhoneHost(Console.In, Console.Out).RunAsync();
    }

    /// <summary>
    /// Starts the app, then runs each input line as one step and prints the screen after it.
    /// </summary>
    public async Task RunAsync()
    {
        DispatcherProvider.SetCurrent(new InlineDispatcher());
        DependencyService.RegisterSingleton<IFontNamedSizeService>(this);
        IPlatformApplication.Current = this;
        Services = MauiProgram.CreateMauiApp().Services;
        Application = Services.GetRequiredService<IApplication>();

        var platformServices = new ServiceCollection()
            .AddKeyedSingleton<Func<Page, AlertArguments, Task<bool>>>("Microsoft.Maui.Controls.DisplayAlert", ShowAlert)
            .AddSingleton<IFilePicker>(this)
            .BuildServiceProvider();
        var context = new MauiContext(platformServices);
        var window = (Window)Application.CreateWindow(new ActivationState(context));
        window.Handler = new WindowHandler(context);
        navigationPage = (NavigationPage)window.Page;
        navigationPage.Handler = new PageHandler(context);

        Print();
        string line;
        while ((line = input.ReadLine()) != null)
        {
            output.WriteLine("> " + line);
            await StepAsync(line.Trim());
            Print();
        }
    }

    private async Task StepAsync(string line)
    {
        if (line == "back")
        {
            if (navigationPage.Navigation.NavigationStack.Count > 1)
                await navigationPage.PopAsync();
        }
        else if (line.StartsWith("type ") && line.Contains(" ="))
        {
            var placeholder = line[5..line.IndexOf(" =")].Trim();
            var entry = Shown().Select(shown => shown.Element).OfType<Entry>().FirstOrDefault(e => e.Placeholder?.Trim() == placeholder);
            if (entry == null)
                output.WriteLine("no entry: " + placeholder);
            else
                entry.Text = line[(line.IndexOf(" =") + 2)..].TrimStart();
        }
        else if (line.StartsWith("tap "))
        {
            var name = line[4..].Trim();
            var hash = name.LastIndexOf(" #");
            if (hash > 0 && int.TryParse(name[(hash + 2)..], out var nth))
                name = name[..hash];
            else
                nth = 1;
            var shown = Shown().Where(s => s.Name == name && s.Command != null).Skip(nth - 1).FirstOrDefault();
            if (shown == null)
                output.WriteLine("nothing to tap: " + name);
            else if (!shown.Command.CanExecute(shown.Parameter))
                output.WriteLine("disabled: " + name);
            else
            {
                shown.Command.Execute(shown.Parameter);
                if (shown.Command is IAsyncRelayCommand command && command.ExecutionTask != null)
                    await command.ExecutionTask;
            }
        }
        else if (line.Length > 0)
            output.WriteLine("unknown step; use: type <placeholder> = <text> | tap <text> [#n] | back");
    }

    private void Print()
    {
        var page = navigationPage.CurrentPage;
        output.WriteLine($"=== {page.GetType().Name} ===");
        foreach (var shown in Shown())
            output.WriteLine(new string(' ', 2 * shown.Depth) + shown.Line + (shown.Command != null && shown.Element is not Button ? " [tap]" : ""));
    }

    private List<ShownElement> Shown()
    {
        var shown = new List<ShownElement>();
        Walk(navigationPage.CurrentPage, 0, null, shown);
        return shown;
    }

    /// <summary>
    /// What a phone would show of an element and its children: visible text, entries, buttons,
    /// check boxes and tappable images, list rows made through their ItemTemplate.
    /// </summary>
    private static void Walk(Element element, int depth, TapGestureRecognizer tap, List<ShownElement> shown)
    {
        if (element is VisualElement visual && !visual.IsVisible)
            return;
        if (element is View view)
            tap = view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault() ?? tap;
        switch (element)
        {
            case Controls.CheckBox box:
                shown.Add(new ShownElement(depth, $"checkbox [{(box.IsChecked ? "x" : " ")}] {box.Title}", box.Title, box, tap?.Command, tap?.CommandParameter));
                return;
            case Label label:
                if (!string.IsNullOrEmpty(label.Text))
                    shown.Add(new ShownElement(depth, label.Text, label.Text, label, tap?.Command, tap?.CommandParameter));
                return;
            case Entry entry:
                var text = entry.IsPassword ? new string('*', entry.Text?.Length ?? 0) : entry.Text;
                shown.Add(new ShownElement(depth, $"entry {entry.Placeholder?.Trim()} = {text}", null, entry, null, null));
                return;
            case Button button:
                shown.Add(new ShownElement(depth, "button " + button.Text, button.Text, button, button.Command, button.CommandParameter));
                return;
            case Image image:
                var file = (image.Source as FileImageSource)?.File;
                if (tap != null)
                    shown.Add(new ShownElement(depth, "image " + file, file, image, tap.Command, tap.CommandParameter));
                return;
            case ItemsView list:
                WalkRows(list, list.ItemsSource, list.ItemTemplate, depth, shown);
                return;
            case ListView list:
                WalkRows(list, list.ItemsSource, list.ItemTemplate, depth, shown);
                return;
        }
        foreach (var child in ((IVisualTreeElement)element).GetVisualChildren().OfType<Element>())
            Walk(child, depth, tap, shown);
    }

    private static void WalkRows(Element list, IEnumerable items, DataTemplate template, int depth, List<ShownElement> shown)
    {
        var number = 0;
        foreach (var item in items ?? Array.Empty<object>())
        {
            shown.Add(new ShownElement(depth, $"row {++number}", null, list, null, null));
            var content = template.CreateContent();
            // as on the phone: a ListView's template makes a ViewCell, a CollectionView's a View
            var row = list is ListView ? ((ViewCell)content).View : (View)content;
            row.BindingContext = item;
            row.Parent = list;
            Walk(row, depth + 1, null, shown);
        }
    }

    private Task<bool> ShowAlert(Page page, AlertArguments alert)
    {
        // An alert with no accept button returns false at once, without waiting to be dismissed as
        // on a device.
        if (alert.Accept == null)
        {
            output.WriteLine($"ALERT {alert.Title}: {alert.Message}");
            return Task.FromResult(false);
        }
        output.WriteLine($"ALERT {alert.Title}: {alert.Message} ({alert.Accept}/{alert.Cancel})");
        var answer = input.ReadLine();
        output.WriteLine("> " + answer);
        return Task.FromResult(string.Equals(answer?.Trim(), alert.Accept, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// Ignores options, so file types and title have no effect here, unlike MAUI's picker; the path
    /// is read from input, and a missing file gives null.
    /// </summary>
    public Task<FileResult> PickAsync(PickOptions options = null)
    {
        output.WriteLine("PICK FILE: a path, or an empty line to cancel");
        var path = input.ReadLine()?.Trim();
        output.WriteLine("> " + path);
        if (!string.IsNullOrEmpty(path) && !File.Exists(path))
            output.WriteLine("no such file: " + path);
        return Task.FromResult(File.Exists(path) ? new FileResult(Path.GetFullPath(path)) : null);
    }

    public Task<IEnumerable<FileResult>> PickMultipleAsync(PickOptions options = null)
    {
        // Throws where MAUI's picker returns the picked files.
        throw new NotSupportedException();
    }

    public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
    {
        // Fixed sizes that ignore the element type and useOldSizes, where MAUI's platform services
        // can give sizes that vary by platform.
        return size switch
        {
            NamedSize.Micro => 10,
            NamedSize.Small or NamedSize.Caption => 12,
            NamedSize.Medium or NamedSize.Body or NamedSize.Subtitle => 16,
            NamedSize.Large or NamedSize.Title => 20,
            _ => 14
        };
    }

    private record ShownElement(int Depth, string Line, string Name, Element Element, ICommand Command, object Parameter);

    /// <summary>
    /// The window's bare handler: it only carries the platform's services.
    /// </summary>
    private class WindowHandler : ElementHandler<IWindow, object>
    {
        public WindowHandler(IMauiContext context) : base(new PropertyMapper<IWindow, WindowHandler>())
        {
            SetMauiContext(context);
        }

        /// <summary>
        /// Creates a bare object where a MAUI platform handler creates a native window.
        /// </summary>
        protected override object CreatePlatformElement()
        {
            return new object();
        }
    }

    /// <summary>
    /// A page's bare handler; on a navigation page it completes each navigation at once and gives
    /// every page of the new stack its own handler.
    /// </summary>
    private class PageHandler : ViewHandler<IView, object>
    {
        private static readonly CommandMapper<IView, PageHandler> Commands = new()
        {
            ["RequestNavigation"] = (handler, view, request) => handler.Navigate((IStackNavigation)view, (NavigationRequest)request)
        };

        public PageHandler(IMauiContext context) : base(new PropertyMapper<IView, PageHandler>(), Commands)
        {
            SetMauiContext(context);
        }

        protected override object CreatePlatformView()
        {
            return new object();
        }

        private void Navigate(IStackNavigation navigation, NavigationRequest request)
        {
            foreach (var page in request.NavigationStack.OfType<Page>().Where(page => page.Handler == null))
                page.Handler = new PageHandler(MauiContext);
            // Navigation is marked finished at once, with no platform transition as MAUI's
            // navigation handler runs.
            navigation.NavigationFinished(request.NavigationStack);
        }
    }

    /// <summary>
    /// The one thread of this host is the UI thread: work is run where it is asked for.
    /// </summary>
    private class InlineDispatcher : IDispatcherProvider, IDispatcher
    {
        /// <summary>
        /// Always false, where MAUI's dispatcher reports true on threads other than the UI thread.
        /// </summary>
        public bool IsDispatchRequired => false;

        public IDispatcher GetForCurrentThread()
        {
            return this;
        }

        public bool Dispatch(Action action)
        {
            // Runs the action synchronously on the calling thread instead of queuing it on the UI
            // thread.
            action();
            return true;
        }

        public bool DispatchDelayed(TimeSpan delay, Action action)
        {
            // The action runs on a thread-pool thread after the delay, not on the UI thread as in
            // MAUI.
            Task.Delay(delay).ContinueWith(_ => action());
            return true;
        }

        public IDispatcherTimer CreateTimer()
        {
            // Throws where MAUI returns a dispatcher timer.
            throw new NotSupportedException();
        }
    }
}
