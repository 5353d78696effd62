/*
 * Gives fixed integer positions 0 to 32 to execution parameters covering institution, user,
 * patient, visit, form, printing and contact data.
 */
namespace CLIP.eForm.Consent.UI
{
    public enum EXEC_PARAMS
    {
        EXEC_INSTCD = 0,
        EXEC_USERID = 1,
        EXEC_USERNAME = 2,
        EXEC_USERDEPTCD = 3,
        EXEC_USERDEPTNM = 4,
        EXEC_USERIOFLAG = 5,
        EXEC_LOGIN_USERID = 6,
        EXEC_LOGIN_USERNAME = 7,
        EXEC_PATIENTID = 8,
        EXEC_PATIENTORDTYPE = 9,
        EXEC_PATIENTCLNDEPT = 10,
        EXEC_PATIENTCLNDATE = 11,
        EXEC_PATIENTCLNDXNM = 12,
        EXEC_CRETNO = 13,
        EXEC_OPRSRVNO = 14,

        /// <summary>
        /// Every value is set explicitly and they run without gaps; the blank lines only group the
        /// members.
        /// </summary>
        EXEC_ENABLE_PATIENTLIST = 15,
        EXEC_ENABLE_CONSENTLIST = 16,
        EXEC_TARGETSERVICE = 17,
        EXEC_FORMCD = 18,
        EXEC_OCRCD = 19,
        EXEC_PRINTYN = 20,
        EXEC_PRINTCOUNT = 21,
        EXEC_PRINTIP = 22,
        EXEC_PRINTCNT = 23,
        EXEC_SPECDOCYN = 24,
        EXEC_ROOMCAPA = 25,

        EXEC_CONT_STARTDATE = 26,
        EXEC_CONT_ENDDATE = 27,
        EXEC_CONT_TELNO = 28,
        EXEC_CONT_STAFF1_NM = 29,
        EXEC_CONT_STAFF2_NM = 30,
        EXEC_CONT_STAFF3_NM = 31,
        EXEC_CARDNO = 32,
    }
}
