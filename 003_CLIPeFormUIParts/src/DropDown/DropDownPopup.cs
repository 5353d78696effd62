/*
 * Shows a borderless, topmost pick list of owner-drawn Item texts whose rows wrap and grow in
 * height, optionally over a dimmed overlay covering the parent area. Callers set the items, title,
 * page size and JSON style before showing. Load then fills the list, preselects SelectedItem, and
 * only afterwards hooks the selection handler that closes the popup. While the popup is open it
 * filters thread messages so the mouse wheel scrolls the list, and TopIndex is kept in step with
 * either the standard or the custom scroll bar. The result is SelectedItem with OK, an empty Item
 * from the delete label, or null on cancel; Disposed releases the filter, font, pen and overlay.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CLIP.eForm.UI.Parts.Models;
using CLIP.eForm.UI.Parts.Tabpoint;
using fastJSON;

namespace CLIP.eForm.UI.Parts.DropDown
{
    public partial class DropDownPopup : Form, IMessageFilter
    {
        #region 속성

        /// <summary>
        /// Write-only; SetSizeStyle reads it only as the upper bound on width. Set it before
        /// calling SetStyle with "control-width", since an empty size clamps the width to 0.
        /// </summary>
        public Size PageSize
        {
            set { _pageSize = value; }
        }

        /// <summary>
        /// Holds the choice returned to the caller: the clicked or arrow-selected Item, a new empty
        /// Item from the delete label, or null after cancel or Escape. A value set before showing
        /// is looked up in the item list on Load to preselect that row.
        /// </summary>
        public Item SelectedItem { get; set; }

        public float Scale
        {
            get { return _scale; }
            set { _scale = value; }
        }

        /// <summary>
        /// Takes effect only when a back form exists, that is when the constructor got a non-empty
        /// parent rectangle. In that case, deactivating the popup or clicking the overlay closes
        /// it.
        /// </summary>
        public bool IsOutsideClose
        {
            get { return _isOutsideClose; }
            set { _isOutsideClose = value; }
        }

        public String PopupTitle
        {
            set { _popupTitle = value; }
        }

        private Form _backForm;
        private TabpointLabel _closelabel;

        private List<Item> _itemList = new List<Item>();
        /// <summary>
        /// Created by the first "scroll-button-height" style. Once it is non-null, it replaces
        /// _vScrollBar in the panel and receives every scroll sync in its place.
        /// </summary>
        private CustomVerticalScrollbar _customScrollBar;

        /// <summary>
        /// Screen area covered by the dimmed overlay; Rectangle.Empty means no overlay is made.
        /// </summary>
        private Rectangle _parentRect = Rectangle.Empty;
        private Size _pageSize = Size.Empty;
        private String _popupTitle = String.Empty;

        /// <summary>
        /// SetUIPosition recomputes this as the panel height divided by 7. It is the minimum row
        /// height and also sets the item font size.
        /// </summary>
        private int _baseItemHeight = 40; // 기본 아이템 높이

        private float _scale;

        private bool _isOutsideClose;

        private Font _font;
        private Font _itemFont = null; // 아이템 높이에서 계산
        private Pen _separatorPen;

        private Label _deleteLabel;
        private const int uiGap = 2;
        /// <summary>
        /// Arrow-key handling sets this so the SelectedValueChanged it causes is consumed without
        /// closing; that handler clears it again.
        /// </summary>
        private bool _isKeyMove;

        // ───────── 패딩/상수 ─────────
        private const int itemPaddingX = 5;
        /// <summary>
        /// MeasureItem and DrawItem share this value so a measured row always has room for the
        /// inset text rectangle drawn in it.
        /// </summary>
        private const int itemPaddingY = 2;
        /// <summary>
        /// Win32 message id for a vertical mouse-wheel notification, matched in PreFilterMessage.
        /// </summary>
        private const int WM_MOUSEWHEEL = 0x020A;

        #endregion

        /// <summary>
        /// Only the face name of the given font is used. Its size is replaced by one derived from
        /// the row height when the item font is rebuilt.
        /// </summary>
        public void SetFont(Font font)
        {
            _font = font;
            InvalidateItemFont(); // 캐시된 폰트 무효화
        }

        /// <summary>
        /// Builds the row font lazily with a size of base row height / 3.5 points, never below 1.
        /// For example, 40 gives about 11.4 and 93 about 26.6. The font is cached until
        /// InvalidateItemFont disposes it.
        /// </summary>
        private void EnsureItemFont()
        {
            if (_itemFont != null) return;

            // 아이템 높이 기준으로 폰트 크기 계산
            float size = _baseItemHeight / 3.5f;
            if (size < 1f) size = 1f;

            string faceName = _font != null ? _font.Name : this.Font.Name;
            _itemFont = new Font(faceName, size);
        }

        /// <summary>
        /// Called whenever the face or row height changes, so the next measure or draw rebuilds the
        /// font at the new size.
        /// </summary>
        private void InvalidateItemFont()
        {
            if (_itemFont != null)
            {
                _itemFont.Dispose();
                _itemFont = null;
            }
        }

        private void EnsureSeparatorPen()
        {
            if (_separatorPen == null)
            {
                _separatorPen = new Pen(Color.FromArgb(230, 230, 230));
            }
        }

        public void SetLocation(Point location)
        {
            this.Location = new Point(location.X - 1, location.Y - 1);
        }

        /// <summary>
        /// Empty input and unparseable JSON leave the popup unchanged, and each key is optional.
        /// "scroll-button-height" is applied before "scroll-width" so the custom scroll bar already
        /// exists and gets the width too. SetUIPosition runs last to lay out the new title height
        /// and size.
        /// </summary>
        public void SetStyle(String styleJson)
        {
            if (styleJson == String.Empty) return;

            object styleObj = null;
            try
            {
                styleObj = JSON.Parse(styleJson);
            }
            catch (Exception)
            {
                return;
            }
            var style = styleObj as System.Collections.Generic.Dictionary<string, object>;

            if (style.ContainsKey("title-font-size")) SetTitleStyle(style["title-font-size"]);
            if (style.ContainsKey("scroll-button-height")) SetScrollButtonHeightStyle(style["scroll-button-height"]);
            if (style.ContainsKey("scroll-width")) SetScrollWidthStyle(style["scroll-width"]);
            if (style.ContainsKey("control-width")) SetSizeStyle(style["control-width"]);

            SetUIPosition();
        }

        /// <summary>
        /// Clamps the height to 20..100 pixels, e.g. 150 becomes 100. It then swaps the standard
        /// scroll bar in the panel for the custom one, at the same bounds and docked right.
        /// </summary>
        private void SetScrollButtonHeightStyle(object style)
        {
            if (style == null) return;

            var height = Convert.ToInt32(style);
            height = height < 20 ? 20 : height > 100 ? 100 : height;

            if (_customScrollBar == null)
            {
                _customScrollBar = new CustomVerticalScrollbar(_listBox);
            }
            _customScrollBar.Location = _vScrollBar.Location;
            _customScrollBar.Size = _vScrollBar.Size;
            _customScrollBar.ValueChanged += _customScrollBar_ValueChanged;
            _customScrollBar.Dock = DockStyle.Right;

            _customScrollBar.ScrollButtonHeight = height;
            _panelMain.Controls.Remove(_vScrollBar);
            _panelMain.Controls.Add(_customScrollBar);
        }

        /// <summary>
        /// Keeps the custom bar's value within 0..item count before it becomes the list's first
        /// visible row.
        /// </summary>
        private void _customScrollBar_ValueChanged(object sender, int newValue)
        {
            var changedValue = newValue;
            if (changedValue < 0)
            {
                changedValue = 0;
            }
            else
            {
                if (changedValue > _listBox.Items.Count)
                {
                    changedValue = _listBox.Items.Count;
                }
            }
            _listBox.TopIndex = changedValue;
        }

        /// <summary>
        /// Clamps the width to 30..200 pixels, e.g. 10 becomes 30. The width applies to both scroll
        /// bars when the custom one exists.
        /// </summary>
        private void SetScrollWidthStyle(object style)
        {
            if (style == null) return;

            var width = Convert.ToInt32(style);

            width = width < 30 ? 30 : width > 200 ? 200 : width;
            _vScrollBar.Width = width;
            if (_customScrollBar != null) _customScrollBar.Width = width;
        }

        /// <summary>
        /// Clamps the point size to 11..40 and makes the title and cancel button 30 pixels taller
        /// than that size, e.g. size 20 gives height 50.
        /// </summary>
        private void SetTitleStyle(object style)
        {
            if (style == null) return;

            var size = Convert.ToInt32(style);
            size = size < 11 ? 11 : size > 40 ? 40 : size;

            _popupTitleLabel.Font = new Font(_popupTitleLabel.Font.FontFamily, size, FontStyle.Bold);
            _cancelButton.Font = new Font(_cancelButton.Font.FontFamily, size, FontStyle.Bold);
            _popupTitleLabel.Height = size + 30;
            _cancelButton.Height = size + 30;
        }

        /// <summary>
        /// Width is raised to at least 400 and then capped at the page width, and height keeps the
        /// 410:400 ratio. E.g. 500 with a page width of 1024 gives 500 x 512, and 300 gives 400 x
        /// 410.
        /// </summary>
        private void SetSizeStyle(object style)
        {
            if (style == null) return;

            var width = Convert.ToInt32(style);
            var baseWidth = 400;

            var baseHeight = 410;

            var factorHeight = (float)baseHeight / baseWidth;

            var maxWidth = width;
            maxWidth = maxWidth < baseWidth ? baseWidth : maxWidth;
            maxWidth = maxWidth > _pageSize.Width ? _pageSize.Width : maxWidth;

            var maxHeight = (int)((float)maxWidth * factorHeight);

            this.Size = new Size(maxWidth, maxHeight);
        }

        public void SetSize(Size size)
        {
        }

        /// <summary>
        /// The list is kept by reference and must be set before Load. Load adds one row per entry,
        /// so list-box indexes match indexes in this list.
        /// </summary>
        public void SetItem(List<Item> items)
        {
            this._itemList = items;
        }

        public Double GetZoomScale()
        {
            return 1.0;
        }

        /// <summary>
        /// Order matters here: the designer controls must exist before the overlay and delete label
        /// are added, and the delete label must exist before SetUIPosition places the title to its
        /// right. The message filter added at the end sees wheel messages for the whole UI thread,
        /// so Disposed must remove it.
        /// </summary>
        public DropDownPopup(Rectangle parentRect, bool isOutsideClose = false)
        {
            _parentRect = parentRect;
            this._isOutsideClose = isOutsideClose;
            this.InitializeComponent();
            this.InitializeBackForm();
            this.InitalizeUI();

            _listBox.MultiColumn = false;
            _listBox.ShowScrollbar = false;

            this.SetUIPosition();
            this.Disposed += DropDownPopup_Disposed;
            this.FormClosing += DropDownPopup_FormClosing;
            this.Deactivate += DropDownPopup_Deactivate;

            // ✅ 폼 전역 휠 라우팅
            Application.AddMessageFilter(this);
        }

        /// <summary>
        /// Adds a 20x30 clear button at the top left. Its click returns OK with a new empty Item,
        /// which callers can tell apart from the null left by cancel.
        /// </summary>
        private void InitalizeUI()
        {
            var lastToday = 20;
            var lastTodayHeight = 30;
            _deleteLabel = new Label
            {
                BackColor = Color.Transparent,
                Image = Resource.delete
            };
            _deleteLabel.SetBounds(8, 0, lastToday, lastTodayHeight);
            _deleteLabel.Click += _deleteLabel_Click;
            this.Controls.Add(this._deleteLabel);
        }

        private void _deleteLabel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.SelectedItem = new Item();
            this.Close();
        }

        /// <summary>
        /// Removes the thread-wide message filter registered in the constructor and frees the
        /// cached font and pen. It also tears down the overlay after collapsing its bounds to zero.
        /// </summary>
        private void DropDownPopup_Disposed(object sender, EventArgs e)
        {
            // ✅ 메시지 필터 제거
            Application.RemoveMessageFilter(this);

            InvalidateItemFont();
            if (_separatorPen != null)
            {
                _separatorPen.Dispose();
                _separatorPen = null;
            }

            if (_backForm != null)
            {
                this._backForm.Bounds = new Rectangle(0, 0, 0, 0);
                _closelabel.Click -= Closelabel_Click;
                _closelabel.Dispose();
                _closelabel = null;

                this._backForm.Dispose();
                this._backForm = null;
            }
        }

        /// <summary>
        /// Right-aligns the cancel button 5 pixels from the edge and puts the title just right of
        /// the delete label. The list panel fills the rest, starting 10 pixels under the title with
        /// 4-pixel margins. With the designer height of 713 and a 45-pixel title, the panel is 654
        /// high and rows get a base height of 93.
        /// </summary>
        private void SetUIPosition()
        {
            this._cancelButton.Bounds = new Rectangle(this.Width - this._cancelButton.Width - 5
                                                    , this._cancelButton.Location.Y, this._cancelButton.Width, this._cancelButton.Height);
            this._popupTitleLabel.Width = this._cancelButton.Location.X - this._popupTitleLabel.Location.X;
            this._popupTitleLabel.Location = new Point(this._deleteLabel.Location.X + this._deleteLabel.Width + 3, this._popupTitleLabel.Location.Y);

            this._panelMain.BackColor = Color.White;
            var margingTop = _popupTitleLabel.Height + 10;
            this._panelMain.Bounds = new Rectangle(4, margingTop, this.Size.Width - 8, this.Height - margingTop - 4);

            // Seven base-height rows fill the panel. Changing the height invalidates the font so
            // the text scales with the rows.
            _baseItemHeight = _panelMain.Size.Height / 7;
            if (_baseItemHeight < 1) _baseItemHeight = 1;

            _listBox.ItemHeight = _baseItemHeight;
            InvalidateItemFont();
        }

        /// <summary>
        /// Closing on deactivate keeps the currently selected row as the result but does not set
        /// DialogResult.
        /// </summary>
        private void DropDownPopup_Deactivate(object sender, EventArgs e)
        {
            if (this._backForm != null && this._isOutsideClose)
            {
                var selectedIndex = this._listBox.SelectedIndex;
                if (selectedIndex != -1) this.SelectedItem = this._itemList[selectedIndex];
                this.Close();
            }
        }

        private void DropDownPopup_FormClosing(object sender, FormClosingEventArgs e)
        {
            return;
        }

        /// <summary>
        /// Builds a borderless black form at 60% opacity over the parent rectangle, both forms
        /// topmost. A transparent label fills it to catch clicks outside the popup.
        /// </summary>
        private void InitializeBackForm()
        {
            if (this._parentRect != Rectangle.Empty)
            {
                this._backForm = new Form();

                this._backForm.StartPosition = FormStartPosition.Manual;
                this._backForm.Bounds = this._parentRect;
                this._backForm.ShowInTaskbar = false;
                this._backForm.FormBorderStyle = FormBorderStyle.None;
                this._backForm.BackColor = Color.Black;
                this._backForm.Opacity = 0.6f;

                _closelabel = new TabpointLabel();
                _closelabel.BackColor = Color.Transparent;
                _closelabel.Dock = DockStyle.Fill;
                _closelabel.Text = String.Empty;
                _closelabel.Click += Closelabel_Click;
                _closelabel.Hide();
                this._backForm.Controls.Add(_closelabel);
                this._backForm.TopMost = true;

                this.TopMost = true;

                if (this.Owner != null) this._backForm.Show(Owner);
                else this._backForm.Show();
                _closelabel.Show();
            }
        }

        /// <summary>
        /// A click outside closes the popup without changing SelectedItem or DialogResult.
        /// </summary>
        private void Closelabel_Click(object sender, EventArgs e)
        {
            if (this._backForm != null && this._isOutsideClose)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Subscribed only at the end of Load, so the preselection made there never closes the
        /// popup. Any later selection change not caused by the arrow keys returns OK with the
        /// selected item.
        /// </summary>
        private void _listBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!_isKeyMove)
            {
                this.DialogResult = DialogResult.OK;
                var selectedIndex = this._listBox.SelectedIndex;
                if (selectedIndex != -1) this.SelectedItem = this._itemList[selectedIndex];
                this.Close();
            }
            else
            {
                _isKeyMove = false;
            }
        }

        /// <summary>
        /// Row height is the wrapped text height plus 2 * itemPaddingY, never below the base
        /// height. E.g. with base 93, text wrapping to two 35-pixel lines gives 74, so the row
        /// stays 93, while four lines give 144. Indexes outside the item list get the base height.
        /// </summary>
        private void _listBox_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            if (_itemList == null || e.Index < 0 || e.Index >= _itemList.Count)
            {
                e.ItemHeight = _baseItemHeight;
                return;
            }

            EnsureItemFont();

            string text = _itemList[e.Index].ItemText ?? string.Empty;

            // 폭 계산: 리스트 클라이언트 폭 기준으로 줄바꿈
            int innerWidth = _listBox.ClientSize.Width;
            if (innerWidth <= 0) innerWidth = _panelMain.Width;

            // Uses the same horizontal inset as DrawItem, so measured and drawn line breaks agree.
            int wrapWidth = innerWidth - itemPaddingX * 2;
            if (wrapWidth < 1) wrapWidth = 1;

            // WinForms(GDI) 측정 – Graphics 전달
            Size measured = TextRenderer.MeasureText(
                e.Graphics,
                text,
                _itemFont,
                new Size(wrapWidth, int.MaxValue),
                TextFormatFlags.WordBreak | TextFormatFlags.TextBoxControl
            );

            int contentHeight = measured.Height + itemPaddingY * 2;
            e.ItemHeight = Math.Max(_baseItemHeight, contentHeight);
        }

        /// <summary>
        /// Paints its own background over the default one: sky blue when selected, white otherwise.
        /// It then draws the wrapped text vertically centered in the padded rectangle and a light
        /// gray line on the row's last pixel row.
        /// </summary>
        private void _listBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (_itemList == null || e.Index < 0 || e.Index >= _itemList.Count)
                return;

            e.DrawBackground();
            EnsureItemFont();

            string text = _itemList[e.Index].ItemText ?? string.Empty;
            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;

            Color backColor = selected ? Color.SkyBlue : Color.White;
            Color foreColor = selected ? Color.White : Color.Black;

            // 배경
            using (var backBrush = new SolidBrush(backColor))
            {
                e.Graphics.FillRectangle(backBrush, e.Bounds);
            }

            // 텍스트는 Graphics에 그림
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

            var textRect = new Rectangle(
                e.Bounds.X + itemPaddingX,
                e.Bounds.Y + itemPaddingY,
                e.Bounds.Width - itemPaddingX * 2,
                e.Bounds.Height - itemPaddingY * 2
            );

            TextRenderer.DrawText(
                e.Graphics,                // ← Graphics로 그리기
                text,
                _itemFont,
                textRect,
                foreColor,
                TextFormatFlags.WordBreak | TextFormatFlags.VerticalCenter | TextFormatFlags.TextBoxControl
            );

            // 하단 구분선
            EnsureSeparatorPen();
            int separatorY = e.Bounds.Bottom - 1;
            e.Graphics.DrawLine(_separatorPen, e.Bounds.Left, separatorY, e.Bounds.Right, separatorY);

            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Adds the ItemText strings in list order, so row i stands for _itemList[i]. Scroll ranges
        /// are computed afterwards because they need the row heights.
        /// </summary>
        private void SetListBoxList()
        {
            _listBox.BeginUpdate();
            _listBox.Items.Clear();
            foreach (var item in this._itemList) _listBox.Items.Add(item.ItemText);
            _listBox.EndUpdate();

            SetListBoxScroll();
            if (_customScrollBar != null) _customScrollBar.ReSizeVerticalScroll();
        }

        /// <summary>
        /// Scroll bar units are item indexes, not pixels. Scrolling is enabled only when the summed
        /// row heights exceed the list's client height.
        /// </summary>
        private void SetListBoxScroll()
        {
            if (_vScrollBar.IsDisposed) return;

            int itemCount = _listBox.Items.Count;
            var clientHeight = _listBox.ClientSize.Height;

            int totalHeight = 0;
            for (int i = 0; i < itemCount; i++)
                totalHeight += _listBox.GetItemHeight(i);

            _vScrollBar.Minimum = 0;
            _vScrollBar.SmallChange = 1;

            // 아이템이 있고, 실제 컨텐츠 높이가 뷰포트보다 클 때만 스크롤 활성화
            if (itemCount > 0 && clientHeight > 0 && totalHeight > clientHeight)
            {
                _vScrollBar.Enabled = true;

                int topIndex = 0;

                // 누적 높이 기반 스크롤 계산
                {
                    // ────────────────────────────────────────────────
                    // (A) topIndex 계산
                    // 목표: 마지막 항목이 화면 아래로 잘리지 않도록 보장
                    // ────────────────────────────────────────────────
                    int tempOffset = 0;
                    // Walking up from the last row, topIndex becomes the first row of the final
                    // page. This is the highest TopIndex that still shows the last row in full.
                    topIndex = 0; // 기본값

                    // 가장 아래(마지막 아이템)부터 위로 누적해서,
                    // 한 페이지(clientHeight)에 들어오는 마지막 아이템 시작 인덱스를 찾는다.
                    for (int i = itemCount - 1; i >= 0; --i)
                    {
                        tempOffset += _listBox.GetItemHeight(i);

                        if (tempOffset > clientHeight)
                        {
                            // i+1 이 화면 페이지의 시작 인덱스가 됨
                            topIndex = i + 1;
                            break;
                        }
                    }

                    // 방어코드: 범위 보정
                    if (topIndex > itemCount - 1) topIndex = itemCount - 1;
                    if (topIndex < 0) topIndex = 0;

                    // ────────────────────────────────────────────────
                    // (B) pageItems 계산
                    // 첫 아이템부터 아래로 누적하여 화면에 들어오는 아이템 수 계산
                    // ────────────────────────────────────────────────
                    int pageItems = 0;
                    // Counts how many rows from the top fit entirely in the client height. At
                    // least one is counted even if the first row is taller.
                    tempOffset = 0;

                    for (int i = 0; i < itemCount; ++i)
                    {
                        tempOffset += _listBox.GetItemHeight(i);
                        if (tempOffset <= clientHeight)
                            pageItems++;
                        else
                            break;
                    }

                    // 최소 1개 보장
                    if (pageItems < 1) pageItems = 1;

                    // ────────────────────────────────────────────────
                    // (C) 스크롤바 Maximum/LargeChange 설정
                    // 마지막 스크롤 위치에서 페이지 크기를 빼서 맞춤
                    // ────────────────────────────────────────────────
                    _vScrollBar.Maximum = topIndex + pageItems - 1;
                    // The top Value a user can reach is Maximum - LargeChange + 1, which equals
                    // topIndex. E.g. with 10 rows of 93 pixels in 650, walking up, 7 rows reach
                    // 651, so topIndex is 4. Six rows fit from the top, so Maximum is 9,
                    // LargeChange is 6 and the top value is 4.
                    _vScrollBar.LargeChange = pageItems;
                }
            }
            else
            {
                _vScrollBar.Enabled = false;
                _vScrollBar.Maximum = 0;
                _vScrollBar.LargeChange = 1;
            }
        }

        /// <summary>
        /// Consumes a wheel message (returns true) only when the popup is visible, the list has a
        /// handle and the pointer is over the list's client area. The wheel then scrolls the list
        /// wherever focus is, and every other message passes on unchanged.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != WM_MOUSEWHEEL)
                return false;

            if (!this.Visible)
                return false;

            if (_listBox == null || _listBox.IsDisposed || !_listBox.IsHandleCreated)
                return false;

            // 마우스 좌표는 데스크톱(스크린) 좌표계
            int screenX = (short)(m.LParam.ToInt64() & 0xFFFF);
            // The low and high words of LParam hold screen coordinates. Casting to short keeps
            // negative values on monitors left of or above the primary one.
            int screenY = (short)((m.LParam.ToInt64() >> 16) & 0xFFFF);

            // 리스트박스 클라이언트 영역을 스크린 좌표로 변환
            Rectangle listRectScreen = _listBox.RectangleToScreen(_listBox.ClientRectangle);
            if (!listRectScreen.Contains(new Point(screenX, screenY)))
                return false;

            // HIWORD signed => short 기반 추출
            int delta = (short)((m.WParam.ToInt64() >> 16) & 0xFFFF);

            // The high word of WParam is the signed wheel delta, positive when rolled away from
            // the user.
            ScrollByWheel(delta);

            return true;
        }

        /// <summary>
        /// Moves TopIndex by 120-unit notches times the system lines-per-notch setting, falling
        /// back to 3 when that setting is not positive. E.g. delta 120 with 3 lines moves up 3
        /// rows, and -240 moves down 6. A partial delta such as 60 still moves one row. The result
        /// is clamped to 0..count-1 and copied to the active scroll bar.
        /// </summary>
        private void ScrollByWheel(int delta)
        {
            if (_listBox == null || _listBox.Items.Count == 0)
                return;

            int linesPerClick = SystemInformation.MouseWheelScrollLines;
            if (linesPerClick <= 0) linesPerClick = 3;

            // 휠 방향 보정: 위로 굴리면 delta가 양수가 되고 → 위로(인덱스 감소) 이동
            int step = (delta / 120) * linesPerClick;
            if (step == 0)
                step = (delta > 0) ? 1 : -1;

            int newTopIndex = _listBox.TopIndex - step;
            if (newTopIndex < 0) newTopIndex = 0;

            if (newTopIndex > _listBox.Items.Count - 1)
                newTopIndex = _listBox.Items.Count - 1;

            _listBox.TopIndex = newTopIndex;

            // 커스텀 스크롤바 / VScrollBar 동기화
            SyncScrollBarToTopIndex(_listBox.TopIndex);
        }

        /// <summary>
        /// The custom bar, when present, takes the index directly. The standard bar is clamped to
        /// its top reachable value, Maximum - LargeChange + 1 (4 in SetListBoxScroll's example),
        /// and is left alone while disabled.
        /// </summary>
        private void SyncScrollBarToTopIndex(int topIndex)
        {
            // 커스텀 스크롤바
            if (_customScrollBar != null)
            {
                _customScrollBar.Value = topIndex;
                return;
            }

            // 기본 VScrollBar
            if (_vScrollBar != null && !_vScrollBar.IsDisposed && _vScrollBar.Enabled)
            {
                int max = _vScrollBar.Maximum - _vScrollBar.LargeChange + 1;
                int v = topIndex;

                if (v < _vScrollBar.Minimum) v = _vScrollBar.Minimum;
                if (v > max) v = max;

                _vScrollBar.Value = v;
            }
        }

        /// <summary>
        /// Scroll bar values are row indexes, so the new value maps straight to the list's first
        /// visible row.
        /// </summary>
        private void _vScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            int ni = e.NewValue;
            if (ni < 0) ni = 0;
            else if (ni > _listBox.Items.Count) ni = _listBox.Items.Count;
            _listBox.TopIndex = e.NewValue;
        }

        /// <summary>
        /// Fills the list, then preselects SelectedItem and scrolls to it. IndexOf returns -1 for
        /// an item not in the list, which passes the check and clears the list selection.
        /// </summary>
        private void DropDownPopup_Load(object sender, EventArgs e)
        {
            _popupTitleLabel.Text = _popupTitle;

            SetListBoxList();

            if (SelectedItem != null)
            {
                var index = _itemList.IndexOf(SelectedItem);
                if (index < _listBox.Items.Count)
                {
                    _listBox.SelectedIndex = index;
                    SyncScrollBarToTopIndex(index);

                    if (_customScrollBar != null) _customScrollBar.SetScrollInitializeValue(index);
                }
            }

            _listBox.SelectedValueChanged += _listBox_SelectedValueChanged;
        }

        /// <summary>
        /// Keeps SelectedItem in step with every selection change, including keyboard ones, without
        /// closing.
        /// </summary>
        private void _listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selectedIndex = this._listBox.SelectedIndex;
            if (selectedIndex != -1) this.SelectedItem = this._itemList[selectedIndex];
        }
        /// <summary>
        /// Escape closes with a null result, and Enter closes keeping SelectedItem. Up/Left step
        /// back one row and Down/Right step forward one; with no selection both go to the first
        /// row, and at either end the selection stays. Either arrow sets _isKeyMove so the
        /// selection change does not close the popup.
        /// </summary>
        private void _listBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                SelectedItem = null;
                Close();
                return;
            }
            else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Left)
            {
                var selectedIndex = _listBox.SelectedIndex;
                if (selectedIndex > 0)
                {
                    selectedIndex--;
                    this.SelectedItem = this._itemList[selectedIndex];
                    this._listBox.SelectedItem = this.SelectedItem;
                }
                else if (selectedIndex != 0)
                {
                    selectedIndex = 0;
                    this.SelectedItem = this._itemList[selectedIndex];
                    this._listBox.SelectedItem = this.SelectedItem;
                }
                _isKeyMove = true;
            }
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Right)
            {
                var selectedIndex = _listBox.SelectedIndex;
                if (selectedIndex < _itemList.Count - 1 && selectedIndex != -1)
                {
                    selectedIndex++;
                    this.SelectedItem = this._itemList[selectedIndex];
                    this._listBox.SelectedItem = this.SelectedItem;
                }
                else if (selectedIndex < _itemList.Count - 1)
                {
                    selectedIndex = 0;
                    this.SelectedItem = this._itemList[selectedIndex];
                    this._listBox.SelectedItem = this.SelectedItem;
                }
                _isKeyMove = true;
            }
            else if (e.KeyCode == Keys.Return)
            {
                this.Close();
            }
        }

        /// <summary>
        /// The cancel result is DialogResult.Cancel with a null SelectedItem.
        /// </summary>
        private void _cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.SelectedItem = null;
            this.Close();
        }
    }
}
