using System;
using System.Windows.Forms;
using AppFrame;

/// <summary>
/// Native glue of the editing tools: mouse positions unprojected into the picture, the canvases
/// (picture items over a Mat of the picture's size), and the GrabCut object.
/// What the result generation reads, all in the app data (HKCAppItem.Data):
/// the ROI, an IntRect at 948 (x, y, width, height in pixels, row 0 at the top; width 0 is the
/// whole picture); the painter strokes, Mat 1 at 56 (BGRA of the picture's size, alpha above 0
/// where painted, shared with the "Painter" canvas); the applied GrabCut mask, Mat 2 at 112
/// (8-bit, 255 where a cut kept the picture, 0 where it cut it away; empty before the first ADD).
/// The GrabCut object (256 bytes): the grabCut label mask at 24 (GetGrabCutMat), the stroke kinds
/// at 80 (GetGrabCutStrokes: 0 none or STROKE_*), the background and foreground models at 136 and
/// 192, 1 at 248 once a cut was made (GetGrabCutDone), the iteration count at 252
/// (GetGrabCutIterations).
/// </summary>
internal partial class Module1
{
    internal const int CV_8UC1 = 0, CV_8UC4 = 24;

    /// <summary>Stroke kinds in the GrabCut object's stroke Mat, and the colour of each (kind - 1).</summary>
    internal const int STROKE_FGD = 1, STROKE_BGD = 2, STROKE_MSKB = 3, STROKE_MSKW = 4;
    internal static readonly System.Drawing.Color[] StrokeColors = { System.Drawing.Color.Red, System.Drawing.Color.Blue, System.Drawing.Color.Black, System.Drawing.Color.White };

    /// <summary>The projector: a table word at 0, the viewport at 4, the projection at 24, the modelview at 152.</summary>
    internal static unsafe HKUtils.HKCOGLProjector* InitProjector(HKUtils.HKCOGLProjector* a)
    {
        for (int offset = 0; offset < 280; offset += 4)
        {
            *(int*)((byte*)a + offset) = 0;
        }
        return a;
    }

    /// <summary>
    /// The panel position (x, y from the top left) on the picture's plane z = 0, in the panel's
    /// units (picture centred on the origin, y up), through the matrices of the last paint.
    /// </summary>
    internal static unsafe bool UnprojectMouse(DalviRia.DalviRiaControl panel, int x, int y, cv.DoublePoint* world)
    {
        if (!panel.Make_Current())
        {
            return false;
        }
        HKUtils.HKCOGLProjector* projector = Module1.GetProjectorSingleton();
        double* ray = stackalloc double[6];
        double winY = Module1.GetViewport(projector)[3] - y - 0.5;
        Module1.UnprojectPoint(projector, x + 0.5, winY, 0.0, ray);
        Module1.UnprojectPoint(projector, x + 0.5, winY, 1.0, ray + 3);
        double dz = ray[5] - ray[2];
        double t = dz != 0.0 ? -ray[2] / dz : 0.0;
        *(double*)world = ray[0] + t * (ray[3] - ray[0]);
        *(double*)((byte*)world + 8) = ray[1] + t * (ray[4] - ray[1]);
        return true;
    }

    /// <summary>A panel point as a pixel of the frame (x the column, y the row), clamped to the frame.</summary>
    internal static unsafe cv.DoublePoint* WorldToImage(cv.Mat* frame, cv.DoublePoint* world, cv.DoublePoint* image)
    {
        int* rect = stackalloc int[4];
        rect[2] = *(int*)((byte*)frame + 12);
        rect[3] = *(int*)((byte*)frame + 8);
        double* point = stackalloc double[2];
        point[0] = *(double*)world + rect[2] * 0.5;
        point[1] = *(double*)((byte*)world + 8) + rect[3] * 0.5;
        return Module1.ClampPointToRect(image, (cv.DoublePoint*)point, (cv.IntRect*)rect);
    }

    /// <summary>The mouse position as a whole pixel of the picture; false without a picture or GL context.</summary>
    internal static unsafe bool GetImagePoint(DalviRia.DalviRiaControl panel, MouseEventArgs e, HKCAppItem item, cv.IntOffset* result)
    {
        HKCMediaItem source = item != null ? item.Find(AppGlobal.g_SrcLabel) : null;
        double* point = stackalloc double[4];
        if (source == null || source.Media == null || !Module1.UnprojectMouse(panel, e.X, e.Y, (cv.DoublePoint*)point))
        {
            return false;
        }
        Module1.WorldToImage(Module1.GetMediaFrame(source.Media), (cv.DoublePoint*)point, (cv.DoublePoint*)(point + 2));
        result->x = (int)Math.Floor(point[2]);
        result->y = (int)Math.Floor(point[3]);
        return true;
    }

    internal static unsafe void CreateMat(cv.Mat* m, int rows, int cols, int type)
    {
        int* sizes = stackalloc int[2];
        sizes[0] = rows;
        sizes[1] = cols;
        Module1.CreateMat(m, 2, sizes, type);
    }

    /// <summary>Sets every element to the first element-size bytes of (b0, b1, b2, b3).</summary>
    internal static unsafe void FillMat(cv.Mat* m, byte b0, byte b1, byte b2, byte b3)
    {
        byte* pattern = stackalloc byte[4] { b0, b1, b2, b3 };
        int rows = *(int*)((byte*)m + 8);
        int rowBytes = *(int*)((byte*)m + 12) * *(int*)((byte*)m + 52);
        int step = *(int*)((byte*)m + 48);
        byte* data = (byte*)*(int*)((byte*)m + 16);
        for (int y = 0; y < rows; y++)
            for (int x = 0; x < rowBytes; x++)
                data[y * step + x] = pattern[x % *(int*)((byte*)m + 52)];
    }

    /// <summary>
    /// The canvas under the label, made (again) as a clear BGRA picture item of the source's size
    /// when it is missing, of another size or not over <paramref name="shared"/>; over that Mat
    /// when given (the item then shares its pixels), else over a Mat of its own. It blends over the picture and shows
    /// when <paramref name="visible"/>. Null without a source picture.
    /// </summary>
    internal static unsafe HKCMediaItem ShowCanvas(HKCAppItem item, string label, cv.Mat* shared, bool visible)
    {
        HKCMediaItem source = item != null ? item.Find(AppGlobal.g_SrcLabel) : null;
        if (source == null || source.Media == null)
        {
            return null;
        }
        cv.Mat* frame = Module1.GetMediaFrame(source.Media);
        HKCMediaItem canvas = item.Find(label);
        cv.Mat* pixels = canvas != null ? Module1.GetMediaFrame(canvas.Media) : null;
        if (pixels == null || *(long*)((byte*)pixels + 8) != *(long*)((byte*)frame + 8) || (shared != null && *(int*)((byte*)shared + 16) != *(int*)((byte*)pixels + 16)))
        {
            if (canvas != null)
            {
                item.Delete(label);
            }
            cv.Mat* mat = shared != null ? shared : (cv.Mat*)Module1.calloc(1u, 56u);
            Module1.CreateMat(mat, *(int*)((byte*)frame + 8), *(int*)((byte*)frame + 12), CV_8UC4);
            Module1.FillMat(mat, 0, 0, 0, 0);
            canvas = item.New(mat, label, source.glContext);
            if (shared == null)
            {
                Module1.ReleaseMat(mat);
                Module1.free(mat);
            }
            ((TelriTix.HKCIRndrProp)((TelriTix.HKCImageProp)canvas.Prop).Render).Blend = true;
        }
        ((TelriTix.HKCIRndrProp)((TelriTix.HKCImageProp)canvas.Prop).Render).Visible = visible;
        if (canvas.glContext != null)
        {
            canvas.glContext.Invalidate();
        }
        return canvas;
    }

    /// <summary>Hides the canvas under the label, if there is one.</summary>
    internal static void HideCanvas(HKCAppItem item, string label)
    {
        HKCMediaItem canvas = item != null ? item.Find(label) : null;
        if (canvas != null && canvas.Prop != null)
        {
            ((TelriTix.HKCIRndrProp)((TelriTix.HKCImageProp)canvas.Prop).Render).Visible = false;
            canvas.glContext.Invalidate();
        }
    }

    /// <summary>
    /// The ROI canvas: the picture shaded outside the ROI and the ROI outlined in yellow.
    /// </summary>
    internal static unsafe void DrawRoi(cv.Mat* canvas, cv.IntRect* roi)
    {
        Module1.FillMat(canvas, 0, 0, 0, 96);
        double* color = stackalloc double[4];
        Module1.rectangle(canvas, roi, (cv.Scalar*)color, -1, 8, 0);
        color[1] = color[2] = color[3] = 255.0;
        Module1.rectangle(canvas, roi, (cv.Scalar*)color, 2, 8, 0);
    }

    /// <summary>A new GrabCut object for a picture of rows x cols: no strokes, no cut, 3 iterations.</summary>
    internal static unsafe HKCV.HKCGrabCut* NewGrabCut(int rows, int cols)
    {
        HKCV.HKCGrabCut* gc = (HKCV.HKCGrabCut*)Module1.calloc(1u, 256u);
        Module1.CreateMat(Module1.GetGrabCutMat(gc), rows, cols, CV_8UC1);
        Module1.CreateMat(Module1.GetGrabCutStrokes(gc), rows, cols, CV_8UC1);
        Module1.ResetGrabCut(gc);
        *Module1.GetGrabCutIterations(gc) = 3;
        return gc;
    }

    internal static unsafe void ResetGrabCut(HKCV.HKCGrabCut* gc)
    {
        Module1.FillMat(Module1.GetGrabCutMat(gc), 0, 0, 0, 0);
        Module1.FillMat(Module1.GetGrabCutStrokes(gc), 0, 0, 0, 0);
        *Module1.GetGrabCutDone(gc) = 0;
    }

    internal static unsafe void DeleteGrabCut(HKCV.HKCGrabCut* gc)
    {
        for (int offset = 24; offset < 248; offset += 56)
        {
            Module1.ReleaseMat((cv.Mat*)((byte*)gc + offset));
        }
        Module1.free(gc);
    }

    /// <summary>
    /// Whether the pixel at index i stays: MSKW strokes keep, MSKB strokes cut, else the last
    /// cut's label (everything stays before a cut).
    /// </summary>
    private static unsafe bool GrabCutKeeps(HKCV.HKCGrabCut* gc, byte* kinds, byte* labels, int i)
    {
        return kinds[i] == STROKE_MSKW || (kinds[i] != STROKE_MSKB && (*Module1.GetGrabCutDone(gc) == 0 || (labels[i] & 1) != 0));
    }

    /// <summary>
    /// The GrabCut canvas: each stroke in its kind's colour with the given alpha, what the cut takes
    /// away shaded.
    /// </summary>
    internal static unsafe void DrawGrabCut(HKCV.HKCGrabCut* gc, cv.Mat* canvas, byte alpha)
    {
        byte* kinds = (byte*)*(int*)((byte*)Module1.GetGrabCutStrokes(gc) + 16);
        byte* labels = (byte*)*(int*)((byte*)Module1.GetGrabCutMat(gc) + 16);
        uint* pixels = (uint*)*(int*)((byte*)canvas + 16);
        int count = *(int*)((byte*)canvas + 8) * *(int*)((byte*)canvas + 12);
        for (int i = 0; i < count; i++)
        {
            if (kinds[i] != 0)
                pixels[i] = ((uint)StrokeColors[kinds[i] - 1].ToArgb() & 0xFFFFFFu) | ((uint)alpha << 24);
            else
                pixels[i] = GrabCutKeeps(gc, kinds, labels, i) ? 0u : 0x80000000u;
        }
    }

    /// <summary>
    /// CUT: FGD and BGD strokes become sure labels, the rest probable ones (before the first cut
    /// probable background when there is a FGD stroke, else probable foreground; after it the last
    /// cut's side), then cv::grabCut on the picture. False when one side has no sample.
    /// </summary>
    internal static unsafe bool CutGrabCut(HKCV.HKCGrabCut* gc, cv.Mat* image)
    {
        cv.Mat* mask = Module1.GetGrabCutMat(gc);
        byte* kinds = (byte*)*(int*)((byte*)Module1.GetGrabCutStrokes(gc) + 16);
        byte* labels = (byte*)*(int*)((byte*)mask + 16);
        int count = *(int*)((byte*)mask + 8) * *(int*)((byte*)mask + 12);
        bool cut = *Module1.GetGrabCutDone(gc) != 0;
        byte unmarked = 3;
        for (int i = 0; i < count; i++)
        {
            if (kinds[i] == STROKE_FGD)
                unmarked = 2;
        }
        int foreground = 0;
        for (int i = 0; i < count; i++)
        {
            labels[i] = kinds[i] == STROKE_FGD ? (byte)1 : kinds[i] == STROKE_BGD ? (byte)0 : !cut ? unmarked : (byte)(2 | (labels[i] & 1));
            foreground += labels[i] & 1;
        }
        if (foreground == 0 || foreground == count)
        {
            return false;
        }
        cv._InputArray* input = (cv._InputArray*)Module1.calloc(4u, 16u);
        cv._OutputArray* arrays = (cv._OutputArray*)((byte*)input + 16);
        cv.IntRect* rect = (cv.IntRect*)Module1.calloc(1u, 16u);
        try
        {
            Module1.ConstructInputArray(input, image);
            Module1.ConstructInputOutputArray(arrays, mask);
            Module1.ConstructInputOutputArray((cv._OutputArray*)((byte*)arrays + 16), (cv.Mat*)((byte*)gc + 136));
            Module1.ConstructInputOutputArray((cv._OutputArray*)((byte*)arrays + 32), (cv.Mat*)((byte*)gc + 192));
            Module1.grabCut(input, arrays, rect, (cv._OutputArray*)((byte*)arrays + 16), (cv._OutputArray*)((byte*)arrays + 32), *Module1.GetGrabCutIterations(gc), 1);
        }
        finally
        {
            Module1.free(input);
            Module1.free(rect);
        }
        *Module1.GetGrabCutDone(gc) = 1;
        return true;
    }

    /// <summary>ADD: what the cut keeps is added (255) to the picture's mask, made empty (0) first if needed.</summary>
    internal static unsafe void AddGrabCut(HKCV.HKCGrabCut* gc, cv.Mat* mask)
    {
        cv.Mat* kindMat = Module1.GetGrabCutStrokes(gc);
        if (*(long*)((byte*)mask + 8) != *(long*)((byte*)kindMat + 8))
        {
            Module1.CreateMat(mask, *(int*)((byte*)kindMat + 8), *(int*)((byte*)kindMat + 12), CV_8UC1);
            Module1.FillMat(mask, 0, 0, 0, 0);
        }
        byte* kinds = (byte*)*(int*)((byte*)kindMat + 16);
        byte* labels = (byte*)*(int*)((byte*)Module1.GetGrabCutMat(gc) + 16);
        byte* applied = (byte*)*(int*)((byte*)mask + 16);
        int count = *(int*)((byte*)mask + 8) * *(int*)((byte*)mask + 12);
        for (int i = 0; i < count; i++)
        {
            if (GrabCutKeeps(gc, kinds, labels, i))
                applied[i] = 255;
        }
    }

    /// <summary>
    /// Moves the painter's cursor to the mouse, painting from the last position while the state's
    /// drag flag at 20 is set (a dot where a press starts).
    /// </summary>
    internal static unsafe void TrackPainter(HKCToolState* state, object sender, DalviRia.DalviRiaControl panel, MouseEventArgs e, string label, bool press)
    {
        FormEdit form = (FormEdit)sender;
        HKCPainter painter = form.ToolManager != null ? form.ToolManager.Find(label) as HKCPainter : null;
        double* point = stackalloc double[2];
        if (painter == null || !Module1.UnprojectMouse(panel, e.X, e.Y, (cv.DoublePoint*)point))
        {
            return;
        }
        if (*(int*)((byte*)state + 20) != 0)
        {
            painter.Paint(form.AppItem, press ? (cv.DoublePoint*)point : painter.Cursor, (cv.DoublePoint*)point);
        }
        painter.Cursor = (cv.DoublePoint*)point;
        panel.Invalidate();
    }

    /// <summary>The stroke between two panel points, turned into pixels of the Mat.</summary>
    internal static unsafe void PaintStroke(HKCStroke stroke, cv.Mat* m, cv.DoublePoint* from, cv.DoublePoint* to, cv.Scalar* color, int thickness)
    {
        double* points = stackalloc double[4];
        Module1.WorldToImage(m, from, (cv.DoublePoint*)points);
        Module1.WorldToImage(m, to, (cv.DoublePoint*)(points + 2));
        stroke.Paint(m, (cv.DoublePoint*)points, (cv.DoublePoint*)(points + 2), color, thickness);
    }

    /// <summary>cv::line between two pixels of the Mat (8-connected, round ends).</summary>
    internal static unsafe void DrawLine(cv.Mat* m, cv.DoublePoint* from, cv.DoublePoint* to, cv.Scalar* color, int thickness)
    {
        int* points = stackalloc int[4];
        points[0] = (int)*(double*)from;
        points[1] = (int)*(double*)((byte*)from + 8);
        points[2] = (int)*(double*)to;
        points[3] = (int)*(double*)((byte*)to + 8);
        Module1.line(m, (cv.IntOffset*)points, (cv.IntOffset*)(points + 2), color, Math.Max(thickness, 1), 8, 0);
    }
}
