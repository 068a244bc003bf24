/*
 * Describes one app contact; the toolkit's source generator turns each marked field into a public
 * property that raises change notifications, so bound views refresh.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Callevex.Model.AppContact
{
    public partial class AppContactsObj: ObservableObject
    {
        [ObservableProperty]
        int id;
        [ObservableProperty]
        string department_Nm;
        [ObservableProperty]
        string contact_Person_Nm;
        [ObservableProperty]
        string contact_No;
        [ObservableProperty]
        string email_id;
        /// <summary>
        /// Nullable, so a missing value stays null instead of becoming zero.
        /// </summary>
        [ObservableProperty]
        int? actv_Ind;    
    }
}
