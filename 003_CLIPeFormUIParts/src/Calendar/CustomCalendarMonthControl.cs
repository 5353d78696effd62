/*
 * Shows a 4-by-3 grid of twelve label cells that list month names, single years or ten-year
 * ranges, and reports which cell was picked. The constructor sizes and fonts the cells from the
 * given bounds, but they only become visible once AddControls attaches them. SetMonthCellsText
 * must be called to fill the grid: it sets each cell's Tag, text and text color for the chosen
 * CalendarType, then marks the cell that matches SelectedYear and SelectedMonth. Clicking a cell
 * raises SelectCellEvent with that cell's Tag, and the mouse wheel raises LeftMoveMonth or
 * RightMoveMonth so the owner can change StandardNum and refill the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace CLIP.eForm.UI.Parts.Calendar
{
    /// <summary>
    /// Direction passed to MoveMonth; this control never changes StandardNum itself and leaves the
    /// actual shift to the event handlers.
    /// </summary>
    enum CalendarMoveDirection
    {
        Left,
        Right
    };

    /// <summary>
    /// 컨트롤 타입
    /// </summary>
    enum CalendarType
    {
        /// <summary>
        /// For Daily, GetMonthCellTextColor returns Color.Empty and SetMonthCellText leaves the
        /// cell text untouched.
        /// </summary>
        Daily,   //day 컨트롤 타입
        Month,   //month 컨트롤 타입
        Year,   //year 컨트롤 타입
        YearPeriod,  //yearPeriod 컨트롤 타입
    }

    class CustomCalendarMonthControl : UserControl
    {
        /// <summary>
        /// Twelve cells fill the grid exactly, since maxCellInRow times maxRow is 4 × 3.
        /// </summary>
        private const int maxMonthCellCount = 12;
        private const int maxCellInRow = 4;
        private const int maxRow = 3;
        /// <summary>
        /// Divisor in AutoLabelFontSize, so a fitted font ends up at about 45% of the size that
        /// would just fill the cell.
        /// </summary>
        private const float fontSizeRatio = 2.2f;

        /// <summary>
        /// Built by InitializeMonthCells in row-major order: indexes 0–3 form the top row, 4–7 the
        /// middle row and 8–11 the bottom row.
        /// </summary>
        CustomCalendarLabel[] _monthCells;
        /// <summary>
        /// Set by SetMonthCellsText; later used for selection marking and sent as the type in
        /// SelectCellEvent.
        /// </summary>
        CalendarType _currentCalendarType;

        public delegate void LeftMoveMonthViewEventHandler(
            object sender,
            MouseEventArgs e);

        public delegate void RightMoveMonthViewEventHandler(
            object sender,
            MouseEventArgs e);

        /// <summary>
        /// celltitle receives the clicked cell's Tag: a 1-based month in Month view, a year in Year
        /// view, or a decade's first year in YearPeriod view.
        /// </summary>
        public delegate void SelectedCellEventHandler(
            object sender,
            CalendarType ctype,
            int celltitle);

        public static int OriginalWidth = 215;
        public static int OriginalHeight = 125;

        /// <summary>
        /// backFont 저장
        /// </summary>
        Font _currFont;

        /// <summary>
        /// 기준이 되는 숫자(기준Cell의 숫자)
        /// </summary>
        int _standardNum;

        /// <summary>
        /// Inclusive limits used by SetMonthCellText; a year or decade start outside them gets an
        /// empty cell, which hover and click handlers ignore.
        /// </summary>
        int _minYear;
        int _maxYear;

        /// <summary>
        /// Only read for selection marking; SelectedMonth is 1-based to match the Tags that Month
        /// view assigns.
        /// </summary>
        int _selectedYear;
        int _selectedMonth;

        /// <summary>
        /// In Month view this is the displayed year, compared with SelectedYear; in Year and
        /// YearPeriod views it is the value shown in cell 1, with one step before it in cell 0.
        /// </summary>
        public int StandardNum
        { get { return _standardNum; } set { _standardNum = value; } }

        public int SelectedYear
        { get { return _selectedYear; } set { _selectedYear = value; } }

        public int SelectedMonth
        { get { return _selectedMonth; } set { _selectedMonth = value; } }

        /// <summary>
        /// readonly
        /// 숫자 삽입이나 선택을 위한 event
        /// </summary>
        private event SelectedCellEventHandler _selectCellEvent;

        /// <summary>
        /// Handlers are stored in the private _selectCellEvent, which
        /// CustomCalendarMonthControl_MonthClick raises.
        /// </summary>
        public event SelectedCellEventHandler SelectCellEvent
        {
            add { _selectCellEvent += value; }
            remove { _selectCellEvent -= value; }
        }

        /// <summary>
        /// readonly
        /// 월을 이동할 event
        /// </summary>
        private event LeftMoveMonthViewEventHandler _leftMoveMonth;

        /// <summary>
        /// MoveMonth raises this with a null MouseEventArgs, so handlers must not read e.
        /// </summary>
        public event LeftMoveMonthViewEventHandler LeftMoveMonth
        {
            add { _leftMoveMonth += value; }
            remove { _leftMoveMonth -= value; }
        }

        /// <summary>
        /// readonly
        /// 월을 이동할 event
        /// </summary>
        private event RightMoveMonthViewEventHandler _rightMoveMonth;

        /// <summary>
        /// Also raised with a null MouseEventArgs, here for wheel movement toward the user.
        /// </summary>
        public event RightMoveMonthViewEventHandler RightMoveMonth
        {
            add { _rightMoveMonth += value; }
            remove { _rightMoveMonth -= value; }
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="font"></param>
        /// <param name="bounds"></param>
        public CustomCalendarMonthControl(Font font, int minYear, int maxYear, Rectangle bounds)
        {
            this._currFont = font;
            this._minYear = minYear;
            this._maxYear = maxYear;

            InitializeComponent();
            // Bounds must be set before InitializeMonthCells, because cell width and height are
            // derived from it; this overrides the 400×250 size from InitializeComponent.
            this.Bounds = bounds;
            InitializeMonthCells(_currFont);

            this.MouseWheel += new MouseEventHandler(CustomCalendarMonthControl_MouseWheel);
            Click += new EventHandler(CustomCalendarMonthControl_Click);
            GotFocus += new EventHandler(CustomCalendarMonthControl_GotFocus);
            LostFocus += new EventHandler(CustomCalendarMonthControl_LostFocus);
        }

        /// <summary>
        /// The cells exist from construction but join Controls only here; until then the Click and
        /// focus hit tests find no children.
        /// </summary>
        public void AddControls()
        {
            this.Controls.AddRange(_monthCells);
        }

        #region private Controls..

        /// <summary>
        /// LostFocus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CustomCalendarMonthControl_LostFocus(object sender, EventArgs e)
        {
            // Nothing is forwarded unless the arguments are MouseEventArgs; with a plain EventArgs
            // the handler returns at once.
            MouseEventArgs mouseEventArgs = e as MouseEventArgs;
            if (mouseEventArgs == null)
            {
                return;
            }

            // This control's Location is subtracted from the event position before testing each
            // child's Bounds; the first child containing the point gets the event and the loop
            // stops.
            Point point = new Point(mouseEventArgs.X - this.Location.X, mouseEventArgs.Y - this.Location.Y);
            foreach (Control con in this.Controls)
            {
                if (con.Bounds.Contains(point))
                {
                    InvokeLostFocus(con, e);
                    return;
                }
            }
        }

        /// <summary>
        /// GotFocus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CustomCalendarMonthControl_GotFocus(object sender, EventArgs e)
        {
            MouseEventArgs mouseEventArgs = e as MouseEventArgs;
            if (mouseEventArgs == null)
            {
                return;
            }

            // Same hit test as the LostFocus handler, forwarding GotFocus to the first child under
            // the point.
            Point point = new Point(mouseEventArgs.X - this.Location.X, mouseEventArgs.Y - this.Location.Y);
            foreach (Control con in this.Controls)
            {
                if (con.Bounds.Contains(point))
                {
                    InvokeGotFocus(con, e);
                    return;
                }
            }
        }

        /// <summary>
        /// Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CustomCalendarMonthControl_Click(object sender, EventArgs e)
        {
            MouseEventArgs mouseEventArgs = e as MouseEventArgs;
            if (mouseEventArgs == null)
            {
                return;
            }

            // Same hit test, raising Click on the first matching child, which runs that cell's
            // CustomCalendarMonthControl_MonthClick.
            Point point = new Point(mouseEventArgs.X - this.Location.X, mouseEventArgs.Y - this.Location.Y);
            foreach (Control con in this.Controls)
            {
                if (con.Bounds.Contains(point))
                {
                    InvokeOnClick(con, e);
                    return;
                }
            }
        }

        /// <summary>
        /// 라벨의 폰트크기를 라벨에 맞춰 automation하게 조절하는 함수
        /// </summary>
        /// <param name="label">조절을 원하는 라벨</param>
        /// <returns>바뀐 라벨을 리턴해준다.</returns>
        private Font AutoLabelFontSize(Label label)
        {
            Font newFont = label.Font;
            Graphics g = label.CreateGraphics();
            string tempStr = label.Text;
            // Empty text is swapped for a fixed sample, so the fit is measured against real text.
            if (tempStr.Length <= 0)
            {
                tempStr = "TEST";
            }
            SizeF size = g.MeasureString(tempStr, label.Font);
            g.Dispose();

            float weightPercent;
            float weightPercent_w = label.Width / size.Width;
            float weightPercent_h = label.Height / size.Height;
            // The smaller of the two ratios is kept so the text fits in both directions. Example:
            // a 53×40 cell and text measuring 40×16 give 1.325 and 2.5, so 1.325 is used and a 9pt
            // font becomes 9 × 1.325 / 2.2 ≈ 5.4pt.
            if (weightPercent_w > weightPercent_h)
                weightPercent = weightPercent_h;
            else
                weightPercent = weightPercent_w;

            if (weightPercent > 0)
            {
                // The new font is always Regular, so any bold or italic on the label is dropped.
                newFont = new Font(newFont.Name, newFont.SizeInPoints * weightPercent / fontSizeRatio, FontStyle.Regular);
            }
            else
            {
                // A ratio that is not positive falls back to a tenth of the current size, again
                // divided by fontSizeRatio.
                newFont = new Font(newFont.Name, (newFont.SizeInPoints * 0.1f) / fontSizeRatio, FontStyle.Regular);
            }

            return newFont;
        }

        /// <summary>
        /// MonthCell 생성 및 이벤트 추가
        /// </summary>
        /// <returns></returns>
        private CustomCalendarLabel GetMonthCell(Font font)
        {
            // Each cell starts at 9pt in the given font's family; InitializeMonthCells replaces
            // this once the cell has its final size.
            CustomCalendarLabel monthCell =
                new CustomCalendarLabel()
                {
                    TextAlign = ContentAlignment.MiddleCenter,
                    Font = new Font(font.FontFamily.Name, 9),
                    AutoSize = false,
                    BackColor = System.Drawing.Color.Transparent,
                };

            monthCell.MouseEnter += new EventHandler(CustomCalendarMonthControl_MouseEnter);
            // Focus events share the hover handlers, so keyboard focus highlights a cell the same
            // way the pointer does.
            monthCell.GotFocus += new EventHandler(CustomCalendarMonthControl_MouseEnter);
            monthCell.MouseLeave += new EventHandler(CustomCalendarMonthControl_MouseLeave);
            monthCell.LostFocus += new EventHandler(CustomCalendarMonthControl_MouseLeave);
            monthCell.Click += new EventHandler(CustomCalendarMonthControl_MonthClick);

            return monthCell;
        }

        /// <summary>
        /// Month의 Cells 초기화
        /// 그려주고 font를 잡아주는 역할
        /// </summary>
        /// <param name="font"></param>
        private void InitializeMonthCells(Font font)
        {
            _monthCells = new CustomCalendarLabel[maxMonthCellCount];
            int setX = 0, setY = 0;

            // With the default 215×125 bounds, w = 215 / 4 = 53 and h = 125 / 3 − 1 = 40; integer
            // division leaves the leftover pixels empty at the right and bottom.
            int w = Bounds.Width / maxCellInRow;
            int h = (Bounds.Height / maxRow) - 1;
            for (int i = 0; i < _monthCells.Length; i++) //set monthcell bounds
            {
                _monthCells[i] = GetMonthCell(font);  // month CellLabel 만들기
                if (i > 0)
                {
                    // A new row starts at indexes 4 and 8: x returns to 0 and y advances one cell
                    // height. Every other cell moves one width to the right, so index 5 lands at
                    // (53, 40).
                    if (i >= maxCellInRow && i % maxCellInRow == 0)  // 4로나눴을때 나머지가 0일때
                    {
                        setX = 0;
                        setY += h;
                    }
                    else
                    {
                        setX += w;
                    }
                }
                _monthCells[i].SetBounds(setX, setY, w, h);
                // The font is fitted after SetBounds, because AutoLabelFontSize measures against
                // the cell's final width and height.
                _monthCells[i].Font = AutoLabelFontSize(_monthCells[i]);
            }
        }

        /// <summary>
        /// Month를 이동하는 event 실행
        /// </summary>
        /// <param name="direction">이동할 방향</param>
        private void MoveMonth(CalendarMoveDirection direction)
        {
            if (direction == CalendarMoveDirection.Left)
            {
                if (_leftMoveMonth != null)
                {
                    _leftMoveMonth(this, null);
                }
            }
            else if (direction == CalendarMoveDirection.Right)
            {
                if (_rightMoveMonth != null)
                {
                    _rightMoveMonth(this, null);
                }
            }
        }

        /// <summary>
        /// 마우스 휠의 방향에 따라 Month를 이동
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomCalendarMonthControl_MouseWheel(object sender, MouseEventArgs e)
        {
            // Delta is negative when the wheel turns toward the user; a zero delta counts as Left.
            if (e.Delta < 0)
            {
                MoveMonth(CalendarMoveDirection.Right);
            }
            else
            {
                MoveMonth(CalendarMoveDirection.Left);
            }
        }

        /// <summary>
        /// 선택한 Month의 Cell로 초점과 border변경
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomCalendarMonthControl_MonthClick(object sender, EventArgs e)
        {
            Label monthCell = sender as Label;
            if (monthCell == null)
            {
                return;
            }

            // Empty cells, such as years outside the min/max range, cannot be selected.
            if (monthCell.Text == "")
            {
                return;
            }

            // Resets the first child found with the SelectedColor background and stops there.
            foreach (Label lb in this.Controls) // 선택된 라벨을 일반라벨로 바꿔줌
            {
                if (lb.BackColor == CustomCalendarColor.SelectedColor)
                {
                    lb.BackColor = System.Drawing.Color.Transparent;
                    lb.ForeColor = CustomCalendarColor.TextColor;
                    break;
                }
            }

            monthCell.BackColor = CustomCalendarColor.SelectedColor;

            if (_selectCellEvent != null) // 새로운 focus를 만들어줌
            {
                // Unboxing Tag as int requires SetMonthCellsText to have tagged the cells already.
                _selectCellEvent(
                    this,
                    _currentCalendarType,
                    (int)monthCell.Tag);
            }
        }

        /// <summary>
        /// 선택가능한 셀의 경우 하이라이트에 따라 배경색을 갱신한다
        /// 선택불가능한 셀의 경우 해당하지 않는다
        /// </summary>
        /// <param name="currLabel">선택여부를 판단할 레이블</param>
        /// <param name="highlight">하이라이트 여부</param>
        private void SetHighlightColor(Label currLabel, bool highlight)
        {
            if (highlight)
            {
                currLabel.BackColor = CustomCalendarColor.SelectedColor;
                // Cells in DisableColor, the edge cells of the Year and YearPeriod views, keep
                // their text color; only their background changes.
                if (currLabel.ForeColor != CustomCalendarColor.DisableColor)
                {
                    currLabel.ForeColor = CustomCalendarColor.HighlightColor;
                }
            }
            else
            {
                currLabel.BackColor = System.Drawing.Color.Transparent;
                if (currLabel.ForeColor != CustomCalendarColor.DisableColor)
                {
                    currLabel.ForeColor = CustomCalendarColor.TextColor;
                }
            }
        }

        /// <summary>
        /// 마우스가 벗어날 때 셀 배경색과 글자 색을 갱신
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomCalendarMonthControl_MouseLeave(object sender, EventArgs e)
        {
            Label monthCell = sender as Label;
            if (monthCell == null)
            {
                return;
            }

            // Bordered cells are the ones SetCellSelectedBackColor marked as matching the selected
            // date, so leaving them never clears their mark; empty cells are skipped.
            if (monthCell.Text != "" && monthCell.BorderStyle == System.Windows.Forms.BorderStyle.None)
            {
                SetHighlightColor(monthCell, false);
            }
        }

        /// <summary>
        /// 마우스가 들어올 때 셀 배경색과 글자 색을 갱신
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomCalendarMonthControl_MouseEnter(object sender, EventArgs e)
        {
            Label monthCell = sender as Label;
            if (monthCell == null)
            {
                return;
            }

            // Same filter as the leave handler: only non-empty, unbordered cells get the hover
            // colors.
            if (monthCell.Text != "" && monthCell.BorderStyle == System.Windows.Forms.BorderStyle.None)
            {
                SetHighlightColor(monthCell, true);
            }
        }

        /// <summary>
        /// 선택한 도큐먼트의 date가 해당 셀에 맞는지 체크하여 맞는 경우 배경색을 변경한다.
        /// </summary>
        /// <param name="calendarType">현재 보여지는 cell type</param>
        /// <param name="cell">색!</param>
        private void SetCellSelectedBackColor(CalendarType calendarType, Label cell)
        {


            // Read after SetMonthCellText has rewritten the Tag, so in Month view this is the
            // 1-based month and otherwise a year.
            int row = (int)cell.Tag;
            bool isSelected = false;


            if (calendarType == CalendarType.Month)
            {
                // Matches only when the displayed year is the selected one. Example: StandardNum
                // 2024, SelectedYear 2024 and SelectedMonth 3 mark the cell tagged 3, the third
                // month name.
                if (_standardNum == _selectedYear && row == _selectedMonth)
                {
                    isSelected = true;
                }
            }
            else if (calendarType == CalendarType.Year)
            {
                if (row == _selectedYear)
                {
                    isSelected = true;
                }
            }
            else if (calendarType == CalendarType.YearPeriod)
            {
                // A decade cell tagged 2020 covers 2020–2029, so SelectedYear 2025 marks it.
                if (row <= _selectedYear && row + 9 >= _selectedYear)
                {
                    isSelected = true;
                }
            }

            // Unmatched cells are left as they are; SetCellsSelectedBackColor clears every cell
            // before calling this.
            if (isSelected)
            {
                cell.BackColor = CustomCalendarColor.SelectedColor;
                cell.BorderStyle = BorderStyle.FixedSingle;
            }
        }

        /// <summary>
        /// 모든 cell의 글자 색상, 배경색상, 테두리 및 선택된 경우의 배경색 설정
        /// </summary>
        private void SetCellsSelectedBackColor()
        {
            foreach (Label cell in _monthCells)
            {
                // Every cell is reset first, so a mark from the previous fill does not carry over.
                cell.BackColor = System.Drawing.Color.Transparent;
                cell.BorderStyle = System.Windows.Forms.BorderStyle.None;

                if (cell.Text == "")
                {
                    continue;
                }

                SetCellSelectedBackColor(_currentCalendarType, cell);
            }
        }

        #endregion

        #region private methods..

        /// <summary>
        /// monthCell의 글자 색을 return해주는 함수
        /// </summary>
        /// <param name="calendarType">calendarType의 타입 Month,Year,YearPeriod 들이 있다.</param>
        /// <param name="index">_monthCells의 index</param>
        /// <returns></returns>
        private Color GetMonthCellTextColor(CalendarType calendarType, int index)
        {
            Color newColor = Color.Empty;
            if (calendarType == CalendarType.Daily)
            {
                return newColor;
            }

            if (calendarType == CalendarType.Month)
            {
                newColor = CustomCalendarColor.TextColor;
            }
            else
            {
                // In Year and YearPeriod views the first and last cells show the step just outside
                // the main span, one year or one decade on each side, and are drawn in
                // DisableColor.
                if (index == 0 || index == _monthCells.Length - 1)
                {
                    newColor = CustomCalendarColor.DisableColor;
                }
                else
                {
                    newColor = CustomCalendarColor.TextColor;
                }
            }
            return newColor;
        }

        private int GetMinYear(CalendarType calendarType, int year)
        {
            int minYear = 0;
            if (calendarType == CalendarType.YearPeriod)
            {
                // For decades the lower limit is relaxed to the decade that contains _minYear.
                // Example: _minYear 1905 gives 1905 − 5 = 1900, so the 1900 cell stays filled
                // while 1890, still below 1905, is blanked.
                if (year == _minYear - (_minYear % 10))
                {
                    minYear = year;
                }
                else
                {
                    minYear = _minYear;
                }
            }
            else
            {
                minYear = _minYear;
            }

            return minYear;
        }

        private int GetMaxYear(CalendarType calendarType, int year)
        {
            // The same upper limit applies in every view, so a decade cell is kept while its start
            // year is at most _maxYear, even if its end passes it.
            return _maxYear;
        }

        private string GetCellText(CalendarType calendarType, int year)
        {
            // Only Year and YearPeriod produce text here; month names are set in SetMonthCellText.
            string yearText = "";
            if (calendarType == CalendarType.Year)
            {
                yearText = string.Format("{0}", year);
            }
            else if (calendarType == CalendarType.YearPeriod)
            {
                // Decade text spans two lines: 2020 gives "2020 -" and then "2029" on the next
                // line.
                yearText = string.Format("{0} -\r\n{1}", year, year + 9);
            }

            return yearText;
        }

        /// <summary>
        /// MonthCell의 text를 설정해주는데 사용하는 함수
        /// </summary>
        /// <param name="calendarType">calendarType의 타입 Month,Year,YearPeriod 들이 있다.</param>
        /// <param name="cell"></param>
        /// <param name="startNum">setCell을 시작할 숫자</param>
        private void SetMonthCellText(
            CalendarType calendarType,
            Label cell,
            ref int startNum)
        {
            if (calendarType == CalendarType.Daily)
            {
                return;
            }

            if (calendarType == CalendarType.Month)
            {
                DateTimeFormatInfo dtfi = CultureInfo.CurrentCulture.DateTimeFormat;
                // Relies on Tag holding the cell index set just before by SetMonthCellsText;
                // indexes 0–11 pick the current culture's month names, and the Tag then becomes
                // the 1-based month.
                cell.Text = dtfi.MonthNames[(int)cell.Tag];
                cell.Tag = (int)cell.Tag + 1;
            }
            else
            {
                int minYear = GetMinYear(calendarType, startNum);
                int maxYear = GetMaxYear(calendarType, startNum);

                // Out-of-range cells are blanked but still tagged and still advance startNum, so
                // the remaining cells keep their places.
                if (startNum < minYear || startNum > maxYear)
                {
                    cell.Text = "";
                }
                else
                {
                    cell.Text = GetCellText(calendarType, startNum);
                }

                cell.Tag = startNum;

                // startNum is passed by ref so the caller's loop sees each step: +1 per cell for
                // Year, +10 for YearPeriod, unchanged for Month.
                if (calendarType == CalendarType.Year)
                {
                    startNum++;
                }
                else if (calendarType == CalendarType.YearPeriod)
                {
                    startNum += 10;
                }
            }
        }

        /// <summary>
        /// CellText들을 calendarType에 맞게 설정
        /// </summary>
        /// <param name="calendarType">해당 타입</param>
        public void SetMonthCellsText(CalendarType calendarType)
        {
            _currentCalendarType = calendarType;
            int startNum = _standardNum;

            // Stepping back once puts the value before StandardNum in cell 0. Example: Year view
            // with StandardNum 2020 shows 2019 through 2030; YearPeriod with StandardNum 2020
            // shows decades from 2010 through 2120.
            if (calendarType == CalendarType.Year)
            {
                startNum -= 1;
            }
            else if (calendarType == CalendarType.YearPeriod)
            {
                startNum -= 10;
            }

            int index = 0;

            foreach (Label cell in _monthCells)
            {
                // Tag is reset to the index on every fill, because the previous fill turned it
                // into a month number or a year.
                cell.Tag = index;
                cell.ForeColor = GetMonthCellTextColor(calendarType, index);
                SetMonthCellText(calendarType, cell, ref startNum);
                index++;
            }
            // Marking runs last because it depends on the final texts and Tags.
            SetCellsSelectedBackColor();
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CustomCalendarMonthControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.DoubleBuffered = true;
            this.Name = "CustomCalendarMonthControl";
            this.Size = new System.Drawing.Size(400, 250);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
