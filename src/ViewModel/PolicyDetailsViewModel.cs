/*
 * Shows the policies a page hands in. All of them are classed as motor or health by the first
 * policy's product name, and only the matching list is filled. Picking a policy by id puts it in
 * DataPasser and opens the member page. Uploading asks the phone's file picker for a file and
 * posts it under the policy number.
 */
using Callevex.Model.policy;
using Callevex.Services;
using Callevex.ViewPage;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Storage;

namespace Callevex.ViewModel
{
    /// <summary>
    /// One policy: a health policy shows its card, a motor policy its vehicle.
    /// </summary>
    public partial class PolicyDetailsViewModel : BaseViewModel
    {
        private readonly Page page;

        public bool IsMotor { get; }
        public bool IsHealth => !IsMotor;
        public List<HealthPoliciesObj> HealthPolicies { get; }
        public List<HealthPoliciesObj> MotorRiskDtl { get; }

        public PolicyDetailsViewModel(Page page, List<HealthPoliciesObj> policies) : base(page.Navigation)
        {
            this.page = page;
            // The list must hold at least one policy; indexing an empty list throws here.
            IsMotor = HealthPoliciesObj.IsMotorProduct(policies[0].Product_Nm);
            if (IsMotor)
                MotorRiskDtl = policies;
            else
                HealthPolicies = policies;
        }

        [RelayCommand]
        Task MemberDetail(int policyId)
        {
            // Whichever list was filled is searched. An id that is not in it makes First throw.
            DataPasser.DataPassObject = (HealthPolicies ?? MotorRiskDtl).First(policy => policy.Policy_Id == policyId);
            return OpenAsync(new MemberDetail());
        }

        [RelayCommand]
        async Task UploadDoc(string policyNo)
        {
            var file = await page.Handler.MauiContext.Services.GetService<IFilePicker>().PickAsync();
            if (file == null)
                return;
            // The stream stays open until the upload call finishes, because the using block ends
            // with the method.
            using var stream = File.OpenRead(file.FullPath);
            if (await CallAsync(() => ApiService.UploadAsync<HealthRootObject>("upload", policyNo, stream, file.FileName)) != null)
                await AlertAsync("Document uploaded.");
        }
    }
}
