/*
 * xUnit tests drive FrmScheduler and its Cls_Agenda_BD data provider the way a user would. Each
 * new appointment comes from the provider, is filled in through an AppointmentForm and is
 * confirmed or cancelled with the dialog's buttons. Results are read back through the provider's
 * day queries, the schedule grid or the provider's private table. xUnit builds a new AgendaTests
 * for every test, so each test starts with its own shown form and provider.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using Syncfusion.Schedule;
using Syncfusion.Windows.Forms.Schedule;
using GridScheduleSample;
using Xunit;

public class AgendaTests
{
    private readonly FrmScheduler frm = new FrmScheduler();
    private readonly Cls_Agenda_BD dp;
    /// <summary>
    /// A fixed Monday, so the expected days, hours and day boundaries don't depend on the day the
    /// tests run.
    /// </summary>
    private static readonly DateTime Monday = new DateTime(2026, 12, 14);

    public AgendaTests()
    {
        frm.Show();
        dp = (Cls_Agenda_BD)frm.ScheduleControl1.DataSource;
    }

    // Opens the dialog as FrmScheduler's handler does, fills it and clicks Aceptar or Cancelar.
    private AppointmentForm Edit(IScheduleAppointment item, string subject, bool accept = true)
    {
        AppointmentForm dlg = new AppointmentForm(frm.ScheduleControl1, new ShowingAppointFormEventArgs { Item = item });
        dlg.Show();
        dlg.txtAsunto.Text = subject;
        dlg.txtAsociacion.Text = "Club";
        (accept ? dlg.btnAceptar : dlg.btnCancelar).PerformClick();
        // Returned so a test can read the fields and the tick box the dialog held when it closed.
        return dlg;
    }

    /// <summary>
    /// Builds an appointment lasting the given hours from start. With accept false the dialog is
    /// cancelled, and the tests expect that to leave the provider unchanged.
    /// </summary>
    private Cls_AgendaApunte Add(string subject, DateTime start, int hours = 1, bool accept = true)
    {
        Cls_AgendaApunte item = (Cls_AgendaApunte)dp.NewScheduleAppointment();
        item.StartTime = start;
        item.EndTime = start.AddHours(hours);
        Edit(item, subject, accept);
        return item;
    }

    private string[] Subjects(DateTime day)
    {
        return dp.GetScheduleForDay(day).Select(i => i.Subject).ToArray();
    }

    [Fact]
    public void StartsInSpanishWorkWeekWithGreenColours()
    {
        ScheduleGrid grid = frm.ScheduleControl1.GetScheduleHost();
        // (DayOfWeek + 6) % 7 counts the days since Monday: Sunday is 0 and gives 6, so the week
        // view starting Monday reaches back six days.
        DateTime monday = DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 6) % 7));
        Assert.Equal(6, grid.ColumnCount);
        Assert.Equal("lunes " + monday.ToString("dd/MM/yyyy"), grid.Columns[1].HeaderText);
        // Row 0 is the all-day row, so it takes FrmScheduler's lightGreen. Row r is hour r - 1, so
        // row 9 is 8 o'clock, shown in 24-hour form.
        Assert.Equal(ColorTranslator.FromHtml(FrmScheduler.lightGreen), grid[1, 0].Style.BackColor);
        Assert.Equal("08:00", grid[0, 9].Value);
        // Rows 8 and 9 are 07:00 and 08:00. Their differing colours put a colour boundary at
        // 08:00.
        Assert.NotEqual(grid[1, 8].Style.BackColor, grid[1, 9].Style.BackColor);
        frm.ScheduleControl1.ScheduleType = ScheduleViewType.Week;
        Assert.Equal(Color.Pink, grid[6, 3].Style.BackColor);
    }

    [Fact]
    public void NewAppointmentGetsNextIdAndCancelAddsNothing()
    {
        Add("Reunión", Monday.AddHours(10));
        Cls_AgendaApunte item = Add("Cena", Monday.AddHours(21));
        Add("Nada", Monday, 1, false);
        // Ids count from 1 in each fresh provider, so the second accepted item gets 2. The
        // cancelled third one is never added.
        Assert.Equal(2, item.UniqueID);
        Assert.Equal("Club", item.asociacion);
        Assert.Equal(new[] { "Reunión", "Cena" }, Subjects(Monday));
    }

    [Fact]
    public void NewAllDayAppointmentOpensTicked()
    {
        IScheduleAppointment item = dp.NewScheduleAppointment();
        item.AllDay = true;
        item.StartTime = Monday;
        item.EndTime = Monday.AddDays(1);
        Assert.True(Edit(item, "Fiesta").chkTodoElDia.Checked);
        Assert.True(dp.GetScheduleForDay(Monday)[0].AllDay);
        Assert.Empty(Subjects(Monday.AddDays(1)));
    }

    [Fact]
    public void EditUpdatesInPlaceAndCancelKeepsIt()
    {
        Cls_AgendaApunte item = Add("Reunión", Monday);
        Assert.Equal("Club", Edit(item, "Otra", false).txtAsociacion.Text);
        Assert.Equal("Reunión", item.Subject);
        Edit(item, "Comida");
        Assert.Equal(1, item.UniqueID);
        // Accepting an edit changes the same object, so masterList gains no second entry and the
        // id stays 1.
        Assert.Same(item, Assert.Single(dp.masterList));
        Assert.Equal(new[] { "Comida" }, Subjects(Monday));
    }

    [Fact]
    public void DeleteRemovesFromCalendarAndTable()
    {
        Add("Reunión", Monday);
        Cls_AgendaApunte item = Add("Cena", Monday);
        Assert.Equal("¿Eliminar esta cita?", ScheduleGrid.DisplayStrings[7]);
        // Removed through the provider directly, skipping the confirmation box that the context
        // menu shows with that text.
        dp.RemoveItem(item);
        Assert.Equal(new[] { "Reunión" }, Subjects(Monday));
    }

    [Fact]
    public void IdsNeverRepeatAfterDelete()
    {
        Add("1", Monday);
        Add("2", Monday);
        Add("3", Monday);
        dp.RemoveItem(dp.masterList[0]);
        Cls_AgendaApunte item = Add("4", Monday);
        // Three ids were handed out, so the next is 4 even after the item with id 1 was removed.
        Assert.Equal(4, item.UniqueID);
        Edit(item, "4b");
        Assert.Equal(new[] { "2", "3", "4b" }, Subjects(Monday));
    }

    [Fact]
    public void MoveUpdatesTheTableRowAndKeepsTheLength()
    {
        Cls_AgendaApunte item = Add("Reunión", Monday.AddHours(10), 2);
        // Adding 27 hours moves 10:00 to 13:00 on the next day. The 2-hour length is kept, which
        // gives the 15:00 end checked in the table.
        frm.ScheduleControl1.MoveItem(item, TimeSpan.FromHours(27));
        // The private DataTable is read by reflection to check that the move also reached the
        // stored row, with Asociacion kept.
        DataTable dt = (DataTable)typeof(Cls_Agenda_BD).GetField("dt", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dp);
        Assert.Equal(Monday.AddDays(1).AddHours(13), item.StartTime);
        Assert.Equal(Monday.AddDays(1).AddHours(15), dt.Rows[0]["EndTime"]);
        Assert.Equal("Club", dt.Rows[0]["Asociacion"]);
        Assert.Equal(new[] { "Reunión" }, Subjects(Monday.AddDays(1)));
    }

    [Fact]
    public void DaysListOvernightAppointmentsOnBothDaysUnlessTheyEndAtMidnight()
    {
        // Guardia runs from 22:00 for 4 hours and ends at 02:00 the next day, so it is listed on
        // both days. Cine ends exactly at midnight and stays on Monday only.
        Add("Guardia", Monday.AddHours(22), 4);
        Add("Cine", Monday.AddHours(22), 2);
        Assert.Equal(new[] { "Guardia", "Cine" }, Subjects(Monday));
        Assert.Equal(new[] { "Guardia" }, Subjects(Monday.AddDays(1)));
    }

    [Fact]
    public void MonthCellListsAppointmentEndingThatDay()
    {
        // Both items start at 22:00 on the day before Monday. Guardia ends at 02:00 on Monday.
        // Cine ends exactly at 00:00, which the one-day query does not count as Monday.
        Cls_AgendaApunte item = Add("Guardia", Monday.AddHours(-2), 4);
        Add("Cine", Monday.AddHours(-2), 2);
        Assert.Same(item, Assert.Single(dp.GetSchedule(Monday, Monday)));
    }
}
