/*
 * The tests drive the application's forms without real input: private event handlers are called
 * through reflection, dropped files are faked with a DataObject, and controls are reached through
 * StartTests.Field. One test checks the input dialog's extension filter and its hand-over to the
 * QR dialog, one generates a code and checks its size, level bits and, through zbarimg, its
 * decoded text, and one checks that a locked version makes generation fail.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AppFrame;
using Xunit;

namespace AppFrame.Tests
{
    public class DialogTests
    {
        internal static void Invoke(object target, string method, params object[] args)
        {
            // Only non-public instance methods are found; a wrong name gives a null method and a
            // NullReferenceException.
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        internal static void DropFile(FormInput input, string path)
        {
            // FileDrop data is a string array of paths, as a real drag supplies.
            DataObject data = new DataObject(DataFormats.FileDrop, new[] { path });
            Invoke(input, "OpenFileBtn_DragDrop", input, new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
        }

        [Fact]
        public void InputDialog_RefusesAnUnsupportedExtension_AndMovesOnWithASupportedOne()
        {
            using (Form1 main = new Form1())
            {
                main.Show();
                // No extension, an unknown one and a partial one are all refused, leaving File
                // null and the QR dialog hidden.
                foreach (string refused in new[] { "/tmp/notes.txt", "/tmp/picture", "/tmp/picture.jp" })
                    DropFile(main.DialogInput, refused);
                Assert.Null(main.DialogInput.File);
                Assert.False(main.DialogQRC.Visible);

                DropFile(main.DialogInput, "/tmp/picture.png");
                Assert.Equal("/tmp/picture.png", main.File);
                Assert.False(main.DialogInput.Visible);
                Assert.True(main.DialogQRC.Visible);
                main.Close();
            }
        }

        /// <summary>Module (x, y) of the code image at PSize cells a module: true when dark.</summary>
        private static unsafe bool Module(byte* pixels, int step, int cell, int x, int y)
        {
            // Samples the centre pixel of the module's cell: with cell 4, module (1, 8) is read at
            // row 34, column 6.
            return pixels[(y * cell + cell / 2) * step + x * cell + cell / 2] == 0;
        }

        [Fact]
        public unsafe void QrDialog_MakesACodeThatDecodesToTheText_AtTheReportedVersionAndLevel()
        {
            using (HKCAppItem item = new HKCAppItem())
            using (FormQRC qrc = new FormQRC())
            {
                qrc.AppItem = item;
                qrc.Show();
                StartTests.Field<TextBox>(qrc, "DataStrText").Text = "Halftone QR code test: 0123456789 abcdefghijklmnopqrstuvwxyz";
                // The text is too long for the first version, so with the lock off the generator
                // must pick a larger one and write it back to this combo.
                StartTests.Field<ComboBox>(qrc, "QRCVerCombo").SelectedIndex = 0;
                StartTests.Field<ComboBox>(qrc, "QRCECLCombo").SelectedIndex = 2;
                StartTests.Field<CheckBox>(qrc, "QRCVerLock").Checked = false;
                Invoke(qrc, "QRCNextBtn_Click", qrc, EventArgs.Empty);

                HKCQRCParam param = item.Param.QRCode;
                Assert.False(qrc.Visible);
                Assert.True(param.Version > 1);
                Assert.Equal(param.Version - 1, StartTests.Field<ComboBox>(qrc, "QRCVerCombo").SelectedIndex);
                // Modules per side for the version: version 3 gives 29, and the image is that many
                // cells of PSize pixels.
                int width = 17 + 4 * param.Version;
                int cell = item.Param.PDB.PSize;
                Assert.Equal(new Size(width, width), param.QRSize);
                Assert.Equal(new Size(width * cell, width * cell), param.ImgSize);

                byte* data = (byte*)item.Data + 0x1C0;
                Assert.Equal(width * cell, *(int*)(data + 0x68));
                Assert.Equal(width * cell, *(int*)(data + 0x6C));
                // Pixel pointer and row step in bytes are read from fixed offsets of that block.
                byte* pixels = (byte*)*(int*)(data + 96 + 16);
                int step = *(int*)(data + 96 + 48);
                // Format bits 14 and 13 (modules (0, 8) and (1, 8)) under the mask 0b10 give the
                // level: 1 L, 0 M, 3 Q, 2 H.
                int levelBits = ((Module(pixels, step, cell, 0, 8) ? 2 : 0) | (Module(pixels, step, cell, 1, 8) ? 1 : 0)) ^ 2;
                // Level index 2 of the dialog must come out as bits 3, that is Q.
                Assert.Equal(3, levelBits);

                string png = Path.Combine(Path.GetTempPath(), "qrc-test.png");
                // Four pixels a module with a four-module white margin on every side as a quiet
                // zone: width 25 gives a 132 pixel square.
                using (Bitmap bitmap = new Bitmap((width + 8) * 4, (width + 8) * 4))
                {
                    for (int y = 0; y < bitmap.Height; y++)
                        for (int x = 0; x < bitmap.Width; x++)
                        {
                            int mx = x / 4 - 4, my = y / 4 - 4;
                            bool dark = mx >= 0 && my >= 0 && mx < width && my < width && Module(pixels, step, cell, mx, my);
                            bitmap.SetPixel(x, y, dark ? Color.Black : Color.White);
                        }
                    bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                }
                Assert.Equal(param.Text, ZBar(png));
            }
        }

        internal static string ZBar(string path)
        {
            ProcessStartInfo info = new ProcessStartInfo("zbarimg", "--raw -q \"" + path + "\"");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process zbar = Process.Start(info))
            {
                string text = zbar.StandardOutput.ReadToEnd();
                // Standard output is read to the end before waiting, so a full pipe cannot stall
                // the tool; a trailing newline is then dropped.
                zbar.WaitForExit();
                return text.TrimEnd('\n');
            }
        }

        [Fact]
        public void QrGenerator_FailsForATextTooLongForTheLockedVersion()
        {
            using (HKCAppItem item = new HKCAppItem())
            {
                HKCQRCParam param = item.Param.QRCode;
                param.Text = new string('x', 200);
                param.Version = 2;
                param.ECLvl = HKEECL.ECL_H;
                param.VerLock = true;
                // 200 characters do not fit version 2 at level H, so with the lock on generation
                // fails and leaves the version as it was; with the lock off it succeeds by picking
                // a larger one.
                Assert.False(new QrCodeGenerator().Execute(item));
                Assert.Equal(2, param.Version);
                param.VerLock = false;
                Assert.True(new QrCodeGenerator().Execute(item));
                Assert.True(param.Version > 2);
            }
        }
    }
}
