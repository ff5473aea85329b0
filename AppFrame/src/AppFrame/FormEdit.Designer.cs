namespace AppFrame
{
    partial class FormEdit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
                Form_Release();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEdit));
            DalviRia.HKCCameraProp hKCCameraProp1 = new DalviRia.HKCCameraProp();
            DalviRia.HKCTrackballTrig hKCTrackballTrig1 = new DalviRia.HKCTrackballTrig();
            DalviRia.HKCTrackballProp hKCTrackballProp1 = new DalviRia.HKCTrackballProp();
            DalviRia.HKCTrackballTrig hKCTrackballTrig2 = new DalviRia.HKCTrackballTrig();
            DalviRia.HKCTrackballTrig hKCTrackballTrig3 = new DalviRia.HKCTrackballTrig();
            DalviRia.HKCDisplayProp hKCDisplayProp1 = new DalviRia.HKCDisplayProp();
            DalviRia.HKCPixelFormat hKCPixelFormat1 = new DalviRia.HKCPixelFormat();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.GCTools = new System.Windows.Forms.GroupBox();
            this.GCResetBtn = new System.Windows.Forms.CheckBox();
            this.GCAddBtn = new System.Windows.Forms.CheckBox();
            this.GCCutBtn = new System.Windows.Forms.CheckBox();
            this.GCEraseBtn = new System.Windows.Forms.CheckBox();
            this.GCBrushBtn = new System.Windows.Forms.CheckBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.GCModeBtn = new System.Windows.Forms.CheckBox();
            this.PntrTools = new System.Windows.Forms.GroupBox();
            this.PntrCleanBtn = new System.Windows.Forms.CheckBox();
            this.PntrEraseBtn = new System.Windows.Forms.CheckBox();
            this.PntrBrushBtn = new System.Windows.Forms.CheckBox();
            this.PaintModeBtn = new System.Windows.Forms.CheckBox();
            this.MPlayerTools = new System.Windows.Forms.GroupBox();
            this.SpeedLabel = new System.Windows.Forms.Label();
            this.EndBtn = new System.Windows.Forms.CheckBox();
            this.StartBtn = new System.Windows.Forms.CheckBox();
            this.RepeatBtn = new System.Windows.Forms.CheckBox();
            this.SpeedTrack = new System.Windows.Forms.TrackBar();
            this.FWDBtn = new System.Windows.Forms.CheckBox();
            this.PlayBtn = new System.Windows.Forms.CheckBox();
            this.RWDBtn = new System.Windows.Forms.CheckBox();
            this.BasicTools = new System.Windows.Forms.GroupBox();
            this.RestartBtn = new System.Windows.Forms.CheckBox();
            this.ColrHftnCheck = new System.Windows.Forms.CheckBox();
            this.QRCBtn = new System.Windows.Forms.CheckBox();
            this.EnhanceCheck = new System.Windows.Forms.CheckBox();
            this.FocusBtn = new System.Windows.Forms.CheckBox();
            this.ExprtBtn = new System.Windows.Forms.CheckBox();
            this.CntrstBtn = new System.Windows.Forms.CheckBox();
            this.USMBtn = new System.Windows.Forms.CheckBox();
            this.ExecBtn = new System.Windows.Forms.CheckBox();
            this.CropModeBtn = new System.Windows.Forms.CheckBox();
            this.GLPanel = new DalviRia.DalviRiaControl();
            this.PlayerTimer = new System.Windows.Forms.Timer(this.components);
            this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.ToolBarTips = new System.Windows.Forms.ToolTip(this.components);
            this.EditorBgWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.GCTools.SuspendLayout();
            this.PntrTools.SuspendLayout();
            this.MPlayerTools.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SpeedTrack)).BeginInit();
            this.BasicTools.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(2);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.GCTools);
            this.splitContainer1.Panel1.Controls.Add(this.PntrTools);
            this.splitContainer1.Panel1.Controls.Add(this.MPlayerTools);
            this.splitContainer1.Panel1.Controls.Add(this.BasicTools);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.GLPanel);
            this.splitContainer1.Size = new System.Drawing.Size(967, 634);
            this.splitContainer1.SplitterDistance = 160;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 0;
            // 
            // GCTools
            // 
            this.GCTools.Controls.Add(this.GCResetBtn);
            this.GCTools.Controls.Add(this.GCAddBtn);
            this.GCTools.Controls.Add(this.GCCutBtn);
            this.GCTools.Controls.Add(this.GCEraseBtn);
            this.GCTools.Controls.Add(this.GCBrushBtn);
            this.GCTools.Controls.Add(this.GCModeBtn);
            this.GCTools.Dock = System.Windows.Forms.DockStyle.Left;
            this.GCTools.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.GCTools.Location = new System.Drawing.Point(755, 0);
            this.GCTools.Margin = new System.Windows.Forms.Padding(2);
            this.GCTools.Name = "GCTools";
            this.GCTools.Padding = new System.Windows.Forms.Padding(2);
            this.GCTools.Size = new System.Drawing.Size(207, 160);
            this.GCTools.TabIndex = 1;
            this.GCTools.TabStop = false;
            this.GCTools.Text = "GrabCut Tools";
            // 
            // GCResetBtn
            // 
            this.GCResetBtn.Appearance = System.Windows.Forms.Appearance.Button;
            this.GCResetBtn.AutoCheck = false;
            this.GCResetBtn.Image = ((System.Drawing.Image)(resources.GetObject("GCResetBtn.Image")));
            this.GCResetBtn.Location = new System.Drawing.Point(70, 85);
            this.GCResetBtn.Margin = new System.Windows.Forms.Padding(2);
            this.GCResetBtn.Name = "GCResetBtn";
            this.GCResetBtn.Size = new System.Drawing.Size(66, 66);
            this.GCResetBtn.TabIndex = 6;
            this.GCResetBtn.Tag = "RESET";
            this.ToolBarTips.SetToolTip(this.GCResetBtn, "Clean the canvas");
            this.GCResetBtn.UseVisualStyleBackColor = true;
            this.GCResetBtn.Click += new System.EventHandler(this.GCCmd_Executed);
            // 
            // GCAddBtn
            // 
            this.GCAddBtn.Appearance = System.Windows.Forms.Appearance.Button;
            this.GCAddBtn.AutoCheck = false;
            this.GCAddBtn.Image = ((System.Drawing.Image)(resources.GetObject("GCAddBtn.Image")));
            this.GCAddBtn.Location = new System.Drawing.Point(136, 85);
            this.GCAddBtn.Margin = new System.Windows.Forms.Padding(2);
            this.GCAddBtn.Name = "GCAddBtn";
            this.GCAddBtn.Size = new System.Drawing.Size(66, 66);
            this.GCAddBtn.TabIndex = 5;
            this.GCAddBtn.Tag = "ADD";
            this.ToolBarTips.SetToolTip(this.GCAddBtn, "Apply the cut");
            this.GCAddBtn.UseVisualStyleBackColor = true;
            this.GCAddBtn.Click += new System.EventHandler(this.GCCmd_Executed);
            // 
            // GCCutBtn
            // 
            this.GCCutBtn.Appearance = System.Windows.Forms.Appearance.Button;
            this.GCCutBtn.AutoCheck = false;
            this.GCCutBtn.Image = ((System.Drawing.Image)(resources.GetObject("GCCutBtn.Image")));
            this.GCCutBtn.Location = new System.Drawing.Point(4, 85);
            this.GCCutBtn.Margin = new System.Windows.Forms.Padding(2);
            this.GCCutBtn.Name = "GCCutBtn";
            this.GCCutBtn.Size = new System.Drawing.Size(66, 66);
            this.GCCutBtn.TabIndex = 4;
            this.GCCutBtn.Tag = "CUT";
            this.ToolBarTips.SetToolTip(this.GCCutBtn, "Cut!");
            this.GCCutBtn.UseVisualStyleBackColor = true;
            this.GCCutBtn.Click += new System.EventHandler(this.GCCmd_Executed);
            // 
            // GCEraseBtn
            // 
            this.GCEraseBtn.Appearance = System.Windows.Forms.Appearance.Button;
            this.GCEraseBtn.Image = ((System.Drawing.Image)(resources.GetObject("GCEraseBtn.Image")));
            this.GCEraseBtn.Location = new System.Drawing.Point(136, 19);
            this.GCEraseBtn.Margin = new System.Windows.Forms.Padding(2);
            this.GCEraseBtn.Name = "GCEraseBtn";
            this.GCEraseBtn.Size = new System.Drawing.Size(66, 66);
            this.GCEraseBtn.TabIndex = 3;
            this.GCEraseBtn.Tag = "STROKE_ERASE";
            this.ToolBarTips.SetToolTip(this.GCEraseBtn, "Eraser");
            this.GCEraseBtn.UseVisualStyleBackColor = true;
            this.GCEraseBtn.Click += new System.EventHandler(this.GCCmd_Executed);
            // 
            // GCBrushBtn
            // 
            this.GCBrushBtn.Appearance = System.Windows.Forms.Appearance.Button;
            this.GCBrushBtn.ImageIndex = 2;
            this.GCBrushBtn.ImageList = this.imageList1;
            this.GCBrushBtn.Location = new System.Drawing.Point(70, 19);
            this.GCBrushBtn.Margin = new System.Windows.Forms.Padding(2);
            this.GCBrushBtn.Name = "GCBrushBtn";
            this.GCBrushBtn.Size = new System.Drawing.Size(66, 66);
            this.GCBrushBtn.TabIndex = 2;
            this.GCBrushBtn.Tag = "STROKE_FGD";
            this.ToolBarTips.SetToolTip(this.GCBrushBtn, "Color brush\r\n(Right click the button to switch between different brushes)");
            this.GCBrushBtn.UseVisualStyleBackColor = true;
            this.GCBrushBtn.Click += new System.EventHandler(this.GCCmd_Executed);
            this.GCBrushBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GCBrushBtn_MouseDown);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "PLAY");
            this.imageList1.Images.SetKeyName(1, "PAUSE");
            this.imageList1.Images.SetKeyName(2, "STROKE_FGD");
            this.imageList1.Images.SetKeyName(3, "STROKE_BGD");
            this.imageList1.Images.SetKeyName(4, "STROKE_MSKB");
            this.imageList1.Images.SetKeyName(5, "STROKE_MSKW");
            // 
            // GCModeBtn
            // 
            this.GCModeBtn.Appearance = System.Windows.Forms.Appearance.Button;
            this.GCModeBtn.Image = ((System.Drawing.Image)(resources.GetObject("GCModeBtn.Image")));
            this.GCModeBtn.Location = new System.Drawing.Point(4, 19);
            this.GCModeBtn.Margin = new System.Windows.Forms.Padding(2);
            this.GCModeBtn.Name = "GCModeBtn";
            this.GCModeBtn.Size = new System.Drawing.Size(66, 66);
            this.GCModeBtn.TabIndex = 1;
            this.GCModeBtn.Tag = "GCMode";
            this.ToolBarTips.SetToolTip(this.GCModeBtn, "Enter GrabCut mode");
            this.GCModeBtn.UseVisualStyleBackColor = true;
            this.GCModeBtn.Click += new System.EventHandler(this.GCCmd_Executed);
            // 
            // PntrTools
            // 
            this.PntrTools.Controls.Add(this.PntrCleanBtn);
            this.PntrTools.Controls.Add(this.PntrEraseBtn);
            this.PntrTools.Controls.Add(this.PntrBrushBtn);
            this.PntrTools.Controls.Add(this.PaintModeBtn);
            this.PntrTools.Dock = System.Windows.Forms.DockStyle.Left;
            this.PntrTools.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.PntrTools.Location = new System.Drawing.Point(613, 0);
            this.PntrTools.Margin = new System.Windows.Forms.Padding(2);
            this.PntrTools.Name = "PntrTools";
            this.PntrTools.Padding = new System.Windows.Forms.Padding(2);
            this.PntrTools.Size = new System.Drawing.Size(142, 160);
            this.PntrTools.TabIndex = 2;
            this.PntrTools.TabStop = false;
            this.PntrTools.Text = "Painter";
            // 
            // PntrCleanBtn
            // 
            this.PntrCleanBtn.Appearance = System.Windows.Forms.Appearance.Button;
            this.PntrCleanBtn.AutoCheck = false;
            this.PntrCleanBtn.Image = ((System.Drawing.Image)(resources.GetObject("PntrCleanBtn.Image")));
            this.PntrCleanBtn.Location = new System.Drawing.Point(70, 85);
            this.PntrCleanBtn.Margin = new System.Windows.Forms.Padding(2);
            this.PntrCleanBtn.Name = "PntrCleanBtn";
            this.PntrCleanBtn.Size = new System.Drawing.Size(66, 66);
            this.PntrCleanBtn.TabIndex = 5;
            this.PntrCleanBtn.Tag = "CLEAN";
            this.ToolBarTips.SetToolTip(this.PntrCleanBtn, "Clean the canvas");
            this.PntrCleanBtn.UseVisualStyleBackColor = true;
            this.PntrCleanBtn.Click += new System.EventHandler(this.PaintCmd_Executed);
            // 
            // PntrEraseBtn
            // 
            this.PntrEraseBtn.Appearance = System.Windows.Forms.Appearance.Button;
            this.PntrEraseBtn.Image = ((System.Drawing.Image)(resources.GetObject("PntrEraseBtn.Image")));
            this.PntrEraseBtn.Location = new System.Drawing.Point(4, 85);
            this.PntrEraseBtn.Margin = new System.Windows.Forms.Padding(2);
            this.PntrEraseBtn.Name = "PntrEraseBtn";
            this.PntrEraseBtn.Size = new System.Drawing.Size(66, 66);
            this.PntrEraseBtn.TabIndex = 4;
            this.PntrEraseBtn.Tag = "STROKE_ERASE";
            this.ToolBarTips.SetToolTip(this.PntrEraseBtn, "Eraser");
            this.PntrEraseBtn.UseVisualStyleBackColor = true;
            this.PntrEraseBtn.Click += new System.EventHandler(this.PaintCmd_Executed);
            // 
            // PntrBrushBtn
            // 
            this.PntrBrushBtn.Appearance = System.Windows.Forms.Appearance.Button;
            this.PntrBrushBtn.Image = ((System.Drawing.Image)(resources.GetObject("PntrBrushBtn.Image")));
            this.PntrBrushBtn.Location = new System.Drawing.Point(70, 19);
            this.PntrBrushBtn.Margin = new System.Windows.Forms.Padding(2);
            this.PntrBrushBtn.Name = "PntrBrushBtn";
            this.PntrBrushBtn.Size = new System.Drawing.Size(66, 66);
            this.PntrBrushBtn.TabIndex = 3;
            this.PntrBrushBtn.Tag = "STROKE_BRUSH";
            this.ToolBarTips.SetToolTip(this.PntrBrushBtn, "Color brush");
            this.PntrBrushBtn.UseVisualStyleBackColor = true;
            this.PntrBrushBtn.Click += new System.EventHandler(this.PaintCmd_Executed);
            // 
            // PaintModeBtn
            // 
            this.PaintModeBtn.Appearance = System.Windows.Forms.Appearance.Button;
            this.PaintModeBtn.Image = ((System.Drawing.Image)(resources.GetObject("PaintModeBtn.Image")));
            this.PaintModeBtn.Location = new System.Drawing.Point(4, 19);
            this.PaintModeBtn.Margin = new System.Windows.Forms.Padding(2);
            this.PaintModeBtn.Name = "PaintModeBtn";
            this.PaintModeBtn.Size = new System.Drawing.Size(66, 66);
            this.PaintModeBtn.TabIndex = 2;
            this.PaintModeBtn.Tag = "PaintMode";
            this.ToolBarTips.SetToolTip(this.PaintModeBtn, "Enter painting mode");
            this.PaintModeBtn.UseVisualStyleBackColor = true;
            this.PaintModeBtn.Click += new System.EventHandler(this.PaintCmd_Executed);
            // 
            // MPlayerTools
            // 
            this.MPlayerTools.Controls.Add(this.SpeedLabel);
            this.MPlayerTools.Controls.Add(this.EndBtn);
            this.MPlayerTools.Controls.Add(this.StartBtn);
            this.MPlayerTools.Controls.Add(this.RepeatBtn);
            this.MPlayerTools.Controls.Add(this.SpeedTrack);
            this.MPlayerTools.Controls.Add(this.FWDBtn);
            this.MPlayerTools.Controls.Add(this.PlayBtn);
            this.MPlayerTools.Controls.Add(this.RWDBtn);
            this.MPlayerTools.Dock = System.Windows.Forms.DockStyle.Left;
            this.MPlayerTools.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.MPlayerTools.Location = new System.Drawing.Point(339, 0);
            this.MPlayerTools.Name = "MPlayerTools";
            this.MPlayerTools.Size = new System.Drawing.Size(274, 160);
            this.MPlayerTools.TabIndex = 3;
            this.MPlayerTools.TabStop = false;
            this.MPlayerTools.Text = "Midea Player";
            // 
            // SpeedLabel
            // 
            this.SpeedLabel.Location = new System.Drawing.Point(142, 132);
            this.SpeedLabel.Name = "SpeedLabel";
            this.SpeedLabel.Size = new System.Drawing.Size(127, 19);
            this.SpeedLabel.TabIndex = 8;
            this.SpeedLabel.Text = "Speed:";
            // 
            // EndBtn
            // 
            this.EndBtn.Appearance = System.Windows.Forms.Appearance.Button;
            this.EndBtn.AutoCheck = false;
            this.EndBtn.Image = ((System.Drawing.Image)(resources.GetObject("EndBtn.Image")));
            this.EndBtn.Location = new System.Drawing.Point(71, 85);
            this.EndBtn.Margin = new System.Windows.Forms.Padding(2);
            this.EndBtn.Name = "EndBtn";
            this.EndBtn.Size = new System.Drawing.Size(66, 66);
            this.EndBtn.TabIndex = 7;
            this.EndBtn.Tag = "END";
            this.ToolBarTips.SetToolTip(this.EndBtn, "Go to end frame");
            this.EndBtn.UseVisualStyleBackColor = true;
            this.EndBtn.Click += new System.EventHandler(this.MPlayerCmd_Executed);
            // 
            // StartBtn
            // 
            this.StartBtn.Appearance = System.Windows.Forms.Appearance.Button;
            this.StartBtn.AutoCheck = false;
            this.StartBtn.Image = ((System.Drawing.Image)(resources.GetObject("StartBtn.Image")));
            this.StartBtn.Location = new System.Drawing.Point(5, 85);
            this.StartBtn.Margin = new System.Windows.Forms.Padding(2);
            this.StartBtn.Name = "StartBtn";
            this.StartBtn.Size = new System.Drawing.Size(66, 66);
            this.StartBtn.TabIndex = 6;
            this.StartBtn.Tag = "START";
            this.ToolBarTips.SetToolTip(this.StartBtn, "Go to start frame");
            this.StartBtn.UseVisualStyleBackColor = true;
            this.StartBtn.Click += new System.EventHandler(this.MPlayerCmd_Executed);
            // 
            // RepeatBtn
            // 
            this.RepeatBtn.Appearance = System.Windows.Forms.Appearance.Button;
            this.RepeatBtn.Checked = true;
            this.RepeatBtn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.RepeatBtn.Image = ((System.Drawing.Image)(resources.GetObject("RepeatBtn.Image")));
            this.RepeatBtn.Location = new System.Drawing.Point(203, 19);
            this.RepeatBtn.Margin = new System.Windows.Forms.Padding(2);
            this.RepeatBtn.Name = "RepeatBtn";
            this.RepeatBtn.Size = new System.Drawing.Size(66, 66);
            this.RepeatBtn.TabIndex = 5;
            this.RepeatBtn.Tag = "REPEAT";
            this.ToolBarTips.SetToolTip(this.RepeatBtn, "Repeat");
            this.RepeatBtn.UseVisualStyleBackColor = true;
            this.RepeatBtn.Click += new System.EventHandler(this.MPlayerCmd_Executed);
            // 
            // SpeedTrack
            // 
            this.SpeedTrack.AutoSize = false;
            this.SpeedTrack.Location = new System.Drawing.Point(142, 104);
            this.SpeedTrack.Name = "SpeedTrack";
            this.SpeedTrack.Size = new System.Drawing.Size(127, 45);
            this.SpeedTrack.TabIndex = 4;
            this.SpeedTrack.TickStyle = System.Windows.Forms.TickStyle.None;
            this.SpeedTrack.Value = 5;
            this.SpeedTrack.ValueChanged += new System.EventHandler(this.SpeedTrack_ValueChanged);
            // 
            // FWDBtn
            // 
            this.FWDBtn.Appearance = System.Windows.Forms.Appearance.Button;
            this.FWDBtn.AutoCheck = false;
            this.FWDBtn.Image = ((System.Drawing.Image)(resources.GetObject("FWDBtn.Image")));
            this.FWDBtn.Location = new System.Drawing.Point(137, 19);
            this.FWDBtn.Margin = new System.Windows.Forms.Padding(2);
            this.FWDBtn.Name = "FWDBtn";
            this.FWDBtn.Size = new System.Drawing.Size(66, 66);
            this.FWDBtn.TabIndex = 3;
            this.FWDBtn.Tag = "FWD";
            this.ToolBarTips.SetToolTip(this.FWDBtn, "Rewind forward");
            this.FWDBtn.UseVisualStyleBackColor = true;
            this.FWDBtn.Click += new System.EventHandler(this.MPlayerCmd_Executed);
            // 
            // PlayBtn
            // 
            this.PlayBtn.Appearance = System.Windows.Forms.Appearance.Button;
            this.PlayBtn.AutoCheck = false;
            this.PlayBtn.ImageIndex = 0;
            this.PlayBtn.ImageList = this.imageList1;
            this.PlayBtn.Location = new System.Drawing.Point(71, 19);
            this.PlayBtn.Margin = new System.Windows.Forms.Padding(2);
            this.PlayBtn.Name = "PlayBtn";
            this.PlayBtn.Size = new System.Drawing.Size(66, 66);
            this.PlayBtn.TabIndex = 2;
            this.PlayBtn.Tag = "PLAY";
            this.ToolBarTips.SetToolTip(this.PlayBtn, "Playback");
            this.PlayBtn.UseVisualStyleBackColor = true;
            this.PlayBtn.Click += new System.EventHandler(this.MPlayerCmd_Executed);
            // 
            // RWDBtn
            // 
            this.RWDBtn.Appearance = System.Windows.Forms.Appearance.Button;
            this.RWDBtn.AutoCheck = false;
            this.RWDBtn.Image = ((System.Drawing.Image)(resources.GetObject("RWDBtn.Image")));
            this.RWDBtn.Location = new System.Drawing.Point(5, 19);
            this.RWDBtn.Margin = new System.Windows.Forms.Padding(2);
            this.RWDBtn.Name = "RWDBtn";
            this.RWDBtn.Size = new System.Drawing.Size(66, 66);
            this.RWDBtn.TabIndex = 1;
            this.RWDBtn.Tag = "RWD";
            this.ToolBarTips.SetToolTip(this.RWDBtn, "Rewind backward");
            this.RWDBtn.UseVisualStyleBackColor = true;
            this.RWDBtn.Click += new System.EventHandler(this.MPlayerCmd_Executed);
            // 
            // BasicTools
            // 
            this.BasicTools.BackColor = System.Drawing.SystemColors.Control;
            this.BasicTools.Controls.Add(this.RestartBtn);
            this.BasicTools.Controls.Add(this.ColrHftnCheck);
            this.BasicTools.Controls.Add(this.QRCBtn);
            this.BasicTools.Controls.Add(this.EnhanceCheck);
            this.BasicTools.Controls.Add(this.FocusBtn);
            this.BasicTools.Controls.Add(this.ExprtBtn);
            this.BasicTools.Controls.Add(this.CntrstBtn);
            this.BasicTools.Controls.Add(this.USMBtn);
            this.BasicTools.Controls.Add(this.ExecBtn);
            this.BasicTools.Controls.Add(this.CropModeBtn);
            this.BasicTools.Dock = System.Windows.Forms.DockStyle.Left;
            this.BasicTools.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.BasicTools.Location = new System.Drawing.Point(0, 0);
            this.BasicTools.Margin = new System.Windows.Forms.Padding(2);
            this.BasicTools.Name = "BasicTools";
            this.BasicTools.Padding = new System.Windows.Forms.Padding(2);
            this.BasicTools.Size = new System.Drawing.Size(339, 160);
            this.BasicTools.TabIndex = 0;
            this.BasicTools.TabStop = false;
            this.BasicTools.Text = "Basic Tools";
            // 
            // RestartBtn
            // 
            this.RestartBtn.Appearance = System.Windows.Forms.Appearance.Button;
            this.RestartBtn.AutoCheck = false;
            this.RestartBtn.Image = ((System.Drawing.Image)(resources.GetObject("RestartBtn.Image")));
            this.RestartBtn.Location = new System.Drawing.Point(269, 19);
            this.RestartBtn.Margin = new System.Windows.Forms.Padding(2);
            this.RestartBtn.Name = "RestartBtn";
            this.RestartBtn.Size = new System.Drawing.Size(66, 66);
            this.RestartBtn.TabIndex = 9;
            this.ToolBarTips.SetToolTip(this.RestartBtn, "Restart the generator");
            this.RestartBtn.UseVisualStyleBackColor = true;
            this.RestartBtn.Click += new System.EventHandler(this.RestartBtn_Click);
            // 
            // ColrHftnCheck
            // 
            this.ColrHftnCheck.Appearance = System.Windows.Forms.Appearance.Button;
            this.ColrHftnCheck.Image = ((System.Drawing.Image)(resources.GetObject("ColrHftnCheck.Image")));
            this.ColrHftnCheck.Location = new System.Drawing.Point(70, 85);
            this.ColrHftnCheck.Margin = new System.Windows.Forms.Padding(2);
            this.ColrHftnCheck.Name = "ColrHftnCheck";
            this.ColrHftnCheck.Size = new System.Drawing.Size(66, 66);
            this.ColrHftnCheck.TabIndex = 8;
            this.ColrHftnCheck.Enabled = false;
            this.ToolBarTips.SetToolTip(this.ColrHftnCheck, "Generating color halftone");
            this.ColrHftnCheck.UseVisualStyleBackColor = true;
            // 
            // QRCBtn
            // 
            this.QRCBtn.Appearance = System.Windows.Forms.Appearance.Button;
            this.QRCBtn.AutoCheck = false;
            this.QRCBtn.Image = ((System.Drawing.Image)(resources.GetObject("QRCBtn.Image")));
            this.QRCBtn.Location = new System.Drawing.Point(202, 85);
            this.QRCBtn.Margin = new System.Windows.Forms.Padding(2);
            this.QRCBtn.Name = "QRCBtn";
            this.QRCBtn.Size = new System.Drawing.Size(66, 66);
            this.QRCBtn.TabIndex = 7;
            this.ToolBarTips.SetToolTip(this.QRCBtn, "Go back to QR code generator");
            this.QRCBtn.UseVisualStyleBackColor = true;
            this.QRCBtn.Click += new System.EventHandler(this.QRCBtn_Click);
            // 
            // EnhanceCheck
            // 
            this.EnhanceCheck.Appearance = System.Windows.Forms.Appearance.Button;
            this.EnhanceCheck.Image = ((System.Drawing.Image)(resources.GetObject("EnhanceCheck.Image")));
            this.EnhanceCheck.Location = new System.Drawing.Point(4, 85);
            this.EnhanceCheck.Margin = new System.Windows.Forms.Padding(2);
            this.EnhanceCheck.Name = "EnhanceCheck";
            this.EnhanceCheck.Size = new System.Drawing.Size(66, 66);
            this.EnhanceCheck.TabIndex = 6;
            this.ToolBarTips.SetToolTip(this.EnhanceCheck, "Enhance the result based on image features and user strokes");
            this.EnhanceCheck.UseVisualStyleBackColor = true;
            // 
            // FocusBtn
            // 
            this.FocusBtn.Appearance = System.Windows.Forms.Appearance.Button;
            this.FocusBtn.AutoCheck = false;
            this.FocusBtn.Image = ((System.Drawing.Image)(resources.GetObject("FocusBtn.Image")));
            this.FocusBtn.Location = new System.Drawing.Point(202, 19);
            this.FocusBtn.Margin = new System.Windows.Forms.Padding(2);
            this.FocusBtn.Name = "FocusBtn";
            this.FocusBtn.Size = new System.Drawing.Size(66, 66);
            this.FocusBtn.TabIndex = 5;
            this.ToolBarTips.SetToolTip(this.FocusBtn, "Center the screen");
            this.FocusBtn.UseVisualStyleBackColor = true;
            this.FocusBtn.Click += new System.EventHandler(this.FocusBtn_Click);
            // 
            // ExprtBtn
            // 
            this.ExprtBtn.Appearance = System.Windows.Forms.Appearance.Button;
            this.ExprtBtn.Image = ((System.Drawing.Image)(resources.GetObject("ExprtBtn.Image")));
            this.ExprtBtn.Location = new System.Drawing.Point(268, 85);
            this.ExprtBtn.Margin = new System.Windows.Forms.Padding(2);
            this.ExprtBtn.Name = "ExprtBtn";
            this.ExprtBtn.Size = new System.Drawing.Size(66, 66);
            this.ExprtBtn.TabIndex = 4;
            this.ToolBarTips.SetToolTip(this.ExprtBtn, "Enter expert mode");
            this.ExprtBtn.UseVisualStyleBackColor = true;
            this.ExprtBtn.CheckedChanged += new System.EventHandler(this.ExprtBtn_CheckedChanged);
            // 
            // CntrstBtn
            // 
            this.CntrstBtn.Appearance = System.Windows.Forms.Appearance.Button;
            this.CntrstBtn.Image = ((System.Drawing.Image)(resources.GetObject("CntrstBtn.Image")));
            this.CntrstBtn.Location = new System.Drawing.Point(136, 85);
            this.CntrstBtn.Margin = new System.Windows.Forms.Padding(2);
            this.CntrstBtn.Name = "CntrstBtn";
            this.CntrstBtn.Size = new System.Drawing.Size(66, 66);
            this.CntrstBtn.TabIndex = 3;
            this.CntrstBtn.Tag = "CONTRAST";
            this.ToolBarTips.SetToolTip(this.CntrstBtn, "Apply contrast enhancement\r\n(Right click the button to call the parameters dialog" +
        ")");
            this.CntrstBtn.UseVisualStyleBackColor = true;
            this.CntrstBtn.CheckedChanged += new System.EventHandler(this.FilterCmd_Executed);
            this.CntrstBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FilterCmd_MouseDown);
            // 
            // USMBtn
            // 
            this.USMBtn.Appearance = System.Windows.Forms.Appearance.Button;
            this.USMBtn.Image = ((System.Drawing.Image)(resources.GetObject("USMBtn.Image")));
            this.USMBtn.Location = new System.Drawing.Point(136, 19);
            this.USMBtn.Margin = new System.Windows.Forms.Padding(2);
            this.USMBtn.Name = "USMBtn";
            this.USMBtn.Size = new System.Drawing.Size(66, 66);
            this.USMBtn.TabIndex = 2;
            this.USMBtn.Tag = "USM";
            this.ToolBarTips.SetToolTip(this.USMBtn, "Apply unsharp mask filter\r\n(Right click the button to call the parameters dialog" +
        ")");
            this.USMBtn.UseVisualStyleBackColor = true;
            this.USMBtn.CheckedChanged += new System.EventHandler(this.FilterCmd_Executed);
            this.USMBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FilterCmd_MouseDown);
            // 
            // ExecBtn
            // 
            this.ExecBtn.Appearance = System.Windows.Forms.Appearance.Button;
            this.ExecBtn.AutoCheck = false;
            this.ExecBtn.Image = ((System.Drawing.Image)(resources.GetObject("ExecBtn.Image")));
            this.ExecBtn.Location = new System.Drawing.Point(4, 19);
            this.ExecBtn.Margin = new System.Windows.Forms.Padding(2);
            this.ExecBtn.Name = "ExecBtn";
            this.ExecBtn.Size = new System.Drawing.Size(66, 66);
            this.ExecBtn.TabIndex = 1;
            this.ToolBarTips.SetToolTip(this.ExecBtn, "Generate result!");
            this.ExecBtn.UseVisualStyleBackColor = true;
            this.ExecBtn.Click += new System.EventHandler(this.ExecBtn_Click);
            // 
            // CropModeBtn
            // 
            this.CropModeBtn.Appearance = System.Windows.Forms.Appearance.Button;
            this.CropModeBtn.Image = ((System.Drawing.Image)(resources.GetObject("CropModeBtn.Image")));
            this.CropModeBtn.Location = new System.Drawing.Point(70, 19);
            this.CropModeBtn.Margin = new System.Windows.Forms.Padding(2);
            this.CropModeBtn.Name = "CropModeBtn";
            this.CropModeBtn.Size = new System.Drawing.Size(66, 66);
            this.CropModeBtn.TabIndex = 0;
            this.CropModeBtn.Tag = "CropMode";
            this.ToolBarTips.SetToolTip(this.CropModeBtn, "Enter cropping mode:\r\nOperation \"mouse right click + move\" : Resize the ROI.\r\nOper" +
        "ation \"mouse left click + move\" : Move the ROI");
            this.CropModeBtn.UseVisualStyleBackColor = true;
            this.CropModeBtn.Click += new System.EventHandler(this.CropCmd_Executed);
            // 
            // GLPanel
            // 
            this.GLPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            hKCCameraProp1.Enabled = true;
            hKCCameraProp1.Far = 1000;
            hKCCameraProp1.Fov = 45;
            hKCCameraProp1.Near = -1000;
            hKCCameraProp1.Type = DalviRia.HKCCameraProp.CAMERATYPE.PERSPECTIVE;
            hKCCameraProp1.Zoom = 1;
            this.GLPanel.Camera_Property = hKCCameraProp1;
            hKCDisplayProp1.Back_Color = System.Drawing.Color.White;
            hKCDisplayProp1.Grid_Axis = System.Drawing.Color.Black;
            hKCDisplayProp1.Grid_Draw = false;
            hKCDisplayProp1.Grid_Line = System.Drawing.Color.DimGray;
            this.GLPanel.Display_Property = hKCDisplayProp1;
            this.GLPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GLPanel.Empty_Panel = false;
            this.GLPanel.Location = new System.Drawing.Point(0, 0);
            this.GLPanel.Name = "GLPanel";
            hKCPixelFormat1.Accumu_Buffer_Bits = DalviRia.HKCPixelFormat.PIXELBITS.BITS_NONE;
            hKCPixelFormat1.Alpha_Buffer_Bits = DalviRia.HKCPixelFormat.PIXELBITS.BITS_06;
            hKCPixelFormat1.Stencil_Buffer_Bits = DalviRia.HKCPixelFormat.PIXELBITS.BITS_NONE;
            this.GLPanel.Pixel_Format = hKCPixelFormat1;
            this.GLPanel.Size = new System.Drawing.Size(967, 471);
            this.GLPanel.TabIndex = 3;
            hKCTrackballProp1.Const_Res = false;
            hKCTrackballProp1.Delta_Res = 500;
            hKCTrackballProp1.Enabled = true;
            hKCTrackballProp1.Move_Res = 1000;
            hKCTrackballTrig1.Key_Down = false;
            hKCTrackballTrig1.Keyboard = System.Windows.Forms.Keys.None;
            hKCTrackballTrig1.Mouse = System.Windows.Forms.MouseButtons.Middle;
            hKCTrackballTrig1.Mouse_Down = false;
            hKCTrackballProp1.Move_Trigger = hKCTrackballTrig1;
            hKCTrackballTrig2.Key_Down = false;
            hKCTrackballTrig2.Keyboard = System.Windows.Forms.Keys.None;
            hKCTrackballTrig2.Mouse = System.Windows.Forms.MouseButtons.None;
            hKCTrackballTrig2.Mouse_Down = false;
            hKCTrackballProp1.Rotate_Trigger = hKCTrackballTrig2;
            hKCTrackballProp1.Zoom_Res = 100;
            hKCTrackballTrig3.Key_Down = false;
            hKCTrackballTrig3.Keyboard = System.Windows.Forms.Keys.None;
            hKCTrackballTrig3.Mouse = System.Windows.Forms.MouseButtons.None;
            hKCTrackballTrig3.Mouse_Down = false;
            hKCTrackballProp1.Zoom_Trigger = hKCTrackballTrig3;
            this.GLPanel.Trackball_Property = hKCTrackballProp1;
            this.GLPanel.Load += new System.EventHandler(this.GLPanel_Load);
            this.GLPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.GLPanel_Paint);
            this.GLPanel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GLPanel_KeyDown);
            this.GLPanel.KeyUp += new System.Windows.Forms.KeyEventHandler(this.GLPanel_KeyUp);
            this.GLPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GLPanel_MouseDown);
            this.GLPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GLPanel_MouseMove);
            this.GLPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GLPanel_MouseUp);
            this.GLPanel.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.GLPanel_MouseWheel);
            this.GLPanel.Resize += new System.EventHandler(this.GLPanel_Resize);
            // 
            // PlayerTimer
            // 
            this.PlayerTimer.Tick += new System.EventHandler(this.PlayerTimer_Tick);
            // 
            // EditorBgWorker
            // 
            this.EditorBgWorker.WorkerReportsProgress = true;
            this.EditorBgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.EditorBgWorker_DoWork);
            this.EditorBgWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.EditorBgWorker_ProgressChanged);
            this.EditorBgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.EditorBgWorker_RunWorkerCompleted);
            // 
            // FormEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(967, 634);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEdit";
            this.Text = "Image Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormEdit_FormClosing);
            this.Load += new System.EventHandler(this.FormEdit_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.GCTools.ResumeLayout(false);
            this.PntrTools.ResumeLayout(false);
            this.MPlayerTools.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SpeedTrack)).EndInit();
            this.BasicTools.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private DalviRia.DalviRiaControl GLPanel;
        private System.Windows.Forms.CheckBox FocusBtn;
        private System.Windows.Forms.CheckBox ExprtBtn;
        private System.Windows.Forms.CheckBox CntrstBtn;
        private System.Windows.Forms.CheckBox USMBtn;
        private System.Windows.Forms.CheckBox ExecBtn;
        private System.Windows.Forms.CheckBox CropModeBtn;
        private System.Windows.Forms.GroupBox GCTools;
        private System.Windows.Forms.CheckBox GCBrushBtn;
        private System.Windows.Forms.CheckBox GCModeBtn;
        private System.Windows.Forms.CheckBox GCResetBtn;
        private System.Windows.Forms.CheckBox GCAddBtn;
        private System.Windows.Forms.CheckBox GCCutBtn;
        private System.Windows.Forms.CheckBox GCEraseBtn;
        private System.Windows.Forms.GroupBox PntrTools;
        private System.Windows.Forms.CheckBox PntrCleanBtn;
        private System.Windows.Forms.CheckBox PntrEraseBtn;
        private System.Windows.Forms.CheckBox PntrBrushBtn;
        private System.Windows.Forms.CheckBox PaintModeBtn;
        private System.Windows.Forms.GroupBox MPlayerTools;
        private System.Windows.Forms.CheckBox FWDBtn;
        private System.Windows.Forms.CheckBox PlayBtn;
        private System.Windows.Forms.CheckBox RWDBtn;
        private System.Windows.Forms.Label SpeedLabel;
        private System.Windows.Forms.CheckBox EndBtn;
        private System.Windows.Forms.CheckBox StartBtn;
        private System.Windows.Forms.CheckBox RepeatBtn;
        private System.Windows.Forms.TrackBar SpeedTrack;
        private System.Windows.Forms.Timer PlayerTimer;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.SaveFileDialog SaveFileDialog;
        private System.Windows.Forms.ToolTip ToolBarTips;
        private System.Windows.Forms.CheckBox QRCBtn;
        private System.Windows.Forms.CheckBox EnhanceCheck;
        private System.Windows.Forms.CheckBox ColrHftnCheck;
        private System.Windows.Forms.CheckBox RestartBtn;
        private System.ComponentModel.BackgroundWorker EditorBgWorker;
        private System.Windows.Forms.GroupBox BasicTools;
    }
}
