/*
 * Most option setters only store a value, which OpenDualViewer reads while it builds the panel,
 * toolbar and borderless form. It then subscribes to the viewer's drawing updates, copies pen
 * state and calls UpdateViewer. UpdateViewer recopies document, page, zoom and page numbers from
 * the viewer's page view through the mirror's OriginalView link. Toolbar actions go to
 * AxViewerCtrl and pen toggles leave through the two EventBool events, so toolbar clicks never
 * change the mirror's page or pen mode directly. CloseDualViewer removes the subscription and
 * drops every control reference, after which OpenDualViewer can build everything again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZalraRia.eForm.Base;
using ZalraRia.eForm.Base.Document;
using Form = System.Windows.Forms.Form;

using CLIP.eForm.Viewer;
using CLIP.eForm.DualViewer.Parts;
using CLIP.eForm.DualViewer.VirtualKeyboard;

namespace CLIP.eForm.DualViewer
{
    /// <summary>
    /// The second-screen (dual) viewer. AxViewerCtrl creates it from CLIP.eForm.DualViewer.dll
    /// (run option RUN_AS_DUALVIEWER). It shows a mirror page view of the viewer's current page on
    /// a form placed on the second screen (on the only screen when there is one), with the slide
    /// toolbar whose buttons act on the viewer, and the virtual keyboard for input on that screen.
    /// </summary>
    public class DualViewerController : IDualViewerController
    {
        /// <summary>
        /// Set at each open. A close without isDispose keeps it, and only CloseDualViewer(true)
        /// clears it.
        /// </summary>
        private AxViewerCtrl _axViewer = null;
        /// <summary>
        /// Non-null exactly while the dual screen is open; IsMirrorViewMode and the methods that
        /// act on the open screen test it.
        /// </summary>
        private Form _dualForm = null;
        private Panel _pagePanel = null;
        private PageView _mirrorView = null;
        private SlideViewerToolBar _toolBar = null;
        private VirtualKeyboardForm _keyboardForm = null;
        /// <summary>
        /// The input box captured when the keyboard was shown. KeyboardForm_OnKeyPrecessEvent types
        /// into it, and it is cleared together with the keyboard.
        /// </summary>
        private TextBoxBase _keyboardTarget = null;

        // 옵션 (OpenDualViewer 전에 설정된다)
        private string _toolBarSize = null;
        /// <summary>
        /// False by default, so the toolbar stays hidden unless SetDualviewerToolBarEnable(true) is
        /// called before opening.
        /// </summary>
        private bool _toolBarEnable = false;
        private bool _toolBarTop = false;
        private bool _visibleToolstrip = false;
        private string _visibleButtons = null;
        private bool _visibleInsertPage = false;
        private bool _visibleRecord = false;
        /// <summary>
        /// While this is false, ShowVirtualKeyboard returns at once. Unlike the toolbar options it
        /// is read at every call, so a change also applies to an open screen.
        /// </summary>
        private bool _activateControls = false;

        // 페이지 표시를 갱신하는 중에 바뀐 번호는 페이지 이동 요청이 아니다.
        private bool _pageIndexUIUpdating = false;

        #region Event

        public event EventBool OnPenDrawingMode;
        public event EventBool OnPenEraserMode;
        public event EventHandler OnCloseDualViewer;
        public event EventHandler OnOpenDualViewer;

        #endregion

        #region 열기 / 닫기

        /// <summary>
        /// Shows the mirror of the viewer's current page on the dual screen and returns the mirror
        /// page view, which the viewer keeps as its MirrorPageView.
        /// </summary>
        public PageView OpenDualViewer(AxViewerCtrl axViewer)
        {
            // A second call while open returns the existing mirror and ignores the viewer passed
            // in; options set since the first open are not applied.
            if (this._dualForm != null)
            {
                return this._mirrorView;
            }

            this._axViewer = axViewer;
            CLIP.eForm.Viewer.Viewer viewer = axViewer.GetCurrentViewer();

            this._mirrorView = new PageView();
            // UpdateViewer, UpdateConfigDrawingPen and the repaint handlers all reach the viewer's
            // page view through this link.
            this._mirrorView.OriginalView = viewer.PageView;
            this._mirrorView.ControlValueChanged += MirrorView_Changed;

            this._pagePanel = new Panel();
            this._pagePanel.Dock = DockStyle.Fill;
            this._pagePanel.AutoScroll = true;
            this._pagePanel.BackColor = Color.DimGray;
            this._pagePanel.Controls.Add(this._mirrorView);

            this._toolBar = new SlideViewerToolBar();
            this.InitializeToolBar();

            // 보조 모니터가 있으면 그 화면에, 없으면 주 화면에 표시한다.
            Screen screen = Screen.PrimaryScreen;
            // Takes the first non-primary screen in AllScreens order; with three or more screens,
            // the others are never used.
            foreach (Screen item in Screen.AllScreens)
            {
                if (!item.Primary)
                {
                    screen = item;
                    break;
                }
            }

            this._dualForm = new Form();
            this._dualForm.Text = "DualViewer";
            this._dualForm.FormBorderStyle = FormBorderStyle.None;
            this._dualForm.StartPosition = FormStartPosition.Manual;
            this._dualForm.ShowInTaskbar = false;
            this._dualForm.Controls.Add(this._toolBar);
            this._dualForm.Controls.Add(this._pagePanel);
            this._dualForm.Show();
            // The toolbar follows its parent's size from load on, so the bounds are set once shown.
            this._dualForm.Bounds = screen.Bounds;
            // Only Y changes: it is 0 for the top, otherwise the client height minus the toolbar
            // height. For example, a 1080-pixel screen with a 40-pixel toolbar gives 1080 - 40 =
            // 1040.
            this._toolBar.Location = new Point(this._toolBar.Location.X, this._toolBarTop ? 0 : this._dualForm.ClientSize.Height - this._toolBar.Height);
            if (this._visibleToolstrip)
            {
                // Clicking the fade-in button in code shows the toolbar through the same path as a
                // user click.
                this._toolBar._toolBtnFadeIn.PerformClick();
            }

            // Subscribed only after the toolbar and mirror exist, because the handler uses both
            // without a null check; CloseDualViewer removes it before dropping them.
            viewer.UIUpdateOnDrawing += Viewer_UIUpdateOnDrawing;
            this.UpdateConfigDrawingPen();
            // Draw mode is applied before eraser mode, and each one clears the other on the mirror
            // when turned on, so if the viewer reported both, the eraser wins on the mirror.
            this.PenDrawingMode(viewer.IsDrawMode);
            this.PenEraserMode(viewer.IsPenEraserMode());
            // Runs after _dualForm is set, since UpdateViewer returns at once while it is null.
            this.UpdateViewer();

            if (this.OnOpenDualViewer != null)
            {
                this.OnOpenDualViewer(this, EventArgs.Empty);
            }

            return this._mirrorView;
        }

        /// <summary>
        /// Closes the dual screen. With isDispose the viewer is going away, and the controller lets
        /// go of it.
        /// </summary>
        public void CloseDualViewer(bool isDispose = false)
        {
            if (this._dualForm == null)
            {
                return;
            }

            // The keyboard is closed while its owner form still exists.
            this.HideVirtualKeyboard();

            // This needs _axViewer, so it comes before the isDispose branch below clears it.
            this._axViewer.GetCurrentViewer().UIUpdateOnDrawing -= Viewer_UIUpdateOnDrawing;
            // Unlinks the mirror from the viewer's page view before the form that holds the mirror
            // is disposed.
            this._mirrorView.OriginalView = null;

            Form dualForm = this._dualForm;
            // Nulled before Close so that code run while the form closes sees the screen as
            // closed, and a nested CloseDualViewer returns at the guard.
            this._dualForm = null;
            dualForm.Close();
            dualForm.Dispose();
            this._mirrorView = null;
            this._pagePanel = null;
            this._toolBar = null;

            if (isDispose)
            {
                this._axViewer = null;
            }

            if (this.OnCloseDualViewer != null)
            {
                this.OnCloseDualViewer(this, EventArgs.Empty);
            }
        }

        public bool IsMirrorViewMode()
        {
            return this._dualForm != null;
        }

        #endregion

        #region 화면 갱신

        /// <summary>
        /// Shows the viewer's form and current page again, fitted to the dual screen, and the page
        /// numbers on the toolbar.
        /// </summary>
        public void UpdateViewer()
        {
            if (this._dualForm == null)
            {
                return;
            }

            PageViewBase original = this._mirrorView.OriginalView;
            // Document and page are assigned only when they differ, so a repeated call leaves the
            // mirror's own values untouched.
            if (this._mirrorView.FormDocument != original.FormDocument)
            {
                this._mirrorView.FormDocument = original.FormDocument;
            }
            if (this._mirrorView.PageIndex != original.PageIndex)
            {
                this._mirrorView.PageIndex = original.PageIndex;
            }

            // 페이지 전체가 보이도록 맞춘다.
            Size pageSize = this._mirrorView.PageSizeAtZoom(1f);
            Size area = this._pagePanel.ClientSize;
            // Leaves 10 pixels on each side. For example, an 800x1000 page in a 1920x1040 area
            // gives min(1900/800, 1020/1000) = min(2.375, 1.02) = 1.02.
            this._mirrorView.Zoom = Math.Min((area.Width - 20f) / pageSize.Width, (area.Height - 20f) / pageSize.Height);
            // Centres the mirror using its Width and Height read after the zoom is set. A negative
            // offset is clamped to 0, so an oversized page starts at the top-left and the panel's
            // AutoScroll covers the rest.
            this._mirrorView.Location = new Point(Math.Max(0, (area.Width - this._mirrorView.Width) / 2), Math.Max(0, (area.Height - this._mirrorView.Height) / 2));

            if (original.FormDocument != null)
            {
                CLIP.eForm.Viewer.Viewer viewer = this._axViewer.GetCurrentViewer();
                int totalPages = viewer.GetTotalPageCount(false);
                int currentIndex = viewer.GetDisplayPageIndex();
                // The flag brackets UpdatePageIndexUI so that any PageIndexChanged it raises is
                // not sent back to the viewer.
                this._pageIndexUIUpdating = true;
                this._toolBar.UpdatePageIndexUI(totalPages, currentIndex);
                this._pageIndexUIUpdating = false;
                // By these comparisons the index counts from 1. On page 1 of 5, first and prev are
                // disabled while next and last are enabled; with a single page, all four are
                // disabled.
                this._toolBar.EnabledFirstButton = this._toolBar.EnabledPrevButton = currentIndex > 1;
                this._toolBar.EnabledNextButton = this._toolBar.EnabledLastButton = currentIndex < totalPages;
            }

            this._mirrorView.Invalidate();
        }

        /// <summary>
        /// Repaints the mirror only, without recopying document, page or zoom.
        /// </summary>
        public void UpdatePageView()
        {
            if (this._mirrorView != null)
            {
                this._mirrorView.Invalidate();
            }
        }

        /// <summary>
        /// Runs at open and after the pen dialog; the mirror takes color, width and eraser size
        /// from the viewer's page view.
        /// </summary>
        public void UpdateConfigDrawingPen()
        {
            if (this._mirrorView == null)
            {
                return;
            }

            PageViewBase original = this._mirrorView.OriginalView;
            this._mirrorView.PenColor = original.PenColor;
            this._mirrorView.PenWidth = original.PenWidth;
            this._mirrorView.PenEraserSize = original.PenEraserSize;
        }

        /// <summary>
        /// Does nothing while no toolbar exists, so a call made before open or after close is lost
        /// rather than stored.
        /// </summary>
        public void UIUpdateEnableOperating(bool enable)
        {
            if (this._toolBar == null)
            {
                return;
            }

            if (enable)
            {
                this._toolBar.SetButtonsActionEnable();
            }
            else
            {
                this._toolBar.SetButtonsActionDisable();
            }
        }

        private void Viewer_UIUpdateOnDrawing(object sender, int undoStackCount, int redoStackCount, int totalStrokeCount, int totalAllPageStrokeCount)
        {
            // Undo, redo and remove-all follow the viewer's counts, and both views are repainted
            // so that a stroke made on either one shows on both.
            this._toolBar.EnableUndo = undoStackCount > 0;
            this._toolBar.EnableRedo = redoStackCount > 0;
            this._toolBar.EnableRemoveAll = totalStrokeCount > 0;
            this._mirrorView.Invalidate();
            this._mirrorView.OriginalView.Invalidate();
        }

        // 보조뷰어에서 입력한 값을 메인뷰어에도 보여준다.
        private void MirrorView_Changed(object sender, EventArgs e)
        {
            this._mirrorView.OriginalView.Invalidate();
        }

        #endregion

        #region 펜

        public void PenDrawingMode(bool penDrawingMode)
        {
            if (this._dualForm == null)
            {
                return;
            }

            // Turning drawing on turns the eraser off on the mirror; turning drawing off leaves
            // the eraser as it is.
            this._mirrorView.IsDrawMode = penDrawingMode;
            if (penDrawingMode)
            {
                this._mirrorView.IsPenEraserMode = false;
            }
            // Only the pen button's check mark changes here; the eraser button's mark is left as
            // it is.
            this._toolBar.PenChecked = penDrawingMode;
        }

        public void PenEraserMode(bool penEraserMode)
        {
            if (this._dualForm == null)
            {
                return;
            }

            this._mirrorView.IsPenEraserMode = penEraserMode;
            if (penEraserMode)
            {
                this._mirrorView.IsDrawMode = false;
            }
            this._toolBar.PenEraserChecked = penEraserMode;
        }

        public void PenDrawingModeEnable(bool penDrawingModeEnable)
        {
            this.SetToolBarItemsEnabled("DRAW_MODE", penDrawingModeEnable);
        }

        public void PenEraserModeEnable(bool penEraserModeEnable)
        {
            this.SetToolBarItemsEnabled("ERASER_MODE", penEraserModeEnable);
        }

        #endregion

        #region 툴바

        /// <summary>
        /// Applies the options set before opening and hands every button on to the viewer.
        /// </summary>
        private void InitializeToolBar()
        {
            // A missing, non-numeric, zero or negative size keeps the strip's own image size; "32"
            // makes the images 32x32.
            int toolBarSize;
            if (int.TryParse(this._toolBarSize, out toolBarSize) && toolBarSize > 0)
            {
                this._toolBar._toolStrip.ImageScalingSize = new Size(toolBarSize, toolBarSize);
                // Layout runs before the height is read, so the toolbar takes the strip's height
                // for the new image size.
                this._toolBar._toolStrip.PerformLayout();
                this._toolBar.Height = this._toolBar._toolStrip.Height;
            }
            this._toolBar.Visible = this._toolBarEnable;
            this._toolBar._toolStripBtnInsertPage.Visible = this._visibleInsertPage;
            this._toolBar._toolStripBtnRecord.Visible = this._visibleRecord;
            // For example, "DRAW_MODE=false;ERASER_MODE=true" hides items tagged DRAW_MODE and
            // shows those tagged ERASER_MODE. Tags compare case-sensitively, values parse as
            // Boolean.TryParse does, and entries without exactly one '=' or with another value are
            // skipped. This runs after the insert-page and record settings, so an entry with one
            // of their tags overrides them.
            if (!String.IsNullOrEmpty(this._visibleButtons))
            {
                // "TAG=bool;TAG=bool", as the viewer's own VISIBLE_BUTTONS option.
                foreach (string item in this._visibleButtons.Split(';'))
                {
                    string[] subOptions = item.Split('=');
                    bool value;
                    if (subOptions.Length == 2 && Boolean.TryParse(subOptions[1], out value))
                    {
                        foreach (ToolStripItem c in this._toolBar._toolStrip.Items)
                        {
                            if (c.Tag != null && c.Tag.ToString().Equals(subOptions[0]))
                            {
                                c.Visible = value;
                            }
                        }
                    }
                }
            }

            // Each handler reads _axViewer at click time, and none of them changes the mirror
            // itself.
            this._toolBar.FirstPageButtonClick += (s, e) => this._axViewer.MoveFirstPage();
            this._toolBar.PrevPageButtonClick += (s, e) => this._axViewer.MovePrevPage();
            this._toolBar.NextPageButtonClick += (s, e) => this._axViewer.MoveNextPage();
            this._toolBar.LastPageButtonClick += (s, e) => this._axViewer.MoveLastPage();
            this._toolBar.PageIndexChanged += ToolBar_PageIndexChanged;
            this._toolBar.SaveButtonClick += (s, e) => this._axViewer.Save();
            this._toolBar.TempSaveButtonClick += (s, e) => this._axViewer.TempSave();
            this._toolBar.PenButtonClick += ToolBar_PenButtonClick;
            this._toolBar.PenEraserButtonClick += ToolBar_PenEraserButtonClick;
            this._toolBar.PenConfigButtonClick += ToolBar_PenConfigButtonClick;
            this._toolBar.UndoButtonClick += (s, e) => this._axViewer.UndoDrawing();
            this._toolBar.RedoButtonClick += (s, e) => this._axViewer.RedoDrawing();
            this._toolBar.DeleteAllButtonClick += (s, e) => this._axViewer.RemoveAllDrawing();
            this._toolBar.InsertPageConfigButtonClick += (s, e) => this._axViewer.InsertPageConfigDialog();
            this._toolBar.RecordButtonClick += (s, e) => this._axViewer.RecorderMenu(this._dualForm);
            this._toolBar.CloseButtonClick += (s, e) => this._axViewer.CloseDualViewer();
        }

        private void ToolBar_PageIndexChanged(object sender, int pageIndex)
        {
            if (!this._pageIndexUIUpdating)
            {
                this._axViewer.MoveToPageIndex(pageIndex);
            }
        }

        // 펜 모드는 메인뷰어의 펜 버튼을 거쳐 다시 PenDrawingMode로 돌아온다.
        private void ToolBar_PenButtonClick(object sender, bool isChecked)
        {
            // With no subscriber the click changes nothing, since the mirror's draw mode is set
            // only by PenDrawingMode.
            if (this.OnPenDrawingMode != null)
            {
                this.OnPenDrawingMode(isChecked);
            }
        }

        private void ToolBar_PenEraserButtonClick(object sender, bool isChecked)
        {
            if (this.OnPenEraserMode != null)
            {
                this.OnPenEraserMode(isChecked);
            }
        }

        private void ToolBar_PenConfigButtonClick(object sender, EventArgs e)
        {
            // The mirror's pen settings are copied back once ConfigDrawingPen returns.
            this._axViewer.ConfigDrawingPen(this._dualForm);
            this.UpdateConfigDrawingPen();
        }

        private void SetToolBarItemsEnabled(string tag, bool enabled)
        {
            if (this._toolBar == null)
            {
                return;
            }

            foreach (ToolStripItem c in this._toolBar._toolStrip.Items)
            {
                // tag.Equals(object) matches only a string Tag with the same text; a null or
                // non-string Tag never matches.
                if (tag.Equals(c.Tag))
                {
                    c.Enabled = enabled;
                }
            }
        }

        /// <summary>
        /// This setter and the four after it only store the value, so a change takes effect at the
        /// next OpenDualViewer.
        /// </summary>
        public void SetVisibleDualViewerToolstrip(bool visibleDualViewerToolstrip)
        {
            this._visibleToolstrip = visibleDualViewerToolstrip;
        }

        public void SetDualviewerToolBarSize(string toolBarSize)
        {
            this._toolBarSize = toolBarSize;
        }

        public void SetUseDualviewerToolBarTop(bool useDualviewerToolBarTop)
        {
            this._toolBarTop = useDualviewerToolBarTop;
        }

        public void SetDualviewerToolBarEnable(bool dualviewerToolBarEnable)
        {
            this._toolBarEnable = dualviewerToolBarEnable;
        }

        public void SetDualviewerVisibleButtons(string dualviewerVisibleButtons)
        {
            this._visibleButtons = dualviewerVisibleButtons;
        }

        /// <summary>
        /// Unlike the plain setters, this method and SetVisibleRecord also update an open toolbar
        /// at once.
        /// </summary>
        public void VisibleInsertPage(bool visible)
        {
            this._visibleInsertPage = visible;
            if (this._toolBar != null)
            {
                this._toolBar._toolStripBtnInsertPage.Visible = visible;
            }
        }

        public void SetVisibleRecord(bool visibleRecord)
        {
            this._visibleRecord = visibleRecord;
            if (this._toolBar != null)
            {
                this._toolBar._toolStripBtnRecord.Visible = visibleRecord;
            }
        }

        public void SetUseDualViewerAcu(bool useDualviewerAcu)
        {
            // 이 보조뷰어에는 ACU 서명패드 화면이 없으므로 바꿀 것이 없다.
        }

        public void SetDualViewerToActivateControls(bool dualViewerToActivateControls)
        {
            this._activateControls = dualViewerToActivateControls;
        }

        #endregion

        #region 가상 키보드

        /// <summary>
        /// Shows the keyboard under the input area (above it when there is no room below) on the
        /// dual screen. Input on the dual screen needs its controls activated.
        /// </summary>
        public void ShowVirtualKeyboard(bool numberOnly, Rectangle targetRect, bool useMoveButton, ControlBase targetControl)
        {
            if (this._dualForm == null || !this._activateControls)
            {
                return;
            }

            // Any keyboard already open is closed first, so only one is shown and the target is
            // captured again.
            this.HideVirtualKeyboard();

            Rectangle screen = this._dualForm.Bounds;
            // On a 1920x1080 screen at (0,0) the number pad is 640x360. For a target at left 1500,
            // top 800, bottom 830: x = max(0, min(1500, 1280)) = 1280, and since 830 + 360 > 1080,
            // y = max(0, 800 - 360) = 440.
            int width = numberOnly ? screen.Width / 3 : screen.Width;
            int height = screen.Height / 3;
            int x = Math.Max(screen.Left, Math.Min(targetRect.Left, screen.Right - width));
            int y = (targetRect.Bottom + height <= screen.Bottom) ? targetRect.Bottom : Math.Max(screen.Top, targetRect.Top - height);

            // The input box that has the focus now, the one being edited.
            PageViewBase editing = this._mirrorView.ActiveControl != null ? this._mirrorView : this._mirrorView.OriginalView;
            // Null when the focused control is not a TextBoxBase; the keyboard still opens, but
            // keys are then not typed into anything here.
            this._keyboardTarget = editing.ActiveControl as TextBoxBase;

            // The Korean IME is always used; numberOnly only picks the number pad over the full
            // keyboard.
            this._keyboardForm = new VirtualKeyboardForm(IME.korean, numberOnly ? KeyboardType.NumPad : KeyboardType.CharKeyboard);
            this._keyboardForm.StartPosition = FormStartPosition.Manual;
            this._keyboardForm.Bounds = new Rectangle(x, y, width, height);
            this._keyboardForm.OnKeyPrecessEvent += KeyboardForm_OnKeyPrecessEvent;
            this._keyboardForm.Show(this._dualForm);
        }

        /// <summary>
        /// A key that did not reach the input box (where the keyboard took the focus from it and the system
        /// injected nothing, as under mono) is typed into it here: letters, digits and space; Back deletes
        /// and Enter ends the edit.
        /// </summary>
        private void KeyboardForm_OnKeyPrecessEvent(object sender, KeyEventArgs e)
        {
            TextBoxBase box = this._keyboardTarget;
            // A box that has the focus gets the key itself, so typing it here as well would double
            // it; a disposed box is skipped too.
            if (box == null || box.IsDisposed || box.Focused)
            {
                return;
            }
            Keys key = e.KeyCode;
            // Enter ends the edit through the box's parent, which must be a PageViewBase for the
            // cast to succeed.
            if (key == Keys.Enter)
            {
                ((PageViewBase)box.Parent).ReleaseActivatedEditingControl();
            }
            else if (key == Keys.Back && box.TextLength > 0)
            {
                // Back drops the last character, so "abc" becomes "ab"; on an empty box nothing
                // happens.
                box.Text = box.Text.Substring(0, box.TextLength - 1);
            }
            else if (key >= Keys.A && key <= Keys.Z)
            {
                // Letters are always typed in lower case, whatever the shift state: Keys.C gives
                // 'a' + 2 = 'c'.
                box.AppendText(((char)('a' + (key - Keys.A))).ToString());
            }
            else if (key >= Keys.D0 && key <= Keys.D9)
            {
                // Keys.D7 gives '0' + 7 = '7'. Number-pad keys are other Keys values, so they fall
                // through unhandled.
                box.AppendText(((char)('0' + (key - Keys.D0))).ToString());
            }
            else if (key == Keys.Space)
            {
                box.AppendText(" ");
            }
        }

        /// <summary>
        /// Does nothing when no keyboard is open; ShowVirtualKeyboard and CloseDualViewer both call
        /// it before going on.
        /// </summary>
        public void HideVirtualKeyboard()
        {
            if (this._keyboardForm != null)
            {
                this._keyboardForm.Close();
                this._keyboardForm = null;
                this._keyboardTarget = null;
            }
        }

        #endregion
    }
}
