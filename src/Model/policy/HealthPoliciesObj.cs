using System.Collections.Generic;

namespace Callevex.Model.policy
{
    /// <summary>
    /// A health or motor policy; the vehicle fields are empty on a health policy.
    /// </summary>
    public class HealthPoliciesObj
    {
        public int Policy_Id { get; set; }
        public string Policy_No { get; set; }
        public string Full_Nm { get; set; }
        public string Period { get; set; }
        public string Product_Nm { get; set; }
        public int Premium { get; set; }
        public string Address { get; set; }
        public string City_Nm { get; set; }
        public string State_Nm { get; set; }
        public string Pin_Zip { get; set; }
        public string Email1 { get; set; }
        public string Mobile1 { get; set; }
        public string Registration_No { get; set; }
        public string Registration_Location { get; set; }
        public string Chassis_No { get; set; }
        public string Engine_No { get; set; }
        public string Manufacturer_Nm { get; set; }
        public string Model_Nm { get; set; }
        public string Vehicle_Type { get; set; }
        public int Total_IDV { get; set; }
        public List<HealthRiskDtlObj> HealthRiskDtl { get; set; }

        /// <summary>
        /// A policy is motor when its product name says so; every other policy is health.
        /// </summary>
        public static bool IsMotorProduct(string productName)
        {
            return productName != null && productName.Contains("Motor");
        }
    }
}
