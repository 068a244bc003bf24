/*
 * Turns the footer item left in DataPasser into a provider type, builds the heading and the name
 * caption from it, and loads providers of that type. PHARMACY maps to Pharmacy and DOCTORS to
 * Doctor. Anything else, including EMERGENCY and Hospitals, maps to Hospital; for example, DOCTORS
 * gives the heading "Doctor Details".
 */
using Callevex.Model.Doctor;
using Callevex.Services;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Callevex.ViewModel
{
    /// <summary>
    /// Network providers of one type; DataPasser holds the footer item that asked for them.
    /// </summary>
    public partial class HospitalsViewModel : BaseViewModel
    {
        private readonly string providerType;

        public string Heading { get; }
        public string txtName { get; }
        public string txtOperatingHours => "Operating Hours";

        [ObservableProperty]
        List<BulkCapitionProviderObj> hospital;

        [ObservableProperty]
        bool isListVisible;

        public HospitalsViewModel(INavigation navigation) : base(navigation)
        {
            providerType = (string)DataPasser.DataPassObject switch
            {
                "PHARMACY" => "Pharmacy",
                "DOCTORS" => "Doctor",
                _ => "Hospital"
            };
            Heading = providerType + " Details";
            txtName = providerType + " Name";
        }

        public override async Task LoadAsync()
        {
            var reply = await CallAsync(() => ApiService.PostAsync<RootDoctors>("providers", new { Provider_Type = providerType }));
            Hospital = reply?.ResponseObj?.BulkCapitionProviderObj;
            // A failed call or a missing list leaves Hospital null. The comparison is then false,
            // so the list stays hidden.
            IsListVisible = Hospital?.Count > 0;
        }
    }
}
