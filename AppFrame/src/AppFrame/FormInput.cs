/*
 * Shows a reusable input-selection window with a file button that accepts a click or a
 * drag-and-drop, plus a camera button that starts hidden and disabled. A chosen path is stored,
 * then its extension is checked against the patterns in the manager's Supported_Exts. On a match,
 * a NEXT_STATE dialog event is raised and the window hides. Otherwise the stored path is reset to
 * null and a console message is written. Listeners react through DialogEvent and read the result
 * from File.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace AppFrame
{
    public partial class FormInput : Form
    {
        #region [Controls] 

        private System.Windows.Forms.Button OpenFileBtn;
        private System.Windows.Forms.Button FromCamBtn;
        private System.Windows.Forms.OpenFileDialog OpenFileDialog;
        private System.Windows.Forms.ToolTip ToolTips;
        private System.ComponentModel.IContainer components;

        #endregion

        #region [Members] 

        private HKCAppIOMgr mp_AppIOMgr;
        /// <summary>
        /// Set before the extension check, so DialogEvent listeners handling NEXT_STATE already see
        /// the new path through File; null after a rejected file.
        /// </summary>
        private String m_File;

        #endregion

        #region [Properties] 

        /// <summary>
        /// Must be set before either file path handler runs.
        /// </summary>
        public HKCAppIOMgr IOManager
        {
            set { mp_AppIOMgr = value; }
        }

        public String File
        {
            get { return m_File; }
        }

        #endregion

        #region [Constructors/Destructor] 

        public FormInput()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region [Events] 

        /// <summary>
        /// Subscribers run synchronously, before the caller's Hide; with none subscribed, the
        /// window still hides.
        /// </summary>
        protected void raise_DialogEvent(HKCDialogArgs args)
        {
            if (DialogEvent != null)
            {
                DialogEvent(args);
            }
        }

        public event DlgEventHandler DialogEvent;

        #endregion

        #region [Public Methods] 

        #endregion

        #region [Private Methods] 

        /// <summary>
        /// The camera button is laid out at x=126 with width 112, but the client area is only 138
        /// wide, so just the file button (x 9 to 121) fits. Since that button is also disabled and
        /// invisible, FromCamBtn_Click cannot fire from the UI.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInput));
            this.OpenFileBtn = new System.Windows.Forms.Button();
            this.FromCamBtn = new System.Windows.Forms.Button();
            this.OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.ToolTips = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();

            this.OpenFileBtn.AllowDrop = true;
            this.OpenFileBtn.Image = ((System.Drawing.Image)(resources.GetObject("OpenFileBtn.Image")));
            this.OpenFileBtn.Location = new System.Drawing.Point(9, 10);
            this.OpenFileBtn.Margin = new System.Windows.Forms.Padding(2);
            this.OpenFileBtn.Name = "OpenFileBtn";
            this.OpenFileBtn.Size = new System.Drawing.Size(112, 120);
            this.OpenFileBtn.TabIndex = 0;
            this.ToolTips.SetToolTip(this.OpenFileBtn, "Open a file or drag-and-drop a file to the button");
            this.OpenFileBtn.UseVisualStyleBackColor = true;
            this.OpenFileBtn.Click += new System.EventHandler(this.OpenFileBtn_Click);
            this.OpenFileBtn.DragDrop += new System.Windows.Forms.DragEventHandler(this.OpenFileBtn_DragDrop);
            this.OpenFileBtn.DragEnter += new System.Windows.Forms.DragEventHandler(this.OpenFileBtn_DragEnter);

            this.FromCamBtn.Image = ((System.Drawing.Image)(resources.GetObject("FromCamBtn.Image")));
            this.FromCamBtn.Location = new System.Drawing.Point(126, 10);
            this.FromCamBtn.Margin = new System.Windows.Forms.Padding(2);
            this.FromCamBtn.Name = "FromCamBtn";
            this.FromCamBtn.Size = new System.Drawing.Size(112, 120);
            this.FromCamBtn.Enabled = false;
            this.FromCamBtn.Visible = false;
            this.FromCamBtn.TabIndex = 1;
            this.ToolTips.SetToolTip(this.FromCamBtn, "Open the default USB camera device");
            this.FromCamBtn.UseVisualStyleBackColor = true;
            this.FromCamBtn.Click += new System.EventHandler(this.FromCamBtn_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(138, 138);
            this.Controls.Add(this.FromCamBtn);
            this.Controls.Add(this.OpenFileBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInput";
            this.Text = "Select Inputs";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormInput_FormClosing);
            this.Load += new System.EventHandler(this.FormInput_Load);
            this.VisibleChanged += new System.EventHandler(this.FormInput_VisibleChanged);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Initiate form components
        /// </summary>
        private void Form_InitComponent()
        {
        }

        /// <summary>
        /// Initiate form data
        /// </summary>
        private void Form_InitData()
        {
            // Runs on Load, so it keeps an IOManager assigned before the first Show.
        }

        /// <summary>
        /// Cleanup window data
        /// </summary>
        private void Form_Release()
        {

        }

        /// <summary>
        /// Hide when input selector is closed
        /// </summary>
        private void FormInput_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user's close is cancelled; the dialog is reused by hiding it. An application exit
            // closes it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Cancelling keeps this instance and its controls alive, so the owner can call
                // Show again with the last File still set.
                e.Cancel = true;
                this.Hide();
            }
        }

        /// <summary>
        /// Init. data and obj. when input selector is opened
        /// </summary>
        private void FormInput_Load(object sender, EventArgs e)
        {
            Form_InitData();
        }
        #endregion

        #region [Protected Methods] 
        #endregion

        #region [Event Handlers] 
        #endregion

        #region [Control Events] 

        private void OpenFileBtn_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Only file drops get an effect; other data keeps the default, so it is refused
                // and DragDrop is not raised for it.
                e.Effect = DragDropEffects.All;
            }
        }

        private void OpenFileBtn_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Get file name
                String[] file_src = e.Data.GetData(DataFormats.FileDrop) as String[];
                // When several files are dropped, only the first is used and the rest are ignored.
                String f_path = file_src[0];
                m_File = f_path;

                // Check file type
                String f_ext = Path.GetExtension(f_path);
                // The extension must be one of the dialog filter's patterns, with matching case.
                if (Array.IndexOf(mp_AppIOMgr.Supported_Exts.Split('|', ';'), "*" + f_ext) >= 0)
                {
                    // Goto next state and close this window
                    raise_DialogEvent(new HKCDialogArgs(HKEDlgArg.NEXT_STATE));
                    this.Hide();
                }
                else
                {
                    Console.WriteLine("FormInput::OpenFileBtn_DragDrop() : File format is not supported");
                    m_File = null;
                }
            }
        }

        private void OpenFileBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog.Title = "Open File";
            // The same string serves as the dialog filter, so it must be in description|pattern
            // form, or setting Filter throws.
            OpenFileDialog.Filter = mp_AppIOMgr.Supported_Exts;
            OpenFileDialog.FilterIndex = 1;
            OpenFileDialog.FileName = "";  // Empty -> Init. with blank in Dialog
            OpenFileDialog.Multiselect = false;
            OpenFileDialog.CheckFileExists = true;
            // On Cancel, m_File keeps whatever it held before and no event is raised.
            if (OpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Get file name
                String f_path = OpenFileDialog.FileName;
                m_File = f_path;

                // Check file type
                String f_ext = Path.GetExtension(f_path);
                // Example: with Supported_Exts "Images|*.bmp;*.png", Split gives {"Images",
                // "*.bmp", "*.png"}, and "C:\a\b.png" yields "*.png", found at index 2. A path
                // with no extension yields "*", which matches only if the filter holds a bare "*"
                // entry.
                if (Array.IndexOf(mp_AppIOMgr.Supported_Exts.Split('|', ';'), "*" + f_ext) >= 0)
                {
                    // Goto next state and close this window
                    raise_DialogEvent(new HKCDialogArgs(HKEDlgArg.NEXT_STATE));
                    this.Hide();
                }
                else
                {
                    Console.WriteLine("FormInput::OpenFileBtn_Click() : File format is not supported");
                    // Clearing the path stops a stale or rejected value from being read through
                    // File; the window stays open for another try.
                    m_File = null;
                }
            }
        }

        private void FromCamBtn_Click(object sender, EventArgs e)
        {
            // Goto next state and close this window
            raise_DialogEvent(new HKCDialogArgs(HKEDlgArg.CAMERA_STATE));
            // CAMERA_STATE leaves File unchanged, so it may still hold an earlier file path.
            this.Hide();
        }

        #endregion

        /// <summary>Each time the dialog shows, it comes to the front for the next choice.</summary>
        private void FormInput_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                Activate();
            }
        }
    }
}
