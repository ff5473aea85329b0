using System;
using System.ComponentModel;
using System.IO;
using TelriTix;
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

        /// <summary>
        /// HQRC: makes the halftone QR code of the shown picture (type NULL) or of every frame of
        /// the movie (MOVIE) in the background, with the progress dialog.
        /// </summary>
        private void Algorithm_Execute(string abbrev, int type)
        {
            mp_DlgPrgrs = new FormProgress();
            mp_DlgPrgrs.Show(this);
            BasicTools.Enabled = false;
            PntrTools.Enabled = false;
            GCTools.Enabled = false;
            GLPanel.Enabled = false;
            EditorBgWorker.RunWorkerAsync(type);
        }

        /// <summary>
        /// Each frame's code goes to the IO manager under the label "Result": into the chosen
        /// file, one numbered file a frame with Save_As_Images, or as the next video frame.
        /// </summary>
        private void EditorBgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            HKCAppIOProp io = (HKCAppIOProp)mp_AppIOMgr.Prop;
            HKCMedia* media = mp_AppItem.Find(AppGlobal.g_SrcLabel).Media;
            bool movie = (int)e.Argument == (int)HKCAppItem.TYPE.MOVIE;
            int frames = movie ? *Module1.GetMovieCount(media) : 1;
            int current = movie ? *Module1.GetMovieIndex(media) : 0;
            ProgressBar_Init("Generating the halftone QR code", 1, 1, frames);
            cv.Mat* result = (cv.Mat*)Module1.calloc(1u, 56u);
            HKCComposrDef composer = new HKCComposrDef();
            composer.Options = io;
            if (movie) ((TelriTix.HKCVIOProp)io).FPS = *Module1.GetMovieFPS(media);
            try
            {
                for (int frame = 0; frame < frames; frame++)
                {
                    if (movie)
                    {
                        Module1.ReadMovieFrame(media, frame);
                        Module1.CopyMat(Module1.GetMediaFrame(media), (cv.Mat*)mp_AppItem.Data);
                    }
                    Module1.MakeHalftoneQR(mp_AppItem, EnhanceCheck.Checked, result);
                    mp_AppItem.New(result, "Result", null);
                    composer.Execute(mp_AppItem);
                    string file = io.File;
                    if (movie && io.Save_As_Images)
                    {
                        file = Path.Combine(Path.GetDirectoryName(file), Path.GetFileNameWithoutExtension(file) + "_" + frame.ToString("D4") + Path.GetExtension(file));
                    }
                    mp_AppIOMgr.Save(file, "Result", mp_AppItem);
                    mp_AppItem.Delete("Result");
                    ProgressBar_Update("Frame " + (frame + 1) + " of " + frames, 1);
                    EditorBgWorker.ReportProgress((frame + 1) * 100 / frames);
                }
                mp_AppIOMgr.Save(io.File, null, mp_AppItem);
            }
            finally
            {
                Module1.ReleaseMat(result);
                Module1.free(result);
                if (movie)
                {
                    Module1.ReadMovieFrame(media, current);
                    Module1.CopyMat(Module1.GetMediaFrame(media), (cv.Mat*)mp_AppItem.Data);
                }
            }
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
