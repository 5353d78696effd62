/*
 * Implements a resizable calendar user control that switches between a day grid and coarser month,
 * decade and century grids, and slides between pages with a timer animation. All child controls
 * are created, scaled from a 216x176 design layout and added each time the control's size changes,
 * so only the empty container exists before the first SizeChanged. Two day grids and two
 * month-style grids form pairs: navigation makes the other grid of the active pair current, fills
 * it through SetMonthLabelText, parks it beside the view and lets the timer slide it in while the
 * old one slides out. Clicking the header moves to the next coarser view, picking a cell in a
 * coarser grid moves one view finer, and a chosen day is raised through SelectDayCell. WndProc
 * turns left-button down and up messages into focus and click calls on the child under the point.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace CLIP.eForm.UI.Parts.Calendar
{
    internal class CustomCalendarControl : UserControl
    {
        #region variables

        /// <summary>
        /// Each view keeps this many grids; with two, the +1-and-wrap index step used for
        /// navigation always picks the other grid of the pair.
        /// </summary>
        private const int controlCount = 2;
        /// <summary>
        /// Timer interval in milliseconds between slide steps.
        /// </summary>
        private const int calendarMoveTick = 10;
        /// <summary>
        /// Divisor for the slide step: each tick moves the grids by this control's width / 20, e.g.
        /// 432 px wide gives 21 px per tick. Also reused as a design size of two labels.
        /// </summary>
        private const int calendarMoveGap = 20;
        /// <summary>
        /// Design size that all design coordinates are written against; GetResizeRectangle scales
        /// by the current size divided by these.
        /// </summary>
        private const int originalWidth = 216;
        private const int originalHeight = 176;
        /// <summary>
        /// Design position of the grid area's top-left corner, below the header row.
        /// </summary>
        private const int originalControlXPosition = 0;
        private const int originalControlYPosition = 26;
        /// <summary>
        /// Year bounds handed to the month grids and enforced by CheckValidationsDate when paging.
        /// </summary>
        private const int minYear = 1753;
        private const int maxYear = 9999;
        /// <summary>
        /// Extra divisor applied in AutoLabelFontSize, so the final font is smaller than the size
        /// that exactly fills the label.
        /// </summary>
        private const float fontSizeRatio = 1.25f;

        /// <summary>
        /// Win32 message ids handled in WndProc.
        /// </summary>
        private const uint WM_LBUTTONDOWN = 0x0201;
        private const uint WM_LBUTTONUP = 0x0202;
        private const int WM_CLOSE = 0x0010;

        // 달력의 형태를 결정한다.
        private CalendarType _currentCalendarType;

        // 오늘을 표시해주는 부분
        private CustomCalendarLabel _todayBoxLabel;

        // 오늘 날짜가 표시된다.
        private CustomCalendarLabel _todayLabel;

        // 현재 달력뷰의 년, 월이 표시된다.
        private CustomCalendarLabel _monthLabel;

        // 달력뷰의 우측으로 이동하는 버튼
        private CustomCalendarLabel _rightMonthLabel;

        // 달력뷰의 좌측으로 이동하는 버튼
        private CustomCalendarLabel _leftMonthLabel;

        // 보여지는 달력아키텍츠의 x좌표, y좌표
        private int _defaultControlXPosition;
        private int _defaultControlYPosition;

        // 날짜이동을 위한 2개의 아키텍츠
        private CustomCalendarDailyControl[] _dailyControl;

        // 현재 달력뷰에 보여지는 날짜에 해당하는 arr index
        private int _currDailyControlIndex;

        // 날짜이동을 위한 2개의 arr
        private CustomCalendarMonthControl[] _monthControl;

        // 현재 달력뷰에 보여지는 년, 월에 해당하는 arr index
        private int _currMonthControlIndex;

        // 현재 이동중인 달력의 방향
        private CalendarMoveDirection _currentMoveDirection;

        // 관련 control을 담아둘 list;
        private List<Control> _calendarControls = new List<Control>();

        // 달력 이동시 사용할 timer
        private Timer _calendarMoveTimer = new Timer();

        /// <summary>
        /// Designer container disposed in Dispose; InitializeComponent never assigns it.
        /// </summary>
        private IContainer components = null;

        #endregion

        #region property

        // 오늘버튼 활성화 설정
        private bool _showToday = true;
        /// <summary>
        /// Setting this before the first SizeChanged only stores the value, because SetShowToday
        /// returns while the labels are null; the rebuild then applies it.
        /// </summary>
        public bool ShowToday
        {
            get { return _showToday; }
            set
            {
                _showToday = value;
                SetShowToday(_showToday);
            }
        }

        // 현재 달력뷰에서 보여지는 년, 월
        private int _currentYear = DateTime.Today.Year;
        /// <summary>
        /// Year and month of the page in view. In the decade and century views _currentYear holds
        /// the first year of the range, e.g. 2020 or 2000.
        /// </summary>
        private int _currentMonth = DateTime.Today.Month;

        // 일자를 선택하면 선택한 날짜가 할당된다.
        private DateTime _selectedDate = DateTime.Today;
        /// <summary>
        /// The setter only stores the date; the grids receive it in InitializeDailyControl, and the
        /// SizeChanged rebuild also moves the view to its year and month.
        /// </summary>
        public DateTime Value
        {
            get { return _selectedDate; }
            set { _selectedDate = value; }
        }

        // 일자선택 이벤트
        public delegate void SelectDayCellEventHandler(object sender, DateTime date);
        /// <summary>
        /// Private backing event: external handlers added through SelectDayCell and each day grid's
        /// SelectedDateCell share this one delegate list, so raising it in
        /// CustomCalendarControl_SelectDayCell notifies both.
        /// </summary>
        private event SelectDayCellEventHandler _selectDayCell;
        public event SelectDayCellEventHandler SelectDayCell
        {
            add { _selectDayCell += value; }
            remove { _selectDayCell -= value; }
        }

        // 텍스트 색상
        public Color TextColor
        {
            // These color properties store their values in CustomCalendarColor rather than in this
            // control; the labels read TextColor and HighlightColor from there on hover and focus
            // changes.
            get { return CustomCalendarColor.TextColor; }
            set { CustomCalendarColor.TextColor = value; }
        }

        // Highlight 색상
        public Color HighlightColor
        {
            get { return CustomCalendarColor.HighlightColor; }
            set { CustomCalendarColor.HighlightColor = value; }
        }

        // Disable 색상
        public Color DisableColor
        {
            get { return CustomCalendarColor.DisableColor; }
            set { CustomCalendarColor.DisableColor = value; }
        }

        // Selected 색상
        public Color SelectedColor
        {
            get { return CustomCalendarColor.SelectedColor; }
            set { CustomCalendarColor.SelectedColor = value; }
        }

        // 오늘 색상
        public Color TodayColor
        {
            get { return CustomCalendarColor.TodayColor; }
            set { CustomCalendarColor.TodayColor = value; }
        }

        // PopupMode : MouseEvent를 뿌려줄때 타이틀바의 위치 계산
        private bool _popupMode = false;
        /// <summary>
        /// When true, FindMouseEventControl adds the system caption height to the y of every pen
        /// event before hit testing.
        /// </summary>
        public bool PopupMode
        {
            get { return _popupMode; }
            set { _popupMode = value; }
        }

        #endregion

        /// <summary>
        /// SizeChanged is attached after InitializeComponent, so the designer's size assignment
        /// does not build the children; they are created on the first size change afterwards.
        /// </summary>
        public CustomCalendarControl()
        {
            InitializeComponent();
            SizeChanged += new System.EventHandler(CustomCalendarControl_SizeChanged);
        }

        #region Resize

        /// <summary>
        /// Rebuilds the entire child tree for the new size. The order is fixed: old grids are
        /// unhooked and disposed, labels are created first because the grids take _monthLabel.Font
        /// and SetMonthLabelText writes into the labels, then both grid pairs, then label scaling
        /// and visibility, and finally the children join Controls in list order.
        /// </summary>
        private void CustomCalendarControl_SizeChanged(object sender, EventArgs e)
        {
            SuspendLayout();

            // Unhook the old day grids from _selectDayCell before they are disposed; otherwise
            // raising the event would still call into the disposed grids.
            if (_dailyControl != null)
            {
                foreach (CustomCalendarDailyControl dailyControl in _dailyControl)
                    _selectDayCell -= new SelectDayCellEventHandler(dailyControl.SelectedDateCell);
            }
            foreach (Control control in _calendarControls)
            {
                Controls.Remove(control);
                control.Dispose();
            }
            _calendarControls.Clear();

            // DateTime(1,1,1) is DateTime's default value; when Value holds it, the view keeps its
            // current year and month instead of jumping to year 1.
            if (_selectedDate != new DateTime(1, 1, 1))
            {
                _currentYear = _selectedDate.Year;
                _currentMonth = _selectedDate.Month;
            }

            InitializeControlSetting();
            InitializeDailyControl();
            InitializeMonthControl();
            ResizeCalendar();
            SetBringFrontControl(_currentCalendarType);
            SetShowToday(_showToday);

            for (int i = 0; i < controlCount; i++)
            {
                _dailyControl[i].AddControls();
                _monthControl[i].AddControls();
            }
            // The list order becomes the Controls order that FindMouseEventControl walks: the five
            // labels first, then the day grids, then the month grids.
            Controls.AddRange(_calendarControls.ToArray());

            ResumeLayout(false);
        }


        /// <summary>
        /// Scales each header and footer label from its design bounds and refits its font to the
        /// new box; the today box gets new bounds only.
        /// </summary>
        private void ResizeCalendar()
        {
            _leftMonthLabel.Bounds = GetResizeRectangle(_leftMonthLabel.Bounds);
            _leftMonthLabel.Font = AutoLabelFontSize(_leftMonthLabel);

            _rightMonthLabel.Bounds = GetResizeRectangle(_rightMonthLabel.Bounds);
            _rightMonthLabel.Font = AutoLabelFontSize(_rightMonthLabel);

            _monthLabel.Bounds = GetResizeRectangle(_monthLabel.Bounds);
            _monthLabel.Font = AutoLabelFontSize(_monthLabel);

            _todayBoxLabel.Bounds = GetResizeRectangle(_todayBoxLabel.Bounds);

            _todayLabel.Bounds = GetResizeRectangle(_todayLabel.Bounds);
            _todayLabel.Font = AutoLabelFontSize(_todayLabel);
        }

        /// <summary>
        /// Scales a rectangle given in design coordinates by this control's current size over
        /// 216x176, truncating to whole pixels. Example: at 432x352 both ratios are 2, so
        /// (59,156,20,14) becomes (118,312,40,28).
        /// </summary>
        private System.Drawing.Rectangle GetResizeRectangle(System.Drawing.Rectangle originalRect)
        {
            int currentWidth = this.Bounds.Width;
            int currentHeight = this.Bounds.Height;

            float widthRatio = currentWidth / (float)originalWidth;
            float heightRatio = currentHeight / (float)originalHeight;

            int x = (int)(originalRect.X * widthRatio);
            int y = (int)(originalRect.Y * heightRatio);
            int width = (int)(originalRect.Width * widthRatio);
            int height = (int)(originalRect.Height * heightRatio);

            return new System.Drawing.Rectangle(x, y, width, height);
        }

        /// <summary>
        /// Picks a font for the label's current box: the text is measured in the current font, the
        /// smaller of the width and height ratios is taken, and the point size is multiplied by it
        /// and divided by 1.25. Example: a 32x30 label whose text measures 16x15 gives ratios 2 and
        /// 2, so 9 pt becomes 9*2/1.25 = 14.4 pt. The style is always Regular, so the bold arrow
        /// labels lose bold.
        /// </summary>
        private Font AutoLabelFontSize(Label label)
        {
            Font adjFont = label.Font;
            Graphics g = label.CreateGraphics();

            string text = label.Text;
            // Empty text is measured as a fixed sample word so the ratios have a nonzero divisor.
            if (text.Length <= 0)
                text = "TEST";

            SizeF size = g.MeasureString(text, label.Font);
            g.Dispose();

            float ratio;
            float widthRatio = label.Width / size.Width;
            float heightRatio = label.Height / size.Height;
            if (widthRatio > heightRatio)
                ratio = heightRatio;
            else
                ratio = widthRatio;

            // A zero ratio (a label with no width or height) falls back to a tenth of the current
            // size, since a Font cannot be created with a size of 0.
            if (ratio > 0)
                adjFont = new Font(adjFont.Name, adjFont.SizeInPoints * ratio / fontSizeRatio, FontStyle.Regular);
            else
                adjFont = new Font(adjFont.Name, adjFont.SizeInPoints * 0.1f / fontSizeRatio, FontStyle.Regular);

            return adjFont;
        }
        #endregion

        #region Initialize Control Setting

        /// <summary>
        /// Creates the five header and footer labels at design coordinates, hooks their hover,
        /// focus and click handlers, and resets the view type to the day grid. Runs on every
        /// rebuild, so each call makes fresh labels.
        /// </summary>
        private void InitializeControlSetting()
        {
            _currentCalendarType = CalendarType.Daily;

            _todayBoxLabel = new CustomCalendarLabel();
            _todayLabel = new CustomCalendarLabel();
            _monthLabel = new CustomCalendarLabel();
            _rightMonthLabel = new CustomCalendarLabel();
            _leftMonthLabel = new CustomCalendarLabel();

            _todayBoxLabel.BackColor = CustomCalendarColor.TodayColor;
            _todayBoxLabel.BorderStyle = BorderStyle.None;
            _todayBoxLabel.Font = new Font("맑은 고딕", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            _todayBoxLabel.Location = new Point(59, 156);
            _todayBoxLabel.Size = new Size(calendarMoveGap, 14);
            _todayBoxLabel.TextAlign = ContentAlignment.MiddleCenter;
            _calendarControls.Add(_todayBoxLabel);

            _todayLabel.Font = new Font("맑은 고딕", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            _todayLabel.Location = new Point(81, 154);
            _todayLabel.Size = new Size(134, 18);
            _todayLabel.TextAlign = ContentAlignment.MiddleLeft;
            _calendarControls.Add(_todayLabel);

            _monthLabel.Font = new Font("맑은 고딕", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            _monthLabel.Location = new Point(66, 6);
            _monthLabel.Size = new Size(81, calendarMoveGap);
            _monthLabel.TextAlign = ContentAlignment.MiddleCenter;
            _calendarControls.Add(_monthLabel);

            _rightMonthLabel.Font = new Font("맑은 고딕", 7.875F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            _rightMonthLabel.Location = new Point(194, 8);
            _rightMonthLabel.Size = new Size(16, 15);
            _rightMonthLabel.Text = ">";
            _rightMonthLabel.TextAlign = ContentAlignment.MiddleCenter;
            _calendarControls.Add(_rightMonthLabel);

            _leftMonthLabel.Font = new Font("맑은 고딕", 7.875F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            _leftMonthLabel.Location = new Point(5, 8);
            _leftMonthLabel.Size = new Size(16, 15);
            _leftMonthLabel.Text = "<";
            _leftMonthLabel.TextAlign = ContentAlignment.MiddleCenter;
            _calendarControls.Add(_leftMonthLabel);

            // event
            _leftMonthLabel.MouseEnter += new EventHandler(Label_MouseEnter);
            _leftMonthLabel.GotFocus += new EventHandler(Label_MouseEnter);

            _rightMonthLabel.MouseEnter += new EventHandler(Label_MouseEnter);
            _rightMonthLabel.GotFocus += new EventHandler(Label_MouseEnter);

            _monthLabel.MouseEnter += new EventHandler(Label_MouseEnter);
            _monthLabel.GotFocus += new EventHandler(Label_MouseEnter);

            _todayLabel.MouseEnter += new EventHandler(Label_MouseEnter);
            _todayLabel.GotFocus += new EventHandler(Label_MouseEnter);

            _leftMonthLabel.MouseLeave += new EventHandler(Label_MouseLeave);
            _leftMonthLabel.LostFocus += new EventHandler(Label_MouseLeave);

            _rightMonthLabel.MouseLeave += new EventHandler(Label_MouseLeave);
            _rightMonthLabel.LostFocus += new EventHandler(Label_MouseLeave);

            _monthLabel.MouseLeave += new EventHandler(Label_MouseLeave);
            _monthLabel.LostFocus += new EventHandler(Label_MouseLeave);

            _todayLabel.MouseLeave += new EventHandler(Label_MouseLeave);
            _todayLabel.LostFocus += new EventHandler(Label_MouseLeave);

            _leftMonthLabel.Click += new EventHandler(leftMonthLabel_Click);

            _rightMonthLabel.Click += new EventHandler(rightMonthLabel_Click);

            _todayLabel.Click += new EventHandler(todayLabel_Click);

            _monthLabel.Click += new EventHandler(monthLabel_Click);

            // The timer is one instance for the life of the control while this method runs on
            // every rebuild; removing the handler first keeps a single Tick subscription.
            _calendarMoveTimer.Tick -= new EventHandler(_calendarMoveTimer_Tick);
            _calendarMoveTimer.Tick += new EventHandler(_calendarMoveTimer_Tick);
            _calendarMoveTimer.Interval = calendarMoveTick;
        }

        /// <summary>
        /// Creates both month-style grids at the scaled grid rectangle, each bounded to
        /// minYear..maxYear. Cell choices go to CustomCalendarControl_SelectCell and the grids' own
        /// left and right requests reuse the arrow handlers.
        /// </summary>
        private void InitializeMonthControl()
        {
            _monthControl = new CustomCalendarMonthControl[controlCount];
            Rectangle resizeRectangle = GetResizeRectangle(new Rectangle(originalControlXPosition, originalControlYPosition, CustomCalendarMonthControl.OriginalWidth, CustomCalendarMonthControl.OriginalHeight));
            for (int i = 0; i < controlCount; i++)
            {
                _monthControl[i] = new CustomCalendarMonthControl(_monthLabel.Font, minYear, maxYear, resizeRectangle);
                _monthControl[i].SelectCellEvent += new CustomCalendarMonthControl.SelectedCellEventHandler(CustomCalendarControl_SelectCell);
                _monthControl[i].LeftMoveMonth += new CustomCalendarMonthControl.LeftMoveMonthViewEventHandler(leftMonthLabel_Click);
                _monthControl[i].RightMoveMonth += new CustomCalendarMonthControl.RightMoveMonthViewEventHandler(rightMonthLabel_Click);
            }
            _calendarControls.AddRange(_monthControl);

            _defaultControlXPosition = originalControlXPosition;
            // Overwrites the rest position set in InitializeDailyControl with the same scaled
            // design Y; X stays 0, which scaling would not change anyway.
            _defaultControlYPosition = _monthControl[0].Bounds.Y;
        }

        /// <summary>
        /// Creates both day grids for the current year and month, passes ShowToday and the selected
        /// date, and subscribes each to _selectDayCell so a selection is echoed back to every grid.
        /// Ends with SetMonthLabelText, which needs the labels from InitializeControlSetting to
        /// exist already.
        /// </summary>
        private void InitializeDailyControl()
        {
            _dailyControl = new CustomCalendarDailyControl[controlCount];
            Rectangle resizeRectangle = GetResizeRectangle(new Rectangle(originalControlXPosition, originalControlYPosition, CustomCalendarDailyControl.originalWidth, CustomCalendarDailyControl.originalHeight));
            for (int i = 0; i < controlCount; i++)
            {
                // The grids get _monthLabel.Font as set in InitializeControlSetting, before
                // ResizeCalendar assigns the label a new font.
                _dailyControl[i] = new CustomCalendarDailyControl(_monthLabel.Font, _currentYear, _currentMonth, resizeRectangle);
                _dailyControl[i].LeftMoveMonth += new CustomCalendarDailyControl.LeftMoveMonthViewEventHandler(leftMonthLabel_Click);
                _dailyControl[i].RightMoveMonth += new CustomCalendarDailyControl.RightMoveMonthViewEventHandler(rightMonthLabel_Click);
                _dailyControl[i].SelectDayCell += new CustomCalendarDailyControl.SelectDayCellEventHandler(CustomCalendarControl_SelectDayCell);
                _dailyControl[i].ShowToday = _showToday;
                _dailyControl[i].SelectedDate = _selectedDate;
                _selectDayCell += new SelectDayCellEventHandler(_dailyControl[i].SelectedDateCell);
            }
            _calendarControls.AddRange(_dailyControl);

            _defaultControlXPosition = originalControlXPosition;
            _defaultControlYPosition = _dailyControl[0].Bounds.Y;

            SetMonthLabelText(_currentCalendarType, _currentYear, _currentMonth);
        }

        /// <summary>
        /// Shows or hides the today footer and passes the flag to both day grids; returns without
        /// effect until the labels exist.
        /// </summary>
        private void SetShowToday(bool show)
        {
            if (_todayBoxLabel == null || _todayLabel == null)
                return;

            if (show == true)
            {
                _todayBoxLabel.Show();
                _todayLabel.Show();
            }
            else
            {
                _todayBoxLabel.Hide();
                _todayLabel.Hide();
            }

            if (_dailyControl != null)
            {
                foreach (CustomCalendarDailyControl dailyControl in _dailyControl)
                {
                    dailyControl.ShowToday = show;
                }

                // When the visible day grid is showing the current month, its cells are rebuilt
                // with SetDayCells.
                if (_dailyControl[_currDailyControlIndex].CurrentYear == DateTime.Now.Year)
                {
                    if (_dailyControl[_currDailyControlIndex].CurrentMonth == DateTime.Now.Month)
                        _dailyControl[_currDailyControlIndex].SetDayCells(DateTime.Now.Year, DateTime.Now.Month);
                }
            }
        }

        #endregion

        #region mechanism of control event

        /// <summary>
        /// Moves one view coarser: Daily to Month to Year to YearPeriod, staying at YearPeriod on
        /// further clicks. Relies on the CalendarType values being ordered with YearPeriod highest.
        /// </summary>
        private void monthLabel_Click(object sender, EventArgs e)
        {
            _currentCalendarType = (CalendarType)_currentCalendarType + 1;
            if ((int)_currentCalendarType > (int)CalendarType.YearPeriod)
                _currentCalendarType = CalendarType.YearPeriod;

            SetMonthCellType();
        }

        /// <summary>
        /// Applies _currentCalendarType: marks the current year and month as selected in both month
        /// grids, shows the grid pair for the type, aligns the year to the start of its decade or
        /// century and refreshes the grid and header. Example: 2024 becomes 2020 in Year view and
        /// 2000 in YearPeriod view.
        /// </summary>
        private void SetMonthCellType()
        {
            SetSelectedMonthCellDate(_currentYear, _currentMonth);
            // Places the current month grid at the rest position directly, without the slide
            // animation.
            _monthControl[_currMonthControlIndex].SetBounds(_defaultControlXPosition, _defaultControlYPosition,
                 _monthControl[_currMonthControlIndex].Width, _monthControl[_currMonthControlIndex].Height);
            SetBringFrontControl(_currentCalendarType);
            if (_currentCalendarType == CalendarType.Year)
            {
                _currentYear = _currentYear - (_currentYear % 10);
            }
            else if (_currentCalendarType == CalendarType.YearPeriod)
            {
                _currentYear = _currentYear - (_currentYear % 100);
            }
            SetMonthLabelText(_currentCalendarType, _currentYear, _currentMonth);
        }

        private void SetSelectedMonthCellDate(int year, int month)
        {
            foreach (CustomCalendarMonthControl monthControl in _monthControl)
            {
                monthControl.SelectedYear = year;
                monthControl.SelectedMonth = month;
            }
        }

        /// <summary>
        /// Brings today into view within the current view type. GetTodayYearMonth gives the page
        /// that holds today; if the page in view differs, MoveTodayCalendar slides in the other
        /// grid, and SetMonthLabelText then fills that grid, now current, with today's page.
        /// </summary>
        private void todayLabel_Click(object sender, EventArgs e)
        {
            int currentYear = DateTime.Now.Year;
            int currentMonth = DateTime.Now.Month;
            GetTodayYearMonth(ref currentYear, ref currentMonth, _currentCalendarType);

            if (CheckTodayMoveCalendar(_currentYear, _currentMonth, _currentCalendarType))
            {
                MoveTodayCalendar(_currentYear, _currentMonth, _currentCalendarType);
            }

            SetSelectedMonthCellDate(DateTime.Now.Year, DateTime.Now.Month);
            SetMonthLabelText(_currentCalendarType, currentYear, currentMonth);
        }

        /// <summary>
        /// Makes the other grid of the active pair current and starts a slide. The direction
        /// compares the first day of the page in view with now: a page in the future slides Right
        /// (back in time), any other page slides Left.
        /// </summary>
        private void MoveTodayCalendar(int year, int month, CalendarType calendarType)
        {
            int unseenIndex;
            UserControl changeControl = null;
            DateTime currentCalendarDate = new DateTime(year, month, 1);

            if (_currentCalendarType == CalendarType.Daily)
            {
                unseenIndex = _currDailyControlIndex + 1;
                if (unseenIndex >= controlCount)
                    unseenIndex = 0;
                changeControl = _dailyControl[unseenIndex];
            }
            else
            {
                unseenIndex = _currMonthControlIndex + 1;
                if (unseenIndex >= controlCount)
                    unseenIndex = 0;
                changeControl = _monthControl[unseenIndex];
            }

            if (currentCalendarDate > DateTime.Now)
                CalendarPlacement(changeControl, CalendarMoveDirection.Right);
            else
                CalendarPlacement(changeControl, CalendarMoveDirection.Left);

            if (_currentCalendarType == CalendarType.Daily)
                _currDailyControlIndex = unseenIndex;
            else
                _currMonthControlIndex = unseenIndex;
        }

        /// <summary>
        /// Returns false when the page in view already contains today, so no slide is needed. Year
        /// and YearPeriod pages are ranges: with year 2020 in Year view, any today from 2020 to
        /// 2029 counts as shown.
        /// </summary>
        private bool CheckTodayMoveCalendar(int year, int month, CalendarType calendarType)
        {
            bool isMove = true;
            switch (calendarType)
            {
                case CalendarType.Daily:
                    if (year == DateTime.Now.Year)
                    {
                        if (month == DateTime.Now.Month)
                            isMove = false;
                    }
                    break;
                case CalendarType.Month:
                    if (year == DateTime.Now.Year)
                        isMove = false;
                    break;
                case CalendarType.Year:
                    if (year <= DateTime.Now.Year)
                    {
                        if (year + 9 >= DateTime.Now.Year)
                            isMove = false;
                    }
                    break;
                case CalendarType.YearPeriod:
                    if (year <= DateTime.Now.Year)
                    {
                        if (year + 99 >= DateTime.Now.Year)
                            isMove = false;
                    }
                    break;
            }

            return isMove;
        }

        /// <summary>
        /// Replaces year, and for Daily also month, with the page start that contains today; e.g.
        /// for a today in 2024, Year gives 2020 and YearPeriod 2000. For the coarser views month is
        /// left as passed in.
        /// </summary>
        private void GetTodayYearMonth(ref int year, ref int month, CalendarType calendarType)
        {
            switch (calendarType)
            {
                case CalendarType.Daily:
                    year = DateTime.Now.Year;
                    month = DateTime.Now.Month;
                    break;
                case CalendarType.Month:
                    year = DateTime.Now.Year;
                    break;
                case CalendarType.Year:
                    year = DateTime.Now.Year - (DateTime.Now.Year % 10);
                    break;
                case CalendarType.YearPeriod:
                    year = DateTime.Now.Year - (DateTime.Now.Year % 100);
                    break;
            }
        }

        /// <summary>
        /// Pages one step in the given direction; Left moves forward in time, Right backward. If
        /// the target page is out of range nothing changes; otherwise the other grid of the active
        /// pair becomes current, is parked beside the view and slid in, and SetMonthLabelText fills
        /// it and stores the new year and month.
        /// </summary>
        private void DirectionLabelClick(CalendarMoveDirection direction)
        {
            int unseenIndex;
            UserControl changeControl = null;

            int year = _currentYear;
            int month = _currentMonth;

            if (!GetDirectionMonthDate(ref year, ref month, _currentCalendarType, direction))
                return;

            if (_currentCalendarType == CalendarType.Daily)
            {
                unseenIndex = _currDailyControlIndex + 1;
                if (unseenIndex >= controlCount)
                    unseenIndex = 0;
                changeControl = _dailyControl[unseenIndex];
                _currDailyControlIndex = unseenIndex;
            }
            else
            {
                unseenIndex = _currMonthControlIndex + 1;
                if (unseenIndex >= controlCount)
                    unseenIndex = 0;
                changeControl = _monthControl[unseenIndex];
                _currMonthControlIndex = unseenIndex;
            }
            // The index is switched before placement so that SetMonthLabelText and
            // MoveCalendarView both treat the incoming grid as current.
            CalendarPlacement(changeControl, direction);

            SetMonthLabelText(_currentCalendarType, year, month);
        }

        /// <summary>
        /// Adds (Left) or subtracts (Right) the step for the view: one month for Daily, otherwise
        /// 1, 10 or 100 years. Only the Daily step touches the month, so month can only reach 0 or
        /// 13 and is wrapped into the adjacent year: January 2024 moving Right gives month 0, which
        /// becomes December 2023. Returns false when CheckValidationsDate rejects the result; the
        /// ref values are changed either way.
        /// </summary>
        private bool GetDirectionMonthDate(ref int year, ref int month, CalendarType calendarType, CalendarMoveDirection direction)
        {
            int addYear = 0;
            int addMonth = 0;

            int directionValue = 1;
            if (direction == CalendarMoveDirection.Right)
                directionValue = -1;

            GetAddYearMonthNum(ref addYear, ref addMonth, calendarType);
            year = year + (addYear * directionValue);
            month = month + (addMonth * directionValue);

            if (month == 0)
            {
                month = 12;
                year--;
            }
            else if (month == 13)
            {
                month = 1;
                year++;
            }

            if (!CheckValidationsDate(year, month, calendarType, direction))
                return false;

            return true;
        }

        /// <summary>
        /// Moving Right (back), the floor is minYear minus the step: Daily rejects years below
        /// 1753, Month rejects 1752 and below, Year 1743 and below, YearPeriod 1653 and below, so a
        /// decade page may start at 1750 and a century page at 1700. Moving Left (forward) rejects
        /// only years above 9999, e.g. December 9999 to January 10000 in day view.
        /// </summary>
        private bool CheckValidationsDate(int year, int month, CalendarType calendarType, CalendarMoveDirection direction)
        {
            bool isValie = true;
            int addYear = 0;
            int addMonth = 0;

            if (direction == CalendarMoveDirection.Right)
            {
                GetAddYearMonthNum(ref addYear, ref addMonth, calendarType);
                int checkValue = minYear - addYear;
                if (calendarType != CalendarType.Daily && (year <= checkValue))
                    isValie = false;
                else if (calendarType == CalendarType.Daily && (year < checkValue))
                    isValie = false;
            }
            else if (direction == CalendarMoveDirection.Left)
            {
                if (year > maxYear)
                    isValie = false;
            }
            return isValie;
        }

        /// <summary>
        /// Step sizes per view; both values are left unchanged for any other CalendarType value.
        /// </summary>
        private void GetAddYearMonthNum(ref int year, ref int month, CalendarType calendarType)
        {
            switch (calendarType)
            {
                case CalendarType.Daily:
                    year = 0;
                    month = 1;
                    break;
                case CalendarType.Month:
                    year = 1;
                    month = 0;
                    break;
                case CalendarType.Year:
                    year = 10;
                    month = 0;
                    break;
                case CalendarType.YearPeriod:
                    year = 100;
                    month = 0;
                    break;
            }
        }

        #endregion

        #region event of control

        /// <summary>
        /// The right arrow moves the content Left, i.e. forward in time, and the left arrow moves
        /// it Right, backward. The grids' own LeftMoveMonth and RightMoveMonth events are routed to
        /// these handlers too.
        /// </summary>
        private void rightMonthLabel_Click(object sender, EventArgs e)
        {
            DirectionLabelClick(CalendarMoveDirection.Left);
        }

        private void leftMonthLabel_Click(object sender, EventArgs e)
        {
            DirectionLabelClick(CalendarMoveDirection.Right);
        }

        #endregion

        #region moving calendar event

        /// <summary>
        /// Parks the incoming grid one grid width beside the rest position, on the left for Right
        /// moves and on the right for Left moves, records the direction and starts the timer that
        /// slides it in. Example: with a 400 px wide grid and rest X 0, a Left move places it at X
        /// 400.
        /// </summary>
        private void CalendarPlacement(UserControl changeControl, CalendarMoveDirection direction)
        {
            int width = changeControl.Bounds.Width;
            if (direction == CalendarMoveDirection.Right)
                width = width * -1;

            changeControl.SetBounds(_defaultControlXPosition + width, _defaultControlYPosition, changeControl.Bounds.Width, changeControl.Bounds.Height);
            _currentMoveDirection = direction;
            _calendarMoveTimer.Start();
        }

        private void _calendarMoveTimer_Tick(object sender, EventArgs e)
        {
            MoveCalendarView();
        }

        /// <summary>
        /// Shows both grids of the pair that belongs to the type and hides both grids of the other
        /// pair.
        /// </summary>
        private void SetBringFrontControl(CalendarType ctype)
        {
            foreach (CustomCalendarDailyControl control in _dailyControl)
            {
                if (ctype == CalendarType.Daily)
                    control.Show();
                else
                    control.Hide();
            }

            foreach (CustomCalendarMonthControl control in _monthControl)
            {
                if (ctype != CalendarType.Daily)
                    control.Show();
                else
                    control.Hide();
            }
        }

        /// <summary>
        /// One animation step. The current grid moves toward the rest X by this control's width /
        /// 20 and is clamped there; the other grid is kept flush against it on the far side, so
        /// both slide together. The timer stops once the current grid reaches the rest X. Example:
        /// 432 px wide gives 21 px per tick, so a 432 px grid starting at X 432 reaches 0 on the
        /// 21st tick.
        /// </summary>
        private void MoveCalendarView()
        {
            UserControl frontControl = null;
            UserControl moveControl = null;
            SetMoveCalendarControl(_currentCalendarType, ref frontControl, ref moveControl);

            int frontViewXPoint = frontControl.Bounds.X;

            int value = -1;
            if (_currentMoveDirection == CalendarMoveDirection.Left)
            {
                frontViewXPoint = frontViewXPoint - (this.Bounds.Width / calendarMoveGap);
                if (frontViewXPoint < _defaultControlXPosition)
                    frontViewXPoint = _defaultControlXPosition;
                value = -1;
            }
            else if (_currentMoveDirection == CalendarMoveDirection.Right)
            {
                frontViewXPoint = frontViewXPoint + (this.Bounds.Width / calendarMoveGap);
                if (frontViewXPoint > _defaultControlXPosition)
                    frontViewXPoint = _defaultControlXPosition;

                value = 1;
            }

            frontControl.SetBounds(frontViewXPoint, _defaultControlYPosition, frontControl.Bounds.Width, frontControl.Bounds.Height);
            // value is -1 for Left, putting the outgoing grid to the left of the incoming one, and
            // +1 for Right.
            moveControl.SetBounds(frontViewXPoint + (frontControl.Bounds.Width * value), _defaultControlYPosition, moveControl.Bounds.Width, moveControl.Bounds.Height);

            if (frontControl.Bounds.X == _defaultControlXPosition)
                _calendarMoveTimer.Stop();
        }

        /// <summary>
        /// Front is the current grid of the active pair, the incoming one because navigation
        /// switches the index first; move is the other one, found by the same +1-and-wrap step.
        /// </summary>
        private void SetMoveCalendarControl(CalendarType calendarType, ref UserControl frontControl, ref UserControl moveControl)
        {
            int moveControlIndex;
            if (calendarType == CalendarType.Daily)
            {
                frontControl = _dailyControl[_currDailyControlIndex];

                moveControlIndex = _currDailyControlIndex + 1;
                if (moveControlIndex >= controlCount)
                    moveControlIndex = 0;
                moveControl = _dailyControl[moveControlIndex];
            }
            else
            {
                frontControl = _monthControl[_currMonthControlIndex];

                moveControlIndex = _currMonthControlIndex + 1;
                if (moveControlIndex >= controlCount)
                    moveControlIndex = 0;
                moveControl = _monthControl[moveControlIndex];
            }
        }

        #endregion

        #region MouseOverLabel Color Event

        /// <summary>
        /// Restores the normal text color; also runs on LostFocus, which FindMouseEventControl and
        /// OnPenEvent raise on pen input.
        /// </summary>
        private void Label_MouseLeave(object sender, EventArgs e)
        {
            Label target = sender as Label;
            if (target != null)
                target.ForeColor = CustomCalendarColor.TextColor;
        }

        /// <summary>
        /// Highlights a label on hover or GotFocus; a pen down raises GotFocus through OnPenEvent,
        /// so the touched label stays highlighted until the pen lifts.
        /// </summary>
        private void Label_MouseEnter(object sender, EventArgs e)
        {
            Label target = sender as Label;
            if (target != null)
                target.ForeColor = CustomCalendarColor.HighlightColor;
        }
        #endregion

        #region event dispatching

        /// <summary>
        /// Handler for each day grid's SelectDayCell: stores the date as Value and re-raises it
        /// with this control as sender, which reaches external subscribers and, through
        /// SelectedDateCell, both day grids.
        /// </summary>
        private void CustomCalendarControl_SelectDayCell(object sender, DateTime date)
        {
            _selectedDate = date;

            if (_selectDayCell != null)
                _selectDayCell(this, date);
        }

        /// <summary>
        /// Handles a cell picked in a month-style grid by moving one view finer. From Month view
        /// the result is Daily: the year is read back from the header, which in Month view holds
        /// just the year, and celltitle is the month. From Year or YearPeriod view celltitle is a
        /// year. Example: picking 2020 on the 2000 - 2099 page gives the Year page 2020 - 2029.
        /// </summary>
        private void CustomCalendarControl_SelectCell(object sender, CalendarType ctype, int celltitle)
        {
            _currentCalendarType = ctype;
            _currentCalendarType = _currentCalendarType - 1;

            if (_currentCalendarType == CalendarType.Daily)
            {
                // TryParse writes into _currentYear directly; a header that does not parse as an
                // integer ends the handler here.
                if (!int.TryParse(_monthLabel.Text, out _currentYear))
                    return;

                _currentMonth = celltitle;
            }
            else
            {
                _currentYear = celltitle;
            }

            SetMonthCellType();
        }

        /// <summary>
        /// Central refresh for a page: stores year and month as the current page, fills the current
        /// grid of the active pair (day cells for Daily, otherwise StandardNum and cell texts for
        /// the view type), and rewrites the header and the today footer, the latter as today's
        /// short date in the current culture.
        /// </summary>
        private void SetMonthLabelText(CalendarType ctype, int year, int month)
        {
            _currentYear = year;
            _currentMonth = month;

            DateTimeFormatInfo DTFInfo = CultureInfo.CurrentCulture.DateTimeFormat;

            if (ctype == CalendarType.Daily)
            {
                _dailyControl[_currDailyControlIndex].SetDayCells(year, month);
            }
            else
            {
                _monthControl[_currMonthControlIndex].StandardNum = year;
                _monthControl[_currMonthControlIndex].SetMonthCellsText(ctype);
            }
            _monthLabel.Text = GetMonthLabelText(year, year, month, ctype);
            _todayLabel.Text = DateTime.Now.ToString("d", DTFInfo);
        }

        /// <summary>
        /// Header text per view: Daily uses the culture's year-month pattern "Y", Month just the
        /// year, Year and YearPeriod the range, e.g. "2020 - 2029" and "2000 - 2099". The DateTime
        /// built here requires year 1 to 9999 and month 1 to 12, and CheckValidationsDate keeps
        /// paging inside that.
        /// </summary>
        private string GetMonthLabelText(int startYear, int year, int month, CalendarType calendarType)
        {
            string labelText = string.Empty;
            DateTime date = new DateTime(year, month, 1);
            DateTimeFormatInfo DTFInfo = CultureInfo.CurrentCulture.DateTimeFormat;

            switch (calendarType)
            {
                case CalendarType.Daily:
                    labelText = date.ToString("Y", DTFInfo);
                    break;
                case CalendarType.Month:
                    labelText = startYear.ToString();
                    break;
                case CalendarType.Year:
                    labelText = startYear + " - " + (year + 9);
                    break;
                case CalendarType.YearPeriod:
                    labelText = startYear + " - " + (year + 99);
                    break;
            }

            return labelText;
        }

		#endregion

		#region Pen Event

		/// <summary>
		/// Left-button down and up are forwarded to FindMouseEventControl as pen down and pen up,
		/// giving the child under the point focus and click calls; WM_CLOSE disposes the control.
		/// Every message, handled or not, still goes on to base.WndProc.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)
			{
				case (int)WM_LBUTTONDOWN:
					FindMouseEventControl(m.LParam, PenEvent.PenDown);
					break;
				case (int)WM_LBUTTONUP:
					FindMouseEventControl(m.LParam, PenEvent.PenUp);
					break;
				case (int)WM_CLOSE:
					this.Dispose();
					break;
			}
			base.WndProc(ref m);
		}

		/// <summary>
		/// Hit-tests the point against this control's children in Controls order. Each child
		/// visited gets a LostFocus call first, clearing its highlight; the first visible child
		/// whose bounds contain the point receives the pen event and the walk stops, so later
		/// children are not visited. Because the labels were added first, they win over the grids
		/// where bounds overlap.
		/// </summary>
		private void FindMouseEventControl(IntPtr lParam, PenEvent penevent)
		{
			if (penevent == PenEvent.None)
				return;

			// Win32 packs x in the low word and y in the high word of lParam, e.g. 0x00640032
			// gives x 50 and y 100.
			int x = LOWORD(lParam);
			int y = HIWORD(lParam);
			if (_popupMode == true)
				y = y + SystemInformation.CaptionHeight;

			// 클릭 이벤트를 발생시킨 X좌표와 Y좌표를 구합니다.
			Point point = new Point(x, y);

			// MouseEventArgs를 생성합니다.
			MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, (int)point.X, (int)point.Y, 0);

			foreach (Control target in this.Controls)
			{
				this.InvokeLostFocus(target, e);
				if (target.Visible == true)
				{
					if (target.Bounds.Contains(point) == true)
					{
						OnPenEvent(penevent, target, e);
						return;
					}
				}
			}
		}

		/// <summary>
		/// Pen down raises GotFocus (highlight); pen up raises LostFocus and then Click, so a tap
		/// on an arrow label ends in leftMonthLabel_Click or rightMonthLabel_Click.
		/// </summary>
		private void OnPenEvent(PenEvent penevent, Control control, MouseEventArgs e)
		{
			if (penevent == PenEvent.PenDown)
			{
				this.InvokeGotFocus(control, e);
			}
			else if (penevent == PenEvent.PenUp)
			{
				this.InvokeLostFocus(control, e);
				this.InvokeOnClick(control, e);
			}
		}

		/// <summary>
		/// Takes the low 32 bits in both 32- and 64-bit processes; the cast to short keeps the low
		/// 16 bits as a signed value, so 0xFFFF yields -1 rather than 65535.
		/// </summary>
		private static int LOWORD(IntPtr param)
		{
			return (short)(IntPtr.Size == 8 ? unchecked((int)(uint)param.ToInt64()) : param.ToInt32());
		}

		/// <summary>
		/// Same as LOWORD after shifting the high word down, so a y above the client area stays
		/// negative.
		/// </summary>
		private static int HIWORD(IntPtr param)
		{
			return (short)(((IntPtr.Size == 8 ? unchecked((int)(uint)param.ToInt64()) : param.ToInt32()) >> 16));
		}

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets designer defaults: white background, font-based autoscaling, double buffering and
        /// an initial 402x352 size; no child controls are created here.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CustomCalendarControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.DoubleBuffered = true;
            this.Name = "CustomCalendarControl";
            this.Size = new System.Drawing.Size(402, 352);
            this.ResumeLayout(false);
        }
    }
}
