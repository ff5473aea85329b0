/*
 * Wraps a docked property grid in a form that Initialize sets up in one call. It sets the title,
 * the object to edit and an optional client size. For a modal grid it adds a Cancel and OK row
 * that is also bound to Enter and Escape.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AppFrame
{
    /// <summary>A property grid over one object; a modal grid has OK and Cancel buttons.</summary>
    public class FormGrid : Form
    {
        private PropertyGrid mp_Grid;

        public FormGrid()
        {
            mp_Grid = new PropertyGrid();
            mp_Grid.Dock = DockStyle.Fill;
            Controls.Add(mp_Grid);
        }

        /// <summary>A zero size keeps the form's default size.</summary>
        public void Initialize(string title, object target, Size size, bool modal)
        {
            Text = title;
            mp_Grid.SelectedObject = target;
            // Both sides must be positive, so a size with only one zero side is also ignored.
            if (size.Width > 0 && size.Height > 0)
            {
                ClientSize = size;
            }
            // The buttons only set DialogResult, which closes a form shown with ShowDialog. The
            // grid edits the target directly, so Cancel does not undo edits already made.
            if (modal)
            {
                FlowLayoutPanel buttons = new FlowLayoutPanel();
                buttons.Dock = DockStyle.Bottom;
                buttons.FlowDirection = FlowDirection.RightToLeft;
                buttons.AutoSize = true;
                Button cancel = new Button();
                cancel.Text = "Cancel";
                cancel.DialogResult = DialogResult.Cancel;
                Button ok = new Button();
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                // Because the flow runs right to left, Cancel, added first, sits at the far right
                // with OK to its left.
                buttons.Controls.Add(cancel);
                buttons.Controls.Add(ok);
                Controls.Add(buttons);
                AcceptButton = ok;
                CancelButton = cancel;
            }
        }
    }
}
