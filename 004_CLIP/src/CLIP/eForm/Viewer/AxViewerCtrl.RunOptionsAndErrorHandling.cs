/*
 * Applies run options to this viewer control and handles unhandled errors. Each option setter
 * takes an option code and its string value. It parses the value, stores it in a field on this
 * control, and some setters also push it to the viewer, its PageView or the static
 * SignatureInputSingletonManager. When a value is rejected, the failure is reported twice: once on
 * the status bar drop-down and once as a warning log entry naming the code. Unhandled thread and
 * AppDomain exceptions go through one routine that shows a dialog, logs and raises the error
 * event. A JSON reader fills the image-save settings and throws ArgumentException naming the key
 * it rejects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using ZalraRia.eForm.Base;
using ZalraRia.eForm.Base.Controls;
using ZalraRia.eForm.Base.Utility;
using ZalraRia.eForm.Base.ValueTypes;
using fastJSON;

namespace CLIP.eForm.Viewer
{
  public partial class AxViewerCtrl : UserControl, IAxViewerCtrl, IObjectSafety
  {
    #region Set Option

    #region o-eForm.RunOption

    /// <summary>
    /// The value is lowercased before bool.TryParse, so "TRUE" and "True" both give true. The value
    /// must therefore not be null. Any other text, such as "yes", fails the parse, which leaves the
    /// field false, and the failure is then reported.
    /// </summary>
    private void EnableMp3Recorder(string optionCode, string optionValue)
    {
      if (!bool.TryParse(optionValue.ToLower(), out this.enableMp3Recorder))
      {
        var parseTypeName = typeof(bool).ToString();
        // The status bar notice comes first and the warning log second. Both are keyed by the
        // option code, and only the log also records the rejected value and the expected type
        // name.
        SetStatuseBarOnSetRunOptionError(optionCode);
        WriteWarningLogOnSetRunOptionError(optionCode, optionValue, parseTypeName);
      }
    }

    /// <summary>
    /// The parsed flag is only stored in the field here. Nothing else is updated at this point.
    /// </summary>
    private void SetDualviewerVirtualKeyboardVisible(string optionCode, string optionValue)
    {
      if (!bool.TryParse(optionValue.ToLower(), out this.DualviewerVirtualKeyboardVisible))
      {
        var parseTypeName = typeof(bool).ToString();
        SetStatuseBarOnSetRunOptionError(optionCode);
        WriteWarningLogOnSetRunOptionError(optionCode, optionValue, parseTypeName);
      }
    }

    private void SetDualviewerWebcontrolVisible(string optionCode, string optionValue)
    {
      if (!bool.TryParse(optionValue.ToLower(), out this.DualviewerWebcontrolVisible))
      {
        var parseTypeName = typeof(bool).ToString();
        SetStatuseBarOnSetRunOptionError(optionCode);
        WriteWarningLogOnSetRunOptionError(optionCode, optionValue, parseTypeName);
      }
    }

    /// <summary>
    /// On success the flag is also forwarded to the viewer. On failure the method returns early, so
    /// the field becomes false while the viewer keeps its previous setting.
    /// </summary>
    private void SetPopupOutsideCloseVisible(string optionCode, string optionValue)
    {
      if (!bool.TryParse(optionValue.ToLower(), out this.PopupOutsideCloseVisible))
      {
        var parseTypeName = typeof(bool).ToString();
        SetStatuseBarOnSetRunOptionError(optionCode);
        WriteWarningLogOnSetRunOptionError(optionCode, optionValue, parseTypeName);
        return;
      }
      viewer.SetPopupOutsideClose(PopupOutsideCloseVisible);
    }

    /// <summary>
    /// An empty or null value leaves the current limit in place. Otherwise the raw string is stored
    /// and handed to the viewer unparsed.
    /// </summary>
    private void SetRunOptionTextInputAreaLimit(string optionCode, string optionValue)
    {
      if (!string.IsNullOrEmpty(optionValue))
      {
        this.TextInputAreaLimit = optionValue;
        viewer.SetTextInputAreaLimit(TextInputAreaLimit);
      }
    }

    /// <summary>
    /// Only the display message is stored. An empty value leaves the earlier message unchanged.
    /// </summary>
    private void SetRunOptionDisplayPageTemplateName(string optionCode, string optionValue)
    {
      if (!string.IsNullOrEmpty(optionValue))
      {
        PageTemplateDisplayMessage = optionValue;
      }
    }

    /// <summary>
    /// The parsed result is kept in a local, not a field. The viewer only receives it when the
    /// parse succeeds.
    /// </summary>
    private void SetRunOptionPopupSignImageToDesignSize(string optionCode, string optionValue)
    {
      bool popupSignImageToDesignSize = false;
      if (!bool.TryParse(optionValue.ToLower(), out popupSignImageToDesignSize))
      {
        var parseTypeName = typeof(bool).ToString();
        SetStatuseBarOnSetRunOptionError(optionCode);
        WriteWarningLogOnSetRunOptionError(optionCode, optionValue, parseTypeName);
        return;
      }
      viewer.SetRunOptionPopupSignImageToDesignSize(popupSignImageToDesignSize);
    }

    /// <summary>
    /// The message text is kept on this control and also copied into the viewer, so both hold the
    /// same value.
    /// </summary>
    private void SetSignatureMissingMsg(string optionCode, string optionValue)
    {
      if (!string.IsNullOrEmpty(optionValue))
      {
        SignatureMissingMsg = optionValue;
        viewer.SetSignatureMissingMsg(SignatureMissingMsg);
      }
    }

    /// <summary>
    /// On success, the visibility of the pen drawing load/save toolbar button follows the parsed
    /// flag, so "false" hides it.
    /// </summary>
    private void SetRunOptionUsePenDrawingLoadAndSave(string optionCode, string optionValue)
    {
      if (!bool.TryParse(optionValue.ToLower(), out this.UsePenDrawingLoadAndSave))
      {
        var parseTypeName = typeof(bool).ToString();
        SetStatuseBarOnSetRunOptionError(optionCode);
        WriteWarningLogOnSetRunOptionError(optionCode, optionValue, parseTypeName);
        return;
      }
      VisibleToolStripBtnPenDrawingLoadAndSave(UsePenDrawingLoadAndSave);
    }

    private void SetRunOptionUseInitializePenDrawing(string optionCode, string optionValue)
    {
      if (!bool.TryParse(optionValue.ToLower(), out this.UseInitializePenDrawing))
      {
        var parseTypeName = typeof(bool).ToString();
        SetStatuseBarOnSetRunOptionError(optionCode);
        WriteWarningLogOnSetRunOptionError(optionCode, optionValue, parseTypeName);
      }
    }

    /// <summary>
    /// This flag and the two temporary-save compression flags below are parsed independently. A
    /// failure in one does not affect the others.
    /// </summary>
    private void SetRunOptionCompressionSave(string optionCode, string optionValue)
    {
      if (!bool.TryParse(optionValue.ToLower(), out _compressionSave))
      {
        var parseTypeName = typeof(bool).ToString();
        SetStatuseBarOnSetRunOptionError(optionCode);
        WriteWarningLogOnSetRunOptionError(optionCode, optionValue, parseTypeName);
      }
    }

    private void SetRunOptionCompressionTempSave(string optionCode, string optionValue)
    {
      if (!bool.TryParse(optionValue.ToLower(), out _compressionTempSave))
      {
        var parseTypeName = typeof(bool).ToString();
        SetStatuseBarOnSetRunOptionError(optionCode);
        WriteWarningLogOnSetRunOptionError(optionCode, optionValue, parseTypeName);
      }
    }

    private void SetRunOptionCompressionTempSave2(string optionCode, string optionValue)
    {
      if (!bool.TryParse(optionValue.ToLower(), out _compressionTempSave2))
      {
        var parseTypeName = typeof(bool).ToString();
        SetStatuseBarOnSetRunOptionError(optionCode);
        WriteWarningLogOnSetRunOptionError(optionCode, optionValue, parseTypeName);
      }
    }

    /// <summary>
    /// The viewer's RunAsRepositoryV2 property is set only when the parse succeeds, so it keeps its
    /// earlier value if the option is rejected.
    /// </summary>
    private void SetRunOptionRunAsRepositoryV2(string optionCode, string optionValue)
    {
      if (!bool.TryParse(optionValue.ToLower(), out _runAsRepositoryV2))
      {
        var parseTypeName = typeof(bool).ToString();
        SetStatuseBarOnSetRunOptionError(optionCode);
        WriteWarningLogOnSetRunOptionError(optionCode, optionValue, parseTypeName);
        return;
      }
      viewer.RunAsRepositoryV2 = _runAsRepositoryV2;
    }

    /// <summary>
    /// The value is forwarded only when viewer.PageView is a PageView. If it is not, the option is
    /// dropped without any status or log entry. The string is passed on as is.
    /// </summary>
    private void SetAttachPageLimits(string optionCode, string optionValue)
    {
      if (!string.IsNullOrEmpty(optionValue))
      {
        string v = optionValue;
        var pageview = viewer.PageView as PageView;
        if (pageview != null)
        {
          pageview.SetAttachPageLimits = v;
        }
      }
    }

    /// <summary>
    /// Same pattern as the attach page limits: the raw JSON text goes to the PageView, which does
    /// any parsing.
    /// </summary>
    private void SetInsertPageConfigDialogStyle(string optionCode, string optionValue)
    {
      if (!string.IsNullOrEmpty(optionValue))
      {
        string v = optionValue;
        if (v == string.Empty) return;
        var pageview = viewer.PageView as PageView;
        if (pageview != null)
        {
          pageview.SetInsertPageConfigDialogJson = v;
        }
      }
    }

    /// <summary>
    /// The check box icon style JSON is handed to the PageView unparsed. The radio button setter
    /// below follows the same rule.
    /// </summary>
    private void SetCheckBoxIconStyle(string optionCode, string optionValue)
    {
      if (!string.IsNullOrEmpty(optionValue))
      {
        var pageview = viewer.PageView as PageView;
        if (pageview != null)
        {
          pageview.SetCheckBoxIconStyleJson = optionValue;
        }
      }
    }

    private void SetRadioButtonIconStyle(string optionCode, string optionValue)
    {
      if (!string.IsNullOrEmpty(optionValue))
      {
        var pageview = viewer.PageView as PageView;
        if (pageview != null)
        {
          pageview.SetRadioButtonIconStyleJson = optionValue;
        }
      }
    }

    /// <summary>
    /// The mode string is stored as given, with no validation.
    /// </summary>
    private void SetRunOptionSetMouseRightChangeMode(string optionCode, string optionValue)
    {
      if (!string.IsNullOrEmpty(optionValue))
      {
        this.SetMouseRightChangeMode = optionValue;
      }
    }

    // 印刷・画像出力時に非表示にするオブジェクトを設定する
    private void SetHideAllControlOnPrintOrSaveImage(string optionCode, string optionValue)
    {
      // Unlike the neighbouring setters, this one casts viewer.PageView directly instead of using
      // "as". It therefore requires PageView to be a PageView.
      if (!string.IsNullOrEmpty(optionValue))
      {
        ((PageView)(viewer.PageView)).HideAllControlOnPrintOrSaveImage = optionValue;
      }
    }

    /// <summary>
    /// 入力完了時のマッピング項目実行処理を行うか
    /// </summary>
    private void SetExecuteMappingFieldsOnCompletedDocument(string optionCode, string optionValue)
    {
      // The flag is only stored here. It is consulted elsewhere when a document is completed.
      if (!bool.TryParse(optionValue.ToLower(), out this._setExecuteMappingFieldsOnCompletedDocument))
      {
        var parseTypeName = typeof(bool).ToString();
        SetStatuseBarOnSetRunOptionError(optionCode);
        WriteWarningLogOnSetRunOptionError(optionCode, optionValue, parseTypeName);
      }
    }

    private void SetExecuteDynamicChangePropertiesOnCompletedDocument(string optionCode, string optionValue)
    {
      if (!bool.TryParse(optionValue.ToLower(), out this._setExecuteDynamicChangePropertiesOnCompletedDocument))
      {
        var parseTypeName = typeof(bool).ToString();
        SetStatuseBarOnSetRunOptionError(optionCode);
        WriteWarningLogOnSetRunOptionError(optionCode, optionValue, parseTypeName);
      }
    }

    /// <summary>
    /// Only the field is set. A rejected value leaves it false and is reported.
    /// </summary>
    private void SetRunOptionUseInitializeWacomMessage(string optionCode, string optionValue)
    {
      if (!bool.TryParse(optionValue.ToLower(), out this.UseInitializeWacomMessage))
      {
        var parseTypeName = typeof(bool).ToString();
        SetStatuseBarOnSetRunOptionError(optionCode);
        WriteWarningLogOnSetRunOptionError(optionCode, optionValue, parseTypeName);
      }
    }

    /// <summary>
    /// 署名欄のスタイル設定 
    /// </summary>
    private void SetSignaturePanelStyle(string optionCode, string optionValue)
    {
      // The signature panel style JSON is passed to the PageView without local parsing.
      if (!string.IsNullOrEmpty(optionValue))
      {
        var pageview = viewer.PageView as PageView;
        if (pageview != null)
        {
          pageview.SetSignaturePanelStyleJson = optionValue;
        }
      }
    }

    /// <summary>
    /// Reads a JSON object with optional "border-color" and "fill-color" keys and applies them to
    /// the PageView's required-error colours. For example, {"border-color":"Red"} changes only the
    /// border colour. Malformed JSON is ignored silently, with no status bar or log entry.
    /// </summary>
    private void SetRequiredErrorStyle(string optionCode, string optionValue)
    {
      if (!string.IsNullOrEmpty(optionValue))
      {
        string v = optionValue;
        if (v == string.Empty) return;
        object obj = null;
        try
        {
          // A parse exception returns before anything is applied, so a partly valid string changes
          // nothing.
          obj = fastJSON.JSON.Parse(v);
        }
        catch (Exception)
        {
          return;
        }
        var pageview = viewer.PageView as PageView;
        if (pageview != null)
        {
          var parsedObj = obj as Dictionary<string, object>;
          if (parsedObj.ContainsKey("border-color"))
          {
            var val = parsedObj["border-color"];
            if (val != null)
            {
              // Colour text is converted through TypeParseUtility.DynamicParse, so the accepted
              // colour formats are whatever that utility supports for Color.
              Color cl = (Color)TypeParseUtility.DynamicParse(typeof(Color), val as string);
              pageview.RequiredErrorBoderColor = cl;
            }
          }
          if (parsedObj.ContainsKey("fill-color"))
          {
            var val = parsedObj["fill-color"];
            if (val != null)
            {
              Color cl = (Color)TypeParseUtility.DynamicParse(typeof(Color), val as string);
              pageview.RequiredErrorFillColor = cl;
            }
          }
        }
      }
    }


    /// <summary>
    /// 順次入力時の選択枠のスタイルの設定
    /// </summary>
    private void SetInputOrderSelectedSignStyle(string optionCode, string optionValue)
    {
      // Unlike the required-error style, these four settings are stored on this control, not on
      // the PageView. They are applied even when no PageView exists.
      if (!string.IsNullOrEmpty(optionValue))
      {
        string v = optionValue;
        if (v == string.Empty) return;
        object obj = null;
        try
        {
          obj = fastJSON.JSON.Parse(v);
        }
        catch (Exception)
        {
          return;
        }

        var parsedObj = obj as Dictionary<string, object>;
        if (parsedObj.ContainsKey("border-color"))
        {
          var val = parsedObj["border-color"];
          if (val != null)
          {
            Color cl = (Color)TypeParseUtility.DynamicParse(typeof(Color), val as string);
            this.InputOrderSelectedSignStyleBorderColor = cl;
          }
        }
        if (parsedObj.ContainsKey("border-width"))
        {
          var val = parsedObj["border-width"];
          if (val != null)
          {
            // Convert.ToSingle accepts a JSON number or a numeric string, so both 2 and "2" give a
            // width of 2.0.
            float borderWidth = Convert.ToSingle(val);
            this.InputOrderSelectedSignStyleBorderWidth = borderWidth;
          }
        }
        if (parsedObj.ContainsKey("border-style"))
        {
          var val = parsedObj["border-style"];
          if (val != null)
          {
            // The "border-style" text is converted into a System.Drawing.Drawing2D.DashStyle
            // value, for example "Dash".
            System.Drawing.Drawing2D.DashStyle ds = (System.Drawing.Drawing2D.DashStyle)TypeParseUtility.DynamicParse(typeof(System.Drawing.Drawing2D.DashStyle), val as string);
            this.InputOrderSelectedSignStyleBorderStyle = ds;
          }
        }
        if (parsedObj.ContainsKey("border-visible"))
        {
          var val = parsedObj["border-visible"];
          if (val != null)
          {
            // Convert.ToBoolean accepts either a JSON boolean or the strings "true" and "false".
            this.InputOrderSelectedSignStyleBorderVisible = Convert.ToBoolean(val);
          }
        }
      }
    }

    // 指定したセクションでは手書きの記入を行えないようにする
    private void SetPreventPenDrawingOnSection(string optionCode, string optionValue)
    {
      // The section JSON is forwarded raw. Sections are only restricted when viewer.PageView is a
      // PageView.
      if (!string.IsNullOrEmpty(optionValue))
      {
        var pageview = viewer.PageView as PageView;
        if (pageview != null)
        {
          pageview.SetPreventPenDrawingOnSectionJson = optionValue;
        }
      }
    }

    /// <summary>
    /// 順次入力の拡張機能のスタイルの設定 
    /// </summary>
    private void SetInputOrderExpandStyle(string optionCode, string optionValue)
    {
      // The JSON is saved in the field whether or not a PageView exists. The PageView receives the
      // raw text before it is validated here, so even malformed JSON reaches it. Only the
      // "menu-visible" key is read locally.
      if (!string.IsNullOrEmpty(optionValue))
      {
        _inputOrderExpandStyleJson = optionValue;

        var pageview = viewer.PageView as PageView;
        if (pageview != null)
        {
          pageview.InputOrderExpandStyleJson = _inputOrderExpandStyleJson;

          if (_inputOrderExpandStyleJson == string.Empty) return;
          // 正しいJSON形式であるかどうか
          object obj = null;
          try
          {
            obj = fastJSON.JSON.Parse(_inputOrderExpandStyleJson);
          }
          catch (Exception)
          {
            // When the JSON is invalid, the PageView keeps the raw string but its menu visibility
            // is left unchanged.
            return;
          }
          var parsedObj = obj as Dictionary<string, object>;
          if (parsedObj.ContainsKey("menu-visible"))
          {
            var val = parsedObj["menu-visible"];
            if (val != null)
            {
              bool b = Convert.ToBoolean(val);
              pageview.SetInputOrderExpandMenuVisible = b;
            }
          }
        }
      }
    }

    /// <summary>
    /// Parses a JSON object into the static SignatureInputSingletonManager settings, so they apply
    /// to every signature popup, not just this control. Each key is optional and read
    /// independently. Invalid JSON returns silently after the raw text has been stored.
    /// </summary>
    private void SetSignaturePopupStyle(string optionCode, string optionValue)
    {
      if (!string.IsNullOrEmpty(optionValue))
      {
        _signaturePopupTitleStyleJson = optionValue;
        if (_signaturePopupTitleStyleJson == string.Empty)
        {
          return;
        }
        // 正しいJSON形式であるかどうか
        object obj = null;
        try
        {
          obj = fastJSON.JSON.Parse(_signaturePopupTitleStyleJson);
        }
        catch (Exception)
        {
          return;
        }
        var parsedObj = obj as Dictionary<string, object>;

        // Font sizes are clamped to the range 9 to 40. For example, 5 becomes 9, 50 becomes 40 and
        // 12 stays 12. The raw value is written first and corrected afterwards.
        if (parsedObj.ContainsKey("title-font-size"))
        {
          var val = parsedObj["title-font-size"];
          if (val != null)
          {
            SignatureInputSingletonManager.TitleFontSize = Convert.ToInt32(val);
            if (SignatureInputSingletonManager.TitleFontSize < 9)
            {
              SignatureInputSingletonManager.TitleFontSize = 9;
            }
            else if (SignatureInputSingletonManager.TitleFontSize > 40)
            {
              SignatureInputSingletonManager.TitleFontSize = 40;
            }
          }
        }
        if (parsedObj.ContainsKey("menu-font-size"))
        {
          var val = parsedObj["menu-font-size"];
          if (val != null)
          {
            SignatureInputSingletonManager.MenuFontSIze = Convert.ToInt32(val);
            if (SignatureInputSingletonManager.MenuFontSIze < 9)
            {
              SignatureInputSingletonManager.MenuFontSIze = 9;
            }
            else if (SignatureInputSingletonManager.MenuFontSIze > 40)
            {
              SignatureInputSingletonManager.MenuFontSIze = 40;
            }
          }
        }
        if (parsedObj.ContainsKey("missing-msg-font-size"))
        {
          var val = parsedObj["missing-msg-font-size"];
          if (val != null)
          {
            SignatureInputSingletonManager.MissingTitleFontSize = Convert.ToInt32(val);
            if (SignatureInputSingletonManager.MissingTitleFontSize < 9)
            {
              SignatureInputSingletonManager.MissingTitleFontSize = 9;
            }
            else if (SignatureInputSingletonManager.MissingTitleFontSize > 40)
            {
              SignatureInputSingletonManager.MissingTitleFontSize = 40;
            }
          }
        }
        // Menu icon size is clamped to the range 20 to 100. For example, 150 becomes 100. This
        // setting shares its target with UseSignatureMenuDefaultSize below, so whichever option
        // runs last wins.
        if (parsedObj.ContainsKey("menu-icon-size"))
        {
          var val = parsedObj["menu-icon-size"];
          if (val != null)
          {
            SignatureInputSingletonManager.UseSignatureDefaultMenuSize = Convert.ToInt32(val);
            if (SignatureInputSingletonManager.UseSignatureDefaultMenuSize < 20)
            {
              SignatureInputSingletonManager.UseSignatureDefaultMenuSize = 20;
            }
            else if (SignatureInputSingletonManager.UseSignatureDefaultMenuSize > 100)
            {
              SignatureInputSingletonManager.UseSignatureDefaultMenuSize = 100;
            }
          }
        }
        if (parsedObj.ContainsKey("menu-icon-pos"))
        {
          var val = parsedObj["menu-icon-pos"];
          if (val != null)
          {
            // The icon position and dual viewer hide settings are copied as strings without
            // checking them.
            SignatureInputSingletonManager.MenuTextImageRelation = Convert.ToString(val);
          }
        }
        if (parsedObj.ContainsKey("dualviwer-menu-icon-hide"))
        {
          var val = parsedObj["dualviwer-menu-icon-hide"];
          if (val != null)
          {
            SignatureInputSingletonManager.DualviewerMenuIconHide = Convert.ToString(val);
          }
        }
        if (parsedObj.ContainsKey("avtive-control-color"))
        {
          // The key is spelled "avtive-control-color". It must hold a nested object with "a", "r",
          // "g" and "b" entries.
          var val = (Dictionary<string, object>)parsedObj["avtive-control-color"];
          if (val != null)
          {
            Int32 alpha = -1;
            Int32 r = -1;
            Int32 g = -1;
            Int32 b = -1;
            // A missing component stays -1. A component that is present but not numeric becomes 0,
            // because TryParse writes 0 when it fails.
            if (val.ContainsKey("a"))
            {
              Int32.TryParse(val["a"].ToString(), out alpha);
            }
            if (val.ContainsKey("r"))
            {
              Int32.TryParse(val["r"].ToString(), out r);
            }
            if (val.ContainsKey("g"))
            {
              Int32.TryParse(val["g"].ToString(), out g);
            }
            if (val.ContainsKey("b"))
            {
              Int32.TryParse(val["b"].ToString(), out b);
            }
            // The colour is set only when all four components were present. Color.FromArgb
            // requires each one to be in the range 0 to 255. For example, a=255, r=0, g=128, b=255
            // gives an opaque blue.
            if (alpha != -1 && r != -1 && g != -1 && b != -1)
            {
              SignatureInputSingletonManager.ActiveControlColor = System.Drawing.Color.FromArgb(alpha, r, g, b);
            }
          }
        }
        if (parsedObj.ContainsKey("set-dualviewer-only"))
        {
          var val = parsedObj["set-dualviewer-only"];
          if (val != null)
          {
            // Convert.ToBoolean accepts either a JSON boolean or a "true"/"false" string.
            SignatureInputSingletonManager.SetStyleDualviewerOnly =
                Convert.ToBoolean(val);
          }
        }
      }
    }

    private void SetDropdownListStyle(string optionCode, string optionValue)
    {
      if (!string.IsNullOrEmpty(optionValue))
      {
        // The JSON is stored here and passed to the viewer unparsed. An empty value keeps the
        // previous style.
        this.DropdownListStyleJson = optionValue;
        viewer.SetDropDownListStyle(DropdownListStyleJson);
      }
    }

    // Wintabのdllのパスを設定する
    private void SetWintabDllPath(string optionCode, string optionValue)
    {
      if (!string.IsNullOrEmpty(optionValue))
      {
        // Only the path string is recorded. Whether the file exists is not checked here.
        this.WintabDllPath = optionValue;
      }
    }

    // DualviewerWebcontrolのURLを設定する
    private void SetDualviewerWebcontrolURL(string optionCode, string optionValue)
    {
      if (!string.IsNullOrEmpty(optionValue))
      {
        // The URL is stored as given. An empty value leaves the current one.
        this.DualviewerWebcontrolURL = optionValue;
      }
    }

    // Dualviewerのツールバーの有効・無効を設定する
    private void SetDualviewerToolBarEnable(string optionCode, string optionValue)
    {
      // Same boolean pattern: a rejected value leaves the toolbar flag false and is reported.
      if (!bool.TryParse(optionValue.ToLower(), out this.DualviewerToolBarEnable))
      {
        var parseTypeName = typeof(bool).ToString();
        SetStatuseBarOnSetRunOptionError(optionCode);
        WriteWarningLogOnSetRunOptionError(optionCode, optionValue, parseTypeName);
      }
    }

    // dataXmlの保存形式を設定する
    private void SetRunOptionDataXmlSaveAsFile(string optionCode, string optionValue)
    {
      // The flag is only stored. A rejected value leaves it false.
      if (!bool.TryParse(optionValue.ToLower(), out this.dataXmlSaveAsFile))
      {
        var parseTypeName = typeof(bool).ToString();
        SetStatuseBarOnSetRunOptionError(optionCode);
        WriteWarningLogOnSetRunOptionError(optionCode, optionValue, parseTypeName);
      }
    }

    /// <summary>
    /// All parsing is done in SetDrawingPenConfig. Any exception it throws is caught here and
    /// reported using the exception form of the warning log.
    /// </summary>
    private void SetRunOptionDrawingPen(string optionCode, string optionValue)
    {
      try
      {
        SetDrawingPenConfig(optionValue);
      }
      catch (Exception ex)
      {
        SetStatuseBarOnSetRunOptionError(optionCode);
        WriteWarningLogOnSetRunOptionError(optionCode, ex);
        return;
      }
    }

    private void SetRunOptionDefaultZoomRate(string optionCode, string optionValue)
    {
      try
      {
        // The zoom rate string is assigned before the combo box is rebuilt. If the rebuild throws,
        // the new value stays in the field and the error is reported.
        this.defaultZoomRate = optionValue;
        InitializeZoomComboBox();
      }
      catch (Exception ex)
      {
        SetStatuseBarOnSetRunOptionError(optionCode);
        WriteWarningLogOnSetRunOptionError(optionCode, ex);
        return;
      }
    }

    private void SetRunOptionExceptDataXmlOnSave(string optionCode, string optionValue)
    {
      if (!bool.TryParse(optionValue.ToLower(), out this.exceptDataXmlOnSave))
      {
        var parseTypeName = typeof(bool).ToString();
        SetStatuseBarOnSetRunOptionError(optionCode);
        WriteWarningLogOnSetRunOptionError(optionCode, optionValue, parseTypeName);
      }
    }

    /// <summary>
    /// The resulting flag is read by the error handling code to decide whether a message box is
    /// used.
    /// </summary>
    private void SetRunUseErrorMessageBox(string optionCode, string optionValue)
    {
      if (!bool.TryParse(optionValue.ToLower(), out this.useErrorMessagebox))
      {
        var parseTypeName = typeof(bool).ToString();
        SetStatuseBarOnSetRunOptionError(optionCode);
        WriteWarningLogOnSetRunOptionError(optionCode, optionValue, parseTypeName);
      }
    }

    private void SetRunUseCreditcardSignPad(string optionCode, string optionValue)
    {
      if (!bool.TryParse(optionValue.ToLower(), out this.useCreditcardSignpad))
      {
        var parseTypeName = typeof(bool).ToString();
        SetStatuseBarOnSetRunOptionError(optionCode);
        WriteWarningLogOnSetRunOptionError(optionCode, optionValue, parseTypeName);
        return;
      }
      // On success the setting is also mirrored into SignatureInputSingletonManager, so signature
      // input picks it up globally.
      SignatureInputSingletonManager.UseCreditcardSignpad = useCreditcardSignpad;
    }

    /// <summary>
    /// Whenever the value parses, whether true or false, it is forwarded to the viewer and the zoom
    /// combo box and its separator are hidden. Only an unparsable value shows them again.
    /// </summary>
    private void SetRunOptionUseGesture(string optionCode, string optionValue)
    {
      bool ret = false;
      if (!bool.TryParse(optionValue.ToLower(), out ret))
      {
        var parseTypeName = typeof(bool).ToString();
        SetStatuseBarOnSetRunOptionError(optionCode);
        WriteWarningLogOnSetRunOptionError(optionCode, optionValue, parseTypeName);
        this.toolStripSeparatorFrontZoom.Visible = true;
        this.toolStripComboBoxZoom.Visible = true;
        return;
      }

      viewer.SetUseGestureInput(ret);
      this.toolStripSeparatorFrontZoom.Visible = false;
      this.toolStripComboBoxZoom.Visible = false;
    }

    private void SetRunOptionToEventLog(string optionCode, string optionValue)
    {
      // Unlike the other boolean options, a rejected value is not reported. It silently leaves
      // fatal errors going to the normal log, because the flag becomes false.
      bool.TryParse(optionValue.ToLower(), out _writeFatalToEventLog);
    }

    private void useEitherSideMoveButtonOption(string optionCode, string optionValue)
    {
      // The field receives the parsed flag, and the side move buttons are updated only on success.
      if (!bool.TryParse(optionValue.ToLower(), out useEitherSideMoveButton))
      {
        var parseTypeName = typeof(bool).ToString();
        SetStatuseBarOnSetRunOptionError(optionCode);
        WriteWarningLogOnSetRunOptionError(optionCode, optionValue, parseTypeName);
        return;
      }
      this.SetEitherSideMoveButton(useEitherSideMoveButton);
    }

    private void UseSignatureMenuDefaultSize(string optionCode, string optionValue)
    {
      // The boolean text is mapped to a menu size: "true" becomes 20, "false" becomes 35, and
      // anything else becomes 20.
      optionValue = optionValue.ToLower();
      if (optionValue == "true")
      {
        optionValue = "20";
      }
      else if (optionValue == "false")
      {
        optionValue = "35";
      }
      else
      {
        optionValue = "20";
      }

      // The string is now "20" or "35", so the parse gives 20 or 35. That value is then copied to
      // the singleton.
      if (!int.TryParse(optionValue.ToLower(), out _useSignatureDefaultMenuSize))
      {
        var parseTypeName = typeof(bool).ToString();
        SetStatuseBarOnSetRunOptionError(optionCode);
        WriteWarningLogOnSetRunOptionError(optionCode, optionValue, parseTypeName);
        return;
      }
      SignatureInputSingletonManager.UseSignatureDefaultMenuSize = _useSignatureDefaultMenuSize;
    }

    private void SetBarcodePrintCorrection(string optionCode, string optionValue)
    {
      try
      {
        // All parsing is done in SetBarcodePrintCorrectionOption. Its exceptions are reported
        // against this option code.
        SetBarcodePrintCorrectionOption(optionValue);
      }
      catch (Exception ex)
      {
        SetStatuseBarOnSetRunOptionError(optionCode);
        WriteWarningLogOnSetRunOptionError(optionCode, ex);
        return;
      }
    }

    private void SetRunOptionDualviewerVisibleButtons(string optionCode, string optionValue)
    {
      if (!string.IsNullOrEmpty(optionValue))
      {
        // The button list string is stored unparsed. An empty value keeps the previous list.
        this.DualviewerVisibleButtons = optionValue;
      }
    }

    private void SetDualviewerDisplayIndex(string optionCode, string optionValue)
    {
      try
      {
        // Convert.ToInt32 turns "2" into 2. Non-numeric text such as "abc" throws, and the throw
        // is caught and reported, so the previous index stays.
        DualviewerDisplayIndex = Convert.ToInt32(optionValue);
      }
      catch (Exception ex)
      {
        SetStatuseBarOnSetRunOptionError(optionCode);
        WriteWarningLogOnSetRunOptionError(optionCode, ex);
        return;
      }
    }

    private void SetRunOptionDualViewerResolutionOption(string optionCode, string optionValue)
    {
      try
      {
        // All resolution parsing is done in SetDualViewerResolutionOption. Exceptions from it are
        // reported here.
        SetDualViewerResolutionOption(optionValue);
      }
      catch (Exception ex)
      {
        SetStatuseBarOnSetRunOptionError(optionCode);
        WriteWarningLogOnSetRunOptionError(optionCode, ex);
        return;
      }
    }

    private void SetEnableRestorePenDrawingOption(string optionCode, string optionValue)
    {
      // The initial true is overwritten by TryParse whether or not it succeeds.
      // SetEnableRestorePenDrawing runs only after a successful parse.
      bool ret = true;
      if (!bool.TryParse(optionValue.ToLower(), out ret))
      {
        var parseTypeName = typeof(bool).ToString();
        SetStatuseBarOnSetRunOptionError(optionCode);
        WriteWarningLogOnSetRunOptionError(optionCode, optionValue, parseTypeName);
        return;
      }
      SetEnableRestorePenDrawing(ret);
    }

    private void SetDefaultValueClearOption(string optionCode, string optionValue)
    {
      // As above, the default clear setting is applied only when the value parses as a boolean.
      bool ret = true;
      if (!bool.TryParse(optionValue.ToLower(), out ret))
      {
        var parseTypeName = typeof(bool).ToString();
        SetStatuseBarOnSetRunOptionError(optionCode);
        WriteWarningLogOnSetRunOptionError(optionCode, optionValue, parseTypeName);
        return;
      }
      SetDefaultValueClear(ret);
    }

    private void SetMoveNextFormConfirmButtonOption(string optionCode, string optionValue)
    {
      try
      {
        // An empty value is skipped. Any other value is stored through the helper below, with
        // exceptions reported under this option code.
        if (!string.IsNullOrEmpty(optionValue))
        {
          SetMoveNextFormConfirmButton(optionValue);
        }
      }
      catch (Exception ex)
      {
        SetStatuseBarOnSetRunOptionError(optionCode);
        WriteWarningLogOnSetRunOptionError(optionCode, ex);
        return;
      }
    }

    private void SetMoveNextFormConfirmButton(string optionValue)
    {
      // The button setting is kept as a raw string.
      this.setMoveNextFormConfirmVisibleButton = optionValue;
    }
    #endregion

    #region Logging
    /// <summary>
    /// 実行オプションの設定での警告ログを出力する
    /// </summary>
    private void WriteWarningLogOnSetRunOptionError(string optionCode, string optionValue, string parseTypeName)
    {
      // Writes two resource messages joined by a newline: the first names the option code, and the
      // second gives the rejected value and the expected type.
      loggingUtility.WarnWrite(
        string.Format(Resource.msg_warn_viewer_04, optionCode)
        + System.Environment.NewLine
        + string.Format(Resource.msg_warn_viewer_05, optionValue, parseTypeName));
    }

    /// <summary>
    /// 実行オプションの設定での警告ログを出力する
    /// </summary>
    private void WriteWarningLogOnSetRunOptionError(string optionCode, Exception ex)
    {
      // This overload is used when a helper threw. It logs the exception itself instead of a value
      // and type.
      loggingUtility.WriteWarn(
        string.Format(Resource.msg_warn_viewer_04, optionCode)
        + System.Environment.NewLine, ex);
    }

    /// <summary>
    /// 実行オプションの設定エラーをステータスバーに通知する
    /// </summary>
    private void SetStatuseBarOnSetRunOptionError(string optionCode)
    {
      // Each failure adds one more item to the warning drop-down, so several rejected options
      // appear together. The status text is overwritten with a single generic warning.
      toolStripDropDown.Visible = true;
      toolStripDropDown.Image = System.Drawing.SystemIcons.Warning.ToBitmap();
      toolStripDropDown.DropDownItems.Add(
        string.Format(Resource.msg_warn_viewer_04,
        optionCode));
      toolStripStatusFormInfo.Text = Resource.msg_warn_viewer_06;
    }
    #endregion

    #endregion


    #region ThreadException/UnhandledException

    /// <summary>
    /// Application.ThreadExceptionイベント ハンドラ
    /// </summary>
    void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
    {
      // Exceptions on UI threads are routed to the shared handler.
      System.Exception ex = e.Exception;
      DoErrorHandling(ex);
    }

    /// <summary>
    /// AppDomain.UnhandledExceptionイベント ハンドラ
    /// </summary>
    void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
      // ExceptionObject is not always an Exception. In that case ex is null and the handler takes
      // its null branch.
      System.Exception ex = e.ExceptionObject as System.Exception;
      DoErrorHandling(ex);
    }

    /// <summary>
    /// 受け取ったExceptionの情報をもとにエラー処理を行う
    /// </summary>
    void DoErrorHandling(System.Exception ex)
    {
      // A trace line is written even when the control has no window handle and nothing else
      // happens.
      Trace.WriteLine("CLIP DEBUG - DoErrorHandling");
      // Nothing is shown, logged or raised until the control's window handle exists.
      if (IsHandleCreated)
      {
        if (ex != null)
        {
          // In console mode, the dialog and the logging are skipped, but the error event below is
          // still raised.
          if (!RunAsConsole)
          {
            if ((int)errorHandlingMethod == (int)ViewerConstValue.ERROR_HANDLING_METHOD.DIALOG_MSGBOX)
            {
              ShowExceptionMessageBox(ex, Resource.msg_err_viewer_35);  
            }
            // Fatal details go either to the Windows event log or to the normal logger, never to
            // both.
            if (_writeFatalToEventLog)
            {
              WriteEventLogEntry(Resource.msg_err_viewer_35, ex.Message, ex.StackTrace);
            }
            else
            {
              loggingUtility.WriteFatal(Resource.msg_err_viewer_35, ex);    
            }            
          }
          // エラーイベント発生
          this.FireOnError(ViewerConstValue.ERROR_CODE.DETECTED_UNHANDLED_EXCEPTION, ex.Message);

        }
        else
        {
          // For a non-Exception object, the dialog and the error event are used only under the
          // message box handling method. Otherwise nothing happens.
          if ((int)errorHandlingMethod == (int)ViewerConstValue.ERROR_HANDLING_METHOD.DIALOG_MSGBOX)
          {
            if (!RunAsConsole)
            {
              MessageBox.Show(Resource.msg_err_viewer_34, Resource.msg_caption_err,
                                          MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // エラーイベント発生
            this.FireOnError(ViewerConstValue.ERROR_CODE.DETECTED_UNHANDLED_EXCEPTION, string.Empty);
          }
        }
      }
    }

    private static void WriteEventLogEntry(string message, string exMessage, string exCallStack)
    {
      // Writes an Error entry with event ID 1000 under the "CLIP e-Form" source. The text is the
      // message, exception message and stack trace separated by newlines.
      EventLog.WriteEntry("CLIP e-Form", string.Format("{0}\n{1}\n{2}", message, exMessage, exCallStack),
        EventLogEntryType.Error, 1000);
    }

    #endregion

    #region Image Option Json

    /// <summary>
    /// Each recognised key is parsed on its own. A bad value throws ArgumentException naming that
    /// key, while keys read before it keep their new values. For example, {"dpi":300,"quality":"x"}
    /// sets the dpi to 300 and then throws for "quality".
    /// </summary>
    private void SetImageSaveOption(string optionValue)
    {
      // 正しいJSON形式であるかどうか
      var parsedObj = fastJSON.JSON.Parse(optionValue) as Dictionary<string, object>;

      // JSON that is not an object, such as an array, changes nothing and raises no error.
      if (parsedObj != null)
      {
        if (parsedObj.ContainsKey("dpi"))
        {
          try
          {
            imageSaveDpi = int.Parse(parsedObj["dpi"].ToString());
          }
          catch
          {
            throw new ArgumentException(string.Format(Resource.msg_err_viewer_33, "dpi"));
          }

        }
        if (parsedObj.ContainsKey("quality"))
        {
          try
          {
            imageSaveQuality = long.Parse(parsedObj["quality"].ToString());
          }
          catch
          {
            throw new ArgumentException(string.Format(Resource.msg_err_viewer_33, "quality"));
          }
        }
        if (parsedObj.ContainsKey("gray"))
        {
          try
          {
            // The text is lowercased before bool.Parse, so a JSON true, which becomes "True", is
            // accepted.
            imageSaveAsGray = bool.Parse(parsedObj["gray"].ToString().ToLower());
          }
          catch
          {
            throw new ArgumentException(string.Format(Resource.msg_err_viewer_33, "gray"));
          }
        }
        if (parsedObj.ContainsKey("encode"))
        {
          try
          {
            // Enum.Parse here is case-sensitive, so the text must match a CodecMimeType member
            // name exactly.
            imageSaveCodecType = (CodecMimeType)Enum.Parse(typeof(CodecMimeType), parsedObj["encode"].ToString());
          }
          catch
          {
            throw new ArgumentException(string.Format(Resource.msg_err_viewer_33, "encode"));
          }
        }
        if (parsedObj.ContainsKey("base-index"))
        {
          try
          {
            // The base index is read as an integer from a number or numeric string, for example
            // "1" gives 1.
            imageSaveStartIndex = int.Parse(parsedObj["base-index"].ToString());
          }
          catch
          {
            throw new ArgumentException(string.Format(Resource.msg_err_viewer_33, "base-index"));
          }
        }
      }
    }
    #endregion
 
  }
}
