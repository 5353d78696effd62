/*
 * Lets a developer pick a run-option name from a sorted list, type a value and record the pair.
 * Each press of the apply button stores the current pair. OK or Cancel closes the dialog with that
 * result, and the caller then reads DevRunOptionDic.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CLIP.eForm.Viewer.Dialog
{
    public class RunOptionSettingDevModeDlg : Form
    {
        private System.ComponentModel.IContainer components = null;
        private ComboBox _comboBoxRunOption;
        private TextBox _textBoxRunOptionVal;
        private Button buttonRun;

        /// <summary>
        /// Returns the dialog's own dictionary instance, not a copy.
        /// </summary>
        public Dictionary<string, string> DevRunOptionDic
        {
            get
            {
                return _devRunOptionDic;
            }
        }

        private string _currSelectedRunOption = string.Empty;
        private Dictionary<string, string> _devRunOptionDic = new Dictionary<string, string>();

        public RunOptionSettingDevModeDlg()
        {
            InitializeComponent();
        }

        private void buttonRun_Click(object sender, EventArgs e)
        {
            // Nothing is stored until an option has been chosen in the list.
            if (_currSelectedRunOption == string.Empty)
                return;

            // A repeated option overwrites its value: applying "LOG_LEVEL" with "3" and then with
            // "4" leaves one entry, "4".
            if (_devRunOptionDic.ContainsKey(_currSelectedRunOption))
            {
                _devRunOptionDic[_currSelectedRunOption] = _textBoxRunOptionVal.Text;
            }
            else
            {
                _devRunOptionDic.Add(_currSelectedRunOption, _textBoxRunOptionVal.Text);
            }
        }

        private void _comboBoxRunOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            _currSelectedRunOption = _comboBoxRunOption.SelectedItem.ToString();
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
            this.buttonRun = new Button();
            this._comboBoxRunOption = new ComboBox();
            this._textBoxRunOptionVal = new TextBox();
            Label labelLogo = new Label();
            Label labelLine = new Label();
            Label labelRunOptionList = new Label();
            Label labelRunOptionVal = new Label();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // label12
            // 
            labelLogo.AutoSize = true;
            labelLogo.ForeColor = Color.DimGray;
            labelLogo.Location = new Point(562, 606);
            labelLogo.Margin = new Padding(6, 0, 6, 0);
            labelLogo.Name = "label12";
            labelLogo.Size = new Size(175, 24);
            labelLogo.TabIndex = 84;
            labelLogo.Text = " DORLERIO e-Form™";
            // 
            // label11
            // 
            labelLine.BorderStyle = BorderStyle.Fixed3D;
            labelLine.Location = new Point(37, 616);
            labelLine.Margin = new Padding(6, 0, 6, 0);
            labelLine.Name = "label11";
            labelLine.Size = new Size(650, 2);
            labelLine.TabIndex = 85;
            // 
            // label1
            // 
            labelRunOptionList.AutoSize = true;
            labelRunOptionList.Location = new Point(34, 40);
            labelRunOptionList.Name = "label1";
            labelRunOptionList.Size = new Size(162, 24);
            labelRunOptionList.TabIndex = 87;
            labelRunOptionList.Text = "실행옵션 목록";
            // 
            // label2
            // 
            labelRunOptionVal.AutoSize = true;
            labelRunOptionVal.Location = new Point(34, 166);
            labelRunOptionVal.Name = "label2";
            labelRunOptionVal.Size = new Size(138, 24);
            labelRunOptionVal.TabIndex = 89;
            labelRunOptionVal.Text = "실행옵션 값";
            // 
            // button1
            // 
            buttonOk.DialogResult = DialogResult.OK;
            buttonOk.Location = new Point(384, 654);
            buttonOk.Name = "button1";
            buttonOk.Size = new Size(165, 50);
            buttonOk.TabIndex = 91;
            buttonOk.Text = "확인";
            buttonOk.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(566, 654);
            buttonCancel.Name = "button2";
            buttonCancel.Size = new Size(165, 50);
            buttonCancel.TabIndex = 92;
            buttonCancel.Text = "취소";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonRun
            // 
            this.buttonRun.ForeColor = Color.Blue;
            this.buttonRun.Location = new Point(38, 537);
            this.buttonRun.Name = "buttonRun";
            this.buttonRun.Size = new Size(237, 50);
            this.buttonRun.TabIndex = 90;
            this.buttonRun.Text = "실행옵션 적용";
            this.buttonRun.UseVisualStyleBackColor = true;
            this.buttonRun.Click += new EventHandler(this.buttonRun_Click);
            // 
            // _comboBoxRunOption
            // 
            this._comboBoxRunOption.DropDownStyle = ComboBoxStyle.DropDownList;
            this._comboBoxRunOption.Font = new Font("굴림", 10.125F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this._comboBoxRunOption.FormattingEnabled = true;
            this._comboBoxRunOption.Items.AddRange(new object[] {
                "CLEAR_PARAM_DEFAULT_VALUE",
                "COMPRESSION_SAVE",
                "COMPRESSION_TEMP_SAVE",
                "COMPRESSION_TEMP_SAVE2",
                "CREATE_FOLDER_AS_FILE_NAME",
                "DATA_COMPRESSION_SAVE",
                "DATA_XML_SAVE_AS_FILE",
                "DEFAULT_STATUS_BAR_VISIBLE",
                "DEFAULT_TOOL_BAR_VISIBLE",
                "DEFAULT_ZOOM_RATE",
                "DEVICE_ONLY_SECURE_TEMP_SAVE",
                "DIRECT_SIGNATURE_MODE",
                "DISPLAY_PAGETEMPLATE_NAME",
                "DRAWING_PEN",
                "DUALVIEWER_DISPLAY_INDEX",
                "DUALVIEWER_RESOLUTION",
                "DUALVIEWER_TO_ACTIVATE_CONTROLS",
                "DUALVIEWER_TOOL_BAR_ENABLE",
                "DUALVIEWER_TOOL_BAR_SIZE",
                "DUALVIEWER_VIRTUAL_KEYBOARD_VISIBLE",
                "DUALVIEWER_WEBCONTROL_VISIBLE",
                "ENABLE_ACCESSIBILITY",
                "ENABLE_DEBUG_VIEW",
                "ENABLE_MP3_RECORDER",
                "ENABLE_RESTORE_PEN_DRAWING",
                "ERROR_HANDLING_METHOD",
                "EXCEPT_DATA_XML_ON_SAVE",
                "FILE_OPEN_FILTER",
                "FOS_LOGGING",
                "IMAGE_SAVE_AS_FILE",
                "IMAGE_SAVE_OPTION",
                "INCLUDE_CHANGED_FORM_ON_DATA_XML",
                "INCLUDES_DRAWING_ON_DATA_XML",
                "INCLUDES_DRAWING_ON_TEMP_DOCUMENT",
                "INITIALIZE_DOCUMENT_RUN_CONTROL",
                "INITIALIZE_PAGE_SCROLL",
                "LOG_LEVEL",
                "MAIN_VIEWER_DELETE_SIGNATURE_MODE",
                "ON_GET_DATA_XML_SIGN_IMAGE_RESIZE_TO_DESIGN_SIZE",
                "PAGE_HORIZONTAL_ALIGN",
                "POPUP_OUTSIDE_CLICK_CLOSE",
                "READ_ONLY",
                "RUN_AS_DUALVIEWER",
                "RUN_AS_REPOSITORY_V2",
                "SAME_CHECK_AS_SAVE_WHEN_TEMP_SAVE",
                "SAME_CHECK_AS_SAVE_WHEN_TEMP_SAVE2",
                "SECURE_DATA_SAVE",
                "SECURE_TEMP_SAVE",
                "SET_ATTACH_PAGE_LIMITS",
                "SET_ATTACH_PAGE_POSITION",
                "SET_BARCODE_PRINT_CORRECTION",
                "SET_CHECK_BOX_ICON_STYLE",
                "SET_DROPDOWNLIST_STYLE",
                "SET_DUALVIEWER_VISIBLE_BUTTONS",
                "SET_DUALVIEWER_WEBCONTROL_URL",
                "SET_EXECUTE_DYNAMIC_CHANGE_PROPERTIES_ON_COMPLETED_DOCUMENT",
                "SET_EXECUTE_MAPPING_FIELDS_ON_COMPLETED_DOCUMENT",
                "SET_EXTERNAL_CONTROL_DEFINED_PATH",
                "SET_HIDE_ALL_CONTROL_ON_PRINT_OR_SAVEIMAGE",
                "SET_IGNORE_PUBLISH",
                "SET_INPUT_ORDER_EXPAND_STYLE",
                "SET_INPUT_ORDER_SELECTED_SIGN_STYLE",
                "SET_INSERT_PAGE_CONFIG_DIALOG_STYLE",
                "SET_MOUSE_RIGHT_CHANGE_MODE",
                "SET_MOVE_NEXT_FORM_CONFIRM_BUTTON",
                "SET_PREVENT_PEN_DRAWING_ON_SECTION",
                "SET_PREVENT_SAVE_AT_INITIALIZATION_ERROR",
                "SET_RADIO_BUTTON_ICON_STYLE",
                "SET_REQUIRED_ERROR_STYLE",
                "SET_SIGNATURE_MISSING_MESSAGE",
                "SET_SIGNATURE_PANEL_STYLE",
                "SET_SIGNATURE_POPUP_STYLE",
                "SET_TOOL_BAR_BUTTONS_ENABLED",
                "SET_USE_INPUT_CONTROL_ORDER_IN_FIRST_ACTIVATION_REPEAT_SECTION",
                "SET_USE_INPUT_CONTROLS_IN_REPEAT_SECTION",
                "SET_VISIBLE_BUTTONS",
                "SET_VISIBLE_DUALVIEWER_TOOLSTRIP_MENU",
                "SET_WINTAB_DLL_PATH",
                "TEMP_SAVE_AS_FILE",
                "TEXT_INPUT_AREA_LIMIT",
                "USE_ADMIN_PRIVILEGES_SAVE_EXECUTE",
                "USE_CREDITCARD_SIGNPAD",
                "USE_DUALVIEWER_ACU",
                "USE_DUALVIEWER_TOOL_BAR_TOP",
                "USE_DUALVIEWER_WACOM",
                "USE_EITHER_SIDE_MOVE_BUTTON",
                "USE_ERROR_MESSAGEBOX",
                "USE_GESTURE",
                "USE_INITIALIZE_PEN_DRAWING",
                "USE_INITIALIZE_WACOM_MESSAGE",
                "USE_OPEN_NEXT_FORM_CONFIRM_WINDOW",
                "USE_PEN_DRAWING_LOAD_AND_SAVE",
                "USE_RECORDER",
                "USE_SIGNATUREPOPUP_DEFAULT_MENU_SIZE",
                "USE_TEXT_INPUT_CONTROL_AS_DEFAULT_LANGUAGE",
                "USER_SAVE_AS",
                "USER_TEMP_SAVE_AS",
                "WRITE_FATAL_TO_EVENT_LOG"});
            this._comboBoxRunOption.Location = new Point(38, 94);
            this._comboBoxRunOption.Name = "_comboBoxRunOption";
            this._comboBoxRunOption.Size = new Size(695, 35);
            this._comboBoxRunOption.Sorted = true;
            this._comboBoxRunOption.TabIndex = 86;
            this._comboBoxRunOption.SelectedIndexChanged += new EventHandler(this._comboBoxRunOption_SelectedIndexChanged);
            // 
            // _textBoxRunOptionVal
            // 
            this._textBoxRunOptionVal.Location = new Point(38, 215);
            this._textBoxRunOptionVal.Multiline = true;
            this._textBoxRunOptionVal.Name = "_textBoxRunOptionVal";
            this._textBoxRunOptionVal.Size = new Size(695, 296);
            this._textBoxRunOptionVal.TabIndex = 88;
            // 
            // RunOptionSettingDevModeDlg
            // 
            this.AutoScaleDimensions = new SizeF(13F, 24F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(771, 730);
            this.Controls.Add(buttonCancel);
            this.Controls.Add(buttonOk);
            this.Controls.Add(this.buttonRun);
            this.Controls.Add(labelRunOptionVal);
            this.Controls.Add(this._textBoxRunOptionVal);
            this.Controls.Add(labelRunOptionList);
            this.Controls.Add(this._comboBoxRunOption);
            this.Controls.Add(labelLogo);
            this.Controls.Add(labelLine);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "RunOptionSettingDevModeDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "실행옵션 설정 (개발자 모드)";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
