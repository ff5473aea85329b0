/*
 * Gathers a data string, a QR version from 1 to 20, an error-correction level and a version lock,
 * and writes them into the QR parameters of the item assigned through AppItem. The Next button
 * then runs a new QrCodeGenerator on that item. On success, the text, version and level that
 * Execute leaves are shown again, DialogEvent is raised with NEXT_STATE and the form hides. On
 * failure a message box appears and the form stays open. Closing by the user only hides the form,
 * so one instance is reused across steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AppFrame
{
    /// <summary>
    /// Dialog that collects the data string, version, error-correction level and version lock into
    /// the app item's QR parameters, runs the generator, then hides itself.
    /// </summary>
    public class FormQRC : Form
    {
        #region [Controls] 

        private System.Windows.Forms.TextBox DataStrText;
        private System.Windows.Forms.GroupBox QRCSettings;
        private System.Windows.Forms.Label QRCVerLabel;
        private System.Windows.Forms.ComboBox QRCVerCombo;
        private System.Windows.Forms.ComboBox QRCECLCombo;
        private System.Windows.Forms.Label QRCECLLabel;
        private System.Windows.Forms.Button QRCNextBtn;
        private System.Windows.Forms.CheckBox QRCVerLock;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolTip ToolTips;
        private System.ComponentModel.IContainer components;

        #endregion

        #region [Members] 

        /// <summary>
        /// Stays null until AppItem is set. QRCNextBtn_Click reads its Param.QRCode, so it must be
        /// assigned before that button is clicked.
        /// </summary>
        private HKCAppItem mp_AppItem;

        #endregion

        #region [Properties] 

        public HKCAppItem AppItem
        {
            set { mp_AppItem = value; }
        }

        #endregion

        #region [Constructors/Destructor] 

        public FormQRC()
        {
            InitializeComponent();
            // Must run after InitializeComponent, which creates the combos; it preselects index 4
            // (version 5) and index 3 (level H).
            Form_InitComponent(); 
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // Form_Release runs only on a disposing call, after the components container has
                // been disposed.
                Form_Release();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region [Events] 

        /// <summary>
        /// The null check lets the form run with no subscriber. Handlers run synchronously, so each
        /// caller's Hide happens after every subscriber has returned.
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormQRC));
            this.DataStrText = new System.Windows.Forms.TextBox();
            this.QRCSettings = new System.Windows.Forms.GroupBox();
            this.QRCVerLock = new System.Windows.Forms.CheckBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.QRCECLCombo = new System.Windows.Forms.ComboBox();
            this.QRCVerCombo = new System.Windows.Forms.ComboBox();
            this.QRCECLLabel = new System.Windows.Forms.Label();
            this.QRCVerLabel = new System.Windows.Forms.Label();
            this.QRCNextBtn = new System.Windows.Forms.Button();
            this.ToolTips = new System.Windows.Forms.ToolTip(this.components);
            this.QRCSettings.SuspendLayout();
            this.SuspendLayout();

            this.DataStrText.Font = new System.Drawing.Font("PMingLiU", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.DataStrText.Location = new System.Drawing.Point(9, 10);
            this.DataStrText.Margin = new System.Windows.Forms.Padding(2);
            this.DataStrText.Name = "DataStrText";
            this.DataStrText.Size = new System.Drawing.Size(331, 42);
            this.DataStrText.TabIndex = 0;
            this.DataStrText.Text = "Enter your data string here!";

            this.QRCSettings.Controls.Add(this.QRCVerLock);
            this.QRCSettings.Controls.Add(this.QRCECLCombo);
            this.QRCSettings.Controls.Add(this.QRCVerCombo);
            this.QRCSettings.Controls.Add(this.QRCECLLabel);
            this.QRCSettings.Controls.Add(this.QRCVerLabel);
            this.QRCSettings.Font = new System.Drawing.Font("PMingLiU", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.QRCSettings.Location = new System.Drawing.Point(9, 57);
            this.QRCSettings.Margin = new System.Windows.Forms.Padding(2);
            this.QRCSettings.Name = "QRCSettings";
            this.QRCSettings.Padding = new System.Windows.Forms.Padding(2);
            this.QRCSettings.Size = new System.Drawing.Size(225, 117);
            this.QRCSettings.TabIndex = 1;
            this.QRCSettings.TabStop = false;
            this.QRCSettings.Text = "QR Code Setting";

            this.QRCVerLock.Appearance = System.Windows.Forms.Appearance.Button;
            this.QRCVerLock.Checked = true;
            this.QRCVerLock.CheckState = System.Windows.Forms.CheckState.Checked;
            this.QRCVerLock.ImageIndex = 0;
            this.QRCVerLock.ImageList = this.imageList1;
            this.QRCVerLock.Location = new System.Drawing.Point(183, 29);
            this.QRCVerLock.Margin = new System.Windows.Forms.Padding(2);
            this.QRCVerLock.Name = "QRCVerLock";
            this.QRCVerLock.Size = new System.Drawing.Size(33, 33);
            this.QRCVerLock.TabIndex = 5;
            this.QRCVerLock.UseVisualStyleBackColor = true;
            this.QRCVerLock.CheckedChanged += new System.EventHandler(this.QRCVerLock_CheckedChanged);

            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "LOCK");
            this.imageList1.Images.SetKeyName(1, "UNLOCK");

            this.QRCECLCombo.Font = new System.Drawing.Font("PMingLiU", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.QRCECLCombo.FormattingEnabled = true;
            this.QRCECLCombo.Items.AddRange(new object[] {
            "L",
            "M",
            "Q",
            "H"});
            this.QRCECLCombo.Location = new System.Drawing.Point(115, 74);
            this.QRCECLCombo.Margin = new System.Windows.Forms.Padding(2);
            this.QRCECLCombo.Name = "QRCECLCombo";
            this.QRCECLCombo.Size = new System.Drawing.Size(64, 32);
            this.QRCECLCombo.TabIndex = 4;

            this.QRCVerCombo.Font = new System.Drawing.Font("PMingLiU", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.QRCVerCombo.FormattingEnabled = true;
            this.QRCVerCombo.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20"});
            this.QRCVerCombo.Location = new System.Drawing.Point(115, 29);
            this.QRCVerCombo.Margin = new System.Windows.Forms.Padding(2);
            this.QRCVerCombo.Name = "QRCVerCombo";
            this.QRCVerCombo.Size = new System.Drawing.Size(64, 32);
            this.QRCVerCombo.TabIndex = 0;

            this.QRCECLLabel.AutoSize = true;
            this.QRCECLLabel.Font = new System.Drawing.Font("PMingLiU", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.QRCECLLabel.Location = new System.Drawing.Point(7, 77);
            this.QRCECLLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.QRCECLLabel.Name = "QRCECLLabel";
            this.QRCECLLabel.Size = new System.Drawing.Size(111, 24);
            this.QRCECLLabel.TabIndex = 3;
            this.QRCECLLabel.Text = "EC Level:";
            this.QRCECLLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.QRCVerLabel.AutoSize = true;
            this.QRCVerLabel.Font = new System.Drawing.Font("PMingLiU", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.QRCVerLabel.Location = new System.Drawing.Point(23, 32);
            this.QRCVerLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.QRCVerLabel.Name = "QRCVerLabel";
            this.QRCVerLabel.Size = new System.Drawing.Size(95, 24);
            this.QRCVerLabel.TabIndex = 1;
            this.QRCVerLabel.Text = "Version:";
            this.QRCVerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.QRCNextBtn.Font = new System.Drawing.Font("PMingLiU", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.QRCNextBtn.Image = ((System.Drawing.Image)(resources.GetObject("QRCNextBtn.Image")));
            this.QRCNextBtn.Location = new System.Drawing.Point(271, 104);
            this.QRCNextBtn.Margin = new System.Windows.Forms.Padding(2);
            this.QRCNextBtn.Name = "QRCNextBtn";
            this.QRCNextBtn.Size = new System.Drawing.Size(70, 70);
            this.QRCNextBtn.TabIndex = 3;
            this.QRCNextBtn.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ToolTips.SetToolTip(this.QRCNextBtn, "Go to next step");
            this.QRCNextBtn.UseVisualStyleBackColor = true;
            this.QRCNextBtn.Click += new System.EventHandler(this.QRCNextBtn_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(350, 182);
            this.Controls.Add(this.QRCNextBtn);
            this.Controls.Add(this.QRCSettings);
            this.Controls.Add(this.DataStrText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormQRC";
            this.Text = "Generate QR code";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormQRC_FormClosing);
            this.Load += new System.EventHandler(this.FormQRC_Load);
            this.VisibleChanged += new System.EventHandler(this.FormQRC_VisibleChanged);
            this.QRCSettings.ResumeLayout(false);
            this.QRCSettings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Initiate form components
        /// </summary>
        private void Form_InitComponent()
        {
            // Set check button image according to state
            QRCVerCombo.SelectedIndex = 4; QRCECLCombo.SelectedIndex = (int)HKEECL.ECL_H;
            // Image index 0 is keyed LOCK and 1 is UNLOCK in imageList1.
            QRCVerLock.ImageIndex = (QRCVerLock.Checked == false) ? 1 /* UNLOCK */ : 0 /* LOCK */;
        }

        /// <summary>
        /// Initiate form data
        /// </summary>
        private void Form_InitData()
        {
            // Load calls this, so it keeps an AppItem assigned before the first Show.
        }

        /// <summary>
        /// Cleanup window data
        /// </summary>
        private void Form_Release()
        {
        }

        /// <summary>
        /// Hide when QRC window is closed
        /// </summary>
        private void FormQRC_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user's close is cancelled and the dialog hidden, so the instance survives; an
            // application exit closes it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        /// <summary>
        /// Init. data and obj. when QRC window is opened
        /// </summary>
        private void FormQRC_Load(object sender, EventArgs e)
        {
            Form_InitData();
        }

        private void FormQRC_VisibleChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #region [Protected Methods] 
        #endregion

        #region [Event Handlers] 
        #endregion

        #region [Control Events] 

        private void QRCNextBtn_Click(object sender, EventArgs e)
        {
            // Follow users' setting and encode into QR code
            HKCQRCParam qrcDatParam = mp_AppItem.Param.QRCode;
            // The parameter object is edited in place on the item, so Execute sees these values
            // through mp_AppItem.
            qrcDatParam.Text = DataStrText.Text;
            // Combo index 0..19 maps to version 1..20, e.g. index 4 gives version 5.
            qrcDatParam.Version = QRCVerCombo.SelectedIndex + 1;
            // The cast requires the enum values to follow the combo order L, M, Q, H from 0.
            qrcDatParam.ECLvl = (HKEECL)QRCECLCombo.SelectedIndex;
            qrcDatParam.VerLock = QRCVerLock.Checked;
            // A fresh generator is created on each click, so no generator state carries over
            // between attempts.
            HKCAlgorithm qrcGen = new QrCodeGenerator();
            // On failure the dialog stays open and no event is raised.
            if ( qrcGen.Execute(mp_AppItem) == false )
            {
                // Abbrev identifies the generator in the failure message.
                MessageBox.Show(qrcGen.Abbrev + ": Failed!");
                return;
            }

            // Raise event to main
            DataStrText.Text = qrcDatParam.Text;
            // Writes back what Execute left in the parameters; a version outside 1..20 makes
            // SelectedIndex throw.
            QRCVerCombo.SelectedIndex = qrcDatParam.Version - 1;
            QRCECLCombo.SelectedIndex = (int)qrcDatParam.ECLvl;
            // Raised before Hide, so subscribers still see this form visible and its controls
            // holding the final values.
            raise_DialogEvent(new HKCDialogArgs(HKEDlgArg.NEXT_STATE));
            this.Hide();
        }

        /// <summary>
        /// Checked is set to true in InitializeComponent before this handler is attached, so no
        /// change event fires for it. That is why Form_InitComponent picks the starting image
        /// itself.
        /// </summary>
        private void QRCVerLock_CheckedChanged(object sender, EventArgs e)
        {
            // Re-assign image to the check button
            QRCVerLock.ImageIndex = (QRCVerLock.Checked == false) ? 1 /* UNLOCK */ : 0 /* LOCK */;
        }

        #endregion

    }
}
