using System.Drawing;
using System.Windows.Forms;

namespace GridScheduleSample
{
    public partial class AppointmentForm
    {
        private void InitializeComponent()
        {
            lblAsunto = new Label();
            txtAsunto = new TextBox();
            lblAsociacion = new Label();
            txtAsociacion = new TextBox();
            lblInicio = new Label();
            dtpInicio = new DateTimePicker();
            lblFin = new Label();
            dtpFin = new DateTimePicker();
            chkTodoElDia = new CheckBox();
            lblContenido = new Label();
            txtContenido = new TextBox();
            btnAceptar = new Button();
            btnCancelar = new Button();
            SuspendLayout();
            lblAsunto.Location = new Point(12, 15);
            lblAsunto.Text = "Asunto";
            txtAsunto.Location = new Point(110, 12);
            txtAsunto.Width = 300;
            lblAsociacion.Location = new Point(12, 41);
            lblAsociacion.Text = "Asociación";
            txtAsociacion.Location = new Point(110, 38);
            txtAsociacion.Width = 300;
            lblInicio.Location = new Point(12, 67);
            lblInicio.Text = "Inicio";
            dtpInicio.Location = new Point(110, 64);
            dtpInicio.Format = DateTimePickerFormat.Custom;
            dtpInicio.CustomFormat = "dd/MM/yyyy HH:mm";
            lblFin.Location = new Point(12, 93);
            lblFin.Text = "Fin";
            dtpFin.Location = new Point(110, 90);
            dtpFin.Format = DateTimePickerFormat.Custom;
            dtpFin.CustomFormat = "dd/MM/yyyy HH:mm";
            chkTodoElDia.Location = new Point(110, 116);
            chkTodoElDia.Text = "Todo el día";
            lblContenido.Location = new Point(12, 145);
            lblContenido.Text = "Contenido";
            txtContenido.Location = new Point(110, 142);
            txtContenido.Size = new Size(300, 80);
            txtContenido.Multiline = true;
            btnAceptar.Location = new Point(254, 232);
            btnAceptar.Text = "Aceptar";
            btnAceptar.DialogResult = DialogResult.OK;
            btnAceptar.Click += btnAceptar_Click;
            btnCancelar.Location = new Point(335, 232);
            btnCancelar.Text = "Cancelar";
            btnCancelar.DialogResult = DialogResult.Cancel;
            AcceptButton = btnAceptar;
            CancelButton = btnCancelar;
            ClientSize = new Size(424, 267);
            Controls.AddRange(new Control[] { lblAsunto, txtAsunto, lblAsociacion, txtAsociacion, lblInicio, dtpInicio, lblFin, dtpFin, chkTodoElDia, lblContenido, txtContenido, btnAceptar, btnCancelar });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        private Label lblAsunto;
        internal TextBox txtAsunto;
        private Label lblAsociacion;
        internal TextBox txtAsociacion;
        private Label lblInicio;
        internal DateTimePicker dtpInicio;
        private Label lblFin;
        internal DateTimePicker dtpFin;
        internal CheckBox chkTodoElDia;
        private Label lblContenido;
        internal TextBox txtContenido;
        internal Button btnAceptar;
        internal Button btnCancelar;
    }
}
