/*
 * Loads the Garage providers when its page is opened through OpenAsync; a failed call or a missing
 * list leaves Garage null. With no constructor of its own, it navigates through the app's
 * navigation page.
 */
using Callevex.Model.Doctor;
using Callevex.Services;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Callevex.ViewModel
{
    /// <summary>
    /// The network's garages.
    /// </summary>
    public partial class MotorGarageViewModel : BaseViewModel
    {
        [ObservableProperty]
        List<BulkCapitionProviderObj> garage;

        public override async Task LoadAsync()
        {
            var reply = await CallAsync(() => ApiService.PostAsync<RootDoctors>("providers", new { Provider_Type = "Garage" }));
            Garage = reply?.ResponseObj?.BulkCapitionProviderObj;
        }
    }
}
