using System;
using System.ComponentModel;
using System.Windows.Forms;
using DalviRia;

namespace AppFrame
{
    public unsafe partial class FormEdit
    {
        /// <summary>Reads the file through the IO manager into the app item under the source label.</summary>
        private void AppItem_Init(string file)
        {
            if (mp_AppItem == null || mp_AppIOMgr == null || file == null)
            {
                return;
            }
            if (mp_AppIOMgr.Read(file, mp_AppItem, GLPanel))
            {
                Module1.CopyMat(Module1.GetMediaFrame(mp_AppItem.Item.Media), (cv.Mat*)mp_AppItem.Data);
                // A movie starts at its first frame at its own rate; START filters and shows it.
                MPlayer_Action("START");
                SpeedTrack_ValueChanged(SpeedTrack, EventArgs.Empty);
                GLPanel_Focus();
            }
        }

        /// <summary>Centres the camera on the shown picture and fits it in the panel.</summary>
        private void GLPanel_Focus()
        {
            HKCMediaItem item = (mp_AppItem != null) ? mp_AppItem.Item : null;
            if (item == null || item.Media == null)
            {
                GLPanel.Look_At(0, 0, 0, 0);
                return;
            }
            cv.Mat* frame = Module1.GetMediaFrame(item.Media);
            GLPanel.Look_At(0, 0, *(int*)((byte*)frame + 12), *(int*)((byte*)frame + 8));
        }

        /// <summary>
        /// CONTRAST and USM switch their filter; every call filters the original frame (the first
        /// Mat of the app data) into the shown one by HKCAppParam.Filter and shows it.
        /// </summary>
        private void Filter_Action(string actn)
        {
            if (mp_AppItem == null)
            {
                return;
            }
            HKCFiltrParam filter = mp_AppItem.Param.Filter;
            if (actn == CntrstBtn.Tag.ToString())
            {
                filter.Contrast.Enabled = CntrstBtn.Checked;
            }
            else if (actn == USMBtn.Tag.ToString())
            {
                filter.USM.Enabled = USMBtn.Checked;
            }
            HKCMediaItem item = mp_AppItem.Find(AppGlobal.g_SrcLabel);
            if (item == null || item.Media == null)
            {
                return;
            }
            Module1.FilterImage((cv.Mat*)mp_AppItem.Data, Module1.GetMediaFrame(item.Media), filter);
            item.Update(1);
        }

        private void Algorithm_Execute(string abbrev, int type)
        {
            throw new NotImplementedException("FormEdit::Algorithm_Execute()");
        }

        private void EditorBgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            throw new NotImplementedException("FormEdit::EditorBgWorker_DoWork()");
        }

        // The panel's events go to the current tool state's table: key down, key up, mouse
        // down, move, up and wheel.
        private void GLPanel_KeyDown(object sender, KeyEventArgs e)
        {
            Module1.CallToolState(mp_AppState, 0, this, GLPanel, e);
        }

        private void GLPanel_KeyUp(object sender, KeyEventArgs e)
        {
            Module1.CallToolState(mp_AppState, 1, this, GLPanel, e);
        }

        private void GLPanel_MouseDown(object sender, MouseEventArgs e)
        {
            Module1.CallToolState(mp_AppState, 2, this, GLPanel, e);
        }

        private void GLPanel_MouseMove(object sender, MouseEventArgs e)
        {
            Module1.CallToolState(mp_AppState, 3, this, GLPanel, e);
        }

        private void GLPanel_MouseUp(object sender, MouseEventArgs e)
        {
            Module1.CallToolState(mp_AppState, 4, this, GLPanel, e);
        }

        private void GLPanel_MouseWheel(object sender, MouseEventArgs e)
        {
            Module1.CallToolState(mp_AppState, 5, this, GLPanel, e);
        }
    }
}
