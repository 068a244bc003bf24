namespace Callevex.Model.policy
{
    /// <summary>
    /// A member insured by a health policy, with the cover it holds.
    /// </summary>
    public class HealthRiskDtlObj
    {
        public string Member_Nm { get; set; }
        public string Relation_Nm { get; set; }
        public int Age { get; set; }
        public string Cover_Nm { get; set; }
        public int Cover_Limit { get; set; }
        public int Balance_Limit { get; set; }
    }
}
