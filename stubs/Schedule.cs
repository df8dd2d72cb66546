// Stand-in for the appointment types of the commercial calendar library (Syncfusion.Schedule),
// written from the callers in src/: only the members that they and the stand-in calendar use.
using System;
using System.Collections.Generic;

namespace Syncfusion.Schedule
{
    public interface IScheduleAppointment : ICloneable
    {
        bool AllDay { get; set; }
        DateTime StartTime { get; set; }
        DateTime EndTime { get; set; }
        string Subject { get; set; }
        string Content { get; set; }
        int UniqueID { get; set; }
    }

    public class ScheduleAppointment : IScheduleAppointment
    {
        public bool AllDay { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string Subject { get; set; }
        public string Content { get; set; }
        // -1 marks an item that was never saved.
        public int UniqueID { get; set; } = -1;

        // A copy of the same runtime type, so a derived appointment keeps its own fields.
        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    public interface IScheduleAppointmentList : IList<IScheduleAppointment>
    {
        void SortStartTime();
    }

    public class ScheduleAppointmentList : List<IScheduleAppointment>, IScheduleAppointmentList
    {
        public void SortStartTime()
        {
            Sort((a, b) => a.StartTime.CompareTo(b.StartTime));
        }
    }

    public abstract class ScheduleDataProvider
    {
        public SaveOnCloseBehavior SaveOnCloseBehaviorAction { get; set; }
        public abstract IScheduleAppointmentList GetSchedule(DateTime startDate, DateTime endDate);
        public abstract IScheduleAppointmentList GetScheduleForDay(DateTime day);
        public abstract IScheduleAppointment NewScheduleAppointment();
        public abstract void AddItem(IScheduleAppointment item);
        public abstract void RemoveItem(IScheduleAppointment item);
    }

    public enum SaveOnCloseBehavior
    {
        SaveOnDaySwitch
    }

    public enum ItemAction
    {
        MoveItem
    }
}
