/*
 * A collapsible toolbar control for the document viewer. It hosts a TabpointToolStrip with save,
 * page navigation, pen, eraser, undo/redo, close and show/hide buttons, and turns each button
 * click into a public event for the host. Every click handler first checks _buttonAction, so
 * SetButtonsActionDisable silences all button events at once. When UseHidden is on, OnLoad hooks
 * the parent's SizeChanged event. UpdateLocation then pins the control to the parent's right edge,
 * either collapsed to the fade-in button or expanded to a width computed by ToolScriptReDrow.
 * ProcessMouseClick and ProcessMouseDown let a host forward mouse events given in the parent's
 * coordinates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CLIP.eForm.UI.Parts;

using CLIP.eForm.Viewer;
using CLIP.eForm.DualViewer.Properties;

namespace CLIP.eForm.DualViewer.Parts
{
    public class SlideViewerToolBar : UserControl
    {
        /// <summary>
        /// Used for the pen and eraser events. isChecked is the button's Checked value after
        /// CheckOnClick has already toggled it, because ToolStripButton flips Checked before it
        /// raises Click.
        /// </summary>
        public delegate void CheckButtonEventHandler(object sender, bool isChecked);
        /// <summary>
        /// Used for PageIndexChanged. The index is the number typed in the page text box, once it
        /// has passed the checks in _toolStripTextBoxPageIndex_OnTextChanged.
        /// </summary>
        public delegate void PageIndexEventHandler(object sender, int pageIndex);
        public delegate void ZoomValueEventHandler(object sender, string zoomValue);

        /// <summary>
        /// Extra pixels kept free at the parent's right edge. UpdateLocation subtracts it from the
        /// X position and ToolScriptReDrow adds it to the width.
        /// </summary>
        private int _locationXOffset = 0;
        /// <summary>
        /// When false, every button click handler returns without raising its event. It is changed
        /// only by SetButtonsActionEnable and SetButtonsActionDisable.
        /// </summary>
        private bool _buttonAction = true;
        /// <summary>
        /// Starts true, but the control only moves into the collapsed position once UpdateLocation
        /// first runs, on a parent resize or a fade click.
        /// </summary>
        private bool _isHidden = true;                  // 숨김 상태
        /// <summary>
        /// When false, UpdateLocation does nothing and the control stays wherever the host placed
        /// it.
        /// </summary>
        private bool _isUseHidden = true;               // 숨김 기능 사용유무
        private bool _monitorButtonEnable = true;       // monitor Button 사용유무
        public List<ToolStripMenuItem> _toolStripItemPageTemplate;

        #region Controls

        private IContainer components = null;
        /// <summary>
        /// Item order matters here: Items[0] must be the fade-in button, because ProcessMouseClick
        /// treats a visible Items[0] as the collapsed state.
        /// </summary>
        public TabpointToolStrip _toolStrip;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton _toolStripBtnFirstPage;
        private ToolStripButton _toolStripBtnPrevPage;
        private ToolStripButton _toolStripBtnNextPage;
        private ToolStripButton _toolStripBtnLastPage;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton _toolStripDeleteAllSignData;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton _toolStripBtnPen;
        private ToolStripButton _toolStripBtnPenConfig;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton _toolStripBtnDelAllDraw;
        private ToolStripButton _toolStripBtnUndo;
        private ToolStripButton _toolStripBtnRedo;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton _toolStripBtnClose;
        private ToolStripButton _toolBtnFadeOut;
        public ToolStripButton _toolStripBtnInsertPage;
        /// <summary>
        /// Any change to its Text, whether typed or set by UpdatePageIndexUI, runs
        /// _toolStripTextBoxPageIndex_OnTextChanged.
        /// </summary>
        public ToolStripTextBox _toolStripTextBoxPageIndex;
        public ToolStripLabel _toolStripLableTotalPages;
        public ToolStripButton _toolBtnFadeIn;
        public ToolStripButton _toolStripBtnRecord;
        public ToolStripButton _toolStripBtnSaveToServer;
        public ToolStripButton _toolStripBtnTempSaveToServer;
        private ToolStripButton _toolStripBtnPenEraser;

        #endregion

        #region Event

        public event EventHandler OpenButtonClick;          // 열기
        public event EventHandler SaveButtonClick;          // 최종 저장
        public event EventHandler TempSaveButtonClick;      // 임시 저장

        public event EventHandler PrintButtonClick = null;      // 인쇄

        public event EventHandler FirstPageButtonClick = null;     // 처음 페이지로 이동
        public event EventHandler PrevPageButtonClick = null;      // 이전 페이지로 이동
        public event EventHandler NextPageButtonClick = null;      // 다음 페이지로 이동
        public event EventHandler LastPageButtonClick = null;      // 마지막 페이지로 이동

        public event EventHandler DeleteAllSignData = null;     // 모든 서명을 삭제.

        public event CheckButtonEventHandler PenButtonClick = null;             // 펜 기능
        public event EventHandler PenConfigButtonClick = null;  // 펜 설정

        public event EventHandler UndoButtonClick = null;       // 실행 취소
        public event EventHandler RedoButtonClick = null;       // 다시 실행

        public event EventHandler DeleteAllButtonClick = null;  // 모두 지우기 현재 페이지 삭제

        public event EventHandler CloseButtonClick = null;      // 닫기

        public event EventHandler RecordButtonClick = null;     // 음성 녹음

        public event ZoomValueEventHandler ZoomValueChanged = null;

        public event PageIndexEventHandler PageIndexChanged = null;

        /// <summary>
        /// Raised by _toolStripBtnInsertPage, which InitializeComponent creates hidden; the host
        /// must make it visible through the public field before the event can occur.
        /// </summary>
        public event EventHandler InsertPageConfigButtonClick = null;

        public event CheckButtonEventHandler PenEraserButtonClick = null;             // 펜 지우개 기능

        #endregion

        #region Contructor

        public SlideViewerToolBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Subscribes once, to the parent present at load time, so the toolbar is placed again
        /// after every resize of that parent.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (this.Parent != null)
            {
                this.Parent.SizeChanged += new EventHandler(Parent_SizeChanged);
            }

            base.OnLoad(e);
        }

        private void Parent_SizeChanged(object sender, EventArgs e)
        {
            UpdateLocation();
        }

        #endregion

        #region Attribute

        /// <summary>
        /// Read-only. The host changes it only through SetButtonsActionEnable and
        /// SetButtonsActionDisable.
        /// </summary>
        public bool ButtonAction
        {
            get
            {
                return this._buttonAction;
            }
        }

        /// <summary>
        /// Setting this alone does not move the control; the fade handlers set it and then call
        /// UpdateLocation.
        /// </summary>
        public bool IsHidden
        {
            get
            {
                return this._isHidden;
            }
            set
            {
                this._isHidden = value;
            }
        }

        /// <summary>
        /// Turning it off hides both fade buttons. Turning it back on does not show them here;
        /// UpdateLocation shows the fade-in button again the next time it runs in the hidden state.
        /// </summary>
        public bool UseHidden
        {
            get
            {
                return this._isUseHidden;
            }
            set
            {
                this._isUseHidden = value;

                if (this._isUseHidden == false)
                {
                    this._toolBtnFadeIn.Visible = false;
                    this._toolBtnFadeOut.Visible = false;
                }
            }
        }

        /// <summary>
        /// DesignMode alone can be false inside nested designer controls, so the LicenseManager
        /// usage mode is checked as well. This keeps the designer from moving the control.
        /// </summary>
        private bool IsInDesignMode
        {
            get
            {
                return this.DesignMode || (LicenseManager.UsageMode == LicenseUsageMode.Designtime);
            }
        }

        public int LocationXOffset
        {
            get
            {
                return this._locationXOffset;
            }
            set
            {
                this._locationXOffset = value;
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// Places the control against the parent's right edge. The Y position is always kept as it
        /// is.
        /// </summary>
        private void UpdateLocation()
        {
            if (this.Parent != null && this.UseHidden && !this.IsInDesignMode)
            {
                if (this.IsHidden)
                {
                    this._toolStrip.GripStyle = ToolStripGripStyle.Hidden;

                    this._toolBtnFadeIn.Visible = true;

                    // Collapsed: the control keeps its full width, so only its left part, the
                    // fade-in button, falls inside the parent. With a parent 1280 wide, a 44-pixel
                    // fade-in button and offset 0, X = 1280 - 59 - 0 = 1221.
                    this.Location = new Point(this.Parent.Size.Width - (this._toolBtnFadeIn.Size.Width + 15) - this.LocationXOffset, this.Location.Y);
                }
                else
                {
                    // Width must be recomputed before X is computed from this.Size.Width. It also
                    // runs while the fade-in button is still visible, so that button's width is
                    // included in the sum.
                    ToolScriptReDrow();

                    this._toolStrip.GripStyle = ToolStripGripStyle.Visible;

                    this._toolBtnFadeIn.Visible = false;

                    // Expanded: the right end sits 15 pixels plus the offset inside the parent.
                    // With a parent 1280 wide, a width of 819 and offset 0, X = 1280 - 819 - 0 -
                    // 15 = 446.
                    this.Location = new Point(this.Parent.Size.Width - this.Size.Width - this.LocationXOffset - 15, this.Location.Y);
                }
            }
        }

        /// <summary>
        /// Returns true when the point lies on the strip, meaning the host should treat the click
        /// as consumed, even if no item was hit. The strip sits at (0,0) inside this control, so
        /// the same converted point is valid for both strip and item bounds.
        /// </summary>
        public bool ProcessMouseClick(MouseEventArgs e)
        {
            // Turns the parent-relative mouse position into this control's coordinates by
            // subtracting its own location in the parent.
            Point s = new Point(e.Location.X - this.Bounds.Location.X, e.Location.Y - this.Bounds.Location.Y);

            if (this._toolStrip.Bounds.Contains(s))
            {
                // A visible fade-in button means the collapsed state, where it is the only item
                // inside the parent, so no other item is tested.
                if (this._toolStrip.Items[0].Visible)
                {
                    if (this._toolStrip.Items[0].Bounds.Contains(s))
                    {
                        this._toolStrip.Items[0].PerformClick();

                        return true;
                    }
                }
                else
                {
                    // Expanded: clicks the first visible, enabled item under the point.
                    // Separators, the label and the text box are tested too.
                    foreach (ToolStripItem tis in this._toolStrip.Items)
                    {
                        if (tis.Visible && tis.Enabled)
                        {
                            if (tis.Bounds.Contains(s))
                            {
                                tis.PerformClick();

                                return true;
                            }
                        }
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Only the pen button is enabled again. The other buttons were never disabled; their
        /// handlers simply stop ignoring clicks once the flag is back.
        /// </summary>
        public void SetButtonsActionEnable()
        {
            this._buttonAction = true;

            this._toolStripBtnPen.Enabled = true;
        }

        /// <summary>
        /// The pen button is disabled outright, so its Checked state cannot toggle. Other buttons
        /// stay clickable but raise nothing.
        /// </summary>
        public void SetButtonsActionDisable()
        {
            this._buttonAction = false;

            this._toolStripBtnPen.Enabled = false;
        }

        /// <summary>
        /// Only hit-tests the strip and reports whether the press landed on it; no item is clicked.
        /// </summary>
        public bool ProcessMouseDown(MouseEventArgs e)
        {
            Point s = new Point(e.Location.X - this.Bounds.Location.X, e.Location.Y - this.Bounds.Location.Y);

            if (this._toolStrip.Bounds.Contains(s))
            {
                return true;
            }

            return false;
        }
        #endregion

        #region Event Handler

        /// <summary>
        /// Expands the toolbar. UpdateLocation recomputes the width, hides this button and shows
        /// the grip.
        /// </summary>
        private void _toolBtnFadeIn_Click(object sender, EventArgs e)
        {
            if (!this._buttonAction)
            {
                return;
            }

            this.IsHidden = false;

            UpdateLocation();
        }

        /// <summary>
        /// Collapses the toolbar back to the single fade-in button at the right edge.
        /// </summary>
        private void _toolBtnFadeOut_Click(object sender, EventArgs e)
        {
            if (!this._buttonAction)
            {
                return;
            }

            this.IsHidden = true;

            UpdateLocation();
        }

        #endregion

        #region Button Handler

        // 파일열기
        private void _toolStripBtnOpen_Click(object sender, EventArgs e)
        {
            if (!this._buttonAction)
            {
                return;
            }

            // Each handler checks for null so that nothing is raised when the host has not
            // subscribed.
            if (this.OpenButtonClick != null)
            {
                this.OpenButtonClick(this, e);
            }
        }

        /// <summary>
        /// 클라이언트에서 작성된 전자문서를 모두 서버에 보낸다
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>        
        private void _toolStripBtnSaveToServer_Click(object sender, EventArgs e)
        {
            if (!this._buttonAction)
            {
                return;
            }

            if (this.SaveButtonClick != null)
            {
                this.SaveButtonClick(this, e);
            }
        }

        /// <summary>
        /// Same guard and raise pattern as final save, but it raises TempSaveButtonClick.
        /// </summary>
        private void _toolStripBtnTempSaveToServer_Click(object sender, EventArgs e)
        {

            if (!this._buttonAction)
            {
                return;
            }

            if (this.TempSaveButtonClick != null)
            {
                this.TempSaveButtonClick(this, e);
            }

        }

        // 프린트 출력
        private void _toolStripBtnPrint_Click(object sender, EventArgs e)
        {
            if (!this._buttonAction)
            {
                return;
            }
            if (this.PrintButtonClick != null)
            {
                this.PrintButtonClick(this, e);
            }
        }
        /// <summary>
        /// 처음 페이지로 이동
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _toolStripBtnFirstPage_Click(object sender, EventArgs e)
        {
            if (!this._buttonAction)
            {
                return;
            }

            if (this.FirstPageButtonClick != null)
            {
                this.FirstPageButtonClick(this, e);
            }
        }

        /// <summary>
        /// 이전 페이지로 이동
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _toolStripBtnPrevPage_Click(object sender, EventArgs e)
        {
            if (!this._buttonAction)
            {
                return;
            }
            if (PrevPageButtonClick != null)
            {
                this.PrevPageButtonClick(this, e);
            }
        }

        /// <summary>
        /// 다음 페이지로 이동
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _toolStripBtnNextPage_Click(object sender, EventArgs e)
        {
            if (!this._buttonAction)
            {
                return;
            }
            if (this.NextPageButtonClick != null)
            {
                this.NextPageButtonClick(this, e);
            }
        }

        /// <summary>
        /// 마지막 페이지로 이동
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _toolStripBtnLastPage_Click(object sender, EventArgs e)
        {
            if (!this._buttonAction)
            {
                return;
            }

            if (this.LastPageButtonClick != null)
            {
                this.LastPageButtonClick(this, e);
            }
        }
        /// <summary>
        /// 문서에 작성된 모든 서명을 지운다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _toolStripDeleteAllSignData_Click(object sender, EventArgs e)
        {
            if (!this._buttonAction)
            {
                return;
            }
            if (this.DeleteAllSignData != null)
            {
                this.DeleteAllSignData(this, e);
            }
        }
        // 펜
        private void _toolStripBtnPen_Click(object sender, EventArgs e)
        {
            if (!this._buttonAction)
            {
                return;
            }
            if (this.PenButtonClick != null)
            {
                // By this point the pen's CheckedChanged handler has already swapped the image and
                // unchecked the eraser, so subscribers see a consistent pair.
                this.PenButtonClick(this, this._toolStripBtnPen.Checked);
            }
        }

        private void _toolStripBtnPenConfig_Click(object sender, EventArgs e)
        {
            if (!this._buttonAction)
            {
                return;
            }
            if (this.PenConfigButtonClick != null)
            {
                this.PenConfigButtonClick(this, e);
            }
        }
        // 모두 지우기
        private void _toolStripBtnDelAllDraw_Click(object sender, EventArgs e)
        {
            if (!this._buttonAction)
            {
                return;
            }
            if (this.DeleteAllButtonClick != null)
            {
                this.DeleteAllButtonClick(this, e);
            }
        }

        /// <summary>
        /// 실행취소
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _toolStripBtnUndo_Click(object sender, EventArgs e)
        {
            if (!this._buttonAction)
            {
                return;
            }

            if (this.UndoButtonClick != null)
            {
                this.UndoButtonClick(this, e);
            }
        }

        /// <summary>
        /// 다시실행
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _toolStripBtnRedo_Click(object sender, EventArgs e)
        {
            if (!this._buttonAction)
            {
                return;
            }

            if (this.RedoButtonClick != null)
            {
                this.RedoButtonClick(this, e);
            }
        }
        /// <summary>
        /// 창닫기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _toolStripBtnClose_Click(object sender, EventArgs e)
        {
            if (!this._buttonAction)
            {
                return;
            }

            // The close button stays disabled while subscribers run, so a repeated click cannot
            // start a second close. It is enabled again only after a subscriber returns; with no
            // subscriber it stays disabled.
            this._toolStripBtnClose.Enabled = false;


            if (this.CloseButtonClick != null)
            {
                this.CloseButtonClick(this, e);
                this._toolStripBtnClose.Enabled = true;
            }
        }

        #endregion

        #region Public

        /// <summary>
        /// Sets the total before the index, so the TextChanged check compares against the new
        /// total. For total 10 and index 3, the label becomes "10", the box becomes "3", and
        /// PageIndexChanged(3) is raised back to the host. A host calling this from its own
        /// PageIndexChanged handler is therefore called back once more, unless the text is
        /// unchanged.
        /// </summary>
        public void UpdatePageIndexUI(int totalPages, int currentIndex)
        {
            this._toolStripLableTotalPages.Text = Convert.ToString(totalPages);
            this._toolStripTextBoxPageIndex.Text = Convert.ToString(currentIndex);
        }

        #region ToolStrip
        /// <summary>
        /// Each property below reads or writes a single item's Enabled, Visible or Checked state.
        /// Visibility changes affect the width ToolScriptReDrow computes the next time the toolbar
        /// expands.
        /// </summary>
        public bool EnableSave
        {
            get { return this._toolStripBtnSaveToServer.Enabled; }
            set { this._toolStripBtnSaveToServer.Enabled = value; }
        }

        public bool EnableTempSave
        {
            get { return this._toolStripBtnTempSaveToServer.Enabled; }
            set { this._toolStripBtnTempSaveToServer.Enabled = value; }
        }

        public bool EnableUndo
        {
            get { return this._toolStripBtnUndo.Enabled; }
            set { this._toolStripBtnUndo.Enabled = value; }
        }

        public bool EnableRedo
        {
            get { return this._toolStripBtnRedo.Enabled; }
            set { this._toolStripBtnRedo.Enabled = value; }
        }

        public bool EnableRemoveAll
        {
            get { return this._toolStripBtnDelAllDraw.Enabled; }
            set { this._toolStripBtnDelAllDraw.Enabled = value; }
        }

        public bool VisibleRemoveAll
        {
            get { return this._toolStripBtnDelAllDraw.Visible; }
            set { this._toolStripBtnDelAllDraw.Visible = value; }
        }
        public bool VisibleSaveButton
        {
            get { return this._toolStripBtnSaveToServer.Visible; }
            set { this._toolStripBtnSaveToServer.Visible = value; }
        }

        public bool VisibleTempSaveButton
        {
            get { return this._toolStripBtnTempSaveToServer.Visible; }
            set { this._toolStripBtnTempSaveToServer.Visible = value; }
        }
        public bool VisibleFirstButton
        {
            get { return this._toolStripBtnFirstPage.Visible; }
            set { this._toolStripBtnFirstPage.Visible = value; }
        }

        public bool VisibleLastButton
        {
            get { return this._toolStripBtnLastPage.Visible; }
            set { this._toolStripBtnLastPage.Visible = value; }
        }

        public bool EnabledFirstButton
        {
            get { return this._toolStripBtnFirstPage.Enabled; }
            set { this._toolStripBtnFirstPage.Enabled = value; }
        }

        public bool EnabledLastButton
        {
            get { return this._toolStripBtnLastPage.Enabled; }
            set { this._toolStripBtnLastPage.Enabled = value; }
        }

        public bool EnabledNextButton
        {
            get { return this._toolStripBtnNextPage.Enabled; }
            set { this._toolStripBtnNextPage.Enabled = value; }
        }

        public bool EnabledPrevButton
        {
            get { return this._toolStripBtnPrevPage.Enabled; }
            set { this._toolStripBtnPrevPage.Enabled = value; }
        }

        public bool EnableDeleteAllSign
        {
            get { return this._toolStripDeleteAllSignData.Enabled; }
            set { this._toolStripDeleteAllSignData.Enabled = value; }
        }

        public bool EnablePenConfig
        {
            get { return this._toolStripBtnPenConfig.Enabled; }
            set { this._toolStripBtnPenConfig.Enabled = value; }
        }

        /// <summary>
        /// Setting this runs the pen's CheckedChanged handler, which swaps the image and clears the
        /// eraser, but PenButtonClick is not raised.
        /// </summary>
        public bool PenChecked
        {
            get { return this._toolStripBtnPen.Checked; }
            set { this._toolStripBtnPen.Checked = value; }
        }
        /// <summary>
        /// Setting this to true clears PenChecked through the eraser's CheckedChanged handler;
        /// PenEraserButtonClick is not raised.
        /// </summary>
        public bool PenEraserChecked
        {
            get { return this._toolStripBtnPenEraser.Checked; }
            set { this._toolStripBtnPenEraser.Checked = value; }
        }

        public bool EnablePen
        {
            get { return this._toolStripBtnPen.Enabled; }
            set { this._toolStripBtnPen.Enabled = value; }
        }

        /// <summary>
        /// Only stored and returned here; nothing in this class reads it.
        /// </summary>
        public bool MonitorButtonEnable
        {
            get { return this._monitorButtonEnable; }
            set { this._monitorButtonEnable = value; }
        }
        #endregion
        #endregion

        #region private Method
        /// <summary>
        /// Sums the widths of the visible items to size the control. Each visible ToolStripButton
        /// adds the fade-in button's width instead of its own, and other items add their own width.
        /// Example with 44-pixel buttons: 15 visible buttons (660), four 6-pixel separators (24),
        /// the 60-pixel text box and label (120) and offset 0 give 804 + 0 + 15 = 819.
        /// </summary>
        private void ToolScriptReDrow()
        {
            int pageButtonSum = 0;

            foreach (ToolStripItem tis in this._toolStrip.Items)
            {
                // ToolStripItem.Visible is false whenever the strip itself is not shown, so
                // calling this before the strip is displayed undercounts.
                if (tis.Visible && tis is ToolStripButton)
                {
                    pageButtonSum += this._toolBtnFadeIn.Width;
                }

                if (tis.Visible && !(tis is ToolStripButton))
                {
                    pageButtonSum += tis.Width;
                }
            }

            this.Width = pageButtonSum + LocationXOffset + 15;

        }
        /// <summary>
        /// Raises PageIndexChanged only when a subscriber exists, both texts parse as integers and
        /// the index is not above the total. With total "10", typing "12" raises nothing, while "0"
        /// or a negative number is still passed on. Empty or non-numeric text is ignored.
        /// </summary>
        private void _toolStripTextBoxPageIndex_OnTextChanged(object sender, EventArgs e)
        {
            if (PageIndexChanged != null)
            {
                if (!String.IsNullOrEmpty(this._toolStripTextBoxPageIndex.Text))
                {
                    int pageIndex = 0;
                    bool isPageIndex = int.TryParse(this._toolStripTextBoxPageIndex.Text, out pageIndex);
                    int totalPages = 0;
                    bool isTotalPages = int.TryParse(this._toolStripLableTotalPages.Text, out totalPages);

                    if (!isPageIndex || !isTotalPages)
                    {
                        return;
                    }

                    if (pageIndex <= totalPages)
                    {
                        // Parses the text a second time; the value is the same pageIndex that
                        // TryParse already produced.
                        this.PageIndexChanged(this, Convert.ToInt32(this._toolStripTextBoxPageIndex.Text));
                    }
                }
            }
        }

        #endregion

        #region ToolStripEvent

        private void _toolStripBtnInsertPage_Click(object sender, EventArgs e)
        {
            if (!this._buttonAction)
            {
                return;
            }
            if (this.InsertPageConfigButtonClick != null)
            {
                this.InsertPageConfigButtonClick(this, e);
            }
        }

        /// <summary>
        /// Runs before the pen's Click handler. Unchecking the eraser here runs only the eraser's
        /// image-restore branch, so the two handlers never loop.
        /// </summary>
        private void _toolStripBtnPen_CheckedChanged(object sender, EventArgs e)
        {
            if (this._toolStripBtnPen.Checked)
            {
                this._toolStripBtnPen.Image = global::CLIP.eForm.DualViewer.Properties.Resources._toolStripBtnPen_imageClick;
                this._toolStripBtnPenEraser.Checked = false;
            }
            else
            {
                this._toolStripBtnPen.Image = global::CLIP.eForm.DualViewer.Properties.Resources._toolStripBtnPen_image;
            }
        }

        private void _toolStripBtnRecord_Click(object sender, EventArgs e)
        {
            if (!this._buttonAction)
            {
                return;
            }
            if (this.RecordButtonClick != null)
            {
                this.RecordButtonClick(this, e);
            }
        }

        private void _toolStripBtnPenEraser_Click(object sender, EventArgs e)
        {
            if (!this._buttonAction)
            {
                return;
            }
            if (this.PenEraserButtonClick != null)
            {
                this.PenEraserButtonClick(this, this._toolStripBtnPenEraser.Checked);
            }
        }

        /// <summary>
        /// Mirrors the pen handler, so at most one of pen and eraser is ever checked. Unchecking
        /// the pen only restores the pen image.
        /// </summary>
        private void _toolStripBtnPenEraser_CheckedChanged(object sender, EventArgs e)
        {
            if (this._toolStripBtnPenEraser.Checked)
            {
                this._toolStripBtnPenEraser.Image = global::CLIP.eForm.DualViewer.Properties.Resources._toolStripBtnPenEraser_imageClick;
                this._toolStripBtnPen.Checked = false;
            }
            else
            {
                this._toolStripBtnPenEraser.Image = global::CLIP.eForm.DualViewer.Properties.Resources._toolStripBtnPenEraser_image;
            }            
        }
        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The AddRange order fixes the Items indices. The fade-in button must stay first for
        /// ProcessMouseClick and for the collapsed placement in UpdateLocation. Several items (sign
        /// delete, its separator, record, insert page) start hidden and are left out of the width
        /// until the host shows them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlideViewerToolBar));
            this._toolStrip = new CLIP.eForm.UI.Parts.TabpointToolStrip();
            this._toolBtnFadeIn = new System.Windows.Forms.ToolStripButton();
            this._toolStripBtnSaveToServer = new System.Windows.Forms.ToolStripButton();
            this._toolStripBtnTempSaveToServer = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._toolStripBtnFirstPage = new System.Windows.Forms.ToolStripButton();
            this._toolStripBtnPrevPage = new System.Windows.Forms.ToolStripButton();
            this._toolStripTextBoxPageIndex = new System.Windows.Forms.ToolStripTextBox();
            this._toolStripLableTotalPages = new System.Windows.Forms.ToolStripLabel();
            this._toolStripBtnNextPage = new System.Windows.Forms.ToolStripButton();
            this._toolStripBtnLastPage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this._toolStripDeleteAllSignData = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this._toolStripBtnPen = new System.Windows.Forms.ToolStripButton();
            this._toolStripBtnPenEraser = new System.Windows.Forms.ToolStripButton();
            this._toolStripBtnPenConfig = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this._toolStripBtnDelAllDraw = new System.Windows.Forms.ToolStripButton();
            this._toolStripBtnRecord = new System.Windows.Forms.ToolStripButton();
            this._toolStripBtnUndo = new System.Windows.Forms.ToolStripButton();
            this._toolStripBtnRedo = new System.Windows.Forms.ToolStripButton();
            this._toolStripBtnClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this._toolStripBtnInsertPage = new System.Windows.Forms.ToolStripButton();
            this._toolBtnFadeOut = new System.Windows.Forms.ToolStripButton();
            this._toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // _toolStrip
            // 
            this._toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this._toolStrip.ImageScalingSize = new System.Drawing.Size(40, 40);
            this._toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._toolBtnFadeIn,
            this._toolStripBtnSaveToServer,
            this._toolStripBtnTempSaveToServer,
            this.toolStripSeparator1,
            this._toolStripBtnFirstPage,
            this._toolStripBtnPrevPage,
            this._toolStripTextBoxPageIndex,
            this._toolStripLableTotalPages,
            this._toolStripBtnNextPage,
            this._toolStripBtnLastPage,
            this.toolStripSeparator2,
            this._toolStripDeleteAllSignData,
            this.toolStripSeparator7,
            this._toolStripBtnPen,
            this._toolStripBtnPenEraser,
            this._toolStripBtnPenConfig,
            this.toolStripSeparator4,
            this._toolStripBtnDelAllDraw,
            this._toolStripBtnRecord,
            this._toolStripBtnUndo,
            this._toolStripBtnRedo,
            this._toolStripBtnClose,
            this.toolStripSeparator5,
            this._toolStripBtnInsertPage,
            this._toolBtnFadeOut});
            this._toolStrip.Location = new System.Drawing.Point(0, 0);
            this._toolStrip.Name = "_toolStrip";
            this._toolStrip.Size = new System.Drawing.Size(1020, 47);
            this._toolStrip.TabIndex = 3;
            this._toolStrip.Text = "toolStrip1";
            // 
            // _toolBtnFadeIn
            // 
            this._toolBtnFadeIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._toolBtnFadeIn.Image = ((System.Drawing.Image)(resources.GetObject("_toolBtnFadeIn.Image")));
            this._toolBtnFadeIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._toolBtnFadeIn.Name = "_toolBtnFadeIn";
            this._toolBtnFadeIn.Size = new System.Drawing.Size(44, 44);
            this._toolBtnFadeIn.Tag = "TOOLBAR_FADE_IN";
            this._toolBtnFadeIn.Text = "문서 컨트롤러 보이기";
            this._toolBtnFadeIn.ToolTipText = "문서 컨틀롤을 활성화 합니다.";
            this._toolBtnFadeIn.Click += new System.EventHandler(this._toolBtnFadeIn_Click);
            // 
            // _toolStripBtnSaveToServer
            // 
            this._toolStripBtnSaveToServer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._toolStripBtnSaveToServer.Image = ((System.Drawing.Image)(resources.GetObject("_toolStripBtnSaveToServer.Image")));
            this._toolStripBtnSaveToServer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._toolStripBtnSaveToServer.Name = "_toolStripBtnSaveToServer";
            this._toolStripBtnSaveToServer.Size = new System.Drawing.Size(44, 44);
            this._toolStripBtnSaveToServer.Tag = "FILE_SAVE";
            this._toolStripBtnSaveToServer.Text = "서버에 작성 전자문서를 전송(저장) 합니다.";
            this._toolStripBtnSaveToServer.Click += new System.EventHandler(this._toolStripBtnSaveToServer_Click);
            // 
            // _toolStripBtnTempSaveToServer
            // 
            this._toolStripBtnTempSaveToServer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._toolStripBtnTempSaveToServer.Image = ((System.Drawing.Image)(resources.GetObject("_toolStripBtnTempSaveToServer.Image")));
            this._toolStripBtnTempSaveToServer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._toolStripBtnTempSaveToServer.Name = "_toolStripBtnTempSaveToServer";
            this._toolStripBtnTempSaveToServer.Size = new System.Drawing.Size(44, 44);
            this._toolStripBtnTempSaveToServer.Tag = "FILE_TEMP_SAVE";
            this._toolStripBtnTempSaveToServer.Text = "서버에 작성 전자문서를 전송(임시저장) 합니다.";
            this._toolStripBtnTempSaveToServer.Click += new System.EventHandler(this._toolStripBtnTempSaveToServer_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 47);
            this.toolStripSeparator1.Tag = "SAVE_SUPPORT";
            // 
            // _toolStripBtnFirstPage
            // 
            this._toolStripBtnFirstPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._toolStripBtnFirstPage.Image = ((System.Drawing.Image)(resources.GetObject("_toolStripBtnFirstPage.Image")));
            this._toolStripBtnFirstPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._toolStripBtnFirstPage.Name = "_toolStripBtnFirstPage";
            this._toolStripBtnFirstPage.Size = new System.Drawing.Size(44, 44);
            this._toolStripBtnFirstPage.Tag = "FIRST_PAGE";
            this._toolStripBtnFirstPage.Text = "처음 페이지";
            this._toolStripBtnFirstPage.ToolTipText = "처음 페이지로 이동 합니다.";
            this._toolStripBtnFirstPage.Click += new System.EventHandler(this._toolStripBtnFirstPage_Click);
            // 
            // _toolStripBtnPrevPage
            // 
            this._toolStripBtnPrevPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._toolStripBtnPrevPage.Image = ((System.Drawing.Image)(resources.GetObject("_toolStripBtnPrevPage.Image")));
            this._toolStripBtnPrevPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._toolStripBtnPrevPage.Name = "_toolStripBtnPrevPage";
            this._toolStripBtnPrevPage.Size = new System.Drawing.Size(44, 44);
            this._toolStripBtnPrevPage.Tag = "PREV_PAGE";
            this._toolStripBtnPrevPage.Text = "이전 페이지";
            this._toolStripBtnPrevPage.ToolTipText = "이전 페이지로 이동 합니다.";
            this._toolStripBtnPrevPage.Click += new System.EventHandler(this._toolStripBtnPrevPage_Click);
            // 
            // _toolStripTextBoxPageIndex
            // 
            this._toolStripTextBoxPageIndex.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this._toolStripTextBoxPageIndex.Name = "_toolStripTextBoxPageIndex";
            this._toolStripTextBoxPageIndex.Size = new System.Drawing.Size(60, 47);
            this._toolStripTextBoxPageIndex.Tag = "CURR_PAGE";
            this._toolStripTextBoxPageIndex.ToolTipText = "현재 페이지 숫자 입니다.";
            this._toolStripTextBoxPageIndex.TextChanged += new System.EventHandler(this._toolStripTextBoxPageIndex_OnTextChanged);
            // 
            // _toolStripLableTotalPages
            // 
            this._toolStripLableTotalPages.AutoSize = false;
            this._toolStripLableTotalPages.BackColor = System.Drawing.SystemColors.ControlDark;
            this._toolStripLableTotalPages.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this._toolStripLableTotalPages.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this._toolStripLableTotalPages.Name = "_toolStripLableTotalPages";
            this._toolStripLableTotalPages.Size = new System.Drawing.Size(60, 35);
            this._toolStripLableTotalPages.Tag = "TOTAL_PAGE";
            this._toolStripLableTotalPages.ToolTipText = "전체 페이지 숫자 입니다.";
            // 
            // _toolStripBtnNextPage
            // 
            this._toolStripBtnNextPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._toolStripBtnNextPage.Image = ((System.Drawing.Image)(resources.GetObject("_toolStripBtnNextPage.Image")));
            this._toolStripBtnNextPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._toolStripBtnNextPage.Name = "_toolStripBtnNextPage";
            this._toolStripBtnNextPage.Size = new System.Drawing.Size(44, 44);
            this._toolStripBtnNextPage.Tag = "NEXT_PAGE";
            this._toolStripBtnNextPage.Text = "다음 페이지";
            this._toolStripBtnNextPage.ToolTipText = "다음 페이지로 이동 합니다.";
            this._toolStripBtnNextPage.Click += new System.EventHandler(this._toolStripBtnNextPage_Click);
            // 
            // _toolStripBtnLastPage
            // 
            this._toolStripBtnLastPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._toolStripBtnLastPage.Image = ((System.Drawing.Image)(resources.GetObject("_toolStripBtnLastPage.Image")));
            this._toolStripBtnLastPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._toolStripBtnLastPage.Name = "_toolStripBtnLastPage";
            this._toolStripBtnLastPage.Size = new System.Drawing.Size(44, 44);
            this._toolStripBtnLastPage.Tag = "LAST_PAGE";
            this._toolStripBtnLastPage.Text = "마지막 페이지";
            this._toolStripBtnLastPage.ToolTipText = "마직막 페이지로 이동합니다.";
            this._toolStripBtnLastPage.Click += new System.EventHandler(this._toolStripBtnLastPage_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 47);
            this.toolStripSeparator2.Tag = "PAGE_SUPPORT";
            // 
            // _toolStripDeleteAllSignData
            // 
            this._toolStripDeleteAllSignData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._toolStripDeleteAllSignData.Image = ((System.Drawing.Image)(resources.GetObject("_toolStripDeleteAllSignData.Image")));
            this._toolStripDeleteAllSignData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._toolStripDeleteAllSignData.Name = "_toolStripDeleteAllSignData";
            this._toolStripDeleteAllSignData.Size = new System.Drawing.Size(44, 44);
            this._toolStripDeleteAllSignData.Tag = "SIGN_SUPPORT";
            this._toolStripDeleteAllSignData.Text = "모든서명삭제";
            this._toolStripDeleteAllSignData.ToolTipText = "모든서명삭제";
            this._toolStripDeleteAllSignData.Visible = false;
            this._toolStripDeleteAllSignData.Click += new System.EventHandler(this._toolStripDeleteAllSignData_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.AccessibleDescription = " ";
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 47);
            this.toolStripSeparator7.Tag = "SIGN_SUPPORT";
            this.toolStripSeparator7.Visible = false;
            // 
            // _toolStripBtnPen
            // 
            this._toolStripBtnPen.CheckOnClick = true;
            this._toolStripBtnPen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._toolStripBtnPen.Image = ((System.Drawing.Image)(resources.GetObject("_toolStripBtnPen.Image")));
            this._toolStripBtnPen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._toolStripBtnPen.Name = "_toolStripBtnPen";
            this._toolStripBtnPen.Size = new System.Drawing.Size(44, 44);
            this._toolStripBtnPen.Tag = "DRAW_MODE";
            this._toolStripBtnPen.Text = "펜 그리기";
            this._toolStripBtnPen.ToolTipText = "현재 전자 문서에 펜도구를 이용한 그리기를 시작 합니다.";
            this._toolStripBtnPen.CheckedChanged += new System.EventHandler(this._toolStripBtnPen_CheckedChanged);
            this._toolStripBtnPen.Click += new System.EventHandler(this._toolStripBtnPen_Click);
            // 
            // _toolStripBtnPenEraser
            // 
            this._toolStripBtnPenEraser.CheckOnClick = true;
            this._toolStripBtnPenEraser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._toolStripBtnPenEraser.Image = ((System.Drawing.Image)(resources.GetObject("_toolStripBtnPenEraser.Image")));
            this._toolStripBtnPenEraser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._toolStripBtnPenEraser.Name = "_toolStripBtnPenEraser";
            this._toolStripBtnPenEraser.Size = new System.Drawing.Size(44, 44);
            this._toolStripBtnPenEraser.Tag = "ERASER_MODE";
            this._toolStripBtnPenEraser.Text = "toolStripButton1";
            this._toolStripBtnPenEraser.ToolTipText = "현재 전자 문서에 펜 지우개 모드를 시작합니다.";
            this._toolStripBtnPenEraser.CheckedChanged += new System.EventHandler(this._toolStripBtnPenEraser_CheckedChanged);
            this._toolStripBtnPenEraser.Click += new System.EventHandler(this._toolStripBtnPenEraser_Click);
            // 
            // _toolStripBtnPenConfig
            // 
            this._toolStripBtnPenConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._toolStripBtnPenConfig.Image = ((System.Drawing.Image)(resources.GetObject("_toolStripBtnPenConfig.Image")));
            this._toolStripBtnPenConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._toolStripBtnPenConfig.Name = "_toolStripBtnPenConfig";
            this._toolStripBtnPenConfig.Size = new System.Drawing.Size(44, 44);
            this._toolStripBtnPenConfig.Tag = "DRAW_CONFIG";
            this._toolStripBtnPenConfig.Text = "펜 그리기 도구 활성화";
            this._toolStripBtnPenConfig.ToolTipText = "그리기 펜 색상 및 두께를 변경 합니다.";
            this._toolStripBtnPenConfig.Click += new System.EventHandler(this._toolStripBtnPenConfig_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 47);
            this.toolStripSeparator4.Tag = "DRAW_SUPPORT";
            // 
            // _toolStripBtnDelAllDraw
            // 
            this._toolStripBtnDelAllDraw.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._toolStripBtnDelAllDraw.Image = ((System.Drawing.Image)(resources.GetObject("_toolStripBtnDelAllDraw.Image")));
            this._toolStripBtnDelAllDraw.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._toolStripBtnDelAllDraw.Name = "_toolStripBtnDelAllDraw";
            this._toolStripBtnDelAllDraw.Size = new System.Drawing.Size(44, 44);
            this._toolStripBtnDelAllDraw.Tag = "DRAW_DEL_ALL";
            this._toolStripBtnDelAllDraw.Text = "페이지 내의 펜 그리기 모두 삭제";
            this._toolStripBtnDelAllDraw.ToolTipText = "페이지 내의 펜 그리기 모두 삭제 합니다.";
            this._toolStripBtnDelAllDraw.Click += new System.EventHandler(this._toolStripBtnDelAllDraw_Click);
            // 
            // _toolStripBtnRecord
            // 
            this._toolStripBtnRecord.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._toolStripBtnRecord.Image = ((System.Drawing.Image)(resources.GetObject("_toolStripBtnRecord.Image")));
            this._toolStripBtnRecord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._toolStripBtnRecord.Name = "toolStripBtnRecord";
            this._toolStripBtnRecord.Size = new System.Drawing.Size(44, 44);
            this._toolStripBtnRecord.Tag = "RECORD";
            this._toolStripBtnRecord.Text = "음성 녹음을 시작합니다.";
            this._toolStripBtnRecord.Visible = false;
            this._toolStripBtnRecord.Click += new System.EventHandler(this._toolStripBtnRecord_Click);
            // 
            // _toolStripBtnUndo
            // 
            this._toolStripBtnUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._toolStripBtnUndo.Enabled = false;
            this._toolStripBtnUndo.Image = ((System.Drawing.Image)(resources.GetObject("_toolStripBtnUndo.Image")));
            this._toolStripBtnUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._toolStripBtnUndo.Name = "_toolStripBtnUndo";
            this._toolStripBtnUndo.Size = new System.Drawing.Size(44, 44);
            this._toolStripBtnUndo.Tag = "DRAW_UNDO";
            this._toolStripBtnUndo.Text = "실행 취소";
            this._toolStripBtnUndo.ToolTipText = "바로 전 그리기를 취소 합니다.";
            this._toolStripBtnUndo.Click += new System.EventHandler(this._toolStripBtnUndo_Click);
            // 
            // _toolStripBtnRedo
            // 
            this._toolStripBtnRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._toolStripBtnRedo.Enabled = false;
            this._toolStripBtnRedo.Image = ((System.Drawing.Image)(resources.GetObject("_toolStripBtnRedo.Image")));
            this._toolStripBtnRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._toolStripBtnRedo.Name = "_toolStripBtnRedo";
            this._toolStripBtnRedo.Size = new System.Drawing.Size(44, 44);
            this._toolStripBtnRedo.Tag = "DRAW_REDO";
            this._toolStripBtnRedo.Text = "다시 실행";
            this._toolStripBtnRedo.ToolTipText = "실행 취소 한 그리기를 다시 실행 합니다.";
            this._toolStripBtnRedo.Click += new System.EventHandler(this._toolStripBtnRedo_Click);
            // 
            // _toolStripBtnClose
            // 
            this._toolStripBtnClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._toolStripBtnClose.Image = ((System.Drawing.Image)(resources.GetObject("_toolStripBtnClose.Image")));
            this._toolStripBtnClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._toolStripBtnClose.Name = "_toolStripBtnClose";
            this._toolStripBtnClose.Size = new System.Drawing.Size(44, 44);
            this._toolStripBtnClose.Tag = "CLOSE";
            this._toolStripBtnClose.Text = "닫기";
            this._toolStripBtnClose.ToolTipText = "창을 닫고 문서 작성을 종료 합니다.";
            this._toolStripBtnClose.Click += new System.EventHandler(this._toolStripBtnClose_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 47);
            this.toolStripSeparator5.Tag = "DRAW_HISTORY_SUPPORT";
            // 
            // _toolStripBtnInsertPage
            // 
            this._toolStripBtnInsertPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._toolStripBtnInsertPage.Image = ((System.Drawing.Image)(resources.GetObject("_toolStripBtnInsertPage.Image")));
            this._toolStripBtnInsertPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._toolStripBtnInsertPage.Name = "_toolStripBtnInsertPage";
            this._toolStripBtnInsertPage.Size = new System.Drawing.Size(44, 44);
            this._toolStripBtnInsertPage.Tag = "PAGE_ATTACH";
            this._toolStripBtnInsertPage.Text = "toolStripButton1";
            this._toolStripBtnInsertPage.ToolTipText = "페이지를 추가 합니다.";
            this._toolStripBtnInsertPage.Visible = false;
            this._toolStripBtnInsertPage.Click += new System.EventHandler(this._toolStripBtnInsertPage_Click);
            // 
            // _toolBtnFadeOut
            // 
            this._toolBtnFadeOut.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this._toolBtnFadeOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._toolBtnFadeOut.Image = ((System.Drawing.Image)(resources.GetObject("_toolBtnFadeOut.Image")));
            this._toolBtnFadeOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._toolBtnFadeOut.Name = "_toolBtnFadeOut";
            this._toolBtnFadeOut.Size = new System.Drawing.Size(44, 44);
            this._toolBtnFadeOut.Tag = "TOOLBAR_FADE_OUT";
            this._toolBtnFadeOut.Text = "문서 컨트롤러 숨김";
            this._toolBtnFadeOut.ToolTipText = "문서 컨트롤을 비활성 상태로 변경 합니다.";
            this._toolBtnFadeOut.Click += new System.EventHandler(this._toolBtnFadeOut_Click);
            // 
            // SlideViewerToolBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._toolStrip);
            this.Name = "SlideViewerToolBar";
            this.Size = new System.Drawing.Size(1020, 47);
            this._toolStrip.ResumeLayout(false);
            this._toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
