/*
 * A dialog for choosing a support department and its rooms, returning the choice through
 * supportDeptCd and supportBaseCd. The constructor stores the inputs, and Load creates the web
 * service before initData fills the department combo and preselects the stored department and
 * rooms. Changing the department reloads the room list. Save joins the checked room codes into a
 * quoted, comma-separated string and sends it to the service. Close builds the same string and
 * returns OK to the caller.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using CLIP.eForm.Consent.UI.HospitalSvcRef;
namespace CLIP.eForm.Consent.UI {
    public partial class SetSupportDeptsForm : Form {

        public string supportDeptCd {
            get;
            set;
        }
        public string supportBaseCd {
            get;
            set;
        }

        /// <summary>
        /// 병원 웹서비스
        /// </summary>
        HospitalSvcSoapClient hospitalWebService = null;

        string instcd = string.Empty;
        string userid = string.Empty;

        string suDeptNm = string.Empty;
        string hospitalSvcUrl = string.Empty;

        /// <summary>
        /// 진찰실 체크리스트 아이템
        /// </summary>
        BindingList<InspectionVO> checkboxItems = null;

        /// <summary>
        /// 생성자
        /// </summary>
        public SetSupportDeptsForm() {
            InitializeComponent();
        }

        /// <summary>
        /// The last argument is not used as a URL directly; Load passes it to GetConfigDictionary
        /// and reads the service URL from the result.
        /// </summary>
        public SetSupportDeptsForm(string instcd, string userId, string supportDeptCd, string supportBaseCd, string hospitalSvcUrl) {
            InitializeComponent();
            this.instcd = instcd;
            userid = userId;
            this.supportDeptCd = supportDeptCd;
            this.supportBaseCd = supportBaseCd;
            this.hospitalSvcUrl = hospitalSvcUrl;
        }
        /// <summary>
        /// 데이터 초기화
        /// </summary>
        private void initData() {
            // 지원부서 리스트 얻기
            DeptListVO[] resultList = hospitalWebService.GetSupportDeptList();


            if (resultList != null && resultList.Length > 0) {

                DeptListVO vo = new DeptListVO();
                vo.deptAbbr = "";
                vo.deptCd = "";
                vo.deptNm = "지원부서를 선택해주세요.";
                vo.sort = 0;

                // Overwrites element 0 instead of inserting, so the first department from the
                // service is replaced by the placeholder and the array length stays the same.
                resultList.SetValue(vo, 0);

                // Binding the DataSource and SelectedValue fires SelectedIndexChanged. Unhooking
                // the handler stops it from reloading rooms and overwriting supportDeptCd during
                // setup.
                comboUserDept.SelectedIndexChanged -= new EventHandler(comboUserDept_SelectedIndexChanged);

                comboUserDept.DataSource = resultList;
                comboUserDept.DisplayMember = "deptNm";
                comboUserDept.ValueMember = "deptCd";
                if (!string.IsNullOrEmpty(supportDeptCd)) {
                    comboUserDept.SelectedValue = supportDeptCd;
                    updateCheckedListBox(supportDeptCd);
                    updateUserSupportBaseCd();
                }
                comboUserDept.SelectedIndexChanged += new EventHandler(comboUserDept_SelectedIndexChanged);
            }
        }
        /// <summary>
        /// 진찰실 체크리스트 갱신
        /// </summary>
        private void updateUserSupportBaseCd() {

            // 체크리스트가 없는경우
            if (cbListSupportBaseCd.Items.Count < 1 || supportBaseCd.Length < 1) return;

            // 사용자의 SupportBaseCd 
            string[] sa = supportBaseCd.Split(',');

            // Compares each comma-separated token of supportBaseCd, trimmed of spaces, against
            // each room's baseCd, and checks each room that matches.
            for (int i = 0; i < cbListSupportBaseCd.Items.Count; i++) {

                foreach (string s in sa) {
                    InspectionVO checkVO = cbListSupportBaseCd.Items[i] as InspectionVO;
                    if (s.Trim().Equals(checkVO.baseCd.Trim())) {
                        cbListSupportBaseCd.SetItemChecked(i, true);
                    }
                }
            }

        }


        /// <summary>
        /// 진찰실 체크리스트 갱신
        /// </summary>
        private void updateCheckedListBox(string dept) {

            // 체크리스트가 체크되어져있는 경우
            if (this.cbListSupportBaseCd.CheckedItems.Count > 0) {
                for (int i = 0; i < this.cbListSupportBaseCd.CheckedItems.Count; i++) {
                    this.cbListSupportBaseCd.SetItemChecked(i, false);
                }
            }

            // Any existing checks are cleared first, then the rooms of the given department are
            // loaded. An empty department code from the placeholder is also sent to the service.
            InspectionVO[] resultList = this.hospitalWebService.GetInspectingRoomName(dept);
            if (resultList != null && resultList.Length > 0) {
                checkboxItems = new BindingList<InspectionVO>(resultList as IList<InspectionVO>);
            } else {
                checkboxItems = null; // GetInspectingRoomName 리턴값으로 진찰실 체크박스를 초기화 하기전 null을 넣는다
            }

            cbListSupportBaseCd.DataSource = resultList;
            cbListSupportBaseCd.DisplayMember = "supportDeptNm";
            cbListSupportBaseCd.ValueMember = "supportDeptCd";

            for (int i = 0; i < cbListSupportBaseCd.Items.Count; i++) {
                InspectionVO checkVO = cbListSupportBaseCd.Items[i] as InspectionVO;
                // This is a substring match, so only codes found past position 0 get checked. In
                // the quoted list built on save, every code follows a quote, so its index is at
                // least 1.
                if (supportBaseCd.IndexOf(checkVO.baseCd) > 0) {
                    cbListSupportBaseCd.SetItemChecked(i, true);
                }
            }

            cbListSupportBaseCd.Invalidate();
            cbListSupportBaseCd.Update();
        }

        #region Control EventHandlers


        /// <summary>
        /// 닫기 버튼의 이벤트핸들러
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e) {

            // Checked rooms A1 and B2 give "'A1','B2',", and trimming the end gives "'A1','B2'".
            // With no checked rooms the result is an empty string.
            string baseCd = string.Empty;
            foreach (InspectionVO item in cbListSupportBaseCd.CheckedItems) {
                baseCd += "'";
                baseCd += item.baseCd.ToString();
                baseCd += "',";
            }
            baseCd = baseCd.TrimEnd(',');

            supportBaseCd = baseCd;

            // Closing without saving still returns OK, so the caller takes the current department
            // and the checked rooms.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 폼로드 이벤트핸들러
        /// </summary>
        private void SetSupportDeptsForm_Load(object sender, EventArgs e) {
            // Creating the service here, not in the constructor, means initData and the handlers
            // that call the service can only run after Load.
            Dictionary<string, string> configDic = ConsentMainControl.GetConfigDictionary(hospitalSvcUrl);
            // 병원 웹서비스 초기화
            hospitalWebService = WebMethodCommon.GetHospitalWebService(configDic["hospitalSvcUrl"]);

            initData();
        }

        /// <summary>
        /// 지원과 콤보박스 선택시 이벤트핸들러
        /// </summary>
        private void comboUserDept_SelectedIndexChanged(object sender, EventArgs e) {
            DeptListVO vo = comboUserDept.SelectedItem as DeptListVO;
            // Picking the placeholder sets supportDeptCd to "" and loads rooms for an empty
            // department.
            supportDeptCd = vo.deptCd;
            suDeptNm = vo.deptNm;

            updateCheckedListBox(supportDeptCd);
        }

        /// <summary>
        /// 저장버튼 클릭 이벤트핸들러
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e) {

            // 선택된 값이 없는경우
            if (cbListSupportBaseCd.CheckedItems.Count == 0) {
                // Save refuses an empty room selection, but Close does not.
                MessageBox.Show("선택된 값이 없습니다.");
                return;
            }


            string baseCd = string.Empty;
            foreach (InspectionVO item in cbListSupportBaseCd.CheckedItems) {
                baseCd += "'";
                baseCd += item.baseCd.ToString();
                baseCd += "',";
            }
            baseCd = baseCd.TrimEnd(',');



            supportBaseCd = baseCd;


            // 사용자 정보 수정
            SingleReturnData result = hospitalWebService.SetSupportUserData(userid,
                                                   baseCd,
                                                   supportDeptCd,
                                                   supportBaseCd,
                                                   Common.getMacAddress());

            if (!string.IsNullOrEmpty(result.responseData)) {// 성공한 경우
                MessageBox.Show("지원부서 설정이 저장되었습니다.");
            }
        }
        #endregion
    }
}
