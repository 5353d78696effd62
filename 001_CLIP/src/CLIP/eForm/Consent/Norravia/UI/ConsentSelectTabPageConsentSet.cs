/*
 * Shows the current user's personal consent-form favourites, the "PERS_SET" entries returned by
 * the hospital web service, as a tree under one group node. It also lets the user preview a form
 * by double-clicking it, or remove it from favourites through each node's context menu. Load
 * resolves the main interface, the command control and the web service client, and the later
 * handlers share them. The tree is filled only when an end user is known. A double-click first
 * requires a selected patient, then builds a new PreviewConsent from the node's ConsentSetVO and
 * starts the preview and the dual view. A delete calls the service and then reloads the tree.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using CLIP.eForm.Consent.Norravia.UI.Properties;
using CLIP.eForm.Consent.Norravia.UI.HospitalSvcRef;
#endregion

namespace CLIP.eForm.Consent.Norravia.UI
{
    public class ConsentSelectTabPageConsentSet : UserControl
    {
        /// <summary>
        /// These three are filled in Load. The preview and dual-view paths resolve the last two
        /// again if they are still null.
        /// </summary>
        private HospitalSvcRef.HospitalSvcSoapClient hospitalWebService = null;
        private IConsentMain consentMain = null;
        private ConsentCommandCtrl commandControl = null;

        private TreeView treeViewConsentSet;
        private ImageList imageList1;
        private System.ComponentModel.IContainer components = null;

        public ConsentSelectTabPageConsentSet()
        {
            InitializeComponent();
        }

        private void ConsentSelectTabPageConsentSet_Load(object sender, EventArgs e)
        {
            if (DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return;   // 디자인 모드일때는 아래의 코드가 실행되지 않도록
            }

            consentMain = ConsentMainControl.GetConsentMainInterface(this);
            commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;
            // The service address comes from the plugin execute info under the key
            // "hospitalSvcUrl".
            hospitalWebService = WebMethodCommon.GetHospitalWebService(consentMain.PluginExecuteInfo["hospitalSvcUrl"]);

            // With no end user the tree stays empty, because the favourites query needs the user
            // number.
            if (commandControl.CurrentEndUser != null)
            {
                InitConsentSetTreeView();
            }
        }

        public void InitConsentSetTreeView()  //즐겨찾기 셋팅
        {
            // 즐겨찾기 조회
            HospitalSvcRef.ConsentSetVO[] consentSetObjFirst = hospitalWebService.GetConsentSetList(commandControl.CurrentEndUser.UserNo);
            // Clearing first means each reload rebuilds the whole tree, for example after a
            // delete.
            treeViewConsentSet.Nodes.Clear();

            TreeNode treeNodeConsentSet = AddFirstChildNodeOfTreeView("PERS", "개인 SET", 1);
            if (consentSetObjFirst != null)
            {
                foreach (HospitalSvcRef.ConsentSetVO consentSetItem in consentSetObjFirst)  // 개인 SET에 속한 FORM만 추가
                {
                    // Only entries whose SetAuth is exactly "PERS_SET" are shown. Any other value
                    // returned in the same list is skipped.
                    if (consentSetItem.SetAuth.Equals("PERS_SET"))
                        AddConsentNode(treeNodeConsentSet, consentSetItem);
                }
            }
            // The group node is found again by the Name key "PERS" that
            // AddFirstChildNodeOfTreeView set.
            treeViewConsentSet.Nodes["PERS"].ExpandAll();
        }

        private void ExecutePreviewWithSelectedConsent() //동의서 미리보기 셋팅
        {
            // The group node carries no Tag, so selecting it gives null here and nothing happens.
            HospitalSvcRef.ConsentSetVO consentSet = treeViewConsentSet.SelectedNode.Tag as HospitalSvcRef.ConsentSetVO;
            if (consentSet == null) return;

            if (consentMain == null) consentMain = ConsentMainControl.GetConsentMainInterface(this);
            if (commandControl == null) commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;
            consentMain.preParamClean();
            PatientInfoCtrl patientInfoCtrl = consentMain.PatientInfoCtrl as PatientInfoCtrl;

            // The cursor is saved so it can be put back once the preview call returns.
            Cursor tempCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            commandControl.CurrentPreviewConsent = new PreviewConsent();
            commandControl.CurrentPreviewConsent.FormRid = consentSet.FormRid.ToString();
            commandControl.CurrentPreviewConsent.FormGuid = consentSet.FormGuid;
            commandControl.CurrentPreviewConsent.FormCd = consentSet.FormCd.ToString();
            commandControl.CurrentPreviewConsent.FormName = consentSet.FormName;
            commandControl.CurrentPreviewConsent.PrntCnt = consentSet.PrntCnt;
            commandControl.CurrentPreviewConsent.ConsentMstRid = "-1";
            commandControl.CurrentPreviewConsent.ConsentState = string.Empty;
            // For visit type "I" or "E", the patient's main doctor is used as the input user.
            if (commandControl.CurrentTargetPatient.VisitType.Equals("I") || commandControl.CurrentTargetPatient.VisitType.Equals("E"))
            {
                commandControl.CurrentPreviewConsent.InputId = commandControl.CurrentTargetPatient.MainDrId;
                commandControl.CurrentPreviewConsent.InputNm = commandControl.CurrentTargetPatient.MainDrNm;
            }
            else
            {

                // For any other visit type, the current end user becomes the input user. The same
                // values are also written back into the target patient's MainDrId and MainDrNm.
                commandControl.CurrentPreviewConsent.InputId = commandControl.CurrentTargetPatient.MainDrId = commandControl.CurrentEndUser.UserNo;
                commandControl.CurrentPreviewConsent.InputNm = commandControl.CurrentTargetPatient.MainDrNm = commandControl.CurrentEndUser.UserName;
            }

            commandControl.CurrentPreviewConsent.ReissueConsentMstRid = 0;
            commandControl.CurrentPreviewConsent.RewriteConsentMstRid = 0;
            commandControl.CurrentPreviewConsent.Ocrtagprntyn = consentSet.OcrTagYN;
            commandControl.CurrentPreviewConsent.PrintOnly = consentSet.PrintOnly;

            // The patient header and document name are set before PreviewConsent is called with
            // consentMain.
            consentMain.PatientInfoCtrl.SetBasicPatientInfo();
            consentMain.PatientInfoCtrl.SetConsentDocumentName(consentSet.FormName);
            commandControl.PreviewConsent(consentMain);
            this.Cursor = tempCursor;
        }

        /// <summary>
        /// Adds a top-level node. Its Name lets it be looked up by key, and the same image is used
        /// whether it is selected or not.
        /// </summary>
        private TreeNode AddFirstChildNodeOfTreeView(string treeNodeName, string treeNodeLabel, int imageIndex)
        {
            TreeNode childTreeNode = new TreeNode(treeNodeLabel);
            childTreeNode.Name = treeNodeName;
            childTreeNode.ImageIndex = imageIndex;
            childTreeNode.SelectedImageIndex = imageIndex;

            treeViewConsentSet.Nodes.Add(childTreeNode);
            return childTreeNode;
        }

        /// <summary>
        /// Form nodes use image 0. The ConsentSetVO is kept in the node's Tag, which the
        /// double-click and preview code read back.
        /// </summary>
        private void AddConsentNode(TreeNode parentTreeNode, HospitalSvcRef.ConsentSetVO consentSet)
        {
            TreeNode childTreeNode = new TreeNode();
            childTreeNode.Text = consentSet.FormName;
            childTreeNode.ImageIndex = 0;
            childTreeNode.SelectedImageIndex = 0;
            childTreeNode.Tag = consentSet;

            parentTreeNode.Nodes.Add(childTreeNode);

            // Each form node gets its own menu; the click handler reads the menu item's Tag to
            // find the form.
            ContextMenuStrip contextMenu = new ContextMenuStrip();
            ToolStripMenuItem setItemDelete = new ToolStripMenuItem();
            setItemDelete.Text = "즐겨찾기 삭제";
            setItemDelete.Tag = consentSet;
            contextMenu.Items.Add(setItemDelete);
            // The handler finds the form through this menu item's Tag, not through the tree's
            // selected node.
            setItemDelete.Click += new EventHandler(setItemDelete_Click);

            childTreeNode.ContextMenuStrip = contextMenu;
        }

        private void treeViewConsentSet_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only form nodes have a Tag, so double-clicking the group node does nothing.
            if (treeViewConsentSet.SelectedNode.Tag != null)
            {
                IConsentMain consentMain = ConsentMainControl.GetConsentMainInterface(this);
                // An empty patient number means no patient is chosen yet. The user is told and no
                // preview starts.
                if (consentMain.ConsentExecuteInfo["patientNo"].Equals(""))
                {
                    MessageBox.Show(this, "환자를 먼저 선택하세요.", string.Format(Resources.msg_caption_confirm),
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                ExecutePreviewWithSelectedConsent();
                // The dual view is started only after the preview has been set up on the command
                // control.
                RunConsentDualView();
            }
        }

        private void setItemDelete_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem clickedItem = sender as ToolStripMenuItem;
            HospitalSvcRef.ConsentSetVO selectedConsentInfo = clickedItem == null ? null : clickedItem.Tag as HospitalSvcRef.ConsentSetVO;
            if (selectedConsentInfo == null) return;
            IConsentMain consentMain = ConsentMainControl.GetConsentMainInterface(this);

            Cursor tempCursor = this.Cursor;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Favourites are removed per user number and form code.
                hospitalWebService.DelUserFormSetList(commandControl.CurrentEndUser.UserNo, selectedConsentInfo.FormCd);
                this.Cursor = tempCursor;

                MessageBox.Show(string.Format(Resources.msg_consent_set_deleted), string.Format(Resources.msg_caption_confirm),
                                   MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                this.Cursor = tempCursor;
                throw ex;
            }
            finally
            {
                // The tree is reloaded whether the delete succeeded or failed. On failure the
                // exception rethrown in the catch block still propagates after the reload.
                InitConsentSetTreeView();
            }
        }

        private void RunConsentDualView()
        {
            if (consentMain == null) consentMain = ConsentMainControl.GetConsentMainInterface(this);
            if (commandControl == null) commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;
            commandControl.RunConsentDualView();
        }

        /// <summary>
        /// Disposing components also releases imageList1, which was created inside that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds the tree and its image list. Image 0 is used for form nodes and image 1 for the
        /// personal group node.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConsentSelectTabPageConsentSet));
            this.treeViewConsentSet = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // treeViewConsentSet
            // 
            this.treeViewConsentSet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewConsentSet.ImageIndex = 0;
            this.treeViewConsentSet.ImageList = this.imageList1;
            this.treeViewConsentSet.ItemHeight = 20;
            this.treeViewConsentSet.Location = new System.Drawing.Point(0, 0);
            this.treeViewConsentSet.Name = "treeViewConsentSet";
            this.treeViewConsentSet.SelectedImageIndex = 0;
            this.treeViewConsentSet.Size = new System.Drawing.Size(432, 425);
            this.treeViewConsentSet.TabIndex = 1;
            this.treeViewConsentSet.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewConsentSet_NodeMouseDoubleClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "form.png");
            this.imageList1.Images.SetKeyName(1, "personal.png");
            this.imageList1.Images.SetKeyName(2, "dept.png");
            this.imageList1.Images.SetKeyName(3, "red_circle.png");
            // 
            // ConsentSelectTabPageConsentSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeViewConsentSet);
            this.Name = "ConsentSelectTabPageConsentSet";
            this.Size = new System.Drawing.Size(432, 425);
            this.Load += new System.EventHandler(this.ConsentSelectTabPageConsentSet_Load);
            this.ResumeLayout(false);

        }
    }
}
