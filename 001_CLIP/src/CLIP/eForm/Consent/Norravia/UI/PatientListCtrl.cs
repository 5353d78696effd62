/*
 * Hosts five patient-list tabs and passes the consent main screen's requests to whichever tab is
 * selected. On load it finds the main interface from this control and waits for that interface's
 * part-controls event. The event handler moves to the outpatient tab and decides whether the
 * patient list panel is shown. Tab switches and SetClearCheckBox clear the selected tab's check
 * boxes, and GetSelectedPatientList returns that tab's checked patients. SetChangePID copies a
 * chosen visit into the main screen's execute-info dictionary and asks the main screen to refresh.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CLIP.eForm.Consent.Norravia.UI.HospitalSvcRef;

namespace CLIP.eForm.Consent.Norravia.UI
{
    public partial class PatientListCtrl : PatientListCtrlBase
    {
        /// <summary>
        /// Set in the Load handler and read by SetChangePID, so it is only filled once this control
        /// has loaded at run time.
        /// </summary>
        private IConsentMain consentMain = null;

        public PatientListCtrl()
        {
            InitializeComponent();

        }

        private void PatientListCtrl_Load(object sender, EventArgs e)
        {
            // At design time there is no main consent screen to look up, so the handler stops
            // before touching it.
            if (DesignMode  || System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime)
            {
                return;
            }
            consentMain = ConsentMainControl.GetConsentMainInterface(this);
            // Tab selection and panel visibility are applied each time the main screen raises this
            // event, not when this control is created.
            consentMain.OnLoadPartControls += ConsentMain_OnLoadPartControls;
        }

        private void ConsentMain_OnLoadPartControls(object sender, EventArgs e)
        {
            if (DesignMode )
            {
                return;
            }
            // The interface is looked up again here rather than read from the field, and is passed
            // to both steps below.
            IConsentMain consentMain = ConsentMainControl.GetConsentMainInterface(this);

            // Selecting the outpatient tab comes first; if that changes the selection,
            // SelectedIndexChanged clears that tab's check boxes before the panel visibility is
            // set.
            pageMove_tabPageOutPatient(consentMain);

            // 환자리스트 그룹표시여부
            SetPatientListSplitPanelVisibility(consentMain);
        }

        /// <summary>
        /// Shows the panel only when patientListView is exactly "Y", compared case-sensitively; a
        /// missing, empty or any other value hides it.
        /// </summary>
        private static void SetPatientListSplitPanelVisibility(IConsentMain consentMain)
        {
            // 환자리스트 표시여부
            if (!String.IsNullOrEmpty(consentMain.ConsentExecuteInfo["patientListView"]) &&
                consentMain.ConsentExecuteInfo["patientListView"].Equals("Y"))
            {
                consentMain.SetPatientListSplitPanelVisibility(true);
            }
            else
            {
                consentMain.SetPatientListSplitPanelVisibility(false);
            }
        }


        private void tabControlPatientSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // WinForms raises this only when the index actually changes, so clicking the already
            // selected tab clears nothing.
            tabPageClearCheckBox(this.tabControlPatientSelect.SelectedIndex);
        }

        /// <summary>
        /// Index 0 to 4 maps to the SearchPatient, EmergencyPatient, OperatePatient, InPatient and
        /// OutPatient pages, which is the order they are added to the tab control, not their
        /// TabIndex values. Each page's first child is the tab control placed there by the
        /// designer. A page with no children, or an index outside 0 to 4, is skipped.
        /// </summary>
        private void tabPageClearCheckBox(int tabIndex)
        {
            if (tabIndex == 0)
            {
                if (tabControlPatientSelect.TabPages[("tabPageSearchPatient")].Controls.Count > 0)
                {
                    PatientSelectTabSearchPatient tabSearchPatient =
                        tabControlPatientSelect.TabPages[("tabPageSearchPatient")].Controls[0] as PatientSelectTabSearchPatient;
                    tabSearchPatient.ClearCheckBox();
                }
            }
            else if (tabIndex == 1)
            {
                if (tabControlPatientSelect.TabPages[("tabPageEmergencyPatient")].Controls.Count > 0)
                {
                    PatientSelectTabEmergencyPatient tabEmergencyPatient =
                        tabControlPatientSelect.TabPages[("tabPageEmergencyPatient")].Controls[0] as
                        PatientSelectTabEmergencyPatient;
                    tabEmergencyPatient.ClearCheckBox();
                }
            } 
            else if (tabIndex == 2)
            {
                if (tabControlPatientSelect.TabPages[("tabPageOperatePatient")].Controls.Count > 0)
                {
                    PatientSelectTabOperatePatient tabOperatePatient =
                        tabControlPatientSelect.TabPages[("tabPageOperatePatient")].Controls[0] as
                        PatientSelectTabOperatePatient;
                    tabOperatePatient.ClearCheckBox();
                }                
            }
            else if (tabIndex == 3)
            {
                if (tabControlPatientSelect.TabPages[("tabPageInPatient")].Controls.Count > 0)
                {
                    PatientSelectTabInPatient tabInPatient =
                        tabControlPatientSelect.TabPages[("tabPageInPatient")].Controls[0] as PatientSelectTabInPatient;
                    tabInPatient.ClearCheckBox();
                }
            }
            else if (tabIndex == 4)
            {
                if (tabControlPatientSelect.TabPages[("tabPageOutPatient")].Controls.Count > 0)
                {
                    PatientSelectTabOutPatient tabOutPatient =
                        tabControlPatientSelect.TabPages[("tabPageOutPatient")].Controls[0] as PatientSelectTabOutPatient;
                    tabOutPatient.ClearCheckBox();
                }
            }
        }

        public override void SetClearCheckBox()
        {
            tabPageClearCheckBox(this.tabControlPatientSelect.SelectedIndex);
        }

        /// <summary>
        /// A null vo is ignored; otherwise each visit field overwrites the shared execute-info
        /// entry that the main screen reads on refresh.
        /// </summary>
        public override void SetChangePID(PatListVO vo)
        {
            if (vo != null)
            {
                consentMain.ConsentExecuteInfo["patientNo"] = vo.pid;
                // Separators are removed, so yyyy/MM/dd or yyyy-MM-dd is stored as yyyyMMdd.
                consentMain.ConsentExecuteInfo["clnDate"] = vo.indd.Replace("/", "").Replace("-", "");
                consentMain.ConsentExecuteInfo["clnDept"] = vo.orddeptcd;
                consentMain.ConsentExecuteInfo["visitType"] = vo.ordtype;
                consentMain.ConsentExecuteInfo["cretno"] = vo.cretno.ToString();
                consentMain.ConsentExecuteInfo["userNo"] = vo.doctorid;
                consentMain.ConsentExecuteInfo["userName"] = vo.doctornm;

                // Only a non-empty visit type other than "O" swaps in the logged-in user number.
                // "O", null or empty keep the doctor id, and userName stays the doctor name in
                // every case.
                if (!string.IsNullOrEmpty(vo.ordtype) && !vo.ordtype.Equals("O"))
                {
                    // 외래 이외 선택 시 자기 자신의 서명을 화면에 보여주도록 처리
                    consentMain.ConsentExecuteInfo["userNo"] = consentMain.ConsentExecuteInfo["loginUserNo"];
                }
            
                // Refresh runs after all entries are written, so the main screen sees the whole
                // visit.
                consentMain.UIControlsRefeash(vo.ordtype);
            }
        }

        /// <summary>
        /// Uses the same index-to-page mapping as tabPageClearCheckBox; it gives null when no tab
        /// is selected (index -1) or when the page has no child control.
        /// </summary>
        public override List<PatListVO> GetSelectedPatientList
        {   
            get
            {
                if (this.tabControlPatientSelect.SelectedIndex == 0)
                {
                    if (tabControlPatientSelect.TabPages[("tabPageSearchPatient")].Controls.Count > 0)
                    {
                        PatientSelectTabSearchPatient tabSearchPatient =
                            tabControlPatientSelect.TabPages[("tabPageSearchPatient")].Controls[0] as
                            PatientSelectTabSearchPatient;
                        return tabSearchPatient.GetCheckPatList();
                    }
                }
                else if (this.tabControlPatientSelect.SelectedIndex == 1)
                {
                    if (tabControlPatientSelect.TabPages[("tabPageEmergencyPatient")].Controls.Count > 0)
                    {
                        PatientSelectTabEmergencyPatient tabEmergencyPatient =
                        tabControlPatientSelect.TabPages[("tabPageEmergencyPatient")].Controls[0] as
                        PatientSelectTabEmergencyPatient;
                        return tabEmergencyPatient.GetCheckPatList();
                    }
                }
                else if (this.tabControlPatientSelect.SelectedIndex == 2)
                {
                    if (tabControlPatientSelect.TabPages[("tabPageOperatePatient")].Controls.Count > 0)
                    {
                        PatientSelectTabOperatePatient tabOperatePatient =
                            tabControlPatientSelect.TabPages[("tabPageOperatePatient")].Controls[0] as
                            PatientSelectTabOperatePatient;
                        return tabOperatePatient.GetCheckPatList();
                    }
                }
                else if (this.tabControlPatientSelect.SelectedIndex == 3)
                {
                    if (tabControlPatientSelect.TabPages[("tabPageInPatient")].Controls.Count > 0)
                    {
                        PatientSelectTabInPatient tabInPatient =
                        tabControlPatientSelect.TabPages[("tabPageInPatient")].Controls[0] as PatientSelectTabInPatient;
                        return tabInPatient.GetCheckPatList();
                        
                    }
                }
                else if (this.tabControlPatientSelect.SelectedIndex == 4)
                {
                    if (tabControlPatientSelect.TabPages[("tabPageOutPatient")].Controls.Count > 0)
                    {
                        PatientSelectTabOutPatient tabOutPatient =
                        tabControlPatientSelect.TabPages[("tabPageOutPatient")].Controls[0] as PatientSelectTabOutPatient;
                        return tabOutPatient.GetCheckPatList();                        
                        
                    }

                }
                return null;
                
            }
            
        }

        /// <summary>
        /// Switches to the outpatient page only when that page holds a control; the parameter is
        /// not read.
        /// </summary>
        public override void pageMove_tabPageOutPatient(IConsentMain consentMain)
        {            
            if (tabControlPatientSelect.TabPages["tabPageOutPatient"].Controls.Count > 0)
            {
                tabControlPatientSelect.SelectedTab = tabControlPatientSelect.TabPages["tabPageOutPatient"];
            }
            
        }

    }
    /// <summary>
    /// Gives the consent screen a fixed set of members; each one is a no-op or a plain
    /// auto-property until a subclass overrides it.
    /// </summary>
    public class PatientListCtrlBase : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public PatientListCtrlBase()
        {
            InitializeComponent();
        }
       
        /// <summary>
        /// The base keeps the last value set, null by default; PatientListCtrl overrides the getter
        /// to read from the selected tab instead.
        /// </summary>
        public virtual List<PatListVO> GetSelectedPatientList
        {
            get ;
            set;
        }
        public virtual void SetChangePID(PatListVO vo)
        {
        }
        public virtual void SetClearCheckBox()
        {
        }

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

        /// <summary>
        /// Creates only the container that Dispose releases and sets font-based scaling.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

    }
}
