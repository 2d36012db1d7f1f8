// Stand-in for DotNetBar's calendar control (DevComponents.DotNetBar.Schedule.CalendarView and its view types):
// a plain painted grid, one row per displayed owner and one column per time slot of the selected view's dates,
// showing the model's appointments as boxes. Clicking selects an appointment or a slot (DateSelectionStart/End,
// SelectedOwner), double-clicking raises ItemDoubleClick or MouseDoubleClick, dragging an unlocked appointment
// moves it and raises AppointmentViewChanged.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.Schedule.Model;

namespace DevComponents.DotNetBar.Schedule
{
    public enum eCalendarView { None, Day, Week, Month, Year, TimeLine }
    public enum eCondensedViewVisibility { AllResources, SelectedResource, Hidden }
    public enum eTimeLinePeriod { Minutes, Hours, Days, Years }

    public class DateChangeEventArgs : EventArgs
    {
        public DateChangeEventArgs(DateTime oldValue, DateTime newValue) { OldValue = oldValue; NewValue = newValue; }
        public DateTime OldValue { get; }
        public DateTime NewValue { get; }
    }

    public class AppointmentViewChangedEventArgs : EventArgs
    {
        public AppointmentViewChangedEventArgs(Appointment appointment) { Appointment = appointment; }
        public Appointment Appointment { get; }
    }

    public class AppointmentView
    {
        internal AppointmentView(Appointment appointment, Rectangle bounds, string owner) { Appointment = appointment; Bounds = bounds; Owner = owner; }
        public Appointment Appointment { get; }
        public bool IsSelected => Appointment.IsSelected;
        internal readonly Rectangle Bounds;
        internal readonly string Owner;
    }

    public class ColorDef
    {
        public ColorDef(Color color) { Colors = new[] { color }; }
        public Color[] Colors { get; }
    }

    public class AppointmentCategoryColor
    {
        public AppointmentCategoryColor(string colorName, Color textColor, Color borderColor, ColorDef backColor)
        { ColorName = colorName; TextColor = textColor; BorderColor = borderColor; BackColor = backColor; }
        public string ColorName { get; }
        public Color TextColor { get; }
        public Color BorderColor { get; }
        public ColorDef BackColor { get; }
    }

    public class AppointmentCategoryColorCollection : Collection<AppointmentCategoryColor>
    {
        internal AppointmentCategoryColor Find(string name) => this.LastOrDefault(c => c.ColorName == name);
    }

    public class DisplayedOwnerCollection : Collection<string>
    {
        internal event Action Changed;
        protected override void InsertItem(int index, string item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    public class CalendarView : Control
    {
        const int HeaderHeight = 20, MinRowHeight = 36;
        readonly HScrollBar hScroll = new HScrollBar { Dock = DockStyle.Bottom };
        static readonly Pen SelectedPen = new Pen(Color.Black, 2);
        readonly ToolTip tip = new ToolTip();
        readonly List<AppointmentView> views = new List<AppointmentView>();
        CalendarModel model;
        eCalendarView selectedView = eCalendarView.Day;
        DateTime timeLineStart = DateTime.Today, timeLineEnd = DateTime.Today.AddDays(30);
        AppointmentView dragged;
        DateTime dragStart;
        int rowHeight = MinRowHeight, colWidth = 28, left, top;

        public CalendarView()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
            VScrollBar = new VScrollBar { Dock = DockStyle.Right };
            Controls.Add(VScrollBar);
            Controls.Add(hScroll);
            VScrollBar.ValueChanged += (s, e) => Invalidate();
            hScroll.ValueChanged += (s, e) => Invalidate();
            DisplayedOwners.Changed += Invalidate;
            CalendarModel = new CalendarModel();
            DayViewDate = WeekViewStartDate = MonthViewStartDate = YearViewStartDate = DateTime.Today;
            WeekViewEndDate = DateTime.Today.AddDays(6);
            MonthViewEndDate = DateTime.Today.AddMonths(1);
            YearViewEndDate = DateTime.Today.AddYears(1);
        }

        public event EventHandler ItemClick;
        public event MouseEventHandler ItemDoubleClick;
        public event EventHandler<AppointmentViewChangedEventArgs> AppointmentViewChanged;
        public event EventHandler<DateChangeEventArgs> TimeLineViewStartDateChanged;
        public event EventHandler<DateChangeEventArgs> TimeLineViewEndDateChanged;

        public CalendarModel CalendarModel
        {
            get { return model; }
            set { if (model != null) model.Changed -= Invalidate; model = value; if (model != null) model.Changed += Invalidate; Invalidate(); }
        }
        public DisplayedOwnerCollection DisplayedOwners { get; } = new DisplayedOwnerCollection();
        public AppointmentCategoryColorCollection CategoryColors { get; } = new AppointmentCategoryColorCollection();
        public ReadOnlyCollection<AppointmentView> SelectedAppointments => views.Where(v => v.IsSelected).ToList().AsReadOnly();
        public VScrollBar VScrollBar { get; }
        public eCalendarView SelectedView { get { return selectedView; } set { selectedView = value; hScroll.Value = 0; Invalidate(); } }
        public string SelectedOwner { get; set; }
        public DateTime? DateSelectionStart { get; set; }
        public DateTime? DateSelectionEnd { get; set; }
        public DateTime DayViewDate { get; set; }
        public DateTime WeekViewStartDate { get; set; }
        public DateTime WeekViewEndDate { get; set; }
        public DateTime MonthViewStartDate { get; set; }
        public DateTime MonthViewEndDate { get; set; }
        public DateTime YearViewStartDate { get; set; }
        public DateTime YearViewEndDate { get; set; }
        public bool ShowOnlyWorkDayHours { get; set; }
        public bool TimeLineShowPeriodHeader { get; set; } = true;
        public bool TimeLineStretchRowHeight { get; set; }
        public eCondensedViewVisibility TimeLineCondensedViewVisibility { get; set; }
        public int TimeLineMultiUserTabWidth { get; set; } = 150;
        public eOrientation TimeLineMultiUserTabOrientation { get; set; }
        eTimeLinePeriod timeLinePeriod = eTimeLinePeriod.Days;
        int timeLineInterval = 1;
        public eTimeLinePeriod TimeLinePeriod { get { return timeLinePeriod; } set { timeLinePeriod = value; Invalidate(); } }
        public int TimeLineInterval { get { return timeLineInterval; } set { timeLineInterval = value; Invalidate(); } }

        public DateTime TimeLineViewStartDate
        {
            get { return timeLineStart; }
            set { DateTime old = timeLineStart; timeLineStart = value; Invalidate(); if (old != value) TimeLineViewStartDateChanged?.Invoke(this, new DateChangeEventArgs(old, value)); }
        }
        public DateTime TimeLineViewEndDate
        {
            get { return timeLineEnd; }
            set { DateTime old = timeLineEnd; timeLineEnd = value; Invalidate(); if (old != value) TimeLineViewEndDateChanged?.Invoke(this, new DateChangeEventArgs(old, value)); }
        }
        public DateTime TimeLineViewScrollStartDate
        {
            get { GetRange(out DateTime from, out _, out TimeSpan slot); return from + TimeSpan.FromTicks(slot.Ticks * hScroll.Value); }
            set
            {
                GetRange(out DateTime from, out DateTime to, out TimeSpan slot);
                hScroll.Maximum = Math.Max(0, (int)((to - from).Ticks / slot.Ticks));
                hScroll.Value = Math.Max(0, Math.Min(hScroll.Maximum, (int)((value - from).Ticks / slot.Ticks)));
            }
        }

        // The dates the selected view covers and the length of one column.
        void GetRange(out DateTime from, out DateTime to, out TimeSpan slot)
        {
            slot = TimeSpan.FromDays(1);
            switch (selectedView)
            {
                case eCalendarView.Day:
                    // Day view here is one horizontal row of one-hour columns per owner, while
                    // DotNetBar's day view is Outlook-style, with the time slots running down the
                    // side.
                    from = DayViewDate.Date; to = from.AddDays(1); slot = TimeSpan.FromHours(1);
                    // The work-day window is fixed here at 08:00 to 17:00 (from + 8 h, then + 9
                    // h), while DotNetBar takes working hours from the model's work-day settings.
                    if (ShowOnlyWorkDayHours) { from = from.AddHours(8); to = from.AddHours(9); }
                    break;
                // Week view is drawn here as a strip of three-hour columns, while DotNetBar's week
                // view shows each day as its own column with time running downward.
                case eCalendarView.Week: from = WeekViewStartDate.Date; to = WeekViewEndDate.Date.AddDays(1); slot = TimeSpan.FromHours(3); break;
                case eCalendarView.Month: from = MonthViewStartDate.Date; to = MonthViewEndDate.Date; break;
                case eCalendarView.Year: from = YearViewStartDate.Date; to = YearViewEndDate.Date.AddDays(1); break;
                default:
                    from = timeLineStart; to = timeLineEnd;
                    int n = Math.Max(1, TimeLineInterval);
                    slot = TimeLinePeriod == eTimeLinePeriod.Minutes ? TimeSpan.FromMinutes(n) : TimeLinePeriod == eTimeLinePeriod.Hours ? TimeSpan.FromHours(n)
                        : TimeLinePeriod == eTimeLinePeriod.Years ? TimeSpan.FromDays(365 * n) : TimeSpan.FromDays(n);
                    break;
            }
            if (to <= from) to = from + slot;
        }

        List<string> Rows() => DisplayedOwners.Count > 0 ? DisplayedOwners.ToList() : new List<string> { null };

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            GetRange(out DateTime from, out DateTime to, out TimeSpan slot);
            List<string> rows = Rows();
            int columns = (int)Math.Ceiling((double)(to - from).Ticks / slot.Ticks);
            left = DisplayedOwners.Count > 0 ? TimeLineMultiUserTabWidth : 0;
            top = HeaderHeight * (TimeLineShowPeriodHeader ? 2 : 1);
            int width = ClientSize.Width - VScrollBar.Width - left, height = ClientSize.Height - hScroll.Height - top;
            colWidth = slot < TimeSpan.FromDays(1) ? 44 : 28;
            if (columns * colWidth < width) colWidth = Math.Max(colWidth, width / Math.Max(1, columns));
            rowHeight = TimeLineStretchRowHeight || rows.Count * MinRowHeight < height ? Math.Max(MinRowHeight, height / rows.Count) : MinRowHeight;
            int visibleRows = Math.Max(1, height / rowHeight), visibleColumns = Math.Max(1, width / colWidth);
            VScrollBar.Maximum = Math.Max(0, rows.Count - 1); VScrollBar.LargeChange = visibleRows;
            hScroll.Maximum = Math.Max(0, columns - 1); hScroll.LargeChange = visibleColumns;
            int firstRow = VScrollBar.Value, firstColumn = hScroll.Value;
            DateTime viewStart = from + TimeSpan.FromTicks(slot.Ticks * firstColumn);
            bool hours = slot < TimeSpan.FromDays(1);

            using (var font = new Font(Font.FontFamily, 7.5f))
            {
                // column headers, period header above them
                for (int c = 0; c <= visibleColumns && firstColumn + c < columns; c++)
                {
                    DateTime t = viewStart + TimeSpan.FromTicks(slot.Ticks * c);
                    int x = left + c * colWidth;
                    g.DrawLine(Pens.Gainsboro, x, top, x, top + height);
                    g.DrawString(hours ? t.ToString("HH:mm") : t.ToString("dd"), font, Brushes.Black, x + 1, top - HeaderHeight + 3);
                    if (TimeLineShowPeriodHeader && (c == 0 || (hours ? t.Hour == 0 : t.Day == 1)))
                        g.DrawString(hours ? t.ToString("dd.MM.yyyy") : t.ToString("MMMM yyyy"), Font, Brushes.Black, x + 1, 3);
                }
                g.DrawLine(Pens.Gray, 0, top, ClientSize.Width, top);
                DateTime viewEnd = viewStart + TimeSpan.FromTicks(slot.Ticks * (visibleColumns + 1));

                // selected slots
                if (DateSelectionStart.HasValue && DateSelectionEnd.HasValue)
                {
                    int r = rows.IndexOf(SelectedOwner) < 0 && rows[0] == null ? 0 : rows.IndexOf(SelectedOwner);
                    if (r >= firstRow)
                        g.FillRectangle(Brushes.LightSkyBlue, Box(DateSelectionStart.Value, DateSelectionEnd.Value, r - firstRow, viewStart, slot));
                }

                // owner rows and their appointments
                views.Clear();
                var all = model == null ? new List<Appointment>() : model.Appointments.ToList();
                for (int r = firstRow; r < rows.Count && (r - firstRow) * rowHeight < height; r++)
                {
                    int y = top + (r - firstRow) * rowHeight;
                    g.DrawLine(Pens.Gainsboro, 0, y + rowHeight, ClientSize.Width, y + rowHeight);
                    if (rows[r] != null)
                        g.DrawString(rows[r], Font, Brushes.Black, new RectangleF(2, y + 1, left - 4, rowHeight - 2));
                    foreach (Appointment a in all.Where(a => (rows[r] == null || a.OwnerKey == rows[r]) && a.StartTime < viewEnd && a.EndTime > viewStart))
                    {
                        Rectangle b = Box(a.StartTime, a.EndTime, r - firstRow, viewStart, slot);
                        AppointmentCategoryColor cc = CategoryColors.Find(a.CategoryColor);
                        using (var fill = new SolidBrush(cc != null ? cc.BackColor.Colors[0] : Color.LightSteelBlue))
                            g.FillRectangle(fill, b);
                        g.DrawRectangle(a.IsSelected ? SelectedPen : Pens.SteelBlue, b);
                        using (var text = new SolidBrush(cc != null ? cc.TextColor : Color.Black))
                            g.DrawString(a.Subject, font, text, b);
                        views.Add(new AppointmentView(a, b, rows[r]));
                    }
                }
                g.FillRectangle(SystemBrushes.Control, 0, 0, left, top);
            }
        }

        Rectangle Box(DateTime start, DateTime end, int row, DateTime viewStart, TimeSpan slot)
        {
            int x1 = left + (int)((start - viewStart).Ticks * colWidth / slot.Ticks), x2 = left + (int)((end - viewStart).Ticks * colWidth / slot.Ticks);
            x1 = Math.Max(left, x1); x2 = Math.Min(ClientSize.Width - VScrollBar.Width, Math.Max(x1 + 4, x2));
            return new Rectangle(x1, top + row * rowHeight + 3, x2 - x1, rowHeight - 6);
        }

        AppointmentView HitView(Point p) => views.LastOrDefault(v => v.Bounds.Contains(p));

        // The slot and owner under a point.
        bool HitSlot(Point p, out DateTime start, out string owner)
        {
            GetRange(out DateTime from, out _, out TimeSpan slot);
            List<string> rows = Rows();
            int row = VScrollBar.Value + (p.Y - top) / rowHeight, column = hScroll.Value + (p.X - left) / colWidth;
            start = from + TimeSpan.FromTicks(slot.Ticks * column);
            owner = row < rows.Count ? rows[row] : null;
            return p.X >= left && p.Y >= top && row < rows.Count;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            AppointmentView view = HitView(e.Location);
            foreach (AppointmentView v in views) if (v != view) v.Appointment.IsSelected = false;
            if (view != null)
            {
                view.Appointment.IsSelected = true;
                SelectedOwner = view.Owner;
                DateSelectionStart = DateSelectionEnd = null;
                dragged = view.Appointment.Locked || !HitSlot(e.Location, out dragStart, out _) ? null : view;
                ItemClick?.Invoke(view, EventArgs.Empty);
            }
            else if (HitSlot(e.Location, out DateTime start, out string owner))
            {
                GetRange(out _, out _, out TimeSpan slot);
                if ((ModifierKeys & Keys.Shift) != 0 && DateSelectionStart.HasValue && owner == SelectedOwner)
                {
                    if (start < DateSelectionStart.Value) DateSelectionStart = start; else DateSelectionEnd = start + slot;
                }
                else { DateSelectionStart = start; DateSelectionEnd = start + slot; }
                SelectedOwner = owner;
            }
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            AppointmentView view = dragged;
            dragged = null;
            if (view != null && HitSlot(e.Location, out DateTime at, out string owner) && (at != dragStart || owner != view.Owner))
            {
                view.Appointment.StartTime += at - dragStart;
                view.Appointment.EndTime += at - dragStart;
                if (owner != null) view.Appointment.OwnerKey = owner;
                Invalidate();
                AppointmentViewChanged?.Invoke(this, new AppointmentViewChangedEventArgs(view.Appointment));
            }
            base.OnMouseUp(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            AppointmentView view = HitView(e.Location);
            if (view != null) ItemDoubleClick?.Invoke(view, e);
            else base.OnMouseDoubleClick(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            string text = HitView(e.Location)?.Appointment.Tooltip;
            if (tip.GetToolTip(this) != (text ?? "")) tip.SetToolTip(this, text);
            base.OnMouseMove(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            VScrollBar.Value = Math.Max(0, Math.Min(VScrollBar.Maximum - VScrollBar.LargeChange + 1, VScrollBar.Value - Math.Sign(e.Delta)));
            base.OnMouseWheel(e);
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); Invalidate(); }
    }
}
