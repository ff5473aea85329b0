/*
 * Shows a property grid over a filter parameter block. Type chooses the part shown: the Contrast
 * part for "CONTRAST", the USM part for "USM", and the whole block otherwise, including when Type
 * is null. Setting either Type or Param re-selects the grid's object, so the two can be set in any
 * order. With no Param the grid is empty. The FILTER_CHANGED event does not say which value
 * changed.
 */
using System;
using System.Windows.Forms;

namespace AppFrame
{
    /// <summary>
    /// Edits the filter parameters of the button that opened it (CONTRAST or USM; any other type
    /// shows all of them). Every edit raises FILTER_CHANGED. Closing only hides it.
    /// </summary>
    public class FormFilter : Form
    {
        private PropertyGrid mp_Grid;
        private HKCFiltrParam mp_Param;
        private string m_Type;

        public event DlgEventHandler DialogEvent;

        public FormFilter()
        {
            Text = "Filter Parameters";
            ClientSize = new System.Drawing.Size(300, 360);
            mp_Grid = new PropertyGrid();
            mp_Grid.Dock = DockStyle.Fill;
            mp_Grid.PropertyValueChanged += new PropertyValueChangedEventHandler(Grid_PropertyValueChanged);
            Controls.Add(mp_Grid);
            FormClosing += new FormClosingEventHandler(FormFilter_FormClosing);
        }

        public string Type
        {
            get { return m_Type; }
            // Re-selecting here means a Type set after Param still switches what the grid shows.
            set { m_Type = value; Form_UpdateGrid(); }
        }

        public HKCFiltrParam Param
        {
            get { return mp_Param; }
            set { mp_Param = value; Form_UpdateGrid(); }
        }

        protected void raise_DialogEvent(HKCDialogArgs e)
        {
            // Copied to a local so the null test and the call see the same delegate.
            DlgEventHandler handler = DialogEvent;
            if (handler != null)
            {
                handler(e);
            }
        }

        private void Form_UpdateGrid()
        {
            if (mp_Param == null)
            {
                mp_Grid.SelectedObject = null;
            }
            else if (m_Type == "CONTRAST")
            {
                mp_Grid.SelectedObject = mp_Param.Contrast;
            }
            else if (m_Type == "USM")
            {
                mp_Grid.SelectedObject = mp_Param.USM;
            }
            else
            {
                mp_Grid.SelectedObject = mp_Param;
            }
        }

        private void Grid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            raise_DialogEvent(new HKCDialogArgs(HKEDlgArg.FILTER_CHANGED));
        }

        private void FormFilter_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close is cancelled. Closes for other reasons, such as Application.Exit,
            // go through and dispose the form.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
