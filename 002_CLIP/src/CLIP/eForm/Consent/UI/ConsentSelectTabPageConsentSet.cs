/*
 * Shows the current user's personal consent form set as a tree, opens a double-clicked form in
 * preview, and removes a form from the set through a per-node context menu. Load, initResources
 * and the helpers fill the same three fields: the host interface, its command control and the
 * hospital web service client built from the host's "hospitalSvcUrl". InitConsentSetTreeView
 * rebuilds the whole tree from the service and stores each form's ConsentFormListVO in its node's
 * Tag. The double-click and delete handlers read that Tag; a delete rebuilds the tree afterwards.
 */
using CLIP.eForm.Consent.UI.HospitalSvcRef;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CLIP.eForm.Consent.UI.Properties;
using ZalraRia.eForm.Base.Dialog;

namespace CLIP.eForm.Consent.UI
{
    public partial class ConsentSelectTabPageConsentSet : UserControl
    {
        /// <summary>
        /// Created from the host's "hospitalSvcUrl" setting; used both to fetch the set and to
        /// delete from it.
        /// </summary>
        private HospitalSvcSoapClient hospitalWebService = null;

        /// <summary>
        /// Shared by every handler; filled on Load and filled again lazily wherever one is found
        /// null.
        /// </summary>
        private IConsentMain consentMain = null;
        private ConsentCommandCtrl commandControl = null;

        public ConsentSelectTabPageConsentSet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Performs the same lookups as Load; InitConsentSetTreeView calls it when any field is
        /// null, so the tree can be built when Load has not filled them.
        /// </summary>
        private void initResources()
        {
            consentMain = ConsentMainControl.GetConsentMainInterface(this);
            commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;
            hospitalWebService = WebMethodCommon.GetHospitalWebService(consentMain.PluginExecuteInfo["hospitalSvcUrl"]);
        }
        

        private void ConsentSelectTabPageConsentSet_Load(object sender, EventArgs e)
        {
            // In the designer there is no host to look up and no service to call, so nothing is
            // loaded.
            if (this.DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                return;

            consentMain = ConsentMainControl.GetConsentMainInterface(this);
            commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;
            hospitalWebService = WebMethodCommon.GetHospitalWebService(consentMain.PluginExecuteInfo["hospitalSvcUrl"]);

            // With no logged-in end user the tree stays empty until InitConsentSetTreeView is
            // called again.
            if (commandControl.CurrentEndUser != null)
            {
                InitConsentSetTreeView();
            }//end if(CurrentEndUser != null)
        }//end func

        public void InitConsentSetTreeView()
        {
            if (consentMain == null || commandControl == null || hospitalWebService == null)
                initResources();

            // The set is keyed by the user number and the "dutinstcd" value of the host's execute
            // info.
            ConsentFormListVO[] consentList = hospitalWebService.GetConsentSetList(commandControl.CurrentEndUser.UserNo, consentMain.ConsentExecuteInfo["dutinstcd"]);
            // Clearing first keeps a rebuild after a delete from duplicating nodes.
            treeViewConsentSet.Nodes.Clear();
            
            // Every form goes under this single root, which has no Tag and shows image 1.
            TreeNode consentSetFirstNode = AddFirstChildNodeOfTreeView("PERS", "개인 SET", 1);

            // A null result leaves only the empty root.
            if (consentList != null)
            {
                for (int i = 0; i < consentList.Length; i++)
                {
                    AddConsentNode(consentSetFirstNode, consentList[i]);
                }
            }
            // Found by the name "PERS" given to the root above.
            treeViewConsentSet.Nodes["PERS"].ExpandAll();
        }//end func

        private void ExecutePreviewWithSelectedConsent()
        {
            // Only form nodes carry a ConsentFormListVO, so the root yields null and nothing is
            // previewed.
            ConsentFormListVO consentformListVO = treeViewConsentSet.SelectedNode.Tag as ConsentFormListVO;
            if (consentformListVO == null) return;
            // The host can refuse this form code, which ends the preview here.
            if (!consentMain.checkOperationDocument(consentformListVO.formCd)) return;

            if (consentMain == null) consentMain = ConsentMainControl.GetConsentMainInterface(this);
            if (commandControl == null) commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

            // Clears the previous document's parameters before the new preview is described.
            consentMain.preParamClean();
            Cursor curPointer = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            // Describes a new, unsaved document: master rid "-1", empty state, zero reissue and
            // rewrite rids, and the current end user as writer.
            commandControl.CurrentPreviewConsent = new PreviewConsent()
            {
                formRid = consentformListVO.formRid.ToString(),
                formGuid = consentformListVO.formGuid,
                formCd = consentformListVO.formCd.ToString(),
                FormName = consentformListVO.formName,
                formPrintName = consentformListVO.formPrntNm,
                prntCnt = consentformListVO.printCnt,
                consentMstRid = "-1",
                consentState = string.Empty,
                inputId = commandControl.CurrentEndUser.UserNo,
                inputNm = commandControl.CurrentEndUser.UserName,
                ReissueConsentMstRid = 0,
                RewriteConsentMstRid = 0,
                ocrtagPrntyn = consentformListVO.ocrTagPrntYn,
                userDrFlag = consentformListVO.userDrFlag,
                printOnly = consentformListVO.printOnly,
                opDiagName = consentformListVO.opDiagNm,
                ocrCode = "",
                opName = consentformListVO.opNm,
                drOnly = consentformListVO.DrOnly,
                linkFormCd = consentformListVO.linkFormCd
            };

            // The patient panel is filled and titled before the preview runs.
            consentMain.PatientInfoCtrl.SetBasicPatientInfo();
            consentMain.PatientInfoCtrl.SetConsentDocumentName(consentformListVO.formName);
            commandControl.PreviewConsent(consentMain);
            this.Cursor = curPointer;
        }//end func;

        /// <summary>
        /// The Name lets the node be found later by key through Nodes[name].
        /// </summary>
        private TreeNode AddFirstChildNodeOfTreeView(string treeNodeName, string treeNodeLabel, int imageIndex)
        {
            TreeNode node = new TreeNode(treeNodeLabel);
            
            node.Name = treeNodeName;
            node.ImageIndex = imageIndex;
            node.SelectedImageIndex = imageIndex;

			treeViewConsentSet.Nodes.Add(node);
            
            return node;
        }//end func

        /// <summary>
        /// The Tag holds the whole form record that preview and delete read back.
        /// </summary>
        private void AddConsentNode(TreeNode parentTreeNode, ConsentFormListVO consentSet)
        {
            TreeNode childNode = new TreeNode();
            childNode.Text = consentSet.formName;
            childNode.ImageIndex = 0;
            childNode.SelectedImageIndex = 0;
            childNode.Tag = consentSet;
            
            parentTreeNode.Nodes.Add(childNode);

            // Each form node gets its own menu. The click handler finds the form through the
            // node stored on the menu item that raised it.
            ContextMenuStrip contextMenu = new ContextMenuStrip();
            ToolStripMenuItem deleteItem = new ToolStripMenuItem();
            deleteItem.Text = "즐겨찾기 삭제";
            deleteItem.Tag = childNode;
            contextMenu.Items.Add(deleteItem);
            deleteItem.Click += new EventHandler(setItemDelete_Click);

            childNode.ContextMenuStrip = contextMenu;
        }//end func

        private void treeViewConsentSet_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only form nodes have a Tag, so double-clicking the root does nothing.
            if (treeViewConsentSet.SelectedNode.Tag != null)
            {
                if (commandControl == null) commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;
                
                // A missing patient or a patient with no visit type both show the warning and
                // stop.
                if (commandControl.CurrentTargetPatient?.VisitType == null)
                {
                    MessageBoxDlg.Show(this, string.Format(Resources.msg_error_no_patient), string.Format(Resources.msg_caption_warn), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // For visit type "O" the complete-save button is only switched on when ELECTR_CMP
                // is "Y" and otherwise keeps its state. For any other type it is always set: true
                // only when ELECTR_CMP is "Y" and JobKindCd starts with "03", e.g. "0312" gives
                // true and "0412" gives false.
                string eleComplete = ConsentMainControl.SETTING_DATA["ELECTR_CMP"];
                if (commandControl.CurrentTargetPatient.VisitType.Equals("O"))
                {
                    if (eleComplete.Equals("Y"))
                    {
                        commandControl.setCompleteSaveButton(true);
                    }

                }
                else
                {
                    if (eleComplete.Equals("Y") && commandControl.CurrentEndUser.JobKindCd.Substring(0, 2).Equals("03"))
                    {
                        commandControl.setCompleteSaveButton(true);
                    }
                    else
                    {
                        commandControl.setCompleteSaveButton(false);
                    }
                }

                // The preview is set up first, then the dual view runs, then issue commands are
                // enabled.
                ExecutePreviewWithSelectedConsent();
                RunConsentDualView();

                commandControl.SetEnableConsentIssueCommands(true);
            }
        }

        private void setItemDelete_Click(object sender, EventArgs e)
        {
            // Uses the node stored on the menu item, falling back to the selected node when the
            // sender carries none.
            TreeNode clickedNode = (sender as ToolStripItem)?.Tag as TreeNode ?? treeViewConsentSet.SelectedNode;
            ConsentFormListVO consentFormListVO = clickedNode?.Tag as ConsentFormListVO;
            if (consentFormListVO == null) return;

            // This local lookup is used only for the "dutinstcd" value.
            IConsentMain consentMain = ConsentMainControl.GetConsentMainInterface(this);
            Cursor oldCursor = this.Cursor;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                hospitalWebService.DelUserFormSetList(commandControl.CurrentEndUser.UserNo, consentFormListVO.formCd, consentMain.ConsentExecuteInfo["dutinstcd"]);
                this.Cursor = oldCursor;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The tree is rebuilt whether or not the delete succeeded; a failure is thrown
                // again after the rebuild.
                InitConsentSetTreeView();
                this.Cursor = oldCursor;
            }

            // Reached only when the delete call did not throw.
            MessageBox.Show(string.Format(Resources.msg_consent_set_deleted), string.Format(Resources.msg_caption_confirm), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Fills the fields if still null, then delegates the dual view to the command control.
        /// </summary>
        private void RunConsentDualView()
        {
            if (consentMain == null) consentMain = ConsentMainControl.GetConsentMainInterface(this);
            if (commandControl == null) commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

            commandControl.RunConsentDualView();
        }

    }//end class
}//end namespace
