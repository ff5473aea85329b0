/*
 * Builds the main window. On load it creates the app item, the IO manager and four dialogs, with a
 * second FormInput serving as the camera dialog. It hooks all four dialogs to one handler, takes
 * the input state singleton as the current dialog state and shows the input dialog. From then on,
 * every dialog event is passed to whatever state DialogState holds at that moment, together with
 * the form itself. Closing this window ends the application.
 */
using System;
using System.Windows.Forms;

namespace AppFrame
{
    /// <summary>
    /// The main window. It owns the application item, the IO manager and the dialogs, and passes
    /// every dialog event to the current dialog state, which decides the next dialog.
    /// </summary>
    public unsafe class Form1 : Form
    {
        private string m_File;
        /// <summary>
        /// Set in Form1_Load and settable through DialogState. Dialog_Event reads it again on every
        /// call, so replacing it redirects the next event.
        /// </summary>
        private HKCDlgState* mp_DlgState;
        private FormInput mp_DlgInput;
        private FormQRC mp_DlgQRC;
        private FormEdit mp_DlgEdit;
        /// <summary>
        /// A second FormInput instance, kept apart from the input dialog.
        /// </summary>
        private FormInput mp_DlgCam;
        private HKCAppItem mp_AppItem;
        private IoManagerDefault mp_IOMgr;

        public Form1()
        {
            Text = "Halftone QR Code";
            ClientSize = new System.Drawing.Size(320, 80);
            Load += new EventHandler(Form1_Load);
            FormClosed += new FormClosedEventHandler(Form1_FormClosed);
        }

        public string File { get { return m_File; } set { m_File = value; } }
        public HKCDlgState* DialogState { get { return mp_DlgState; } set { mp_DlgState = value; } }
        public FormInput DialogInput { get { return mp_DlgInput; } }
        public FormQRC DialogQRC { get { return mp_DlgQRC; } }
        public FormEdit DialogEdit { get { return mp_DlgEdit; } }
        public FormInput DialogCam { get { return mp_DlgCam; } }
        public HKCAppItem AppItem { get { return mp_AppItem; } }
        public IoManagerDefault IOManager { get { return mp_IOMgr; } }

        private void Form1_Load(object sender, EventArgs e)
        {
            mp_AppItem = new HKCAppItem();
            mp_IOMgr = new IoManagerDefault();
            mp_DlgInput = new FormInput();
            mp_DlgQRC = new FormQRC();
            mp_DlgEdit = new FormEdit();
            mp_DlgCam = new FormInput();
            // All four dialogs share one handler that receives only the event arguments, so the
            // arguments' Property is the only thing that tells the events apart.
            mp_DlgInput.DialogEvent += Dialog_Event;
            mp_DlgQRC.DialogEvent += Dialog_Event;
            mp_DlgEdit.DialogEvent += Dialog_Event;
            mp_DlgCam.DialogEvent += Dialog_Event;
            mp_DlgState = Module1.GetInputStateSingleton();
            mp_DlgInput.Show();
            mp_DlgInput.IOManager = mp_IOMgr;
        }

        /// <summary>The state's first word points at its table; slot 0 is its dialog handler.</summary>
        private void Dialog_Event(HKCDialogArgs e)
        {
            // The handler is looked up on each event rather than cached, so a state change made by
            // one event takes effect on the next.
            delegate*<HKCDlgState*, object, HKCDialogArgs, void> onDialog = *(delegate*<HKCDlgState*, object, HKCDialogArgs, void>*)*(int*)mp_DlgState;
            onDialog(mp_DlgState, this, e);
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Exits the whole message loop, which also closes the dialogs that are still open.
            Application.Exit();
        }
    }
}
