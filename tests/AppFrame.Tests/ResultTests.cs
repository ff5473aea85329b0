/*
 * Runs the editor's result generation to files and inspects what comes out. Each test opens the
 * editor through FilterTests.OpenEditor. Generate then sets the output file and options on the IO
 * manager's properties, supplies a fresh progress dialog and runs the DoWork handler of the
 * background worker on the test thread. The checks decode the written code with ZBar, compare
 * module centres with the QR code kept in the item's data, compare output bytes before and after a
 * parameter change, or reload a written video.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AppFrame;
using Xunit;

namespace AppFrame.Tests
{
    public class ResultTests
    {
        /// <summary>Runs the "Generate result!" worker of the open editor into file, as the save dialog would.</summary>
        private static HKCAppIOProp Generate(Form1 main, string file, HKCAppItem.TYPE type, Action<HKCAppIOProp> options)
        {
            // The cast object is the IO manager's own Prop, so File and the options set on it here
            // are what the generation step finds.
            HKCAppIOProp io = (HKCAppIOProp)main.IOManager.Prop;
            io.File = file;
            options(io);
            FormEdit edit = main.DialogEdit;
            // DoWork is invoked directly with the item type as its argument, so generation has
            // finished by the time Generate returns; a new FormProgress is placed in mp_DlgPrgrs
            // beforehand.
            edit.GetType().GetField("mp_DlgPrgrs", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(edit, new FormProgress());
            DialogTests.Invoke(edit, "EditorBgWorker_DoWork", edit, new DoWorkEventArgs((int)type));
            return io;
        }

        [Fact]
        public void Picture_GivesACodeThatDecodesToTheText_AndFollowsTheGreyLevels()
        {
            // A 120 x 120 picture, grey 60 on the left half and 210 on the right, so the code's
            // left half should come out darker than its right.
            string picture = Path.Combine(Path.GetTempPath(), "result-" + Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap bitmap = new Bitmap(120, 120))
            {
                for (int y = 0; y < 120; y++)
                    for (int x = 0; x < 120; x++)
                        bitmap.SetPixel(x, y, x < 60 ? Color.FromArgb(60, 60, 60) : Color.FromArgb(210, 210, 210));
                bitmap.Save(picture, System.Drawing.Imaging.ImageFormat.Png);
            }
            string output = picture + ".result.png";
            using (Form1 main = FilterTests.OpenEditor(picture, "https://example.org/halftone"))
            {
                main.AppItem.Param.ZBar.Enabled = true;
                main.AppItem.Param.ZBar.LOOPTIMES = 5;
                // With a quiet zone and scale 4 each module is 4 x 4 pixels, so the width is (n +
                // 2 * border) * 4. The ZBar check runs five loops, and its estimated reliability
                // must then exceed 0.5.
                Generate(main, output, HKCAppItem.TYPE.NULL, io => { io.Add_Quiet_Zone = true; io.Scale = 4; });
                Assert.Equal("https://example.org/halftone", DialogTests.ZBar(output));
                Assert.True(main.AppItem.Param.ZBar.estimatedReliability > 0.5f);
                int n = main.AppItem.Param.QRCode.ImgSize.Width, border = main.AppItem.Param.QRCode.QZSize.Width;
                using (Bitmap result = new Bitmap(output))
                {
                    Assert.Equal((n + 2 * border) * 4, result.Width);
                    // Over the code's rows, the left sum covers the first n * 2 pixel columns
                    // after the border and the right sum the next n * 2, the two halves of the
                    // code at scale 4. The brighter right half must exceed the left by at least
                    // half again.
                    double left = 0, right = 0;
                    for (int y = border * 4; y < (border + n) * 4; y++)
                        for (int x = 0; x < n * 2; x++)
                        {
                            left += result.GetPixel(border * 4 + x, y).R;
                            right += result.GetPixel(border * 4 + n * 2 + x, y).R;
                        }
                    Assert.True(right > left * 1.5);
                    Assert.Equal(0, WrongCentres(main.AppItem, result, border));
                }
                // A code word a block may follow the picture (MaxECNum) and the code still decodes.
                main.AppItem.Param.Optimize.MaxECNum = 1;
                // Generate resets no option that an earlier run set.
                Generate(main, output, HKCAppItem.TYPE.NULL, io => { });
                Assert.Equal("https://example.org/halftone", DialogTests.ZBar(output));
                using (Bitmap result = new Bitmap(output))
                    Assert.True(WrongCentres(main.AppItem, result, border) > 0);
                // -1 is half of each block's EC code words.
                main.AppItem.Param.Optimize.MaxECNum = -1;
                Generate(main, output, HKCAppItem.TYPE.NULL, io => { });
                using (Bitmap result = new Bitmap(output))
                    Assert.True(WrongCentres(main.AppItem, result, border) > 0);
                main.Close();
            }
        }

        /// <summary>A 40 x 30 grey ramp with noise.</summary>
        internal static string NoisyPicture()
        {
            string picture = Path.Combine(Path.GetTempPath(), "noisy-" + Guid.NewGuid().ToString("N") + ".png");
            // Seed 1 makes every call draw the same picture. Each grey is x * 5 plus noise of 0 to
            // 79, capped at 255; at x = 39 it spans 195 to 255.
            Random random = new Random(1);
            using (Bitmap bitmap = new Bitmap(40, 30))
            {
                for (int y = 0; y < 30; y++)
                    for (int x = 0; x < 40; x++)
                    {
                        int grey = Math.Min(255, x * 5 + random.Next(80));
                        bitmap.SetPixel(x, y, Color.FromArgb(grey, grey, grey));
                    }
                bitmap.Save(picture, System.Drawing.Imaging.ImageFormat.Png);
            }
            return picture;
        }

        [Fact]
        public void ResultParameters_EachChangeTheCode_FromASettingWhereTheirTermCounts()
        {
            string picture = NoisyPicture();
            using (Form1 main = FilterTests.OpenEditor(picture, "parameters"))
            {
                HKCAppParam param = main.AppItem.Param;
                // code regenerates the result and returns the written bytes; changes requires
                // those bytes to differ once the edit has been made.
                Func<byte[]> code = () => { Generate(main, picture + ".result.png", HKCAppItem.TYPE.NULL, io => { }); return File.ReadAllBytes(picture + ".result.png"); };
                Action<Action> changes = change => { byte[] before = code(); change(); Assert.NotEqual(before, code()); };
                changes(() => param.Optimize.NScale = 1);
                // Each weight is raised before its sigma is changed, so that sigma's term counts
                // in the result.
                param.Optimize.WeightS = 2;
                changes(() => param.Optimize.SigmaS = 2);
                param.Optimize.WeightR = 50;
                changes(() => param.Optimize.SigmaR = 1);
                changes(() => param.Optimize.SigmaM = 0.5);
                changes(() => param.Optimize.NormRel = true);
                // The feature map's edges and the painter's strokes, a faint one too, count with Enhance on.
                byte[] plain = code();
                // FDoG alone leaves the bytes unchanged, and Enhance alone, after FDoG is turned
                // off again, also gives the plain result; the code changes only when both are on.
                param.FetrMap.FDoG.Enabled = true;
                Assert.Equal(plain, code());
                changes(() => StartTests.Field<CheckBox>(main.DialogEdit, "EnhanceCheck").Checked = true);
                param.FetrMap.FDoG.Enabled = false;
                Assert.Equal(plain, code());
                CheckBox paint = StartTests.Field<CheckBox>(main.DialogEdit, "PaintModeBtn");
                paint.Checked = true;
                // Paint mode is entered through the painter action named by the button's Tag. The
                // stroke alpha is lowered to 40, so the left drag along row 15 tests a faint
                // stroke.
                main.DialogEdit.Painter_Action(paint.Tag.ToString());
                ((HKCPntrProp)main.DialogEdit.ToolManager.Find(AppGlobal.g_PntrLabel).Prop).Alpha = 40;
                changes(() => ToolTests.Drag(main.DialogEdit, MouseButtons.Left, new Point(5, 15), new Point(35, 15)));
                main.Close();
            }
        }

        /// <summary>How many module centres of the result (4 pixels a cell) differ from the QR code's modules.</summary>
        private static unsafe int WrongCentres(HKCAppItem item, Bitmap result, int border)
        {
            // The QR code Mat lies 0x1C0 + 96 bytes into the item's data; its row count is at
            // offset 8, its pixel pointer at 16 and its row step at 48.
            byte* code = (byte*)item.Data + 0x1C0 + 96;
            int n = *(int*)(code + 8), cell = item.Param.PDB.PSize, wrong = 0;
            // Sampling starts at cell / 2 and steps by the PDB cell size, so with a PSize of 3 it
            // reads 1, 4, 7 and so on. A sample counts as wrong when the code's zero or non-zero
            // value disagrees with the red channel 2 pixels into the matching 4-pixel block of the
            // result.
            for (int y = cell / 2; y < n; y += cell)
                for (int x = cell / 2; x < n; x += cell)
                    if ((((byte*)*(int*)(code + 16))[y * *(int*)(code + 48) + x] != 0) != (result.GetPixel((border + x) * 4 + 2, (border + y) * 4 + 2).R != 0))
                        wrong++;
            return wrong;
        }

        [Fact]
        public void Movie_WritesAVideoOfItsFrameCount_OrOneImageAFrame()
        {
            string movie = PlayerTests.WriteMovie();
            using (Form1 main = FilterTests.OpenEditor(movie, "movie"))
            {
                // The player starts with the Repeat that its button shows.
                Assert.True(((HKCMPlyrProp)main.DialogEdit.ToolManager.Find(AppGlobal.g_MPlyrLabel).Prop).Repeat);
                string video = movie + ".result.avi";
                // Without Save_As_Images one video is written, and reading it back must give 4
                // frames at 10 fps, like the source movie.
                Generate(main, video, HKCAppItem.TYPE.MOVIE, io => { io.Save_As_Images = false; });
                using (HKCAppItem check = new HKCAppItem())
                using (DalviRia.DalviRiaControl panel = new DalviRia.DalviRiaControl())
                {
                    Assert.True(main.IOManager.Read(video, check, panel));
                    unsafe
                    {
                        Assert.Equal(4, *(int*)((byte*)check.Item.Media + 96));
                        Assert.Equal(10.0, *(double*)((byte*)check.Item.Media + 88));
                    }
                }

                string images = movie + ".result.png";
                // With Save_As_Images the file name gains a four-digit frame suffix, so frames 0
                // to 3 give files ending _0000.png to _0003.png beside the given path.
                Generate(main, images, HKCAppItem.TYPE.MOVIE, io => { io.Save_As_Images = true; });
                for (int frame = 0; frame < 4; frame++)
                    Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(images), Path.GetFileNameWithoutExtension(images) + "_" + frame.ToString("D4") + ".png")));
                main.Close();
            }
        }
    }
}
