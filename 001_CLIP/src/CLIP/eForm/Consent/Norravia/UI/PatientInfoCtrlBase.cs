/*
 * Base control that PatientInfoCtrl derives from. It lets the consent main refresh the patient
 * area, set the document name or author, and reset the target patient without knowing the concrete
 * control. Every hook is virtual and does nothing here, so a subclass only overrides what it
 * supports.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CLIP.eForm.Consent.Norravia.UI
{
    public class PatientInfoCtrlBase : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public PatientInfoCtrlBase()
        {
        }

        public virtual void OnRefeashPartControls( string visitType )
        {
            
        }

        public virtual void SetConsentDocumentName(string documentName) { }

        public virtual void SetConsentUserInfo(string userNo) { }

        public virtual void SetBasicPatientInfo() { }

        public virtual void SetPatientByConsentInfo(string orderDate, string orderType, string orderDeptCd, string cretno) { }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Never called by the shown constructor, so components stays null and Dispose skips it.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
