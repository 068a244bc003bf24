using Callevex.Services;
using Microsoft.Maui.Storage;

namespace Callevex
{
    public static class MauiProgram
    {
        public static MauiApp CreateMauiApp()
        {
            ApiService.BaseAddress = Environment.GetEnvironmentVariable("CALLEVEX_API_URL") ?? "http://localhost:5080/";
            var builder = MauiApp.CreateBuilder();
            builder.UseMauiApp<App>();
            // the phone's own picker, which Upload doc takes from the app's services
            builder.Services.AddSingleton(FilePicker.Default);
            return builder.Build();
        }
    }
}
