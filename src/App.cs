using Callevex.ViewPage;

namespace Callevex
{
    public class App : Application
    {
        /// <summary>
        /// This build's version; the server's ForceUpdate.VersionCode above it refuses login.
        /// </summary>
        public const int VersionCode = 1;

        protected override Window CreateWindow(IActivationState activationState)
        {
            return new Window(new NavigationPage(new LoginPage()));
        }
    }
}
