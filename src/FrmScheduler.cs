/*
 * Builds and runs a scheduler window in Spanish, with the week starting on Monday. The constructor
 * loads the designer layout, sets the culture, labels, view and appearance, then attaches a
 * Cls_Agenda_BD provider with an empty master list and hooks the control's events. Opening an
 * appointment shows an AppointmentForm dialog in place of the built-in editor, and drag-moves that
 * change an appointment's times are written to the provider's table through updateApunte. The Load
 * handler sets the green colours, and Main starts the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Schedule;
using Syncfusion.Windows.Forms.Schedule;
using Syncfusion.Windows.Forms.Grid;
using GridScheduleSample;
using System.Globalization;

public partial class FrmScheduler
{
    public const string darkGreen = "#27ae60";
    public const string mediumGreen = "#2ecc71";
    public const string lightGreen = "#77D69F";
    public const string softGreen = "#E3FCED";

    public FrmScheduler()
    {
        // Load is raised only when the form is first shown, so the colours set in
        // FrmScheduler_Load come after everything this constructor sets, including the visual
        // style.
        Load += new EventHandler(FrmScheduler_Load);

        // This call is required by the designer.
        InitializeComponent();

        // The designer set the invariant culture; this replaces it with Spanish (Spain) for dates
        // and day names.
        ScheduleControl1.Culture = CultureInfo.CreateSpecificCulture("es-ES");
        // These assignments replace the grid's display strings by index with Spanish text.
        ScheduleGrid.DisplayStrings[0] = "Error delimitador de cierre";
        ScheduleGrid.DisplayStrings[1] = "(ninguno)";
        ScheduleGrid.DisplayStrings[2] = "Semana del ";
        ScheduleGrid.DisplayStrings[3] = "Comenzando ";
        ScheduleGrid.DisplayStrings[4] = " Haga doble clic para agregar evento de todo el del día";
        ScheduleGrid.DisplayStrings[5] = "A ";
        ScheduleGrid.DisplayStrings[6] = "De ";
        ScheduleGrid.DisplayStrings[7] = "¿Eliminar esta cita?";
        ScheduleGrid.DisplayStrings[8] = "Eliminar cita";
        ScheduleGrid.DisplayStrings[9] = "Nueva Cita";
        ScheduleGrid.DisplayStrings[10] = "Nueva Cita (Todo el día)";
        ScheduleGrid.DisplayStrings[11] = "Editar Cita";
        ScheduleGrid.DisplayStrings[12] = "Eliminar Cita";
        ScheduleGrid.DisplayStrings[13] = "Dia";
        ScheduleGrid.DisplayStrings[14] = "Semana laboral";
        ScheduleGrid.DisplayStrings[15] = "Semana";
        ScheduleGrid.DisplayStrings[16] = "Mes";
        ScheduleGrid.DisplayStrings[17] = "Click para cambiar a vista diaria";
        ScheduleGrid.DisplayStrings[18] = "Click para más citas.";

        ScheduleControl1.ScheduleType = ScheduleViewType.WorkWeek;

        ScheduleControl1.Appearance.VisualStyle = Syncfusion.Windows.Forms.GridVisualStyles.Office2016DarkGray;
        ScheduleControl1.Appearance.MonthCalendarStartDayOfWeek = DayOfWeek.Monday;
        ScheduleControl1.Appearance.WeekCalendarStartDayOfWeek = DayOfWeek.Monday;
        ScheduleControl1.Appearance.NavigationCalendarStartDayOfWeek = DayOfWeek.Monday;
        ScheduleControl1.Appearance.EnableAdvancedToolTip = true;
        ScheduleControl1.Appearance.Hours24 = true;
        // With Hours24 on, prime time runs from 08:00 to 19:00.
        ScheduleControl1.Appearance.PrimeTimeStart = 8;
        ScheduleControl1.Appearance.PrimeTimeEnd = 19;

        Cls_Agenda_BD dp = new Cls_Agenda_BD();

        // masterList must exist before the provider is used, because GetSchedule and
        // GetScheduleForDay loop over it and a null list would throw there.
        dp.masterList = new ScheduleAppointmentList();
        ScheduleControl1.DataSource = dp;
        ScheduleControl1.DataSource.SaveOnCloseBehaviorAction = SaveOnCloseBehavior.SaveOnDaySwitch;

        ScheduleControl1.ShowingAppointmentForm += new ShowingAppointmentFormHandler(scheduleControl1_ShowingAppointmentForm);
        ScheduleControl1.ItemChanging += new ScheduleAppointmentChangingEventHandler(scheduleControl1_ItemChanging);
        // The handler is attached to the schedule host grid, so it runs for every cell that grid
        // draws.
        ScheduleControl1.GetScheduleHost().QueryCellInfo += new GridQueryCellInfoEventHandler(scheduleControl1_QueryCellInfo);
    }

    private void scheduleControl1_QueryCellInfo(object sender, GridQueryCellInfoEventArgs e)
    {
        // Every cell in grid column 6 gets a pink background, whatever the current view.
        if (e.ColIndex == 6)
        {
            e.Style.BackColor = Color.Pink;
        }
    }

    private void scheduleControl1_ShowingAppointmentForm(object sender, ShowingAppointFormEventArgs e)
    {
        // Cancelling stops the control's own editor from opening. ShowDialog does not dispose the
        // form when it closes, so it is disposed here.
        e.Cancel = true;
        AppointmentForm dlg = new AppointmentForm(ScheduleControl1, e);
        dlg.ShowDialog();
        dlg.Dispose();
    }

    private void scheduleControl1_ItemChanging(object sender, ScheduleAppointmentCancelEventArgs e)
    {
        // Both comparisons are always evaluated, because | does not short-circuit. A move that
        // keeps the same start and end, such as a drop back into its own slot, writes nothing.
        if (e.Action == ItemAction.MoveItem && (DateTime.Compare(e.CurrentItem.StartTime, e.ProposedItem.StartTime) != 0 | DateTime.Compare(e.CurrentItem.EndTime, e.ProposedItem.EndTime) != 0))
        {
            ((Cls_Agenda_BD)ScheduleControl1.DataSource).updateApunte((Cls_AgendaApunte)e.ProposedItem);
        }
    }

    private void FrmScheduler_Load(object sender, EventArgs e)
    {
        // FromHtml turns the hex constants into Color values.
        ScheduleControl1.Appearance.AllDayBackColor = ColorTranslator.FromHtml(lightGreen);
        ScheduleControl1.Appearance.WorkWeekHeaderBackColor = ColorTranslator.FromHtml(lightGreen);
        ScheduleControl1.Appearance.TodayBackColor = ColorTranslator.FromHtml(darkGreen);
        ScheduleControl1.Appearance.MoreItemArrowBorderColor = ColorTranslator.FromHtml(darkGreen);
        ScheduleControl1.Appearance.NavigationCalendarHeaderColor = ColorTranslator.FromHtml(darkGreen);
        ScheduleControl1.Appearance.NavigationCalendarTodayBackColor = ColorTranslator.FromHtml(darkGreen);
        ScheduleControl1.Appearance.NavigationCalendarSelectionColor = ColorTranslator.FromHtml(softGreen);
    }

    [STAThread]
    public static void Main()
    {
        // WinForms requires the UI thread to be single-threaded apartment, hence STAThread.
        Application.Run(new FrmScheduler());
    }
}
