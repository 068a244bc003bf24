using Callevex.Services;

namespace Callevex
{
    public static class MauiProgram
    {
        public static MauiApp CreateMauiApp()
        {
            ApiService.BaseAddress = Environment.GetEnvironmentVariable("CALLEVEX_API_URL") ?? "http://localhost:5080/";
            var builder = MauiApp.CreateBuilder();
            builder.UseMauiApp<App>();
            return builder.Build();
        }
    }
}
