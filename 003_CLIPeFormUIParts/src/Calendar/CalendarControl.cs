/*
 * Draws a one-month calendar as a user control. A row of seven weekday labels sits above a
 * separator line, with 42 day labels below it in six rows of seven. The layout is defined in a
 * 215×125 base and scaled to the bounds passed to the constructor. SetDayCells fills the grid with
 * the last days of the previous month, the month itself and the first days of the next, and tags
 * each label with a positive day number for the shown month and a negative one otherwise. Clicks,
 * the mouse wheel and tablet input only raise SelectDayCell, LeftMoveMonth and RightMoveMonth; the
 * grid changes only when SetDayCells or SetStartDayOfWeek is called. The labels appear only after
 * AddControls is called, and CustomCalendarLabel passes pen and touch input to its parent, which
 * re-dispatches it to the child under the point.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;

namespace CLIP.eForm.UI.Parts.Calendar
{
    /// <summary>
    /// Each day label's Tag holds an int day number, negative for days outside
    /// _currentYear/_currentMonth. Its Name holds todayNameTag while it is painted as today.
    /// </summary>
    class CustomCalendarDailyControl : UserControl
    {
        #region Calendar parts

        public delegate void SelectDayCellEventHandler(object sender, DateTime date);

        /// <summary>
        /// Raised by a click on a cell of the shown month, with a midnight date built from
        /// _currentYear, _currentMonth and the cell text.
        /// </summary>
        private event SelectDayCellEventHandler _selectDayCell;
        public event SelectDayCellEventHandler SelectDayCell
        {
            add { _selectDayCell += value; }
            remove { _selectDayCell -= value; }
        }

        #region Constant variable

        /// <summary>
        /// Six rows of seven cover any month: at most 7 leading days plus 31 days leave at least 4
        /// cells for the next month.
        /// </summary>
        private const int maxDayCount = 42;
        private const int maxCellInRow = 7;
        private const int maxWeekRow = 6;
        /// <summary>
        /// Divisor applied after fitting in AutoLabelFontSize, so the font ends at 1/1.2 of the
        /// best-fit size.
        /// </summary>
        private const float fontSizeRatio = 1.2f;
        /// <summary>
        /// Stored in a day label's Name to mark today's cell. The hover handlers and SeleteDayCell
        /// skip such cells, so the today color stays.
        /// </summary>
        private const string todayNameTag = "Today";

        #endregion

        private CustomCalendarLabel[] _dayOfWeekCells;
        private CustomCalendarLabel[] _dayCells;

        private DayOfWeek _startDayOfWeek;

        /// <summary>
        /// Base size in which header and separator positions are defined. GetResizeRectangle scales
        /// by bounds width/originalWidth and height/originalHeight, so changing these resizes every
        /// cell.
        /// </summary>
        public static int originalWidth = 215;
        public static int originalHeight = 125;

        private Font _currFont;

        private int _currentYear;
        private int _currentMonth;

        private System.ComponentModel.IContainer components;

        #region App Only

        private bool _showToday = true;
        /// <summary>
        /// new DateTime(1, 1, 1) means no selection; SeleteDayCell and SetSelectedCellBackground
        /// return early on it.
        /// </summary>
        private DateTime _seletedDate = new DateTime(1, 1, 1);

        #endregion

        #region Properties

        public bool ShowToday
        {
            get { return _showToday; }
            set { _showToday = value; }
        }

        /// <summary>
        /// These setters, like ShowToday's, only store the value. The grid is rebuilt only by
        /// SetDayCells, which overwrites both fields with its own arguments.
        /// </summary>
        public int CurrentYear
        {
            set { _currentYear = value; }
            get { return _currentYear; }
        }

        public int CurrentMonth
        {
            set { _currentMonth = value; }
            get { return _currentMonth; }
        }

        public DateTime SelectedDate
        {
            set { _seletedDate = value; }
            get { return _seletedDate; }
        }

        #endregion

        /// <summary>
        /// Order matters: InitializeComponent creates dailyLine, which ResizeControl and
        /// InitializeDayCells read. The header labels must exist and be scaled before
        /// InitializeDayCells copies their positions and size. The labels are not yet in Controls
        /// until AddControls is called.
        /// </summary>
        public CustomCalendarDailyControl(Font font, int year, int month, Rectangle bounds)
        {
            _currFont = font;
            _currentYear = year;
            _currentMonth = month;

            InitializeComponent();
            InitializeControlSetting();

            this.Bounds = bounds;
            ResizeControl(bounds);

            InitializeDayCells();

            // _startDayOfWeek still holds its default, Sunday, so the grid starts on Sunday until
            // SetStartDayOfWeek is called with another day.
            SetStartDayOfWeek(_startDayOfWeek);

            MouseWheel += new MouseEventHandler(CustomCalendarDailyControl_MouseWheel);
            Click += new EventHandler(CustomCalendarDailyControl_Click);
            GotFocus += new EventHandler(CustomCalendarDailyControl_GotFocus);
            LostFocus += new EventHandler(CustomCalendarDailyControl_LostFocus);
        }


        #region Callen edit

        /// <summary>
        /// These three handlers act only when the args are MouseEventArgs, which happens when a
        /// CustomCalendarLabel in tablet mode forwards input here. Subtracting this.Location turns
        /// the point back into control coordinates. The first child whose bounds contain it, in
        /// Controls order with dailyLine first, gets the event.
        /// </summary>
        void CustomCalendarDailyControl_LostFocus(object sender, EventArgs e)
        {
            MouseEventArgs ev = e as MouseEventArgs;

            if (ev == null) return;

            Point LocPoint = new Point(ev.X - this.Location.X, ev.Y - this.Location.Y);

            foreach (Control item in this.Controls)
            {
                if (item.Bounds.Contains(LocPoint))
                {
                    this.InvokeLostFocus(item, e);
                    break;
                }
            }
        }

        /// <summary>
        /// Raising GotFocus on a cell runs its hover handler, so a pen press highlights the cell as
        /// MouseEnter would.
        /// </summary>
        void CustomCalendarDailyControl_GotFocus(object sender, EventArgs e)
        {
            MouseEventArgs ev = e as MouseEventArgs;

            if (ev == null) return;

            Point LocPoint2 = new Point(ev.X - this.Location.X, ev.Y - this.Location.Y);

            foreach (Control item2 in this.Controls)
            {
                if (item2.Bounds.Contains(LocPoint2))
                {
                    this.InvokeGotFocus(item2, e);
                    break;
                }
            }
        }

        /// <summary>
        /// The forwarded click raises the cell's Click, reaching
        /// CustomCalendarDailyControCell_Click as a mouse click would.
        /// </summary>
        void CustomCalendarDailyControl_Click(object sender, EventArgs e)
        {
            MouseEventArgs ev = e as MouseEventArgs;

            if (ev == null) return;

            Point LocPoint = new Point(ev.X - this.Location.X, ev.Y - this.Location.Y);

            foreach (Control item in this.Controls)
            {
                if (item.Bounds.Contains(LocPoint))
                {
                    this.InvokeOnClick(item, e);
                    break;
                }
            }
        }

        #endregion

        /// <summary>
        /// Header labels are scaled against standardRect and dailyLine against this.Bounds; the two
        /// are equal when the constructor calls this right after setting Bounds. Day cells are not
        /// touched here, since InitializeDayCells derives them from the scaled headers afterwards.
        /// </summary>
        private void ResizeControl(Rectangle standardRect)
        {
            foreach (Label item in _dayOfWeekCells)
            {
                item.Bounds = GetResizeRectangle(item.Bounds, standardRect);

                item.Font = AutoLabelFontSize(item);
            }

            dailyLine.Bounds = GetResizeRectangle(dailyLine.Bounds, this.Bounds);

        }

        /// <summary>
        /// Example: bounds 430×250 give factors 2 and 2, so a header at (31,5,30,18) becomes
        /// (62,10,60,36). Fractions are truncated.
        /// </summary>
        private Rectangle GetResizeRectangle(Rectangle originalRect, Rectangle standardRect)
        {
            int dmyWidht = standardRect.Width;
            int dmyHeight = standardRect.Height;

            float resizeWidth = (float)dmyWidht / (float)originalWidth;
            float resizeHeight = (float)dmyHeight / (float)originalHeight;

            int pointX = (int)(originalRect.X * resizeWidth);
            int pointY = (int)(originalRect.Y * resizeHeight);

            int rectWidth = (int)(originalRect.Width * resizeWidth);
            int rectHeight = (int)(originalRect.Height * resizeHeight);

            return new Rectangle(pointX, pointY, rectWidth, rectHeight);
        }

        /// <summary>
        /// Takes the smaller of the width and height ratios so the text fits both ways, then
        /// divides by fontSizeRatio; the style is always Regular. Example: a 60×36 label whose text
        /// measures 30×18 at 9pt gives rate 2, so 9×2/1.2 = 15pt.
        /// </summary>
        private Font AutoLabelFontSize(Label label)
        {
            Font dmyFont = label.Font;

            Graphics g = label.CreateGraphics();

            string dmyString = label.Text;
            // Headers and day cells have no text yet when this runs from ResizeControl and
            // InitializeDayCells, so their fit is based on "TEST".
            if (dmyString.Length <= 0) dmyString = "TEST";

            SizeF dmyStringSize = g.MeasureString(dmyString, label.Font);

            g.Dispose();

            float dmyRate;

            float widthRate = label.Width / dmyStringSize.Width;
            float heightRate = label.Height / dmyStringSize.Height;

            if (widthRate > heightRate)
                dmyRate = heightRate;
            else
                dmyRate = widthRate;

            // A zero-width label gives rate 0, and Font's constructor rejects a zero size; 0.1 of
            // the current size keeps it positive.
            if (dmyRate > 0)
                dmyFont = new Font(dmyFont.Name, (dmyFont.SizeInPoints * dmyRate) / fontSizeRatio, FontStyle.Regular);
            else
                dmyFont = new Font(dmyFont.Name, (dmyFont.SizeInPoints * 0.1f) / fontSizeRatio, FontStyle.Regular);

            return dmyFont;
        }

        /// <summary>
        /// Seven 30×18 labels at y 5, each 31 px right of the previous: x = 0, 31, … 186, spanning
        /// the 215 px base width. Their text and Tag come later from SetStartDayOfWeek.
        /// </summary>
        private void InitializeControlSetting()
        {
            _dayOfWeekCells = new CustomCalendarLabel[maxCellInRow];

            int widthPoint = 0;
            for (int count = 0; count < maxCellInRow; count++)
            {
                _dayOfWeekCells[count] = new CustomCalendarLabel();

                _dayOfWeekCells[count].Font = _currFont;
                _dayOfWeekCells[count].Size = new Size(30, 18);
                _dayOfWeekCells[count].BackColor = Color.Transparent;
                _dayOfWeekCells[count].TextAlign = ContentAlignment.MiddleCenter;
                _dayOfWeekCells[count].Location = new Point(widthPoint, 5);

                widthPoint += _dayOfWeekCells[count].Width + 1;
            }
        }

        /// <summary>
        /// Rows start 2 px below the separator. Each cell is as wide as a header and 2 px shorter,
        /// and takes its X from the header above, so columns line up. Counts 7, 14, … start a new
        /// row. The Text set here is a placeholder that SetDayCells overwrites.
        /// </summary>
        private void InitializeDayCells()
        {
            _dayCells = new CustomCalendarLabel[maxDayCount];

            int lineHeight = dailyLine.Bounds.Y;

            int cellPointX = _dayOfWeekCells[0].Bounds.X;
            int cellPointY = lineHeight + 2;

            int cellWidth = _dayOfWeekCells[0].Bounds.Width;
            int cellHeight = _dayOfWeekCells[0].Bounds.Height - 2;

            for (int count = 0; count < _dayCells.Length; count++)
            {
                _dayCells[count] = GetDayCell();

                if (count > 0)
                {
                    if (count > 0 && count >= maxCellInRow && count % maxCellInRow == 0)
                    {
                        cellPointX = _dayOfWeekCells[0].Bounds.X;
                        cellPointY += cellHeight;
                    }
                    else
                    {
                        cellPointX = _dayOfWeekCells[count % maxCellInRow].Bounds.X;
                    }
                }

                _dayCells[count].SetBounds(cellPointX, cellPointY, cellWidth, cellHeight);

                _dayCells[count].Font = AutoLabelFontSize(_dayCells[count]);
                _dayCells[count].Text = count.ToString();
            }
        }

        /// <summary>
        /// The hover handlers are wired to both mouse and focus events so that tablet forwarding
        /// through InvokeGotFocus/InvokeLostFocus gives the same highlight. The 9pt font is
        /// replaced in InitializeDayCells.
        /// </summary>
        private CustomCalendarLabel GetDayCell()
        {
            CustomCalendarLabel cell = new CustomCalendarLabel();

            cell.BackColor = Color.Transparent;
            cell.TextAlign = ContentAlignment.MiddleCenter;
            cell.Font = new Font(_dayOfWeekCells[0].Font.FontFamily.Name, 9f);
            cell.MouseEnter += new EventHandler(CustomCalendarDailyControl_MouseEnter);
            cell.GotFocus += new EventHandler(CustomCalendarDailyControl_MouseEnter);
            cell.MouseLeave += new EventHandler(CustomCalendarDailyControl_MouseLeave);
            cell.LostFocus += new EventHandler(CustomCalendarDailyControl_MouseLeave);
            cell.Click += new EventHandler(CustomCalendarDailyControCell_Click);
            cell.AutoSize = false;

            return cell;
        }

        public void AddControls()
        {
            Controls.AddRange(_dayOfWeekCells);
            Controls.AddRange(_dayCells);
        }

        #region Set calendar daily control text

        /// <summary>
        /// The postfix ++ advances _startDayOfWeek itself, so after the loop it holds the start
        /// plus seven (Monday: 1..7). Tags are reduced mod 7 (1..6, 0), and GetDayOfWeekString maps
        /// 7 back to Sunday. GetCalendarDayIndex reads the Tags, not the field.
        /// </summary>
        public void SetStartDayOfWeek(DayOfWeek startDayOfWeek)
        {
            _startDayOfWeek = startDayOfWeek;

            foreach (CustomCalendarLabel item in _dayOfWeekCells)
            {
                item.Text = GetDayOfWeekString((int)_startDayOfWeek);
                item.Tag = ((int)_startDayOfWeek++) % 7;
            }

            SetDayCells(_currentYear, _currentMonth);
        }

        /// <summary>
        /// Returns the previous month's day number for the first cell. Example with a Sunday start:
        /// March 2024 begins on Friday, index 5, and February has 29 days, giving 25 (Feb 25–29,
        /// then March 1). If the month starts in the first column, a full week is shown: September
        /// 2024 gives 31-7+1 = 25, so Aug 25–31.
        /// </summary>
        private int GetCalendarDayIndex(int year, int month)
        {
            int index = 0;

            DateTime dt = new DateTime(year, month, 1);
            DayOfWeek day = dt.DayOfWeek;

            foreach (CustomCalendarLabel cell in _dayOfWeekCells)
            {
                if ((int)cell.Tag == (int)day)
                    break;

                index++;
            }

            int currentMonthDayCount = GetDayInPreMonth(year, month);
            int retValue = 0;

            if (index == 0)
                retValue = currentMonthDayCount - 7 + 1;
            else
                retValue = currentMonthDayCount - index + 1;

            return retValue;
        }

        private int GetDayInMonth(int year, int month)
        {
            return DateTime.DaysInMonth(year, month);
        }

        /// <summary>
        /// January wraps to December of the previous year. For January of year 1 this gives year 0,
        /// which DaysInMonth rejects with ArgumentOutOfRangeException.
        /// </summary>
        private int GetDayInPreMonth(int year, int month)
        {
            int currentYear = year;
            int currentMonth = month;

            currentMonth--;

            if (currentMonth == 0)
            {
                currentMonth = 12;
                currentYear--;
            }

            return DateTime.DaysInMonth(currentYear, currentMonth);
        }

        /// <summary>
        /// Called only for cells of the shown month, so the text parses to a valid day.
        /// </summary>
        private void ShowTodayCell(Label dayCell)
        {
            if (!_showToday)
                return;

            if (new DateTime(_currentYear, _currentMonth, int.Parse(dayCell.Text)) == DateTime.Today)
            {
                dayCell.BackColor = CustomCalendarColor.TodayColor;
                dayCell.Name = todayNameTag;
            }
        }

        /// <summary>
        /// Colors the cell just filled using dayType as it was. Since dayIndex has already
        /// advanced, it then wraps: past the previous month's last day to 1 with type 1, and past
        /// the shown month's last day to 1 with type -1. The next month never reaches 14 days, so
        /// the previous-month check does not trip again.
        /// </summary>
        private void SetDayTypeCell(int year, int month, ref int dayType, ref int dayIndex, Label dayCell)
        {
            int currentMonthDayCount = GetDayInMonth(year, month);
            int preMonthDayCount = GetDayInPreMonth(year, month);

            if (dayType == -1)
            {
                dayCell.ForeColor = CustomCalendarColor.DisableColor;

                if (dayIndex > preMonthDayCount)
                {
                    dayIndex = 1;
                    dayType = 1;
                }
            }
            else
            {
                dayCell.ForeColor = CustomCalendarColor.TextColor;

                if (dayIndex > currentMonthDayCount)
                {
                    dayIndex = 1;
                    dayType = -1;
                }

                ShowTodayCell(dayCell);
            }
        }

        /// <summary>
        /// Tag = dayIndex × dayType, so in a March grid Feb 27 gets -27, March 5 gets 5 and April 2
        /// gets -2. Each cell is reset first so today and selection marks from the last month do
        /// not carry over.
        /// </summary>
        public void SetDayCells(int year, int month)
        {
            _currentYear = year;
            _currentMonth = month;

            int dayIndex = GetCalendarDayIndex(year, month);

            int dayType = -1;

            foreach (Label dayCell in _dayCells)
            {
                dayCell.BorderStyle = BorderStyle.None;
                dayCell.BackColor = Color.Transparent;
                dayCell.Name = string.Empty;

                dayCell.Text = dayIndex.ToString();
                dayCell.Tag = dayIndex * dayType;

                dayIndex++;

                SetDayTypeCell(year, month, ref dayType, ref dayIndex, dayCell);
            }

            //Color selectedCell for app
            SeleteDayCell(_seletedDate);
        }

        /// <summary>
        /// Maps 7–13 down to 0–6 (7 becomes Sunday) and uses the current culture's shortest day
        /// names.
        /// </summary>
        private string GetDayOfWeekString(int dayOfWeek)
        {
            if (dayOfWeek > 6)
            {
                dayOfWeek -= 6;
                dayOfWeek--;
            }

            return DateTimeFormatInfo.CurrentInfo.GetShortestDayName((DayOfWeek)dayOfWeek);
        }

        #endregion

        #region Calendar daily control on handler

        //Move month event

        public delegate void LeftMoveMonthViewEventHandler(object sender, MouseEventArgs e);
        public delegate void RightMoveMonthViewEventHandler(object sender, MouseEventArgs e);

        private event LeftMoveMonthViewEventHandler _leftMoveMonth;
        public event LeftMoveMonthViewEventHandler LeftMoveMonth
        {
            add { _leftMoveMonth += value; }
            remove { _leftMoveMonth -= value; }
        }

        private event RightMoveMonthViewEventHandler _rightMoveMonth;
        public event RightMoveMonthViewEventHandler RightMoveMonth
        {
            add { _rightMoveMonth += value; }
            remove { _rightMoveMonth -= value; }
        }

        /// <summary>
        /// A negative Delta (wheel down) asks for the next month; zero or positive asks for the
        /// previous one.
        /// </summary>
        void CustomCalendarDailyControl_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta < 0)
                MoveMonth(CalendarMoveDirection.Right);
            else
                MoveMonth(CalendarMoveDirection.Left);
        }

        /// <summary>
        /// Only raises the event, with null args, so subscribers must not read e. Nothing here
        /// changes the shown month.
        /// </summary>
        private void MoveMonth(CalendarMoveDirection direction)
        {
            if (direction == CalendarMoveDirection.Left)
            {
                if (_leftMoveMonth != null)
                    _leftMoveMonth(this, null);
            }
            else if (direction == CalendarMoveDirection.Right)
            {
                if (_rightMoveMonth != null)
                    _rightMoveMonth(this, null);
            }
        }

        #endregion

        /// <summary>
        /// A negative tag means a cell outside the shown month. Leading days are at least 22
        /// (28-7+1) and trailing days at most 13, so above 15 means the previous month. A click on
        /// a shown-month day raises SelectDayCell without storing the selection; SelectedDateCell
        /// stores it.
        /// </summary>
        void CustomCalendarDailyControCell_Click(object sender, EventArgs e)
        {
            Label dayCell = sender as Label;

            if (dayCell == null)
                return;

            int textVal = (int)dayCell.Tag;

            if (textVal < 0)
            {
                textVal = textVal * -1;

                if (textVal > 15)
                    MoveMonth(CalendarMoveDirection.Left);
                else
                    MoveMonth(CalendarMoveDirection.Right);
            }
            else
            {
                if (_selectDayCell != null)
                    _selectDayCell(this, new DateTime(_currentYear, _currentMonth, int.Parse(dayCell.Text)));
            }
        }

        #region Daily cell event

        #region UI/UX calendar daily cell control

        /// <summary>
        /// Only shown-month cells that are not today are repainted. A selected date in another
        /// month matches none of them, so all are cleared.
        /// </summary>
        private void SeleteDayCell(DateTime selectedDate)
        {
            if (selectedDate == new DateTime(1, 1, 1))
                return;

            foreach (Label cell in _dayCells)
            {
                if (cell.Name != todayNameTag && (int)cell.Tag > 0)
                    SetSelectedCellBackground(selectedDate, new DateTime(_currentYear, _currentMonth, int.Parse(cell.Text)), cell);
            }
        }

        /// <summary>
        /// Its signature matches SelectDayCellEventHandler, so it can be subscribed to a
        /// SelectDayCell event.
        /// </summary>
        public void SelectedDateCell(object sender, DateTime date)
        {
            _seletedDate = date;
            SeleteDayCell(_seletedDate);
        }

        /// <summary>
        /// Restores TextColor because hover leaves HighlightColor, then compares only the date
        /// parts, ignoring time.
        /// </summary>
        private void SetSelectedCellBackground(DateTime selectedDate, DateTime currDate, Label cell)
        {
            cell.ForeColor = CustomCalendarColor.TextColor;
            cell.BackColor = Color.Transparent;

            if (selectedDate == new DateTime(1, 1, 1))
                return;

            if (new DateTime(selectedDate.Year, selectedDate.Month, selectedDate.Day) == new DateTime(currDate.Year, currDate.Month, currDate.Day))
                cell.BackColor = CustomCalendarColor.SelectedColor;
        }

        /// <summary>
        /// Wired to MouseLeave and LostFocus of each cell. It undoes MouseEnter: shown-month cells
        /// get their selection state back, and others their disabled color.
        /// </summary>
        void CustomCalendarDailyControl_MouseLeave(object sender, EventArgs e)
        {
            Label cell = sender as Label;

            if (cell == null) return;

            if (cell.Name == todayNameTag) return;

            cell.BackColor = Color.Transparent;

            if ((int)cell.Tag > 0)
            {
                SetSelectedCellBackground(_seletedDate, new DateTime(_currentYear, _currentMonth, int.Parse(cell.Text)), cell);
            }
            else
            {
                cell.ForeColor = CustomCalendarColor.DisableColor;
            }
        }

        /// <summary>
        /// Wired to MouseEnter and GotFocus. The hover background is SelectedColor for every cell
        /// but today, including cells outside the month.
        /// </summary>
        void CustomCalendarDailyControl_MouseEnter(object sender, EventArgs e)
        {
            Label cell = sender as Label;

            if (cell == null) return;
            if (cell.Name == todayNameTag) return;

            cell.BackColor = CustomCalendarColor.SelectedColor;

            if ((int)cell.Tag > 0)
            {
                cell.ForeColor = CustomCalendarColor.HighlightColor;
            }
            else
            {
                cell.ForeColor = CustomCalendarColor.DisableColor;
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Separator whose top edge, after scaling, sets where the first day row starts.
        /// </summary>
        private PictureBox dailyLine;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer size is replaced when the constructor sets Bounds, and the separator's
        /// (15,53) 385×2 is then scaled by ResizeControl.
        /// </summary>
        private void InitializeComponent()
        {
            this.dailyLine = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dailyLine)).BeginInit();
            this.SuspendLayout();
            // 
            // dailyLine
            // 
            this.dailyLine.BackColor = System.Drawing.Color.Gainsboro;
            this.dailyLine.Location = new System.Drawing.Point(15, 53);
            this.dailyLine.Name = "dailyLine";
            this.dailyLine.Size = new System.Drawing.Size(385, 2);
            this.dailyLine.TabIndex = 16;
            this.dailyLine.TabStop = false;
            // 
            // CustomCalendarDailyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.dailyLine);
            this.DoubleBuffered = true;
            this.Name = "CustomCalendarDailyControl";
            this.Size = new System.Drawing.Size(400, 250);
            ((System.ComponentModel.ISupportInitialize)(this.dailyLine)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }

    /// <summary>
    /// Label that detects pen and touch messages through TabpointUtility. Once it has seen one, it
    /// relays its own mouse presses and releases to the parent as GotFocus, LostFocus and Click.
    /// </summary>
    class CustomCalendarLabel : Label
    {
        #region Tablet Mode
        bool _tabletMode = false;

        public bool TabletMode
        {
            get { return _tabletMode; }
            set { _tabletMode = value; }
        }

        /// <summary>
        /// Any of the four tablet messages is passed to TabpointUtility and turns tablet mode on;
        /// only the TabletMode setter turns it off. Every message still reaches base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case TabpointUtility.TABPOINT_MSG_TABLET_MOVE:
                case TabpointUtility.TABPOINT_MSG_TABLET_MOVE2:
                    TabpointUtility.ProcTabpointPenTab(m.WParam, m.LParam, this);
                    _tabletMode = true;
                    break;
                case TabpointUtility.TABPOINT_MSG_TOUCH_MOVE:
                case TabpointUtility.TABPOINT_MSG_TOUCH_MOVE2:
                    TabpointUtility.ProcTabpointFingerTab(m.WParam, m.LParam, this);
                    _tabletMode = true;
                    break;
                default:
                    break;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Tablet mode reports the press to the parent as GotFocus, which forwards it to the child
        /// under the point before base handling runs.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (_tabletMode)
                if (this.Parent != null)
                    this.InvokeGotFocus(this.Parent, ToParentEvent(e));
            base.OnMouseDown(e);
        }

        /// <summary>
        /// LostFocus is sent before Click, so the hover highlight is undone before the click
        /// handler runs.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (_tabletMode)
                if (this.Parent != null)
                {
                    this.InvokeLostFocus(this.Parent, ToParentEvent(e));
                    this.InvokeOnClick(this.Parent, ToParentEvent(e));
                }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// The parent's handlers take the point in its container's coordinates, as
        /// CustomCalendarControl passes them, and subtract the parent's location. The label's own
        /// point is moved by the label's and the parent's locations to match.
        /// </summary>
        private MouseEventArgs ToParentEvent(MouseEventArgs e)
        {
            // Example: a touch at (4,3) in a label at (31,20) inside a parent at (10,40) gives
            // (45,63). The parent subtracts (10,40) to get (35,23), which lies inside the label.
            return new MouseEventArgs(e.Button, e.Clicks, e.X + this.Left + this.Parent.Left, e.Y + this.Top + this.Parent.Top, e.Delta);
        }
        #endregion
    }


}
