using System.Windows.Forms;

namespace CLIP.eForm.Consent.UI
{
    /// <summary>
    /// 수술기록 및 인쇄기록 List VO
    /// </summary>
    public class PreviewConsent
    {
        #region 속성정보

        /// <summary>
        /// 인쇄RID
        /// </summary>
        public string formRid { get; set; }

        /// <summary>
        /// 폼 GUID
        /// </summary>
        public string formGuid { get; set; }
        /// <summary>
        /// 동의서기록마스터RID
        /// </summary>
        public string consentMstRid { get; set; }

        /// <summary>
        /// 폼코드
        /// </summary>
        public string formCd { get; set; }

        /// <summary>
        /// 상태
        /// </summary>
        public string consentState { get; set; }

        /// <summary>
        /// 상태
        /// </summary>
        public string consentStateEngnm { get; set; }

        /// <summary>
        /// 재작성된 기록의 RID
        /// </summary>
        public int RewriteConsentMstRid
        {
            // Backed by a field that starts at 0, so this reads 0 until it is assigned.
            get { return this.rewriteConsentMstRid; }
            set { this.rewriteConsentMstRid = value; }
        }

        /// <summary>
        /// 재발행된 기록의 RID
        /// </summary>
        public int ReissueConsentMstRid
        {
            // Backed by a field that starts at 0, so this reads 0 until it is assigned.
            get { return this.reissueConsentMstRid; }
            set { this.reissueConsentMstRid = value; }
        }

        /// <summary>
        /// 순서
        /// </summary>
        public int orderNo { get; set; }

        /// <summary>
        /// OCR번호
        /// </summary>
        public string ocrCode { get; set; }

        /// <summary>
        /// 결과물출력타입 : 인쇄물,동의서,차트
        /// </summary>
        public string outputType { get; set; }

        /// <summary>
        /// 인쇄일시
        /// </summary>
        public string printTime { get; set; }

        /// <summary>
        /// 처방의또는 보힘 
        /// </summary>
        public string inputId { get; set; }

        /// <summary>
        /// 처방의명또는 보호인 이름
        /// </summary>
        public string inputNm { get; set; }

        /// <summary>
        /// 보호인 사인 이미지
        /// </summary>
        public string signImg { get; set; }

        /// <summary>
        /// 인쇄횟수
        /// </summary>
        public int prntCnt { get; set; }

        /// <summary>
        /// 인증서버에 저장된 문서의 일련번호
        /// </summary>
        public int authSaveSeq { get; set; }


        #endregion

        #region members
        /// <summary>
        /// FormName is a public field, not a property, so WinForms data binding and property-based
        /// reflection do not see it. Only code that names it directly reads it.
        /// </summary>
        public string FormName = string.Empty;
        /// <summary>
        /// These 0 defaults are what RewriteConsentMstRid and ReissueConsentMstRid return for a
        /// record that never had them set.
        /// </summary>
        private int rewriteConsentMstRid = 0;
        private int reissueConsentMstRid = 0;

        #endregion

        /// <summary>
        /// 의료이력여부 
        /// </summary>
        public bool hasMedicalHistory { get; set; }

        /// <summary>
        /// 여러 수술을 한 서식에 작성하는 경우 표시 하기 위한 OCR 코드(OBRIVEX-D084-F006^TOTALT)
        /// </summary>
        public string multiOcrcode { get; set; }


        /// <summary>
        /// 출력용도[doc-문서소스, emr-인증문서, pdf-파일, memo-러닝노트, all_print, chart_print] //통합비고 출력 여부 
        /// </summary>
        public string printOnly { get; set; }

        /// <summary>
        /// OCR 테그 출력 여부
        /// </summary>
        public string ocrtagPrntyn { get; set; }

        /// <summary>
        /// 처방유형 [O:Medication, L:Lab.Test, R:Radiology, S:처방세트, P:Procedure/Surgery, N:Nursing]
        /// </summary>
        public string ordType { get; set; }

        /// <summary>
        /// 여러서식 일 경우 배열 추가 의료진코드
        /// </summary>
        public string multiMainDrIdCd { get; set; }

        /// <summary>
        /// 비고 체크시 코멘트를 보여준다. 
        /// </summary>
        public string printCommet { get; set; }

        /// <summary>
        /// 폼 인쇄일 경우에 리포트 파일명이 아닌 코드를 표시해준다. 
        /// </summary>
        public string formPrintName { get; set; }

        /// <summary>
        /// 진단명
        /// </summary>
        public string opDiagName { get; set; }

        /// <summary>
        /// 수술명
        /// </summary>
        public string opName { get; set; }

        /// <summary>
        /// 의사만 볼수 있는지 기능
        /// </summary>
        public string drOnly { get; set; }

        /// <summary>
        /// 환자본인이면서 간호사만 보려고 할때 의사만 볼수 있는 기록이면 오픈 해주지 않음 
        /// </summary>
        public string userDrFlag { get; set; }

        /// <summary>
        /// elvitec: 연관 서식코드
        /// </summary>
        public string linkFormCd { get; set; }

        /// <summary>
        /// elvitec: 진정재위임 서식코드
        /// </summary>
        public string jinjeongFormCd { get; set; }

        /// <summary>
        /// 인증 통과 여부 (일자별 조회의 certPass)
        /// </summary>
        public string certPass { get; set; }
    }
}
