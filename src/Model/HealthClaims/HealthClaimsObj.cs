/*
 * Holds one claim row from the claims reply: vehicle fields, product, claim and loss types,
 * intermediary, intimation mode, status, estimated amount and client name. The same type fills
 * both the health and the motor claim lists. The list it lands in is chosen by the policy's
 * product, not by the claim.
 */
namespace Callevex.Model.HealthClaims
{
    /// <summary>
    /// A claim of a policy; the vehicle fields are empty on a health claim.
    /// </summary>
    public class HealthClaimsObj
    {
        public string Registration_No { get; set; }
        public string Registration_Location { get; set; }
        public string Chassis_No { get; set; }
        public string Engine_No { get; set; }
        public string Manufacturer_Nm { get; set; }
        public string Model_Nm { get; set; }
        public string Vehicle_Type { get; set; }
        public string Product_Nm { get; set; }
        public string ClaimType_Nm { get; set; }
        public string LossType_Nm { get; set; }
        public string Intermediary_Nm { get; set; }
        public string Intimation_Mode { get; set; }
        public string Status_Nm { get; set; }
        public int Estimated_Amt { get; set; }
        public string Loss_Nm { get; set; }
        public string Client_Nm { get; set; }
    }
}
