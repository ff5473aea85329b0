/*
 * Drives the picture editor's crop, paint and grab-cut tools as a user would. Each test shows the
 * editor on a test picture and toggles a mode button. It then sends drags straight to the panel's
 * private mouse handlers and checks the results in the item's native data. The checks cover the
 * region of interest and pixels of a chosen image. Turning on one mode is expected to turn the
 * previous one off.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TelriTix;
using Xunit;

namespace AppFrame.Tests
{
    /// <summary>The editing tools driven as a user does: mode buttons, then drags on the panel (40 x 30 picture).</summary>
    public class ToolTests
    {
        static FormEdit OpenEditor(Form1 main)
        {
            FilterTests.ShowEditor(main, EditorTests.MakePicture(), "tools");
            StartTests.Field<DalviRia.DalviRiaControl>(main.DialogEdit, "GLPanel").Refresh();
            return main.DialogEdit;
        }

        /// <summary>Presses at picture pixel a, moves to b, releases there.</summary>
        internal static void Drag(FormEdit edit, MouseButtons button, Point a, Point b)
        {
            DalviRia.DalviRiaControl panel = StartTests.Field<DalviRia.DalviRiaControl>(edit, "GLPanel");
            double zoom = panel.Camera_Property.Zoom;
            // Maps a picture pixel to the centre of its screen square around the panel centre;
            // with zoom 2, pixel (30, 20) lands 21 right and 11 below it.
            Func<Point, MouseEventArgs> at = p => new MouseEventArgs(button, 1, (int)(panel.Width / 2.0 + (p.X + 0.5 - 20) * zoom), (int)(panel.Height / 2.0 + (p.Y + 0.5 - 15) * zoom), 0);
            // Each drag reaches the tool as exactly one down, one move and one up at the end
            // point.
            DialogTests.Invoke(edit, "GLPanel_MouseDown", panel, at(a));
            DialogTests.Invoke(edit, "GLPanel_MouseMove", panel, at(b));
            DialogTests.Invoke(edit, "GLPanel_MouseUp", panel, at(b));
        }

        static unsafe byte* Pixel(FormEdit edit, int mat, int x, int y)
        {
            byte* m = (byte*)edit.AppItem.Data + sizeof(cv.Mat) * mat;
            // The int at offset 16 is taken as the base address, plus y times the int at offset 48
            // and x times the int at offset 52. If those were 160 and 4, pixel (10, 15) would sit
            // 2440 bytes in.
            return (byte*)*(int*)(m + 16) + y * *(int*)(m + 48) + x * *(int*)(m + 52);
        }

        static bool Shown(FormEdit edit, string canvas)
        {
            return ((HKCIRndrProp)((HKCImageProp)edit.AppItem.Find(canvas).Prop).Render).Visible;
        }

        static void Click(FormEdit edit, string button, Action<string> action)
        {
            CheckBox box = StartTests.Field<CheckBox>(edit, button);
            // The box is flipped as a click would, then its Tag is passed to the action method,
            // which picks the tool.
            box.Checked = !box.Checked;
            action(box.Tag.ToString());
        }

        [Fact]
        public unsafe void Crop_RightDragResizesAndLeftDragMovesTheRoi()
        {
            using (Form1 main = new Form1())
            {
                FormEdit edit = OpenEditor(main);
                Click(edit, "CropModeBtn", edit.Cropper_Action);
                // The four ints at byte 948 start as 0, 0, 40, 30, the whole picture, and behave
                // as origin and size.
                int* roi = (int*)((byte*)edit.AppItem.Data + 948);
                Assert.Equal(new[] { 0, 0, 40, 30 }, new[] { roi[0], roi[1], roi[2], roi[3] });
                // The right drag changes the size by (-10, -5) to 30 x 25. The left drags move the
                // origin by (5, 2), then by (-10, -10), which is expected to stop at (0, 0) rather
                // than (-5, -8).
                Drag(edit, MouseButtons.Right, new Point(30, 20), new Point(20, 15));
                Drag(edit, MouseButtons.Left, new Point(10, 10), new Point(15, 12));
                Drag(edit, MouseButtons.Left, new Point(10, 10), new Point(0, 0));
                Assert.Equal(new[] { 0, 0, 30, 25 }, new[] { roi[0], roi[1], roi[2], roi[3] });
                Drag(edit, MouseButtons.Left, new Point(10, 10), new Point(15, 12));
                Assert.Equal(new[] { 5, 2, 30, 25 }, new[] { roi[0], roi[1], roi[2], roi[3] });
                Assert.True(Shown(edit, AppGlobal.g_CropCanvas));
                main.Close();
            }
        }

        [Fact]
        public unsafe void Painter_BrushPaintsRedOnThePainterCanvas_CleanClearsIt_AndCropModeIsLeft()
        {
            using (Form1 main = new Form1())
            {
                FormEdit edit = OpenEditor(main);
                Click(edit, "CropModeBtn", edit.Cropper_Action);
                Click(edit, "PaintModeBtn", edit.Painter_Action);
                Assert.False(StartTests.Field<CheckBox>(edit, "CropModeBtn").Checked);
                Assert.False(Shown(edit, AppGlobal.g_CropCanvas));
                // The stroke along row 15 covers (10, 15) but not (30, 15).
                Drag(edit, MouseButtons.Left, new Point(5, 15), new Point(15, 15));
                Assert.Equal(new byte[] { 0, 0, 255, 255 }, new[] { Pixel(edit, 1, 10, 15)[0], Pixel(edit, 1, 10, 15)[1], Pixel(edit, 1, 10, 15)[2], Pixel(edit, 1, 10, 15)[3] });
                Assert.Equal(0, Pixel(edit, 1, 30, 15)[3]);
                edit.Painter_Action("CLEAN");
                Assert.Equal(0, Pixel(edit, 1, 10, 15)[3]);
                main.Close();
            }
        }

        [Fact]
        public unsafe void GrabCut_StrokesCutAndAddMaskTheRedHalf_AndPaintModeIsLeft()
        {
            using (Form1 main = new Form1())
            {
                FormEdit edit = OpenEditor(main);
                Click(edit, "PaintModeBtn", edit.Painter_Action);
                Click(edit, "GCModeBtn", edit.GrabCut_Action);
                Assert.False(StartTests.Field<CheckBox>(edit, "PaintModeBtn").Checked);
                Assert.False(Shown(edit, AppGlobal.g_PntrCanvas));
                Drag(edit, MouseButtons.Left, new Point(5, 15), new Point(15, 15));
                CheckBox brush = StartTests.Field<CheckBox>(edit, "GCBrushBtn");
                // A right press switches the brush Tag to the background stroke for the next drag.
                DialogTests.Invoke(edit, "GCBrushBtn_MouseDown", brush, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
                Assert.Equal("STROKE_BGD", brush.Tag);
                Drag(edit, MouseButtons.Left, new Point(25, 15), new Point(35, 15));
                edit.GrabCut_Action("CUT");
                edit.GrabCut_Action("ADD");
                // After CUT then ADD, mat 2 is expected to hold 255 at two points in the left half
                // and 0 at two points in the right half.
                Assert.Equal(new byte[] { 255, 255, 0, 0 }, new[] { Pixel(edit, 2, 2, 2)[0], Pixel(edit, 2, 17, 28)[0], Pixel(edit, 2, 22, 2)[0], Pixel(edit, 2, 37, 28)[0] });
                main.Close();
            }
        }
    }
}
