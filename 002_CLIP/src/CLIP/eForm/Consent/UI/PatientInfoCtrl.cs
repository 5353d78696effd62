/*
 * Shows the patient and author header of the consent screen and keeps the command control's
 * current end user and target patient in step with a hospital web service. On Load it finds the
 * consent main interface, subscribes to its part-control load event and builds the service client
 * from the plugin's hospitalSvcUrl. The load and refresh paths then look up the user, fetch the
 * patient and fill the period combo. Choosing a period loads the visit list into the
 * treatment-date combo, and choosing a visit fetches the patient again for that visit and replaces
 * CurrentTargetPatient. The overrides of PatientInfoCtrlBase let the host reload the user, the
 * document name or the patient from outside.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using CLIP.eForm.Consent.Common;
using CLIP.eForm.Consent.UI.Properties;
using SubjectPatientVO = CLIP.eForm.Consent.UI.HospitalSvcRef.PatientVO;
using ZalraRia.Exceptions;


namespace CLIP.eForm.Consent.UI
{
    public partial class PatientInfoCtrl : PatientInfoCtrlBase
    {
        //Webservice
        private HospitalSvcRef.HospitalSvcSoapClient hospitalWebService = null;

        /// <summary>
        /// Resolved from the control tree on Load, or lazily by any entry point that still finds it
        /// null.
        /// </summary>
        IConsentMain consentMain = null;
        /// <summary>
        /// Holds the shared CurrentEndUser and CurrentTargetPatient; this control replaces those
        /// objects with new instances instead of editing them, so any reference taken earlier keeps
        /// pointing at the old object.
        /// </summary>
        ConsentCommandCtrl commandControl = null;

        public PatientInfoCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Refreshes only the patient and the period items; unlike the load and refresh paths it
        /// neither reloads the user nor selects a period, and it relies on commandControl and the
        /// service client already set up by Load.
        /// </summary>
        public void SetPatientInfo()
        {
            if (consentMain == null)
                consentMain = ConsentMainControl.GetConsentMainInterface(this);

            SetPatientBasicInfo(consentMain);
            SetClnDateItem();
        }


        private void PatientInfoCtrl_Load(object sender, EventArgs e)
        {
            // The designer runs Load as well; returning here keeps it from looking up the host
            // interface and the web service at design time.
            if (DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                return;

            consentMain = ConsentMainControl.GetConsentMainInterface(this as Control);
            commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;
            // Patient data is loaded when the host raises this event, not in Load itself.
            consentMain.OnLoadPartControls += new EventHandler(this.ConsentMain_OnLoadPartControls);

            // Every service call in this class goes through this client, so none of them can run
            // before Load has set it.
            hospitalWebService = WebMethodCommon.GetHospitalWebService(consentMain.PluginExecuteInfo["hospitalSvcUrl"]);
        }

        /// <summary>
        /// Fills the header in a fixed order: the user first, then the patient, whose clnDate
        /// SetClnDateItem reads, then the period items built from that date.
        /// </summary>
        void ConsentMain_OnLoadPartControls(object sender, EventArgs e)
        {

            if (consentMain == null)
                consentMain = ConsentMainControl.GetConsentMainInterface(this);

            if (commandControl == null)
                commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

            try
            {
                SetEndUser(consentMain);
                SetPatientBasicInfo(consentMain);
                SetClnDateItem();

                // Index 0 is the blank period entry, which searches visits on the patient's own
                // visit date.
                if (comboTrmtPrd.Items.Count > 0)
                    comboTrmtPrd.SelectedIndex = 0;

                consentMain.ConsentListCtrl.consentSelectTabPageAllRefresh();
            }
            catch (UserException ex)
            {
                // A UserException from any step, including one thrown by GetTrmtInfo through the
                // combo events, is shown and then ends the consent main; other exception types
                // pass out of this handler.
                MessageBox.Show(String.Format(ex.Message), String.Format(Resources.msg_caption_fail), MessageBoxButtons.OK, MessageBoxIcon.Error);

                consentMain.TerminateConsentMain();
            }
        }

        /// <summary>
        /// Takes the user number, institution code and department code from the execute info.
        /// </summary>
        void SetEndUser(IConsentMain consentMain)
        {
            if (commandControl == null)
                commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

            GetUserDetailInfo(consentMain.ConsentExecuteInfo["userNo"], consentMain.ConsentExecuteInfo["dutinstcd"], consentMain.ConsentExecuteInfo["userDeptCd"], commandControl);
        }

        /// <summary>
        /// Replaces CurrentEndUser with data from the service and echoes the number, name and
        /// department into the labels; if the service returns null, it falls back to execute-info
        /// values when a user department code is present, and otherwise shows a message and throws.
        /// </summary>
        void GetUserDetailInfo(string userid, string dutinstcd, string dutplcecd, ConsentCommandCtrl commandControl)
        {
            HospitalSvcRef.UserVO userInfo = hospitalWebService.GetUserInfo(userid, dutinstcd, dutplcecd);

            if (userInfo == null)
            {
                // The fallback reads consentMain's execute info even when userid came from an
                // outside caller; it leaves IOFlag and the support codes unset and does not write
                // userIOFlag.
                if (!string.IsNullOrEmpty(consentMain.ConsentExecuteInfo["userDeptCd"]))
                {
                    commandControl.CurrentEndUser = new EndUser();
                    commandControl.CurrentEndUser.UserNo = labelUserNo.Text = consentMain.ConsentExecuteInfo["userNo"];
                    commandControl.CurrentEndUser.UserName = labelUserNm.Text = consentMain.ConsentExecuteInfo["userName"];
                    commandControl.CurrentEndUser.DeptCode = consentMain.ConsentExecuteInfo["userDeptCd"];
                    commandControl.CurrentEndUser.DeptName = labelUserDept.Text = consentMain.ConsentExecuteInfo["userDeptName"];
                    commandControl.CurrentEndUser.HosType = consentMain.ConsentExecuteInfo["dutinstcd"];
                    commandControl.CurrentEndUser.UserTelNo = "";
                    // The same default job-kind code the service branch uses when jobKindCd is
                    // empty.
                    commandControl.CurrentEndUser.JobKindCd = "9999";
                    commandControl.CurrentEndUser.JobKindNm = "";
                }
                else
                {
                    string errorMessage = String.Format("[{0}] 에 해당하는 의사정보가 없습니다.", userid);
                    MessageBox.Show(errorMessage);
                    // This is a plain Exception, not a UserException, so the catch blocks in the
                    // load and refresh paths do not handle it.
                    throw new Exception(errorMessage);
                }
            }
            else
            {
                commandControl.CurrentEndUser = new EndUser();
                commandControl.CurrentEndUser.UserNo = labelUserNo.Text = userInfo.userId;
                commandControl.CurrentEndUser.UserName = labelUserNm.Text = userInfo.userName;
                commandControl.CurrentEndUser.DeptCode = userInfo.userDeptCode;
                commandControl.CurrentEndUser.DeptName = labelUserDept.Text = userInfo.userDeptName;
                commandControl.CurrentEndUser.HosType = userInfo.instCd;
                commandControl.CurrentEndUser.UserTelNo = userInfo.userTelNo;
                // A null or empty jobKindCd becomes the default code; the optional text fields
                // below turn null into an empty string, so later readers always get a string.
                commandControl.CurrentEndUser.JobKindCd = string.IsNullOrEmpty(userInfo.jobKindCd) ? "9999" : userInfo.jobKindCd;
                commandControl.CurrentEndUser.JobKindNm = userInfo.jobKindNm == null ? "" : userInfo.jobKindNm;
                commandControl.CurrentEndUser.IOFlag = userInfo.ioFlag == null ? "" : userInfo.ioFlag;
                commandControl.CurrentEndUser.supportDeptcd = userInfo.supportDeptCd == null ? "" : userInfo.supportDeptCd;
                commandControl.CurrentEndUser.supportBaseCd = userInfo.supportBaseCd == null ? "" : userInfo.supportBaseCd;
                // Writes the in/out flag back into the execute info, so code that reads it there
                // sees the current user.
                consentMain.ConsentExecuteInfo["userIOFlag"] = commandControl.CurrentEndUser.IOFlag;
            }
        }

        /// <summary>
        /// Queries with the execute-info keys and uses only the first record returned.
        /// </summary>
        void SetPatientBasicInfo(IConsentMain consentMain)
        {
            HospitalSvcRef.PatientVO[] patientInfoList = hospitalWebService.GetPatientInfo(
               consentMain.ConsentExecuteInfo["patientNo"],
               consentMain.ConsentExecuteInfo["clnDate"],
               consentMain.ConsentExecuteInfo["visitType"],
               consentMain.ConsentExecuteInfo["clnDept"],
               consentMain.ConsentExecuteInfo["cretno"],
               consentMain.ConsentExecuteInfo["dutinstcd"],
               consentMain.ConsentExecuteInfo["opRsrvNo"]);

            // With no result the patient becomes a fresh TargetPatient, and the name and number
            // labels keep whatever they showed before.
            if (patientInfoList == null || patientInfoList.Length == 0)
            {
                commandControl.CurrentTargetPatient = new TargetPatient();
            }
            else
            {
                HospitalSvcRef.PatientVO patientInfo = patientInfoList[0];

                labelPtntNm.Text = patientInfo.patientName;
                labelPtntNo.Text = patientInfo.pid;

                // SetTargetPatientInfo writes into CurrentTargetPatient, so the new object must be
                // in place before it is called.
                commandControl.CurrentTargetPatient = new TargetPatient();

                SetTargetPatientInfo(patientInfo);
            }
        }

        /// <summary>
        /// Copies the service record field by field into CurrentTargetPatient, which the caller
        /// must already have set.
        /// </summary>
        void SetTargetPatientInfo(HospitalSvcRef.PatientVO vo)
        {
            commandControl.CurrentTargetPatient.HosType = vo.instCd;
            commandControl.CurrentTargetPatient.PatientName = vo.patientName;
            commandControl.CurrentTargetPatient.PatientCode = vo.pid;
            commandControl.CurrentTargetPatient.PatientSexAge = vo.sa;
            commandControl.CurrentTargetPatient.PatientJuminNo = vo.juminNo;
            commandControl.CurrentTargetPatient.PatientJuminNoOrg = vo.orgJuminNo;
            commandControl.CurrentTargetPatient.VisitType = vo.ordType;
            commandControl.CurrentTargetPatient.cretno = vo.cretNo;
            // Dashes are stripped from the discharge date, so dschDd must not be null at this
            // point; every other field is copied as given.
            commandControl.CurrentTargetPatient.Dschdd = vo.dschDd.Replace("-", "");
            commandControl.CurrentTargetPatient.clnDate = vo.inDd;
            commandControl.CurrentTargetPatient.clnDeptCode = vo.ordDeptCd;
            commandControl.CurrentTargetPatient.clnDeptName = vo.deptEngAbbr;
            commandControl.CurrentTargetPatient.clnDxCd = vo.dxCd;
            commandControl.CurrentTargetPatient.clnDxNm = vo.dxNm;
            commandControl.CurrentTargetPatient.MainDrId = vo.mainDrId;
            commandControl.CurrentTargetPatient.MainDrNm = vo.mainDrName;
            commandControl.CurrentTargetPatient.Ward = vo.ward;
            commandControl.CurrentTargetPatient.RoomNo = vo.roomCd;
            commandControl.CurrentTargetPatient.OrderNo = vo.orderNo;
            commandControl.CurrentTargetPatient.OPdrId = vo.opDrId;
            commandControl.CurrentTargetPatient.OPdrNm = vo.opDrNm;
            commandControl.CurrentTargetPatient.OPdeptCode = vo.opDeptCd;
            commandControl.CurrentTargetPatient.OPdeptName = vo.opDeptNm;
            commandControl.CurrentTargetPatient.PatientAddr = vo.zipCdAddr;
            commandControl.CurrentTargetPatient.PatientTelNo = vo.telNum;
            commandControl.CurrentTargetPatient.Insukind = vo.insuKind;

            //수술동의서 
            commandControl.CurrentTargetPatient.OpRsrvNo = vo.opRsrvNo;
            commandControl.CurrentTargetPatient.OpCnfmDate = vo.opCnfmDd;
            commandControl.CurrentTargetPatient.PerfDrName = vo.perfDrNm;
            commandControl.CurrentTargetPatient.PerfDrFlag = vo.perfDrFlag;
            commandControl.CurrentTargetPatient.PerfDrDept = vo.perfDrDept;
            commandControl.CurrentTargetPatient.OpDiagName = vo.opDiagNm;
            commandControl.CurrentTargetPatient.OpName = vo.opNm;
            commandControl.CurrentTargetPatient.AnstDrName1 = vo.anstDrNm1;
            commandControl.CurrentTargetPatient.AnstDrFlag1 = vo.anstDrFlag1;
            commandControl.CurrentTargetPatient.AnstDeptName1 = vo.anstDeptNm1;
            commandControl.CurrentTargetPatient.AnstDrName2 = vo.anstDrNm2;
            commandControl.CurrentTargetPatient.AnstDrFlag2 = vo.anstDrFlag2;
            commandControl.CurrentTargetPatient.AnstDeptName2 = vo.anstDeptNm2;
            commandControl.CurrentTargetPatient.AnstDrName3 = vo.anstDrNm3;
            commandControl.CurrentTargetPatient.AnstDrFlag3 = vo.anstDrFlag3;
            commandControl.CurrentTargetPatient.AnstDeptName3 = vo.anstDeptNm3;

            //마취동의서
            commandControl.CurrentTargetPatient.Ex_bp = vo.bp;
            commandControl.CurrentTargetPatient.Ex_dm = vo.dm;
            commandControl.CurrentTargetPatient.Ex_heart = vo.heart;
            commandControl.CurrentTargetPatient.Ex_kidney = vo.kidney;
            commandControl.CurrentTargetPatient.Ex_respiration = vo.respiration;
            commandControl.CurrentTargetPatient.Ex_hx = vo.hx;
            commandControl.CurrentTargetPatient.Ex_allergy = vo.allergy;
            commandControl.CurrentTargetPatient.Ex_drug = vo.drug;
            commandControl.CurrentTargetPatient.Ex_smoking = vo.smoking;
            commandControl.CurrentTargetPatient.Ex_idio = vo.idio;
            commandControl.CurrentTargetPatient.Ex_nacrotics = vo.nacrotics;
            commandControl.CurrentTargetPatient.Ex_airway = vo.airway;
            commandControl.CurrentTargetPatient.Ex_hemorrhage = vo.hemorrhage;
            commandControl.CurrentTargetPatient.Ex_status_etc = vo.statusEtc;

        }

        /// <summary>
        /// Builds the period list: a blank first entry, then three entries stepping one, two and
        /// three months back.
        /// </summary>
        void SetClnDateItem()
        {
            Dictionary<string, string> clnDateItemList = new Dictionary<string, string>();
            // Index 0 maps to an empty value; comboTrmtPrd_SelectedIndexChanged treats that index
            // as a search on the visit date itself.
            clnDateItemList.Add("  -  ", "");

            if (commandControl.CurrentTargetPatient != null && !string.IsNullOrEmpty(commandControl.CurrentTargetPatient.clnDate))
            {
                // Each step counts back from the patient's visit date; AddMonths clamps the day,
                // so a visit on the 31st gives day 30 when the target month has 30 days.
                for (int i = 1; i < 4; i++)
                {
                    // Each entry is the visit's clnDate minus i months (yyyyMMdd).
                    clnDateItemList.Add(i + "개월", DateTime.ParseExact(commandControl.CurrentTargetPatient.clnDate.Replace("-", ""), "yyyyMMdd", null).AddMonths(-i).ToString("yyyyMMdd"));
                }

            }
            else
            {
                // Without a visit date the steps count back from today, formatted with
                // ToShortDateString, whose layout follows the current culture, before dashes are
                // stripped.
                for (int i = 1; i < 4; i++)
                {
                    clnDateItemList.Add(i + "개월", DateTime.Now.AddMonths(-i).ToShortDateString().Replace("-", ""));
                }
            }

            // A Dictionary bound through BindingSource exposes KeyValuePair items, hence Key for
            // the display text and Value as SelectedValue.
            comboTrmtPrd.DataSource = new BindingSource(clnDateItemList, null);
            comboTrmtPrd.DisplayMember = "Key";
            comboTrmtPrd.ValueMember = "Value";
        }

        /// <summary>
        /// Rebuilds the treatment-date list: the blank entry searches with "=" on the patient's own
        /// clnDate, while any other entry searches with "&gt;=" from the selected period date.
        /// </summary>
        private void comboTrmtPrd_SelectedIndexChanged(object sender, EventArgs e)
        {
            Dictionary<string, string> clnDateItemList = new Dictionary<string, string>();
            int chosenPos = 0;
            if (comboTrmtPrd.SelectedIndex == 0)
            {
                clnDateItemList = GetClnDateSearchList(commandControl.CurrentTargetPatient.PatientCode, commandControl.CurrentTargetPatient.clnDate, "=", commandControl.CurrentTargetPatient.clnDeptCode, out chosenPos);
            }
            else
            {
                clnDateItemList = GetClnDateSearchList(commandControl.CurrentTargetPatient.PatientCode, comboTrmtPrd.SelectedValue.ToString(), ">=", commandControl.CurrentTargetPatient.clnDeptCode, out chosenPos);
            }

            if (clnDateItemList.Count > 0)
            {
                comboTrmtDate.DataSource = new BindingSource(clnDateItemList, null);
                comboTrmtDate.DisplayMember = "Key";
                comboTrmtDate.ValueMember = "Value";
                // The Tag records the execute-info patient number that this list was built for.
                comboTrmtDate.Tag = consentMain.ConsentExecuteInfo["patientNo"];

                // chosenPos points at the visit matching the execute-info cretno; when this
                // changes the index, comboTrmtDate_SelectedIndexChanged fetches the patient for
                // that visit.
                comboTrmtDate.SelectedIndex = chosenPos;
            }
            else
            {
                // With no visits the combo is cleared, so SelectedItem becomes null and
                // GetTrmtInfo does nothing.
                comboTrmtDate.DataSource = null;
            }
        }

        /// <summary>
        /// Returns a map from display text to an encoded value, and through pos the index of the
        /// visit whose CretNo equals the execute-info cretno.
        /// </summary>
        Dictionary<string, string> GetClnDateSearchList(string patientNo, string clnDate, string searchType, string orddeptcd, out int pos)
        {
            pos = 0;
            Dictionary<string, string> clnDateItemList = new Dictionary<string, string>();

            HospitalSvcRef.ClnDateForDropdownVO[] results = hospitalWebService.GetTrmtDateList(patientNo, clnDate, searchType, orddeptcd, consentMain.ConsentExecuteInfo["dutinstcd"], consentMain.ConsentExecuteInfo["visitType"]);

            if (results != null && results.Length > 0)
            {
                int i = 0;
                foreach (HospitalSvcRef.ClnDateForDropdownVO p in results)
                {
                    // The value is "ClnDate / VisitType / ClnDeptCode / CretNo / DeptCd", which
                    // GetTrmtInfo and SetBasicPatientInfo split back into parts by index;
                    // Dictionary.Add throws ArgumentException if two visits format to the same
                    // display text.
                    clnDateItemList.Add(String.Format("{0} / {1} / {2} / {3} / {4}", p.VisitTypeName, p.ClnFormatDate, p.ClnDeptName, p.orddrid, p.CretNo), String.Format("{0} / {1} / {2} / {3} / {4}", p.ClnDate, p.VisitType, p.ClnDeptCode, p.CretNo, p.DeptCd));

                    // The execute-info cretno must parse as an int or a FormatException is thrown;
                    // when several visits match, the last one wins, and with no match pos stays 0.
                    // With three visits where only the second matches, pos ends as 1.
                    if (p.CretNo == int.Parse(consentMain.ConsentExecuteInfo["cretno"]))
                    {
                        pos = i;
                    }
                    i++;
                }
            }

            return clnDateItemList;
        }

        private void comboTrmtDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetTrmtInfo();
        }

        /// <summary>
        /// Fetches the patient again for the visit encoded in the selected treatment-date item.
        /// </summary>
        void GetTrmtInfo()
        {
            if (commandControl.CurrentTargetPatient != null && comboTrmtDate.SelectedItem != null)
            {
                string[] itemValueArray = ((KeyValuePair<string, string>)comboTrmtDate.SelectedItem).Value.Split('/');
                // Splitting on '/' leaves spaces around each part, hence the Trim calls; a part
                // that contains its own '/' yields more than five pieces, and the lookup is
                // skipped.
                if (itemValueArray != null && itemValueArray.Length == 5)
                {
                    // Passes part 0 as the date, part 1 as the visit type, part 4 (DeptCd) as the
                    // department and part 3 (CretNo) as the cretno.
                    HospitalSvcRef.PatientVO[] patientInfoList = hospitalWebService.GetPatientInfo(consentMain.ConsentExecuteInfo["patientNo"], itemValueArray[0].Trim(), itemValueArray[1].Trim(), itemValueArray[4].Trim(), itemValueArray[3].Trim(), consentMain.ConsentExecuteInfo["dutinstcd"], consentMain.ConsentExecuteInfo["opRsrvNo"]);

                    if (patientInfoList == null || patientInfoList.Length == 0)
                    {
                        // Because this runs from the combo's event, the exception surfaces in
                        // whichever code changed the selection.
                        throw new UserException(String.Format(Resources.msg_error_get_patient, consentMain.ConsentExecuteInfo["patientNo"]));
                    }
                    HospitalSvcRef.PatientVO patientInfo = patientInfoList[0];

                    labelPtntNm.Text = patientInfo.patientName;
                    labelPtntNo.Text = patientInfo.pid;

                    commandControl.CurrentTargetPatient = new TargetPatient();

                    SetTargetPatientInfo(patientInfo);
                }
            }
        }

        /// <summary>
        /// Same order as the load handler: user, patient, periods, then the visit list for the
        /// blank period.
        /// </summary>
        public override void OnRefeashPartControls(string visitType)
        {
            if (consentMain == null)
                consentMain = ConsentMainControl.GetConsentMainInterface(this);

            if (commandControl == null)
                commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

            try
            {
                SetEndUser(consentMain);
                SetPatientBasicInfo(consentMain);
                SetClnDateItem();

                // Assigning the index a combo already holds raises no SelectedIndexChanged, so
                // when index 0 is already selected the handler is called directly to reload the
                // visits.
                if (comboTrmtPrd.SelectedIndex > 0)
                {
                    comboTrmtPrd.SelectedIndex = 0;
                }
                else
                {
                    comboTrmtPrd_SelectedIndexChanged(null, null);
                }
            }
            catch (UserException ex)
            {
                MessageBox.Show(String.Format(ex.Message), String.Format(Resources.msg_caption_fail), MessageBoxButtons.OK, MessageBoxIcon.Error);

                consentMain.TerminateConsentMain();
            }
        }

        public override void SetConsentDocumentName(string documentName)
        {
            this.labelDocName.Text = documentName;
        }

        /// <summary>
        /// Shares GetUserDetailInfo, including its execute-info fallback when the service finds no
        /// user.
        /// </summary>
        public override void SetConsentUserInfo(string userid, string dutinstcd, string dutplcecd)
        {
            var commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

            GetUserDetailInfo(userid, dutinstcd, dutplcecd, commandControl);
        }

        /// <summary>
        /// Looks the user up without any fallback, so userInfo must be non-null; jobKindCd gets the
        /// default only when null, not when empty, and the support codes are not set.
        /// </summary>
        public override void SetConsentUserInfo(string userid, string dutinstcd, string dutplcecd, string temp)
        {
            var commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

            HospitalSvcRef.UserVO userInfo = hospitalWebService.GetUserInfo(userid, dutinstcd, dutplcecd);

            commandControl.CurrentEndUser = new EndUser();
            commandControl.CurrentEndUser.UserNo = labelUserNo.Text = userInfo.userId;
            commandControl.CurrentEndUser.UserName = labelUserNm.Text = userInfo.userName;
            commandControl.CurrentEndUser.DeptCode = userInfo.userDeptCode;
            commandControl.CurrentEndUser.DeptName = labelUserDept.Text = userInfo.userDeptName;
            commandControl.CurrentEndUser.HosType = userInfo.instCd;
            commandControl.CurrentEndUser.UserTelNo = userInfo.userTelNo;
            commandControl.CurrentEndUser.JobKindCd = userInfo.jobKindCd == null ? "9999" : userInfo.jobKindCd;
            commandControl.CurrentEndUser.JobKindNm = userInfo.jobKindNm == null ? "" : userInfo.jobKindNm;
            commandControl.CurrentEndUser.IOFlag = userInfo.ioFlag == null ? "" : userInfo.ioFlag;
            consentMain.ConsentExecuteInfo["userIOFlag"] = commandControl.CurrentEndUser.IOFlag;
        }

        /// <summary>
        /// Rebuilds CurrentTargetPatient for the selected visit without touching the labels; it
        /// passes part 2 (ClnDeptCode) as the department and part 3 as the cretno.
        /// </summary>
        public override void SetBasicPatientInfo()
        {
            if (commandControl.CurrentTargetPatient != null && comboTrmtDate.SelectedValue != null)
            {
                string[] itemValueArray = ((KeyValuePair<string, string>)comboTrmtDate.SelectedItem).Value.Split('/');
                if (itemValueArray != null && itemValueArray.Length == 5)
                {
                    HospitalSvcRef.PatientVO[] patientInfoList = hospitalWebService.GetPatientInfo(consentMain.ConsentExecuteInfo["patientNo"], itemValueArray[0].Trim(), itemValueArray[1].Trim(), itemValueArray[2].Trim(), itemValueArray[3].Trim(), consentMain.ConsentExecuteInfo["dutinstcd"], consentMain.ConsentExecuteInfo["opRsrvNo"]);

                    if (patientInfoList == null || patientInfoList.Length == 0)
                    {
                        throw new UserException(String.Format(Resources.msg_error_get_patient, consentMain.ConsentExecuteInfo["patientNo"]));
                    }
                    HospitalSvcRef.PatientVO patientInfo = patientInfoList[0];

                    commandControl.CurrentTargetPatient = new TargetPatient();

                    SetTargetPatientInfo(patientInfo);
                }
            }
        }

        /// <summary>
        /// Looks up by the current patient's PatientCode rather than the execute-info number, so
        /// CurrentTargetPatient must already be set; dashes are stripped from orderDate, and the
        /// error message still shows the execute-info patient number.
        /// </summary>
        public override void SetPatientByConsentInfo(string orderDate, string orderType, string orderDeptCd, string cretno)
        {
            HospitalSvcRef.PatientVO[] patientInfoList = hospitalWebService.GetPatientInfo(commandControl.CurrentTargetPatient.PatientCode, orderDate.Replace("-", ""), orderType, orderDeptCd, cretno, consentMain.ConsentExecuteInfo["dutinstcd"], consentMain.ConsentExecuteInfo["opRsrvNo"]);

            if (patientInfoList == null || patientInfoList.Length == 0)
            {
                throw new UserException(String.Format(Resources.msg_error_get_patient, consentMain.ConsentExecuteInfo["patientNo"]));
            }
            HospitalSvcRef.PatientVO patientInfo = patientInfoList[0];
            commandControl.CurrentTargetPatient = new TargetPatient();

            SetTargetPatientInfo(patientInfo);
        }
    }

    /// <summary>
    /// Every virtual member here has an empty body, so on a subclass that does not override one,
    /// that call does nothing.
    /// </summary>
    public class PatientInfoCtrlBase : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public PatientInfoCtrlBase()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Called by the host to reload the header; the visitType argument is not used by the
        /// override in this document.
        /// </summary>
        public virtual void OnRefeashPartControls(string visitType)
        {
        }

        /// <summary>
        /// Ctrl에 동의서 이름 set
        /// </summary>
        /// <param name="documentName">[in]문서명</param>
        public virtual void SetConsentDocumentName(string documentName)
        {
        }

        /// <summary>
        /// 의사정보에 조회
        /// </summary>
        /// <param name="userid">[in]의사번호</param>
        /// <param name="dutinstcd">[in]병원코드</param>
        /// <param name="dutplcecd">[in]부서코드</param>
        public virtual void SetConsentUserInfo(string userid, string dutinstcd, string dutplcecd)
        {
        }

        public virtual void SetConsentUserInfo(string userid, string dutinstcd, string dutplcecd, string temp)
        {
        }

        public virtual void SetBasicPatientInfo()
        {
        }

        /// <summary>
        /// 동의서 관련 정보를 수정하여 환자의 정보를 재조회 하여 화면 재갱신
        /// </summary>
        public virtual void SetPatientByConsentInfo(string orderDate, string orderType, string orderDeptCd, string cretno)
        {
        }
    }
}
