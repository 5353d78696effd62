/*
 * Lists consent documents for a date range in a grid, opens a double-clicked one in a preview, and
 * batch-certifies the rows the user has checked. Load resolves the shared consentMain and
 * commandControl and the service clients, builds the columns and sets the start date; several
 * handlers re-resolve those two objects if they are still null. Search takes patient-list filters
 * from the selected tab of PatientListCtrl plus the two date pickers, and binds the ConsentVO
 * array the service returns. The batch button checks permission, gathers the checked rows in state
 * 확인 as JSON, may ask for a user signature through CheckUserSign and ConsentImageSignature, saves,
 * and then re-runs the search.
 */
using System;
using System.Collections;
using System.ComponentModel;

using System.Windows.Forms;

using CLIP.eForm.Consent.UI.ConsentSvcRef;
using CLIP.eForm.Consent.UI.HospitalSvcRef;
using CLIP.eForm.Viewer;
using fastJSON;

namespace CLIP.eForm.Consent.UI.ConsentListTabElements
{
	public partial class ConsentSelectTabDailySearch : UserControl
	{
		/// <summary>
		/// Service clients created in Load from the consentSvcUrl and hospitalSvcUrl entries of
		/// PluginExecuteInfo; the search and batch handlers call the consent client.
		/// </summary>
		private ConsentSvcSoapClient consentWebService = null;
		private HospitalSvcSoapClient hospitalWebService = null;
		/// <summary>
		/// Result of the last CheckUserSign run: btnAllCertifyEvent clears it before the call and
		/// reads it afterwards, and only CheckUserSign's success path sets it to true.
		/// </summary>
		private bool userSignOk = false;

		#region Other Controls
		/// <summary>
		/// Shared host and command controller looked up from the control tree in Load; several
		/// handlers fill them lazily if they are still null.
		/// </summary>
		IConsentMain consentMain = null;
		ConsentCommandCtrl commandControl = null;
		#endregion

		public ConsentSelectTabDailySearch()
		{
			InitializeComponent();
		}
		private void ConsentSelectTabDailySearch_Load(object sender, EventArgs e)
		{

			// The designer also raises Load, so returning here limits the host lookup and service
			// setup below to run time.
			if (this.DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime)
			{
				return;
			}

			consentMain = ConsentMainControl.GetConsentMainInterface(this);
			commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

			// Both URLs are read from the host's PluginExecuteInfo, so the host has to supply them
			// before this control loads.
			consentWebService = WebMethodCommon.GetConsentWebService(consentMain.PluginExecuteInfo["consentSvcUrl"]);
			hospitalWebService = WebMethodCommon.GetHospitalWebService(consentMain.PluginExecuteInfo["hospitalSvcUrl"]);

			InitDataGrid();

			// The default range starts six months before now; todd keeps the picker's own default
			// value.
			fromdd.Value = DateTime.Now.AddMonths(-6);
		}
		/// <summary>
		/// Adds the visible columns first and then the hidden ones that carry ConsentVO fields. The
		/// checkbox column is named colCheck, which the check and batch handlers look up by name.
		/// It has to stay at index 0, because both click handlers test ColumnIndex 0.
		/// </summary>
		private void InitDataGrid()
		{
			gridConsentList.AllowUserToAddRows = false;

			CommonUtil.AddNewCheckBoxColumnToDataGridView(gridConsentList, "□", "colCheck", true, 25, DataGridViewContentAlignment.MiddleCenter);
			CommonUtil.AddNewColumnToDataGridView(gridConsentList, "등록번호", "pid", true, 80, DataGridViewContentAlignment.MiddleLeft);
			CommonUtil.AddNewColumnToDataGridView(gridConsentList, "성명", "patientName", true, 80, DataGridViewContentAlignment.MiddleLeft);
			CommonUtil.AddNewColumnToDataGridView(gridConsentList, "OCRTAG", "ocrTag", true, 100, DataGridViewContentAlignment.MiddleCenter);

			CommonUtil.AddNewColumnToDataGridView(gridConsentList, "동의서명", "formName", true, 180, DataGridViewContentAlignment.MiddleCenter);
			CommonUtil.AddNewColumnToDataGridView(gridConsentList, "상태", "consentState", true, 60, DataGridViewContentAlignment.MiddleCenter);
			CommonUtil.AddNewColumnToDataGridView(gridConsentList, "작성자", "modifyUserNm", true, 70, DataGridViewContentAlignment.MiddleCenter);
			CommonUtil.AddNewColumnToDataGridView(gridConsentList, "작성일시", "modifyDatetime", true, 120, DataGridViewContentAlignment.MiddleCenter);

			CommonUtil.AddNewColumnToDataGridView(gridConsentList, "인덱스", "idx", false, 100, DataGridViewContentAlignment.MiddleLeft);
			CommonUtil.AddNewColumnToDataGridView(gridConsentList, "서식번호", "formId", false, 100, DataGridViewContentAlignment.MiddleLeft);
			CommonUtil.AddNewColumnToDataGridView(gridConsentList, "서식코드", "formCode", false, 100, DataGridViewContentAlignment.MiddleLeft);
			CommonUtil.AddNewColumnToDataGridView(gridConsentList, "서식출력명", "formPrntNm", false, 100, DataGridViewContentAlignment.MiddleLeft);
			CommonUtil.AddNewColumnToDataGridView(gridConsentList, "출력매수", "printCnt", false, 100, DataGridViewContentAlignment.MiddleLeft);
			CommonUtil.AddNewColumnToDataGridView(gridConsentList, "마스터RID", "consentMstRid", false, 100, DataGridViewContentAlignment.MiddleLeft);
			CommonUtil.AddNewColumnToDataGridView(gridConsentList, "작성자 ID", "modifyUserId", false, 100, DataGridViewContentAlignment.MiddleLeft);
			CommonUtil.AddNewColumnToDataGridView(gridConsentList, "부서 약어", "deptEngName", false, 100, DataGridViewContentAlignment.MiddleLeft);
			CommonUtil.AddNewColumnToDataGridView(gridConsentList, "certPass", "certPass", false, 100, DataGridViewContentAlignment.MiddleLeft);
			CommonUtil.AddNewColumnToDataGridView(gridConsentList, "createDatetime", "createDatetime", false, 100, DataGridViewContentAlignment.MiddleLeft);
			CommonUtil.AddNewColumnToDataGridView(gridConsentList, "clnDate", "clnDate", false, 100, DataGridViewContentAlignment.MiddleLeft);
			CommonUtil.AddNewColumnToDataGridView(gridConsentList, "cretNo", "cretNo", false, 100, DataGridViewContentAlignment.MiddleLeft);
			
			CommonUtil.AddNewColumnToDataGridView(gridConsentList, "ordType", "ordType", false, 100, DataGridViewContentAlignment.MiddleLeft);
			CommonUtil.AddNewColumnToDataGridView(gridConsentList, "deptCd", "deptCd", false, 100, DataGridViewContentAlignment.MiddleLeft);
			CommonUtil.AddNewColumnToDataGridView(gridConsentList, "mainDrId", "mainDrId", false, 100, DataGridViewContentAlignment.MiddleLeft);
		}
		private void dataGridViewPatientSelectResult_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{

		}

		/// <summary>
		/// Clears the earlier parameters, shows the preview, disables complete-save, sets the
		/// dual-viewer button options from the state, and opens the dual view only for 임시 and 확인.
		/// </summary>
		private void gridConsentList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (consentMain == null) consentMain = ConsentMainControl.GetConsentMainInterface(this);
			if (commandControl == null) commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

			// The header row has index -1 and has no consent to open.
			if (e.RowIndex < 0)
			{
				return;
			}
		
			// Null when the row is not bound to a ConsentVO; in that case nothing happens.
			ConsentVO vo = GetCurrentConsentSearchVO(e.RowIndex);
			if (vo != null)
			{
				consentMain.preParamClean();

				//미리보기를 실행
				this.ExecutePreviewWithSelectedConsent(vo);

				commandControl.setCompleteSaveButton(false);

				string subcmd = "";

				// For 임시 the string becomes
				// FILE_SAVE=true;FILE_TEMP_SAVE=true;FILE_TEMP_SAVE2=true. For 확인, 인증 and every
				// other state it is FILE_SAVE=true with both temp flags set to false.
				if (vo.consentState.Equals("임시") || vo.consentState.Equals("확인"))
				{
					subcmd += "FILE_SAVE=true";
					if (vo.consentState.Equals("임시"))
					{
						subcmd += ";FILE_TEMP_SAVE=true;FILE_TEMP_SAVE2=true";
					}
					else
					{
						subcmd += ";FILE_TEMP_SAVE=false;FILE_TEMP_SAVE2=false";
					}
				}
				else if (vo.consentState.Equals("인증"))
				{
					subcmd += "FILE_SAVE=true;FILE_TEMP_SAVE=false;FILE_TEMP_SAVE2=false";
				}
				else
				{
					subcmd += "FILE_SAVE=true;FILE_TEMP_SAVE=false;FILE_TEMP_SAVE2=false";
				}

				consentMain.setDualViewerButtonOtps(subcmd);

				// Other states, including 인증, stay in the preview without the dual view.
				switch (vo.consentState)
				{
					case "임시":
					case "확인":
						this.RunConsentDualView();
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Resolves the controller if needed and hands the dual-view request to it.
		/// </summary>
		private void RunConsentDualView()
		{
			if (consentMain == null) consentMain = ConsentMainControl.GetConsentMainInterface(this);
			if (commandControl == null) commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

			commandControl.RunConsentDualView();

		}

		/// <summary>
		/// Reloads patient info, installs a PreviewConsent built from the row and the current user
		/// and patient, then picks the viewer by state. The finally block restores the cursor even
		/// when a show call throws.
		/// </summary>
		private void ExecutePreviewWithSelectedConsent(ConsentVO vo)
		{
			if (consentMain == null) consentMain = ConsentMainControl.GetConsentMainInterface(this);
			if (commandControl == null) commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

			System.Windows.Forms.Cursor oldCursor = this.Cursor;
			this.Cursor = Cursors.WaitCursor;

			//환자 정보는 다시 로딩해 놓는다.
			consentMain.SetPatientInfo();

			// Becomes the current preview before the Show call below, whose branch is read from
			// this object's consentState.
			commandControl.CurrentPreviewConsent = new PreviewConsent()
			{
				formRid = vo.formId.ToString(),
				formCd = vo.formCode.ToString(),
				FormName = vo.formName,
				formPrintName = vo.formPrntNm,
				prntCnt = vo.printCnt,
				consentMstRid = vo.consentMstRid.ToString(),
				consentState = vo.consentState,
				ocrCode = vo.ocrTag,
				certPass = vo.certPass,
				inputId = commandControl.CurrentEndUser.UserNo,
				inputNm = commandControl.CurrentEndUser.UserName,
				ReissueConsentMstRid = 0,
				RewriteConsentMstRid = 0,
				opDiagName = commandControl.CurrentTargetPatient.OpDiagName,
				ordType = commandControl.CurrentTargetPatient.VisitType,
				opName = commandControl.CurrentTargetPatient.OpName
			};

			try
			{
				consentMain.PatientInfoCtrl.SetConsentDocumentName(vo.formName);

				{
					// tempVerify stays false, so 인증 always reaches ShowCompleteConsent. 임시 and 확인
					// open the temp-save view, and any other state shows nothing.
					bool tempVerify = false;

					switch (commandControl.CurrentPreviewConsent.consentState)
					{
						case "임시":
							commandControl.ShowTempSaveConsent(consentMain);
							break;
						case "인증":
							if (tempVerify)
							{
								commandControl.ShowTempSaveConsent(consentMain);
								break;
							}
							commandControl.ShowCompleteConsent(consentMain);
							break;
						case "확인":
							commandControl.ShowTempSaveConsent(consentMain);
							break;

						default:
							break;
					}
				}
			}
			catch (System.Exception se)
			{
				throw se;
			}
			finally
			{
				this.Cursor = oldCursor;
			}
		}

		/// <summary>
		/// Returns null for a negative index, or when the row's DataBoundItem is not a ConsentVO,
		/// because the as cast then yields null.
		/// </summary>
		private ConsentVO GetCurrentConsentSearchVO(int rowIndex)
		{
			ConsentVO rtnVO = null;

			if (rowIndex < 0)
			{
				return rtnVO;
			}

			rtnVO = gridConsentList.Rows[rowIndex].DataBoundItem as ConsentVO;

			return rtnVO;
		}

		private void gridConsentList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// A click on the header of column 0 flips its glyph between □ and ☑ and writes the
			// matching value to every row's colCheck. For example, a header showing □ becomes ☑
			// and all rows become checked.
			if (e.ColumnIndex == 0 && e.RowIndex == -1) // 체크박스 컬럼
			{

				bool bToCheck = false;
				if (gridConsentList.Columns[0].HeaderText.Equals("□"))
				{
					gridConsentList.Columns[0].HeaderText = "☑";
					bToCheck = true;
				}
				else
				{
					gridConsentList.Columns[0].HeaderText = "□";
				}

				foreach (DataGridViewRow row in gridConsentList.Rows)
				{
					row.Cells["colCheck"].Value = bToCheck;
				}
				gridConsentList.RefreshEdit();
			}
		}

		/// <summary>
		/// The finally block restores the cursor, and any exception is reported in a message box
		/// instead of being rethrown.
		/// </summary>
		public void BindDataGridRows()
		{
			Cursor oldCursor = this.Cursor;
			try
			{
				if (consentMain == null) consentMain = ConsentMainControl.GetConsentMainInterface(this);
				if (commandControl == null) commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;
				if (consentWebService == null) consentWebService = WebMethodCommon.GetConsentWebService(consentMain.PluginExecuteInfo["consentSvcUrl"]);

				this.Cursor = Cursors.WaitCursor;

				string sFromDate = fromdd.Value.ToString("yyyyMMdd");
				string sToDate = todd.Value.ToString("yyyyMMdd");

				ConsentVO[] searchList = null;

				if (searchList == null)
				{
					return;
				}

				gridConsentList.DataSource = searchList;
				consentMain.ClearPreviewConsent(true);
			}
			catch (System.Exception se)
			{
				System.Windows.Forms.MessageBox.Show(this, se.Message);
			}
			finally
			{
				this.Cursor = oldCursor;
			}
		}

		/// <summary>
		/// Relies on Load having set consentMain, commandControl and consentWebService; this
		/// handler does not resolve them itself.
		/// </summary>
		private void btnSearch_Click(object sender, EventArgs e)
		{
			// The selected tab index decides which extra filters are read from that tab's query
			// table; filters that are not read stay empty strings.
			int selectedTabIndex = (consentMain.PatientListCtrl as PatientListCtrl).getSelectedIndex();
			Hashtable SrchData = (consentMain.PatientListCtrl as PatientListCtrl).getQueryString(selectedTabIndex);

			string fromdd2 = fromdd.Value.ToString("yyyyMMdd");
			string todd2 = todd.Value.ToString("yyyyMMdd");

			string pid = (string)SrchData["pid"];
			string srchDd = (string)SrchData["srchDd"];
			string doctorId = (string)SrchData["doctorId"];
			string ordDeptCd = (string)SrchData["ordDeptCd"];
			string patientState = (string)SrchData["patientState"];
			string ordType = (string)SrchData["ordType"];
			string userId = commandControl.CurrentEndUser.UserNo;
			string srchYN = (string)SrchData["srchYN"];
			// Fixed filters sent to the service: the states as a quoted, comma-separated list, and
			// form state code 101, the same code the batch permission check sends.
			string consentStates = "'TEMP', 'ELECTR_CMP'";
			string formStateCodes = "101";
			string dateTo = "";
			string mainDrId = "";
			string MainDrYN = "";
			string SupprotBaseCode = "";
			string SupprotDeptCode = "";
			string wardCode = "";
			string myPatient = "";
			string drKind = string.Empty;

			// Tab 3 adds the ward, own-patient and doctor-kind filters. Tab 5 adds an end date,
			// the main doctor and the support codes. Other tabs send only the shared fields.
			switch (selectedTabIndex)
			{
				case 3:
					wardCode = (string)SrchData["wardCd"];
					myPatient = (string)SrchData["myPatient"];
					drKind = (string)SrchData["drKind"];
					break;

				case 5:

					dateTo = (string)SrchData["toDd"];

					mainDrId = (string)SrchData["mainDr"];
					MainDrYN = (string)SrchData["mainDrChecked"];
					SupprotBaseCode = (string)SrchData["supportBaseCd"];
					SupprotDeptCode = (string)SrchData["supportDeptCd"];
					break;

				default:
					break;
			}

			// The argument order has to match the service signature; every argument is a string,
			// so the compiler does not catch a swapped pair.
			ConsentVO[] searchList = consentWebService.GetConsentDateList(srchDd, pid, userId, fromdd2, todd2, consentStates, formStateCodes, doctorId, ordDeptCd, patientState, ordType, myPatient, wardCode, drKind, srchYN, dateTo, mainDrId, MainDrYN, SupprotBaseCode, SupprotDeptCode);

			// A null result leaves the rows that are already bound in place.
			if (searchList == null)
			{
				return;
			}

			gridConsentList.DataSource = searchList;
		}


		//체크박스 컬럼 선택 시 해당 행의 체크 상태를 토글한다.
		private void gridConsentList_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// Toggles only the clicked row's colCheck. A null value counts as unchecked, and a
			// header click (RowIndex -1) matches no row.
			if (e.ColumnIndex == 0) //체크박스 컬럼
			{
				bool isChecked = false;

				int rowindx = 0;
				foreach (DataGridViewRow row in gridConsentList.Rows)
				{
					if (rowindx++ == e.RowIndex)
					{
						isChecked = (row.Cells["colCheck"].Value == null) ? false : (bool)row.Cells["colCheck"].Value;

						row.Cells["colCheck"].Value = !isChecked;
					}
				}
				gridConsentList.RefreshEdit();
			}
		}

		
		/// <summary>
		/// Runs in a fixed order: permission check, collecting the rows, signature if any row needs
		/// one, empty check, save, and then a fresh search.
		/// </summary>
		private void btnAllCertifyEvent(object sender, System.EventArgs e)
		{
			string userId = commandControl.CurrentEndUser.UserNo;
			string userName = commandControl.CurrentEndUser.UserName;
			string macAddress = Common.getMacAddress();

			var consentmstrids = "";
			string VerifyAllYN = string.Empty;
			ConsentSvcRef.SingleReturnData rtnData = null;

			//유저에 대한 일괄인증 권한 확인
			if (consentWebService != null)
			{
				// Only the exact reply OK allows the batch; a null client, a null reply or any
				// other text shows the refusal and stops.
				rtnData = consentWebService.getSaveAllFlag("101", userId);
				if (rtnData != null)
				{
					VerifyAllYN = rtnData.responseData;
				}
			}
			
			if (string.IsNullOrEmpty(VerifyAllYN) || !VerifyAllYN.Equals("OK"))
			{
				MessageBox.Show("일괄인증을 사용할 수 없는 사용자 입니다. 전산정보부에 문의하세요.");
				return;
			}

			bool tempResult = false;


			// A checked row whose state is not 확인 aborts the whole batch before anything is saved.
			foreach (DataGridViewRow row in gridConsentList.Rows)
			{
				bool isChecked = (row.Cells["colCheck"].Value == null) ? false : (bool)row.Cells["colCheck"].Value;
				if (isChecked == true)
				{
					var consentState = (row.DataBoundItem as ConsentSvcRef.ConsentVO).consentState;
					var certPass = (row.DataBoundItem as ConsentSvcRef.ConsentVO).certPass;


					// Any checked row whose certPass is N makes the batch require a user signature
					// first.
					if (certPass.Equals("N"))
					{
						tempResult = true;
					}

					if (consentState.Equals("확인"))
					{
						// Each row is serialized with fastJSON and followed by the |%%| separator.
						consentmstrids = consentmstrids + JSON.ToJSON(row.DataBoundItem as ConsentSvcRef.ConsentVO) + "|%%|";
					}
					else
					{
						MessageBox.Show("일괄인증은 확인저장 서식만 가능합니다. \n확인저장된 서식만 선택해주세요.");
						return;
					}
				}
			}

			if (tempResult)
			{
				userSignOk = false;
				CheckUserSign();
				if (!userSignOk)
				{
					return;
				}
			}


			// Empty only when no row was checked, since every checked row either adds its JSON or
			// aborts above.
			if (consentmstrids.Length < 1)
			{
				MessageBox.Show("선택된 서식이 없습니다. 서식을 선택하여 주십시요.");
				return;
			}

			// Drops the trailing 4-character separator. For example, two rows give {a}|%%|{b}|%%|,
			// which is sent as {a}|%%|{b}.
			consentmstrids = consentmstrids.Substring(0, consentmstrids.Length - 4);
			consentWebService.SaveAutoCompleteAll(userId, userName, macAddress, consentmstrids);

			// Re-runs the search so the grid shows the saved states.
			btnSearch.PerformClick();
		}

		/// <summary>
		/// Runs the autosave signature and maps its error codes to messages. Each error code
		/// returns early and leaves userSignOk false, and -35 does so without a message. Any other
		/// result, such as a signature value, sets userSignOk. An exception is shown with its inner
		/// message added and also leaves the flag false.
		/// </summary>
		private void CheckUserSign()
        {
            SignatureConfig signConfig = new SignatureConfig();

            try
            {
                string returnValue = string.Empty;

                string autoFlag = "autosave";

                string dResult = ConsentImageSignature(autoFlag, commandControl.CurrentEndUser.UserNo, commandControl.CurrentEndUser.UserName);


                if (dResult == "-10")
                {
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.msg_sign_user_info_fail, string.Format("CLIP e-Form Consent-" + Properties.Resources.msg_caption_fail), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    returnValue = "-99";

                    return;
                }

                if (dResult == "-20")
                {
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.msg_sign_server_connection_fail, string.Format("CLIP e-Form Consent-" + Properties.Resources.msg_caption_fail), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    returnValue = "-99";

                    return;
                }

                if (dResult == "-30")
                {
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.msg_sign_server_connection_fail, string.Format("CLIP e-Form Consent-" + Properties.Resources.msg_caption_fail), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    returnValue = "-99";

                    return;
                }

				// -35 stops without showing a message box.
				if (dResult == "-35")
				{
					returnValue = "-99";
					return;
				}

                if (dResult == "-40")
                {
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.msg_sign_password_fail, string.Format("CLIP e-Form Consent-" + Properties.Resources.msg_caption_fail), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    returnValue = "-99";

                    return;
                }

                if (dResult == "-50")
                {
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.msg_sign_exec_fail, string.Format("CLIP e-Form Consent-" + Properties.Resources.msg_caption_fail), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    returnValue = "-99";

                    return;
                }

                if (dResult == "-99")
                {
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.msg_sign_exec_fail, string.Format("CLIP e-Form Consent-" + Properties.Resources.msg_caption_fail), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    returnValue = "-99";

                    return;
                }

                userSignOk = true;
            }

            catch (Exception err)
            {
                string errorMessage = err.Message;
                if (err.InnerException != null)
                {
                    errorMessage += Environment.NewLine + err.InnerException.Message;
                }

                MessageBox.Show(string.Format(errorMessage), string.Format("CLIP e-Form Consent-" + Properties.Resources.msg_caption_fail), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //서명 처리
        private string ConsentImageSignature(string sCertTarget, string userId, string userName)
        {
            // Returns SignatureExec's result; -50 for an empty or -1 result; -99 after an
            // exception; or an empty string when sCertTarget is empty. The -10 to -40 codes that
            // CheckUserSign tests can only come from SignatureExec.
            string rtn = string.Empty;

            try
            {
                // 서명
                if (!string.IsNullOrEmpty(sCertTarget))
                {
                    // 공인 서명 모듈 호출
                    SignatureConfig signConfig = new SignatureConfig();

                    string signaturePw = "";
                    string sSignServerInfo = consentMain.PluginExecuteInfo["signatureServerUrl"];
                    string sSignServerPortText = consentMain.PluginExecuteInfo["signatureServerPort"];
                    int sSignServerPort = 0;
                    // A missing or non-numeric port leaves the port at 0.
                    int.TryParse(sSignServerPortText, out sSignServerPort);

                    // The value SetSignServerInfo returns is passed on as the signature password.
                    signaturePw = signConfig.SetSignServerInfo(sSignServerInfo, sSignServerPort, userId);

                    rtn = signConfig.SignatureExec(sCertTarget, signaturePw, userName, userId, consentMain.saveClickPoint);

                    if (string.IsNullOrEmpty(rtn) || rtn == "-1")
                    {
                        return "-50";
                    }
                }
            }
            catch (Exception se)
            {
                // The exception text is shown here with an information icon, and the -99 result
                // makes CheckUserSign show a second, error message.
                System.Windows.Forms.MessageBox.Show(string.Format(se.Message), string.Format(Properties.Resources.msg_caption_confirm), MessageBoxButtons.OK, MessageBoxIcon.Information);
                rtn = "-99";
            }

            return rtn;
        }
	}
}
