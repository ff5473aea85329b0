/*
 * Runs an image editor window in which toolbar buttons drive a set of labelled tools over a loaded
 * item. On load, Form_InitData creates the renderer, the tool manager and four tools: the media
 * player, the cropper, the painter and the GrabCut tool. Each button passes its Tag string to a
 * per-tool action method. That method toggles the mode buttons, points the shared mp_AppState at
 * the matching state singleton and forwards the action to the tool manager under the tool's stored
 * label. A timer steps the player one frame at a time and re-applies the filter after each step.
 * The execute button collects output options and a save path before starting the run, while the QR
 * code and restart buttons raise DialogEvent and hide the form.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using TelriTix;
using DalviRia;
using HKPublic;

namespace AppFrame
{
    public unsafe partial class FormEdit : Form
    {
        private HKCAppItem mp_AppItem;
        private HKCAppIOMgr mp_AppIOMgr;
        private HKCAppRender mp_AppRendr;
        private HKCAppToolMgr mp_AppToolMgr;
        /// <summary>
        /// Points at one of the Module1 state singletons. Only the mode methods reassign it: crop,
        /// GrabCut and paint each choose their own state, and leaving a mode restores the default
        /// state.
        /// </summary>
        private HKCToolState* mp_AppState;
        private FormFilter mp_DlgFiltr;
        private FormProgress mp_DlgPrgrs;
        /// <summary>
        /// Assigned only after AppItem_Init returns, so if that call throws, the previous file name
        /// stays in place.
        /// </summary>
        private string m_File;

        public event DlgEventHandler DialogEvent;

        public FormEdit()
        {
            // If initialization throws, the form is disposed before the exception is rethrown.
            // Form_Release tolerates null fields, so disposing a half-built form does not fail on
            // resources that were never created.
            try
            {
                InitializeComponent();
                Form_InitComponent();
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        // 讀寫器
        public string File
        {
            set
            {
                // The item is initialized before the name is stored, so m_File changes only when
                // AppItem_Init succeeds.
                AppItem_Init(value);
                m_File = value;
            }
        } // IO
        public HKCAppItem AppItem { get { return mp_AppItem; } set { mp_AppItem = value; } } // 項目
        public HKCAppIOMgr IOManager { set { mp_AppIOMgr = value; } }   // 管理
        public HKCAppToolMgr ToolManager { get { return mp_AppToolMgr; } }

        protected void raise_DialogEvent(HKCDialogArgs e)
        {
            // The handler is copied to a local first, so a subscriber removed between the null
            // check and the call cannot cause a null invocation.
            DlgEventHandler handler = DialogEvent;
            if (handler != null)
            {
                handler(e);
            }
        }

        private void Form_InitComponent()
        {
            // Starting with expert mode off hides the GrabCut and painter groups, because
            // Form_UpdateComponent ties their visibility to ExprtBtn.
            ExprtBtn.Checked = false;
            EnhanceCheck.Checked = false;
            Form_UpdateComponent();
        }  // 初始化元件
        private void Form_UpdateComponent()
        {
            GCTools.Visible = ExprtBtn.Checked;
            PntrTools.Visible = ExprtBtn.Checked;
        }    // 更新元件

        // 初始化表單資料
        private void Form_InitData()
        {
            // 初始化物件
            mp_AppRendr = new HKCRenderDef();
            mp_AppToolMgr = new HKCToolMgrDef();

            // The default state is in effect until a crop, GrabCut or paint mode is entered.
            mp_AppState = (HKCToolState*)Module1.GetDefaultStateSingleton();
            
            // 縮放媒體庫工具初始化
            AppGlobal.g_MPlyrLabel = "Media Player";
            // The labels stored in AppGlobal are the keys that later Find, Toggle and Action calls
            // use. The crop, paint and GrabCut labels are copied from the mode buttons' Tags, so a
            // clicked button's Tag matches its tool's label.
            HKCAppTool mp_ToolMPlyr = new HKCMPlayer(AppGlobal.g_MPlyrLabel);
            // The player is activated at once and is not togglable, so it stays active alongside
            // whichever mode tool is on. Its Repeat flag starts from the designer-checked
            // RepeatBtn.
            mp_ToolMPlyr.Prop.Togglable = false;
            ((HKCMPlyrProp)mp_ToolMPlyr.Prop).Repeat = RepeatBtn.Checked;
            mp_ToolMPlyr.Activate(null);
            mp_AppToolMgr.Add(mp_ToolMPlyr);

            // 裁切工具初始化
            AppGlobal.g_CropCanvas = "ROI";
            AppGlobal.g_CroprLabel = CropModeBtn.Tag.ToString();
            HKCAppTool mp_ToolCropr = new HKCCropper(AppGlobal.g_CroprLabel);
            mp_ToolCropr.Prop.Togglable = true;
            mp_AppToolMgr.Add(mp_ToolCropr);

            // 畫筆工具初始化
            AppGlobal.g_PntrCanvas = "Painter";
            AppGlobal.g_PntrLabel = PaintModeBtn.Tag.ToString();
            HKCAppTool mp_ToolPntr = new HKCPainter(AppGlobal.g_PntrLabel);
            HKCPntrProp mp_PropPntr = (HKCPntrProp)mp_ToolPntr.Prop;
            mp_PropPntr.Togglable = true;
            mp_PropPntr.Size = 10;
            mp_PropPntr.Color = Color.Red;
            mp_AppToolMgr.Add(mp_ToolPntr);

            // 割圖工具初始化
            AppGlobal.g_GCCanvas = "GrabCut";
            AppGlobal.g_GCLabel = GCModeBtn.Tag.ToString();
            HKCAppTool mp_ToolGC = new HKCGrabCutr(AppGlobal.g_GCLabel);
            // The GrabCut tool's property is cast to the painter property type and gets the same
            // brush size of 10, but no colour is set here.
            HKCPntrProp mp_PropGC = (HKCPntrProp)mp_ToolGC.Prop;
            mp_PropGC.Togglable = true;
            mp_PropGC.Size = 10;
            mp_AppToolMgr.Add(mp_ToolGC);
            
            // 初始化濾鏡表單            
            mp_DlgFiltr = new FormFilter();
            mp_DlgFiltr.StartPosition = FormStartPosition.CenterScreen;
            // This subscription is removed in Form_Release before the dialog is disposed.
            mp_DlgFiltr.DialogEvent += Dialog_Event;
        }

        // 資源回收
        private void Form_Release()
        {
            // Each field is checked for null because Release can run from Dispose before Load has
            // created anything. Setting the fields to null afterwards makes a second call do
            // nothing.
            if ( mp_AppRendr != null ) mp_AppRendr.Dispose();
            mp_AppRendr = null;
            if ( mp_AppToolMgr != null ) mp_AppToolMgr.Dispose();
            mp_AppToolMgr = null;

            if ( mp_DlgPrgrs != null ) mp_DlgPrgrs.Dispose();
            mp_DlgPrgrs = null;
            if ( mp_DlgFiltr != null ) { mp_DlgFiltr.DialogEvent -= Dialog_Event; mp_DlgFiltr.Dispose(); }
            mp_DlgFiltr = null;
        }

        // Event Handler
        
        // 對話回復
        private void Dialog_Event(HKCDialogArgs e)
        {
            switch (e.Property)
            {
                // While the timer is playing, each tick already re-applies the filter, so a
                // parameter change only triggers a refilter when playback is stopped.
                case HKEDlgArg.FILTER_CHANGED:
                    { if (!PlayerTimer.Enabled) Filter_Action(""); break; }
            }
        }

        // 派發功能

        private delegate void Delegate_ProgressBar_Init(string label, int step, int step_prog, int total_prog);
        private void ProgressBar_Init(string label, int step, int step_prog, int total_prog)
        {
            // 呼叫會在其它的執行緒中執行，必須要在主執行緒中執行
            if (mp_DlgPrgrs.InvokeRequired)
            {
                // When called from another thread, the call is re-queued on the form's thread with
                // BeginInvoke and returns without waiting. The same method then runs again on the
                // UI thread and takes the else branch.
                Delegate_ProgressBar_Init delg_PrgrsBar_Init = new Delegate_ProgressBar_Init(ProgressBar_Init);
                BeginInvoke(delg_PrgrsBar_Init, new object[] { label, step, step_prog, total_prog });
            }
            else
            {
                mp_DlgPrgrs.Initialize(label, step, step_prog, total_prog);
            }
        }
        private delegate void Delegate_ProgressBar_Update(string label, int update);
        private void ProgressBar_Update (string label, int update)
        {
            // 呼叫會在其它的執行緒中執行，必須要在主執行緒中執行
            if (mp_DlgPrgrs.InvokeRequired)
            {
                Delegate_ProgressBar_Update delg_PrgrsBar_Update = new Delegate_ProgressBar_Update(ProgressBar_Update);
                BeginInvoke(delg_PrgrsBar_Update, new object[] { label,update});
            }
            else
            {
                mp_DlgPrgrs.Update(label, update);
            }
        }

        // 切換處理
        public void Tools_Toggle(string actn)
        {
            CheckBox[] mp_ChkBx = { CropModeBtn, GCModeBtn, PaintModeBtn };
            // Passing true means the matching mode button is left as it is, because its click has
            // already flipped its own check state. Only the other mode buttons are unchecked.
            Tools_Toggle(mp_ChkBx, actn,true);
        }
        public void Tools_Toggle (CheckBox[] chkbx, string actn, bool value)
        {
            // Nothing changes unless some box's Tag equals actn. For example, "CUT" passed with
            // the brush and eraser boxes matches neither, so both keep their state.
            if (Array.Exists(chkbx, c => String.Compare(c.Tag.ToString(), actn) == 0))
            {
                for (int i = 0; i < chkbx.Length; i++)
                {
                    CheckBox mp_ChkBx = chkbx[i];
                    if (mp_ChkBx.Tag.ToString() != actn)
                    {
                        mp_ChkBx.Checked = false;
                    }
                    else if (!value)
                    {
                        // With value false, the matching box is forced on. This keeps a brush or
                        // eraser shown as selected even when it is chosen in code rather than by a
                        // click.
                        mp_ChkBx.Checked = true;
                    }
                }
            }           
        }

        // 媒體播放器
        public void MPlayer_Action (string actn)
        {
            // Returns early with no loaded item or no player tool, so the buttons do nothing
            // before a file has been set.
            if (mp_AppItem == null)
            {
                return;
            }

            HKCAppTool mp_Tool = mp_AppToolMgr.Find(AppGlobal.g_MPlyrLabel);
            if (mp_Tool == null)
            {
                return;
            }
            // 決定類型
            HKCMPlyrProp mp_Prop = (HKCMPlyrProp)mp_Tool.Prop;
            // 更新重複
            if (String.Compare(actn, "REPEAT") == 0)
            {
                mp_Prop.Repeat = RepeatBtn.Checked;
            }
            // 更新播放
            else if (String.Compare(actn, "PLAY") == 0)
            {
                // Play toggles both the timer and the tool's Enabled flag, then swaps the button
                // icon by imageList1 key, so the icon shows PAUSE while playing.
                PlayerTimer.Enabled = !PlayerTimer.Enabled;
                mp_Tool.Prop.Enabled = PlayerTimer.Enabled;
                PlayBtn.ImageIndex = ((PlayerTimer.Enabled) ? imageList1.Images.IndexOfKey("PAUSE") : imageList1.Images.IndexOfKey("PLAY"));
            }
            // 影格操作
            else
            {
                // START, END, FWD and RWD go to the tool as frame moves, and the current frame is
                // refiltered afterwards.
                mp_Tool.Action(actn, mp_AppItem);
                Filter_Action("");
            }
        }
       
        // 裁切控制
        public void Cropper_Action (string actn)
        {
             string[] mp_Actns = { CropModeBtn.Tag.ToString() };
             if (Array.IndexOf(mp_Actns, actn) != -1)
             {
                 Tools_Toggle(actn);
                 // The tool follows the button's new check state, and the canvas state pointer is
                 // switched to match it.
                 mp_AppToolMgr.Toggle(AppGlobal.g_CroprLabel, CropModeBtn.Checked, mp_AppItem);
                 
                 // 更換畫布
                 if (CropModeBtn.Checked)
                 {
                     mp_AppState = (HKCToolState*)Module1.GetCropStateSingleton();
                 }
                 else
                 {
                     mp_AppState = (HKCToolState*)Module1.GetDefaultStateSingleton();
                 }
             }          
        }

        // 割圖控制
        public void GrabCut_Action (string actn)
        {
            string[] mp_Actns = { GCModeBtn.Tag.ToString() };
            if (Array.IndexOf(mp_Actns, actn) != -1)
            {
                // Runs at most once in practice. Entering the mode replaces actn with the brush
                // Tag, for example "STROKE_FGD", and falls through so the brush is applied at
                // once. Leaving the mode restores the default state and returns without any tool
                // action.
                while (true)
                {
                    Tools_Toggle(actn);
                    mp_AppToolMgr.Toggle(AppGlobal.g_GCLabel, GCModeBtn.Checked, mp_AppItem);
                    if (GCModeBtn.Checked)
                    {
                        mp_AppState = (HKCToolState*)Module1.GetGcStateSingleton();
                        actn = GCBrushBtn.Tag.ToString();
                        mp_Actns = new string[] { GCModeBtn.Tag.ToString() };
                        if (Array.IndexOf(mp_Actns, actn) == -1)
                        {
                            break;
                        }
                    }
                    else
                    {
                        mp_AppState = (HKCToolState*)Module1.GetDefaultStateSingleton();
                        return;
                    }
                }               
            }
            // Brush and erase actions then mark their own button as checked and uncheck the other
            // one. The ADD action also refilters so that the applied cut becomes visible.
            mp_AppToolMgr.Action(AppGlobal.g_GCLabel, actn, mp_AppItem);
            CheckBox[] mp_Actns2 = { GCBrushBtn, GCEraseBtn };
            Tools_Toggle(mp_Actns2, actn, false);
            if (String.Compare(actn, GCAddBtn.Tag.ToString()) == 0)
            {
                Filter_Action("");
            }
        }

        // 畫筆控制
        public void Painter_Action (string actn)
        {
            // 模式切換
            string[] mp_Actns = { PaintModeBtn.Tag.ToString() };
            if (Array.IndexOf(mp_Actns, actn) != -1)
            {
                while (true)
                {
                    // Mirrors GrabCut_Action: turning the mode on selects the painter brush
                    // through its Tag "STROKE_BRUSH", and turning it off returns before any paint
                    // action is sent.
                    Tools_Toggle(actn);
                    mp_AppToolMgr.Toggle(AppGlobal.g_PntrLabel, PaintModeBtn.Checked, mp_AppItem);
                    if (PaintModeBtn.Checked)
                    {
                        mp_AppState = (HKCToolState*)Module1.GetPaintStateSingleton();
                        actn = PntrBrushBtn.Tag.ToString();
                        mp_Actns = new string[] { PaintModeBtn.Tag.ToString() };
                        if (Array.IndexOf(mp_Actns, actn) == -1)
                        {
                            break;
                        }
                    }
                    else
                    {
                        // 出了畫筆模式就還原畫布
                        mp_AppState = (HKCToolState*)Module1.GetDefaultStateSingleton();
                        return;
                    }
                }
            }
            // 畫圖操作
            mp_AppToolMgr.Action(AppGlobal.g_PntrLabel, actn, mp_AppItem);
            CheckBox[] mp_Actns2 = { PntrBrushBtn, PntrEraseBtn };
            Tools_Toggle(mp_Actns2, actn, false);
        }

        //////////////
        // Event Handler
        //////////////

        // 系統功能
        private void FormEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user's close is cancelled and the form hidden, to be shown again; an application
            // exit closes it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // A user close is cancelled, so the form and its tools survive to be shown again.
                // Other close reasons, such as application exit, are not cancelled.
                e.Cancel = true;
                this.Hide();
            }
        }
        private void FormEdit_Load(object sender, EventArgs e)
        {
            // Tools, renderer and filter dialog are created on Load, not in the constructor. An
            // AppItem or IOManager set before the first load is kept.
            Form_InitData();
        }

        // 畫布面板
        private void GLPanel_Load(object sender, EventArgs e)
        {
        }
        private void GLPanel_Resize(object sender, EventArgs e)
        {
        }
        private void GLPanel_Paint(object sender, PaintEventArgs e)
        {
            // Nothing is drawn until Load has created the renderer. The item is drawn first and
            // the tools' overlays second, so the overlays appear on top.
            if(mp_AppRendr != null)
            {
                DalviRiaControl mp_Panel = (DalviRiaControl)sender;
                mp_AppRendr.Render(mp_AppItem, mp_Panel);
                mp_AppRendr.Render(mp_AppToolMgr, mp_Panel);
            }
        }

        // 易用操作
        private void ExprtBtn_CheckedChanged(object sender, EventArgs e)
        {
            Form_UpdateComponent();
        }
        private void FocusBtn_Click(object sender, EventArgs e)
        {
            GLPanel_Focus();
        }

        // 濾鏡處理
        private void FilterCmd_MouseDown(object sender, MouseEventArgs e)
        {
            // The dialog edits the item's filter parameters, so it opens only once an item is loaded.
            if (e.Button == MouseButtons.Right && mp_AppItem != null)
            {
                string actn = ((CheckBox)sender).Tag.ToString();
                // The dialog is shown first, and then its filter type and the item's current
                // filter parameters are set.
                mp_DlgFiltr.Show();
                mp_DlgFiltr.Type = actn;
                mp_DlgFiltr.Param = mp_AppItem.Param.Filter;
            }
        }
        private void FilterCmd_Executed(object sender, EventArgs e)
        {
            CheckBox mp_Btn = (CheckBox)sender;
            Filter_Action(mp_Btn.Tag.ToString());
        }

        // 媒體播放器
        private void PlayerTimer_Tick(object sender, EventArgs e)
        {
           
            // 直接處理
            if (mp_AppItem != null)
            {
                HKCAppTool mp_ToolMPlyr = mp_AppToolMgr.Find(AppGlobal.g_MPlyrLabel);
                if (mp_ToolMPlyr != null)
                {
                    // Each tick advances one frame and refilters it. The timer then takes the
                    // tool's Enabled flag, so the tool can stop playback itself. In that case the
                    // icon is reset to index 0, which is the PLAY key.
                    mp_ToolMPlyr.Action("FWD", mp_AppItem);
                    Filter_Action("");
                    if (PlayerTimer.Enabled != mp_ToolMPlyr.Prop.Enabled && PlayerTimer.Enabled)
                    {
                        PlayBtn.ImageIndex = 0;
                    }
                    PlayerTimer.Enabled = mp_ToolMPlyr.Prop.Enabled;

                }
            }

        }
        private void SpeedTrack_ValueChanged(object sender, EventArgs e)
        {
            if (mp_AppItem == null)
            {
                return;
            }

            // 計算速度
            double value;
            int pos = SpeedTrack.Value;
            // Maps the track position to a speed multiplier with two slopes. Below 5 the formula
            // is pos × 0.16 + 0.2, so 0 gives 0.2 and 4 gives 0.84. From 5 upward it is 1 + (pos −
            // 5) × 0.4, so 5 gives 1 and 10, the TrackBar's default maximum, gives 3.
            if (pos < 5)
            {
                value = pos * 0.8 * 0.2 + 0.2;
            }
            else
            {
                value = ((double)pos - 5) * 2 * 0.2 + 1;

            }
            this.SpeedTrack.Refresh();

            // 更新速度標籤
            this.SpeedLabel.Text = "Speed:" + value.ToString() + "X";

            // 更新播放器速度
            HKCAppTool mp_ToolMPlyr = mp_AppToolMgr.Find(AppGlobal.g_MPlyrLabel);
            if (mp_ToolMPlyr != null)
            {
                HKCMPlyrProp mp_Prop = (HKCMPlyrProp)mp_ToolMPlyr.Prop;
                mp_Prop.Speed = value;
                double fps = mp_Prop.FPS;
                double sped = mp_Prop.Speed;
                // The tick interval in milliseconds is 1000 divided by fps times speed. For
                // example, 25 fps at 2× gives round(1000 / 50) = 20 ms.
                PlayerTimer.Interval = (int)Math.Round(1000 / (fps * sped));
            }
        }
        private void MPlayerCmd_Executed(object sender, EventArgs e)
        {
            CheckBox mp_Btn = (CheckBox)sender;
            MPlayer_Action(mp_Btn.Tag.ToString());

        }

        // 裁切控制
        private void CropCmd_Executed(object sender, EventArgs e)
        {
            CheckBox mp_Btn = (CheckBox)sender;
            Cropper_Action(mp_Btn.Tag.ToString());
        }

        // 割圖控制
        private void GCBrushBtn_MouseDown(object sender, MouseEventArgs e)
        {
         
            if (e.Button == MouseButtons.Right)
            {
                CheckBox mp_Btn = (CheckBox)sender;
                
                // Right-click cycles the brush through the four stroke images that start at the
                // STROKE_FGD key. With i = 2, the index goes 2 → 3 → 4 → 5 → 2, because (5 − 1) %
                // 4 + 2 = 2. The button's Tag becomes the new key, and if the brush is already
                // active in GrabCut mode, the new stroke type is applied straight away.
                int i = imageList1.Images.IndexOfKey("STROKE_FGD");
                mp_Btn.ImageIndex = (mp_Btn.ImageIndex + (1 - i)) % 4 + i;
                mp_Btn.Tag = imageList1.Images.Keys[mp_Btn.ImageIndex];
                
                if (GCModeBtn.Checked && mp_Btn.Checked)
                {
                    GrabCut_Action(mp_Btn.Tag.ToString());
                }

            }
        }
        private void GCCmd_Executed(object sender, EventArgs e)
        {
            CheckBox mp_Btn = (CheckBox)sender;
            GrabCut_Action(mp_Btn.Tag.ToString());
        }

        // 畫筆控制
        private void PaintCmd_Executed(object sender, EventArgs e)
        {
            CheckBox mp_Btn = (CheckBox)sender;
            Painter_Action(mp_Btn.Tag.ToString());
        }

        // 執行處理
        private unsafe void ExecBtn_Click(object sender, EventArgs e)
        {

            string mp_Title = null;
            string mp_Filter = null;
            HKCAppIOProp mp_IOProp;
            int mp_OType;          
            // The loop runs once and serves as a block that can be left early. An absent item
            // exits at once, and the grid dialog is disposed on every other path.
            while (true)
            {
                HKCAppItem mp_Item = mp_AppItem;
                if (mp_Item == null)
                {
                    break;
                }
                // The original size is read as two ints at fixed offsets inside the item's raw
                // data. The quiet zone is added twice on each axis, so a 100×100 size with a 4×4
                // QZSize becomes 108×108.
                HKCQRCData* mp_QData = (HKCQRCData*)((byte*)mp_Item.Data + 0x01C0);
                HKCQRCParam mp_QParam = mp_Item.Param.QRCode;
                mp_IOProp = (HKCAppIOProp)mp_AppIOMgr.Prop;
                mp_IOProp.Org_Size = new Size(*(int*)((byte*)mp_QData + 0x006C), *(int*)((byte*)mp_QData + 0x0068));
                mp_IOProp.Size_With_QZ = new Size(mp_IOProp.Org_Size.Width + (mp_QParam.QZSize.Width*2), mp_IOProp.Org_Size.Height + (mp_QParam.QZSize.Height*2));
                
                FormGrid mp_DlgGrid = new FormGrid();
                mp_DlgGrid.StartPosition = FormStartPosition.CenterParent;
                mp_DlgGrid.Initialize("IO Options",mp_IOProp,new Size(333,400),true);
                if (mp_DlgGrid.ShowDialog() == DialogResult.OK)
                {
                    mp_OType = ((int*)mp_AppItem.Item.Media)[1];
                    // Output falls back to a single image when the media type is NULL or the user
                    // asks for the current frame only. A movie is saved as video, or as an image
                    // sequence with image extensions when Save_As_Images is set.
                    if (mp_OType == (int)HKCAppItem.TYPE.NULL || mp_IOProp.Save_Current_Frame == true)
                    {
                        mp_Title = "Save result as image";
                        mp_Filter = mp_AppIOMgr.Image_Exts;
                        mp_OType = (int)HKCAppItem.TYPE.NULL; 
                    }
                    else if (mp_OType == (int)HKCAppItem.TYPE.MOVIE)
                    {
                        mp_Title = "Save result as video";
                        mp_Filter = (mp_IOProp.Save_As_Images == true) ? mp_AppIOMgr.Image_Exts : mp_AppIOMgr.Video_Exts;
                        mp_OType = (int)HKCAppItem.TYPE.MOVIE;
                    }
                    SaveFileDialog.Title = mp_Title;
                    SaveFileDialog.Filter = mp_Filter;
                    SaveFileDialog.FilterIndex = 1;
                    SaveFileDialog.FileName = "";
                    if (SaveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // The chosen path is stored on the shared IO property before the run
                        // starts, so the algorithm reads its target from mp_AppIOMgr.Prop.
                        mp_IOProp.File = SaveFileDialog.FileName;
                        Algorithm_Execute("HQRC",mp_OType);   
                    }                    
                }
                mp_DlgGrid.Dispose();
                break;
            }
        }
        
        private void QRCBtn_Click(object sender, EventArgs e)
        {
            raise_DialogEvent(new HKCDialogArgs(HKEDlgArg.QRC_STATE));
            // The form is hidden, not closed, so it can be shown again. The owner reacts to the
            // raised event.
            this.Hide();
        }
        private void RestartBtn_Click(object sender, EventArgs e)
        {
            // Like the QR code button, this hides the form and leaves the next step to the
            // DialogEvent subscriber, which receives INPUT_STATE instead.
            raise_DialogEvent(new HKCDialogArgs(HKEDlgArg.INPUT_STATE));
            this.Hide();
        }

        #region -- Background Worker --

        private void EditorBgWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            mp_DlgPrgrs.Update(e.ProgressPercentage);
        } // 即時檢查
        private void EditorBgWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {

            // The tool groups and the canvas are enabled again whether the run succeeded or
            // failed.
            mp_DlgPrgrs.Close();
            BasicTools.Enabled = true;
            PntrTools.Enabled = true;
            GCTools.Enabled = true;
            GLPanel.Enabled = true;
            // A run that threw reports its error instead of success.
            MessageBox.Show(e.Error == null ? "DONE!" : "HQRC: Failed! " + e.Error.Message);
        } // 運算結束
        #endregion
    }
}
