// Stand-in for DotNetBar's schedule model (DevComponents.Schedule.Model): the calendar's appointments
// and the appointments falling on a given day.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DevComponents.Schedule.Model
{
    public class CalendarModel
    {
        public CalendarModel() { Appointments = new AppointmentCollection(this); }

        public AppointmentCollection Appointments { get; }
        internal event Action Changed;
        internal void OnChanged() { Changed?.Invoke(); }

        public Day GetDay(DateTime date)
        {
            DateTime from = date.Date, to = from.AddDays(1);
            return new Day(Appointments.Where(a => a.StartTime < to && a.EndTime > from || a.StartTime == from).ToList());
        }
    }

    public class AppointmentCollection : Collection<Appointment>
    {
        readonly CalendarModel model;
        internal AppointmentCollection(CalendarModel model) { this.model = model; }
        protected override void InsertItem(int index, Appointment item) { base.InsertItem(index, item); item.Model = model; model.OnChanged(); }
        protected override void RemoveItem(int index) { this[index].Model = null; base.RemoveItem(index); model.OnChanged(); }
        protected override void ClearItems() { foreach (Appointment a in this) a.Model = null; base.ClearItems(); model.OnChanged(); }
    }

    public class Day
    {
        internal Day(IList<Appointment> appointments) { Appointments = new ReadOnlyCollection<Appointment>(appointments); }
        public ReadOnlyCollection<Appointment> Appointments { get; }
    }

    public class Appointment
    {
        public const string CategoryBlue = "Blue";
        public const string TimerMarkerBusy = "Busy";
        bool selected;
        internal CalendarModel Model;

        public int Id { get; set; }
        public string OwnerKey { get; set; }
        public string Subject { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string CategoryColor { get; set; }
        public string TimeMarkedAs { get; set; }
        public string Tooltip { get; set; }
        public bool Locked { get; set; }
        public bool IsSelected { get { return selected; } set { selected = value; Model?.OnChanged(); } }
    }
}
