/*
 * Draws and drives a vertical scrollbar for a ListBox it is given, keeping its own top-index value
 * and range instead of reading the list's scroll state. ReSizeVerticalScroll must run after the
 * list's items or size change. It derives the largest top index and the number of items per page
 * from the item heights, and every later clamp, thumb size and page step depends on those two
 * numbers. Presses step, page or start a thumb drag, moves turn the thumb position back into a
 * value, and ValueChanged reports each accepted change so the owner can move the list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CLIP.eForm.UI.Parts.Tabpoint
{
    /// <summary>
    /// A drawn vertical scrollbar with tall up/down buttons for a ListBox. Value is the list's top index;
    /// a button steps it by one, a click on the track pages, dragging the thumb follows the pen.
    /// </summary>
    public class CustomVerticalScrollbar : UserControl
    {
        public delegate void ValueChangedEventHandler(object sender, int newValue);
        public event ValueChangedEventHandler ValueChanged;

        /// <summary>
        /// Only read, for item count, item heights and client height; this control never scrolls
        /// the list itself.
        /// </summary>
        private readonly ListBox _listBox;
        private int _scrollButtonHeight = 30;
        private int _value;
        private int _maximum;      // 마지막 항목이 다 보이는 가장 작은 top index
        /// <summary>
        /// At least 1 after ReSizeVerticalScroll, which also keeps ThumbRect's divisor above zero.
        /// </summary>
        private int _pageItems = 1;
        /// <summary>
        /// Distance from the thumb's top to the point where the press landed; -1 means no drag is
        /// in progress.
        /// </summary>
        private int _dragOffset = -1;

        public CustomVerticalScrollbar(ListBox listBox)
        {
            _listBox = listBox;
            this.DoubleBuffered = true;
            // Button, track and thumb are all computed from the current Height, so a resize must
            // repaint everything.
            this.ResizeRedraw = true;
        }

        public int ScrollButtonHeight
        {
            set { _scrollButtonHeight = value; Invalidate(); }
        }

        public int Value
        {
            // Clamps to 0.._maximum, so a value set before ReSizeVerticalScroll has run becomes 0;
            // no event is raised here.
            set { _value = Math.Max(0, Math.Min(_maximum, value)); Invalidate(); }
        }

        /// <summary>
        /// Reads the range from the list's item heights, the same way DropDownPopup sets its VScrollBar.
        /// </summary>
        public void ReSizeVerticalScroll()
        {
            int count = _listBox.Items.Count;
            int clientHeight = _listBox.ClientSize.Height;
            int offset = 0;
            // Walking up from the last item, _maximum becomes the first index whose running height
            // overflows, plus one. Example: ten 20-px items in a 100-px list overflow at i = 4
            // (120 px), so _maximum = 5 and items 5..9 exactly fill the view; when everything fits
            // it stays 0.
            _maximum = 0;
            for (int i = count - 1; i >= 0; --i)
            {
                offset += _listBox.GetItemHeight(i);
                if (offset > clientHeight) { _maximum = i + 1; break; }
            }
            _pageItems = 0;
            offset = 0;
            // Counts whole items that fit from the top: 5 in that example; a first item taller
            // than the list gives 0, which is raised to 1 below.
            for (int i = 0; i < count && (offset += _listBox.GetItemHeight(i)) <= clientHeight; ++i) _pageItems++;
            if (_pageItems < 1) _pageItems = 1;
            // Re-clamps the current value to the new range without raising ValueChanged.
            Value = _value;
        }

        public void SetScrollInitializeValue(int value)
        {
            // Unlike ChangeValue, this reports the clamped value even when it did not change.
            Value = value;
            if (ValueChanged != null) ValueChanged(this, _value);
        }

        private Rectangle TrackRect
        {
            get { return new Rectangle(0, _scrollButtonHeight, Width, Math.Max(0, Height - _scrollButtonHeight * 2)); }
        }

        private Rectangle ThumbRect
        {
            get
            {
                var track = TrackRect;
                // Thumb height is the visible share of the track, with a 20-px floor. Example:
                // Height 200 and 30-px buttons leave a 140-px track; with _pageItems 5 and
                // _maximum 5 the thumb is 70 px, and at value 5 its top sits 70 px down, so its
                // bottom meets the end of the track.
                int height = Math.Max(20, track.Height * _pageItems / (_maximum + _pageItems));
                int top = _maximum == 0 ? 0 : (track.Height - height) * _value / _maximum;
                // Capping at the track height keeps the 20-px floor from pushing the thumb past a
                // short track.
                return new Rectangle(2, track.Top + top, Width - 4, Math.Min(height, track.Height));
            }
        }

        private VerticalScrollDirection HitButton(Point pt)
        {
            if (pt.Y < _scrollButtonHeight) return VerticalScrollDirection.UP;
            if (pt.Y >= Height - _scrollButtonHeight) return VerticalScrollDirection.Down;
            return VerticalScrollDirection.None;
        }

        private void ChangeValue(int value)
        {
            int old = _value;
            Value = value;
            // Only a value that survives clamping and differs from the old one is reported, so
            // pressing an arrow at either end raises nothing.
            if (_value != old && ValueChanged != null) ValueChanged(this, _value);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            var direction = HitButton(e.Location);
            var thumb = ThumbRect;
            // Arrow buttons move by one item; a press on the track beside the thumb moves one page
            // toward the press.
            if (direction == VerticalScrollDirection.UP) ChangeValue(_value - 1);
            else if (direction == VerticalScrollDirection.Down) ChangeValue(_value + 1);
            else if (thumb.Contains(e.Location)) _dragOffset = e.Y - thumb.Top;
            else ChangeValue(e.Y < thumb.Top ? _value - _pageItems : _value + _pageItems);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_dragOffset < 0) return;
            var track = TrackRect;
            int room = track.Height - ThumbRect.Height;
            // Inverts ThumbRect's mapping: with 70 px of room and _maximum 5, a thumb top dragged
            // 42 px into the track gives round(42*5/70) = 3. When the list fits, the thumb fills
            // the track, room is 0 and dragging does nothing.
            if (room > 0) ChangeValue((int)Math.Round((double)(e.Y - _dragOffset - track.Top) * _maximum / room));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _dragOffset = -1;
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            g.Clear(Color.FromArgb(240, 240, 240));
            DrawButton(g, new Rectangle(0, 0, Width, _scrollButtonHeight), true);
            DrawButton(g, new Rectangle(0, Height - _scrollButtonHeight, Width, _scrollButtonHeight), false);
            // The thumb is painted only when the list overflows; the arrow buttons always are.
            if (_maximum > 0)
                using (var brush = new SolidBrush(Color.DarkGray)) g.FillRectangle(brush, ThumbRect);
        }

        private void DrawButton(Graphics g, Rectangle rect, bool up)
        {
            using (var brush = new SolidBrush(Color.Silver)) g.FillRectangle(brush, rect);
            // s is half the triangle's width and also its height, at least 3 px; a 20x30 button
            // gives s = 5.
            int cx = rect.Left + rect.Width / 2, cy = rect.Top + rect.Height / 2, s = Math.Max(3, Math.Min(rect.Width, rect.Height) / 4);
            var points = up
                ? new[] { new Point(cx - s, cy + s / 2), new Point(cx + s, cy + s / 2), new Point(cx, cy - s / 2) }
                : new[] { new Point(cx - s, cy - s / 2), new Point(cx + s, cy - s / 2), new Point(cx, cy + s / 2) };
            g.FillPolygon(Brushes.DimGray, points);
        }
    }
}
