/*
 * Holds the entity list handed over at login and opens the policy list for a chosen entity, in
 * policy mode or claims mode. Both modes share one path: the entity goes into DataPasser, and the
 * page gets a PolicyViewModel whose IsComeFromPolicy flag sets the action caption.
 */
using Callevex.Model.Account;
using Callevex.ViewPage;
using CommunityToolkit.Mvvm.Input;

namespace Callevex.ViewModel
{
    /// <summary>
    /// Home: the insurer entities the login reply lists, each opening its policies or its claims.
    /// </summary>
    public partial class CustomerHomeViewModel : BaseViewModel
    {
        public List<EntityCredentialObj> Entities { get; }

        /// <summary>
        /// No navigation is passed here, so every page this opens is pushed onto the app's own
        /// navigation page.
        /// </summary>
        public CustomerHomeViewModel(List<EntityCredentialObj> entities)
        {
            Entities = entities;
        }

        [RelayCommand]
        Task Policy(EntityCredentialObj entity)
        {
            return OpenPolicyListAsync(entity, true);
        }

        [RelayCommand]
        Task Claims(EntityCredentialObj entity)
        {
            return OpenPolicyListAsync(entity, false);
        }

        [RelayCommand]
        Task Garage()
        {
            return OpenAsync(new MotorGaragePage());
        }

        private Task OpenPolicyListAsync(EntityCredentialObj entity, bool isComeFromPolicy)
        {
            DataPasser.DataPassObject = entity;
            return OpenAsync(new PolicyListPage(new PolicyViewModel { IsComeFromPolicy = isComeFromPolicy }));
        }
    }
}
