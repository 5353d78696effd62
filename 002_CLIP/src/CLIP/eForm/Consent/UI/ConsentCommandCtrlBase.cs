/*
 * Base user control for consent command panels, in which every member is virtual and does nothing
 * or returns a default, so a subclass overrides only the commands it supports. Callers can invoke
 * any member through this type without checking which subclass is present. The Enable* and
 * reprintStatus auto-properties only store the flag they are given.
 */
using System.Windows.Forms;
using CLIP.eForm.Viewer;
using CLIP.eForm.Consent.Common;

namespace CLIP.eForm.Consent.UI
{
    public partial class ConsentCommandCtrlBase : UserControl
    {
        public ConsentCommandCtrlBase()
        {
        }

        #region 동의서 열람,발급 관련 실행 이벤트 함수
        /// <summary>
        /// The base ignores IsIssuable, so issue commands change only in an overriding subclass.
        /// </summary>
        public virtual void SetEnableConsentIssueCommands( bool IsIssuable )
        {
            return;
        }
        #endregion

        public virtual void OnPaging(int currentPageIndex) {}

        public virtual bool EnableUndo { get; set; }

        public virtual bool EnableRedo { get; set; }

        public virtual bool EnableRemoveAll { get; set; }

        public virtual bool EnablePenDrawing { get; set; }

        public virtual bool EnablePenConfig { get; set; }

        public virtual void OnFingerprint(string value)
        { }

        public virtual void SetEnableButtonsByCurrentConsent()
        {}

        public virtual void OnSignature(string value)
        { }

        public virtual void OffFingerprint(string value)
        { }

        public virtual void SaveTempConsentData(string eptXmlValue, string dataValue)
        { }

        /// <summary>
        /// Without an override this reports failure: saveResult is assigned null, as the out
        /// parameter requires before returning, and false is returned.
        /// </summary>
        public virtual bool SaveCompleteConsentData(string eptXmlValue, string dataValue, out object saveResult)
        {
            saveResult = null;
            return false;
        }

        public virtual void OnPrint(string value)
        { }

        public virtual void OnRequiredInputViolation(string value)
        { }

        public virtual void WorkExtraWithSavedImageFiles(string arg)
        { }

        public virtual void SetEnablementExecuteWhenDualViewerActive(bool enabled)
        { }

        public virtual void DeleteRecordOfDeleteConsent(string reasonForUseN)
        { }

        /// <summary>
        /// Returns null unless overridden, so callers must handle a missing value.
        /// </summary>
        public virtual string getPreviewConsentEsignYn()
        {
            return null;
        }

        public virtual void setTempSaveButton(bool enabled)
        { }

        public virtual void setCompleteSaveButton(bool enabled)
        { }

        public virtual void setSaveButton(bool enabled)
        { }
        
        /// <summary>
        /// Returns false unless a subclass reports the actual button state.
        /// </summary>
        public virtual bool getTempSaveButton()
        {
            return false;
        }

        /// <summary>
        /// Also false by default, like getTempSaveButton.
        /// </summary>
        public virtual bool getSaveButton()
        {
            return false;
        }

        public virtual bool reprintStatus { get; set; }

        public virtual void setViewerPageInit()
        { }

        public virtual void onEnableDrawing(bool enabled)
        { }
    }
}
