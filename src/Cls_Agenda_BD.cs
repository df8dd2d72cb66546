using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Syncfusion.Schedule;

/// <summary>
/// Appointment type used by the data provider. It adds the "asociacion" text, which is stored in
/// the Asociacion column.
/// </summary>
public class Cls_AgendaApunte: ScheduleAppointment
{
    public Cls_AgendaApunte()
    {
    }
    private string _asociacion;
    public string asociacion
    {
        get
        { return _asociacion; }
        set
        { _asociacion = value; }
    }
}
/// <summary>
/// Schedule data source. masterList is what the control displays, and dt mirrors it as a table.
/// Every add, update and delete changes both.
/// </summary>
public class Cls_Agenda_BD: ScheduleDataProvider 
{
    private DataTable dt;
    private ScheduleAppointmentList _masterList;
    public ScheduleAppointmentList masterList
    {
        get { return _masterList; }
        set { _masterList = value; }
    }
    /// <summary>
    /// The column order here must match the object array built in createApunte, because rows are
    /// added by position.
    /// </summary>
    public Cls_Agenda_BD()
    {

        // create sample data table
        dt = new DataTable();
        dt.Columns.Add("AllDay", typeof(bool));
        dt.Columns.Add("Asociacion", typeof(string));
        dt.Columns.Add("EndTime", typeof(DateTime));
        dt.Columns.Add("StartTime", typeof(DateTime));
        dt.Columns.Add("Subject", typeof(string));
        dt.Columns.Add("UniqueID", typeof(Int32));
        dt.Columns.Add("Content", typeof(string));


    }
    /// <summary>
    /// Sets ap.UniqueID before the row is added. AddItem relies on the ID being set on the same
    /// object it then puts in masterList.
    /// </summary>
    public void createApunte(ref Cls_AgendaApunte ap)
    {
        // IDs count on from the highest one in the table, so after a delete no two rows share one.
        ap.UniqueID = (dt.Compute("MAX(UniqueID)", "") as int? ?? 0) + 1;
        dt.Rows.Add(new Object[] { ap.AllDay, ap.asociacion, ap.EndTime, ap.StartTime, ap.Subject, ap.UniqueID, ap.Content });        
        dt.AcceptChanges();
    }
    /// <summary>
    /// Looks up the row by UniqueID. If no row matches, nothing changes.
    /// </summary>
    public void updateApunte(Cls_AgendaApunte ap)
    {
        DataRow[] rows = dt.Select("UniqueID=" + Convert.ToString(ap.UniqueID));
        if (rows.Length == 0)
            return;
        rows[0]["AllDay"] = ap.AllDay;
        rows[0]["Asociacion"] = ap.asociacion;
        rows[0]["EndTime"] = ap.EndTime;
        rows[0]["StartTime"] = ap.StartTime;
        rows[0]["Subject"] = ap.Subject;
        rows[0]["Content"] = ap.Content;
        dt.AcceptChanges();
    }
    public void deleteApunte(Cls_AgendaApunte ap)
    {
        DataRow[] rows = dt.Select("UniqueID=" + Convert.ToString(ap.UniqueID));
        dt.Rows.Remove(rows[0]);
        dt.AcceptChanges();
    }
    /// <summary>
    /// Compares whole dates only. An item ending at 00:00 has one minute subtracted, so it counts
    /// as ending on the previous day and does not add the next day.
    /// </summary>
    public override IScheduleAppointmentList GetSchedule(DateTime startDate, DateTime endDate)
    {
        ScheduleAppointmentList scheduleItems = new ScheduleAppointmentList();
        DateTime Start = startDate.Date;
        DateTime End = endDate.Date;

        // iterate through list and add items that intersect the specified time
        foreach (ScheduleAppointment item in masterList)
        {
            // Add Items that START or END in the time span
            if ((item.StartTime.Date >= Start  && item.StartTime.Date <= End) || (item.EndTime.AddMinutes(-1).Date >= Start  && item.EndTime.Date <= End))
            {
                scheduleItems.Add(item);
            }
        }

        scheduleItems.SortStartTime();

        return scheduleItems;
    }

    /// <summary>
    /// An item ending exactly at 00:00 of this day is excluded by the EndTime &gt; day test, so it
    /// only shows on the day it started.
    /// </summary>
    public override IScheduleAppointmentList GetScheduleForDay(DateTime day)
    {
        ScheduleAppointmentList scheduleItems = new ScheduleAppointmentList();
        day = day.Date;

        // iterate through list and add items that intersect the specified time
        // can return Agenda entries matching
        // 1. Starting on this day
        // 2. Ending on this day (starting on a previous day)
        foreach (ScheduleAppointment item in masterList)
        {
            if (DateTime.Compare(item.StartTime.Date, day) == 0 || (DateTime.Compare(item.EndTime.Date, day) == 0 && DateTime.Compare(item.EndTime, day)>0))
            {
                scheduleItems.Add(item);
            }
        }

        return scheduleItems;
    }

    public override IScheduleAppointment NewScheduleAppointment()
    {
        return new Cls_AgendaApunte();
    }

    public override void AddItem(IScheduleAppointment item)
    {
        // An ID of -1 marks an item never saved. Any other ID means an existing item was edited.
        if (item.UniqueID == -1)
        {
            Cls_AgendaApunte ap_temp = (Cls_AgendaApunte)item;

            // new event, so we add it to our sample data
            createApunte(ref ap_temp);
            masterList.Add(item);
        }
        else
        {
            // we modified an event, so we do a quick scan of our master list to find it
            // and update the corresponding listitem to match our updated item
            int i = 0;
            foreach (IScheduleAppointment _item in masterList)
            {
                if (_item.UniqueID == item.UniqueID)
                {
                    break;
                }
                i++;
            }
            // Replaces the list entry in place so the item keeps its position in masterList.
            masterList[i] = item;

            updateApunte((Cls_AgendaApunte)item);
        }
    }

    public override void RemoveItem(IScheduleAppointment item)
    {
        masterList.Remove(item);
        deleteApunte((Cls_AgendaApunte)item);
    }
}
