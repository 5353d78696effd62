/*
 * Hosts the consent lists in five docked tabs (전체, 임시저장, 개인 SET, 서식검색, 일자별) and passes the refresh
 * calls of ConsentListCtrlBase on to the tab pages that hold data. On Load, outside the designer,
 * it subscribes to the consent main interface's OnLoadPartControls, whose handler decides whether
 * the list split panel stays visible. Save, delete and patient-change refreshes re-bind the 전체 tab
 * and re-query the 임시저장 tab, and only the set refresh touches the 개인 SET tree; the 서식검색 and 일자별
 * tabs receive no calls here.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

using CLIP.eForm.Consent.UI.ConsentListTabElements;

namespace CLIP.eForm.Consent.UI
{
    /// <summary>
    /// 전자동의서의 동의서 목록(전체, 임시저장, 개인 SET, 서식검색, 일자별) 탭을 담당하는 컨트롤
    /// </summary>
    public class ConsentListCtrl : ConsentListCtrlBase
    {
        private TabControl tabControlConsentSelect;
        private TabPage tabPageAll;
        private TabPage tabPageUnfinished;
        private TabPage tabPageConsentSet;
        private TabPage tabPageConsentSearch;
        private TabPage tabPageDailySearch;
        private ConsentSelectTabPageAll consentSelectTabPageAll;
        private ConsentSelectTabPageUnfinished consentSelectTabPageUnfinished;
        private ConsentSelectTabPageConsentSet consentSelectTabPageConsentSet;
        private ConsentSelectTabConsentSearch consentSelectTabConsentSearch;
        private ConsentSelectTabDailySearch consentSelectTabDailySearch;

        public ConsentListCtrl()
        {
            InitializeComponent();
        }

        private void ConsentListCtrl_Load(object sender, EventArgs e)
        {
            // Skipped at design time, so the designer never looks up the consent main interface or
            // subscribes to it.
            if (DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                return;

            IConsentMain consentMain = ConsentMainControl.GetConsentMainInterface(this);
            // Subscribing here, on Load, makes the visibility decision run when the main control
            // raises OnLoadPartControls, not at construction.
            consentMain.OnLoadPartControls += new EventHandler(ConsentMain_OnLoadPartControls);
        }

        /// <summary>
        /// Only an exact "Y" in "useListView" keeps the list panel; printing runs (printYN "Y") leave it as it is.
        /// </summary>
        void ConsentMain_OnLoadPartControls(object sender, EventArgs e)
        {
            IConsentMain consentMain = ConsentMainControl.GetConsentMainInterface(this);
            if (consentMain.ConsentExecuteInfo["printYN"].Equals("Y")) return;

            consentMain.SetConsentListSplitPanelVisibility("Y".Equals(consentMain.ConsentExecuteInfo["useListView"]));
        }

        /// <summary>
        /// 저장/삭제 후 동의서 목록 재조회
        /// </summary>
        /// <param name="consentMstRid">[in]저장된 동의서 ID (0: 확인저장, -1: 삭제)</param>
        public override void InquiryConsentData(int consentMstRid)
        {
            // Only the 임시저장 tab is given the id, so it can act on the record just saved or
            // deleted; the 전체 tab simply re-binds.
            consentSelectTabPageAll.BindDataGridRows();
            consentSelectTabPageUnfinished.BindDataGridRows(consentMstRid);
        }

        public override void consentSelectTabPageAllRefresh()
        {
            consentSelectTabPageAll.BindDataGridRows();
        }

        public override void consentSelectTabPageConsentSetRefresh()
        {
            consentSelectTabPageConsentSet.InitConsentSetTreeView();
        }

        /// <summary>
        /// 환자 변경시 목록 재조회
        /// </summary>
        public override void OnRefeashPartControls()
        {
            // Runs before BindDataGridRows, so the re-bind that follows sees the cleared start
            // date.
            consentSelectTabPageAll.clearSearchStartDate();
            consentSelectTabPageAll.BindDataGridRows();
            // 0 passes no saved consent id, unlike the ids that InquiryConsentData forwards.
            consentSelectTabPageUnfinished.SelectAllUnfinishedConsents(0);
        }

        /// <summary>
        /// 전체 탭의 조회 시작일을 환자의 진료/입원일(yyyyMMdd)로 바꾼다
        /// </summary>
        public override void changeInDd(string inDd)
        {
            DateTime date;
            // The parse is exact: an eight-digit year-month-day string sets the picker, while
            // null, empty, separated or out-of-range values such as month 13 fail and leave the
            // picker as it was.
            if (DateTime.TryParseExact(inDd, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                consentSelectTabPageAll.dateTimePickerStartDate.Value = date;
            }
        }

        /// <summary>
        /// Adds the five pages in display order, each filled by AddTab with its docked list
        /// control, and wires Load last so ConsentListCtrl_Load runs when the control loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlConsentSelect = new TabControl();
            this.tabPageAll = new TabPage();
            this.tabPageUnfinished = new TabPage();
            this.tabPageConsentSet = new TabPage();
            this.tabPageConsentSearch = new TabPage();
            this.tabPageDailySearch = new TabPage();
            this.consentSelectTabPageAll = new ConsentSelectTabPageAll();
            this.consentSelectTabPageUnfinished = new ConsentSelectTabPageUnfinished();
            this.consentSelectTabPageConsentSet = new ConsentSelectTabPageConsentSet();
            this.consentSelectTabConsentSearch = new ConsentSelectTabConsentSearch();
            this.consentSelectTabDailySearch = new ConsentSelectTabDailySearch();
            this.tabControlConsentSelect.SuspendLayout();
            this.SuspendLayout();

            this.tabControlConsentSelect.Controls.Add(this.tabPageAll);
            this.tabControlConsentSelect.Controls.Add(this.tabPageUnfinished);
            this.tabControlConsentSelect.Controls.Add(this.tabPageConsentSet);
            this.tabControlConsentSelect.Controls.Add(this.tabPageConsentSearch);
            this.tabControlConsentSelect.Controls.Add(this.tabPageDailySearch);
            this.tabControlConsentSelect.Dock = DockStyle.Fill;
            this.tabControlConsentSelect.Multiline = true;
            this.tabControlConsentSelect.Name = "tabControlConsentSelect";
            this.tabControlConsentSelect.SelectedIndex = 0;
            this.tabControlConsentSelect.TabIndex = 0;

            AddTab(this.tabPageAll, "tabPageAll", "전체", this.consentSelectTabPageAll);
            AddTab(this.tabPageUnfinished, "tabPageUnfinished", "임시저장", this.consentSelectTabPageUnfinished);
            AddTab(this.tabPageConsentSet, "tabPageConsentSet", "개인 SET", this.consentSelectTabPageConsentSet);
            AddTab(this.tabPageConsentSearch, "tabPageConsentSearch", "서식검색", this.consentSelectTabConsentSearch);
            AddTab(this.tabPageDailySearch, "tabPageDailySearch", "일자별", this.consentSelectTabDailySearch);

            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tabControlConsentSelect);
            this.Name = "ConsentListCtrl";
            this.Size = new System.Drawing.Size(280, 938);
            this.Load += new EventHandler(this.ConsentListCtrl_Load);
            this.tabControlConsentSelect.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The content is docked to fill the page, so each list resizes with its tab page.
        /// </summary>
        private static void AddTab(TabPage page, string name, string text, Control content)
        {
            content.Dock = DockStyle.Fill;
            page.Controls.Add(content);
            page.Name = name;
            page.Text = text;
            page.UseVisualStyleBackColor = true;
        }
    }

    /// <summary>
    /// 동의서 목록 컨트롤의 기본형: 상속받은 컨트롤에서 Overriding한다
    /// </summary>
    public class ConsentListCtrlBase : UserControl
    {
        /// <summary>
        /// Every method here is an empty virtual, so a host can call any refresh on any list
        /// control, and a subclass overrides only the ones it supports.
        /// </summary>
        public virtual void InquiryConsentData(int consentMstRid)
        {
        }

        public virtual void consentSelectTabPageAllRefresh()
        {
        }

        public virtual void consentSelectTabPageConsentSetRefresh()
        {
        }

        public virtual void OnRefeashPartControls()
        {
        }

        public virtual void changeInDd(string inDd)
        {
        }
    }
}
