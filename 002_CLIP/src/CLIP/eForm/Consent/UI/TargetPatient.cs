
/*
 * Holds patient details as a flat set of public properties: patient fields such as code, name,
 * address and phone; the visit's date, department, diagnosis and attending doctor; ward and room;
 * an order number; the Ex_ series; and operation and anesthesia staff fields. Every value except
 * OrderNo is a string, and nothing here parses, validates or links them, so callers fill and read
 * the properties directly. The constructor gives every field a defined starting value, so a new
 * instance can be read before anything is assigned.
 */
namespace CLIP.eForm.Consent.UI
{
    /// <summary>
    /// 이 클래스에서 환자 필드 정보를 생성한다.
    /// </summary>
    public class TargetPatient
    {
        /// <summary>
        /// All properties are mutable auto-properties with public setters, so any value can be
        /// replaced at any time, including with null.
        /// </summary>
        public string PatientCode { get; set; }
        public string PatientName { get; set; }
        public string PatientSexAge { get; set; }
        public string PatientJuminNo { get; set; }
        public string PatientJuminNoOrg { get; set; }
        public string HosType { get; set; }
        public string VisitType { get; set; }
        public string PatientAddr { get; set; }
        public string PatientTelNo { get; set; }
        public string cretno { get; set; }
        public string Dschdd { get; set; }
        public string clnDate { get; set; }         // 진료일(YYYYMMDD)
        public string clnDeptCode { get; set; }     // 진료과코드
        public string clnDeptName { get; set; }     // 진료과명
        public string clnDxCd { get; set; }         // 상병코드
        public string clnDxNm { get; set; }         // 상병명(한글)
        public string MainDrId { get; set; }        // 주치의사번
        public string MainDrNm { get; set; }        // 주치의명
        public string Ward { get; set; }            // 병동
        public string RoomNo { get; set; }          // 병실
        /// <summary>
        /// OrderNo is the only numeric field, and the constructor starts it at -1 rather than the
        /// int default of 0, so 0 stays usable as an assigned value.
        /// </summary>
        public int OrderNo { get; set; }
        public string OPdeptCode { get; set; }
        public string OPdeptName { get; set; }
        public string OPdrId { get; set; }
        public string OPdrNm { get; set; }
        public string Insukind { get; set; }
        public string Ex_bp { get; set; }
        public string Ex_dm { get; set; }
        public string Ex_heart { get; set; }
        public string Ex_kidney { get; set; }
        public string Ex_respiration { get; set; }
        public string Ex_hx { get; set; }
        public string Ex_allergy { get; set; }
        public string Ex_drug { get; set; }
        public string Ex_smoking { get; set; }
        public string Ex_idio { get; set; }
        public string Ex_nacrotics { get; set; }
        public string Ex_airway { get; set; }
        public string Ex_hemorrhage { get; set; }
        public string Ex_status_etc { get; set; }
        public string OpCnfmDate { get; set; }
        public string PerfDrName { get; set; }
        public string PerfDrFlag { get; set; }
        public string PerfDrDept { get; set; }
        public string OpDiagName { get; set; }
        public string OpName { get; set; }
        /// <summary>
        /// Anesthesia staff come in three fixed slots, each a name, flag and department triple, and
        /// a slot that is never filled keeps the empty strings set in the constructor.
        /// </summary>
        public string AnstDrName1 { get; set; }
        public string AnstDrFlag1 { get; set; }
        public string AnstDeptName1 { get; set; }
        public string AnstDrName2 { get; set; }
        public string AnstDrFlag2 { get; set; }
        public string AnstDeptName2 { get; set; }
        public string AnstDrName3 { get; set; }
        public string AnstDrFlag3 { get; set; }
        public string AnstDeptName3 { get; set; }
        public string OpRsrvNo { get; set; }


        /// <summary>
        /// Sets every string property to the empty string instead of leaving it null, so code
        /// reading a fresh instance can concatenate or compare values without null checks.
        /// </summary>
        public TargetPatient()
        {
            PatientCode = "";
            PatientName = "";
            PatientSexAge = "";
            PatientJuminNo = "";
            PatientJuminNoOrg = "";
            HosType = "";
            VisitType = "";
            PatientAddr = "";
            PatientTelNo = "";
            cretno = "";
            Dschdd = "";
            clnDate = "";
            clnDeptCode = "";
            clnDeptName = "";
            clnDxCd = "";
            clnDxNm = "";
            MainDrId = "";
            MainDrNm = "";
            Ward = "";
            RoomNo = "";
            // The -1 marks an order number not yet assigned, and a check such as OrderNo < 0
            // separates it from any non-negative order number.
            OrderNo = -1;
            OPdeptCode = "";
            OPdeptName = "";
            OPdrId = "";
            OPdrNm = "";
            Insukind = "";
            Ex_bp = "";
            Ex_dm = "";
            Ex_heart = "";
            Ex_kidney = "";
            Ex_respiration = "";
            Ex_hx = "";
            Ex_allergy = "";
            Ex_drug = "";
            Ex_smoking = "";
            Ex_idio = "";
            Ex_nacrotics = "";
            Ex_airway = "";
            Ex_hemorrhage = "";
            Ex_status_etc = "";
            OpCnfmDate = "";
            PerfDrName = "";
            PerfDrFlag = "";
            PerfDrDept = "";
            OpDiagName = "";
            OpName = "";
            AnstDrName1 = "";
            AnstDrFlag1 = "";
            AnstDeptName1 = "";
            AnstDrName2 = "";
            AnstDrFlag2 = "";
            AnstDeptName2 = "";
            AnstDrName3 = "";
            AnstDrFlag3 = "";
            AnstDeptName3 = "";
            // OpRsrvNo is the last field reset here; a property added to the class needs its own
            // line in this constructor, or it starts as null (or 0 for an int).
            OpRsrvNo = "";
        }
    }
}
