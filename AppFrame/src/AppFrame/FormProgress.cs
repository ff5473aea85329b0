using System;
using System.Windows.Forms;

namespace AppFrame
{
    /// <summary>
    /// Progress of a background run: a label for the current step, a bar for the step and a bar
    /// for the whole run.
    /// </summary>
    public class FormProgress : Form
    {
        private Label mp_Label;
        private ProgressBar mp_StepBar;
        private ProgressBar mp_TotalBar;
        private int m_Step;

        public FormProgress()
        {
            Text = "Progress";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ClientSize = new System.Drawing.Size(360, 90);
            mp_Label = new Label();
            mp_Label.SetBounds(10, 8, 340, 20);
            mp_StepBar = new ProgressBar();
            mp_StepBar.SetBounds(10, 32, 340, 20);
            mp_TotalBar = new ProgressBar();
            mp_TotalBar.SetBounds(10, 60, 340, 20);
            Controls.Add(mp_Label);
            Controls.Add(mp_StepBar);
            Controls.Add(mp_TotalBar);
        }

        /// <summary>step: the bar's step size; step_prog: one step's length; total_prog: the whole run's.</summary>
        public void Initialize(string label, int step, int step_prog, int total_prog)
        {
            mp_Label.Text = label;
            m_Step = step;
            mp_StepBar.Maximum = Math.Max(step_prog, 1);
            mp_StepBar.Value = 0;
            mp_TotalBar.Maximum = Math.Max(total_prog, 1);
            mp_TotalBar.Value = 0;
        }

        /// <summary>A new step label restarts the step bar and moves the total bar on.</summary>
        public void Update(string label, int update)
        {
            mp_Label.Text = label;
            mp_StepBar.Value = Math.Min(Math.Max(update, 0), mp_StepBar.Maximum);
            mp_TotalBar.Value = Math.Min(mp_TotalBar.Value + m_Step, mp_TotalBar.Maximum);
        }

        /// <summary>The run's percentage.</summary>
        public void Update(int percent)
        {
            mp_TotalBar.Value = Math.Min(Math.Max(percent * mp_TotalBar.Maximum / 100, 0), mp_TotalBar.Maximum);
        }
    }
}
