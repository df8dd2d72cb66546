using System;
using System.Windows.Forms;
using Syncfusion.Schedule;
using Syncfusion.Windows.Forms.Schedule;

namespace GridScheduleSample
{
    /// <summary>
    /// Edits the item of the event args. Nothing is written into it before Aceptar, which hands it to
    /// the control's DataSource.AddItem to create or update it.
    /// </summary>
    public partial class AppointmentForm : Form
    {
        private readonly ScheduleControl control;
        private readonly IScheduleAppointment item;

        public AppointmentForm(ScheduleControl control, ShowingAppointFormEventArgs e)
        {
            InitializeComponent();
            this.control = control;
            item = e.Item;
            Text = ScheduleGrid.DisplayStrings[item.UniqueID == -1 ? 9 : 11];
            txtAsunto.Text = item.Subject;
            txtAsociacion.Text = ((Cls_AgendaApunte)item).asociacion;
            dtpInicio.Value = item.StartTime;
            dtpFin.Value = item.EndTime;
            chkTodoElDia.Checked = item.AllDay;
            txtContenido.Text = item.Content;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            item.Subject = txtAsunto.Text;
            ((Cls_AgendaApunte)item).asociacion = txtAsociacion.Text;
            item.StartTime = dtpInicio.Value;
            item.EndTime = dtpFin.Value;
            item.AllDay = chkTodoElDia.Checked;
            item.Content = txtContenido.Text;
            control.DataSource.AddItem(item);
        }
    }
}
