using Callevex.Model.Account;
using Callevex.Services;
using Callevex.ViewPage;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Newtonsoft.Json;

namespace Callevex.ViewModel
{
    /// <summary>
    /// What every screen shares: the busy flag, alerts, server calls, opening a page, and the
    /// header and footer commands.
    /// </summary>
    public partial class BaseViewModel : ObservableObject
    {
        /// <summary>
        /// The logged-in client; kept in memory only, null once logged out.
        /// </summary>
        protected static string ClientCode { get; set; }

        private readonly INavigation navigation;

        [ObservableProperty]
        bool isProcessing;

        public BaseViewModel(INavigation navigation = null)
        {
            this.navigation = navigation;
        }

        protected INavigation Navigation => navigation ?? AppNavigation;

        /// <summary>
        /// The app's own navigation page; it stays valid after the page of this view model is gone.
        /// </summary>
        private static INavigation AppNavigation => Application.Current.Windows[0].Page.Navigation;

        protected Task AlertAsync(string message)
        {
            return Navigation.NavigationStack[^1].DisplayAlertAsync("Callevex", message, "OK");
        }

        /// <summary>
        /// Runs a server call; its refusal or a missing server is shown as an alert and gives null.
        /// </summary>
        protected async Task<T> CallAsync<T>(Func<Task<T>> call) where T : class
        {
            string error;
            IsProcessing = true;
            try
            {
                return await call();
            }
            catch (ApiException e)
            {
                error = e.Message;
            }
            catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException || e is JsonException)
            {
                error = "The server cannot be reached. Please try again later.";
            }
            finally
            {
                IsProcessing = false;
            }
            await AlertAsync(error);
            return null;
        }

        /// <summary>
        /// Shows a page, then lets its view model load what it shows.
        /// </summary>
        public async Task OpenAsync(Page page)
        {
            await Navigation.PushAsync(page);
            await ((BaseViewModel)page.BindingContext).LoadAsync();
        }

        public virtual Task LoadAsync()
        {
            return Task.CompletedTask;
        }

        [RelayCommand]
        Task Back()
        {
            return Navigation.PopAsync();
        }

        [RelayCommand]
        async Task Notification()
        {
            var reply = await CallAsync(() => ApiService.PostAsync<RootObject>("notifications", new { User_Nm = ClientCode }));
            var notifications = reply?.ResponseObj?.Notifications;
            if (reply != null)
                await AlertAsync(notifications?.Count > 0 ? string.Join("\n", notifications) : "No new notifications");
        }

        [RelayCommand]
        async Task LogoutButton()
        {
            if (!await Navigation.NavigationStack[^1].DisplayAlertAsync("Logout", "Do you want to logout?", "Yes", "No"))
                return;
            ClientCode = null;
            await Navigation.PopToRootAsync();
        }

        [RelayCommand]
        async Task Footer(string item)
        {
            switch (item)
            {
                case "Home":
                    while (AppNavigation.NavigationStack[^1] is not CustomerHomePage)
                        await AppNavigation.PopAsync();
                    break;
                case "PHARMACY":
                case "DOCTORS":
                case "EMERGENCY":
                case "Hospitals":
                    DataPasser.DataPassObject = item;
                    await OpenAsync(new HospitalsPage());
                    break;
                case "Garage":
                    await OpenAsync(new MotorGaragePage());
                    break;
            }
        }
    }
}
