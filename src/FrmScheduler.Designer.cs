using Microsoft.VisualBasic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Syncfusion.Schedule;
using Syncfusion.Windows.Forms.Schedule;
using Syncfusion.Windows.Forms.Grid;
using GridScheduleSample;
using System.Globalization;

public partial class FrmScheduler : Form
{
    // Form overrides dispose to clean up the component list.
    [DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
        try
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
        }
        finally
        {
            base.Dispose(disposing);
        }
    }

    // Required by the Windows Form Designer
    private System.ComponentModel.IContainer components;

    // NOTE: The following procedure is required by the Windows Form Designer
    // It can be modified using the Windows Form Designer.  
    // Do not modify it using the code editor.
    [DebuggerStepThrough()]
    private void InitializeComponent()
    {
            ScheduleControl1 = new ScheduleControl();
            SuspendLayout();
            // 
            // ScheduleControl1
            // 
            ScheduleControl1.BackColor = Color.FromArgb(192, 201, 219);
            ScheduleControl1.Culture = new System.Globalization.CultureInfo("");
            ScheduleControl1.DataSource = null;
            ScheduleControl1.Dock = DockStyle.Fill;
            ScheduleControl1.ISO8601CalenderFormat = false;
            ScheduleControl1.Location = new Point(0, 0);
            ScheduleControl1.Name = "ScheduleControl1";
            ScheduleControl1.NavigationPanelPosition = CalendarNavigationPanelPosition.Right;
            ScheduleControl1.Size = new Size(973, 366);
            ScheduleControl1.TabIndex = 0;
            // 
            // FrmScheduler
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(973, 366);
            Controls.Add(this.ScheduleControl1);
            Name = "FrmScheduler";
            Text = "FrmScheduler";
            this.ResumeLayout(false);
    }

    internal virtual ScheduleControl ScheduleControl1
    {
        get
        {
            return _ScheduleControl1;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _ScheduleControl1 = value;
        }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ScheduleControl _ScheduleControl1;
}
