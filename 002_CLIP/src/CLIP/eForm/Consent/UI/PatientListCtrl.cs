/*
 * Lets the user pick a patient for the electronic consent screens and pushes that choice into the
 * shared consent host. The designer adds six tab pages in this order: search, emergency, surgery,
 * inpatient, outpatient, exam. Every branch on SelectedIndex relies on that order, and the
 * designer's TabIndex values do not match it. On load the control subscribes to the host's
 * part-load event, which picks the inpatient or outpatient tab and shows or hides the patient list
 * panel. SetChangePID writes the chosen patient into the host's ConsentExecuteInfo table, and
 * getQueryString later reads those same keys back. PatientListCtrlBase supplies no-op virtual
 * defaults for these members.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using CLIP.eForm.Consent.UI.HospitalSvcRef;

namespace CLIP.eForm.Consent.UI
{/// <summary>
/// 전자동의서의 환자선택 정보를 담당하는 컨트롤
/// </summary>
public partial class PatientListCtrl : PatientListCtrlBase
{
    /// <summary>
    /// Stays null until PatientListCtrl_Load runs outside design mode, so SetChangePID and
    /// getQueryString work only after the control has loaded at runtime.
    /// </summary>
    IConsentMain consentMain = null;

    /// <summary>
    /// 생성자
    /// </summary>
    public PatientListCtrl()
    {
        InitializeComponent();
    }

    /// <summary>
    /// 폼 Load 이벤트 핸들러
    /// </summary>
    /// <param name="sender">이벤트 발생 객체</param>
    /// <param name="e">이벤트 인수</param>
    private void PatientListCtrl_Load(object sender, EventArgs e)
    {
        // DesignMode alone is not enough for nested user controls in the designer, so the
        // LicenseManager check also keeps host lookup from running in the designer.
        if (DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            return;

        consentMain = ConsentMainControl.GetConsentMainInterface(this);
        // The tab selection and panel visibility wait for the host's part-load event rather than
        // running here.
        consentMain.OnLoadPartControls += new EventHandler(ConsentMain_OnLoadPartControls);
    }

    void ConsentMain_OnLoadPartControls(object sender, EventArgs e)
    {
        if (DesignMode)
            return;
        // Looks up the host again into a local that hides the field, so this handler does not
        // depend on the field.
        IConsentMain consentMain = ConsentMainControl.GetConsentMainInterface(this);

        // In print mode ("Y") the handler returns early, so both the tab move and the panel
        // visibility change are skipped.
        if (consentMain.ConsentExecuteInfo["printYN"].Equals("Y")) return;
        pageMove_tabPageOutPatient(consentMain);

        SetPatientListSplitPanelVisibility(consentMain);
    }

    /// <summary>
    /// The panel is shown only when patientListView is exactly "Y"; null, empty or any other value
    /// hides it.
    /// </summary>
    private static void SetPatientListSplitPanelVisibility(IConsentMain consentMain)
    {//환자리스트비활성처리
        //환자리스트 활성화 시작
        if (!string.IsNullOrEmpty(consentMain.ConsentExecuteInfo["patientListView"]) &&
           consentMain.ConsentExecuteInfo["patientListView"].Equals("Y"))
        {
            consentMain.SetPatientListSplitPanelVisibility(true);
        }
        else
        {
            consentMain.SetPatientListSplitPanelVisibility(false);
        }
    }

    //환자목록 tap을 change할 경우 checkBox를 clear한다.
    private void tabControlPatientSelect_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        // The newly selected tab's checkboxes are cleared, not the ones on the tab being left.
        tabPageClearCheckBox(tabControlPatientSelect.SelectedIndex);
    }

    /// <summary>
    /// 선택된 Tab 페이지 인덱스를 반환한다
    /// </summary>
    /// <returns> 인덱스 번호  </returns>
    public int getSelectedIndex()
    {
        // The index follows the designer's Controls order (0 search to 5 exam), not the tab pages'
        // TabIndex values.
        return tabControlPatientSelect.SelectedIndex;
    }

    //tap별 listview line의 checkbox를 해제해준다.
    private void tabPageClearCheckBox(int tabIndex)
    {
        // Pages are found by name and their first child is taken as the list control. A page with
        // no children is skipped, and indexes outside 0 to 4 do nothing.
        if (tabIndex == 0)
        {
            //환자검색 tabpage contorl clear
            if (tabControlPatientSelect.TabPages["tabPageSearchPatient"].Controls.Count > 0)
            {
                PatientSelectTabSearchPatient patListCtrl = tabControlPatientSelect.TabPages["tabPageSearchPatient"].Controls[0] as PatientSelectTabSearchPatient;
                patListCtrl.ClearCheckBox();
            }
        }
        else if (tabIndex == 1)
        {
            //응급환자 tabpage control clear
            if (tabControlPatientSelect.TabPages["tabPageEmergencyPatient"].Controls.Count > 0)
            {
                PatientSelectTabEmergencyPatient patListCtrl = tabControlPatientSelect.TabPages["tabPageEmergencyPatient"].Controls[0] as PatientSelectTabEmergencyPatient;
                patListCtrl.ClearCheckBox();
            }
        }
        else if (tabIndex == 2)
        {
            //수술환자 tabpage controal clear
            if (tabControlPatientSelect.TabPages["tabPageOperatePatient"].Controls.Count > 0)
            {
                PatientSelectTabOperatePatient patListCtrl = tabControlPatientSelect.TabPages["tabPageOperatePatient"].Controls[0] as PatientSelectTabOperatePatient;
                patListCtrl.ClearCheckBox();
            }
        }
        else if (tabIndex == 3)
        {
            //입원환자 Tapage Control Clear
            if (tabControlPatientSelect.TabPages["tabPageInPatient"].Controls.Count > 0)
            {
                PatientSelectTabInPatient patListCtrl = tabControlPatientSelect.TabPages["tabPageInPatient"].Controls[0] as PatientSelectTabInPatient;
                patListCtrl.ClearCheckBox();
            }
        }
        else if (tabIndex == 4)
        {
            //다과기환자  Tapage Control Clear 
            if (tabControlPatientSelect.TabPages["tabPageOutPatient"].Controls.Count > 0)
            {
                PatientSelectTabOutPatient patListCtrl = tabControlPatientSelect.TabPages["tabPageOutPatient"].Controls[0] as PatientSelectTabOutPatient;
                patListCtrl.ClearCheckBox();
            }
        }
    }

    /// <summary>
    /// 컨트롤러의 하위 컨트롤들의 Listview checkbox들을 Clear한다
    /// </summary>
    public override void SetClearCheckBox()
    {
        // Delegates to the same per-tab clear that runs on a tab change, applied to the current
        // tab.
        tabPageClearCheckBox(tabControlPatientSelect.SelectedIndex);
    }

    /// <summary>
    /// 환자 변경시 호출되는 함수, 변경된 환자 Info. 를 세팅한다
    /// </summary>
    /// <param name="vo">변경된 환자 정보 </param>
    public override void SetChangePID(PatListVO vo)
    {
        // A null vo leaves the host state untouched, and no safety lookup is made.
        if (vo != null)
        {
            //환자선택시 환자안전 메세지 조회 후 팝업처리
            string messageString = consentMain.getHospitalWebService().checkPatientSafetyMessage("A", vo.instCd, vo.pid, vo.inDd, vo.cretNo);

            // The service reply is read as flag:text. With "Y:text", the colon index is 1, so
            // "text" is shown. A reply with no colon, or with the colon first, shows nothing.
            if (!string.IsNullOrEmpty(messageString))
            {
                int delimeterIndex = messageString.IndexOf(":");
                if (delimeterIndex > 0)
                {
                    bool isPopup = messageString.Substring(0, delimeterIndex).Equals("Y");

                    string message = messageString.Substring(delimeterIndex + 1);

                    MessageBox.Show(message);
                }
            }

            // Index 2 is the surgery tab, so the host is told whether the selection came from the
            // surgery list.
            int tabIndex = tabControlPatientSelect.SelectedIndex;
            if (tabIndex == 2)
                consentMain.setOpPatientSelected(true);
            else
                consentMain.setOpPatientSelected(false);


            // The previous patient's consent preview is cleared before the new patient's values
            // are written.
            consentMain.ClearPreviewConsent(false);

            consentMain.ConsentExecuteInfo["patientNo"] = vo.pid;
            // Slashes and dashes are removed, so a date written as yyyy-MM-dd or yyyy/MM/dd
            // becomes yyyyMMdd.
            consentMain.ConsentExecuteInfo["clnDate"] = vo.inDd.Replace("/", "").Replace("-", "");
            consentMain.ConsentExecuteInfo["clnDept"] = vo.ordDeptCd;
            consentMain.ConsentExecuteInfo["visitType"] = vo.ordType;
            consentMain.ConsentExecuteInfo["cretno"] = vo.cretNo.ToString();
            // The acting user is reset to the logged-in user each time the patient changes.
            consentMain.ConsentExecuteInfo["userNo"] = consentMain.ConsentExecuteInfo["loginUserNo"];
            consentMain.ConsentExecuteInfo["userName"] = consentMain.ConsentExecuteInfo["loginUserName"];
            consentMain.ConsentExecuteInfo["opRsrvNo"] = vo.oprsRvNo;

            // The new clinic date is passed to the host only after clnDate has been normalised
            // above.
            consentMain.changeInDd(consentMain.ConsentExecuteInfo["clnDate"]);

            // The previous cursor is kept so it can be put back once the refresh returns.
            var cursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;

            //consent UI refresh
            consentMain.UIControlsRefeash(vo.ordType);

            this.Cursor = cursor;
        }
    }

    /// <summary>
    /// 현재 선택된 Tap 페이지의 list에서 선택된 체크박스의 list를 반환한다.
    /// </summary>
    /// <returns> listview checkbox에서 선택된 list</returns>
    public override List<PatListVO> GetSelectedPatientList()
    {
        // Stays null, and null is returned, when the selected index is not 0 to 4 or the page has
        // no child control.
        List<PatListVO> list = null;
        if (tabControlPatientSelect.SelectedIndex == 0)
        {
            //환자검색.
            if (tabControlPatientSelect.TabPages["tabPageSearchPatient"].Controls.Count > 0)
            {
                PatientSelectTabSearchPatient patListCtrl = tabControlPatientSelect.TabPages["tabPageSearchPatient"].Controls[0] as PatientSelectTabSearchPatient;
                list = patListCtrl.GetCheckPatList();
            }
        }
        else if (tabControlPatientSelect.SelectedIndex == 1)
        {
            //응급환자
            if (tabControlPatientSelect.TabPages["tabPageEmergencyPatient"].Controls.Count > 0)
            {
                PatientSelectTabEmergencyPatient patListCtrl = tabControlPatientSelect.TabPages["tabPageEmergencyPatient"].Controls[0] as PatientSelectTabEmergencyPatient;
                list = patListCtrl.GetCheckPatList();
            }
        }
        else if (tabControlPatientSelect.SelectedIndex == 2)
        {
            //수술환자
            if (tabControlPatientSelect.TabPages["tabPageOperatePatient"].Controls.Count > 0)
            {
                PatientSelectTabOperatePatient patListCtrl = tabControlPatientSelect.TabPages["tabPageOperatePatient"].Controls[0] as PatientSelectTabOperatePatient;
                list = patListCtrl.GetCheckPatList();
            }
        }
        else if (tabControlPatientSelect.SelectedIndex == 3)
        {
            //입원환자
            if (tabControlPatientSelect.TabPages["tabPageInPatient"].Controls.Count > 0)
            {
                PatientSelectTabInPatient patListCtrl = tabControlPatientSelect.TabPages["tabPageInPatient"].Controls[0] as PatientSelectTabInPatient;
                list = patListCtrl.GetCheckPatList();
            }
        }
        else if (tabControlPatientSelect.SelectedIndex == 4)
        {
            //다과기환자
            if (tabControlPatientSelect.TabPages["tabPageOutPatient"].Controls.Count > 0)
            {
                PatientSelectTabOutPatient patListCtrl = tabControlPatientSelect.TabPages["tabPageOutPatient"].Controls[0] as PatientSelectTabOutPatient;
                list = patListCtrl.GetCheckPatList();
            }
        }

        return list;
    }

    /// <summary>
    /// 일자별 동의서 조회 조건: 검사 탭(5)과 입원 탭(3)은 그 탭의 조회 조건, 다른 탭은 현재 환자(등록번호, 진료일, 진료과, 진료형태)
    /// </summary>
    public Hashtable getQueryString(int tabIndex)
    {
        // The exam (5) and inpatient (3) tabs return their own list control's query only if that
        // page has a child control. Otherwise they fall through to the current-patient query
        // below.
        if (tabIndex == 5 && tabControlPatientSelect.TabPages["tabPageExam"].Controls.Count > 0)
        {
            PatientSelectTabExam examCtrl = tabControlPatientSelect.TabPages["tabPageExam"].Controls[0] as PatientSelectTabExam;
            return examCtrl.getQueryString();
        }
        if (tabIndex == 3 && tabControlPatientSelect.TabPages["tabPageInPatient"].Controls.Count > 0)
        {
            PatientSelectTabInPatient inPatientCtrl = tabControlPatientSelect.TabPages["tabPageInPatient"].Controls[0] as PatientSelectTabInPatient;
            return inPatientCtrl.getQueryString();
        }

        // Keys map the values SetChangePID stored: patientNo to pid, clnDate to srchDd, clnDept to
        // ordDeptCd and visitType to ordType.
        Hashtable ht = new Hashtable();
        ht.Add("pid", consentMain.ConsentExecuteInfo["patientNo"]);
        ht.Add("srchDd", consentMain.ConsentExecuteInfo["clnDate"]);
        ht.Add("ordDeptCd", consentMain.ConsentExecuteInfo["clnDept"]);
        ht.Add("ordType", consentMain.ConsentExecuteInfo["visitType"]);
        return ht;
    }

    /// <summary>
    /// A userIOFlag of "I" selects the inpatient tab, and anything else selects the outpatient tab.
    /// If the selection actually changes, SelectedIndexChanged fires and clears that tab's
    /// checkboxes.
    /// </summary>
    public override void pageMove_tabPageOutPatient(IConsentMain consentMain)
    {
        if (consentMain.ConsentExecuteInfo["userIOFlag"].Equals("I"))
            tabControlPatientSelect.SelectedTab = tabControlPatientSelect.TabPages["tabPageInPatient"];
        else
            tabControlPatientSelect.SelectedTab = tabControlPatientSelect.TabPages["tabPageOutPatient"];
    }
}

/// <summary>
/// UserControl Class를 상속받은 환자선택 컨트롤의 BASE 클래스
/// </summary>
public class PatientListCtrlBase : UserControl
{
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// The container made in InitializeComponent is the one Dispose releases.
    /// </summary>
    public PatientListCtrlBase()
    {
        InitializeComponent();
    }

    /// <summary>
    /// 이 컨트롤을 상속받은 컨트롤에서 Overriding한 함수
    /// 현재 tap 페이지의 Listview에서 체크된 리스트를 반환한다
    /// </summary>
    public virtual List<PatListVO> GetSelectedPatientList()
    {
        // With no subclass override there is no selection, so null is returned.
        return null;
    }

    /// <summary>
    /// 이 컨트롤을 상속받은 컨트롤에서 Overriding한 함수
    /// 환자 변경시 변경된 환자정보로 Setting
    /// </summary>
    public virtual void SetChangePID(PatListVO vo)
    {
    }

    /// <summary>
    /// 이 컨트롤을 상속받은 컨트롤에서 Overriding한 함수
    /// 하위 컨트롤의 Listview.checkbox clear
    /// </summary>
    public virtual void SetClearCheckBox()
    {
    }

    /// <summary>
    /// The base version leaves the tab selection unchanged.
    /// </summary>
    public virtual void pageMove_tabPageOutPatient(IConsentMain consentMain)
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

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    }
}
}
