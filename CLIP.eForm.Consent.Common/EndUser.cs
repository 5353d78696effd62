namespace CLIP.eForm.Consent.Common
{
    /// <summary>
    /// The user who writes the consent (the login user or the one the host names).
    /// </summary>
    public class EndUser
    {
        public string UserNo { get; set; }
        public string UserName { get; set; }
        public string DeptCode { get; set; }
        public string DeptName { get; set; }
        public string HosType { get; set; }
        public string UserTelNo { get; set; }
        public string JobKindCd { get; set; }
        public string JobKindNm { get; set; }
        public string IOFlag { get; set; }
        /// <summary>Support department and its exam rooms ('A','B') picked in SetSupportDeptsForm.</summary>
        public string supportDeptcd { get; set; }
        public string supportBaseCd { get; set; }
    }
}
