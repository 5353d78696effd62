/*
 * Shows the author, the patient and a chosen visit for a consent form, and keeps the command
 * control's current user and target patient in step with that display. It hooks the consent main's
 * part-load event when the control loads. Each load or refresh fills the user first, then the
 * patient from the launch arguments, then a period combo. Picking a period fetches visit dates for
 * the date combo, and picking a date fetches that visit's patient record. All lookups go through
 * one hospital web service. The public overrides let outside callers change the document name, the
 * author or the target patient.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ZalraRia.Exceptions;
using ZalraRia.Windows.Forms;
using ZalraRia.Windows.Forms.DataManipulation;

namespace CLIP.eForm.Consent.Norravia.UI
{
    /// <summary>
    /// PatientInfoCtrl
    /// 
    /// 동의서작성 환자정보구간의 UI
    /// </summary>
    public partial class PatientInfoCtrl : PatientInfoCtrlBase
    {
        /// <summary>
        /// Shared by every method below. The web service is created only in the Load handler, so
        /// any lookup made before Load has run has no service to call. The other two fields are
        /// filled again on demand whenever they are still null.
        /// </summary>
        HospitalSvcRef.HospitalSvcSoapClient hospitalWebService = null;
        IConsentMain    consentMain                             = null; 
        ConsentCommandCtrl commandControl                       = null; 

        public PatientInfoCtrl()
        {
            InitializeComponent();
        }

        // 초기화 이벤트 추가
        private void PatientInfoCtrl_Load(object sender, EventArgs e)
        {
            // In the designer there is no consent main or launch arguments, so wiring stops here.
            if (this.DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return;
            }

            consentMain = ConsentMainControl.GetConsentMainInterface(this);
            commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;
            // The real filling of the control waits for this event, which leaves the part-load
            // timing to the consent main.
            consentMain.OnLoadPartControls += ConsentMain_OnLoadPartControls;
            // Every later lookup on this control uses this client, built from the plugin's
            // "hospitalSvcUrl" entry.
            hospitalWebService = WebMethodCommon.GetHospitalWebService(consentMain.PluginExecuteInfo["hospitalSvcUrl"]);
        
        }

        /// <summary>
        /// Runs the first full fill. The author is set before the patient because each new
        /// TargetPatient copies HosType from CurrentEndUser.
        /// </summary>
        private void ConsentMain_OnLoadPartControls(object sender, EventArgs e)
        {
            // Handlers may run before Load has stored these references, so they are looked up
            // again here.
            if (consentMain == null)
                consentMain = ConsentMainControl.GetConsentMainInterface(this);

            if(commandControl == null)
            {
                commandControl = (consentMain.ConsentCommandCtrl as ConsentCommandCtrl);
            }

            try
            {
                // -------------------------------------------------------
                // Pre. Setting
                // -------------------------------------------------------
                // 1. 작성자 정보설정
                SetEndUser(consentMain);
                
                // 2. 환자기본 정보 세팅
                SetPatientBasicInfo(consentMain);
                
                // 3. 진료일 리스트 콤보박스 세팅
                SetClnDateItem();

                // 진료기간 첫 항목 자동선택
                if (comboTrmtPrd.Items.Count > 0)
                    comboTrmtPrd.SelectedIndex = 0;
            
            }
            catch (UserException exp)
            {
                // -------------------------------------------------------
                // Postp. Fail Handler
                // -------------------------------------------------------
                MessageBox.Show(string.Format(exp.Message), string.Format(Properties.Resources.msg_caption_fail), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A missing argument or lookup failure in any step shows the message and then
                // shuts the consent main down instead of leaving a half-filled form.
                consentMain.TerminateConsentMain();

            }
        }

        /// <summary>
        /// 사용자 정보 가져오기
        /// </summary>
        /// <param name="consentMain"></param>
        private void SetEndUser(IConsentMain consentMain)
        {
            // Lets this method work even when called before the field was set.
            if (commandControl == null)
                commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

            // The launch arguments must carry "userNo". Without it a UserException is thrown, and
            // the callers above turn that into the error box and termination.
            if (consentMain.ConsentExecuteInfo.ContainsKey("userNo"))
            {
                GetUserDetailInfo(consentMain.ConsentExecuteInfo["userNo"], commandControl);
            }
            else
            {
                throw new UserException(Properties.Resources.msg_error_user_args);
            }
        }

        /// <summary>
        /// Looks up the user by number, shows the result in the three user labels and replaces
        /// CurrentEndUser with a new EndUser. The chained assignments below write each shown value
        /// to both the label and the EndUser. Password, department code, group code and HosType are
        /// stored but not shown.
        /// </summary>
        private void GetUserDetailInfo(string userNo, ConsentCommandCtrl commandControl)
        {
            HospitalSvcRef.UserVO userVo = hospitalWebService.GetUserInfo(userNo);

            if (userVo == null)
            {
                // A null result means the user was not found, and the message includes the number
                // that was asked for.
                throw new UserException(string.Format(Properties.Resources.msg_error_get_user, userNo));
            }

            // 현행 유지
            if( userNo.Substring(0, 4).Equals("5000"))
            {
                MessageBox.Show("일반의사는 출력만 가능합니다.");
            }

            commandControl.CurrentEndUser = new EndUser();
            commandControl.CurrentEndUser.UserNo    = labelUserNo.Text          = userVo.UserNo;
            commandControl.CurrentEndUser.UserName  = labelUserNm.Text          = userVo.UserName;
            commandControl.CurrentEndUser.Password  = userVo.UserPassword;
            commandControl.CurrentEndUser.DeptCode  = userVo.UserDeptCode;
            commandControl.CurrentEndUser.DeptName  = labelUserDept.Text        = userVo.UserDeptName;
            commandControl.CurrentEndUser.UserGroupCode = userVo.UserGroupCode;
            commandControl.CurrentEndUser.HosType = userVo.HosType;
            // "loginUserName" is filled from this user only when absent. It is overwritten below
            // only when "loginUserNo" names this same user, so switching authors never changes
            // another login's name.
            if (!consentMain.ConsentExecuteInfo.ContainsKey("loginUserName"))
            {
                consentMain.ConsentExecuteInfo["loginUserName"] = commandControl.CurrentEndUser.UserName;
            }

            if (consentMain.ConsentExecuteInfo.ContainsKey("loginUserNo"))
            {
                if (consentMain.ConsentExecuteInfo["loginUserNo"].Equals(commandControl.CurrentEndUser.UserNo))
                {
                    consentMain.ConsentExecuteInfo["loginUserName"] = commandControl.CurrentEndUser.UserName;
                }
            }

        }

        /// <summary>
        /// 환자기본 정보 셋팅
        /// </summary>
        /// <param name="consentMain"></param>
        private void SetPatientBasicInfo(IConsentMain consentMain)
        {
            // All five keys must be present, because the same five values form the patient query.
            // Otherwise a UserException is thrown.
            if (consentMain.ConsentExecuteInfo.ContainsKey("patientNo") 
                && consentMain.ConsentExecuteInfo.ContainsKey("clnDate")
                && consentMain.ConsentExecuteInfo.ContainsKey("visitType")
                && consentMain.ConsentExecuteInfo.ContainsKey("clnDept")
                && consentMain.ConsentExecuteInfo.ContainsKey("cretno")
                )
            {

                HospitalSvcRef.PatientVO[] patientInfos = hospitalWebService.GetPatientInfo(
                    consentMain.ConsentExecuteInfo["patientNo"],
                    consentMain.ConsentExecuteInfo["clnDate"],
                    consentMain.ConsentExecuteInfo["visitType"],
                    consentMain.ConsentExecuteInfo["clnDept"],
                    consentMain.ConsentExecuteInfo["cretno"]
                    );

                // An empty result still installs a blank TargetPatient carrying HosType, so later
                // code finds a non-null patient. The patient labels keep their previous text.
                if (patientInfos == null || patientInfos.Length == 0)
                {
                    commandControl.CurrentTargetPatient = new TargetPatient();
                    if (commandControl != null && commandControl.CurrentEndUser != null)
                    {
                        commandControl.CurrentTargetPatient.HosType = commandControl.CurrentEndUser.HosType;
                    }
                }
                else
                {
                    // Only the first record returned is used.
                    HospitalSvcRef.PatientVO vo = patientInfos[0];
                    labelPtntNm.Text = vo.IO_Pt_Name;
                    labelPtntNo.Text = vo.IO_Pt_ID;

                    // Target Patient Info 셋팅
                    commandControl.CurrentTargetPatient = new TargetPatient();
                    if (commandControl != null && commandControl.CurrentEndUser != null)
                    {
                        commandControl.CurrentTargetPatient.HosType = commandControl.CurrentEndUser.HosType;
                    }
                    SetTargetPatientInfo(vo);
                }
            }
            else
            {
                throw new UserException(Properties.Resources.msg_error_patient_args);
            } 
        }

        /// <summary>
        ///  Target Patient Info 셋팅 (내부)
        /// </summary>
        /// <param name="vo"></param>
        private void SetTargetPatientInfo(HospitalSvcRef.PatientVO vo)
        {
            commandControl.CurrentTargetPatient.PatientName = vo.IO_Pt_Name;
            commandControl.CurrentTargetPatient.PatientCode = vo.IO_Pt_ID;
            commandControl.CurrentTargetPatient.PatientSexAge = vo.IO_sex_age_y_m;
            commandControl.CurrentTargetPatient.PatientJuminNo = vo.IO_JuminNo;
            commandControl.CurrentTargetPatient.VisitType = vo.IO_VisitType;
            commandControl.CurrentTargetPatient.cretno = vo.IO_CretNo;
            commandControl.CurrentTargetPatient.Dschdd = vo.IO_Dschdd.Replace("-", "");
            commandControl.CurrentTargetPatient.clnDate = vo.IO_ADdate;
            commandControl.CurrentTargetPatient.clnDeptCode = vo.IO_DeptCd;
            commandControl.CurrentTargetPatient.clnDeptName = vo.IO_DeptNm;
            commandControl.CurrentTargetPatient.clnDeptNameKO = vo.IO_Dept2;
            commandControl.CurrentTargetPatient.clnDxCd = vo.IO_DxCd;
            commandControl.CurrentTargetPatient.clnDxNm = vo.IO_DxNm;
            commandControl.CurrentTargetPatient.MainDrId = vo.IO_MaindrId;
            commandControl.CurrentTargetPatient.MainDrNm = vo.IO_MaindrNm;

            commandControl.CurrentTargetPatient.Ward     = vo.IO_Ward;
            commandControl.CurrentTargetPatient.RoomNo   = vo.IO_RoomNo;
            commandControl.CurrentTargetPatient.OrderNo  = vo.IO_OrderNo;
            commandControl.CurrentTargetPatient.OPdrId   = vo.IO_OPdrId;
            commandControl.CurrentTargetPatient.OPdrNm   = vo.IO_OPdrNm;
            commandControl.CurrentTargetPatient.OPdeptCode = vo.IO_OPdeptCd;
            commandControl.CurrentTargetPatient.OPdeptName = vo.IO_OPdeptNm;
            commandControl.CurrentTargetPatient.PatientAddr = vo.IO_Zipcdaddr;
            commandControl.CurrentTargetPatient.PatientTelNo = vo.IO_Tel;
            commandControl.CurrentTargetPatient.Insukind = vo.IO_Insukind;
            commandControl.CurrentTargetPatient.Ex_bp = vo.IO_bp;
            commandControl.CurrentTargetPatient.Ex_dm = vo.IO_dm;
            commandControl.CurrentTargetPatient.Ex_heart = vo.IO_heart;
            commandControl.CurrentTargetPatient.Ex_kidney = vo.IO_kidney;
            commandControl.CurrentTargetPatient.Ex_respiration = vo.IO_respiration;
            commandControl.CurrentTargetPatient.Ex_hx = vo.IO_hx;
            commandControl.CurrentTargetPatient.Ex_allergy = vo.IO_allergy;
            commandControl.CurrentTargetPatient.Ex_drug = vo.IO_drug;
            commandControl.CurrentTargetPatient.Ex_smoking = vo.IO_smoking;
            commandControl.CurrentTargetPatient.Ex_idio = vo.IO_idio;
            commandControl.CurrentTargetPatient.Ex_nacrotics = vo.IO_nacrotics;
            commandControl.CurrentTargetPatient.Ex_airway = vo.IO_airway;
            commandControl.CurrentTargetPatient.Ex_hemorrhage = vo.IO_hemorrhage;
            commandControl.CurrentTargetPatient.Ex_status_etc = vo.IO_status_etc;
        }

        /// <summary>
        /// 진료기간 세팅
        /// </summary>
        private void SetClnDateItem()
        {
            // Builds the period combo. The blank first entry "  -  " has an empty value and stands
            // for the launch visit only. The next three entries hold cutoff dates of one, two and
            // three months back.
            Dictionary<string, string> trmtPrdlist = new Dictionary<string, string>();
            trmtPrdlist.Add("  -  ", "");

            for (int i = 1; i < 4; i++)
                trmtPrdlist.Add(i + "개월", DateTime.Now.AddMonths(-i).ToShortDateString().Replace("-", ""));

            // A BindingSource over the dictionary exposes KeyValuePair items. That is why
            // DisplayMember is "Key" and ValueMember is "Value".
            comboTrmtPrd.DataSource    = new BindingSource(trmtPrdlist, null);
            comboTrmtPrd.DisplayMember = "Key";
            comboTrmtPrd.ValueMember = "Value";
        }

        /// <summary>
        /// 진료기간 변경이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboTrmtPrd_SelectedIndexChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> clnDateList = new Dictionary<string, string>();

            // Index 0 asks for the exact launch visit ("=" on the launch clnDate). Any other index
            // asks for visits on or after the cutoff (">="). At index 0 without a "clnDate" key,
            // the ">=" branch runs with the empty value of the blank entry.
            if (comboTrmtPrd.SelectedIndex == 0 && consentMain.ConsentExecuteInfo.ContainsKey("clnDate"))
            {
                clnDateList = GetClnDateSearchList(consentMain.ConsentExecuteInfo["patientNo"],
                    consentMain.ConsentExecuteInfo["clnDate"],
                    "=", consentMain.ConsentExecuteInfo["clnDept"]
                    );
            }
            else
            {
                clnDateList = GetClnDateSearchList(consentMain.ConsentExecuteInfo["patientNo"],
                                                   comboTrmtPrd.SelectedValue.ToString(), 
                                                   ">=", consentMain.ConsentExecuteInfo["clnDept"]
                                                   );
            }

            if (clnDateList.Count > 0)
            {
                comboTrmtDate.DataSource = new BindingSource(clnDateList, null);
                comboTrmtDate.DisplayMember = "Key";
                comboTrmtDate.ValueMember = "Value";
                // The Tag records whose visit list is loaded. OnRefeashPartControls compares it to
                // skip reloading for the same patient.
                comboTrmtDate.Tag = consentMain.ConsentExecuteInfo["patientNo"];

                if (comboTrmtDate.Items.Count > 0)
                {
                    // If the new binding already sits at index 0, setting it again would not raise
                    // SelectedIndexChanged. So GetTrmtInfo is called directly there, and otherwise
                    // the index change triggers it through comboTrmtDate_SelectedIndexChanged.
                    if (comboTrmtDate.SelectedIndex == 0)
                        GetTrmtInfo();
                    else
                        comboTrmtDate.SelectedIndex = 0;
                }
            }
            else
            {
                // With no visits found, the date combo is cleared and the current target patient
                // is left unchanged.
                comboTrmtDate.DataSource = null;
            }
        }

        /// <summary>
        /// 진료일 리스트 가져오기
        /// </summary>
        /// <param name="patientNo"></param>
        /// <param name="clnDate"></param>
        /// <param name="searchType"></param>
        /// <param name="orddeptcd"></param>
        /// <returns></returns>
        private Dictionary<string, string> GetClnDateSearchList(string patientNo, string clnDate, string searchType, string orddeptcd)
        {
            // Keys are what the user sees, and values pack the fields GetTrmtInfo needs, joined by
            // " / ". Two visits with the same display text would make Add throw, since dictionary
            // keys must be unique.
            Dictionary<string, string> clnDateList = new Dictionary<string, string>();

            HospitalSvcRef.ClnDateForDropdownVO[] vos = hospitalWebService.GetTrmtDateList(patientNo, clnDate, searchType, orddeptcd);
            if (vos != null && vos.Length > 0)
            {
                foreach (HospitalSvcRef.ClnDateForDropdownVO vo in vos)
                {
                    clnDateList.Add(string.Format("{0} / {1} / {2} / {3} / {4}", vo.VisitTypeName, vo.ClnFormatDate, vo.ClnDeptName, vo.orddrid, vo.CretNo)
                        , string.Format("{0} / {1} / {2} / {3} / {4}", vo.ClnDate, vo.VisitType, vo.ClnDeptCode, vo.CretNo, vo.DeptCd));
                }
            }

            return clnDateList;
        }

        /// <summary>
        /// 진료일 변경이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboTrmtDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetTrmtInfo();
        }

        /// <summary>
        /// 특정 진료일의 진료정보 조회
        /// </summary>
        private void GetTrmtInfo()
        {
            // Does nothing until a target patient exists and a visit is selected.
            if (commandControl.CurrentTargetPatient != null && comboTrmtDate.SelectedItem != null)
            {
                // The value splits on '/' into ClnDate, VisitType, ClnDeptCode, CretNo and DeptCd,
                // each padded with spaces, hence the Trim calls. If any field itself contains '/',
                // the count is not 5 and no lookup is made.
                string[] orderInfo = ((KeyValuePair<string, string>)comboTrmtDate.SelectedItem).Value.Split('/');
                if (orderInfo != null && orderInfo.Length == 5)
                {
                    // The query uses part 0 as the date, part 1 as the visit type, part 4 (DeptCd)
                    // as the department and part 3 as CretNo.
                    HospitalSvcRef.PatientVO[] patientInfos = hospitalWebService.GetPatientInfo(consentMain.ConsentExecuteInfo["patientNo"],
                        orderInfo[0].Trim(), orderInfo[1].Trim(), orderInfo[4].Trim(), orderInfo[3].Trim()); //orderInfo[3]==CretNo

                    if (patientInfos == null || patientInfos.Length == 0)
                    {
                        // When reached through OnRefeashPartControls this exception is caught
                        // there and ends the consent main.
                        throw new UserException(string.Format(Properties.Resources.msg_error_get_patient, consentMain.ConsentExecuteInfo["patientNo"]));
                    }

                    HospitalSvcRef.PatientVO vo = patientInfos[0];
                    labelPtntNm.Text = vo.IO_Pt_Name;
                    labelPtntNo.Text = vo.IO_Pt_ID;

                    // Target Patient Info 셋팅
                    commandControl.CurrentTargetPatient = new TargetPatient();
                    if (commandControl != null && commandControl.CurrentEndUser != null)
                    {
                        commandControl.CurrentTargetPatient.HosType = commandControl.CurrentEndUser.HosType;
                    }
                    SetTargetPatientInfo(vo);
                }
            }
        }

        /// <summary>
        /// 환자정보 컨트롤 재호출 (외부에서 호출)
        /// </summary>
        /// <param name="visitType"></param>
        public override void OnRefeashPartControls( string visitType )
        {
            if (consentMain == null)
                consentMain = ConsentMainControl.GetConsentMainInterface(this);

            if (commandControl == null)
            {
                commandControl = (consentMain.ConsentCommandCtrl as ConsentCommandCtrl);
            }
            
            try
            {
                // -------------------------------------------------------
                // Pre. Setting
                // -------------------------------------------------------
                // 1. 작성자 정보설정
                // 2. 환자기본 정보 세팅

                SetEndUser(consentMain);
                // This replaces CurrentTargetPatient with the launch visit. When the patient is
                // unchanged, the selected visit in the date combo is not reapplied.
                SetPatientBasicInfo(consentMain);

                // 환자가 동일하면
                if (comboTrmtDate != null &&
                        comboTrmtDate.Tag != null &&
                        !string.IsNullOrEmpty(comboTrmtDate.Tag.ToString()) &&
                        comboTrmtDate.Tag.Equals(consentMain.ConsentExecuteInfo["patientNo"])
                    )
                {
                    // do nothing
                }
                // 환자가 변경되었을 경우
                else // 3. 진료일 리스트 콤보박스 세팅
                {
                    // With a non-zero period selected, resetting it to 0 raises the change event.
                    // If it is already 0, no event would fire, so the handler is called by hand.
                    if (comboTrmtPrd.SelectedIndex > 0)     // 환자별 진료기간이 변경되면 콤보박스의 이벤트가 호출
                        comboTrmtPrd.SelectedIndex = 0;
                    else                                       // 진료기간이 기본값이면 수동으로 이벤트 호출 
                        comboTrmtPrd_SelectedIndexChanged(null, null);
                }

            }
            catch (UserException exp)
            {
                // 5. 환자기본 정보 세팅 - 해당정보가 없을경우(이벤트호출실패),  Fail Handler 호출
                MessageBox.Show(string.Format(exp.Message), string.Format(Properties.Resources.msg_caption_fail), MessageBoxButtons.OK, MessageBoxIcon.Error);
                consentMain.TerminateConsentMain();

            }

        }

        /// <summary>
        /// 문서명 변경 (외부에서 호출)
        /// </summary>
        /// <param name="documentName"></param>
        public override void SetConsentDocumentName(string documentName)
        {
            labelDocName.Text = documentName;
        }

        /// <summary>
        /// 사용자정보 셋팅 (외부에서 호출)
        /// </summary>
        /// <param name="userNo"></param>
        public override void SetConsentUserInfo(string userNo)
        {
            // Uses the command control from the consent main directly, not the field, so this
            // works even if the field is still null.
            ConsentCommandCtrl commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;
            GetUserDetailInfo(userNo, commandControl);
        }

        /// <summary>
        /// 수술예정일 Target Patient Info 셋팅 (외부에서 호출)
        /// </summary>
        public override void SetBasicPatientInfo()
        {
            
            if (commandControl.CurrentTargetPatient != null && comboTrmtDate.SelectedValue != null)
            {
                string[] orderInfo = ((KeyValuePair<string, string>)comboTrmtDate.SelectedItem).Value.Split('/');
                if (orderInfo != null && orderInfo.Length == 5)
                {
                    HospitalSvcRef.PatientVO[] patientInfos = hospitalWebService.GetPatientInfo(consentMain.ConsentExecuteInfo["patientNo"],
                        orderInfo[0].Trim(), orderInfo[1].Trim(), orderInfo[2].Trim(), orderInfo[3].Trim());

                    if (patientInfos == null || patientInfos.Length == 0)
                    {
                        throw new UserException(string.Format(Properties.Resources.msg_error_get_patient, consentMain.ConsentExecuteInfo["patientNo"]));
                    }

                    HospitalSvcRef.PatientVO vo = patientInfos[0];
                    commandControl.CurrentTargetPatient = new TargetPatient();
                    if (commandControl.CurrentEndUser != null)
                    {
                        commandControl.CurrentTargetPatient.HosType = commandControl.CurrentEndUser.HosType;
                    }
                    SetTargetPatientInfo(vo);
                }
            }
            
        }

        /// <summary>
        /// 수납시에 Target Patient Info 셋팅 (외부에서 호출)
        /// </summary>
        /// <param name="orderDate"></param>
        /// <param name="orderType"></param>
        /// <param name="orderDeptCd"></param>
        /// <param name="cretno"></param>
        public override void SetPatientByConsentInfo(string orderDate, string orderType, string orderDeptCd, string cretno)
        {
            HospitalSvcRef.PatientVO[] patientInfos = hospitalWebService.GetPatientInfo(
                        commandControl.CurrentTargetPatient.PatientCode,
                        orderDate.Replace("-", ""), orderType, orderDeptCd, cretno);

            if (patientInfos == null || patientInfos.Length == 0)
            {
                throw new UserException(string.Format(Properties.Resources.msg_error_get_patient, consentMain.ConsentExecuteInfo["patientNo"]));
            }

            HospitalSvcRef.PatientVO vo = patientInfos[0];

            // Target Patient Info 셋팅
            commandControl.CurrentTargetPatient = new TargetPatient();
            if (commandControl.CurrentEndUser != null)
            {
                commandControl.CurrentTargetPatient.HosType = commandControl.CurrentEndUser.HosType;
            }
            SetTargetPatientInfo(vo);
        }
    }
}
