/*
 * Routes a host-supplied option code to that option's handler, and opens a document file the user
 * picks. SetRunOption logs every call with its arguments, then compares the code against a fixed
 * set of exact, case-sensitive strings. A code that matches no case, including null, is logged and
 * otherwise ignored, with no error raised. Open shows the file dialog, picks the EPP, EPT or FOS
 * loader from the file extension, and then sets the insert-page button's visibility from the
 * document version.
 */
#region Using Directives
using System;
using System.Reflection;
using System.Timers;
using System.Windows.Forms;
using System.IO;

using fastJSON;
using CLIP.eForm.Viewer;
using Microsoft.Win32;
using ZalraRia.eForm.Base;
using CLIP.eForm.UI.Parts;
using ZalraRia.eForm.Export;
using log4net;
#endregion

namespace CLIP.eForm.Viewer
{
	public partial class AxViewerCtrl : System.Windows.Forms.UserControl, IAxViewerCtrl, global::CLIP.eForm.Viewer.IObjectSafety
	{
		public void SetRunOption(string optionCode, string optionValue)
		{
			// Builds the log entry by reflection from the running method, so the argument array
			// must list values in the same order as the declared parameters.
			string methodName = MethodBase.GetCurrentMethod().Name;
			ParameterInfo[] parameters = MethodBase.GetCurrentMethod().GetParameters();
			object[] args = { optionCode, optionValue };
			WriteLogOfMethodCall(methodName, parameters, args);

			// Matching is exact and ordinal: "read_only" or " READ_ONLY" match nothing. Each
			// handler receives the code as well as the value.
			switch (optionCode)
			{
				// Adding an option takes a new case plus its handler; the compiler rejects a
				// repeated case label, so each code routes to exactly one handler.
				case "DEFAULT_STATUS_BAR_VISIBLE":
					SetRunOptionDefaultStatusBarVisible(optionCode, optionValue);
					break;
				case "DEFAULT_TOOL_BAR_VISIBLE":
					SetRunOptionDefaultToolBarVisible(optionCode, optionValue);
					break;
				case "DEFAULT_ZOOM_RATE":
					SetRunOptionDefaultZoomRate(optionCode, optionValue);
					break;
				case "DRAWING_PEN":
					SetRunOptionDrawingPen(optionCode, optionValue);
					break;
				case "ENABLE_DEBUG_VIEW":
					SetRunOptionEnableDebugView(optionCode, optionValue);
					break;
				case "ERROR_HANDLING_METHOD":
					SetRunOptionErrorHandlingMethod(optionCode, optionValue);
					break;
				case "FILE_OPEN_FILTER":
					SetRunOptionFileOpenFilter(optionCode, optionValue);
					break;
				case "FOS_LOGGING":
					SetRunOptionFosLogging(optionCode, optionValue);
					break;
				case "IMAGE_SAVE_AS_FILE":
					SetRunOptionImageSaveAsFile(optionCode, optionValue);
					break;
				case "IMAGE_SAVE_OPTION":
					SetRunOptionImageSaveOption(optionCode, optionValue);
					break;
				case "INCLUDES_DRAWING_ON_DATA_XML":
					SetRunOptionIncludesDrawingOnDataXml(optionCode, optionValue);
					break;
				case "INCLUDES_DRAWING_ON_TEMP_DOCUMENT":
					SetRunOptionIncludesDrawingOnTempDocument(optionCode, optionValue);
					break;
				case "LOG_LEVEL":
					SetRunOptionLogLevel(optionCode, optionValue);
					break;
				case "PAGE_HORIZONTAL_ALIGN":
					SetRunOptionPageHorizontalAlign(optionCode, optionValue);
					break;
				case "READ_ONLY":
					SetRunOptionReadOnly(optionCode, optionValue);
					break;
				case "SET_VISIBLE_BUTTONS":
					SetRunOptionVisibleButtons(optionCode, optionValue);
					break;
				case "TEMP_SAVE_AS_FILE":
					SetRunOptionTempSaveAsFile(optionCode, optionValue);
					break;
				case "USER_SAVE_AS":
					SetRunOptionUserSaveAs(optionCode, optionValue);
					break;
				case "USER_TEMP_SAVE_AS":
					SetRunOptionUserTempSaveAs(optionCode, optionValue);
					break;
				case "ENABLE_ACCESSIBILITY":
					SetRunOptionEnableAccessibility(optionCode, optionValue);
					break;
				case "CREATE_FOLDER_AS_FILE_NAME":
					SetRunOptionCreateFolderAsFileName(optionCode, optionValue);
					break;
				case "SECURE_TEMP_SAVE":
					SetRunOptionSecureTempSave(optionCode, optionValue);
					break;
				case "RUN_AS_DUALVIEWER":
					SetRunOptionRunAsDualviewer(optionCode, optionValue);
					break;
				case "USE_ERROR_MESSAGEBOX":
					// Several handler names do not follow the code's wording (this one,
					// USE_SIGNATUREPOPUP_DEFAULT_MENU_SIZE, POPUP_OUTSIDE_CLICK_CLOSE,
					// USE_TEXT_INPUT_CONTROL_AS_DEFAULT_LANGUAGE), so search by the code string to
					// find where an option lands.
					SetRunUseErrorMessageBox(optionCode, optionValue);
					break;
				case "USE_CREDITCARD_SIGNPAD":
					SetRunUseCreditcardSignPad(optionCode, optionValue);
					break;
				case "DUALVIEWER_RESOLUTION":
					SetRunOptionDualViewerResolutionOption(optionCode, optionValue);
					break;
				case "ENABLE_RESTORE_PEN_DRAWING":
					SetEnableRestorePenDrawingOption(optionCode, optionValue);
					break;
				case "CLEAR_PARAM_DEFAULT_VALUE":
					SetDefaultValueClearOption(optionCode, optionValue);
					break;
				case "SET_MOVE_NEXT_FORM_CONFIRM_BUTTON":
					SetMoveNextFormConfirmButtonOption(optionCode, optionValue);
					break;
				case "INCLUDE_CHANGED_FORM_ON_DATA_XML":
					SetRunOptionIncludeChangedFormOnDataXml(optionCode, optionValue);
					break;
				case "SECURE_DATA_SAVE":
					SetRunOptionSecureDataSave(optionCode, optionValue);
					break;
				case "DEVICE_ONLY_SECURE_TEMP_SAVE":
					SetRunOptionDeviceOnlySecureTempSave(optionCode, optionValue);
					break;
				case "DUALVIEWER_TO_ACTIVATE_CONTROLS":
					SetRunOptionDualViewerToActivateControls(optionCode, optionValue);
					break;
				case "SET_VISIBLE_DUALVIEWER_TOOLSTRIP_MENU":
					SetRunOptionDualViewerVisibleToolstripMenu(optionCode, optionValue);
					break;
				case "SET_TOOL_BAR_BUTTONS_ENABLED":
					SetRunOptionEnabledButtons(optionCode, optionValue);
					break;
				case "SET_EXTERNAL_CONTROL_DEFINED_PATH":
					SetRunOptionExternalControlDefinedPath(optionCode, optionValue);
					break;
				case "USE_SIGNATUREPOPUP_DEFAULT_MENU_SIZE":
					UseSignatureMenuDefaultSize(optionCode, optionValue);
					break;
				case "USE_EITHER_SIDE_MOVE_BUTTON":
					useEitherSideMoveButtonOption(optionCode, optionValue);
					break;
				// A different option from COMPRESSION_SAVE further down; the two codes go to
				// different handlers.
				case "DATA_COMPRESSION_SAVE":
					UseDataCompressionSave(optionCode, optionValue);
					break;
				case "INITIALIZE_PAGE_SCROLL":
					InitializePageScroll(optionCode, optionValue);
					break;
				case "SET_ATTACH_PAGE_POSITION":
					SetAttachPagePosition(optionCode, optionValue);
					break;
				case "SET_PREVENT_SAVE_AT_INITIALIZATION_ERROR":
					SetPreventSaveAtInitializationError(optionCode, optionValue);
					break;
				case "INITIALIZE_DOCUMENT_RUN_CONTROL":
					InitializeDocumentRunControl(optionCode, optionValue);
					break;
				case "DUALVIEWER_TOOL_BAR_SIZE":
					SetDualviewerToolBarSize(optionCode, optionValue);
					break;
				case "DUALVIEWER_TOOL_BAR_ENABLE":
					SetDualviewerToolBarEnable(optionCode, optionValue);
					break;
				case "DUALVIEWER_VIRTUAL_KEYBOARD_VISIBLE":
					SetDualviewerVirtualKeyboardVisible(optionCode, optionValue);
					break;
				case "USE_ADMIN_PRIVILEGES_SAVE_EXECUTE":
					UseAdminPrivilegesSaveExecute(optionCode, optionValue);
					break;
				case "SET_BARCODE_PRINT_CORRECTION":
					SetBarcodePrintCorrection(optionCode, optionValue);
					break;
				case "USE_DUALVIEWER_TOOL_BAR_TOP":
					UseDualviewerToolBarTopOption(optionCode, optionValue);
					break;
				case "USE_RECORDER":
					UseRecorder(optionCode, optionValue);
					break;
				case "ENABLE_MP3_RECORDER":
					EnableMp3Recorder(optionCode, optionValue);
					break;
				case "USE_GESTURE":
					SetRunOptionUseGesture(optionCode, optionValue);
					break;
				case "DUALVIEWER_DISPLAY_INDEX":
					SetDualviewerDisplayIndex(optionCode, optionValue);
					break;
				case "SET_DUALVIEWER_VISIBLE_BUTTONS":
					SetRunOptionDualviewerVisibleButtons(optionCode, optionValue);
					break;
				case "USE_DUALVIEWER_WACOM":
					SetRunOptionUseDualViewerWacom(optionCode, optionValue);
					break;
				case "USE_DUALVIEWER_ACU":
					SetRunOptionUseDualViewerAcu(optionCode, optionValue);
					break;
				case "DIRECT_SIGNATURE_MODE":
					SetRunOptionDirectSignatureMode(optionCode, optionValue);
					break;
				case "MAIN_VIEWER_DELETE_SIGNATURE_MODE":
					SetRunOptionMainViewerDeleteSignatureMode(optionCode, optionValue);
					break;
				case "DUALVIEWER_WEBCONTROL_VISIBLE":
					SetDualviewerWebcontrolVisible(optionCode, optionValue);
					break;
				case "SET_DUALVIEWER_WEBCONTROL_URL":
					SetDualviewerWebcontrolURL(optionCode, optionValue);
					break;
				// The case label is what the host must send; the handler's name describes the
				// option differently.
				case "POPUP_OUTSIDE_CLICK_CLOSE":
					SetPopupOutsideCloseVisible(optionCode, optionValue);
					break;
				case "ON_GET_DATA_XML_SIGN_IMAGE_RESIZE_TO_DESIGN_SIZE":
					SetRunOptionPopupSignImageToDesignSize(optionCode, optionValue);
					break;
				case "SET_SIGNATURE_MISSING_MESSAGE":
					SetSignatureMissingMsg(optionCode, optionValue);
					break;
				case "SET_SIGNATURE_POPUP_STYLE":
					SetSignaturePopupStyle(optionCode, optionValue);
					break;
				case "SET_DROPDOWNLIST_STYLE":
					SetDropdownListStyle(optionCode, optionValue);
					break;
				case "SET_WINTAB_DLL_PATH":
					SetWintabDllPath(optionCode, optionValue);
					break;
				case "WRITE_FATAL_TO_EVENT_LOG":
					SetRunOptionToEventLog(optionCode, optionValue);
					break;
				case "TEXT_INPUT_AREA_LIMIT":
					SetRunOptionTextInputAreaLimit(optionCode, optionValue);
					break;
				case "DISPLAY_PAGETEMPLATE_NAME":
					SetRunOptionDisplayPageTemplateName(optionCode, optionValue);
					break;
				case "SET_INPUT_ORDER_EXPAND_STYLE":
					SetInputOrderExpandStyle(optionCode, optionValue);
					break;
				case "SET_INPUT_ORDER_SELECTED_SIGN_STYLE":
					SetInputOrderSelectedSignStyle(optionCode, optionValue);
					break;
				case "USE_INITIALIZE_PEN_DRAWING":
					SetRunOptionUseInitializePenDrawing(optionCode, optionValue);
					break;
				case "USE_PEN_DRAWING_LOAD_AND_SAVE":
					SetRunOptionUsePenDrawingLoadAndSave(optionCode, optionValue);
					break;
				case "SET_PREVENT_PEN_DRAWING_ON_SECTION":
					SetPreventPenDrawingOnSection(optionCode, optionValue);
					break;
				case "SET_REQUIRED_ERROR_STYLE":
					SetRequiredErrorStyle(optionCode, optionValue);
					break;
				case "SET_INSERT_PAGE_CONFIG_DIALOG_STYLE":
					SetInsertPageConfigDialogStyle(optionCode, optionValue);
					break;
				case "RUN_AS_REPOSITORY_V2":
					SetRunOptionRunAsRepositoryV2(optionCode, optionValue);
					break;
				case "COMPRESSION_SAVE":
					SetRunOptionCompressionSave(optionCode, optionValue);
					break;
				// COMPRESSION_TEMP_SAVE and COMPRESSION_TEMP_SAVE2 are distinct exact keys with
				// separate handlers, and the first never matches the second as a prefix; the same
				// holds for the SAME_CHECK_AS_SAVE_WHEN_TEMP_SAVE pair.
				case "COMPRESSION_TEMP_SAVE":
					SetRunOptionCompressionTempSave(optionCode, optionValue);
					break;
				case "COMPRESSION_TEMP_SAVE2":
					SetRunOptionCompressionTempSave2(optionCode, optionValue);
					break;
				case "SET_USE_INPUT_CONTROLS_IN_REPEAT_SECTION":
					SetUseInputControlsInRepeatSection(optionCode, optionValue);
					break;
				case "SET_USE_INPUT_CONTROL_ORDER_IN_FIRST_ACTIVATION_REPEAT_SECTION":
					SetUseInputControlOrderInFirstActivationRepeatSection(optionCode, optionValue);
					break;
				case "SAME_CHECK_AS_SAVE_WHEN_TEMP_SAVE":
					SameCheckAsSaveWhenTempSave(optionCode, optionValue);
					break;
				case "SAME_CHECK_AS_SAVE_WHEN_TEMP_SAVE2":
					SameCheckAsSaveWhenTempSave2(optionCode, optionValue);
					break;
				case "SET_ATTACH_PAGE_LIMITS":
					SetAttachPageLimits(optionCode, optionValue);
					break;
				case "SET_IGNORE_PUBLISH":
					SetRunOptionIgnorePublish(optionCode, optionValue);
					break;
				case "USE_OPEN_NEXT_FORM_CONFIRM_WINDOW":
					SetRunOptionUseOpenNextFormConfirmWindow(optionCode, optionValue);
					break;
				case "USE_TEXT_INPUT_CONTROL_AS_DEFAULT_LANGUAGE":
					SetRunOptionUseTextInputControlAsDefaultHangulLanguage(optionCode, optionValue);
					break;
				case "SET_CHECK_BOX_ICON_STYLE":
					SetCheckBoxIconStyle(optionCode, optionValue);
					break;
				case "SET_RADIO_BUTTON_ICON_STYLE":
					SetRadioButtonIconStyle(optionCode, optionValue);
					break;
				case "SET_SIGNATURE_PANEL_STYLE":
					SetSignaturePanelStyle(optionCode, optionValue);
					break;
				case "USE_INITIALIZE_WACOM_MESSAGE":
					SetRunOptionUseInitializeWacomMessage(optionCode, optionValue);
					break;
				case "SET_MOUSE_RIGHT_CHANGE_MODE":
					SetRunOptionSetMouseRightChangeMode(optionCode, optionValue);
					break;
				case "SET_EXECUTE_MAPPING_FIELDS_ON_COMPLETED_DOCUMENT":
					SetExecuteMappingFieldsOnCompletedDocument(optionCode, optionValue);
					break;
				case "SET_EXECUTE_DYNAMIC_CHANGE_PROPERTIES_ON_COMPLETED_DOCUMENT":
					SetExecuteDynamicChangePropertiesOnCompletedDocument(optionCode, optionValue);
					break;
                case "SET_HIDE_ALL_CONTROL_ON_PRINT_OR_SAVEIMAGE":
                    SetHideAllControlOnPrintOrSaveImage(optionCode, optionValue);
                    break;
				// EXCEPT_DATA_XML_ON_SAVE and DATA_XML_SAVE_AS_FILE are separate options, each
				// with its own handler.
				case "EXCEPT_DATA_XML_ON_SAVE":
                    SetRunOptionExceptDataXmlOnSave(optionCode, optionValue);
					break;
				case "DATA_XML_SAVE_AS_FILE":
                    SetRunOptionDataXmlSaveAsFile(optionCode, optionValue);
					break;
			}
		}

		/// <summary>
		/// Returns the live Viewer control itself, so a caller's changes act on the displayed
		/// document.
		/// </summary>
		public Viewer GetCurrentViewer() { return viewer; }

		public void Open()
		{
			// Logged with an empty argument list, since Open takes no parameters.
			string methodName = MethodBase.GetCurrentMethod().Name;
			ParameterInfo[] parameters = MethodBase.GetCurrentMethod().GetParameters();
			object[] args = { };
			WriteLogOfMethodCall(methodName, parameters, args);
			
			// Cancel does nothing at all, including the insert-page button update below.
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				FileInfo inputFile = new FileInfo(openFileDialog.FileName);
				// The extension check ignores letter case, so ".EPP" opens like ".epp"; any other
				// extension loads nothing but still reaches the version check below.
				if (inputFile.Extension.ToLower().Equals(".epp") || inputFile.Extension.ToLower().Equals(".eppz"))
				{
					// The EPP and EPT loaders get the same three flags.
					OpenEpp(openFileDialog.FileName, true, true, false);	
				}
				else if (inputFile.Extension.ToLower().Equals(".ept") || inputFile.Extension.ToLower().Equals(".eptz"))
				{
					OpenEpt(openFileDialog.FileName, true, true, false);	
				}
				else if (inputFile.Extension.ToLower().Equals(".fos"))
				{
					// Reads the whole file as text with StreamReader's default UTF-8 decoding,
					// which a byte-order mark can override, and passes the text, not the path, to
					// OpenFos.
					using (StreamReader sr = new StreamReader(openFileDialog.FileName))
					{
						string fos = sr.ReadToEnd();
						OpenFos(fos);
					}	
				}

				// The version is compared for exact equality; 2.5f is exactly representable, so a
				// stored 2.5 matches.
				if (GlobalEvent.DocumentVersion == 2 || GlobalEvent.DocumentVersion == 2.5f)
				{
					toolStripDropDownBtnInsertPage.Visible = isPageAttachButtonVisible;
				}
                // 버전1이면 추가페이지 버튼을 보이지 않도록 하며, 버전2에서 옵션에 따라 보임/보이지 않음 
                else
                {
                    toolStripDropDownBtnInsertPage.Visible = false;
                }     
			}
		}
	}
}
