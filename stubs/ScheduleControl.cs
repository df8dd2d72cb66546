// Stand-in for the calendar control of the commercial component library (Syncfusion.Windows.Forms.*),
// written from the callers in src/: a DataGridView shows the day, week and month views and a
// MonthCalendar navigates. Members that src/ sets but this stand-in does not act on are only held.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Schedule;
using Syncfusion.Windows.Forms.Grid;

namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// Imitates the library's calendar control with standard WinForms parts. ScheduleControl keeps
    /// the shown date and view type, and every change of date, view, data source or visibility runs
    /// Reload. Reload rebuilds the grid, asks the provider once per shown day and colours each cell
    /// through SetBackColor. A mouse press records the cell under the pointer, which the context
    /// menu, double-click and drag use to open or move items by raising ShowingAppointmentForm and
    /// ItemChanging. GridVisualStyles here has only Office2016DarkGray, while the library's enum
    /// offers many styles.
    /// </summary>
    public enum GridVisualStyles
    {
        Office2016DarkGray
    }
}

namespace Syncfusion.Windows.Forms.Grid
{
    public delegate void GridQueryCellInfoEventHandler(object sender, GridQueryCellInfoEventArgs e);

    public class GridQueryCellInfoEventArgs : EventArgs
    {
        public int RowIndex { get; set; }
        public int ColIndex { get; set; }
        public DataGridViewCellStyle Style { get; set; }
    }
}

namespace Syncfusion.Windows.Forms.Schedule
{
    public enum ScheduleViewType
    {
        Day, WorkWeek, Week, Month
    }

    public enum CalendarNavigationPanelPosition
    {
        Left, Right
    }

    public delegate void ShowingAppointmentFormHandler(object sender, ShowingAppointFormEventArgs e);
    public delegate void ScheduleAppointmentChangingEventHandler(object sender, ScheduleAppointmentCancelEventArgs e);

    public class ShowingAppointFormEventArgs : CancelEventArgs
    {
        public IScheduleAppointment Item { get; set; }
    }

    public class ScheduleAppointmentCancelEventArgs : CancelEventArgs
    {
        public ItemAction Action { get; set; }
        public IScheduleAppointment CurrentItem { get; set; }
        public IScheduleAppointment ProposedItem { get; set; }
    }

    public class ScheduleAppearance
    {
        public GridVisualStyles VisualStyle { get; set; }
        public DayOfWeek MonthCalendarStartDayOfWeek { get; set; }
        public DayOfWeek WeekCalendarStartDayOfWeek { get; set; }
        public DayOfWeek NavigationCalendarStartDayOfWeek { get; set; }
        public bool EnableAdvancedToolTip { get; set; }
        public bool Hours24 { get; set; }
        public int PrimeTimeStart { get; set; }
        public int PrimeTimeEnd { get; set; }
        public Color AllDayBackColor { get; set; }
        public Color WorkWeekHeaderBackColor { get; set; }
        public Color TodayBackColor { get; set; }
        public Color MoreItemArrowBorderColor { get; set; }
        public Color NavigationCalendarHeaderColor { get; set; } = SystemColors.ActiveCaption;
        public Color NavigationCalendarTodayBackColor { get; set; }
        public Color NavigationCalendarSelectionColor { get; set; }
    }

    public class ScheduleGrid : DataGridView
    {
        // Texts shown by the calendar; the index gives each its meaning.
        public static string[] DisplayStrings = new string[19];

        /// <summary>
        /// Raised here only from SetBackColor while Reload runs, once per cell per reload and only
        /// for BackColor. The library's grid, by contrast, raises QueryCellInfo whenever it needs a
        /// cell's style.
        /// </summary>
        public event GridQueryCellInfoEventHandler QueryCellInfo;

        // The handlers may change the colour chosen so far; what they leave is drawn.
        internal void SetBackColor(int row, int col, Color back)
        {
            GridQueryCellInfoEventArgs e = new GridQueryCellInfoEventArgs { RowIndex = row, ColIndex = col, Style = new DataGridViewCellStyle { BackColor = back } };
            QueryCellInfo?.Invoke(this, e);
            this[col, row].Style = e.Style;
        }
    }

    public class ScheduleControl : UserControl
    {
        private readonly ScheduleGrid grid = new ScheduleGrid();
        private readonly MonthCalendar nav = new MonthCalendar();
        private ScheduleDataProvider dataSource;
        private ScheduleViewType scheduleType;
        private DateTime date = DateTime.Today;
        // First day shown, and the cell under the last mouse press.
        private DateTime first;
        private int rowAt = -1, colAt = -1;
        private IScheduleAppointment dragged;

        public ScheduleControl()
        {
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.RowHeadersVisible = false;
            grid.MultiSelect = false;
            grid.EnableHeadersVisualStyles = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.ContextMenuStrip = new ContextMenuStrip();
            grid.ContextMenuStrip.Opening += (s, e) => FillMenu(grid.ContextMenuStrip.Items);
            grid.MouseDown += (s, e) =>
            {
                DataGridView.HitTestInfo hit = grid.HitTest(e.X, e.Y);
                rowAt = hit.RowIndex;
                colAt = hit.ColumnIndex;
                dragged = e.Button == MouseButtons.Left ? ItemAt() : null;
            };
            grid.MouseUp += (s, e) =>
            {
                DataGridView.HitTestInfo hit = grid.HitTest(e.X, e.Y);
                if (dragged != null && OnCell(hit.RowIndex, hit.ColumnIndex))
                {
                    MoveItem(dragged, CellTime(hit.RowIndex, hit.ColumnIndex) - CellTime(rowAt, colAt));
                }
                dragged = null;
            };
            grid.MouseDoubleClick += (s, e) =>
            {
                if (OnCell(rowAt, colAt))
                {
                    Open(ItemAt(), rowAt == 0 || scheduleType == ScheduleViewType.Month);
                }
            };
            // The default font leaves the days blank under Mono.
            nav.Font = new Font(FontFamily.GenericSansSerif, 8f);
            nav.MaxSelectionCount = 1;
            nav.DateChanged += (s, e) =>
            {
                date = e.Start;
                Reload();
            };
            Controls.Add(grid);
            Controls.Add(nav);
        }

        public CultureInfo Culture { get; set; } = CultureInfo.CurrentCulture;
        public bool ISO8601CalenderFormat { get; set; }
        public CalendarNavigationPanelPosition NavigationPanelPosition { get; set; }
        public ScheduleAppearance Appearance { get; } = new ScheduleAppearance();

        public event ShowingAppointmentFormHandler ShowingAppointmentForm;
        public event ScheduleAppointmentChangingEventHandler ItemChanging;

        public ScheduleDataProvider DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Reload(); }
        }

        public ScheduleViewType ScheduleType
        {
            get { return scheduleType; }
            set { scheduleType = value; Reload(); }
        }

        public ScheduleGrid GetScheduleHost()
        {
            return grid;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            Reload();
        }

        // Day views: column c is a day, row 0 the all-day row, row r the hour r - 1.
        // Month view: row r is a week, column c a day of it. Column 0 labels the rows.
        private DateTime CellTime(int row, int col)
        {
            if (scheduleType == ScheduleViewType.Month)
            {
                return first.AddDays(7 * row + col - 1);
            }
            return first.AddDays(col - 1).AddHours(Math.Max(row - 1, 0));
        }

        // Column 0 and the headers hold no items.
        private static bool OnCell(int row, int col)
        {
            return col > 0 && row >= 0;
        }

        private IScheduleAppointment ItemAt()
        {
            return OnCell(rowAt, colAt) ? ((List<IScheduleAppointment>)grid[colAt, rowAt].Tag).FirstOrDefault() : null;
        }

        private void FillMenu(ToolStripItemCollection items)
        {
            string[] s = ScheduleGrid.DisplayStrings;
            IScheduleAppointment item = ItemAt();
            items.Clear();
            items.Add(s[9], null, (o, e) => Open(null, false)).Enabled = OnCell(rowAt, colAt);
            items.Add(s[10], null, (o, e) => Open(null, true)).Enabled = OnCell(rowAt, colAt);
            items.Add(s[11], null, (o, e) => Open(item, false)).Enabled = item != null;
            items.Add(s[12], null, (o, e) =>
            {
                if (MessageBox.Show(s[7], s[8], MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    dataSource.RemoveItem(item);
                    Reload();
                }
            }).Enabled = item != null;
            items.Add(new ToolStripSeparator());
            for (int v = 0; v < 4; v++)
            {
                ScheduleViewType view = (ScheduleViewType)v;
                items.Add(s[13 + v], null, (o, e) => ScheduleType = view);
            }
        }

        // Raises ShowingAppointmentForm for the item, or for a new one at the pressed cell. There is
        // no built-in editor: the handlers do the editing.
        private void Open(IScheduleAppointment item, bool allDay)
        {
            if (item == null)
            {
                item = dataSource.NewScheduleAppointment();
                item.AllDay = allDay;
                item.StartTime = allDay ? CellTime(rowAt, colAt).Date : CellTime(rowAt, colAt);
                item.EndTime = item.StartTime.AddHours(allDay ? 24 : 1);
            }
            ShowingAppointmentForm?.Invoke(this, new ShowingAppointFormEventArgs { Item = item });
            Reload();
        }

        // A drag: the proposed copy is moved by the cells' difference; the item follows unless cancelled.
        internal void MoveItem(IScheduleAppointment item, TimeSpan delta)
        {
            IScheduleAppointment proposed = (IScheduleAppointment)item.Clone();
            proposed.StartTime += delta;
            proposed.EndTime += delta;
            ScheduleAppointmentCancelEventArgs e = new ScheduleAppointmentCancelEventArgs { Action = ItemAction.MoveItem, CurrentItem = item, ProposedItem = proposed };
            ItemChanging?.Invoke(this, e);
            if (!e.Cancel)
            {
                item.StartTime = proposed.StartTime;
                item.EndTime = proposed.EndTime;
            }
            Reload();
        }

        private void Reload()
        {
            ScheduleAppearance a = Appearance;
            string[] s = ScheduleGrid.DisplayStrings;
            bool month = scheduleType == ScheduleViewType.Month;
            nav.Dock = NavigationPanelPosition == CalendarNavigationPanelPosition.Left ? DockStyle.Left : DockStyle.Right;
            nav.FirstDayOfWeek = (Day)(((int)a.NavigationCalendarStartDayOfWeek + 6) % 7);
            nav.TitleBackColor = a.NavigationCalendarHeaderColor;
            DateTime from = month ? date.AddDays(1 - date.Day) : date;
            DayOfWeek weekStart = month ? a.MonthCalendarStartDayOfWeek : scheduleType == ScheduleViewType.WorkWeek ? DayOfWeek.Monday : a.WeekCalendarStartDayOfWeek;
            first = scheduleType == ScheduleViewType.Day ? date : from.AddDays(-(((int)from.DayOfWeek - (int)weekStart + 7) % 7));
            grid.ColumnCount = (scheduleType == ScheduleViewType.Day ? 1 : scheduleType == ScheduleViewType.WorkWeek ? 5 : 7) + 1;
            grid.RowCount = month ? ((from.AddMonths(1) - first).Days + 6) / 7 : 25;
            foreach (DataGridViewColumn column in grid.Columns)
            {
                DateTime day = first.AddDays(column.Index - 1);
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.HeaderText = column.Index == 0 ? "" : Culture.DateTimeFormat.GetDayName(day.DayOfWeek) + (month ? "" : " " + day.ToString("d", Culture));
                column.HeaderCell.Style.BackColor = month || column.Index == 0 ? Color.Empty : day == DateTime.Today ? a.TodayBackColor : scheduleType == ScheduleViewType.WorkWeek ? a.WorkWeekHeaderBackColor : Color.Empty;
            }
            // Each day is asked of the DataSource once, not once for each of its cells.
            Dictionary<DateTime, IScheduleAppointmentList> byDay = new Dictionary<DateTime, IScheduleAppointmentList>();
            for (int r = 0; r < grid.RowCount; r++)
            {
                grid[0, r].Value = month ? s[2] + first.AddDays(7 * r).ToString("d", Culture) : r == 0 ? "" : DateTime.Today.AddHours(r - 1).ToString(a.Hours24 ? "HH:mm" : "h:mm tt", Culture);
                grid.SetBackColor(r, 0, SystemColors.Control);
                for (int c = 1; c < grid.ColumnCount; c++)
                {
                    DateTime day = CellTime(r, c).Date;
                    IScheduleAppointmentList shown;
                    if (!byDay.TryGetValue(day, out shown))
                    {
                        byDay[day] = shown = dataSource == null ? new ScheduleAppointmentList() : month ? dataSource.GetSchedule(day, day) : dataSource.GetScheduleForDay(day);
                    }
                    // An item that began on an earlier day sits in the 00:00 row.
                    List<IScheduleAppointment> items = shown.Where(i => month || (i.AllDay ? 0 : i.StartTime < day ? 1 : i.StartTime.Hour + 1) == r).ToList();
                    DataGridViewCell cell = grid[c, r];
                    cell.Tag = items;
                    cell.Value = (month ? day.Day + " " : "") + string.Join(", ", items.Select(i => i.Subject));
                    cell.ToolTipText = !month && r == 0 && items.Count == 0 ? s[4] : a.EnableAdvancedToolTip ? string.Join("\n", items.Select(i => i.Subject + ": " + s[6] + i.StartTime.ToString("g", Culture) + " " + s[5] + i.EndTime.ToString("g", Culture))) : "";
                    grid.SetBackColor(r, c, month ? Color.Empty : r == 0 ? a.AllDayBackColor : r - 1 >= a.PrimeTimeStart && r - 1 < a.PrimeTimeEnd ? Color.White : Color.Gainsboro);
                }
            }
            grid.Invalidate();
        }
    }
}
